using System.Windows;
using System.Windows.Input;
using Cash.Movimento.ContaCorrente;

namespace Cash.Movimento.TransferenciaFinanceira
{
    /// <summary>
    /// Chooses which documents of a saved transfer to print: its CTF and the CBC of the entries
    /// it made on the origin and destination accounts (those it has).
    /// </summary>
    public partial class SelecaoDocumentoTransferencia : Window
    {
        private readonly cash_conta_corrente_transferencia Transferencia;
        private readonly CashEntidades Contexto;

        public SelecaoDocumentoTransferencia(cash_conta_corrente_transferencia transferencia, CashEntidades contexto)
        {
            Transferencia = transferencia;
            Contexto = contexto;
            InitializeComponent();
            transferenciaLabel.Content = "Transferência nº " + transferencia.codi_conta_corrente_transferencia;
            if (transferencia.cash_conta_corrente_origem == null)
                cbcOrigemCheckBox.IsChecked = cbcOrigemCheckBox.IsEnabled = false;
            if (transferencia.cash_conta_corrente_destino == null)
                cbcDestinoCheckBox.IsChecked = cbcDestinoCheckBox.IsEnabled = false;
        }

        private void ImprimirButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (ctfCheckBox.IsChecked == true)
                Transferencias.Relatorios.RelatorioWindowAsync.ImprimeCTF(Contexto, Transferencia, "");
            if (cbcOrigemCheckBox.IsChecked == true)
                GridDetalheContaCorrente.ImprimeCBC(Transferencia.cash_conta_corrente_origem);
            if (cbcDestinoCheckBox.IsChecked == true)
                GridDetalheContaCorrente.ImprimeCBC(Transferencia.cash_conta_corrente_destino);
            Close();
        }

        private void SairButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoDocumentoTransferencia_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                ImprimirButton_OnClick(null, null);
            }
            else if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }
    }
}
