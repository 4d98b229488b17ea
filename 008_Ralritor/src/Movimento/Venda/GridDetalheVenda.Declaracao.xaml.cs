using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Ralritor.Utilitarios;
using System.ServiceProcess;
using System.Runtime.Serialization.Json;
using System.Net.Http;
using Ralritor.Movimento.VendaPdv;
using Ralritor.Movimento.NotaFiscal;

namespace Ralritor.Movimento.Venda
{
    /// <summary>
    /// Lógica interna para GridDetalheVenda.xaml
    /// </summary>
    public partial class GridDetalheVenda : UserControl, IDetalheGrid
    {

    }
}
