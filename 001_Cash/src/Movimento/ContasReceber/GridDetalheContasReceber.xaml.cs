/*
 * Edits the cash_conta_receber that is current in the shared DetalheContasReceber.View, keeping
 * its totals, situation, rateios, acréscimos/deduções, boleto and duplicata data consistent
 * through the one CashEntidades context passed to the constructor. The host calls the IDetalheGrid
 * hooks around its own new, edit, save and cancel cycle. The button handlers open modal dialogs
 * whose success events update the entity and save at once. AtualizaTotais is the shared
 * recalculation that the load, save, rateio, receipt and adjustment paths call. Partial edits of
 * carteira, boleto or duplicata raise two public flags that make the save hooks skip validation
 * and follow-up work.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using Cash.Movimento.ContasReceberBoleto;
using Titanium;
using Titanium.Cadastra.Relacionamentos;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;
using Cash.Cadastro.CarteiraCobranca;
using Cash.Movimento.ContasReceber.Relatorios;
using Cash.VendaRalritor;
using Cash.Movimento.Reprocessamento;
using MouseKeyboardLibrary;

namespace Cash.Movimento.ContasReceber
{
    /// <summary>
    /// Interaction logic for GridDetalheContasReceber.xaml
    /// </summary>
    public partial class GridDetalheContasReceber : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each control keeps the view and context set by its own constructor.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Entity context received from the owning screen. Every query, AddObject, DeleteObject and
        /// SaveChanges in this control goes through it, so a save made here also commits anything
        /// else that context is tracking.
        /// </summary>
        private CashEntidades Contexto;
        /// <summary>
        /// Set by the carteira, duplicata and boleto buttons to mark a partial edit; while either
        /// is true, AntesDeGravar and DepoisDeGravar return true at once. AlteracaoEncerrada and
        /// AoCancelar clear both, and the gerar, imprimir and cancelar boleto handlers clear only
        /// the boleto flag.
        /// </summary>
        public bool EstaAlterandoCarteiraCobranca, EstaAlterandoBoletoCobranca;

        /// <summary>
        /// Permission key reported to the host through IDetalheGrid, fixed to the
        /// accounts-receivable screen entry.
        /// </summary>
        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Cash_Movimento_ContasAReceberTL;
            }
        }

        /// <summary>
        /// Validation message list exposed through IDetalheGrid; the constructor creates it empty.
        /// </summary>
        public List<string> ErrosValidacao { get; set; }

        /// <summary>
        /// Field that receives focus first; InicializaNovo hooks its visibility change so a new
        /// entry starts with the cursor here.
        /// </summary>
        public UIElement PrimeiroCampo
        {
            get
            {
                return nume_documentoTextBox;
            }
        }

        /// <summary>
        /// Returns the same view the constructor took from DetalheContasReceber.View, so the host
        /// and this control share one current item.
        /// </summary>
        public BindingListCollectionView ViewAtual
        {
            get
            {
                return View;
            }
        }

        /// <summary>
        /// Panel holding the editable fields; the carteira, boleto and duplicata handlers clear the
        /// shortcut of every TitaniumButton inside it.
        /// </summary>
        public Panel ContainerCampos
        {
            get
            {
                return camposGrid;
            }
        }

        /// <summary>
        /// Binds the control to whatever item is current in the shared view when it is built, so
        /// the XAML bindings edit that entity directly. InicializaNovo replaces DataContext when a
        /// new entry is added.
        /// </summary>
        public GridDetalheContasReceber(CashEntidades contexto)
        {
            Contexto = contexto;
            ErrosValidacao = new List<string>();
            View = DetalheContasReceber.View;
            InitializeComponent();
            var contaReceber = View.CurrentItem as cash_conta_receber;
            DataContext = contaReceber;
        }

        /// <summary>
        /// Runs on load: it decides which buttons and panels show, fills the client list, repairs
        /// inconsistent sale and grouping data, and recalculates totals, saving what changed. It
        /// returns at once when the view has no current item.
        /// </summary>
        private void GridDetalheContasReceber_OnLoaded(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as cash_conta_receber;
            if (itemAtual == null)
                return;

            // A new entry cannot be settled or marked as lost yet, so both controls are hidden. A
            // LIQUIDADA entry keeps the baixa button but hides the lost-account option.
            if (View.IsAddingNew)
            {
                baixaButton.Visibility = contaPerdidaStackPanel.Visibility = Visibility.Hidden;
            }
            else if (itemAtual.situ_conta == "LIQUIDADA")
                contaPerdidaStackPanel.Visibility = Visibility.Hidden;

            // The sale button is hidden when the entry has no sale key (null or zero).
            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_venda_ralritor))
                visualizaVendaButton.Visibility = Visibility.Hidden;

            // Clients are relationships whose type contains C and that are active, plus the one
            // already linked even if it is inactive, so an existing entry keeps showing its
            // client.
            clienteComboBox.ItemsSource = new RelacionamentosItem(x => x.tipo_relacionamento.Contains("C") &&
                                                                       (x.stat_ativo ||
                                                                        x.codi_relacionamento ==
                                                                        itemAtual.codi_relacionamento),
                                                                  "").ListaItens;

            // Both boleto panels follow the company parameter: visible only for the value S,
            // hidden for anything else, including an empty result.
            boletoStackPanel.Visibility =
                infoAdicBoletoStackPanel.Visibility =
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                                                     Parametros.E_UTILIZA_COBRANCA_COM_BOLETO_BANCARIO_SN) ==
                "S"
                    ? Visibility.Visible
                    : Visibility.Hidden;

            // API boleto mode: print is shown, and exactly one of gerar or cancelar is shown
            // depending on whether the entry already has a boleto number. The second assignment to
            // gerarBoletoButton overrides the first. The manual number label is collapsed, and
            // AoAlterarOuIncluir and BoletoButton_Click use that label to decide whether the
            // number box can be edited.
            if (GerenciadorParametros.ObterParametro(Login.ClienteValrazo,
                                                     Titanium.Parametros.U_LANCA_EMISAO_BOLETO_API_VALRAZO_BSBI_SN) ==
                "S")
            {
                gerarBoletoButton.Visibility = imprimirBoletoButton.Visibility = Visibility.Visible;
                cancelarBoletoButton.Visibility = !string.IsNullOrEmpty(itemAtual.nume_boleto) ? Visibility.Visible : Visibility.Collapsed;
                gerarBoletoButton.Visibility = !string.IsNullOrEmpty(itemAtual.nume_boleto) ? Visibility.Collapsed : Visibility.Visible;
                numeroBoletoLabel.Visibility = Visibility.Collapsed;
            }
            else
            {
                // Without the API, the three boleto buttons disappear and the label shows, which
                // is the manual-numbering mode tested elsewhere.
                gerarBoletoButton.Visibility = imprimirBoletoButton.Visibility = cancelarBoletoButton.Visibility = Visibility.Collapsed;
                numeroBoletoLabel.Visibility = Visibility.Visible;
            }

            // Atualiza Venda Ralritor após gravar
            if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_venda_ralritor) && 
                GerenciadorObjetos.EstaNuloOuZero(itemAtual.valo_documento))
            {
                // A sale-generated entry whose document value is still null or zero takes the
                // parcel value of the matching ralritor_venda_parcela into document, net and open
                // value, then saves. If no parcel points to this entry, nothing changes.
                var vendaParcela =
                    Contexto.ralritor_venda_parcela.FirstOrDefault(
                        p => p.codi_conta_receber == itemAtual.codi_conta_receber);
                if (vendaParcela != null)
                {                    
                    itemAtual.valo_aberto = itemAtual.valo_liquido = itemAtual.valo_documento = vendaParcela.valo_parcela;
                    Contexto.SaveChanges();
                }
            }

            // existe CR com Agrupamento que NÃO EXISTE na tela de agrupamento
            if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_agrupamento))
            {
                // The grouping key must match an existing cash_agrupamento_conta_receber. A key
                // with no matching row is reset to 0 and saved after the user is warned.
                var existeAgrupamento = Contexto.cash_agrupamento_conta_receber.FirstOrDefault(p => p.codi_agrupamento_conta_receber == itemAtual.codi_agrupamento);
                if (existeAgrupamento == null)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", este lançamento está vinculado ao Agrupamento nº "
                    + itemAtual.codi_agrupamento + " que NÃO EXISTE.\n\nO Lançamento foi DESAGRUPADO.", CorFundo.Rosa);

                    itemAtual.codi_agrupamento = 0;
                    Contexto.SaveChanges();
                }
            }

            // Atualiza o Total e a Situação da Conta enquanto abre, sem Alterações
            var valorLiquidoOriginal = itemAtual.valo_liquido;
            // Snapshot taken before the recalculation. AtualizaTotais may apply today's multa and
            // juros and rewrite net, open value and situation, and this method adds its own save
            // only when one of these three values moved.
            var valorAbertoOriginal = itemAtual.valo_aberto;
            var situacaoOriginalConta = itemAtual.situ_conta;
            AtualizaTotais(null, null);
            if (itemAtual.valo_liquido != valorLiquidoOriginal ||
                itemAtual.valo_aberto != valorAbertoOriginal ||
                situacaoOriginalConta != itemAtual.situ_conta)
                Contexto.SaveChanges();
        }
		
        /// <summary>
        /// Adds a new entity through the view and fills in defaults: parcel 1 of 1, situation EM
        /// DIGITAÇÃO, emission and due date today, document value 0 and sale key 0. AddNew leaves
        /// the view in its adding-new state, which OnLoaded and AntesDeGravar test through
        /// IsAddingNew.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            var contaReceber = (cash_conta_receber)View.AddNew();
            contaReceber.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            contaReceber.valo_documento = 0;
            contaReceber.codi_venda_ralritor = 0;
            contaReceber.nume_parcela_atual = contaReceber.nume_parcela_total = 1;
            contaReceber.situ_conta = "EM DIGITAÇÃO";
            contaReceber.data_emissao = contaReceber.data_vencimento = DateTime.Today;

            // The default carteira is the last one in the order the query returns. When no
            // carteira exists, the field stays unset.
            if (Contexto.cash_carteira_cobranca.ToList().Any())
                contaReceber.codi_carteira_cobranca =
                    Contexto.cash_carteira_cobranca.ToList().Last().codi_carteira_cobranca;

            // The labels are reset by hand because AtualizaTotais has not run for the new item
            // yet.
            valorAbertoLabel.Content = valorMultaLabel.Content = valorJurosLabel.Content = valorAcrescimosLabel.Content = valorDeducoesLabel.Content = valorLiquidoLabel.Content = valorPagoLabel.Content = "R$0,00";
            // Making the new entity current means every View.CurrentItem read in this class
            // returns it; DataContext then rebinds the fields to it.
            DetalheContasReceber.View.MoveCurrentTo(contaReceber);
            DataContext = contaReceber;
            // Focus moves to the first field whenever its visibility changes, which puts the
            // cursor there once the form appears.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        /// <summary>
        /// Validation run before saving. Returning false blocks the save and leaves focus on the
        /// field at fault. A partial carteira, duplicata or boleto edit skips the whole check.
        /// </summary>
        public bool AntesDeGravar()
        {
            if (EstaAlterandoCarteiraCobranca || EstaAlterandoBoletoCobranca)
                return true;

            var receberAtual = View.CurrentItem as cash_conta_receber;
            // The document value must be positive: 0,00 or a negative value blocks the save.
            if (receberAtual.valo_documento <= 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                        ", O valor do documento não pode ser negativo ou 0,00. Por favor, verifique.",
                                        CorFundo.Amarelo);
                valo_documentoTextBox.Focus();
                return false;
            }

            // Only new entries are checked. An emission date other than today needs the user to
            // confirm, and answering Não returns to the date field.
            if (receberAtual.data_emissao != DateTime.Today && View.IsAddingNew)
            {
                if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario +
                                            ", a Emissão da Conta está diferente de HOJE. Posso gravar assim mesmo ?",
                                            CorFundo.Rosa, BotoesVisiveis.SimNao) == BotaoSelecao.Nao)
                {
                    data_emissaoTextBox.Focus();
                    return false;
                }
            }
            // Recalculates just before the save so the stored net, open value and situation
            // include today's multa and juros.
            AtualizaTotais(null, null);
            return true;
        }

        /// <summary>
        /// Follow-up after a save. For a new entry it asks for the rateio split, optionally prints
        /// the CCR and widens the list filter so the entry stays visible. For any saved entry with
        /// a client, it reprocesses the client's credit limit. It returns true in every case.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            if (EstaAlterandoCarteiraCobranca || EstaAlterandoBoletoCobranca)
            {
                return true;
            }

            var itemAtual = View.CurrentItem as cash_conta_receber;

            if (isInsercao)
            {
                // The rateio dialog is modal. On success, its lines with a positive value are
                // attached to the entry, and attached lines whose key no longer appears in the
                // dialog's list are deleted from the context. The result is saved and the totals
                // recomputed before the dialog closes.
                var selecao = new SelecaoRateio(Window.GetWindow(this), View.CurrentItem as cash_conta_receber);
                selecao.SelecaoSucesso += (o, args) =>
                {
                    foreach (var rateio in selecao.Rateios.Where(p => p.valo_rateio > 0))
                        itemAtual.cash_conta_receber_rateio.Add(rateio);

                    // Removidos
                    foreach (var geralContareceberRateio in itemAtual.cash_conta_receber_rateio.ToList())
                    {
                        if (!selecao.Rateios.ToList().Exists(p => p.codi_conta_receber_rateio == geralContareceberRateio.codi_conta_receber_rateio))
                        {
                            Contexto.cash_conta_receber_rateio.DeleteObject(geralContareceberRateio);
                            itemAtual.cash_conta_receber_rateio.Remove(geralContareceberRateio);
                        }
                    }
                    Contexto.SaveChanges();
                    AtualizaTotais(null, null);
                    selecao.Close();
                };
                selecao.ShowDialog();

                // Because of the &&, the question is asked only when the company parameter is S.
                if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_IMPRIME_AP_CTF_CCR_E_CONTROLES_DE_LANCAMENTOS_FINANCEIROS_SN) == "S" &&
                    MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", quer imprimir o CCR dessa Conta agora ?",CorFundo.Ciano, BotoesVisiveis.SimNao) == BotaoSelecao.Sim)
                {
                    CCRButton_OnClick(null, null);
                }
                // Selecao de Exibicao Grid many ContasReceber.ListaCR
                if (SelecaoFiltroContasReceber.SituacaoAtual != itemAtual.situ_conta)
                {
                    // SelecaoFiltroContasReceber holds static filter state for the list. When the
                    // entry's situation differs from the active filter, the situation filter is
                    // opened to TODAS and the date range is stretched to include the due date; for
                    // example, a range ending before the due date gets that date as its new end.
                    SelecaoFiltroContasReceber.SituacaoAtual = "TODAS";
                    if (itemAtual.data_vencimento < SelecaoFiltroContasReceber.DataInicialAtual)
                        SelecaoFiltroContasReceber.DataInicialAtual = (DateTime) itemAtual.data_vencimento;

                    if (itemAtual.data_vencimento > SelecaoFiltroContasReceber.DataFinalAtual)
                        SelecaoFiltroContasReceber.DataFinalAtual = (DateTime) itemAtual.data_vencimento;
                }
            }

            // Atualiza Limite de Credito do Cliente
            var relacionamento = itemAtual.codi_relacionamento;
            // The credit limit is recomputed for every saved entry that has a client, whether
            // inserted or edited.
            if (!GerenciadorObjetos.EstaNuloOuZero(relacionamento))
                new GerenciadorLimiteClientes().ReprocessaLimiteClientes(relacionamento.Value, false);
            
            return true;
        }

        /// <summary>
        /// Ends any partial edit and restores the shortcuts T, u and o on the carteira, duplicata
        /// and boleto buttons, which the partial-edit handlers had cleared.
        /// </summary>
        public void AlteracaoEncerrada()
        {
            EstaAlterandoCarteiraCobranca = EstaAlterandoBoletoCobranca = false;
            carteiraButton.Atalho = "T";
            duplicataButton.Atalho = "u";
            boletoButton.Atalho = "o";
        }

        /// <summary>
        /// Applies the same reset as AlteracaoEncerrada when editing is cancelled, then returns
        /// true.
        /// </summary>
        public bool AoCancelar()
        {
            EstaAlterandoCarteiraCobranca = EstaAlterandoBoletoCobranca = false;
            carteiraButton.Atalho = "T";
            duplicataButton.Atalho = "u";
            boletoButton.Atalho = "o";
            return true;
        }

        /// <summary>
        /// Called when editing or inserting starts. Entries created by a sale or by a grouped
        /// receipt are locked: every text box, masked box, combo and check box is disabled and
        /// every search button hidden. A fixed set then stays editable: carteira, the lost flag,
        /// due date and boleto info, plus the boleto number in manual mode.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            var itemAtual = View.CurrentItem as cash_conta_receber;
            if (itemAtual != null && (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_venda_ralritor) || !GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_agrupamento_conta_receber_recebimento)))
            {
                foreach (var textBox in TreeHelper.FindChildren<Titanium.Controles.TextBox>(this))
                    textBox.IsEnabled = false;

                foreach (var textBoxMascarada in TreeHelper.FindChildren<TextBoxMascarada>(this))
                    textBoxMascarada.IsEnabled = false;

                foreach (var comboBox in TreeHelper.FindChildren<Titanium.Controles.ComboBox>(this))
                    comboBox.IsEnabled = false;

                foreach (var checkBox in TreeHelper.FindChildren<Titanium.Controles.CheckBox>(this))
                    checkBox.IsEnabled = false;

                foreach (var provideButton in TreeHelper.FindChildren<PesquisaButton>(this))
                    provideButton.Visibility = Visibility.Hidden;

                // The boleto number box is enabled only in manual numbering mode, following the
                // label rule set in OnLoaded.
                numeroBoletoTextBox.IsEnabled = numeroBoletoLabel.Visibility == Visibility.Visible;
                // These fields stay editable even on an entry locked by a sale or grouping.
                carteiraComboBox.IsEnabled = statPerdidaCheckBox.IsEnabled = data_vencimentoTextBox.IsEnabled = infAdicionaisBoletoTextBox.IsEnabled = true;
                carteiraPesquisaButton.Visibility = Visibility.Visible;
                
                // Entries that come from a grouped receipt may still change client; sale entries
                // may not.
                if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_agrupamento_conta_receber_recebimento))
                {
                    clienteComboBox.IsEnabled = true;
                    clientePesquisaButton.Visibility = Visibility.Visible;
                }
                
                // Posicina o foco no Vencimento
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);

            }
            // Entries from a recurring contract lock emission, value and client, whether or not
            // the block above ran, and the user is told that changes are limited.
            if (itemAtual != null && !GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_contrato_recorrencia))
            {
                // Disabling the search button's IsEnabled, rather than hiding it, still leaves it
                // visible.
                data_emissaoTextBox.IsEnabled = valo_documentoTextBox.IsEnabled = clienteComboBox.IsEnabled = clientePesquisaButton.IsEnabled = false;
                MensagemAlerta.Exibe("Este Lançamento foi gerado por Recorrência. Alterações limitadas", CorFundo.Azul);
            }
            return true;
        }

        /// <summary>
        /// Opens the rateio dialog for the current entry. The read-only state of the document and
        /// value boxes is how view mode is detected. Changes are saved as soon as the dialog
        /// reports success, without the host's save button.
        /// </summary>
        private void RateioButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            if (!nume_documentoTextBox.IsReadOnly)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário sair do modo de edição para concluir essa ação.", CorFundo.Laranja);
                return;
            }

            if (!valo_documentoTextBox.IsReadOnly)
            {
                MensagemAlerta.Exibe("Para efetuar rateios, é necessário sair do modo de alteração, gravando ou cancelando as alterações efetuadas.", CorFundo.Laranja);
                valo_documentoTextBox.Focus();
                return;
            }

            var selecao = new SelecaoRateio(Window.GetWindow(this), View.CurrentItem as cash_conta_receber);
            // Same merge as in DepoisDeGravar: attach positive lines, delete lines missing from
            // the dialog's list, save, recalculate and close.
            selecao.SelecaoSucesso += (o, args) =>
            {
                foreach (var rateio in selecao.Rateios.Where(p => p.valo_rateio > 0))
                    (View.CurrentItem as cash_conta_receber).cash_conta_receber_rateio.Add(rateio);

                // Removidos
                foreach (var geralContareceberRateio in (View.CurrentItem as cash_conta_receber).cash_conta_receber_rateio.ToList())
                {
                    if (!selecao.Rateios.ToList().Exists(p => p.codi_conta_receber_rateio == geralContareceberRateio.codi_conta_receber_rateio))
                    {
                        Contexto.cash_conta_receber_rateio.DeleteObject(geralContareceberRateio);
                        (View.CurrentItem as cash_conta_receber).cash_conta_receber_rateio.Remove(geralContareceberRateio);
                    }
                }
                Contexto.SaveChanges();
                AtualizaTotais(null, null);
                selecao.Close();
            };
            selecao.ShowDialog();
        }

        /// <summary>
        /// Settlement flow. It needs view mode and a client, checks that the rateio matches the net
        /// value, and needs the originating sale to be finalized. It then opens SelecaoRecebimento,
        /// whose RecebimentoGravado event updates totals, commissions, licenses, the boleto and the
        /// credit limit.
        /// </summary>
        private void baixaButton_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            if (!nume_documentoTextBox.IsReadOnly)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário sair do modo de Alteração para BAIXAR.", CorFundo.Laranja);
                return;
            }

            var itemAtual = View.CurrentItem as cash_conta_receber;
            // The receipt dialog and the commission history both need the client, so a missing
            // client stops the flow here.
            if (itemAtual.geral_relacionamento == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Cliente não consigo exibir a tela de Baixa e Recebtos.", CorFundo.Laranja);
                return;
            }

            // Verifica se o Rateio está válido: Valor do Rateio = Valor do Documento
            var rateadoComSucesso = true;
            // The rateio check applies only to entries outside a grouping, and only while
            // something is open. Example: net 150,00 with rateios of 100,00 and 30,00 sums to
            // 130,00, so the dialog opens to fix it. A fully paid entry (open value 0) is not
            // checked.
            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_agrupamento))
            {
                if (itemAtual.valo_aberto > 0 && 
                    itemAtual.cash_conta_receber_rateio.Sum(p => p.valo_rateio) !=
                    itemAtual.valo_liquido)
                {
                    rateadoComSucesso = false;
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Rateio inconsistente. Corrija antes de efetuar a Baixa.", CorFundo.Laranja);
                    baixaButton.Focus();
                    // ShowDialog blocks until the dialog closes, so rateadoComSucesso holds the
                    // dialog's outcome when it is tested below. Closing without success leaves it
                    // false and the settlement stops.
                    var selecao = new SelecaoRateio(Window.GetWindow(this), itemAtual);
                    selecao.SelecaoSucesso += (o, args) =>
                    {
                        foreach (var rateio in selecao.Rateios.Where(p => p.valo_rateio > 0))
                            itemAtual.cash_conta_receber_rateio.Add(rateio);

                        // Removidos
                        foreach (var geralContareceberRateio in itemAtual.cash_conta_receber_rateio.ToList())
                        {
                            if (!selecao.Rateios.ToList().Exists(p => p.codi_conta_receber_rateio == geralContareceberRateio.codi_conta_receber_rateio))
                            {
                                Contexto.cash_conta_receber_rateio.DeleteObject(geralContareceberRateio);
                                itemAtual.cash_conta_receber_rateio.Remove(geralContareceberRateio);
                            }
                        }
                        Contexto.SaveChanges();
                        AtualizaTotais(null, null);

                        // Verifica se o Rateio está válido novamente
                        rateadoComSucesso = selecao.Rateios.Sum(p => p.valo_rateio) == itemAtual.valo_liquido;
                        selecao.Close();
                    };
                    selecao.ShowDialog();
                }
            }
            
            if (!rateadoComSucesso)
                return;

            // A null sale key becomes 0 and is looked up like any other key. Only a sale that is
            // found with a situation other than F blocks the settlement.
            var codigoVendaRalritor = itemAtual.codi_venda_ralritor ?? 0;
            var vendaRalritor =
                Contexto.ralritor_venda.FirstOrDefault(
                    p => p.codi_venda == codigoVendaRalritor);

            if (vendaRalritor != null && vendaRalritor.situ_venda != "F")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Venda nº " + vendaRalritor.nume_venda_empresa
                                                                          + " de " + vendaRalritor.data_venda.Value.ToShortDateString() +
                                                                          "\nque originou essa Conta a Receber NÃO ESTÁ FINALIZADA !",
                CorFundo.Laranja);
                return;
            }

            // The handler reacts to each payment the dialog records. Totals are recomputed and
            // saved first, so situ_conta reflects the new payment before the branches below test
            // it.
            var recebimento = new SelecaoRecebimento(itemAtual, Contexto);
            recebimento.RecebimentoGravado += (param0, param1) =>
                {
                    AtualizaTotais(null, null);
                    Contexto.SaveChanges();
                    // The client key is captured here so the credit-limit step at the end can use
                    // it after either branch.
                    var codiRelacionamento = itemAtual.codi_relacionamento;

                    // Libera licenças de software
                    if (itemAtual.situ_conta == "LIQUIDADA")
                    {
                        // Cria registro de comissão para o Vendedor principal da Recorrência (somente se tiver comissão maior que 0 nos serviços)
                        if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_contrato_recorrencia))
                        {                            
                            // Commissions come from the recurring contract. Only when the contract
                            // exists and has a salesperson in codi_funcionario is one payroll
                            // entry created for each contract item with a positive commission
                            // rate.
                            var contrato = Contexto.ralritor_contrato_recorrencia.FirstOrDefault(p => p.codi_contrato_recorrencia == itemAtual.codi_contrato_recorrencia);
                            if (contrato != null && !GerenciadorObjetos.EstaNuloOuZero(contrato.codi_funcionario))
                            {
                                var servicos =
                                    Contexto.ralritor_contrato_recorrencia_item.Where(
                                        p => p.codi_contrato_recorrencia == itemAtual.codi_contrato_recorrencia).ToList();
                                foreach (var servico in servicos)
                                {
                                    if (servico.perc_comissao > 0)
                                    {
                                        // The commission is rounded to 2 places with Math.Round's
                                        // default round-half-to-even rule. Example: 333,33 at 7,5%
                                        // gives 24,99975, stored as 25,00; 250,00 at 8% gives
                                        // exactly 20,00.
                                        decimal valorComissao = Math.Round(servico.valo_recorrencia * servico.perc_comissao / 100, 2);
                                        // The history names the client by razão social, adding
                                        // /nome_fantasia when the fantasy name is set and not
                                        // already part of it.
                                        var nomeCliente = itemAtual.geral_relacionamento.nome_razao_social;
                                        if (!string.IsNullOrEmpty(itemAtual.geral_relacionamento.nome_fantasia) &&
                                            !nomeCliente.Contains(itemAtual.geral_relacionamento.nome_fantasia))
                                            nomeCliente += "/" + itemAtual.geral_relacionamento.nome_fantasia;
                                        // The entry is a provento (tipo P) dated on the receipt
                                        // date and tied to this conta through codi_conta_receber,
                                        // which is how the else branch finds it for deletion.
                                        var folhaPagamento = new cash_folha_pagamento
                                        {
                                            codi_empresa = itemAtual.codi_empresa,
                                            codi_conta_receber = itemAtual.codi_conta_receber,
                                            codi_funcionario = contrato.codi_funcionario,
                                            codi_evento = (short)Eventos.COMISSAO_SOBRE_VENDAS,
                                            data_lancamento = itemAtual.data_recebimento,
                                            data_documento = itemAtual.data_recebimento,
                                            nume_documento = itemAtual.nume_documento,
                                            tipo_provento_desconto = "P",
                                            valo_lancamento = valorComissao,
                                            hist_lancamento = (servico.perc_comissao +
                                                              "% COMISSÃO S/ " + nomeCliente).Trunca(150).Trunca(50)
                                        };
                                        Contexto.cash_folha_pagamento.AddObject(folhaPagamento);
                                    }
                                }
                                // All commission lines are saved together after the loop, and only
                                // inside the salesperson branch.
                                Contexto.SaveChanges();
                            }
                        }

                        // Libera licença de Software em Qualquer Banco (desde que o BD no host esteja CONFIGURADO!)
                        if (Login.BancoAdmValrazo)
                        {
                            // Licenses live in a separate TitaniumEntidades database opened for
                            // this settlement. The using block disposes it after every license
                            // dialog has closed, because each dialog is modal.
                            using (var contextoTitanium = new TitaniumEntidades(Login.ConexaoStringTitanium))
                            {
                                var licencasSoftware = contextoTitanium.sistema_licenca_software.Where(
                                    p =>
                                    p.codi_relacionamento ==
                                    itemAtual.codi_relacionamento).ToList();
                                // One modal license dialog opens per license of the client, seeded
                                // with the entry's due date. Its success adds a
                                // sistema_licenca_liberacao with the validity chosen in the dialog
                                // and saves that context immediately.
                                foreach (var itemSoftware in licencasSoftware)
                                {
                                    SelecaoLicencaSoftwareItem selecao =
                                        new SelecaoLicencaSoftwareItem(
                                            contextoTitanium,
                                            itemAtual.codi_relacionamento ??
                                            0,
                                            itemSoftware, null, false,
                                            itemAtual.data_vencimento.Value);
                                    selecao.SelecaoSucesso += (s, args) =>
                                                                    {
                                                                        var liberacao =
                                                                            new sistema_licenca_liberacao
                                                                            {
                                                                                nome_usuario_emissao =
                                                                                    Login
                                                                                    .UsuarioRegistrado
                                                                                    .nome_usuario,
                                                                                data_emissao_licenca
                                                                                    =
                                                                                    DateTime
                                                                                    .Now,
                                                                                data_validade_licenca
                                                                                    =
                                                                                    selecao
                                                                                    .ValidadeLicenca
                                                                            };
                                                                        itemSoftware
                                                                            .sistema_licenca_liberacao
                                                                            .Add(
                                                                                liberacao);
                                                                        contextoTitanium
                                                                            .SaveChanges();
                                                                    };
                                    selecao.ShowDialog();
                                }
                            }
                        }

                        // Exclui Boleto da Área do Cliente
                        var boletocobranca = Contexto.cash_boleto_cobranca.FirstOrDefault(
                               p =>
                               p.codi_conta_receber == itemAtual.codi_conta_receber &&
                               p.nume_boleto == itemAtual.nume_boleto);
                        // The boleto lookup matches both the entry key and its current boleto
                        // number, and a null due date is passed as DateTime.MinValue.
                        GerenciadorBoletos.ExcluirBoletoAreaDoClienteValrazo(boletocobranca, itemAtual.data_vencimento ?? DateTime.MinValue);
                        // Força alteração no grid para atualizar a Situação do Lançamento
                        KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                    }
                    else
                    {
                        // When the entry is not settled after the receipt, every commission
                        // record linked to it is deleted.
                        var folhasPagamento = Contexto.cash_folha_pagamento.Where(p => p.codi_conta_receber == itemAtual.codi_conta_receber).ToList();
                        // The deletion is saved only when at least one commission line was found.
                        if (folhasPagamento.Any())
                        {
                            foreach (var folhaPagamento in folhasPagamento)
                                Contexto.cash_folha_pagamento.DeleteObject(folhaPagamento);
                            Contexto.SaveChanges();
                        }
                    }

                        // Atualiza Limite de Credito do Cliente
                        if (!GerenciadorObjetos.EstaNuloOuZero(codiRelacionamento))
                        new GerenciadorLimiteClientes().ReprocessaLimiteClientes(codiRelacionamento.Value, false);
                };
            // The receipt dialog is owned by this control's window and shown modally, so this
            // method returns only after the dialog closes.
            recebimento.Owner = Window.GetWindow(this);
            recebimento.ShowDialog();

        }

        /// <summary>
        /// Shared recalculation. For entries not yet LIQUIDADA, it first applies the configured
        /// multa and juros for today. It then rebuilds the totals from the acréscimo/dedução lines
        /// and the receipts, and writes net, paid and open values and the situation to the entity
        /// and the labels. It saves only when multa or juros changed; the other values reach the
        /// database on the caller's next SaveChanges. Every call in this class passes nulls for the
        /// event arguments.
        /// </summary>
        private void AtualizaTotais(object sender, RoutedEventArgs e)
        {
            var contasReceber = View.CurrentItem as cash_conta_receber;

            // Lançamentos digitados manualmente
            if (contasReceber.situ_conta != "LIQUIDADA")
            {
                #region Calcula Multa e Juros

                decimal taxaMulta = 0, taxaJuros = 0;
                // Rates arrive as text from company parameters. Dots are turned into commas so
                // that a value like 2.5 parses under a comma-decimal culture. A failed parse
                // leaves the rate at 0, which skips that step.
                decimal.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                                        Parametros.E_TAXA_DE_MULTA_POR_ATRASO_CONTAS_RECEBER).Replace(".", ","),
                                        out taxaMulta);
                decimal.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                                        Parametros.E_TAXA_DE_JUROS_DIARIOS_CONTAS_A_RECEBER).Replace(".", ","),
                                        out taxaJuros);
                var dataAtual = DateTime.Today;

                // GerenciadorContasReceber decides whether today's date calls for a change, and
                // the context is saved only when it reports one.
                if (taxaMulta > 0 && GerenciadorContasReceber.AtualizaMultaIndividual(contasReceber, taxaMulta, dataAtual))
                    Contexto.SaveChanges();

                if (taxaJuros > 0 && GerenciadorContasReceber.AtualizaJurosIndividual(contasReceber, taxaJuros, dataAtual))
                    Contexto.SaveChanges();

                #endregion
            }
            decimal totalAcres = 0, totalDeducoes  = 0, valorMulta2 = 0, valorJuros2 = 0;
            // Type codes A and S add to acréscimos, D and U to deduções, M to multa and J to
            // juros; any other code is ignored.
            foreach (var acres_decres in contasReceber.cash_conta_receber_dedu_acres.ToList())
            {
                if (acres_decres.tipo_dedu_acres == "A" || acres_decres.tipo_dedu_acres == "S") totalAcres += acres_decres.valo_dedu_acres;
                else if (acres_decres.tipo_dedu_acres == "D" || acres_decres.tipo_dedu_acres == "U") totalDeducoes += acres_decres.valo_dedu_acres;
                else if (acres_decres.tipo_dedu_acres == "M") valorMulta2 += acres_decres.valo_dedu_acres;
                else if (acres_decres.tipo_dedu_acres == "J") valorJuros2 += acres_decres.valo_dedu_acres;
            }
            
            valorAcrescimosLabel.Content = String.Format("{0:c}", totalAcres);
            valorDeducoesLabel.Content   = String.Format("{0:c}", totalDeducoes);
            valorMultaLabel.Content = String.Format("{0:c}", valorMulta2);
            valorJurosLabel.Content = String.Format("{0:c}", valorJuros2);

            // Worked example: document 100,00, multa 2,00, juros 1,50, acréscimos 5,00 and
            // deduções 10,00 give a net of 98,50. With 50,00 received, the open value is 48,50 and
            // the situation becomes REC.PARCIAL.
            contasReceber.valo_liquido = contasReceber.valo_documento + valorMulta2 + valorJuros2 + totalAcres - totalDeducoes;
            valorLiquidoLabel.Content = String.Format("{0:c}", contasReceber.valo_liquido);

            // The paid value is the sum of all receipts, so it is 0 when there are none.
            contasReceber.valo_liquidado = contasReceber.cash_conta_receber_recebimento.Sum(p => p.valo_recebimento);
            valorPagoLabel.Content = String.Format("{0:c}", contasReceber.valo_liquidado);

            contasReceber.valo_aberto = contasReceber.valo_liquido - contasReceber.valo_liquidado;
            valorAbertoLabel.Content = String.Format("{0:c}", contasReceber.valo_aberto);

            // Situation rules, tested in this order: something paid and something open gives
            // REC.PARCIAL; nothing open gives LIQUIDADA; nothing paid gives A RECEBER. A net of 0
            // with no receipts therefore counts as LIQUIDADA. A payment that leaves a negative
            // open value matches no rule and keeps the previous situation. new DateTime() is
            // DateTime.MinValue, used as the empty receipt date.
            if (contasReceber.valo_liquidado > 0 && contasReceber.valo_aberto > 0)
            {
                contasReceber.situ_conta = "REC.PARCIAL";
                contasReceber.data_recebimento = new DateTime();
            }
            else if (contasReceber.valo_aberto == 0)
            {
                contasReceber.situ_conta = "LIQUIDADA";
                contasReceber.stat_perdida = false;
                // A settled entry takes its receipt date from the latest receipt and is no longer
                // marked as lost.
                if (contasReceber.cash_conta_receber_recebimento.Any())
                    contasReceber.data_recebimento = contasReceber.cash_conta_receber_recebimento.Max(p => p.data_recebimento).Value;
            }
            else if (contasReceber.valo_liquidado == 0)
            {
                contasReceber.situ_conta = "A RECEBER";
                contasReceber.data_recebimento = new DateTime();
            }

            // The grouping label shows only for a positive grouping key.
            if (contasReceber.codi_agrupamento > 0)
            {
                labelAgrupamento.Content = "Agrupamento Nº " + contasReceber.codi_agrupamento;
                labelAgrupamento.Visibility = Visibility.Visible;
            }
            else
                labelAgrupamento.Visibility = Visibility.Hidden;

        }

        /// <summary>
        /// Opens the carteira list as a popup configured with carteiraComboBox as its return combo
        /// and CarteiraCobrancaItem as the item type.
        /// </summary>
        private void CarteiraPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var listaCarteiraCobranca = new ListaCarteiraCobranca
                 {
                     ListaBaseTela =
                     {
                         AbertaComoPopup = true,
                         ComboBoxRetornoPesquisa = carteiraComboBox,
                         TipoComboBoxItem = typeof (Cash.Utilitarios.CarteiraCobrancaItem)
                     }
                 };
            new Popup(listaCarteiraCobranca, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Same popup pattern for clients: relationships of type C, returned into clienteComboBox.
        /// </summary>
        private void ClientePesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var listaRelacionamentos = new ListaRelacionamentos('C')
                {
                     ListaBaseTela =
                     {
                         AbertaComoPopup = true,
                         ComboBoxRetornoPesquisa = clienteComboBox,
                         TipoComboBoxItem = typeof (RelacionamentosItem)
                     }
                 };
            new Popup(listaRelacionamentos, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Opens the dedução dialog outside edit mode. After success, the totals are recomputed. If
        /// the rateio lines no longer add up to the new net value, they are rescaled in proportion,
        /// any remainder goes to the last line, and the result is saved. The client's credit limit
        /// is then reprocessed.
        /// </summary>
        private void DescontosButtonOnClick(object sender, RoutedEventArgs e)
        {
            if (!nume_documentoTextBox.IsReadOnly)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário sair do modo de edição para concluir essa ação.", CorFundo.Laranja);
                return;
            }

            var selecao = new SelecaoAcrescimoDesconto(Contexto, Window.GetWindow(this), View.CurrentItem as cash_conta_receber, TipoAcrescimoDeducao.E_DEDUCAO_ACRESCIMO_DEDUCAO);
            selecao.SelecaoSucesso += (o, args) =>
            {
                AtualizaTotais(null, null);
                selecao.Close();
                // Scroll Last Grid Object (Rateio)
                var contaReceber = View.CurrentItem as cash_conta_receber;

                // Se o valor das parcelas for diferente do Valor do Documento mais Acrescimos/Descontos, joga na primeira
                var geralContasReceberRateios = contaReceber.cash_conta_receber_rateio;
                // Null rateio values count as 0 in this sum.
                decimal somaRateios = 0;
                foreach (var rateio in geralContasReceberRateios)
                    somaRateios += rateio.valo_rateio ?? 0;

                // When there are no lines, or their sum is 0, they cannot be scaled in proportion,
                // so the rateio dialog opens instead. The rest of this handler, including the
                // credit-limit step, is then skipped.
                if (contaReceber.valo_liquido != somaRateios)
                {
                    // Se o Rateio estiver vazio, posiciona na aba do Rateio para inicia-lo
                    if (geralContasReceberRateios.Count() == 0 ||
                        somaRateios == 0)
                    {
                        RateioButtonOnClick(null, null);
                        return;
                    }

                    // Faz a distribuição do Rateio entre todas as parcelas
                    var diferenca = contaReceber.valo_liquido - somaRateios;
                    // Each line grows by its share of the gap. Example: lines of 60,00 and 40,00
                    // (sum 100,00) with a net of 110,00 become 66,00 and 44,00. Three lines of
                    // 1,00 with a net of 4,00 each become 1,333…, and the sum falls a tiny
                    // fraction short of 4,00.
                    foreach (var geralContareceberRateio in geralContasReceberRateios)
                    {
                        geralContareceberRateio.valo_rateio = geralContareceberRateio.valo_rateio +
                                                (diferenca * geralContareceberRateio.valo_rateio) / somaRateios;
                    }
                    // The new sum is compared again, and any remainder left by the division is
                    // taken off (or added to) the last line.
                    somaRateios = geralContasReceberRateios.Sum(p => p.valo_rateio) ?? 0;
                    diferenca = somaRateios - contaReceber.valo_liquido;
                    // Se ficar diferenca, lança na última parcela. EX: Total Rateio - Total Fatura = -0,03
                    if (diferenca != 0)
                    {
                        // The last line is chosen by position in the collection's enumeration
                        // order.
                        var geralContareceberRateio = geralContasReceberRateios.ElementAt(
                            geralContasReceberRateios.Count() - 1);
                        geralContareceberRateio.valo_rateio = geralContareceberRateio.valo_rateio - diferenca;
                    }
                    Contexto.SaveChanges();
                }

                // Atualiza Limite de Credito do Cliente
                var relacionamento = contaReceber.codi_relacionamento;
                if (!GerenciadorObjetos.EstaNuloOuZero(relacionamento))
                    new GerenciadorLimiteClientes().ReprocessaLimiteClientes(relacionamento.Value, false);
                
            };
            selecao.ShowDialog();
        }

        /// <summary>
        /// Same flow as DescontosButtonOnClick, for acréscimo lines. Here the sum is a nullable
        /// decimal, and only an empty collection sends the user to the rateio dialog.
        /// </summary>
        private void AcrescimosButtonOnClick(object sender, RoutedEventArgs e)
        {
            if (!nume_documentoTextBox.IsReadOnly)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário sair do modo de edição para concluir essa ação.", CorFundo.Laranja);
                return;
            }
            TipoAcrescimoDeducao tipo = TipoAcrescimoDeducao.E_DEDUCAO_ACRESCIMO_ACRESCIMO;
            var selecao = new SelecaoAcrescimoDesconto(Contexto, Window.GetWindow(this), View.CurrentItem as cash_conta_receber, tipo);
            selecao.SelecaoSucesso += (o, args) =>
            {
                AtualizaTotais(null, null);
                selecao.Close();
                // Scroll Last Grid Object (Rateio)
                var contaReceber = View.CurrentItem as cash_conta_receber;

                // Se o valor das parcelas for diferente do Valor do Documento mais Acrescimos/Descontos, joga na primeira
                var geralContasReceberRateios = contaReceber.cash_conta_receber_rateio;
                // Sum of nullable values; null lines are skipped by Sum.
                var somaRateios = geralContasReceberRateios.Sum(p => p.valo_rateio);

                if (contaReceber.valo_liquido != somaRateios)
                {
                    // Se o Rateio estiver vazio, posiciona na aba do Rateio para inicia-lo
                    if (geralContasReceberRateios.Count() == 0)
                    {
                        RateioButtonOnClick(null, null);
                        return;
                    }

                    // Faz a distribuição do Rateio entre todas as parcelas
                    var diferenca = contaReceber.valo_liquido - somaRateios;
                    // Proportional rescale, as in the dedução handler: each line gets the gap
                    // multiplied by its own share of the current sum.
                    foreach (var geralContareceberRateio in geralContasReceberRateios)
                    {
                        geralContareceberRateio.valo_rateio = geralContareceberRateio.valo_rateio +
                                                (diferenca * geralContareceberRateio.valo_rateio) / somaRateios;
                    }
                    somaRateios = geralContasReceberRateios.Sum(p => p.valo_rateio);
                    diferenca = somaRateios - contaReceber.valo_liquido;
                    // Se ficar diferenca, lança na última parcela. EX: Total Rateio - Total Fatura = -0,03
                    if (diferenca != 0)
                    {
                        var geralContareceberRateio = geralContasReceberRateios.ElementAt(
                            geralContasReceberRateios.Count() - 1);
                        geralContareceberRateio.valo_rateio = geralContareceberRateio.valo_rateio - diferenca;
                    }
                    Contexto.SaveChanges();
                }

                // Atualiza Limite de Credito do Cliente
                var relacionamento = contaReceber.codi_relacionamento;
                if (!GerenciadorObjetos.EstaNuloOuZero(relacionamento))
                    new GerenciadorLimiteClientes().ReprocessaLimiteClientes(relacionamento.Value, false);

            };
            selecao.ShowDialog();
        }

        /// <summary>
        /// Same flow as DescontosButtonOnClick, for juros lines entered by hand.
        /// </summary>
        private void juros_ButtonClick(object sender, RoutedEventArgs e)
        {
            if (!nume_documentoTextBox.IsReadOnly)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário sair do modo de edição para concluir essa ação.", CorFundo.Laranja);
                return;
            }

            var selecao = new SelecaoAcrescimoDesconto(Contexto, Window.GetWindow(this), View.CurrentItem as cash_conta_receber, TipoAcrescimoDeducao.E_DEDUCAO_ACRESCIMO_JUROS);
            selecao.SelecaoSucesso += (o, args) =>
            {
                AtualizaTotais(null, null);
                selecao.Close();
                // Scroll Last Grid Object (Rateio)
                var contaReceber = View.CurrentItem as cash_conta_receber;

                // Se o valor das parcelas for diferente do Valor do Documento mais Acrescimos/Descontos, joga na primeira
                var geralContasReceberRateios = contaReceber.cash_conta_receber_rateio;
                // Rateio sum before rescaling; it is compared with the net value just recalculated
                // by AtualizaTotais.
                var somaRateios = geralContasReceberRateios.Sum(p => p.valo_rateio);

                if (contaReceber.valo_liquido != somaRateios)
                {
                    // Se o Rateio estiver vazio, posiciona na aba do Rateio para inicia-lo
                    if (geralContasReceberRateios.Count() == 0)
                    {
                        RateioButtonOnClick(null, null);
                        return;
                    }

                    // Faz a distribuição do Rateio entre todas as parcelas
                    var diferenca = contaReceber.valo_liquido - somaRateios;
                    foreach (var geralContareceberRateio in geralContasReceberRateios)
                    {
                        geralContareceberRateio.valo_rateio = geralContareceberRateio.valo_rateio +
                                                (diferenca * geralContareceberRateio.valo_rateio) / somaRateios;
                    }
                    somaRateios = geralContasReceberRateios.Sum(p => p.valo_rateio);
                    diferenca = somaRateios - contaReceber.valo_liquido;
                    // Se ficar diferenca, lança na última parcela. EX: Total Rateio - Total Fatura = -0,03
                    if (diferenca != 0)
                    {
                        var geralContareceberRateio = geralContasReceberRateios.ElementAt(
                            geralContasReceberRateios.Count() - 1);
                        geralContareceberRateio.valo_rateio = geralContareceberRateio.valo_rateio - diferenca;
                    }
                    Contexto.SaveChanges();
                }

                // Atualiza Limite de Credito do Cliente
                var relacionamento = contaReceber.codi_relacionamento;
                if (!GerenciadorObjetos.EstaNuloOuZero(relacionamento))
                    new GerenciadorLimiteClientes().ReprocessaLimiteClientes(relacionamento.Value, false);
                
            };
            selecao.ShowDialog();
        }

        /// <summary>
        /// Same flow as DescontosButtonOnClick, for multa lines entered by hand.
        /// </summary>
        private void multa_ButtonClick(object sender, RoutedEventArgs e)
        {
            if (!nume_documentoTextBox.IsReadOnly)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário sair do modo de edição para concluir essa ação.", CorFundo.Laranja);
                return;
            }

            var selecao = new SelecaoAcrescimoDesconto(Contexto, Window.GetWindow(this), View.CurrentItem as cash_conta_receber, TipoAcrescimoDeducao.E_DEDUCAO_ACRESCIMO_MULTA);
            selecao.SelecaoSucesso += (o, args) =>
            {
                AtualizaTotais(null, null);
                selecao.Close();
                // Scroll Last Grid Object (Rateio)
                var contaReceber = View.CurrentItem as cash_conta_receber;

                // Se o valor das parcelas for diferente do Valor do Documento mais Acrescimos/Descontos, joga na primeira
                var geralContasReceberRateios = contaReceber.cash_conta_receber_rateio;
                // Rateio sum before rescaling; it is compared with the net value just recalculated
                // by AtualizaTotais.
                var somaRateios = geralContasReceberRateios.Sum(p => p.valo_rateio);

                if (contaReceber.valo_liquido != somaRateios)
                {
                    // Se o Rateio estiver vazio, posiciona na aba do Rateio para inicia-lo
                    if (geralContasReceberRateios.Count() == 0)
                    {
                        RateioButtonOnClick(null, null);
                        return;
                    }

                    // Faz a distribuição do Rateio entre todas as parcelas
                    var diferenca = contaReceber.valo_liquido - somaRateios;
                    foreach (var geralContareceberRateio in geralContasReceberRateios)
                    {
                        geralContareceberRateio.valo_rateio = geralContareceberRateio.valo_rateio +
                                                (diferenca * geralContareceberRateio.valo_rateio) / somaRateios;
                    }
                    somaRateios = geralContasReceberRateios.Sum(p => p.valo_rateio);
                    diferenca = somaRateios - contaReceber.valo_liquido;
                    // Se ficar diferenca, lança na última parcela. EX: Total Rateio - Total Fatura = -0,03
                    if (diferenca != 0)
                    {
                        var geralContareceberRateio = geralContasReceberRateios.ElementAt(
                            geralContasReceberRateios.Count() - 1);
                        geralContareceberRateio.valo_rateio = geralContareceberRateio.valo_rateio - diferenca;
                    }
                    Contexto.SaveChanges();
                }

                // Atualiza Limite de Credito do Cliente
                var relacionamento = contaReceber.codi_relacionamento;
                if (!GerenciadorObjetos.EstaNuloOuZero(relacionamento))
                    new GerenciadorLimiteClientes().ReprocessaLimiteClientes(relacionamento.Value, false);
            };
            selecao.ShowDialog();
        }

        /// <summary>
        /// Prints a duplicata mercantil for the current entry. When valo_fatura is null or zero,
        /// the fatura and duplicata fields are first generated and saved. The parent DetalheBase is
        /// then put back into view mode, because that save already committed the entity.
        /// </summary>
        private void ImprimeDuplicataButtonOnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as cash_conta_receber;

            #region Força a geração da duplicata caso não tenha sido feito ainda

            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.valo_fatura))
            {
                // Fatura and duplicata values both take the net value, or 0 when it is null.
                itemAtual.valo_fatura = itemAtual.valo_duplicata = itemAtual.valo_liquido ?? 0;
                // The fatura number is filled only when empty, preferring a positive NF-e number
                // over the document number. Example: nume_nfe 1234 with 3 parcels gives ordem
                // 1234/3. The praça is the município/UF of the logged-in company.
                if (string.IsNullOrEmpty(itemAtual.nume_fatura))
                    itemAtual.nume_fatura = itemAtual.nume_nfe > 0 ? itemAtual.nume_nfe.ToString() : itemAtual.nume_documento;
                itemAtual.nume_ordem_duplicata = itemAtual.nume_fatura + "/" + itemAtual.nume_parcela_total;
                itemAtual.prac_pagamento = Login.EmpresaRegistrada.sistema_municipio.nome_municipio
                                                 + "/" + Login.EmpresaRegistrada.sistema_municipio.esta_municipio;
                Contexto.SaveChanges();
                // These four assignments switch the enclosing DetalheBase back to view mode: save
                // hidden, alterar shown, neither editing nor inserting.
                TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Collapsed;
                TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Visible;
                TreeHelper.TryFindParent<DetalheBase>(this).EstaEditando = false;
                TreeHelper.TryFindParent<DetalheBase>(this).EstaInserindo = false;
            }
            #endregion

            var dadosDuplicata = new DadosDuplicataMercantil
                {
                    RazaoSocialEmitente = Login.EmpresaRegistrada.nome_razao_social,
                    CnpjEmitente = Titanium.Utilitarios.TrataString.FormataCnpj(Login.EmpresaRegistrada.nume_cnpj, false),
                    InscEstadualEmitente = Titanium.Utilitarios.TrataString.FormataIeMt(Login.EmpresaRegistrada.nume_inscricao_estadual, false),
                    DataEmissao = (DateTime)itemAtual.data_emissao,
                    DataVencimento = (DateTime) itemAtual.data_vencimento,
                    ValorDuplicata = itemAtual.valo_duplicata,
                    ValorPorExtenso = "(" + ConverteValorPorExtenso.MoedaPorExtenso(itemAtual.valo_duplicata) + ")"
                };

            // Pads the amount in words with " ***" groups. After each append the loop index is set
            // to the text length and then incremented, so appending stops once the length reaches
            // 209. At least one group is always appended. Example: 100 characters grow by 28
            // groups to 212.
            for (int i = 0; i < 210; i++)
            {
                dadosDuplicata.ValorPorExtenso += " ***";
                i = (dadosDuplicata.ValorPorExtenso).Length;
            }

            dadosDuplicata.NumeroFatura = itemAtual.nume_fatura;
            dadosDuplicata.ValorFatura = itemAtual.valo_fatura ?? 0;
            dadosDuplicata.NumeroOrdemDuplicata = itemAtual.nume_ordem_duplicata;
            dadosDuplicata.PracaPagamento = itemAtual.prac_pagamento;
            // Dados Sacado
            if (itemAtual.geral_relacionamento != null)
            {
                dadosDuplicata.NomeSacado = itemAtual.geral_relacionamento.nome_razao_social;
                dadosDuplicata.EnderecoSacado = (itemAtual.geral_relacionamento.ende_logradouro??"") + " " + itemAtual.geral_relacionamento.ende_nume + " - " + itemAtual.geral_relacionamento.ende_bairro;
                dadosDuplicata.CepSacado = Titanium.Utilitarios.TrataString.FormataCep(itemAtual.geral_relacionamento.ende_cep);
                if (itemAtual.geral_relacionamento.sistema_municipio != null)
                {
                    dadosDuplicata.MunicipioSacado = itemAtual.geral_relacionamento.sistema_municipio.nome_municipio;
                    dadosDuplicata.UfSacado = itemAtual.geral_relacionamento.sistema_municipio.esta_municipio;
                }
                // The phone falls back from primary to mobile to empty.
                dadosDuplicata.FoneSacado = itemAtual.geral_relacionamento.fone_primario ?? itemAtual.geral_relacionamento.fone_celular ?? "";
                // The CNPJ is used when present; otherwise the CPF is formatted.
                if (!string.IsNullOrEmpty(itemAtual.geral_relacionamento.nume_cnpj))
                    dadosDuplicata.CnpjCpfSacado = Titanium.Utilitarios.TrataString.FormataCnpj(itemAtual.geral_relacionamento.nume_cnpj, false);
                else
                    dadosDuplicata.CnpjCpfSacado = Titanium.Utilitarios.TrataString.FormataCpf(itemAtual.geral_relacionamento.nume_cpf, false);
                // Only MT inscriptions go through FormataIeMt; other states print the raw value.
                if (dadosDuplicata.UfSacado == "MT")
                    dadosDuplicata.InscEstadualSacado = Titanium.Utilitarios.TrataString.FormataIeMt(itemAtual.geral_relacionamento.nume_ie, false);
                else
                    dadosDuplicata.InscEstadualSacado = itemAtual.geral_relacionamento.nume_ie;
            }
            
            // The report uses a local single-row data source, and the number of copies per page is
            // read as text from a company parameter.
            var report = new RelatorioBase("Duplicata", "", new Cash.Movimento.ContasReceber.Relatorios.DuplicataMercantil()) { FonteDeDadosLocal = true };
            var dados = new List<DadosDuplicataMercantil>
                     {
                         dadosDuplicata
                     };
            report.ClasseRelatorio.Database.Tables[0].SetDataSource(dados);
            report.Parametros.Clear();
            report.DefineParametro("numeroViasPorPagina",
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                Parametros.E_NUMERO_DE_VIAS_DA_DUPLICATA_MERCANTIL_A_RECEBER_NA_MESMA_PAGINA));

            new Report(report);
        }

        /// <summary>
        /// Opens the originating sale and returns early when the entry has no sale key.
        /// </summary>
        private void visualizarVendaButtonOnClick(object sender, RoutedEventArgs e)
        {
            // Chama a tela de Venda
            var contaReceber = View.CurrentItem as cash_conta_receber;
            if (GerenciadorObjetos.EstaNuloOuZero(contaReceber.codi_venda_ralritor))
                return;

            int codigoVenda = contaReceber.codi_venda_ralritor ?? 0;
            GridDetalheVendaRalritor.CarregaExibeVendaRalritor(codigoVenda, Contexto, Window.GetWindow(this));
        }

        /// <summary>
        /// Partial edit of the carteira alone. The flag makes the save hooks skip their work, and
        /// the parent DetalheBase is put into edit (not insert) mode with its save button shown.
        /// Every field shortcut is cleared until AlteracaoEncerrada or AoCancelar restores the
        /// three main ones.
        /// </summary>
        private void carteiraButton_Click(object sender, RoutedEventArgs e)
        {
            EstaAlterandoCarteiraCobranca = true;
            carteiraComboBox.defineEditavel(true);
            carteiraPesquisaButton.defineEditavel(true);
            TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Visible;
            TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Collapsed;
            TreeHelper.TryFindParent<DetalheBase>(this).EstaEditando = true;
            TreeHelper.TryFindParent<DetalheBase>(this).EstaInserindo = false;

            // Remove atalhos
            foreach (var botao in TreeHelper.FindChildren<TitaniumButton>(ContainerCampos))
                botao.Atalho = "";
            carteiraButton.Atalho = "";

            carteiraComboBox.Focus();
        }

        /// <summary>
        /// Prints the CCR of the current entry, passing no printer name.
        /// </summary>
        private void CCRButton_OnClick(object sender, RoutedEventArgs e)
        {
            ImprimeCCR(Contexto, View.CurrentItem as cash_conta_receber);
        }

        /// <summary>
        /// Builds one CCR row per rateio line, or a single row with blank rateio fields when there
        /// are none, and repeats the header data on every row. Example: three rateio lines give
        /// three rows, each with its own centro de custo, conta operacional, conta contábil and
        /// value. Because it is static, callers can print with their own context and entity.
        /// </summary>
        public static void ImprimeCCR(CashEntidades contexto, cash_conta_receber contaReceber, string nomeImpressora = "")
        {
            var dados = new List<DadosControleContaReceber>();
            // Faz para total de rateio
            var qtdeLancamentos = contaReceber.cash_conta_receber_rateio.Count;
            // Forcing a count of 1 makes an entry with no rateio still print one row.
            if (qtdeLancamentos == 0) qtdeLancamentos = 1;

            for (var x = 0; x < qtdeLancamentos; x++)
            {
                var centroDeCusto = "";
                var contaOperacional = "";
                var contaContabil = "";
                decimal valoRateio = 0;
                if (contaReceber.cash_conta_receber_rateio.Any())
                {
                    // The list is rebuilt on each pass, so x indexes the collection's enumeration
                    // order.
                    var rateio = contaReceber.cash_conta_receber_rateio.ToList()[x];
                    centroDeCusto = rateio.cash_centro_custo.codi_centro_custo + "-" +
                                    rateio.cash_centro_custo.nome_centro_custo;

                    if (!GerenciadorObjetos.EstaNuloOuZero(rateio.codi_conta_operacional))
                    {
                        // The conta operacional name is looked up only for a non-zero key; a
                        // missing row leaves it blank.
                        var conta = contexto.cash_conta_operacional.FirstOrDefault(p => p.codi_conta_operacional == rateio.codi_conta_operacional);
                        if (conta != null)
                            contaOperacional = conta.nome_conta_operacional;
                    }

                    // The conta contábil column prints the codi_conta_radar key as text.
                    contaContabil = rateio.codi_conta_radar.ToString();
                    valoRateio = rateio.valo_rateio ?? 0;
                }

                // ValorJurosAcrescimos sums type codes A and J, and ValorDeducoes only D. The
                // carteira prints as abbreviation-description, or blank when none is linked.
                dados.Add(new DadosControleContaReceber
                {
                    TituloCCR = "CCR-Controle de Conta a Receber nº " + contaReceber.codi_conta_receber,
                    Cliente = contaReceber.codi_relacionamento + "-" + contaReceber.geral_relacionamento.nome_razao_social,
                    NumeroDocumento = contaReceber.nume_documento,
                    ParcelaDocumento = contaReceber.nume_parcela_atual + "/" + contaReceber.nume_parcela_total,
                    CarteiraCobranca = contaReceber.cash_carteira_cobranca == null ? "" : contaReceber.cash_carteira_cobranca.abre_carteira_cobranca + "-"
                                            + contaReceber.cash_carteira_cobranca.desc_carteira_cobranca,
                    DataEmissao = (DateTime)contaReceber.data_emissao,
                    DataVencimento = (DateTime)contaReceber.data_vencimento,
                    ValorOriginal = contaReceber.valo_documento ?? 0,
                    ValorJurosAcrescimos = contaReceber.cash_conta_receber_dedu_acres.Where(q => q.tipo_dedu_acres == "A" || q.tipo_dedu_acres == "J").Sum(p => p.valo_dedu_acres),
                    ValorDeducoes = contaReceber.cash_conta_receber_dedu_acres.Where(q => q.tipo_dedu_acres == "D").Sum(p => p.valo_dedu_acres),
                    ValorLiquido = contaReceber.valo_liquido ?? 0,
                    Historico = (contaReceber.nume_nfe > 0 ? " NF nº " + contaReceber.nume_nfe + " " : "") + contaReceber.obse_documento,
                    CentroDeCustoss = centroDeCusto,
                    ContaOperacional = contaOperacional,
                    ContaContabil = contaContabil,
                    ValorRateio = valoRateio
                });
            }

            var report = new RelatorioBase("CCR-Controle de Conta a Receber", "", new Cash.Movimento.ContasReceber.Relatorios.CCR_ControleContaReceber()) { FonteDeDadosLocal = true };
            report.ClasseRelatorio.SetDataSource(dados);
            // The second argument is true exactly when no printer name is given; the name itself
            // is passed along as well.
            new Report(report, string.IsNullOrEmpty(nomeImpressora), false, nomeImpressora, false);
        }

        /// <summary>
        /// Partial edit of the boleto data. Additional info always becomes editable, and the number
        /// only in manual mode (label visible). The parent is switched to edit mode and the field
        /// shortcuts are cleared.
        /// </summary>
        private void BoletoButton_Click(object sender, RoutedEventArgs e)
        {
            EstaAlterandoBoletoCobranca = true;
            infAdicionaisBoletoTextBox.defineEditavel(true);
            numeroBoletoTextBox.defineEditavel(numeroBoletoLabel.Visibility == Visibility.Visible);
            TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Visible;
            TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Collapsed;
            TreeHelper.TryFindParent<DetalheBase>(this).EstaEditando = true;
            TreeHelper.TryFindParent<DetalheBase>(this).EstaInserindo = false;
            
            // Remove atalhos
            foreach (var botao in TreeHelper.FindChildren<TitaniumButton>(ContainerCampos))
                botao.Atalho = "";

            // Copia o valor da última mensagem gerada para a conta atual caso não tenha
            if (string.IsNullOrEmpty(infAdicionaisBoletoTextBox.Text) &&
                numeroBoletoLabel.Visibility != Visibility.Visible)
            {

                var itemAtual = View.CurrentItem as cash_conta_receber;
                // In API mode with an empty box, the text is copied from the most recent other
                // entry of the same company that has a boleto number, chosen by highest
                // codi_conta_receber.
                var contaReceber = Contexto.cash_conta_receber.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && !string.IsNullOrEmpty(p.nume_boleto) && p.codi_conta_receber != itemAtual.codi_conta_receber).OrderByDescending(q => q.codi_conta_receber).FirstOrDefault();
                if (contaReceber != null) infAdicionaisBoletoTextBox.Text = contaReceber.info_adicional_boleto;
            }

            infAdicionaisBoletoTextBox.Focus();
        }
        /// <summary>
        /// A red label marks the account as lost while the box is checked; unchecking turns it
        /// black again.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            contaPerdidaLabel.Foreground = Brushes.Red;
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            contaPerdidaLabel.Foreground = Brushes.Black;
        }

        /// <summary>
        /// Generates a boleto through GerenciadorBoletos after checking that none exists yet and
        /// that the client's CEP and CPF/CNPJ have plausible lengths.
        /// </summary>
        private void GerarBoletoButtonOnClick(object sender, RoutedEventArgs e)
        {
            var contaReceber = View.CurrentItem as cash_conta_receber;

            if (!string.IsNullOrEmpty(contaReceber.nume_boleto))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o boleto já foi gerado.\nPara gerar um novo Boleto\né necessário remover a o Nº atual.", CorFundo.Amarelo);
                return;
            }

            // These are length checks only: the CEP needs 8 characters, the CPF 11 for tipo F and
            // the CNPJ 14 for tipo J. Other types skip the document check.
            if (string.IsNullOrEmpty(contaReceber.geral_relacionamento.ende_cep) ||
                contaReceber.geral_relacionamento.ende_cep.Length < 8)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o CEP do endereço do Cliente não está preenchido corretamente no Cadastro.", CorFundo.Amarelo);
                return;
            }
            if (contaReceber.geral_relacionamento.tipo_fisica_juridica == "F" &&
                (contaReceber.geral_relacionamento.nume_cpf ?? "").Length < 11)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o CPF do Cliente não está preenchido corretamente no Cadastro.", CorFundo.Amarelo);
                return;
            }
            if (contaReceber.geral_relacionamento.tipo_fisica_juridica == "J" &&
                (contaReceber.geral_relacionamento.nume_cnpj ?? "").Length < 14)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o CNPJ do Cliente não está preenchido corretamente no Cadastro.", CorFundo.Amarelo);
                return;
            }

            // Pergunta a conta para cobranca do boleto, caso tenha mais de 1 cadastrada para este tipo
            cash_banco_caixa contaCobranca = Contexto.cash_banco_caixa.FirstOrDefault(p => p.tipo_banco_caixa == "B");
            var existeVariasContas = Contexto.cash_banco_caixa.Count(p => p.tipo_banco_caixa == "B") > 1;
            if (existeVariasContas)
            {
                var selecao = new SelecaoContaCobrancaBoleto();
                selecao.Owner = Window.GetWindow(this);
                selecao.ShowDialog();
                if (selecao.CodigoBancoCaixaSelecionado == 0)
                {
                    MensagemAlerta.Exibe("A Conta para Cobrança não foi informada.", CorFundo.Amarelo);
                    return;
                }
                contaCobranca = Contexto.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == selecao.CodigoBancoCaixaSelecionado);
            }
            // A false result leaves the screen as it is. On success, the buttons swap to cancelar
            // and the parent returns to view mode, ending the boleto partial edit.
            if (GerenciadorBoletos.GerarBoleto(Contexto, contaReceber, contaCobranca) == false)
                return;

            cancelarBoletoButton.Visibility = Visibility.Visible;
            gerarBoletoButton.Visibility = Visibility.Collapsed;
            EstaAlterandoBoletoCobranca = false;
            infAdicionaisBoletoTextBox.defineEditavel(false);
            numeroBoletoTextBox.defineEditavel(false);
            TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Collapsed;
            TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Visible;
            TreeHelper.TryFindParent<DetalheBase>(this).EstaEditando = false;
            TreeHelper.TryFindParent<DetalheBase>(this).EstaInserindo = false;
        }

        /// <summary>
        /// Opens the stored PDF of the current boleto. It first ends any boleto partial edit, then
        /// builds the path from the company's CNPJ (or CPF), the account's short code, and a name
        /// derived from client, boleto number and due date.
        /// </summary>
        private void ImprimirBoletoButtonOnClick(object sender, RoutedEventArgs e)
        {
            EstaAlterandoBoletoCobranca = false;
            infAdicionaisBoletoTextBox.defineEditavel(false);
            numeroBoletoTextBox.defineEditavel(false);
            TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Collapsed;
            TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Visible;
            TreeHelper.TryFindParent<DetalheBase>(this).EstaEditando = false;
            TreeHelper.TryFindParent<DetalheBase>(this).EstaInserindo = false;

            var itemAtual = View.CurrentItem as cash_conta_receber;
            string cpfCnpj;
            // The company's CNPJ is preferred over its CPF; without either there is no folder to
            // look in and the method stops.
            if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj))
                cpfCnpj = Login.EmpresaRegistrada.nume_cnpj;
            else if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cpf))
                cpfCnpj = Login.EmpresaRegistrada.nume_cpf;
            else
            {
                MensagemAlerta.Exibe("Falta informar o CNPJ ou CPF no Cadastro da Empresa");
                return;
            }
            // The boleto record identifies the bank account used, whose short code names the
            // subfolder.
            var boletoGerado = Contexto.cash_boleto_cobranca.FirstOrDefault(
                   p =>
                   p.codi_conta_receber == itemAtual.codi_conta_receber &&
                   p.nume_boleto == itemAtual.nume_boleto);
            if (boletoGerado == null)
            {
                MensagemAlerta.Exibe("Não localizei o Boleto na lista de Boletos Gerados.");
                return;
            }

            var contaBoleto = Contexto.cash_banco_caixa.FirstOrDefault(
                                    p => p.codi_banco_caixa == boletoGerado.codi_banco_caixa);
            // File name: razão social with slashes turned into spaces and accents removed, then "
            // Boleto <number> Vencto <short date with dashes>", then every space turned into an
            // underscore.
            string nomeArquivo = itemAtual.geral_relacionamento.nome_razao_social.Replace("/", " ");
            nomeArquivo = TrataString.RemoveAcentos(nomeArquivo) + " Boleto " + itemAtual.nume_boleto + " Vencto " +
                          itemAtual.data_vencimento.Value.ToShortDateString().Replace("/", "-");
            nomeArquivo = nomeArquivo.Replace(" ", "_");
            // When Login.BancoAdmValrazo is set, the first license of the client adds its current
            // bank name in upper case.
            if (Login.BancoAdmValrazo)
            {
                var licencaAtiva = Login.ContextoTitanium.sistema_licenca_software.Where(
                                        p => p.codi_relacionamento == itemAtual.codi_relacionamento).ToList().FirstOrDefault();
                if (licencaAtiva != null)
                    nomeArquivo += "_" + licencaAtiva.nome_banco_atual.ToUpper();
            }
            
            nomeArquivo += ".pdf";
            var enderecoArquivo = Path.Combine(Login.PastaArquivosComunsValrazo);
            // A user-level folder parameter, when set, replaces the common base folder.
            // Path.Combine with a single argument returns it unchanged.
            var pastaUsuario = GerenciadorParametros.ObterParametro(Login.UsuarioRegistrado,
                Parametros.U_PASTA_DO_USUARIO_PARA_SALVAR_BOLETOS_E_REMESSAS_DE_COBRANCA);
            if (!string.IsNullOrEmpty(pastaUsuario))
                enderecoArquivo = Path.Combine(pastaUsuario);

            var arquivo = Path.Combine(enderecoArquivo, "Cobranca", cpfCnpj,
                                       "BoletosEmitidos", contaBoleto.nume_codigo_reduzido, nomeArquivo);
            try
            {
                // Process.Start opens the PDF with the application the system associates with it.
                // Any exception, such as a missing file, becomes a message showing the path tried.
                System.Diagnostics.Process.Start(arquivo);
            }
            catch (Exception)
            {
                MensagemAlerta.Exibe("Não localizei o Boleto\n" + arquivo, CorFundo.Laranja);
            }
        }

        /// <summary>
        /// Partial edit of the fatura/duplicata fields, flagged through
        /// EstaAlterandoCarteiraCobranca so the save hooks skip validation as they do for a
        /// carteira edit. When valo_fatura is null or zero, defaults are written into the entity
        /// and saved with the host's save.
        /// </summary>
        private void DuplicataButtonOnClick(object sender, RoutedEventArgs e)
        {
            EstaAlterandoCarteiraCobranca = true;
            numeroNFeTextBox.defineEditavel(true);
            numeroFaturaTextBox.defineEditavel(true);
            valorFaturaTextBox.defineEditavel(true);
            valorDuplicataTextBox.defineEditavel(true);
            numeroOrdemDuplicataTextBox.defineEditavel(true);
            pracaPagamentoTextBox.defineEditavel(true);
            TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Visible;
            TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Collapsed;
            TreeHelper.TryFindParent<DetalheBase>(this).EstaEditando = true;
            TreeHelper.TryFindParent<DetalheBase>(this).EstaInserindo = false;

            // Remove atalhos
            foreach (var botao in TreeHelper.FindChildren<TitaniumButton>(ContainerCampos))
                botao.Atalho = "";

            var itemAtual = View.CurrentItem as cash_conta_receber;
            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.valo_fatura))
            {
                itemAtual.valo_fatura = itemAtual.valo_duplicata = itemAtual.valo_liquido ?? 0;
                // Here the fatura number is regenerated along with the other defaults, from a
                // positive NF-e number or else the document number.
                itemAtual.nume_fatura = itemAtual.nume_nfe > 0 ? itemAtual.nume_nfe.ToString() : itemAtual.nume_documento;
                itemAtual.nume_ordem_duplicata = itemAtual.nume_fatura + "/" + itemAtual.nume_parcela_total;
                itemAtual.prac_pagamento = Login.EmpresaRegistrada.sistema_municipio.nome_municipio
                                                 + "/" + Login.EmpresaRegistrada.sistema_municipio.esta_municipio;
            }

            duplicataButton.Atalho = "";

            numeroNFeTextBox.Focus();
        }

        /// <summary>
        /// Cancels the boleto after confirmation. The stored record gets situ_boleto C, the entry's
        /// number is cleared and saved, and the boleto is then removed from the client area.
        /// Without a number, the method only swaps the buttons back.
        /// </summary>
        private void CancelarBoletoButtonOnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as cash_conta_receber;
            if (string.IsNullOrEmpty(itemAtual.nume_boleto))
            {
                cancelarBoletoButton.Visibility = Visibility.Collapsed;
                gerarBoletoButton.Visibility = Visibility.Visible;
                return;
            }
            if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", posso CANCELAR o Boleto nº " + itemAtual.nume_boleto + " ?",
                            CorFundo.Vermelho, BotoesVisiveis.SimNao) == BotaoSelecao.Nao)
                return;

            var boleto = Contexto.cash_boleto_cobranca.FirstOrDefault(
                    p =>
                    p.codi_conta_receber == itemAtual.codi_conta_receber &&
                    p.nume_boleto == itemAtual.nume_boleto);
            // When no stored boleto record matches, only the entry's number is cleared.
            if (boleto != null)
                boleto.situ_boleto = "C";

            // An empty number is what makes gerar available again, both in OnLoaded and in
            // GerarBoletoButtonOnClick.
            itemAtual.nume_boleto = "";
            Contexto.SaveChanges();
            // Exclui boleto
            GerenciadorBoletos.ExcluirBoletoAreaDoClienteValrazo(boleto, itemAtual.data_vencimento ?? DateTime.MinValue);

            cancelarBoletoButton.Visibility = Visibility.Collapsed;
            gerarBoletoButton.Visibility = Visibility.Visible;
            EstaAlterandoBoletoCobranca = false;
            infAdicionaisBoletoTextBox.defineEditavel(false);
            numeroBoletoTextBox.defineEditavel(false);
            TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Collapsed;
            TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Visible;
            TreeHelper.TryFindParent<DetalheBase>(this).EstaEditando = false;
            TreeHelper.TryFindParent<DetalheBase>(this).EstaInserindo = false;
        }

        /// <summary>
        /// When focus leaves the number box for any TitaniumButton, it is sent to the parent's save
        /// button instead.
        /// </summary>
        private void numeroBoletoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var botao = e.NewFocus as TitaniumButton;
            if (botao != null)
                TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Focus();
        }

        /// <summary>
        /// Opens the linked client; the short? key is passed along even when it is null.
        /// </summary>
        private void relacionamentoButton_Click(object sender, RoutedEventArgs e)
        {
            short? codigo = (View.CurrentItem as cash_conta_receber).codi_relacionamento;
            GerenciadorObjetos.VisualizarRelacionamento(codigo, Window.GetWindow(this));
        }
    }
}
