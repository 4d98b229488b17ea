/*
 * Static fields keep this sales grid's state, shared by every GridDetalheVenda instance in the
 * process.
 */
using System.Windows.Controls;
using Titanium.Controles;

namespace Ralritor.Movimento.Venda
{
    public partial class GridDetalheVenda : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Controle da venda atual.
        /// </summary>
        public static bool EstaAlterandoCliente = false;
        public static bool EstaAlterandoVendedor = false;
        public static bool EstaAlterandoObservacoes = false;

        /// <summary>
        /// These feature options all start false, so each stays off until assigned.
        /// </summary>
        public static bool UtilizaCouvert = false;
        public static bool UtilizaTaxaServico = false;
        public static bool UtilizaBaixaDeInsumosIngredientes = false;
        public static bool Gourmet = false;
        /// <summary>
        /// Starts at zero, one value for the whole process.
        /// </summary>
        public static int CodigoCaixaDiarioControle = 0;
    }
}
