/*
 * Edits one grouping of receivables (cash_agrupamento_conta_receber) inside a detail panel,
 * reading the record under edit from a collection view shared with DetalheContasReceberAgrupamento
 * and an entity context passed in by the caller. InicializaNovo starts a new grouping.
 * confirmarPeriodoButton_Click then picks the client's open receivables by date range and wallet
 * and links them as grouping items, and the add, remove and receipt handlers change that set
 * afterwards. AtualizaTotaisAgrupamento is called after almost every change: it recomputes the
 * grouping's totals and status, and those of each linked receivable. AntesDeGravar validates the
 * grouping and spreads the grouping-level surcharge and discount over the linked receivables.
 * Saving goes through the parent DetalheBase, and after most saves the client's credit limit is
 * reprocessed.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Cash.Movimento.ContasReceber;
using Cash.Movimento.ContasReceberAgrupamento;
using Cash.Movimento.Reprocessamento;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Cash.Cadastro.CarteiraCobranca;
using Cash.Utilitarios;
using Titanium.Cadastro.Relacionamentos;

namespace Cash.Movimento.ContasReceberAgrupamentoSemNfe

{
    public partial class GridDetalheContasReceberAgrupamentoSemNfe : UserControl, IDetalheGrid, System.ComponentModel.INotifyPropertyChanged
    {
        #region Atributos

        /// <summary>
        /// Same view object as DetalheContasReceberAgrupamento.View. Every handler reads the
        /// grouping it works on from CurrentItem, so moving the current item changes the record
        /// that all of them act on.
        /// </summary>
        private BindingListCollectionView View;

        public System.Enum PermissaoTela
        {
            get { return Permissoes.Cash_Movimento_AgrupamentoDeContasAReceberTL; }
        }

        public List<string> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        public UIElement PrimeiroCampo
        {
            get { return dataAgrupamentoTextBox; }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Static, so its value is shared by every instance of this control. This class only sets
        /// it to true, in InicializaNovo, and confirmarPeriodoButton_Click reads it to stamp the
        /// grouping key onto linked receivables after saving.
        /// </summary>
        public static bool EstaInserindo { get; set; }
        
        /// <summary>
        /// All queries, DeleteObject calls and direct SaveChanges calls in this control go through
        /// this context.
        /// </summary>
        public CashEntidades Contexto;

        #endregion
        
        #region Construtores

        public GridDetalheContasReceberAgrupamentoSemNfe(CashEntidades contexto)
        {
            InitializeComponent();
            
            ErrosValidacao = new List<string>();
            // The view is taken from the static DetalheContasReceberAgrupamento.View, not from a
            // parameter, so this control always edits whatever that view currently points to.
            View = DetalheContasReceberAgrupamento.View;
            Contexto = contexto;

            // The "as" cast yields null when the view has no current item or it is of another
            // type; the DataContext is then null until InicializaNovo sets it.
            cash_agrupamento_conta_receber itemSelecionado = View.CurrentItem as cash_agrupamento_conta_receber;
            DataContext = itemSelecionado;

            /*Preenche combo carteira*/
            var carteirasComboSource = new CarteiraCobrancaItem().ListaItens;
            // The "TODAS" entry uses key 0. confirmarPeriodoButton_Click treats a wallet code of 0
            // as "any wallet", so choosing this entry removes the wallet filter.
            carteirasComboSource.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
            // The previous selection is read before ItemsSource is replaced and written back
            // afterwards. When nothing was selected it falls back to 0, which selects "TODAS".
            var valorAnterior = carteiraAgruparComboBox.SelectedValue ?? 0;
            carteiraAgruparComboBox.ItemsSource = carteirasComboSource;
            carteiraAgruparComboBox.SelectedValue = valorAnterior;
        }

        #endregion
        
        #region Metodos

        private void GridDetalheVenda_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Only an existing record is shown from its stored values; a record still in add mode
            // skips this block.
            if (!View.IsAddingNew && View.CurrentItem != null)
            {
                var cReceber = View.CurrentItem as cash_agrupamento_conta_receber;
                // The format gives group separators and two decimals, e.g. 1234.5 shows as
                // 1,234.50 under a culture that uses comma grouping.
                valorBrutoLabel.Content = String.Format("{0:###,###,##0.00}", cReceber.valo_documento);
                valorLiquidoLabel.Content = String.Format("{0:###,###,##0.00}", cReceber.valo_liquido);
                decimal valorPago = cReceber.cash_agrupamento_conta_receber_recebimento.Sum(p => p.valo_recebimento);
                valorPagoLabel.Content = String.Format("{0:###,###,##0.00}", valorPago);
                // Example: with valo_liquido 100 and receipts totalling 120, the label reads
                // "Troco" and the amount shown is |100 − 120| = 20.00; with receipts of 30 it
                // reads "Valor a Receber" with 70.00.
                tipoPagarTrocoLabel.Content = valorPago >= cReceber.valo_liquido ? "Troco" : "Valor a Receber";
                valorPagarTrocoLabel.Content = String.Format("{0:###,###,##0.00}", Math.Abs(cReceber.valo_liquido-valorPago));

                // The status is captured before the recalculation. The context is saved only when
                // AtualizaTotaisAgrupamento changed situ_conta, so opening a record whose status
                // is already correct writes nothing.
                var situacao = cReceber.situ_conta;
                AtualizaTotaisAgrupamento();
                if (situacao != cReceber.situ_conta) Contexto.SaveChanges();
            }

            // Runs for both new and existing records and replaces the combo list with every active
            // relationship whose type contains "C".
            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo).ListaItens;
        }
        
        /// <summary>
        /// Creates a grouping through View.AddNew, which puts the view in add mode and fills the
        /// defaults that the later steps depend on. situ_conta "NOVA" is what
        /// clienteComboBox_SourceUpdate requires before it pre-fills the date filters, and what
        /// AntesDeGravar turns into "A RECEBER".
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            cash_agrupamento_conta_receber novoItem = (cash_agrupamento_conta_receber) View.AddNew();
            
            /*Dados Principais*/
            novoItem.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            DateTime dataAtual;
            // The grouping date, due date and interest date all start as today; all money fields
            // start at zero.
            novoItem.data_agrupamento = novoItem.data_vencimento = novoItem.data_juros = dataAtual = DateTime.Today;
            novoItem.valo_documento = novoItem.valo_liquidado = novoItem.valo_liquido = 0;
            novoItem.situ_conta = "NOVA";
            novoItem.obse_documento = "";
            novoItem.codi_carteira_cobranca_agrupar = 0;
            
            novoItem.codi_carteira_cobranca = 0;
            // The wallet is copied from the last grouping in the order returned after loading
            // every grouping into memory; with no groupings it stays 0.
            if (Contexto.cash_agrupamento_conta_receber.Any())
                novoItem.codi_carteira_cobranca =
                    Contexto.cash_agrupamento_conta_receber.ToList().Last().codi_carteira_cobranca;

            // Parameters are read as text, and every "." is replaced by "," before parsing with
            // the current culture. With a comma decimal separator, "2.5" becomes "2,5" and parses
            // as 2.5. If parsing fails, the rate stays 0.
            decimal taxaMultaPorAtraso = 0;
            decimal.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                                                  Parametros.E_TAXA_DE_MULTA_POR_ATRASO_CONTAS_RECEBER).Replace(".",
                                                                                                                ","),
                             out taxaMultaPorAtraso);
            novoItem.perc_multa = taxaMultaPorAtraso;
            decimal taxaJurosPorAtraso = 0;
            decimal.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                                                  Parametros.E_TAXA_DE_JUROS_DIARIOS_CONTAS_A_RECEBER).Replace(".",
                                                                                                              ","),
                             out taxaJurosPorAtraso);
            novoItem.perc_juro_diario = taxaJurosPorAtraso;

            // Builds the client list from relationships that have at least one receivable not yet
            // "LIQUIDADA". The list is made distinct, sorted by razão social and read without
            // tracking, so these relationship objects are not attached to Contexto.
            var clientesComboSource = Contexto.cash_conta_receber.Where(p => p.situ_conta != "LIQUIDADA").Select(p => p.geral_relacionamento).Distinct().OrderBy(q => q.nome_razao_social).AsNoTracking().ToList();
            var clientesComboLista = new List<ItemCaixaCombinacao>();
            foreach (var clienteCombo in clientesComboSource)
            {
                // Receivables without a relationship give a null entry, which is skipped.
                if (clienteCombo == null) continue;
                // Example label: razão social "ACME LTDA", fantasia "ACME" and IE "123" give "ACME
                // LTDA / ACME 123". The fantasia part is left out when it is blank or equal to the
                // razão social, and the IE part is left out when it is blank.
                clientesComboLista.Add(
                    new ItemCaixaCombinacao
                        {
                            chaveNumerica = clienteCombo.codi_relacionamento,
                            texto = clienteCombo.nome_razao_social + (!String.IsNullOrWhiteSpace(clienteCombo.nome_fantasia) && (clienteCombo.nome_razao_social != clienteCombo.nome_fantasia) ? " / " + clienteCombo.nome_fantasia : "") + (!String.IsNullOrWhiteSpace(clienteCombo.nume_ie) ? " " + clienteCombo.nume_ie : ""),
                        });
            }
            clienteComboBox.ItemsSource = clientesComboLista;
            // Selects the first client in the list, which is the first in name order.
            clienteComboBox.SelectedIndex = 0;

            // The combo is editable only while inserting; AoAlterarOuIncluir turns editing off
            // again.
            EstaInserindo = true;
            clienteComboBox.defineEditavel(true);

            // Moves the shared view to the new item so that every handler reading View.CurrentItem
            // works on it.
            DetalheContasReceberAgrupamento.View.MoveCurrentTo(novoItem);
            DataContext = novoItem;
            // Each call adds another handler. The first field gets focus every time its visibility
            // changes, not only the first time it is shown.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        /// <summary>
        /// Runs before a save. It rejects the save with a message and a focused field when the
        /// date, the net value or the client is invalid, checked in that order. It then spreads the
        /// grouping's surcharge (entry type "S") and discount (entry type "U") over the linked
        /// receivables in proportion to each one's open value, and recomputes each receivable's
        /// totals and cost allocations. The changes are only made to tracked entities; the caller's
        /// save writes them.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as cash_agrupamento_conta_receber;

            // A grouping date is accepted only if it is not after today and its year is 2016 or
            // later. For example, a date in 2015 is refused, and so is tomorrow.
            if (itemAtual.data_agrupamento > DateTime.Today || Convert.ToDateTime(itemAtual.data_agrupamento).Year < 2016)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data do Agrupamento Recusada. Verifique !",
                                     CorFundo.Erro);
                dataAgrupamentoTextBox.Focus();
                return false;
            }
            
            if (itemAtual.valo_liquido <= 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Agrupamento não pode ter valor igual ou menor que zero.",
                                     CorFundo.Erro);
                clienteComboBox.Focus();
                // After focusing the client combo, a simulated Tab key press moves focus on to the
                // next control in tab order.
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                return false;
            }

            if (itemAtual.codi_relacionamento.EstaNuloOuZero())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Cliente inválido.",
                                     CorFundo.Erro);
                clienteComboBox.Focus();
                return false;
            }

            if (itemAtual.situ_conta == "NOVA")
                itemAtual.situ_conta = "A RECEBER";

            #region Total de acréscimo e deduçar
            
            // valorAcresDeduc and valorAplDiferenc start at the full grouping amounts and are
            // reduced by each share assigned, so they hold whatever is left to spread. j is the
            // 1-based position of the current item, and the item whose position equals
            // totalParcelas takes that remainder unrounded.
            var totalParcelas = itemAtual.cash_agrupamento_conta_receber_item.Count;
            var valorAcresDeduc = itemAtual.valo_acrescimo;
            var valorAplDiferenc = itemAtual.valo_deducao;
            decimal valorAplicado = 0;
            var j = 1;

            #endregion

            // The item collection is copied with ToList before the loop. A receivable that cannot
            // be found in the context is skipped, and j is not advanced for it.
            foreach (var lancamentoAgrupado in itemAtual.cash_agrupamento_conta_receber_item.ToList())
            {
                var item = lancamentoAgrupado;
                var contaReceber = Contexto.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == item.codi_conta_receber);
                if (contaReceber == null) continue;

                // Pass 1 handles the surcharge with entry type "S"; pass 2 handles the discount
                // with entry type "U". Each receivable holds at most one entry of each type from
                // this code.
                for (var i = 1; i <= 2; i++)
                {
                    var tipoDeducaoAcrescimo = i == 1 ? "S" : "U";
                    valorAplicado = i == 1 ? itemAtual.valo_acrescimo : itemAtual.valo_deducao;
                    var descricaoAcreDeduc = i == 1 ? "ACRÉSCIMO" : "DEDUÇÃO";
                    var descricaoAcreDeducDoc = descricaoAcreDeduc + " DO AGRUPAMENTO Nº " +
                                                itemAtual.codi_agrupamento_conta_receber;

                    // A positive grouping amount creates or updates this receivable's entry of
                    // that type. Zero or less removes the entry if one exists.
                    if (valorAplicado > 0)
                    {
                        var valor = i == 1 ? valorAcresDeduc : valorAplDiferenc;
                        if (contaReceber.cash_conta_receber_dedu_acres.All(p => p.tipo_dedu_acres != tipoDeducaoAcrescimo))
                        {
                            // Every item except the last gets its share of the amount, rounded to
                            // cents. Example: grouping valo_documento 300, receivable open value
                            // 100, surcharge 30 gives round(100/300×30, 2) = 10.00.
                            if (j != totalParcelas)
                                valor =
                                    decimal.Round(((contaReceber.valo_aberto/itemAtual.valo_documento)*valorAplicado).Value, 2);
                            var novoAcrecDuc = new cash_conta_receber_dedu_acres()
                            {
                                tipo_dedu_acres = tipoDeducaoAcrescimo,
                                data_dedu_acres = itemAtual.data_agrupamento,
                                codi_conta_receber = contaReceber.codi_conta_receber,
                                desc_dedu_acres = descricaoAcreDeducDoc,
                                valo_dedu_acres = valor
                            };
                            contaReceber.cash_conta_receber_dedu_acres.Add(novoAcrecDuc);
                        }
                        else
                        {
                            var lancamentoAcreDuc =
                                contaReceber.cash_conta_receber_dedu_acres.First(
                                    p => p.tipo_dedu_acres == tipoDeducaoAcrescimo);
                            // An existing entry is already part of valo_aberto. It is taken out
                            // first so that the share is based on the value without it. Example:
                            // open 110 with an old "S" entry of 10 gives base 100; for "U" the old
                            // value is added back instead.
                            if (j != totalParcelas)
                                valor =
                                    decimal.Round((((i == 1 ? contaReceber.valo_aberto - lancamentoAcreDuc.valo_dedu_acres : contaReceber.valo_aberto + lancamentoAcreDuc.valo_dedu_acres)/itemAtual.valo_documento)*valorAplicado).Value,2);

                            lancamentoAcreDuc.valo_dedu_acres = valor;
                        }
                        // The remainder is reduced by the value actually assigned, so the last
                        // item closes the total. Example: surcharge 30 over three items of 100
                        // each gives 10, 10 and then the remainder of 10.
                        if (i == 1)
                            valorAcresDeduc -= valor;
                        else
                            valorAplDiferenc -= valor;
                    }
                    else
                    {
                        if (contaReceber.cash_conta_receber_dedu_acres.Any(p => p.tipo_dedu_acres == tipoDeducaoAcrescimo))
                        {
                            var lancamentoAcreDucExcluir =
                                contaReceber.cash_conta_receber_dedu_acres.First(
                                    p => p.tipo_dedu_acres == tipoDeducaoAcrescimo);
                            // The entry is deleted through the context rather than only taken out
                            // of the collection, so the deletion is written on the next save.
                            Contexto.cash_conta_receber_dedu_acres.DeleteObject(lancamentoAcreDucExcluir);
                        }
                    }
                }

                // Entry types "A" and "S" add to the value, "D" and "U" subtract, and "M" and "J"
                // are added as fines and interest.
                var totalPlus = contaReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "A" || p.tipo_dedu_acres == "S").Sum(p => p.valo_dedu_acres);
                var totalMinus = contaReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "D" || p.tipo_dedu_acres == "U").Sum(p => p.valo_dedu_acres);
                var totalMulta = contaReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "M").Sum(p => p.valo_dedu_acres);
                var totalJuros = contaReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "J").Sum(p => p.valo_dedu_acres);

                // Example: document 100, fine 2, interest 1, surcharge 10 and discount 5 give
                // liquido 108; with receipts of 50, aberto is 58.
                contaReceber.valo_liquido = contaReceber.valo_documento + totalMulta + totalJuros + totalPlus - totalMinus;
                contaReceber.valo_liquidado = contaReceber.cash_conta_receber_recebimento.Sum(p => p.valo_recebimento);
                contaReceber.valo_aberto = contaReceber.valo_liquido - contaReceber.valo_liquidado;
                // When the cost allocations no longer add up to the net value, each one is scaled
                // by the same factor. Example: allocations 60 and 40 (sum 100) with liquido 110
                // give a difference of 10, so they become 66 and 44. Any rounding left over is
                // added to the last allocation. No allocations means nothing is changed.
                var valorRateio = contaReceber.cash_conta_receber_rateio.Sum(p => p.valo_rateio);
                if (contaReceber.valo_liquido != valorRateio)
                    if (contaReceber.cash_conta_receber_rateio.Count() != 0){
                        var diferenca = contaReceber.valo_liquido - valorRateio;
                        foreach (var c in contaReceber.cash_conta_receber_rateio)
                            c.valo_rateio = c.valo_rateio + ((c.valo_rateio*diferenca)/valorRateio);
                        var somaRateio = contaReceber.cash_conta_receber_rateio.Sum(p => p.valo_rateio);
                        var falta = contaReceber.valo_liquido - somaRateio;
                        if (falta != 0)
                            contaReceber.cash_conta_receber_rateio.ElementAt(contaReceber.cash_conta_receber_rateio.Count() - 1).valo_rateio =
                            contaReceber.cash_conta_receber_rateio.ElementAt(contaReceber.cash_conta_receber_rateio.Count() - 1).valo_rateio + falta;
                    }

                j++;
            }

            return true;
        }

        /// <summary>
        /// Runs after a save. Both parameters are ignored; the grouping is read from the view. When
        /// a client is set, GerenciadorLimiteClientes reprocesses that client's limit. Always
        /// returns true.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            var itemAtual = View.CurrentItem as cash_agrupamento_conta_receber;
            if (!itemAtual.codi_relacionamento.EstaNuloOuZero())
            {
                var gerenciadorLimite = new GerenciadorLimiteClientes();
                gerenciadorLimite.ReprocessaLimiteClientes(itemAtual.codi_relacionamento.Value);
            }
            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        /// <summary>
        /// Called when editing or inserting starts. It locks the client combo so the client cannot
        /// be changed on an existing grouping.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            clienteComboBox.defineEditavel(false);
            return true;
        }

        public void AlteracaoEncerrada()
        {

        }
        
        /// <summary>
        /// Opens the client search as a modal popup that writes its choice into clienteComboBox.
        /// After it closes, the list is reloaded with the active "C" relationships and the value
        /// read after closing is selected again, so the combo shows the current list without losing
        /// the choice.
        /// </summary>
        private void clienteButton_Click(object sender, RoutedEventArgs e)
        {
            var pesquisaCliente = new ListaRelacionamentos('C')
                                      {
                                          ListaBaseTela =
                                              {
                                                  AbertaComoPopup = true,
                                                  ComboBoxRetornoPesquisa = clienteComboBox,
                                                  TipoComboBoxItem =
                                                      typeof (RelacionamentosItem),
                                              }
                                      };
            var popupClientes = new Popup(pesquisaCliente, Window.GetWindow(this));
            popupClientes.ShowDialog();

            var selec = clienteComboBox.SelectedValue;
            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo).ListaItens;
            clienteComboBox.SelectedValue = selec;
        }

        /// <summary>
        /// Search popup for the grouping's own wallet; its result goes straight into
        /// carteiraComboBox.
        /// </summary>
        private void CarteiraPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var pesquisaCarteira = new ListaCarteiraCobranca()
            {
                ListaBaseTela =
                    {
                        AbertaComoPopup = true,
                        ComboBoxRetornoPesquisa = carteiraComboBox,
                        TipoComboBoxItem =
                            typeof(CarteiraCobrancaItem),
                    }
            };
            var popupCarteiras = new Popup(pesquisaCarteira, Window.GetWindow(this));
            popupCarteiras.ShowDialog();
        }

        /// <summary>
        /// The Insert key anywhere in the control runs the add-item action. It is marked handled so
        /// that no other control reacts to it.
        /// </summary>
        private void GridDetalheVenda_OnPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Insert)
            {
                e.Handled = true;
                incluirItemButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Removes the selected receivable from the grouping. Several checks can stop it: the panel
        /// must be in edit mode, at least one other item must remain, the item's open value must be
        /// less than the grouping's, and the grouping must have no receipts yet. The receivable is
        /// then unlinked, its grouping-level entries are deleted, its totals and allocations are
        /// recomputed as in AntesDeGravar, and the grouping is saved and totalled again.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The parent's alterarButton is visible only when the panel is not in edit mode, so a
            // visible button means the user must first enter edit mode.
            if (TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario +
                    ", é necessário entrar em modo de edição para alterar dados da venda.");
                return;
            }

            var itemAtual = View.CurrentItem as cash_agrupamento_conta_receber;

            // Refuses when only one item remains, so a grouping is never left empty by this
            // action.
            if (itemAtual.cash_agrupamento_conta_receber_item.Count == 1)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", não é permitido o Agrupamento sem Lançamentos.");
                return;
            }

            if (!itensVendaDataGrid.SelectedCells.Any()) return;
            var contaReceber = itensVendaDataGrid.SelectedCells.First().Item as cash_agrupamento_conta_receber_item;
            // Example: a selected item with open value 500 in a grouping whose open value is 500
            // or less is refused.
            if (contaReceber.valo_aberto >= itemAtual.valo_aberto)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", O valor do Lançamento é MAIOR que o VALOR ABERTO.");
                return;
            }

            if (itemAtual.cash_agrupamento_conta_receber_recebimento.Any())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", não é permitido excluir Lançamento quando já há baixa Parcial ou Total.");
                return;
            }
            try
            {
                // Code 0 counts as "not grouped", together with null, in the filter used by
                // confirmarPeriodoButton_Click, so this receivable can be grouped again.
                contaReceber.cash_conta_receber.codi_agrupamento = 0;
                var lanctoReceber = Contexto.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == contaReceber.codi_conta_receber);
                if (lanctoReceber != null)
                {
                    // Only the grouping-specific "S" and "U" entries are deleted; entries of types
                    // "A", "D", "M" and "J" stay on the receivable.
                    var acrescimo = lanctoReceber.cash_conta_receber_dedu_acres.FirstOrDefault(p => p.tipo_dedu_acres == "S");
                    if (acrescimo != null) Contexto.cash_conta_receber_dedu_acres.DeleteObject(acrescimo);
                    var deducao = lanctoReceber.cash_conta_receber_dedu_acres.FirstOrDefault(p => p.tipo_dedu_acres == "U");
                    if (deducao != null) Contexto.cash_conta_receber_dedu_acres.DeleteObject(deducao);
                    var totalPlus = lanctoReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "A" || p.tipo_dedu_acres == "S").Sum(p => p.valo_dedu_acres);
                    var totalMinus = lanctoReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "D" || p.tipo_dedu_acres == "U").Sum(p => p.valo_dedu_acres);
                    var totalMulta = lanctoReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "M").Sum(p => p.valo_dedu_acres);
                    var totalJuros = lanctoReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "J").Sum(p => p.valo_dedu_acres);
                    lanctoReceber.valo_liquido = lanctoReceber.valo_documento + totalMulta + totalJuros + totalPlus - totalMinus;
                    lanctoReceber.valo_liquidado = lanctoReceber.cash_conta_receber_recebimento.Sum(p => p.valo_recebimento);
                    lanctoReceber.valo_aberto = lanctoReceber.valo_liquido - lanctoReceber.valo_liquidado;
                    var valorRateio = lanctoReceber.cash_conta_receber_rateio.Sum(p => p.valo_rateio);
                    if (lanctoReceber.valo_liquido != valorRateio)
                        if (lanctoReceber.cash_conta_receber_rateio.Count() != 0)
                        {
                            var diferenca = lanctoReceber.valo_liquido - valorRateio;
                            foreach (var c in lanctoReceber.cash_conta_receber_rateio)
                                c.valo_rateio = c.valo_rateio + ((c.valo_rateio*diferenca)/valorRateio);
                            var somaRateio = lanctoReceber.cash_conta_receber_rateio.Sum(p => p.valo_rateio);
                            var falta = lanctoReceber.valo_liquido - somaRateio;
                            if (falta != 0)
                                lanctoReceber.cash_conta_receber_rateio.ElementAt(
                                    lanctoReceber.cash_conta_receber_rateio.Count() - 1).valo_rateio = lanctoReceber.cash_conta_receber_rateio.ElementAt(
                                        lanctoReceber.cash_conta_receber_rateio.Count() - 1).valo_rateio + falta;
                        }
                }

                // The item is taken out of the grouping's collection and also deleted from the
                // context, so the row itself is removed on save.
                itemAtual.cash_agrupamento_conta_receber_item.Remove(contaReceber);
                Contexto.cash_agrupamento_conta_receber_item.DeleteObject(contaReceber);

                AtualizaTotaisAgrupamento();
                // The parent DetalheBase saves the record, and only then is the client limit
                // reprocessed. Any exception in this block is shown in a message box and stops the
                // remaining steps.
                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                var codigoCliente = itemAtual.codi_relacionamento;
                if (!codigoCliente.EstaNuloOuZero())
                {
                    var gerenciadorLimite = new GerenciadorLimiteClientes();
                    gerenciadorLimite.ReprocessaLimiteClientes(codigoCliente.Value);
                }
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", exclusão efetuada com sucesso.",
                                     CorFundo.Exito);
            }
            catch (Exception erroExcluir)
            {
                MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Lançamento Agrupado:" + erroExcluir.Message);
            }

            // Focus returns to the confirm button and a simulated Tab moves it one control
            // further.
            confirmarPeriodoButton.Focus();
            MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        /// <summary>
        /// Delete runs the remove action only when the current cell is not being edited. The key is
        /// marked handled in both cases.
        /// </summary>
        private void ItensVendaDataGrid_OnPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Delete)
            {
                e.Handled = true;
                if (!itensVendaDataGrid.CelulaSelecionada.IsEditing)
                {
                    excluirItemButton_OnClick(null, null);
                }
            }
        }

        private void RecebimentosDataGrid_OnMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // A double-click opens the receipt dialog only while its button is enabled, so it
            // follows the same rules as the button.
            if (recebimentosBaixaButton.IsEnabled)
                recebimentosBaixaButton_OnClick(null, null);   
        }

        /// <summary>
        /// Opens the dialog for choosing a receivable to add. On success, the chosen item is added,
        /// the totals are recomputed and the record is saved; cancelling the dialog changes
        /// nothing.
        /// </summary>
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as cash_agrupamento_conta_receber;
            if (itemAtual.situ_conta == "LIQUIDADA")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não é permitido incluir Lançamento em Agrupamento LIQUIDADO.");
                // For a liquidated grouping, only the user whose login is "SUP" is asked whether
                // to go on, and only a yes continues. Every other user is stopped with no
                // question.
                if (Login.UsuarioRegistrado.logi_usuario != "SUP" || MensagemAlerta.Pergunta("Posso incluir assim mesmo ?",CorFundo.Atencao,BotoesVisiveis.SimNao) == BotaoSelecao.Nao) return;
            }
            var selecaoLancamento = new SelecaoAgrupamentoItem(itemAtual, Contexto) { Owner = Window.GetWindow(this) };
            selecaoLancamento.SelecaoSucesso += (s, ev) =>
                {
                    itemAtual.cash_agrupamento_conta_receber_item.Add(selecaoLancamento.ItemAtual);
                    itemAtual.valo_documento = itemAtual.cash_agrupamento_conta_receber_item.Sum(q => q.valo_aberto);
                    AtualizaTotaisAgrupamento();
                    TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                };
            selecaoLancamento.ShowDialog();
        }

        /// <summary>
        /// Opens the receipt dialog for this grouping. Each saved receipt triggers a recalculation,
        /// a save through the parent and a reprocessing of the client limit.
        /// </summary>
        private void recebimentosBaixaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as cash_agrupamento_conta_receber;
            var selecaoRecebimentos = new SelecaoRecebimentoAgrupamento(itemAtual, Contexto) {Owner = Window.GetWindow(this)};
            selecaoRecebimentos.RecebimentoGravado += (s, ev) =>
                {
                    AtualizaTotaisAgrupamento();
                    TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                    var codigoCliente = itemAtual.codi_relacionamento;
                    if (!codigoCliente.EstaNuloOuZero())
                    {
                        var gerenciadorLimite = new GerenciadorLimiteClientes();
                        gerenciadorLimite.ReprocessaLimiteClientes(codigoCliente.Value);
                    }
                };
            selecaoRecebimentos.ShowDialog();
        }

        private void RecebimentosDataGrid_OnLoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are numbered from 1 (row index + 1).
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }

        /// <summary>
        /// Fires for every edit pushed back from a bound cell in the receipts grid, so each edit
        /// immediately recomputes the totals and saves the record.
        /// </summary>
        private void RecebimentosDataGrid_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            AtualizaTotaisAgrupamento();
            TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
        }

        private void barraRolagemItemFinal()
        {
            // Scrolls to the last row only when the grid has at least 8 items; shorter lists are
            // left as they are.
            if (itensVendaDataGrid.Items.Count < 8) return;
            itensVendaDataGrid.ScrollIntoView(itensVendaDataGrid.Items.GetItemAt(itensVendaDataGrid.Items.Count - 1));
            itensVendaDataGrid.UpdateLayout();
        }

        private void ItensDataGridCell_GotFocus(object sender, RoutedEventArgs e)
        {
            (sender as DataGridCell).BorderThickness = new Thickness(1);
            (sender as DataGridCell).BorderBrush = Brushes.Red;
            // The test compares brush references, so it matches only when the background was set
            // from Brushes.White itself. A white cell turns black with yellow text; any other cell
            // turns light blue with black text.
            if ((sender as DataGridCell).Background == Brushes.White)
            {
                (sender as DataGridCell).BorderBrush = Brushes.GreenYellow;
                (sender as DataGridCell).Background = Brushes.Black;
                (sender as DataGridCell).Foreground = Brushes.Yellow;
            }
            else
            {
                (sender as DataGridCell).Foreground = Brushes.Black;
                (sender as DataGridCell).Background = Brushes.LightBlue;
            }

        }

        private void ItensDataGridCell_LostFocus(object sender, RoutedEventArgs e)
        {
            (sender as DataGridCell).BorderThickness = new Thickness(1);
            (sender as DataGridCell).BorderBrush = Brushes.White;
            (sender as DataGridCell).Foreground = Brushes.Blue;
            // Undoes the focus styling: a black cell, meaning one that was white when it got
            // focus, goes back to white. Every other cell ends with a MediumSpringGreen background
            // and blue text.
            if ((sender as DataGridCell).Background == Brushes.Black)
            {
                (sender as DataGridCell).Background = Brushes.White;
            }
            else
                (sender as DataGridCell).Background = Brushes.MediumSpringGreen;
        }

        /// <summary>
        /// Main grouping action. It validates the panel and the date, finds the client's ungrouped,
        /// non-liquidated receivables that fall within the emission and due-date ranges and the
        /// chosen wallet, and recalculates their fines and interest. It then adds them as items or
        /// refreshes the items that already exist, saves through the parent, stamps the grouping
        /// key, recomputes the totals and saves the context.
        /// </summary>
        private void confirmarPeriodoButton_Click(object sender, RoutedEventArgs e)
        {
            if (!TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade())
            {
                clienteComboBox.Focus();
                return;
            }
            var itemAtual = View.CurrentItem as cash_agrupamento_conta_receber;
            // Same date rule as AntesDeGravar: the date must not be after today and its year must
            // be 2016 or later.
            if (itemAtual.data_agrupamento > DateTime.Today || Convert.ToDateTime(itemAtual.data_agrupamento).Year < 2016)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data do Agrupamento Recusada. Verifique !",
                                     CorFundo.Erro);
                dataAgrupamentoTextBox.Focus();
                return;
            }

            MensagemStatus.ExibeStatus("Agrupando os lançamentos...", CorFundo.Informacao);

            var codigoCarteiraCob = itemAtual.codi_carteira_cobranca_agrupar;
            var codigoCliente = itemAtual.codi_relacionamento;

            // A field whose text fails to parse leaves DateTime.MinValue for that bound or date.
            DateTime emissaoInicial, emissaoFinal, vctoInicial, vctoFinal, dataJuros;
            DateTime.TryParse(emissaoInicialTextBox.Text, out emissaoInicial);
            DateTime.TryParse(emissaoFinalTextBox.Text, out emissaoFinal);
            DateTime.TryParse(vctoInicialTextBox.Text, out vctoInicial);
            DateTime.TryParse(vctoFinalTextBox.Text, out vctoFinal);
            DateTime.TryParse(dataJurosTextBox.Text, out dataJuros);
            // A wallet code of 0 (the "TODAS" entry) accepts any wallet. Receivables already
            // linked to a grouping, with a code other than null or 0, are excluded.
            var aReceberFiltrado = Contexto.cash_conta_receber.Where(p => p.codi_relacionamento == codigoCliente &&
                p.situ_conta != "LIQUIDADA" && p.data_emissao >= emissaoInicial && p.data_emissao <= emissaoFinal &&
                p.data_vencimento >= vctoInicial && p.data_vencimento <= vctoFinal &&
                (p.codi_agrupamento == null || p.codi_agrupamento == 0) && (codigoCarteiraCob == 0 || p.codi_carteira_cobranca == codigoCarteiraCob)).ToList();
            // Stops only when nothing matches the filter and this grouping has no items in the
            // context.
            if (!aReceberFiltrado.Any() && !Contexto.cash_agrupamento_conta_receber_item.Any(
                    p => p.codi_agrupamento_conta_receber == itemAtual.codi_agrupamento_conta_receber))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem lançamentos para agrupar.");
                clienteComboBox.Focus();
                return;
            }

            // When nothing new matches but the grouping already has items, their receivables are
            // processed again, which refreshes the fines, interest and open values of the existing
            // items.
            if (!aReceberFiltrado.Any())
            {
                foreach (var receber in
                    Contexto.cash_agrupamento_conta_receber_item.Where(
                        p => p.codi_agrupamento_conta_receber == itemAtual.codi_agrupamento_conta_receber).ToList())
                {
                    aReceberFiltrado.Add(receber.cash_conta_receber);
                }
            }

            decimal valorMulta = 0;
            // Dots are removed before parsing, so "1.234,50" becomes "1234,50", which reads as
            // 1234.50 under a culture with a comma decimal separator. If parsing fails, the rate
            // is 0.
            decimal.TryParse(percMultaAtrasoTextBox.Text.Replace(".", ""), out valorMulta);
            decimal valorJuros = 0;
            decimal.TryParse(percJurosAtrasoTextBox.Text.Replace(".", ""), out valorJuros);

            foreach (var minhaConta in aReceberFiltrado)
            {
                var novoItem = new cash_agrupamento_conta_receber_item();
                novoItem.codi_conta_receber = minhaConta.codi_conta_receber;
                // Each receivable is linked to this grouping and moved to the grouping's wallet
                // before its fine and interest are recalculated as of the day after the interest
                // date.
                minhaConta.codi_agrupamento = itemAtual.codi_agrupamento_conta_receber;
                minhaConta.codi_carteira_cobranca = itemAtual.codi_carteira_cobranca;
                GerenciadorContasReceber.AtualizaMultaIndividual(minhaConta, valorMulta, dataJuros.AddDays(1));
                GerenciadorContasReceber.AtualizaJurosIndividual(minhaConta, valorJuros, dataJuros.AddDays(1));
                // The item's surcharge is the sum of entry types "J", "A" and "M"; its discount is
                // the sum of "D" entries only.
                novoItem.valo_acrescimo = minhaConta.cash_conta_receber_dedu_acres.Where(
                    p => p.tipo_dedu_acres == "J" || p.tipo_dedu_acres == "A" || p.tipo_dedu_acres == "M").Sum(
                        q => q.valo_dedu_acres);
                novoItem.valo_deducao = minhaConta.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "D").Sum(q => q.valo_dedu_acres);
                novoItem.valo_liquidado = minhaConta.cash_conta_receber_recebimento.Sum(q => q.valo_recebimento ?? 0);
                var valorAcrescDifenc = minhaConta.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "S")
                    .Sum(q => q.valo_dedu_acres);
                var valorDeducDifenc = minhaConta.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "U")
                    .Sum(q => q.valo_dedu_acres);

                // The item's open value leaves out the grouping-level entries. Example: a
                // receivable open at 115 that includes an "S" entry of 10 and no "U" entry gives
                // 105.
                novoItem.valo_aberto = (minhaConta.valo_aberto - valorAcrescDifenc + valorDeducDifenc).Value;
                // Matching is by receivable code, so running the action again updates the existing
                // item instead of adding a duplicate.
                if (!itemAtual.cash_agrupamento_conta_receber_item.Any(p => p.codi_conta_receber == novoItem.codi_conta_receber))
                {
                    itemAtual.cash_agrupamento_conta_receber_item.Add(novoItem);
                }
                else
                {
                    var itemAtualizado = itemAtual.cash_agrupamento_conta_receber_item.First(
                        p => p.codi_conta_receber == novoItem.codi_conta_receber);
                    itemAtualizado.valo_acrescimo = novoItem.valo_acrescimo;
                    itemAtualizado.valo_deducao = novoItem.valo_deducao;
                    itemAtualizado.valo_aberto = novoItem.valo_aberto;
                    itemAtualizado.valo_liquidado = novoItem.valo_liquidado;
                }
            }
            // The save runs first; the key written to the receivables afterwards is the one
            // itemAtual holds after GravaRegistro. The "if" covers only the foreach that follows.
            TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
            if (EstaInserindo)
            foreach (cash_conta_receber c in itemAtual.cash_agrupamento_conta_receber_item.Select(p => p.cash_conta_receber).Where(r => r != null))
                c.codi_agrupamento = itemAtual.codi_agrupamento_conta_receber;
            
            // The totals are recomputed after the loop and then saved directly on the context, not
            // through the parent.
            AtualizaTotaisAgrupamento();
            Contexto.SaveChanges();
            if (!codigoCliente.EstaNuloOuZero())
            {
                var gerenciadorLimite = new GerenciadorLimiteClientes();
                gerenciadorLimite.ReprocessaLimiteClientes(codigoCliente.Value);
            }
        }

        private void observacaoTextBox_LostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            // When focus leaves the notes box for a TitaniumButton, a simulated F9 key press is
            // sent.
            if (e.NewFocus is Titanium.Controles.TitaniumButton)
            {
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F9);
            }
        }

        /// <summary>
        /// Builds the "Espelho de Agrupamento" report from local data. Table 0 gets a one-element
        /// list that wraps the current grouping, and table 1 gets that wrapper's item list. Errors
        /// while showing the report are ignored, so the loading image is hidden in every case.
        /// </summary>
        private void espelhoButton_OnClick(object sender, RoutedEventArgs e)
        {
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

            var relatorio = new Titanium.Controles.RelatorioBase("Espelho de Agrupamento", "",
                                                                     new EspelhoAgrupamentoReceber(), false)
            {
                FonteDeDadosLocal = true
            };
            var agrupamento = new List<Cash.Movimento.ContasReceberAgrupamento.Relatorios.AgrupamentoReceber> { new Cash.Movimento.ContasReceberAgrupamento.Relatorios.AgrupamentoReceber(View.CurrentItem as cash_agrupamento_conta_receber) }; 
            relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(agrupamento);
            relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(agrupamento[0].AgrupamentoReceberItemLista);

            try
            {
                new Titanium.Controles.Report(relatorio, true);
            }
            catch (Exception)
            {
            }
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }

        private void clienteComboBox_SourceUpdate(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as cash_agrupamento_conta_receber;

            // Works only on a grouping still marked "NOVA"; for saved groupings the date filters
            // are left as typed.
            if (itemAtual.situ_conta != "NOVA") return;

            var codigoCliente = itemAtual.codi_relacionamento;

            var aReceberFiltrado = Contexto.cash_conta_receber.Where(
                p => p.codi_relacionamento == codigoCliente && p.situ_conta != "LIQUIDADA");
            // The filters are left untouched when the client has no receivable still open.
            if (!aReceberFiltrado.Any()) return;

            // Fills the four filter fields with the earliest and latest emission and due dates of
            // the client's open receivables, so a first confirm picks up all of them.
            // ToShortDateString uses the current culture, the same one DateTime.TryParse reads
            // them back with.
            DateTime minEmissao = aReceberFiltrado.Min(p => p.data_emissao).Value;
            DateTime maxEmissao = aReceberFiltrado.Max(p => p.data_emissao).Value;
            DateTime minVencimento = aReceberFiltrado.Min(p => p.data_vencimento).Value;
            DateTime maxVencimento = aReceberFiltrado.Max(p => p.data_vencimento).Value;
            emissaoInicialTextBox.Text = minEmissao.ToShortDateString();
            emissaoFinalTextBox.Text = maxEmissao.ToShortDateString();
            vctoInicialTextBox.Text = minVencimento.ToShortDateString();
            vctoFinalTextBox.Text = maxVencimento.ToShortDateString();
        }

        /// <summary>
        /// Search popup for the wallet used as a filter when grouping; its result goes into
        /// carteiraAgruparComboBox.
        /// </summary>
        private void CarteiraAgruparPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var pesquisaCarteira = new ListaCarteiraCobranca()
            {
                ListaBaseTela =
                    {
                        AbertaComoPopup = true,
                        ComboBoxRetornoPesquisa = carteiraAgruparComboBox,
                        TipoComboBoxItem =
                            typeof(CarteiraCobrancaItem),
                    }
            };
            var popupCarteiras = new Popup(pesquisaCarteira, Window.GetWindow(this));
            popupCarteiras.ShowDialog();
        }

        /// <summary>
        /// Recomputes the grouping and then each linked receivable. Example: items open at 100 and
        /// 200 give valo_documento 300; with surcharge 15 and discount 5, liquido is 310; receipts
        /// of 100 leave aberto 210, so the status becomes "REC.PARCIAL" and the label shows "Valor
        /// a Receber" 210.00.
        /// </summary>
        public void AtualizaTotaisAgrupamento()
        {
            // Also clears any status message, including "Agrupando os lançamentos..." shown by
            // confirmarPeriodoButton_Click.
            MensagemStatus.LimpaMensagemStatus();

            var itemAtual = View.CurrentItem as cash_agrupamento_conta_receber;

            itemAtual.valo_documento = itemAtual.cash_agrupamento_conta_receber_item.Sum(q => q.valo_aberto);
            itemAtual.valo_liquido = itemAtual.valo_documento + itemAtual.valo_acrescimo - itemAtual.valo_deducao;
            itemAtual.valo_liquidado = itemAtual.cash_agrupamento_conta_receber_recebimento.Sum(p => p.valo_recebimento);
            itemAtual.valo_aberto = itemAtual.valo_liquido - itemAtual.valo_liquidado;
            valorBrutoLabel.Content = String.Format("{0:###,###,##0.00}", itemAtual.valo_documento);
            valorLiquidoLabel.Content = String.Format("{0:###,###,##0.00}", itemAtual.valo_liquido);
            valorPagoLabel.Content = String.Format("{0:###,###,##0.00}", itemAtual.valo_liquidado);
            tipoPagarTrocoLabel.Content = itemAtual.valo_liquidado >= itemAtual.valo_liquido ? "Troco" : "Valor a Receber";
            valorPagarTrocoLabel.Content = String.Format("{0:###,###,##0.00}", Math.Abs(itemAtual.valo_liquido - itemAtual.valo_liquidado));

            // Liquidation needs a zero open value, at least one receipt and no receipt date yet;
            // the date of the last receipt in the collection becomes the receipt date.
            if (itemAtual.valo_aberto == 0 && itemAtual.data_recebimento.EstaNullOuMinValue() &&
                itemAtual.cash_agrupamento_conta_receber_recebimento.Any())
            {
                itemAtual.data_recebimento = itemAtual.cash_agrupamento_conta_receber_recebimento.Last().data_recebimento;
                itemAtual.situ_conta = "LIQUIDADA";
            }
            else
            {
                // When none of the three conditions holds, status and date stay as they were.
                // Examples are a negative open value, or an open value of zero with a receipt date
                // already set.
                if (itemAtual.valo_aberto > 0 && itemAtual.valo_liquidado > 0)
                {
                    itemAtual.data_recebimento = DateTime.MinValue;
                    itemAtual.situ_conta = "REC.PARCIAL";
                }
                else
                {
                    if (itemAtual.valo_liquidado == 0)
                    {
                        itemAtual.data_recebimento = DateTime.MinValue;
                        itemAtual.situ_conta = "A RECEBER";
                    }
                }
            }
            // While the panel is not in edit mode (the save button is hidden), the edit button is
            // shown only for groupings in "A RECEBER".
            if (TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility != Visibility.Visible)
                TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = itemAtual.situ_conta == "A RECEBER"
                                                                                                  ? Visibility.Visible
                                                                                                  : Visibility.Collapsed;

            // Each linked receivable gets the same recomputation. Entry types "A", "M", "J" and
            // "S" add and "D" and "U" subtract. The status rules are the same, except that
            // liquidation here does not check an existing receipt date.
            foreach (var cReceber in itemAtual.cash_agrupamento_conta_receber_item.Select(p => p.cash_conta_receber).Where(r => r != null))
            {
                var acrescimoC = cReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "A" || p.tipo_dedu_acres == "M" || p.tipo_dedu_acres == "J" || p.tipo_dedu_acres == "S").Sum(p => p.valo_dedu_acres);
                var deducaoC = cReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "D" || p.tipo_dedu_acres == "U").Sum(p => p.valo_dedu_acres);
                cReceber.valo_liquido = cReceber.valo_documento + acrescimoC - deducaoC;
                cReceber.valo_liquidado = cReceber.cash_conta_receber_recebimento.Sum(p => p.valo_recebimento);
                cReceber.valo_aberto = cReceber.valo_liquido - cReceber.valo_liquidado;
                if (cReceber.valo_aberto == 0 && cReceber.cash_conta_receber_recebimento.Any())
                {
                    cReceber.data_recebimento = cReceber.cash_conta_receber_recebimento.Last().data_recebimento;
                    cReceber.situ_conta = "LIQUIDADA";
                } else
                if (cReceber.valo_aberto > 0 && cReceber.valo_liquidado > 0)
                {
                    cReceber.data_recebimento = DateTime.MinValue;
                    cReceber.situ_conta = "REC.PARCIAL";
                } else
                if (cReceber.valo_liquidado == 0)
                {
                    cReceber.data_recebimento = DateTime.MinValue;
                    cReceber.situ_conta = "A RECEBER";
                }

                

            }
        }

        private void percDeducaoTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            var agrupamento = View.CurrentItem as cash_agrupamento_conta_receber;
            decimal valorTemporario = 0;
            if (decimal.TryParse(percDeducaoTextBox.Text, out valorTemporario))
            {
                // Example: a document value of 300 and 2.5 typed as a percentage give a discount
                // of round(300 × 2.5 / 100, 2) = 7.50. Text that cannot be parsed leaves
                // everything unchanged.
                agrupamento.valo_deducao = Math.Round(agrupamento.valo_documento * valorTemporario / 100,2);
                AtualizaTotaisAgrupamento();
            }
        }

        private void valorDeducaoTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var agrupamento = View.CurrentItem as cash_agrupamento_conta_receber;
            decimal valorTemporario = 0;
            if (decimal.TryParse(valorDeducaoTextBox.Text, out valorTemporario))
            {
                // A discount larger than valo_documento is refused and focus returns to the field;
                // an equal value is allowed.
                if (valorTemporario > agrupamento.valo_documento)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O valor da Dedução NÃO PODE ser MAIOR que o Valor A RECEBER", CorFundo.Erro);
                    valorDeducaoTextBox.Focus();
                    return;
                }
                
                // The percentage is derived from the value: 7.50 on 300 gives 2.50. It is 0 when
                // valo_documento is 0.
                agrupamento.perc_deducao = agrupamento.valo_documento == 0 ? 0 : Math.Round((valorTemporario/agrupamento.valo_documento* 100),2);
                agrupamento.valo_deducao = valorTemporario;
                AtualizaTotaisAgrupamento();
            }
        }

        private void percAcrescimoTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            var agrupamento = View.CurrentItem as cash_agrupamento_conta_receber;
            decimal valorTemporario = 0;
            if (decimal.TryParse(percAcrescimoTextBox.Text, out valorTemporario))
            {
                // Same calculation as the discount percentage: 300 at 5% gives 15.00. No upper
                // limit is checked for surcharges.
                agrupamento.valo_acrescimo = Math.Round(agrupamento.valo_documento * valorTemporario / 100,2);
                AtualizaTotaisAgrupamento();
            }
        }

        private void valorAcrescimoTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var agrupamento = View.CurrentItem as cash_agrupamento_conta_receber;
            decimal valorTemporario = 0;
            if (decimal.TryParse(valorAcrescimoTextBox.Text, out valorTemporario))
            {
                // The percentage is derived from the value typed: 15 on 300 gives 5.00, and it is
                // 0 when valo_documento is 0. The value is then stored and the totals recomputed.
                agrupamento.perc_acrescimo = agrupamento.valo_documento == 0 ? 0 : Math.Round((valorTemporario/agrupamento.valo_documento * 100),2);
                agrupamento.valo_acrescimo = valorTemporario;
                AtualizaTotaisAgrupamento();
            }
        }

        #endregion
    }
}
