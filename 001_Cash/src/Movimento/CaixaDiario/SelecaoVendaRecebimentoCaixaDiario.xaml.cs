using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Cash.VendaRalritor;

namespace Cash.Movimento.CaixaDiario
{
    /// <summary>
    /// The sales and receipts of a daily cash session; a double click on a line shows its sale, with the totals by kind of payment that the cash panel worked out for it.
    /// </summary>
    public partial class SelecaoVendaRecebimentoCaixaDiario : Window
    {
        /// <summary>One line of the list.</summary>
        public class ItemVendaRecebimento
        {
            public string historico { get; set; }
            public decimal valorMovimento { get; set; }
            public int numeroModalidade { get; set; }
            public string modalidadeRecebimeto { get; set; }
            public int codigoVenda { get; set; }
        }
        private readonly CashEntidades Contexto;

        public SelecaoVendaRecebimentoCaixaDiario(IEnumerable<ItemVendaRecebimento> itens, CashEntidades contexto, int numeroCaixaDiario)
        {
            InitializeComponent();
            Contexto = contexto;
            itensDataGrid.ItemsSource = itens.ToList();
            caixaDiarioLabel.Content = "Caixa Diário nº " + numeroCaixaDiario;
            totalDinheiroLabel.Content = "Dinheiro: " + SaldoCaixaDiarioStackPanel.TotalDinheiro.ToString("n2");
            totalChequeLabel.Content = "Cheques: " + SaldoCaixaDiarioStackPanel.TotalCheque.ToString("n2");
            totalBancoCaixaLabel.Content = "Banco/Caixa: " + SaldoCaixaDiarioStackPanel.TotalBancoCaixa.ToString("n2");
            totalPrazoCartaoLabel.Content = "A prazo/Cartão: " + SaldoCaixaDiarioStackPanel.TotalPrazoCartao.ToString("n2");
        }

        private void ItensDataGrid_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var item = itensDataGrid.SelectedItem as ItemVendaRecebimento;
            if (item == null || item.codigoVenda == 0)
                return;
            GridDetalheVendaRalritor.CarregaExibeVendaRalritor(item.codigoVenda, Contexto, this);
        }

        private void FecharButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }
    }
}
