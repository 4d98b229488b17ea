/*
 * A window that splits one payable account into monthly installments. The user edits the first due
 * date and the installment count; each change of the count recomputes the per-installment value.
 * On confirmation, one cloned record per installment is added to a private context, the original
 * record is deleted in that same context, and a single SaveChanges persists everything. The
 * SelecaoSucesso event is then raised and the window closes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContasPagar
{
    /// <summary>
    /// Interaction logic for SelecaoParcelas.xaml
    /// </summary>
    public partial class SelecaoParcelas : INotifyPropertyChanged
    {
        private readonly cash_conta_pagar ContaPagar;
        /// <summary>
        /// Context separate from the one contaPagar came from. All inserts and the delete go
        /// through it, which is why the original record is looked up again by key before deletion.
        /// </summary>
        private readonly CashEntidades Contexto;
        /// <summary>
        /// These values are bound through DataContext = this.
        /// </summary>
        public DateTime DataPrimeira { get; set; }
        public int NumeroParcelas { get; set; }
        public decimal ValorParcela { get; set; }
        public event EventHandler SelecaoSucesso;
        public event PropertyChangedEventHandler PropertyChanged;
        public SelecaoParcelas(cash_conta_pagar contaPagar)
        {
            Contexto = new CashEntidades(Login.ConexaoStringCash);
            InitializeComponent();
            ContaPagar = contaPagar;
            DataContext = this;
            NumeroParcelas = 2;
            DataPrimeira = ContaPagar.data_vencimento ?? DateTime.Today;
            valorOriginalLabel.Content = string.Format("{0:c}", contaPagar.valo_aberto);
            // Example: an open value of 100.00 split into 2 installments gives 50.00 each. A null
            // open value yields 0.
            ValorParcela = Math.Round(((contaPagar.valo_aberto ?? 0) / NumeroParcelas), 2);
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (NumeroParcelas < 2)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", O número de parcelas geradas deve ser superior a 1.", CorFundo.Vermelho);
                numeroParcelasTextBox.Focus();
                return;
            }
            if (MessageBox.Show("Ao gerar parcelas para uma conta a pagar, o lançamento da conta a pagar original é excluido e os lançamentos de suas parcelas são criados. Este processo não pode ser revertido. Deseja prosseguir?", 
                "Confirmação", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                // i runs from 1 to NumeroParcelas. Each clone is built from the original record
                // and then overridden field by field.
                for (var i = 1; i <= NumeroParcelas; i++)
                {
                    var novoLancamento = GerenciadorObjetos.ClonarEntidade(new CashEntidades(Login.ConexaoStringCash), ContaPagar, false);
                    // DateTime.AddMonths clamps to the end of the month, so a first date of Jan 31
                    // gives Feb 28 or 29 for the second installment.
                    novoLancamento.data_vencimento = DataPrimeira.AddMonths(i-1);
                    // Produces text such as "PARC 2/3", followed by ": " and the original note
                    // when one exists.
                    novoLancamento.obse_documento = "PARC " + i + "/" + NumeroParcelas;
                    novoLancamento.nume_parcela_atual = (short)i;
                    novoLancamento.nume_parcela_total = (short)NumeroParcelas;
                    if (!string.IsNullOrWhiteSpace(ContaPagar.obse_documento))
                        novoLancamento.obse_documento += ": " + ContaPagar.obse_documento;
                    if (string.IsNullOrWhiteSpace(novoLancamento.nume_documento))
                        novoLancamento.nume_documento = "PARC-" + i +"/"+NumeroParcelas;
                    else
                    {
                        // Keeps the result at 45 characters or fewer. For i = 3 the suffix "/3"
                        // has 2 characters, so at most 43 characters of the original number are
                        // kept before "/3" is appended.
                        int tamanho = 45 - ("/" + i).Length;
                        novoLancamento.nume_documento = ContaPagar.nume_documento.Length > tamanho
                            ? ContaPagar.nume_documento.Substring(0, tamanho)
                            : ContaPagar.nume_documento;
                        novoLancamento.nume_documento += "/"+i;
                    }
                    // Every installment gets the same rounded value for document, open and net
                    // amounts.
                    novoLancamento.valo_documento =
                        novoLancamento.valo_aberto =
                        novoLancamento.valo_liquido = ValorParcela;
                    Contexto.cash_conta_pagar.AddObject(novoLancamento);
                }

                // The delete and all the inserts are persisted together by the one SaveChanges
                // call that follows.
                var contaOriginal = Contexto.cash_conta_pagar.First(p => p.codi_conta_pagar == ContaPagar.codi_conta_pagar);
                Contexto.cash_conta_pagar.DeleteObject(contaOriginal);
                Contexto.SaveChanges();
                // Notifies subscribers that the split was saved. Close runs only after the save
                // succeeds.
                SelecaoSucesso(null, null);
                Close();
            }
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoParcelas_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // F9 confirms and Escape cancels. Handled stops the key from reaching other controls.
            if (e.Key == Key.F9)
            {
                confirmarButton_OnClick(null, null);
                e.Handled = true;
            }
            if (e.Key == Key.Escape)
            {
                cancelarButton_OnClick(null, null);
                e.Handled = true;
            }
        }

        private void NumeroParcelasTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Runs after the binding has written the new count into NumeroParcelas. A value below
            // 2 keeps the previous installment value and returns focus to the field.
            if(NumeroParcelas < 2)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", O número de parcelas deve ser superior a 1. Por favor, corrija.", CorFundo.Vermelho);
                numeroParcelasTextBox.Focus();
                return;
            }
            ValorParcela = Math.Round((ContaPagar.valo_aberto.Value / NumeroParcelas), 2);
        }

        private void SelecaoParcelas_OnLoaded(object sender, RoutedEventArgs e)
        {
            dataPrimeiraTextBox.Focus();
        }
    }
}
