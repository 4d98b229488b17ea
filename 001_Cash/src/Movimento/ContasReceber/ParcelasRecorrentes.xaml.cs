/*
 * Lets the user create a batch of recurring receivables for one client and save them together. The
 * flow is: fill in the fields, run the cost split (RateioButton), generate the installment rows
 * (GerarLimpar), then save (GravarParcelas). ValorTotal is set when the split runs. It is re-read
 * from the total field when rows are generated, and the save step checks it. ContaReceberFake is a
 * throwaway receivable that only holds the split lines chosen in SelecaoRateio. When saving, those
 * lines are divided among the installments in proportion to each installment's amount. Each row is
 * a ParcelaRecorrenteItem child of parcelasStackPanel, and all rows are committed with a single
 * Contexto.SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Cash.Cadastro.CarteiraCobranca;
using Cash.Utilitarios;
using Microsoft.Win32;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using Keys = System.Windows.Forms.Keys;

namespace Cash.Movimento.ContasReceber
{
    public partial class ParcelasRecorrentes
    {
        #region Globais
        /// <summary>
        /// Shared data context. The ParcelaRecorrenteItem rows receive it, and
        /// GravarParcelasButton_Click commits everything through it in one call.
        /// </summary>
        public CashEntidades Contexto;
        /// <summary>
        /// Created again by each RateioButton_OnClick, so an earlier split is dropped. Generating
        /// and saving both read its split lines and expect it to be set already.
        /// </summary>
        public cash_conta_receber ContaReceberFake;
        /// <summary>
        /// Amount the split was built against. It is set by RateioButton_OnClick and re-read from
        /// the total field by CriaMultiplasParcelas. The split-sum check, the installment-sum check
        /// and the proportional split all compare against it.
        /// </summary>
        private decimal ValorTotal;

        public ParcelasRecorrentes(CashEntidades contexto)
        {
            Contexto = contexto;
            InitializeComponent();

            // The save button stays hidden and the generate button stays disabled until a split is
            // chosen. F8 and F9 check the same states, so the required order also holds from the
            // keyboard.
            gravarParcelasButton.Visibility = Visibility.Hidden;
            gerarLimparParcelasButton.IsEnabled = false;

            // Offers clients whose type contains "C" and whose reduced code is above 10.
            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.nume_codigo_reduzido > 10 && p.tipo_relacionamento.Contains("C"), "").ListaItens;
            clienteComboBox.SelectedIndex = 0;
            dataEmissaoTextBox.Text = DateTime.Today.ToShortDateString();
            // Sends a simulated Return key press before focus moves to the client combo.
            KeyboardSimulator.KeyPress(Keys.Return);
            clienteComboBox.Focus();
        }
        #endregion

        #region Funções dos Botões de Comando, de Botões e WindowsEvents
        /// <summary>
        /// Appends numeroParcelas rows after any rows already in the panel and numbers them from
        /// the current child count onward. Any remainder of the total field that the equal amounts
        /// don't cover goes to the last row. With a total of 100 and 3 rows of 33.33, 0.01 is left,
        /// so the last row becomes 33.34.
        /// </summary>
        public void CriaMultiplasParcelas(decimal valorParcela, short numeroParcelas, int diaDoVencimento, DateTime vencimentoParcela)
        {
            ValorTotal = 0;
            // The field is parsed with the current culture, and a failed parse leaves ValorTotal
            // at 0.
            decimal.TryParse(valorTotalTextBox.Text, out ValorTotal);
            
            var totalParcelasGeradas = parcelasStackPanel.FindChildren<ParcelaRecorrenteItem>()
                .Sum(p => p.Parcela.valo_documento ?? 0);
            // The total field already holds only the amount not covered by earlier batches, so it
            // is the amount still to be created.
            var valorParcelasACriar = ValorTotal;

            var indiceDaUltimaParcela = parcelasStackPanel.Children.Count;

            // The first row keeps vencimentoParcela unchanged. Each later row moves one month
            // forward from the previous due date.
            for (var i = 1; i <= numeroParcelas; i++)
            {
                var contaReceber = new cash_conta_receber
                {
                    codi_relacionamento = short.Parse(clienteComboBox.SelectedValue.ToString()),
                    codi_carteira_cobranca = short.Parse(carteiraCobrancaComboBox.SelectedValue.ToString()),
                    valo_documento = valorParcela
                };
                valorParcelasACriar -= valorParcela;
                if (i > 1)
                {
                    var diaNoVencimento = diaDoVencimento;
                    // Moves to the last day of the current month and adds one day, which gives the
                    // first day of the next month whatever day the current date falls on.
                    var mesProximo = new DateTime(vencimentoParcela.Year, vencimentoParcela.Month, DateTime.DaysInMonth(vencimentoParcela.Year, vencimentoParcela.Month)).AddDays(1);
                    var diasDoMesProximo = DateTime.DaysInMonth(mesProximo.Year, mesProximo.Month);
                    // Caps the day at the length of the target month. Each step starts again from
                    // diaDoVencimento, so day 30 becomes 28 in a 28-day February and is back to 30
                    // in March.
                    if (diaNoVencimento > diasDoMesProximo) diaNoVencimento = diasDoMesProximo;
                    vencimentoParcela = new DateTime(mesProximo.Year, mesProximo.Month, diaNoVencimento);
                }
                contaReceber.obse_documento = obseDocumentoTextBox.Text;
                contaReceber.nume_documento = numeroDocumentoTextBox.Text;
                contaReceber.data_vencimento = vencimentoParcela;
                // Each row gets the total field's value as it stood when this batch was generated.
                var parcelaRecorrente = new ParcelaRecorrenteItem(ValorTotal, contaReceber, Contexto, (short)(indiceDaUltimaParcela + i));
                parcelasStackPanel.Children.Add(parcelaRecorrente);
                // Once a row reports it has been saved, focus moves to the exit button.
                parcelaRecorrente.ParcelaGravada += delegate { sairButton.Focus(); };
            }
            // A negative remainder, when the equal amounts add up to more than the total, lowers
            // the last row instead.
            if (valorParcelasACriar != 0)
            {
                var ultimaParcela = parcelasStackPanel.FindChildren<ParcelaRecorrenteItem>().Last();
                ultimaParcela.Parcela.valo_documento = ultimaParcela.Parcela.valo_documento + valorParcelasACriar;
                // Writes the adjusted amount into the last row's amount box, grouped and with two
                // decimals.
                parcelasStackPanel.FindChildren<ParcelaRecorrenteItem>().Last().valorParcelaTextBox.Text =
                    $"{ultimaParcela.Parcela.valo_documento:###,###,##0.00}";
            }
            MensagemStatus.LimpaMensagemStatus();
        }
        /// <summary>
        /// Maps the function keys to the window's buttons. Events already handled are skipped, and
        /// so is a Ctrl key pressed on its own, because its Key name contains "Ctrl".
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled) return;
            if (e.Key.ToString().Contains("Ctrl")) return;
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                SairButton_OnClick(null, null);
            }
            else if (e.Key == Key.F4)
            {
                e.Handled = true;
                FocarCarteiraCobrancaButton_OnClick(null, null);
            }
            else if (e.Key == Key.F5)
            {
                e.Handled = true;
                InformarParcelaButton_OnClick(null, null);
            }
            else if (e.Key == Key.F6)
            {
                e.Handled = true;
                InformarTotalButton_OnClick(null, null);
            }
            else if (e.Key == Key.F7)
            {
                e.Handled = true;
                RateioButton_OnClick(null, null);
            }
            else if (e.Key == Key.F8 && gerarLimparParcelasButton.IsEnabled)
            {
                e.Handled = true;
                GerarLimparParcelasButton_OnClick(null, null);
            }
            else if (e.Key == Key.F9 && gravarParcelasButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                GravarParcelasButton_Click(null, null);
            }
        }
        private void SairButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Restores the owner's opacity, which Window_Loaded dimmed to 0.4.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (Owner != null) Owner.Opacity = 0.4;
              
        }

        /// <summary>
        /// One button does two jobs, chosen by its caption. "LIMPAR Parcelas" clears the amounts
        /// and removes the rows. Any other caption checks the inputs in a fixed order, carteira,
        /// quantity, installment amount, issue date, first due date, due day and split sum. It
        /// stops at the first failure and focuses that field.
        /// </summary>
        private void GerarLimparParcelasButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (gerarLimparParcelasButton.Titulo == "LIMPAR Parcelas")
            {
                qtdeParcelasTextBox.Text = valorTotalTextBox.Text = valorParcelaTextBox.Text = "";
                parcelasStackPanel.Children.Cast<ParcelaRecorrenteItem>().ToList().ForEach(q =>
                    parcelasStackPanel.Children.Remove(q));
                // After clearing, the button stays disabled until RateioButton_OnClick enables it
                // again, so a new batch always needs a new split.
                gerarLimparParcelasButton.IsEnabled = false;
                carteiraCobrancaComboBox.Focus();
            }
            else if (carteiraCobrancaComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario} informe a Carteira para Cobranças.");
                carteiraCobrancaComboBox.Focus();
            }
            else
            {
                short totalParcelas = 0;
                short.TryParse(qtdeParcelasTextBox.Text, out totalParcelas);
                if (totalParcelas == 0)
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario} informe a quantidade de parcelas.");
                    qtdeParcelasTextBox.Focus();
                }
                else
                {
                    decimal valorParcela = 0;
                    // Dots are removed first, so an amount grouped by the n2 format, such as
                    // 1.234,56, still parses in a culture where the comma is the decimal
                    // separator.
                    decimal.TryParse(valorParcelaTextBox.Text.Replace(".", ""), out valorParcela);
                    if (valorParcela == 0)
                    {
                        MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario} informe o Valor de cada parcela.");
                        valorParcelaTextBox.Focus();
                    }
                    else
                    {
                        DateTime dataEmissao;
                        if (!DateTime.TryParse(dataEmissaoTextBox.Text, out dataEmissao))
                        {
                            MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario} informe corretamente a Data da Emissão.");
                            dataEmissaoTextBox.Focus();
                        }
                        else
                        {
                            DateTime primeiraParcela;
                            if (!DateTime.TryParse(vencimentoTextBox.Text, out primeiraParcela))
                            {
                                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario} informe o Vencimento da 1ª parcela.");
                                vencimentoTextBox.Focus();
                            }
                            else
                            {
                                short diaDoVencimento = 0;
                                short.TryParse(diaDoVencimentoTextBox.Text, out diaDoVencimento);
                                // Due days from 1 to 30 are accepted. Months shorter than the
                                // chosen day are capped when the rows are built.
                                if (diaDoVencimento == 0 || diaDoVencimento > 30)
                                {
                                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario} o dia do Vencimento deve ser de 1 a 30");
                                    diaDoVencimentoTextBox.Focus();
                                }
                                else if (ValorTotal != ContaReceberFake.cash_conta_receber_rateio.Sum(p => p.valo_rateio ?? 0))
                                {
                                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, a SOMA do RATEIO está DIFERENTE do VALOR TOTAL.");
                                    vencimentoTextBox.Focus();
                                }
                                else
                                {
                                    MensagemStatus.ExibeStatus("Aguarde, estou gerando as parcelas...", CorFundo.CinzaEscuro);
                                    CriaMultiplasParcelas(valorParcela, totalParcelas, diaDoVencimento,
                                        primeiraParcela);
                                    // After generating, the save button appears and the button's
                                    // caption switches to clear mode.
                                    gravarParcelasButton.Visibility = Visibility.Visible;
                                    gerarLimparParcelasButton.IsEnabled = true;
                                    gerarLimparParcelasButton.Titulo = "LIMPAR Parcelas";
                                    MensagemStatus.LimpaMensagemStatus();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Switches to installment-amount mode: only the installment field can be edited, and the
        /// total is then derived from it by CalculaParcelaOuTotalTextBox_TextChanged.
        /// </summary>
        private void InformarParcelaButton_OnClick(object sender, RoutedEventArgs e)
        {
            valorTotalTextBox.IsEnabled = false;
            valorParcelaTextBox.IsEnabled = true;
            valorTotalTextBox.Text = "0,00";
            if (carteiraCobrancaComboBox.SelectedValue == null)
            {
                // Without a carteira, a Down key press is simulated and focus goes to the carteira
                // combo.
                KeyboardSimulator.KeyPress(Keys.Down);
                carteiraCobrancaComboBox.Focus();
            }
            else valorParcelaTextBox.Focus();
        }
        /// <summary>
        /// Switches to total mode: only the total can be edited, and the installment amount is
        /// derived from it.
        /// </summary>
        private void InformarTotalButton_OnClick(object sender, RoutedEventArgs e)
        {
            valorTotalTextBox.IsEnabled = true;
            valorParcelaTextBox.IsEnabled = false;
            valorParcelaTextBox.Text = "0,00";
            if (carteiraCobrancaComboBox.SelectedValue == null)
            {
                KeyboardSimulator.KeyPress(Keys.Down);
                carteiraCobrancaComboBox.Focus();
            }
            else
            {
                short totalParcelas = 0;
                short.TryParse(qtdeParcelasTextBox.Text, out totalParcelas);
                if (totalParcelas == 0) qtdeParcelasTextBox.Focus();
                else valorTotalTextBox.Focus();
            }
        }
        /// <summary>
        /// Whichever field is enabled drives the other one. In total mode, 100 across 3
        /// installments shows 33.33 each. In installment mode, 33.33 times 3 shows 99.99 as the
        /// total.
        /// </summary>
        private void CalculaParcelaOuTotalTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            short totalParcelas = 0;
            short.TryParse(qtdeParcelasTextBox.Text, out totalParcelas);
            if (valorTotalTextBox.IsEnabled)
            {
                decimal valorParcela = 0;
                decimal.TryParse(valorTotalTextBox.Text, out valorParcela);
                // A quantity of zero leaves the installment field unchanged, which avoids dividing
                // by zero.
                if (totalParcelas > 0)
                    valorParcelaTextBox.Text = $"{Math.Round(valorParcela/totalParcelas, 2):n2}";
            }
            else
            {
                decimal valorTotal = 0;
                decimal.TryParse(valorParcelaTextBox.Text, out valorTotal);
                valorTotalTextBox.Text = $"{Math.Round(valorTotal * totalParcelas, 2):n2}";
            }
        }
        /// <summary>
        /// Acts only when focus moves to a TitaniumButton. A zero installment amount switches to
        /// total mode; otherwise the user goes on to the due day.
        /// </summary>
        private void ValorParcelaTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is TitaniumButton)
            {
                decimal valorParcela = 0;
                decimal.TryParse(valorParcelaTextBox.Text, out valorParcela);
                if (valorParcela == 0)
                {
                    valorTotalTextBox.IsEnabled = true;
                    valorParcelaTextBox.IsEnabled = false;
                    valorTotalTextBox.Focus();
                }
                else
                {
                    diaDoVencimentoTextBox.Focus();
                }
            }
        }
        /// <summary>
        /// When focus moves to a TitaniumButton, pre-fills the total with ValorTotal minus the rows
        /// already generated. In installment mode it also pre-fills an even share. For example, 100
        /// with 40 already generated leaves 60, which is 30.00 each over 2 installments. Nothing is
        /// pre-filled when no positive amount is left.
        /// </summary>
        private void QtdeParcelasTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is TitaniumButton)
            {
                var valorJaDigitado = parcelasStackPanel.FindChildren<ParcelaRecorrenteItem>().Sum(p => p.Parcela.valo_documento);
                var valorAhDigitar = (ValorTotal - valorJaDigitado).Value;
                if (valorAhDigitar > 0) valorTotalTextBox.Text = $"{Math.Round(valorAhDigitar, 2):n2}";
                if (valorParcelaTextBox.IsEnabled)
                {
                    short totalParcelas = 0;
                    short.TryParse(qtdeParcelasTextBox.Text, out totalParcelas);
                    if (totalParcelas > 0 && valorAhDigitar > 0)
                        valorParcelaTextBox.Text = $"{Math.Round(valorAhDigitar / totalParcelas, 2):n2}";
                    valorParcelaTextBox.Focus();
                }
                else valorTotalTextBox.Focus();
            }
        }
        private void FocarCarteiraCobrancaButton_OnClick(object sender, RoutedEventArgs e)
        {
            carteiraCobrancaComboBox.Focus();
        }
        private void CarteiraCobrancaoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var lista = new ListaCarteiraCobranca
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = carteiraCobrancaComboBox,
                    TipoComboBoxItem = typeof (CarteiraCobrancaItem)
                }
            };
            // The popup is modal. The list writes the chosen carteira straight into
            // carteiraCobrancaComboBox.
            var popup = new Popup(lista, GetWindow(this));
            popup.ShowDialog();
        }
        private void ClientePesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var lista = new ListaRelacionamentos('C')
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = clienteComboBox, TipoComboBoxItem = typeof(RelacionamentosItem) }
            };
            var popup = new Popup(lista, GetWindow(this));
            popup.ShowDialog();
            // The search may have changed the client list, so the current selection is kept, the
            // list reloaded and the selection put back. The reload also requires clients to be
            // active.
            var itemSelecionado = clienteComboBox.SelectedValue;
            clienteComboBox.ItemsSource =
                new RelacionamentosItem(p => (p.tipo_relacionamento.Contains("C") &&  p.nume_codigo_reduzido > 10 && p.stat_ativo), "").
                ListaItens;
            clienteComboBox.SelectedValue = itemSelecionado;
        }

        private void ObseDocumentoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            carteiraCobrancaComboBox.Focus();
        }

        /// <summary>
        /// Reads ValorTotal from the total field and rejects totals of zero or less. It then opens
        /// the split selection against a new ContaReceberFake whose net value is that total. The
        /// generate button is enabled once the dialog closes.
        /// </summary>
        private void RateioButton_OnClick(object sender, RoutedEventArgs e)
        {
            ValorTotal = 0;
            decimal.TryParse(valorTotalTextBox.Text, out ValorTotal);
            if (ValorTotal <= 0)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, o VALOR TOTAL deve ser Maior que 0,00.");
                qtdeParcelasTextBox.Focus();
            }
            else
            {
                ContaReceberFake = new cash_conta_receber {valo_liquido = ValorTotal};
                var selecao = new SelecaoRateio(GetWindow(this), ContaReceberFake);
                // Runs only when the selection succeeds. It first adds the lines with a positive
                // amount, then removes any line whose id no longer appears in the selection's
                // list.
                selecao.SelecaoSucesso += delegate
                {
                    foreach (var contaReceberRateio in selecao.Rateios.Where(p => p.valo_rateio > 0))
                        ContaReceberFake.cash_conta_receber_rateio.Add(contaReceberRateio);
                    // Processo para retirar da lista os itens marcados para exclusão.
                    foreach (var geralContareceberRateio in ContaReceberFake.cash_conta_receber_rateio.ToList())
                    {
                        if (!selecao.Rateios.ToList().Exists(p =>
                            p.codi_conta_receber_rateio == geralContareceberRateio.codi_conta_receber_rateio))
                        {
                            ContaReceberFake.cash_conta_receber_rateio.Remove(geralContareceberRateio);
                        }
                    }
                    selecao.Close();
                };
                selecao.ShowDialog();
                gerarLimparParcelasButton.IsEnabled = true;
                gerarLimparParcelasButton.Titulo = "GERAR Parcelas";
                gerarLimparParcelasButton.Focus();
            }
        }
        /// <summary>
        /// When the due-day field is empty or zero, it is pre-filled with the day of the issue
        /// date.
        /// </summary>
        private void DiaDoVencimentoTextBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            short diaDoVencimento;
            short.TryParse(diaDoVencimentoTextBox.Text, out diaDoVencimento);
            if (diaDoVencimento == 0)
            {
                DateTime dataEmissao;
                if (DateTime.TryParse(dataEmissaoTextBox.Text, out dataEmissao))
                    diaDoVencimentoTextBox.Text = dataEmissao.Day.ToString();
            }
        }

        /// <summary>
        /// Works out the first due date: the chosen day, capped to the length of the issue month,
        /// moved forward a month at a time until it is not before the issue date. An issue date on
        /// the 20th with day 10 gives the 10th of the following month. Day 31 in a 30-day month
        /// gives the 30th.
        /// </summary>
        private void DiaDoVencimentoTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            short diaDoVencimento;
            short.TryParse(diaDoVencimentoTextBox.Text, out diaDoVencimento);
            DateTime dataEmissao;
            if (!DateTime.TryParse(dataEmissaoTextBox.Text, out dataEmissao) || diaDoVencimento <= 0) return;
            var diaNoMes = Math.Min(diaDoVencimento, DateTime.DaysInMonth(dataEmissao.Year, dataEmissao.Month));
            var dataVencimento = new DateTime(dataEmissao.Year, dataEmissao.Month, diaNoMes);
            while (dataVencimento < dataEmissao)
            {
                dataVencimento = dataVencimento.AddMonths(1);
            }
            vencimentoTextBox.Text = dataVencimento.ToShortDateString();
        }

        private void GravarParcelasButton_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is saved unless the rows add up exactly to ValorTotal. This includes any
            // amounts the user edited in the rows.
            if (ValorTotal != parcelasStackPanel.FindChildren<ParcelaRecorrenteItem>().Sum(p => p.Parcela.valo_documento ?? 0))
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, a SOMA das PARCELAS está DIFERENTE do VALOR TOTAL.");
                vencimentoTextBox.Focus();
                return;
            }
            MensagemStatus.ExibeStatus("Aguarde, estou gravando as parcelas...", CorFundo.CinzaEscuro);
            // Each row saves its own installment first. The numbering and split steps below then
            // fill in the same Parcela objects before the single SaveChanges.
            foreach (var item in parcelasStackPanel.Children.Cast<ParcelaRecorrenteItem>())
            {
                item.GravarParcela();
            }
            var totalParcelas = parcelasStackPanel.Children.Cast<ParcelaRecorrenteItem>().Count();
            var indice = 1;
            foreach (
                var item in parcelasStackPanel.Children.Cast<ParcelaRecorrenteItem>().ToList())
            {
                // Installments are numbered 1 to N in panel order across every row, including rows
                // from earlier batches.
                item.Parcela.nume_parcela_total = (short) totalParcelas;
                item.Parcela.nume_parcela_atual = (short) indice;
                item.Parcela.data_emissao = DateTime.Parse(dataEmissaoTextBox.Text);
                item.Parcela.codi_carteira_cobranca = short.Parse(carteiraCobrancaComboBox.SelectedValue.ToString());

                var totalRateioPercentual = 0m;
                foreach (var geralContareceberRateio in ContaReceberFake.cash_conta_receber_rateio)
                {
                    var geraContaReceberRateio = new cash_conta_receber_rateio
                    {
                        codi_centro_custo = geralContareceberRateio.codi_centro_custo,
                        codi_conta_operacional = geralContareceberRateio.codi_conta_operacional,
                        codi_safra = geralContareceberRateio.codi_safra,
                        codi_veiculo_maquina = geralContareceberRateio.codi_veiculo_maquina,
                        codi_conta_radar = geralContareceberRateio.codi_conta_radar,
                        codi_conta_contabil_credito = geralContareceberRateio.codi_conta_contabil_credito,
                        codi_conta_contabil_debito = geralContareceberRateio.codi_conta_contabil_debito,
                        valo_rateio = Math.Round((item.Parcela.valo_liquido ?? 0) * (geralContareceberRateio.valo_rateio ?? 0)/ValorTotal, 2)
                    };
                    totalRateioPercentual += (geraContaReceberRateio.valo_rateio ?? 0);
                    item.Parcela.cash_conta_receber_rateio.Add(geraContaReceberRateio);
                }

                // Any rounding gap goes to the last split line of the installment. With lines of
                // 50 and 50 on a total of 100 and a net value of 33.33, each share is 16.665,
                // which rounds to 16.66. The shares add up to 33.32, so the last line becomes
                // 16.67.
                if (totalRateioPercentual != item.Parcela.valo_liquido)
                {
                    var ultimoRateio = item.Parcela.cash_conta_receber_rateio.LastOrDefault();
                    if (ultimoRateio != null)
                        ultimoRateio.valo_rateio =
                            ultimoRateio.valo_rateio - (totalRateioPercentual - item.Parcela.valo_liquido);
                }
                indice++;
            }

            // Commits every installment and its split lines together. The form is then reset, and
            // the generate button stays disabled until a new split is run.
            Contexto.SaveChanges();
            gerarLimparParcelasButton.IsEnabled = false;
            MensagemAlerta.Exibe("Parcelas recorrentes gravadas com sucesso !", CorFundo.Verde);
            parcelasStackPanel.Children.Cast<ParcelaRecorrenteItem>().ToList().ForEach(q =>
                parcelasStackPanel.Children.Remove(q));
            gravarParcelasButton.Visibility = Visibility.Hidden;
            qtdeParcelasTextBox.Text = valorTotalTextBox.Text = valorParcelaTextBox.Text = "";
            carteiraCobrancaComboBox.Focus();
        }
        #endregion
    }
}
