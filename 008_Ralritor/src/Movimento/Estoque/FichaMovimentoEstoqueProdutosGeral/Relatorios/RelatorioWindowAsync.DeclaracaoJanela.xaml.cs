using Titanium;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Xps.Packaging;
using System.Windows.Xps;
using System.Printing;
using System.Windows.Markup;
using System.Windows.Interop;
using System.Windows.Documents.Serialization;
using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.Estoque.FichaMovimentoEstoqueProdutosGeral.Relatorios
{
	/// <summary>
	/// Interaction logic for RelatorioWindowAsync.xaml
	/// </summary>
	public partial class RelatorioWindowAsync : Window
	{
	}
}
