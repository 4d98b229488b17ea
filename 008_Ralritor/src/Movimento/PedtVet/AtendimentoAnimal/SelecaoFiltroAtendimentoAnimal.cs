using System;

namespace Ralritor.Movimento.PedtVet.AtendimentoAnimal
{
    /// <summary>
    /// Filter state of the animal visits list (ListaAtendimentoAnimal), shared as statics with the
    /// visit detail, its report and the bath/grooming balance converter (Utilitarios/Conversores).
    /// Partial: the filter window itself (JanelaPesquisaComposta of the list) joins this class.
    /// </summary>
    public partial class SelecaoFiltroAtendimentoAnimal
    {
        public static DateTime DataInicialAtual = DateTime.Today;
        public static DateTime DataFinalAtual = DateTime.Today;
        public static string TipoAtendimentoAtual = "T";
        public static short? CodigoAnimalAtual;
    }
}
