/*
 * A WPF dialog that splits a payroll movement into monthly installment entries. The constructor
 * keeps the source movement, binds the window to its own properties and starts with one
 * installment, due on day 1, worth the full amount. Confirming checks the event, the due day and
 * the installment count. It then clones the movement once per installment into the following
 * months, adds every clone to the dialog's context, saves them in one call, raises SelecaoSucesso
 * and closes. Changing the installment count recalculates the per-installment value.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Cash.Cadastro.EventosFolhaPagamento;
using Cash.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.FolhaPagamento.FolhaMensal
{
    /// <summary>
    /// Interaction logic for SelecaoDescontoProgramado.xaml
    /// </summary>
    public partial class SelecaoDescontoProgramado
    {
        #region PROPRIEDADES

        #region readonly

        private readonly cash_folha_pagamento Movimento;
        /// <summary>
        /// One context per dialog; every generated installment is added here and written together
        /// by a single SaveChanges.
        /// </summary>
        private readonly CashEntidades Contexto;

        #endregion readonly

        public int DiaVencimento { get; set; }
        public int NumeroParcelas { get; set; }
        public short CodigoEvento { get; set; }
        public decimal ValorParcela { get; set; }

        #endregion PROPRIEDADES

        #region EVENTOS_CUSTOMIZADOS

        /// <summary>
        /// Raised with a null sender and null args, only after the installments are saved.
        /// </summary>
        public event EventHandler SelecaoSucesso;

        #endregion EVENTOS_CUSTOMIZADOS

        #region CONSTRUTORES

        public SelecaoDescontoProgramado(cash_folha_pagamento movimento)
        {
            Contexto = new CashEntidades(Login.ConexaoStringCash);

            InitializeComponent();

            Movimento = movimento;
            // Bindings in the XAML target the properties of this window.
            DataContext = this;

            NumeroParcelas = 1;
            DiaVencimento = 1;

            valorOriginalLabel.Content = $"{Movimento.valo_lancamento:c}";
            // A null launch amount starts the installment value at 0.
            ValorParcela = Movimento.valo_lancamento ?? 0;
        }

        #endregion CONSTRUTORES

        #region EVENTOS

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Loads every event into memory, then checks that CodigoEvento matches one of them.
            if (String.IsNullOrWhiteSpace(movimentoEventoComboBox.Text) || !Contexto.cash_evento_folha_pagamento.ToList().Exists(p => p.codi_evento == CodigoEvento))
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, O evento selecionado não é válido.");
                movimentoEventoComboBox.Focus();
                return;
            }

            if (DiaVencimento < 1 || DiaVencimento > 31)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, O dia de vencimento deve ser entre 1 e 31.");
                diaVencimentoTextBox.Focus();
                return;
            }

            if (NumeroParcelas > 31 || NumeroParcelas < 1)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, O número de parcelas é inválido. Por favor, corrija.");
                numeroParcelasTextBox.Focus();
                return;
            }

            // Counting starts at 1, so the first installment falls in the month after the original
            // launch date.
            for (int i = 1; i <= NumeroParcelas; i++)
            {
                var novoMovimento = GerenciadorObjetos.ClonarEntidade(new CashEntidades(Login.ConexaoStringCash), Movimento, false);

                // Requires the source movement to have a launch date, because Value throws when it
                // is empty.
                var dataNova = Movimento.data_lancamento.Value.AddMonths(i);

                // Clamps the due day to the month's length; for example, a due day of 31 with
                // target month February 2024 gives day 29.
                int dia = DiaVencimento > DateTime.DaysInMonth(dataNova.Year, dataNova.Month) ? DateTime.DaysInMonth(dataNova.Year, dataNova.Month) : DiaVencimento;

                novoMovimento.data_lancamento = new DateTime(dataNova.Year, dataNova.Month, dia);
                // For example, installment 2 of 3 from movement 57 gives "PARC 2/3 DESC AUTOM
                // MOVIM 57 DE " followed by the original date.
                novoMovimento.hist_lancamento = "PARC " + i + "/" + NumeroParcelas + " DESC AUTOM MOVIM " + Movimento.codi_folha_pagamento + " DE " + Movimento.data_lancamento.Value.ToString("dd/MM/yyyy");
                if (!String.IsNullOrWhiteSpace(Movimento.hist_lancamento))
                    novoMovimento.hist_lancamento += ": " + Movimento.hist_lancamento;

                // Gives each installment a distinct document number, such as "DEP-57/2".
                novoMovimento.nume_documento = "DEP-" + Movimento.codi_folha_pagamento + "/" + i;
                novoMovimento.valo_lancamento = ValorParcela;
                novoMovimento.codi_evento = CodigoEvento;

                Contexto.cash_folha_pagamento.AddObject(novoMovimento);
            }
            Contexto.SaveChanges();

            SelecaoSucesso?.Invoke(null, null);
            Close();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoDescontoProgramado_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F9)
            {
                // Passes null sender and args, which the handlers do not read.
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
            // Uses the same 1 to 31 range as confirmation; on failure, ValorParcela keeps its
            // previous value.
            if (NumeroParcelas > 31 || NumeroParcelas < 1)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, O número de parcelas é inválido. Por favor, corrija.");
                numeroParcelasTextBox.Focus();
                return;
            }

            // Divides before the null check, then rounds to cents; 100 split 3 ways gives 33.33
            // each, so the installments total 99.99.
            ValorParcela = Math.Round(Movimento.valo_lancamento / NumeroParcelas ?? 0, 2);
        }

        private void MovimentoEventoPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Opens the event list as a modal popup that writes the chosen event back into the
            // combo box.
            var listaEventosFolhaPagamento = new ListaEventosFolhaPagamento
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = movimentoEventoComboBox,
                    TipoComboBoxItem = typeof(EventosFolhaPagamentoItem)
                }
            };
            new Popup(listaEventosFolhaPagamento, Window.GetWindow(this)).ShowDialog();
        }
        private void SelecaoDescontoProgramado_OnLoaded(object sender, RoutedEventArgs e)
        {
            movimentoEventoComboBox.Focus();
        }
        #endregion EVENTOS
    }
}
