/*
 * Edits payment-method records from the context's cash_forma_pagamento collection, bound through
 * its default BindingListCollectionView, and supplies the members of Titanium's IDetalheGrid
 * interface. The payment modality in codi_modalidade_venda drives the layout.
 * meioDePagamentoComboBox_OnSourceUpdated sets panel visibility and writes defaults into the
 * current record, then calls the installment handler and the automatic-settlement handler.
 * AntesDeGravar validates the record against other rows in the context before a save. It also
 * depends on the panel visibility those handlers left behind. Lookup buttons open modal popups
 * tied to a combo box, and some then rebuild the combo's items while keeping its selected value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Cash.Cadastro.CarteiraCobranca;
using Cash.Cadastro.BancosCaixa;
using Cash.Cadastro.Financeiro.StatusCheque;
using Titanium.Cadastro.Relacionamentos;
using Cash.Utilitarios;
using Titanium.Cadastro.ContaOperacional;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Cash.Cadastro.FormaPagamento
{
    /// <summary>
    /// Interaction logic for GridDetalheFormaPagamento.xaml
    /// </summary>
    public partial class GridDetalheFormaPagamento : UserControl, Titanium.Controles.IDetalheGrid
    {
        //------------------------------------------------------------------------------------------------------------------
        public GridDetalheFormaPagamento(CashEntidades contexto)
        {
            // This is a static flag, so it affects every instance. It hides the TEF payment option
            // unless at least one active access point has prov_tef above zero. It is set before
            // InitializeComponent so it is already in place when the XAML is built.
            MeioDePagamentoItem.OcultaMeioDePagamentoTef = !ContextoTitanium.sistema_ponto_de_acesso.Any(p => p.stat_ativo == true && p.prov_tef > 0);
            // The DataContext is assigned before InitializeComponent, so the XAML bindings resolve
            // against the payment-method collection as soon as they are created.
            DataContext = contexto.cash_forma_pagamento;
            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            // For an IBindingList source, WPF's default view is a BindingListCollectionView, and
            // this cast relies on that. The same view is shared by every binding on this
            // DataContext, so its CurrentItem is the record being edited everywhere in this
            // control.
            View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(DataContext);
        }

        //------------------------------------------------------------------------------------------------------------------
        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Cash_Cadastro_FormaPagamentoTL;
            }
        }

        //------------------------------------------------------------------------------------------------------------------
        private BindingListCollectionView View;
        /// <summary>
        /// This data context is queried by AntesDeGravar for duplicate descriptions, another sales
        /// default and the default client's relationship.
        /// </summary>
        public CashEntidades Contexto;

        /// <summary>
        /// The list is created empty in the constructor; nothing in this control adds entries to
        /// it.
        /// </summary>
        public List<string> ErrosValidacao { get; set; }

        //------------------------------------------------------------------------------------------------------------------
        public BindingListCollectionView ViewAtual
        {
            get
            {
                return View;
            }
        }

        //------------------------------------------------------------------------------------------------------------------
        public Panel ContainerCampos
        {
            get
            {
                return camposGrid;
            }
        }

        //------------------------------------------------------------------------------------------------------------------
        public UIElement PrimeiroCampo
        {
            get
            {
                return descricaoFormaPagamentoTextBox;
            }
        }

        //------------------------------------------------------------------------------------------------------------------
        private void GridDetalheFormaPagamento_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The current item is null when the view has no current record; the switch below then
            // keeps the default account list.
            cash_forma_pagamento itemAtual = View.CurrentItem as cash_forma_pagamento;

            // The selected value is captured before ItemsSource is replaced, because swapping the
            // source can drop the selection; it is restored after the new list is assigned.
            object contaBaixaAutomativaValue = contaBaixaAutomaticaComboBox.SelectedValue;
            // This is the default list, holding accounts that are not daily cash. For example, a
            // Dinheiro record gets only daily-cash accounts instead, while Cheque, PIX and the
            // other listed modalities get accounts whose tipo_banco_caixa is "B".
            List<ItemCaixaCombinacao> contaBanco = new BancoCaixaItem(p => p.stat_caixa_diario == false, "").ListaItens;
            switch (itemAtual == null ? null : itemAtual.codi_modalidade_venda)
            {
                case (short)ModalidadeVenda.Dinheiro:
                    contaBanco = new BancoCaixaItem(p => p.stat_caixa_diario, "").ListaItens;
                    break;
                case (short)ModalidadeVenda.Cheque:
                case (short)ModalidadeVenda.DebitoEmCC:
                case (short)ModalidadeVenda.TransferenciaInterbancaria:
                case (short)ModalidadeVenda.PIX:
                case (short)ModalidadeVenda.CreditoLC:
                case (short)ModalidadeVenda.TransferenciaBancaria:
                case (short)ModalidadeVenda.CartaoCreditoParaCC:
                    contaBanco = new BancoCaixaItem(p => p.tipo_banco_caixa == "B", "").ListaItens;
                    break;
            }
            contaBaixaAutomaticaComboBox.ItemsSource = contaBanco;
            contaBaixaAutomaticaComboBox.SelectedValue = contaBaixaAutomativaValue;

            object clienteValue = clienteComboBox.SelectedValue;
            // Only active relationships whose type contains "C" are listed. The previous selection
            // is put back afterwards.
            clienteComboBox.ItemsSource = new RelacionamentosItem(relacionamento => relacionamento.tipo_relacionamento.Contains("C") && relacionamento.stat_ativo, "Nenhum").ListaItens;
            clienteComboBox.SelectedValue = clienteValue;

            // The fee-expense combo uses the same filter as the popup's FiltroComboBoxItem: nature
            // "D" and a nonzero nume_nivel_quarto. Its selection is not saved and restored around
            // the swap, unlike the other combos.
            contaOperacionalTaxaAdmComboBox.ItemsSource = new ContaOperacionalItem(p => p.tipo_natureza_conta == "D" && p.nume_nivel_quarto != 0).ListaItens;

            // The handlers ignore sender and e, so they are called directly with nulls to apply
            // the layout for the record loaded now.
            meioDePagamentoComboBox_OnSourceUpdated(null, null);
            // The cheque-status panel is synced to the checkbox's current state. The null checks
            // in the two handlers cover events raised before the panel field is assigned.
            if (exigeChequeCheckBox.IsChecked == true)
                exigeChequeCheckBox_Checked(null, null);
            else exigeChequeCheckBox_Unchecked(null, null);

            // Installment panels are re-applied for every modality here, not only for those whose
            // branch calls this handler.
            NumeroParcelasTextBox_OnSourceUpdated(null, null);
        }



        //------------------------------------------------------------------------------------------------------------------
        public void InicializaNovo(object itemPrevio)
        {
            // AddNew adds a record to the collection and makes it the view's current item, so the
            // later handlers and AntesDeGravar act on it.
            cash_forma_pagamento itemAdicionado = (cash_forma_pagamento)View.AddNew();
            // New records start as cash sales priced at the sale price, with every requirement
            // flag off and default client 0.
            itemAdicionado.codi_modalidade_venda = (short)ModalidadeVenda.Dinheiro;
            itemAdicionado.nume_preco_base = (short)PrecoBase.PrecoVenda;
            itemAdicionado.exig_entrada = false;
            itemAdicionado.exig_cliente_cadastrado = false;
            itemAdicionado.exig_cheques = false;
            itemAdicionado.codi_cliente_padrao = 0;

            // The client combo is pointed at its first entry so it shows a value for the new
            // record.
            clienteComboBox.SelectedIndex = 0;
        }

        //------------------------------------------------------------------------------------------------------------------
        public bool AntesDeGravar()
        {
            // A current item is assumed here; a null would fail on the next line.
            cash_forma_pagamento itemAtual = View.CurrentItem as cash_forma_pagamento;
            int? codigoFormaPagamentoAtual = itemAtual.codi_forma_pagamento;
            // The record's own code is excluded, so re-saving an existing record under its
            // unchanged description is not treated as a duplicate.
            cash_forma_pagamento formaPagamentoExistente =
                Contexto.cash_forma_pagamento.FirstOrDefault(
                    p => p.desc_forma_pagamento == itemAtual.desc_forma_pagamento && p.codi_forma_pagamento != codigoFormaPagamentoAtual);

            if (formaPagamentoExistente != null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Uma Forma de Pagamento de mesmo nome já está cadastrada.", CorFundo.Aviso);
                descricaoFormaPagamentoTextBox.Focus();
                return false;
            }

            // At most one record may be the sales default. For example, if record 5 is the default
            // and record 7 is saved with the flag on, record 5 is found. Record 7's flag is then
            // cleared and the save is refused. For a record whose code is 0, any record carrying
            // the flag matches.
            if (itemAtual.stat_forma_pagamento_padrao_venda.EhVerdadeiro())
            {
                cash_forma_pagamento formaPagamentoPadrao =
                    Contexto.cash_forma_pagamento.FirstOrDefault(p => p.stat_forma_pagamento_padrao_venda.HasValue && p.stat_forma_pagamento_padrao_venda.Value && (itemAtual.codi_forma_pagamento == 0 || p.codi_forma_pagamento != itemAtual.codi_forma_pagamento));

                if (formaPagamentoPadrao != null)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Forma de Pagamento " + formaPagamentoPadrao.desc_forma_pagamento + " já está definida como Forma de Pagamento padrão das vendas.", CorFundo.Erro);
                    (View.CurrentItem as cash_forma_pagamento).stat_forma_pagamento_padrao_venda = false;
                    formaPagamentoPadraoCheckBox.Focus();
                    return false;
                }
            }

            if (itemAtual.exig_cliente_cadastrado.EhVerdadeiro())
            {
                // The code is copied to a local so the query lambda captures a plain value.
                short? codiCliente = itemAtual.codi_cliente_padrao;
                geral_relacionamento relacionamento = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == codiCliente);
                // The save is refused when no relationship has the chosen code, or when its
                // nume_codigo_reduzido is below 11. The message treats those low codes as the
                // preset clients.
                if (relacionamento == null || relacionamento.nume_codigo_reduzido < 11)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", esta forma de pagamento exige cliente cadastrado. Não é possível selecionar um dos clientes padrão (A VISTA, CHEQUE, CARTÃO DE CRÉDITO e CARTÃO DE DÉBITO).", CorFundo.Erro);
                    clienteComboBox.Focus();
                    return false;
                }
            }

            // A null interval counts as 0. Example: with 3 installments, prim_segunda 30 and
            // seg_terceira null, this check passes and the next one fails, moving focus to the
            // later-installments box. A null nume_parcelas makes both comparisons false, so both
            // checks are skipped.
            if (itemAtual.nume_parcelas >= 2 && (itemAtual.dias_intervalo_prim_segunda ?? 0) < 1)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O intervalo informado entre a primeira e a segunda parcelas não é válido.", CorFundo.Erro);
                diasPrimeiraSegundaTextBox.Focus();
                return false;
            }

            if (itemAtual.nume_parcelas >= 3 && (itemAtual.dias_intervalo_seg_terceira ?? 0) < 1)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O intervalo informado entre a segunda e a tarceira parcelas não é válido.", CorFundo.Erro);
                diasDemaisParcelasTextBox.Focus();
                return false;
            }

            // Visibility is set by the modality handler. When the panel is hidden or collapsed,
            // the flag is forced off here. That change stays on the record even if a later check
            // refuses the save.
            if (statBaixaAutomaticaStackPanel.Visibility != Visibility.Visible)
                itemAtual.stat_baixa_automatica = false;

            // A positive administrative fee needs an expense account. A missing or zero account
            // code stops the save and focuses the account combo.
            if (itemAtual.perc_taxa_adm > 0 && itemAtual.codi_conta_operacional_taxa_adm.EstaNuloOuZero())
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não foi informada a Conta de Despesa para Tx.Administrativa.", CorFundo.Erro);
                contaOperacionalTaxaAdmComboBox.Focus();
                return false;
            }

            return true;
        }

        //------------------------------------------------------------------------------------------------------------------
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            // Nothing runs after a save; returning true lets it complete.
            return true;
        }

        //------------------------------------------------------------------------------------------------------------------
        public bool AoCancelar()
        {
            // Cancelling is never blocked.
            return true;
        }

        //------------------------------------------------------------------------------------------------------------------
        public bool AoAlterarOuIncluir()
        {
            // The layout is re-applied when editing or inserting starts, so the card branch picks
            // up the description box's current read-only state for the settlement checkbox.
            meioDePagamentoComboBox_OnSourceUpdated(null, null);
            return true;
        }

        //------------------------------------------------------------------------------------------------------------------
        public void AlteracaoEncerrada()
        {
        }

        //------------------------------------------------------------------------------------------------------------------
        private void clienteButton_Click(object sender, RoutedEventArgs e)
        {
            // The relationship list opens as a popup tied to clienteComboBox as its return combo.
            var lista = new ListaRelacionamentos('T');
            lista.ListaBaseTela.AbertaComoPopup = true;
            lista.ListaBaseTela.ComboBoxRetornoPesquisa = clienteComboBox;
            lista.ListaBaseTela.TipoComboBoxItem = typeof(RelacionamentosItem);

            Popup popup = new Popup(lista, Window.GetWindow(this));
            // ShowDialog blocks until the popup closes. The combo's items are then rebuilt with
            // the same filter as on load, keeping the chosen value, so records changed while the
            // popup was open are listed.
            popup.ShowDialog();

            object clienteValue = clienteComboBox.SelectedValue;
            clienteComboBox.ItemsSource = new RelacionamentosItem(relacionamento => relacionamento.tipo_relacionamento.Contains("C") && relacionamento.stat_ativo, "Nenhum").ListaItens;
            clienteComboBox.SelectedValue = clienteValue;

        }

        //------------------------------------------------------------------------------------------------------------------
        private void meioDePagamentoComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            cash_forma_pagamento currentItem = View.CurrentItem as cash_forma_pagamento;

            if (currentItem == null)
                return;

            // The shared panels are first reset to a baseline, so panels from the previously
            // selected modality do not linger. Panels not reset here keep whatever state the last
            // call left them in.
            taxaAdmStackPanel.Visibility = contaOperacionalTaxaAdmStackPanel.Visibility = Visibility.Hidden;
            statBaixaAutomaticaStackPanel.Visibility = Visibility.Hidden;
            exigeEntradaStackPanel.Visibility = Visibility.Visible;
            contaBaixaOuCreditoLabel.Content = "Conta Banco/Caixa para Baixa Automática";
            carteiraCobrancaStackPanel.Visibility = Visibility.Visible;

            // The nullable short is cast to a nullable enum. A null or unlisted modality falls
            // through and keeps the baseline.
            switch ((ModalidadeVenda?)currentItem.codi_modalidade_venda)
            {
                case ModalidadeVenda.Dinheiro:
                    taxaAdmStackPanel.Visibility = contaOperacionalTaxaAdmStackPanel.Visibility = Visibility.Visible;
                    carteiraCobrancaStackPanel.Visibility = exigeEntradaStackPanel.Visibility = Visibility.Hidden;
                    break;
                case ModalidadeVenda.Cheque:
                case ModalidadeVenda.DebitoEmCC:
                case ModalidadeVenda.CreditoLC:
                case ModalidadeVenda.TransferenciaBancaria:
                    taxaAdmStackPanel.Visibility = contaOperacionalTaxaAdmStackPanel.Visibility = statBaixaAutomaticaStackPanel.Visibility = Visibility.Visible;
                    // For these bank modalities the settlement flag is overwritten on every call.
                    // It is true unless the blocking parameter equals "S". The checkbox is
                    // disabled so the user cannot change it.
                    currentItem.stat_baixa_automatica = GerenciadorParametros.ObterParametro(ClienteValrazo, Parametros.C_BLOQUEAR_BAIXA_AUTOMATICA_DE_CONTAS_RECEBER_CARTAO_DB_CR_SN) != "S";
                    baixaAutomaticaCheckBox.IsEnabled = false;
                    break;
                case ModalidadeVenda.Cartao:
                case ModalidadeVenda.Recibo:
                case ModalidadeVenda.CartaoDebito:
                case ModalidadeVenda.Crediario:
                    // The installment count and the first-installment interval of 30 days are
                    // filled in only when null, so values already stored are kept.
                    if (currentItem.nume_parcelas == null)
                        currentItem.nume_parcelas = 1;
                    diasPrimeiraParcelaStackPanel.Visibility = Visibility.Visible;
                    // This runs after the installment default is set, so the interval panels match
                    // the count.
                    NumeroParcelasTextBox_OnSourceUpdated(null, null);

                    if (currentItem.dias_intervalo_primeira == null)
                        currentItem.dias_intervalo_primeira = 30;

                    exigeEntradaStackPanel.Visibility = statBaixaAutomaticaStackPanel.Visibility = numeroParcelasPadraoStackPanel.Visibility = intervalosParcelasStackPanel.Visibility = chequesStackPanel.Visibility = Visibility.Visible;
                    // The settlement checkbox can be edited only while the description box is
                    // editable.
                    baixaAutomaticaCheckBox.IsEnabled = !descricaoFormaPagamentoTextBox.IsReadOnly;
                    break;
                case ModalidadeVenda.CarteiraCobranca:
                case ModalidadeVenda.Boleto:
                case ModalidadeVenda.DebitoConvenio:
                case ModalidadeVenda.CreditoLCVenCtasRecMod:
                case ModalidadeVenda.TransferenciaInterbancaria:
                case ModalidadeVenda.Deposito:
                    contaBaixaOuCreditoLabel.Content = "Conta Bancária para Crédito";
                    contaBaixaAutomaticaCreditoStackPanel.Visibility = Visibility.Visible;
                    break;
                case ModalidadeVenda.PIX:
                case ModalidadeVenda.CartaoCreditoParaCC:
                    contaBaixaOuCreditoLabel.Content = "Conta Bancária para Crédito";
                    // PIX and credit-card-to-account are forced to a single installment. The
                    // installment handler then collapses the interval panels and clears the
                    // first-to-second interval.
                    currentItem.nume_parcelas = 1;
                    NumeroParcelasTextBox_OnSourceUpdated(null, null);
                    diasPrimeiraParcelaStackPanel.Visibility = Visibility.Hidden;

                    if (currentItem.dias_intervalo_primeira == null)
                        currentItem.dias_intervalo_primeira = 30;

                    exigeEntradaStackPanel.Visibility = Visibility.Visible;
                    // Collapsed panels take no layout space, while Hidden ones keep their space
                    // blank.
                    chequesStackPanel.Visibility = numeroParcelasPadraoStackPanel.Visibility = intervalosParcelasStackPanel.Visibility = statBaixaAutomaticaStackPanel.Visibility = Visibility.Collapsed;
                    carteiraCobrancaStackPanel.Visibility = Visibility.Hidden;
                    break;
            }

            // The credit-account panel first copies the settlement panel's visibility. The special
            // cases and the settlement handler below then adjust it.
            contaBaixaAutomaticaCreditoStackPanel.Visibility = statBaixaAutomaticaStackPanel.Visibility;
            if ((ModalidadeVenda?)currentItem.codi_modalidade_venda == ModalidadeVenda.TransferenciaInterbancaria || (ModalidadeVenda?)currentItem.codi_modalidade_venda == ModalidadeVenda.PIX || (ModalidadeVenda?)currentItem.codi_modalidade_venda == ModalidadeVenda.CartaoCreditoParaCC)
            {
                contaBaixaAutomaticaCreditoStackPanel.Visibility = Visibility.Visible;
                // Among these three modalities, the down-payment panel is removed only for
                // interbank transfer.
                exigeEntradaStackPanel.Visibility = (ModalidadeVenda?)currentItem.codi_modalidade_venda == ModalidadeVenda.TransferenciaInterbancaria ? Visibility.Collapsed : Visibility.Visible;
            }
            // This runs last, so its result decides the final visibility of the account panel.
            baixaAutomatica_OnSourceUpdated(null, null);
        }

        //------------------------------------------------------------------------------------------------------------------
        private void NumeroParcelasTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            cash_forma_pagamento itemAtual = View.CurrentItem as cash_forma_pagamento;
            if (itemAtual == null)
                return;
            // Example traces: a count of 2 shows only the first-to-second interval and clears the
            // third interval. A count of 1 or less collapses both panels and clears the
            // first-to-second interval. A count of 3 or more shows both. Cleared values keep stale
            // intervals from being saved.
            switch (itemAtual.nume_parcelas)
            {
                case 2:
                {
                    diasPrimeiraSegundaParcelasStackPanel.Visibility = Visibility.Visible;
                    diasDemaisParcelasStackPanel.Visibility = Visibility.Collapsed;
                    itemAtual.dias_intervalo_seg_terceira = null;
                    break;
                }
            }

            if (itemAtual.nume_parcelas <= 1)
            {
                diasPrimeiraSegundaParcelasStackPanel.Visibility = diasDemaisParcelasStackPanel.Visibility = Visibility.Collapsed;
                itemAtual.dias_intervalo_prim_segunda = null;
            }

            // This check comes after the one for 1 or less, so a count of 0 or below first
            // collapses the panels and clears the interval, then becomes 1. A null count skips
            // every branch and leaves the panels as they were.
            if (itemAtual.nume_parcelas <= 0)
                itemAtual.nume_parcelas = 1;

            if (itemAtual.nume_parcelas >= 3)
            {
                diasDemaisParcelasStackPanel.Visibility = Visibility.Visible;
                diasPrimeiraSegundaParcelasStackPanel.Visibility = Visibility.Visible;
            }
        }
        

        //------------------------------------------------------------------------------------------------------------------
        private void CarteiraPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // The carrier list opens as a popup returning into carteiraComboBox. The combo's items
            // are not rebuilt afterwards.
            var lista = new ListaCarteiraCobranca();

            lista.ListaBaseTela.AbertaComoPopup = true;
            lista.ListaBaseTela.ComboBoxRetornoPesquisa = carteiraComboBox;
            lista.ListaBaseTela.TipoComboBoxItem = typeof(CarteiraCobrancaItem);

            Popup popup = new Popup(lista, Window.GetWindow(this));
            popup.ShowDialog();
        }

        //------------------------------------------------------------------------------------------------------------------
        private void StatusChequePesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // The cheque-status popup returns into statusChequeComboBox without rebuilding its
            // list.
            var lista = new ListaStatusCheque();

            lista.ListaBaseTela.AbertaComoPopup = true;
            lista.ListaBaseTela.ComboBoxRetornoPesquisa = statusChequeComboBox;
            lista.ListaBaseTela.TipoComboBoxItem = typeof(StatusChequeItem);

            Popup popup = new Popup(lista, Window.GetWindow(this));
            popup.ShowDialog();
        }

        //------------------------------------------------------------------------------------------------------------------
        private void baixaAutomatica_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // This returns early when nothing is current, because the visibility rule reads fields
            // of the current record.
            if (View.CurrentItem == null)
                return;

            cash_forma_pagamento currentItem = View.CurrentItem as cash_forma_pagamento;

            // The account panel is shown when automatic settlement is on, and always for PIX,
            // interbank transfer and credit-card-to-account, whose credit account is needed
            // regardless of the flag.
            contaBaixaAutomaticaCreditoStackPanel.Visibility = currentItem.stat_baixa_automatica || (ModalidadeVenda?) currentItem.codi_modalidade_venda == ModalidadeVenda.PIX
                                                               || (ModalidadeVenda?) currentItem.codi_modalidade_venda == ModalidadeVenda.TransferenciaInterbancaria
                                                               || (ModalidadeVenda?) currentItem.codi_modalidade_venda == ModalidadeVenda.CartaoCreditoParaCC
                                ? Visibility.Visible
                                : Visibility.Collapsed;
        }

        //------------------------------------------------------------------------------------------------------------------
        private void contaBaixaAutomaticaPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // The popup lists only accounts that are not daily cash. AtualizaLista(false) is
            // called before the popup is shown.
            var lista = new ListaBancosCaixa
                        {
                            Filtro = p => (p as cash_banco_caixa).stat_caixa_diario == false
                        };
            lista.ListaBaseTela.AbertaComoPopup = true;
            lista.ListaBaseTela.ComboBoxRetornoPesquisa = contaBaixaAutomaticaComboBox;
            lista.ListaBaseTela.TipoComboBoxItem = typeof(BancoCaixaItem);
            lista.ListaBaseTela.AtualizaLista(false);

            Popup popup = new Popup(lista, Window.GetWindow(this));
            popup.ShowDialog();

            object contaBaixaAutomativaValue = contaBaixaAutomaticaComboBox.SelectedValue;
            // After the popup, the combo gets every non-daily-cash account, whatever the modality,
            // in place of the list the load handler chose. The selected value is kept.
            contaBaixaAutomaticaComboBox.ItemsSource = new BancoCaixaItem(p => p.stat_caixa_diario != true, "").ListaItens;
            contaBaixaAutomaticaComboBox.SelectedValue = contaBaixaAutomativaValue;
        }

        //------------------------------------------------------------------------------------------------------------------
        private void exigeChequeCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // statusChequesStackPanel can still be null when this event fires, hence the check.
            if (statusChequesStackPanel != null) statusChequesStackPanel.Visibility = Visibility.Visible;
        }

        //------------------------------------------------------------------------------------------------------------------
        private void exigeChequeCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (statusChequesStackPanel != null) statusChequesStackPanel.Visibility = Visibility.Hidden;
        }

        //------------------------------------------------------------------------------------------------------------------
        private void contaOperacionalTaxaAdmButton_Click(object sender, RoutedEventArgs e)
        {
            // The popup lists debit-nature accounts. The combo item filter also requires a nonzero
            // nume_nivel_quarto, matching the combo's list on load.
            var lista = new ListaContaOperacional
                        {
                            Filtro = p => (p as cash_conta_operacional).tipo_natureza_conta == "D",
                        };
            lista.ListaBaseTela.AbertaComoPopup = true;
            lista.ListaBaseTela.ComboBoxRetornoPesquisa = contaOperacionalTaxaAdmComboBox;
            lista.ListaBaseTela.TipoComboBoxItem = typeof(ContaOperacionalItem);
            lista.ListaBaseTela.FiltroComboBoxItem = p => (p as cash_conta_operacional).tipo_natureza_conta == "D" && (p as cash_conta_operacional).nume_nivel_quarto != 0;

            Popup popup = new Popup(lista, Window.GetWindow(this));
            popup.ShowDialog();
        }

        //------------------------------------------------------------------------------------------------------------------
        private void meioDePagamentoComboBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Losing focus re-applies the modality layout as well, alongside the binding's
            // SourceUpdated event.
            meioDePagamentoComboBox_OnSourceUpdated(null, null);
        }
    }
}
