using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Cash.Movimento.CaixaDiario
{
    /// <summary>
    /// The payments and outflows of a daily cash session, with the totals by kind of payment that the cash panel worked out for it.
    /// </summary>
    public partial class SelecaoSaidaPagtoCaixaDiario : Window
    {
        /// <summary>One line of the list.</summary>
        public class ItemSaidaPagto
        {
            public string historico { get; set; }
            public decimal valorMovimento { get; set; }
            public int numeroModalidade { get; set; }
            public string modalidadeRecebimeto { get; set; }
        }

        public SelecaoSaidaPagtoCaixaDiario(IEnumerable<ItemSaidaPagto> itens, int numeroCaixaDiario)
        {
            InitializeComponent();
            itensDataGrid.ItemsSource = itens.ToList();
            caixaDiarioLabel.Content = "Caixa Diário nº " + numeroCaixaDiario;
            totalDinheiroLabel.Content = "Dinheiro: " + SaldoCaixaDiarioStackPanel.TotalDinheiro.ToString("n2");
            totalChequeLabel.Content = "Cheques: " + SaldoCaixaDiarioStackPanel.TotalCheque.ToString("n2");
            totalBancoCaixaLabel.Content = "Banco/Caixa: " + SaldoCaixaDiarioStackPanel.TotalBancoCaixa.ToString("n2");
            totalPrazoCartaoLabel.Content = "A prazo/Cartão: " + SaldoCaixaDiarioStackPanel.TotalPrazoCartao.ToString("n2");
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
