using System.Linq;
using System.Windows;
using System.Windows.Media;
using Titanium.Controles;

namespace Cash.Movimento.CaixaDiario
{
    /// <summary>
    /// One line of the split of a manual cash entry: an allocation account of the cash account
    /// (cash_caixa_diario_manual_conta_rateio, of the entry's direction) and its amount. A line
    /// already saved keeps its account.
    /// </summary>
    public partial class SelecaoRateioItemCaixaManual
    {
        public cash_caixa_diario_manual_rateio Rateio { get; private set; }

        public SelecaoRateioItemCaixaManual(CashEntidades contexto, cash_caixa_diario_manual_rateio rateio, cash_caixa_diario caixaDiario,
            cash_banco_caixa bancoCaixa, bool rateioGravado)
        {
            Rateio = rateio;
            InitializeComponent();
            var codigoBancoCaixa = bancoCaixa == null ? (short)0 : bancoCaixa.codi_banco_caixa;
            var tipo = caixaDiario.tipo_movimento;
            contaRateioComboBox.ItemsSource = contexto.cash_caixa_diario_manual_conta_rateio
                .Where(p => p.codi_banco_caixa == codigoBancoCaixa).ToList()
                .Where(p => string.IsNullOrEmpty(p.tipo_conta) || p.tipo_conta == tipo)
                .OrderBy(p => p.nome_conta)
                .Select(p => new ItemCaixaCombinacao { chaveNumerica = p.codi_conta, texto = p.codi_conta + "-" + p.nome_conta })
                .ToList();
            DataContext = rateio;
            contaRateioComboBox.IsEnabled = !rateioGravado;
        }

        private void SelecaoRateioItemCaixaManual_OnGotFocus(object sender, RoutedEventArgs e)
        {
            indicadorImage.Visibility = Visibility.Visible;
            Background = Brushes.LightYellow;
        }

        private void SelecaoRateioItemCaixaManual_OnLostFocus(object sender, RoutedEventArgs e)
        {
            indicadorImage.Visibility = Visibility.Hidden;
            Background = Brushes.Transparent;
        }
    }
}
