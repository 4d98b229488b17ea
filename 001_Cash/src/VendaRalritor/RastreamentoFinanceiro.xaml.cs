using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace Cash.VendaRalritor
{
    /// <summary>
    /// The financial trace of a sale's instalments, with the totals the trace worked out.
    /// </summary>
    public partial class RastreamentoFinanceiro : Window
    {
        public RastreamentoFinanceiro(List<DetalheVendaRalritor.ItemRastroParcela> listaRastreamento)
        {
            InitializeComponent();
            rastreamentoDataGrid.ItemsSource = listaRastreamento;
            totalParcelasLabel.Content = "Parcelas: " + GridDetalheVendaRalritor.ValorTotalParcelas.ToString("n2");
            totalAcrescimosLabel.Content = "Acréscimos: " + GridDetalheVendaRalritor.ValorTotalAcrescimos.ToString("n2");
            totalDeducoesLabel.Content = "Deduções: " + GridDetalheVendaRalritor.ValorTotalDeducoes.ToString("n2");
            totalRecebidoLabel.Content = "Recebido: " + GridDetalheVendaRalritor.ValorTotalRecebido.ToString("n2");
            totalReceberLabel.Content = "A Receber: " + GridDetalheVendaRalritor.ValorTotalReceber.ToString("n2");
        }

        private void FecharButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void RastreamentoFinanceiro_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }
    }
}
