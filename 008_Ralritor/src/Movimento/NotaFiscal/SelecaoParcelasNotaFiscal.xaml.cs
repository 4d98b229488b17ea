/*
 * Code-behind for a window where the user builds the payment instalment rows of a fiscal note, one
 * SelecaoParcelaItemNotaFiscal control per row in parcelasStackPanel. On opening,
 * GerenciarParcelas either shows the rows already on the note or generates new ones from the
 * selected payment form: an optional cash down payment, evenly split values and due dates. Each
 * row raises ParcelaGravada when saved; the handlers here refresh the totals labels, move focus to
 * the next row, and append a new row for any unpaid remainder. The note, the shared Contexto and
 * FormaPagamento are the state that every handler reads. Redistributing deletes the note's rows
 * and rebuilds them from a newly chosen form.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Cash.Cadastro.FormaPagamento;
using Cash.Utilitarios;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using MouseKeyboardLibrary;

namespace Ralritor.Movimento.NotaFiscal
{


    public partial class SelecaoParcelasNotaFiscal
	{
	    /// <summary>
	    /// Static, so it is shared by every instance of this window; finalizarButton_Click passes
	    /// it to each row it saves.
	    /// </summary>
	    public static short CodigoBandeiraCartao { get; set; }

		/// <summary>
		/// Payment form that rows are generated from. It starts as the first form in the context
		/// and is replaced by RedistribuirButton_Click.
		/// </summary>
		public cash_forma_pagamento FormaPagamento;
	    public fiscal_nfe NotaFiscalAtual;
	    public RalritorEntidades Contexto;
	    public Dictionary<ChaveCompostaRateio, decimal> ProporcaoRateio;

        /// <summary>
        /// The note and context are kept in fields, and every generated row is built against this
        /// same context.
        /// </summary>
        public SelecaoParcelasNotaFiscal(fiscal_nfe notaFiscalAtual, RalritorEntidades contexto)
	    {
	        InitializeComponent();
	        Contexto = contexto;
	        NotaFiscalAtual = notaFiscalAtual;
	        // Takes the first payment form in the context with no filter. The next lines
	        // dereference it, so at least one form must exist.
	        FormaPagamento = Contexto.cash_forma_pagamento.FirstOrDefault();
            // Static flag read by the payment-method items. It is set to hide the TEF option
            // unless the note is of type "S" and some access point has prov_tef greater than zero.
            MeioDePagamentoItem.OcultaMeioDePagamentoTef = notaFiscalAtual.tipo_nfe_entrada_saida != "S" || !ContextoTitanium.sistema_ponto_de_acesso.Any(p => p.prov_tef > 0);
            formaPagamentoComboBox.SelectedValue = FormaPagamento.codi_forma_pagamento;
            // Row generation needs FormaPagamento and the combo already set. The lines after it
            // index Children[0], so they depend on this call having added at least one row.
            GerenciarParcelas(false);
            AtualizaTotalizadores();
            ((SelecaoParcelaItemNotaFiscal)parcelasStackPanel.Children[0]).valorParcelaTextBox.Foreground = System.Windows.Media.Brushes.Blue;
            ((SelecaoParcelaItemNotaFiscal)parcelasStackPanel.Children[0]).valorParcelaTextBox.Focus();
        }

        /// <summary>
        /// When redistribuir is true, every saved row of the note is deleted and the panel emptied
        /// before rows are rebuilt. Either way, it then shows the note's rows or generates new
        /// ones.
        /// </summary>
        private void GerenciarParcelas(bool redistribuir)
        {
            //Remove todas se for redistribuir
            if (redistribuir)
            {
                // Copies the rows into a list first, so the deletes don't change the sequence
                // being enumerated.
                List<fiscal_nfe_modalidade_pagamento> modalidadesPagamento = NotaFiscalAtual.fiscal_nfe_modalidade_pagamento.ToList();
                foreach (fiscal_nfe_modalidade_pagamento parcela in modalidadesPagamento)
                {
                  
                    var modalidadePagamentoExcluir = Contexto.fiscal_nfe_modalidade_pagamento.FirstOrDefault(p => p.codi_nfe_modalidade_pagamento == parcela.codi_nfe_modalidade_pagamento);
                    if (modalidadePagamentoExcluir != null) Contexto.fiscal_nfe_modalidade_pagamento.DeleteObject(parcela);
                }
                // Deletions are saved at once, so the rebuild below sees the note's collection
                // after the deletes.
                Contexto.SaveChanges();
                // The count is read once, and Children[0] is removed that many times. This empties
                // the panel without iterating a collection that is shrinking.
                int count = parcelasStackPanel.Children.Count;
                for (int i = 0; i < count; i++)
                {
                    var uiElement = parcelasStackPanel.Children[0];
                    parcelasStackPanel.Children.Remove(uiElement);
                }
            }

            // SE não tiver nenhuma Modalidade de Pagamento
            const short codigoSemPagamento = 90;
            // Generation branch, used only when the note has no rows. A nume_parcelas of null or 0
            // means one instalment. With a down payment, the total is split into numeroParcelas +
            // 1 equal shares.
            if (!NotaFiscalAtual.fiscal_nfe_modalidade_pagamento.Any())
            {
                // Cria Parcelas a Partir da Forma de Pagamento                
                short? numeroParcelas = FormaPagamento.nume_parcelas == null || FormaPagamento.nume_parcelas == 0 ? 1 : FormaPagamento.nume_parcelas;
                // The down-payment row is inserted at index 0 before the loop appends the other
                // rows, so it always ends up first.
                if (FormaPagamento.exig_entrada.EhVerdadeiro())
                    CriaParcelaEntrada();

                // Counter used only for the duplicate numbers of modality-6 rows; it increments
                // only on those rows.
                int numeroDuplicataGerado = 1; //Parcela sempre começa em 1
                int numeroParcela = 1;
                while (numeroParcela <= numeroParcelas)
                {

                    // With a down payment, nume_parcela shifts by one because the down payment is
                    // number 1. Example: total 100.00 with 2 instalments plus a down payment gives
                    // 100/3 = 33.33 per row.
                    var parcela = new fiscal_nfe_modalidade_pagamento()
                    {
                        nume_parcela = (short)(FormaPagamento.exig_entrada.EhVerdadeiro() ? numeroParcela + 1 : numeroParcela),
                        nume_modalidade = FormaPagamento.codi_modalidade_venda == null ? (short)1 : (short)FormaPagamento.codi_modalidade_venda,
                        valo_modalidade = Math.Round((decimal)NotaFiscalAtual.total_ICMSTot_vNF / (FormaPagamento.exig_entrada.EhVerdadeiro() ? numeroParcelas.Value + 1 : numeroParcelas.Value), 2, MidpointRounding.AwayFromZero),                        
                        nume_duplicata = "",
                    };

                    // The duplicate text depends on the modality. 1 gives "A VISTA". 6 gives
                    // "DUPL. <nNF>/<n>", e.g. "DUPL. 123/1" then "DUPL. 123/2". Any other modality
                    // gets the converter's description.
                    if (parcela.nume_modalidade == 1)
                    {
                        parcela.nume_duplicata = "A VISTA";
                    }
                    else if (parcela.nume_modalidade == 6)
                    {
                        parcela.nume_duplicata = "DUPL. " + NotaFiscalAtual.ide_nNF + "/" + numeroDuplicataGerado;
                        numeroDuplicataGerado += 1;
                    }
                    else
                    {
                        parcela.nume_duplicata = (string)new ConversorMeioDePagamentoDescricao().Convert(parcela.nume_modalidade, null, null, null);
                    }
                    
                    // Only modalities 3, 5 and 6 get a due date; all other rows keep a null date.
                    if (parcela.nume_modalidade == 3 || parcela.nume_modalidade == 5 || parcela.nume_modalidade == 6) //Apenas Se for cheque ou Cartão gera Vencimento
                    {
                        if (numeroParcela == 1)
                        {
                            // Each interval that is null counts as 30 days.
                            parcela.data_vencimento = DateTime.Today.AddDays(FormaPagamento.dias_intervalo_primeira ?? 30);
                        }
                        else if (numeroParcela == 2)
                        {
                            parcela.data_vencimento = DateTime.Today.AddDays(FormaPagamento.dias_intervalo_primeira ?? 30).AddDays(FormaPagamento.dias_intervalo_prim_segunda ?? 30);
                        }
                        else if (numeroParcela >= 3)
                        {
                            parcela.data_vencimento = DateTime.Today.AddDays(FormaPagamento.dias_intervalo_primeira ?? 30).AddDays(FormaPagamento.dias_intervalo_prim_segunda ?? 30);
                            // From the third instalment on, each extra instalment adds another
                            // third-interval step. With all intervals at 30, instalment 3 falls
                            // due at today+90 and instalment 4 at today+120.
                            parcela.data_vencimento = parcela.data_vencimento.Value.AddDays((numeroParcela - 2) * (FormaPagamento.dias_intervalo_seg_terceira ?? 30));
                        }
                    }

                    var itemParcela = new SelecaoParcelaItemNotaFiscal(parcela, NotaFiscalAtual, Contexto);
                    parcelasStackPanel.Children.Add(itemParcela);                    

                    // After a row is saved, if it is the last row, any positive remainder of the
                    // note total goes into a new row. A remainder of zero moves focus to finalize.
                    // If it is not the last row, focus moves to the next row's value box.
                    itemParcela.ParcelaGravada += (o, args) =>
                    {
                        finalizarButton.Focus();
                        AtualizaTotalizadores(0);
                        if (parcelasStackPanel.Children.IndexOf(itemParcela) == parcelasStackPanel.Children.Count - 1)
                        {
                            // Remainder is the note total minus every saved row. It is forced to
                            // zero when any row has the modality in codigoSemPagamento (90).
                            decimal valorDigitalNotificar = NotaFiscalAtual.total_ICMSTot_vNF.Value - NotaFiscalAtual.fiscal_nfe_modalidade_pagamento.Sum(p => p.valo_modalidade);
                            if (NotaFiscalAtual.fiscal_nfe_modalidade_pagamento.Any(p => p.nume_modalidade == codigoSemPagamento))
                                valorDigitalNotificar = 0;
                            if (valorDigitalNotificar > 0)
                                IncluirParcela(FormaPagamento.codi_modalidade_venda == null ? (short)1 : (short)FormaPagamento.codi_modalidade_venda, valorDigitalNotificar, parcela.nume_duplicata);
                            else
                                finalizarButton.Focus();
                        }
                        else
                        {
                            ((SelecaoParcelaItemNotaFiscal)parcelasStackPanel.Children[0]).valorParcelaTextBox.Foreground = System.Windows.Media.Brushes.Blue;
                            ((SelecaoParcelaItemNotaFiscal)parcelasStackPanel.Children[parcelasStackPanel.Children.IndexOf(itemParcela) + 1]).valorParcelaTextBox.Focus();
                        }
                    };
                    numeroParcela++;
                }
                // Rounding each share can leave the rows short of the total. Example: 100.00 in 3
                // shares gives 33.33 × 3 = 99.99, so 0.01 goes to the first row, which is shown as
                // 33.34.
                decimal somaAtual = parcelasStackPanel.FindChildren<SelecaoParcelaItemNotaFiscal>().Sum(p => p.Parcela.valo_modalidade);
                decimal? diferencaTotalizador = NotaFiscalAtual.total_ICMSTot_vNF - somaAtual;
                decimal valorPrimeiraParcela = parcelasStackPanel.FindChildren<SelecaoParcelaItemNotaFiscal>().First().Parcela.valo_modalidade;
                decimal? novoValorPrimeiraParcela = valorPrimeiraParcela + diferencaTotalizador;
                // The corrected value is written only to the first row's value text box, formatted
                // with thousands grouping and two decimals.
                parcelasStackPanel.FindChildren<SelecaoParcelaItemNotaFiscal>().First().valorParcelaTextBox.Text = String.Format("{0:###,###,##0.00}", novoValorPrimeiraParcela);             
            }
            else //Cria Parcelas por Conta das que estão no Banco de dados
            {
                // Builds one row control per saved row. Their handlers add a remainder row after
                // any save, whatever the row's position.
                foreach (var parcela in NotaFiscalAtual.fiscal_nfe_modalidade_pagamento)
                {
                    var itemParcela = new SelecaoParcelaItemNotaFiscal(parcela, NotaFiscalAtual, Contexto);
                    parcelasStackPanel.Children.Add(itemParcela);
                    itemParcela.ParcelaGravada += (o, args) =>
                    {
                        finalizarButton.Focus();
                        AtualizaTotalizadores();
                        decimal valorDigitalNotificar = NotaFiscalAtual.total_ICMSTot_vNF.Value - NotaFiscalAtual.fiscal_nfe_modalidade_pagamento.Sum(p => p.valo_modalidade);
                        if (NotaFiscalAtual.fiscal_nfe_modalidade_pagamento.Any(p => p.nume_modalidade == codigoSemPagamento))
                            valorDigitalNotificar = 0;
                        if (valorDigitalNotificar > 0)
                            IncluirParcela(FormaPagamento.codi_modalidade_venda == null ? (short)1 : (short)FormaPagamento.codi_modalidade_venda, valorDigitalNotificar,
                                parcela.nume_duplicata);
                    };
                }

                // After the saved rows are shown, a row is appended for whatever part of the note
                // total is still unpaid. The remainder is forced to zero if a modality-90 row
                // exists.
                decimal valorDigitar = NotaFiscalAtual.total_ICMSTot_vNF.Value - NotaFiscalAtual.fiscal_nfe_modalidade_pagamento.Sum(p => p.valo_modalidade);

                if (NotaFiscalAtual.fiscal_nfe_modalidade_pagamento.Any(p => p.nume_modalidade == codigoSemPagamento))
                    valorDigitar = 0;
                // The duplicate passed on is the count of modality-6 rows as text. For example,
                // two such rows give "2".
                int qtdeFormaPagamento = NotaFiscalAtual.fiscal_nfe_modalidade_pagamento.Count(p => p.nume_modalidade == 6);
                var numeroDuplicata = qtdeFormaPagamento.ToString();

                if (valorDigitar > 0)
                    //Criar Parcela Se Houver Algo no Total Que não esteja nas Parcelas
                    IncluirParcela(FormaPagamento.codi_modalidade_venda == null ? (short)1 : (short)FormaPagamento.codi_modalidade_venda, valorDigitar > 0 ? valorDigitar : 0, numeroDuplicata);


            }
        }

        /// <summary>
        /// Builds the cash down payment row. Its value treats a null instalment count as one
        /// instalment.
        /// </summary>
        private void CriaParcelaEntrada()
        {
            // Divides by nume_parcelas + 1 with null taken as 1, so it matches the split in
            // GerenciarParcelas whenever nume_parcelas is non-zero.
            var parcelaEntrada = new fiscal_nfe_modalidade_pagamento()
            {
                nume_parcela = 1,
                nume_modalidade = 1,
                valo_modalidade = Math.Round((decimal)NotaFiscalAtual.total_ICMSTot_vNF / ((FormaPagamento.nume_parcelas ?? 1) + 1), 2, MidpointRounding.AwayFromZero),
                data_vencimento = null,
                nume_duplicata = "A VISTA"
            };
         
           // Same modality code that GerenciarParcelas and IncluirParcela use to force the
           // remainder to zero.
           const short codigpSemPagamento = 90;

            var itemParcela = new SelecaoParcelaItemNotaFiscal(parcelaEntrada, NotaFiscalAtual, Contexto);
            // The row's method combo is narrowed by 80 and replaced with a single item, DINHEIRO
            // with key 1. The down payment can therefore only be cash.
            itemParcela.meioDePagamentoComboBox.Width = itemParcela.meioDePagamentoComboBox.Width - 80;
            //Preenche o MeioPagamento Para Apenas Dinheiro
            var lista = new List<ItemCaixaCombinacao>();
            lista.Add(new ItemCaixaCombinacao() { chaveNumerica = 1, texto = "DINHEIRO" });
            itemParcela.meioDePagamentoComboBox.ItemsSource = lista;
            itemParcela.meioDePagamentoComboBox.SelectedIndex = 0;

            // If the down payment is the only row, saving it adds a row for the remainder.
            // Otherwise focus goes to the save button of the row at index 1.
            itemParcela.ParcelaGravada += (o, args) =>
            {
                AtualizaTotalizadores();
                if (parcelasStackPanel.Children.Count == 1)
                {
                    decimal valorDigitar = NotaFiscalAtual.total_ICMSTot_vNF.Value - NotaFiscalAtual.fiscal_nfe_modalidade_pagamento.Sum(p => p.valo_modalidade);
                    if (NotaFiscalAtual.fiscal_nfe_modalidade_pagamento.Any(p => p.nume_modalidade == codigpSemPagamento))
                        valorDigitar = 0;
                    if (valorDigitar > 0)
                        IncluirParcela(FormaPagamento.codi_modalidade_venda == null ? (short) 1 : (short) FormaPagamento.codi_modalidade_venda, valorDigitar,
                            parcelaEntrada.nume_duplicata);
                    else
                        finalizarButton.Focus();
                }
                else
                {
                    ((SelecaoParcelaItemNotaFiscal)parcelasStackPanel.Children[1]).gravarButton.Focus();
                }
            };
            // Deleting the down payment shows an alert and creates a fresh down-payment row at the
            // top of the panel.
            itemParcela.ParcelaExcluida += (o, args) =>
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                                     ", ao excluir uma parcela de ENTRADA, é necessário inserir uma nova entrada.", CorFundo.Alerta);
                CriaParcelaEntrada(); 
            };
            parcelasStackPanel.Children.Insert(0, itemParcela);
            itemParcela.gravarButton.Focus();
        }


        /// <summary>
        /// valorDigitado is added to the sum of the saved rows as paid. The amount to pay is shown
        /// as 0 when it is null or negative. Example: total 100, saved 60 gives 60 paid and 40 to
        /// pay; saved 120 shows 0 to pay.
        /// </summary>
        public void AtualizaTotalizadores(decimal valorDigitado = 0)
        {
            valorVendaLabel.Content = NotaFiscalAtual.total_ICMSTot_vNF;
             
            decimal valorPago = NotaFiscalAtual.fiscal_nfe_modalidade_pagamento.Sum(p => p.valo_modalidade) + valorDigitado;
            valorPagoLabel.Content = valorPago;

            decimal? valorPagar = NotaFiscalAtual.total_ICMSTot_vNF - valorPago;
            valorPagarLabel.Content = (valorPagar.GetValueOrDefault() > 0 && valorPagar != null ? valorPagar : 0);
        }

        /// <summary>
        /// Insert key and button. Refuses while any row still shows its save button, then appends a
        /// row for the unpaid remainder, clamped at zero.
        /// </summary>
        private void incluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            decimal valorDigitar = NotaFiscalAtual.total_ICMSTot_vNF.Value - NotaFiscalAtual.fiscal_nfe_modalidade_pagamento.Sum(p => p.valo_modalidade);

            //Se tiver alguma parcela sem ser gravada agarra o foco
            foreach (SelecaoParcelaItemNotaFiscal itemParcela in parcelasStackPanel.Children)
            {
                if (itemParcela.gravarButton.Visibility == Visibility.Visible)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário gravar todas as parcelas antes de incluir uma nova.", CorFundo.Alerta);
                    itemParcela.gravarButton.Focus();
                    return;
                }
            }
            var numeroDuplicata =
                NotaFiscalAtual.fiscal_nfe_modalidade_pagamento.Count(p => p.nume_modalidade == 6).ToString();
            // No row is added when the payment form has no sale modality.
            if (FormaPagamento.codi_modalidade_venda != null)
                IncluirParcela((short)FormaPagamento.codi_modalidade_venda, valorDigitar > 0 ? valorDigitar : 0, numeroDuplicata);
        }

        /// <summary>
        /// Appends one row numbered after the note's saved rows (saved count + 1). A modality of 0
        /// becomes 1. The row is added to the panel but not saved.
        /// </summary>
        private void IncluirParcela(short modalidade = 1, decimal valor = 0, string duplicata = "")
        {
            var parcela = new fiscal_nfe_modalidade_pagamento()
            {
                nume_parcela = (short) (NotaFiscalAtual.fiscal_nfe_modalidade_pagamento.Count() + 1),
                nume_modalidade = modalidade == 0 ? (short) 1 : modalidade,
                valo_modalidade = valor,
                data_vencimento = null,
                nume_duplicata = duplicata,
            };

            var itemParcela = new SelecaoParcelaItemNotaFiscal(parcela, NotaFiscalAtual, Contexto);
            itemParcela.ParcelaGravada += (o, args) =>
            {
                finalizarButton.Focus();
                AtualizaTotalizadores();
                const short codigoSemPagamento = 90;
                // Same chaining as the generated rows. The difference is that a non-last row sends
                // focus to the next row's save button, and a remainder row is added only when the
                // form has a sale modality.
                if (parcelasStackPanel.Children.IndexOf(itemParcela) == parcelasStackPanel.Children.Count - 1)
                {
                    decimal valorDigitalNotificar = NotaFiscalAtual.total_ICMSTot_vNF.Value - NotaFiscalAtual.fiscal_nfe_modalidade_pagamento.Sum(p => p.valo_modalidade);
                    if (NotaFiscalAtual.fiscal_nfe_modalidade_pagamento.Any(p => p.nume_modalidade == codigoSemPagamento))
                        valorDigitalNotificar = 0;
                    if (valorDigitalNotificar > 0 && FormaPagamento.codi_modalidade_venda != null)
                        IncluirParcela((short) FormaPagamento.codi_modalidade_venda, valorDigitalNotificar,
                            parcela.nume_duplicata);
                    else
                        finalizarButton.Focus();
                }
                else
                {
                    ((SelecaoParcelaItemNotaFiscal)parcelasStackPanel.Children[parcelasStackPanel.Children.IndexOf(itemParcela) + 1]).gravarButton.Focus();
                }
            };
            parcelasStackPanel.Children.Add(itemParcela);
            // Sends a Return key press before giving focus to the new row's method combo.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
            itemParcela.meioDePagamentoComboBox.Focus();
        }

        /// <summary>
        /// Window shortcuts: Escape closes, F7 focuses the payment-form combo (only while its
        /// button is visible), F9 finalizes, and Insert adds a row. Keys already handled, or whose
        /// name contains "Ctrl", are ignored.
        /// </summary>
        private void SelecaoParcelas_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            bool modifier = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
            if (e.Handled) return;
            if (e.Key.ToString().Contains("Ctrl"))
                return;

            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                fecharButton_OnClick(null, null);
            }
            if (e.Key == Key.F7 && focarFormaPagamentoButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                FocarFormaPagamentoButton_OnClick(null, null);
            }
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                finalizarButton_Click(null, null);
            }
            if (e.Key == Key.Insert)
            {
                e.Handled = true;
                incluirButton_OnClick(null, null);
            }
        }

        private void fecharButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void finalizarButton_Click(object sender, RoutedEventArgs e)
        {
            // Every row still showing its save button is saved with the shared card-flag code.
            // This happens before the payment check, so the check sees all rows.
            var listParcelasNãoGravadas = parcelasStackPanel.Children.Cast<SelecaoParcelaItemNotaFiscal>().Where(parcelaItem => parcelaItem.gravarButton.Visibility == Visibility.Visible).ToList();
            foreach (var parcelaItem in listParcelasNãoGravadas) //Grava todas as parcelas
            {
                parcelaItem.GravarParcela(CodigoBandeiraCartao);
            }
            // If GeradorNFe reports a mismatch between the in-person operation and the payment
            // methods, the user is warned. Answering No keeps the window open.
            if (GeradorNFe.OperacaoPresencialxMeioDePagamentoOk(NotaFiscalAtual) == false)
            {
                if (MensagemAlerta.Pergunta("Atenção ! Em Operação de Venda Presencial, " +
                  "a Sefaz/MT exige que o Meio de Pagamento por Cartão ou Pix, " +
                  "seja integrado ao EMISSOR de Notas Fiscais. " +
                  "Faça os ajustes necessários antes de Transmitir a NF-e/NFC-e.", CorFundo.Alerta) == BotaoSelecao.Nao) return;
            }
            Close();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            GerenciadorMemoria.LimpaLixo();
        }

        private void FocarFormaPagamentoButton_OnClick(object sender, RoutedEventArgs e)
        {
            formaPagamentoComboBox.Focus();
        }

        /// <summary>
        /// When keyboard focus leaves the form combo for a TitaniumButton, a Return key press is
        /// sent.
        /// </summary>
        private void formaPagamentoComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is TitaniumButton)
            {
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
            }
        }

        private void FormaPagamentoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the payment-form list as a modal popup that writes its selection back into
            // formaPagamentoComboBox.
            var formasPagamento = new ListaFormaPagamento() { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = formaPagamentoComboBox, TipoComboBoxItem = typeof(FormasPagamentoItem) } };
            new Popup(formasPagamento, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Reloads FormaPagamento from the combo's selected key, then rebuilds all rows. Nothing
        /// happens when no item is selected.
        /// </summary>
        private void RedistribuirButton_Click(object sender, RoutedEventArgs e)
        {
            if (formaPagamentoComboBox.SelectedItem != null)
            {
                var codigoFormaPagamento = ((ItemCaixaCombinacao) formaPagamentoComboBox.SelectedItem).chaveNumerica;
                FormaPagamento = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_forma_pagamento == codigoFormaPagamento);
                GerenciarParcelas(true);
            }
        }
	}
}
