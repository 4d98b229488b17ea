/*
 * Screen for grouping several open payable accounts (cash_conta_pagar) into one
 * cash_conta_pagar_agrupamento record that is shown, edited and saved through the parent
 * DetalheBase via the IDetalheGrid hooks. confirmarPeriodoButton_Click pulls the supplier's open
 * accounts by the date and carteira filters into agrupamento items, and incluirItemButton_OnClick
 * and excluirItemButton_OnClick add or detach single items. AtualizaTotaisAgrupamento rebuilds the
 * group totals and status from its items and payments, and also recomputes each member account.
 * AntesDeGravar spreads the group's acréscimo and dedução over the member accounts as "S" and "U"
 * entries and re-balances their rateios. Every handler works on View.CurrentItem and the shared
 * Contexto, and most changes are persisted by calling GravaRegistro(true) on the parent
 * DetalheBase.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Objects;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Cash.Movimento.ContasPagar;
using Cash.Movimento.ContasReceber;
using Cash.Movimento.Reprocessamento;
using Cash.Movimento.ContasPagarAgrupamento.Relatorios;
using Cash.Utilitarios;
using CrystalDecisions.CrystalReports.Engine;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;
using Keys = System.Windows.Forms.Keys;
using ReportDocument = CrystalDecisions.CrystalReports.Engine.ReportDocument;
namespace Cash.Movimento.ContasPagarAgrupamento
{
    /// <summary>
    /// Interação lógica para GridDetalheContasPagarAgrupamento.xaml
    /// </summary>
    public partial class GridDetalheContasPagarAgrupamento : IDetalheGrid, System.ComponentModel.INotifyPropertyChanged
    {
        #region Interface IDetalheGrid

        /// <summary>
        /// Permission the screen reports to its host; it always returns the payable-accounts screen
        /// permission.
        /// </summary>
        public Enum PermissaoTela
        {
            get { return Permissoes.Cash_Movimento_ContasAPagarTL; }
        }
        /// <summary>
        /// Starts as an empty list in the constructor; no code in this class adds to it.
        /// </summary>
        public List<string> ErrosValidacao { get; set; }
        /// <summary>
        /// Taken from the static DetalheContasPagarAgrupamento.View in the constructor, so this
        /// grid and the list screen share the same current item and add-new state.
        /// </summary>
        private BindingListCollectionView View;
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
        /// <summary>
        /// Entity context passed in by the host; every query, add, delete and SaveChanges in this
        /// class goes through it.
        /// </summary>
        public CashEntidades Contexto;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
        /// <summary>
        /// Static, so it is shared by every instance; this class only sets it to true, in
        /// InicializaNovo, and confirmarPeriodoButton_Click reads it to re-link accounts after
        /// saving.
        /// </summary>
        public static bool EstaInserindo { get; set; }

        /// <summary>
        /// Binds to whatever record the shared View has as current when the grid is built;
        /// InicializaNovo later rebinds it to a new record.
        /// </summary>
        public GridDetalheContasPagarAgrupamento(CashEntidades contexto)
        {
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = DetalheContasPagarAgrupamento.View;
            Contexto = contexto;
            DataContext = View.CurrentItem as cash_conta_pagar_agrupamento;

            // Puts a "TODAS" entry with key 0 in front of the carteira list, because 0 is the
            // value the filter query reads as "any carteira"; the previous selection, or 0 if
            // there was none, is selected again after the source is replaced.
            var lista = new CarteiraCobrancaItem().ListaItens;
            lista.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
            var selectedValue = carteiraAgruparComboBox.SelectedValue ?? 0;

            carteiraAgruparComboBox.ItemsSource = lista;
            carteiraAgruparComboBox.SelectedValue = selectedValue;
        }
        /// <summary>
        /// On load of an existing record, shows the stored totals first, then recomputes them;
        /// payments are summed here directly, so the "Troco" or "Valor a Pagar" label reflects them
        /// even before AtualizaTotaisAgrupamento runs.
        /// </summary>
        private void GridDetalheVenda_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (!View.IsAddingNew && View.CurrentItem != null)
            {
                var atual = View.CurrentItem as cash_conta_pagar_agrupamento;

                valorBrutoLabel.Content = $"{atual.valo_documento:###,###,##0.00}";
                valorLiquidoLabel.Content = $"{atual.valo_liquido:###,###,##0.00}";
                decimal valorPago = atual.cash_conta_pagar_agrupamento_pagamento.Sum(p => p.valo_pagamento);
                valorPagoLabel.Content = $"{valorPago:###,###,##0.00}";
                tipoPagarTrocoLabel.Content = valorPago >= atual.valo_liquido ? "Troco" : "Valor a Pagar";
                valorPagarTrocoLabel.Content = $"{Math.Abs(atual.valo_liquido - valorPago):###,###,##0.00}";
                string situConta = atual.situ_conta;

                // Recalculation can move the status, for example from "A PAGAR" to "LIQUIDADA"
                // once the payments cover the net value; only in that case is the context saved
                // right away.
                AtualizaTotaisAgrupamento();

                if (situConta != atual.situ_conta)
                    Contexto.SaveChanges();
            }

            // The combo sources are then replaced with filtered lists: active relationships whose
            // type contains "F", and carteiras with code above 0.
            relacionamentoComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F") && p.stat_ativo, "TODOS").ListaItens;
            carteiraAgruparComboBox.ItemsSource = new CarteiraCobrancaItem(p => p.codi_carteira_cobranca > 0, "TODAS").ListaItens;
        }

        /// <summary>
        /// Creates the new group through View.AddNew, fills the defaults, and limits the
        /// relationship combo to suppliers that still have non-liquidated payable accounts.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            cash_conta_pagar_agrupamento contaPagarAgrupamento = (cash_conta_pagar_agrupamento)View.AddNew();

            contaPagarAgrupamento.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            contaPagarAgrupamento.data_juros = contaPagarAgrupamento.data_vencimento = contaPagarAgrupamento.data_agrupamento = DateTime.Today;
            // All money fields start at 0 and the status at "NOVA"; AntesDeGravar turns "NOVA"
            // into "A PAGAR" when the record is first saved.
            contaPagarAgrupamento.valo_liquidado = contaPagarAgrupamento.valo_liquido = contaPagarAgrupamento.valo_documento = 0;
            contaPagarAgrupamento.situ_conta = "NOVA";
            contaPagarAgrupamento.obse_documento = "";            
            contaPagarAgrupamento.codi_carteira_cobranca_agrupar = 0;
            contaPagarAgrupamento.codi_carteira_cobranca = 0;

            // The carteira is copied from the last group record the context returns, so a new
            // group repeats the last one used; with no groups it stays 0.
            if (Contexto.cash_conta_pagar_agrupamento.Any())
                contaPagarAgrupamento.codi_carteira_cobranca = Contexto.cash_conta_pagar_agrupamento.ToList().Last().codi_carteira_cobranca;

            decimal taxaMulta = 0;
            // Dots are turned into commas before parsing; if the parameter does not parse,
            // TryParse leaves the rate at 0.
            decimal.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_TAXA_DE_MULTA_POR_ATRASO_CONTAS_RECEBER).Replace(".", ","), out taxaMulta);
            contaPagarAgrupamento.perc_multa = taxaMulta;
            decimal taxaJurosDiarios = 0;
            decimal.TryParse(Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_TAXA_DE_JUROS_DIARIOS_CONTAS_A_RECEBER).Replace(".", ","), out taxaJurosDiarios);
            contaPagarAgrupamento.perc_juro_diario = taxaJurosDiarios;

            // Only relationships linked to at least one non-liquidated account are listed, without
            // duplicates and sorted by corporate name, and they are read without change tracking.
            var relacionamentos = Contexto.cash_conta_pagar.Where(p => p.situ_conta != "LIQUIDADA").Select(p => p.geral_relacionamento)
                .Distinct()
                .OrderBy(q => q.nome_razao_social)
                .AsNoTracking()
                .ToList();
            var relacionamentoItem = new List<ItemCaixaCombinacao>();
            foreach (var relacionamento in relacionamentos)
            {
                if (relacionamento != null)
                {
                    // The display text is the corporate name, plus " / " and the trade name when
                    // that is not blank and differs, plus the state registration when present; for
                    // example "ACME LTDA / ACME 123456".
                    relacionamentoItem.Add(new ItemCaixaCombinacao
                    {
                        chaveNumerica = relacionamento.codi_relacionamento,
                        texto = relacionamento.nome_razao_social 
                                + (!string.IsNullOrWhiteSpace(relacionamento.nome_fantasia) && relacionamento.nome_razao_social != relacionamento.nome_fantasia ? " / " + relacionamento.nome_fantasia : "")
                                + (!string.IsNullOrWhiteSpace(relacionamento.nume_ie) ? " " + relacionamento.nume_ie : "")
                    });
                }
            }
            relacionamentoComboBox.ItemsSource = relacionamentoItem;            
            relacionamentoComboBox.SelectedIndex = 0;
            // Marks that a new group is being inserted; confirmarPeriodoButton_Click uses this to
            // write the group code back onto the accounts after the save.
            EstaInserindo = true;
            // The relationship can be chosen while inserting; AoAlterarOuIncluir turns editing off
            // again.
            relacionamentoComboBox.defineEditavel(true);
            DetalheContasPagarAgrupamento.View.MoveCurrentTo(contaPagarAgrupamento);
            DataContext = contaPagarAgrupamento;
            // Focus is set each time the first field's visibility changes, because it cannot take
            // focus until it is shown.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        /// <summary>
        /// Save hook: returning false stops the save. The checks run in order (date, net value,
        /// relationship), and only after all three pass does it rewrite the member accounts.
        /// </summary>
        public bool AntesDeGravar()
        {
            var atual = View.CurrentItem as cash_conta_pagar_agrupamento;

            // Rejects a grouping date later than today or before the year 2016.
            if (atual.data_agrupamento > DateTime.Today || Convert.ToDateTime(atual.data_agrupamento).Year < 2016)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data do Agrupamento Recusada. Verifique !", CorFundo.Vermelha);
                dataAgrupamentoTextBox.Focus();
                return false;
            }

            if (atual.valo_liquido <= 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Agrupamento não pode ter valor igual ou menor que zero.", CorFundo.Vermelha);
                relacionamentoComboBox.Focus();
                // The simulated Tab moves focus from the relationship combo to the next field.
                KeyboardSimulator.KeyPress(Keys.Tab);
                return false;
            }

            // A null or zero relationship code counts as invalid.
            if (atual.codi_relacionamento.EstaNuloOuZero())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Cliente inválido.", CorFundo.Vermelha);
                relacionamentoComboBox.Focus();
                return false;
            }

            if (atual.situ_conta == "NOVA")
                atual.situ_conta = "A PAGAR";

            // These values drive the split: acrescAgrupamento and delducAgrupamento start at the
            // group totals and shrink as each item takes its share, and the item whose ordem
            // equals the item count takes whatever remains.
            int quantLancAgrupamento = atual.cash_conta_pagar_agrupamento_item.Count;
            decimal acrescAgrupamento = atual.valo_acrescimo;
            decimal delducAgrupamento = atual.valo_deducao;
            decimal valorDeducAcresc = 0;

            // ordem is raised only at the end of the loop body, so items whose account is not
            // found do not advance it.
            int ordem = 1;

            foreach (var contaPagarAgrupamentoItem in atual.cash_conta_pagar_agrupamento_item.ToList())
            {
                // The account is fetched from the context for each item so its entries, payments
                // and rateios can be edited in place.
                var contaPagar = Contexto.cash_conta_pagar.FirstOrDefault(p => p.codi_conta_pagar == contaPagarAgrupamentoItem.codi_conta_pagar);

                //Se a conta do agrupamento já foi excluída pula.
                if (contaPagar == null)
                    continue;

                //Em caso de qualquer alteração de Acréscimo/Dedução no Agrupamento tratar os itens deste Agrupamento.
                for (int tipoDedAcres = 1; tipoDedAcres <= 2; tipoDedAcres++)
                {
                    // Pass 1 handles the group acréscimo, stored as entry type "S"; pass 2 handles
                    // the group dedução, stored as type "U".
                    string tipoDeducaoAcrescimo = tipoDedAcres == 1 ? "S" : "U";
                    decimal valorDedAcres;

                    valorDeducAcresc = tipoDedAcres == 1 ? atual.valo_acrescimo : atual.valo_deducao;

                    string descricaoTDA = (tipoDedAcres == 1 ? "ACRÉSCIMO" : "DEDUÇÃO") + " DO AGRUPAMENTO Nº " + atual.codi_conta_pagar_agrupamento;

                    // A positive group amount creates or updates the account's "S" or "U" entry; a
                    // zero amount removes any existing one in the else branch below.
                    if (valorDeducAcresc > 0)
                    {
                        // Defaults to the amount still left to spread, which is what the last item
                        // receives.
                        valorDedAcres = (tipoDedAcres == 1 ? acrescAgrupamento : delducAgrupamento);
                        //Se não existe nenhum documento deste tipo no Agrupamento o novo enviado será criado.
                        if (contaPagar.cash_conta_pagar_dedu_acres.All(p => p.tipo_dedu_acres != tipoDeducaoAcrescimo))
                        {
                            // For any item except the last, the share is the account's open value
                            // over the group's document value, times the group amount, rounded to
                            // 2 places. Example: document 1000, acréscimo 30, items open 600 and
                            // 400 → the first gets 18.00, leaving 12 for the last.
                            if (ordem != quantLancAgrupamento)
                            {
                                valorDedAcres = Math.Round(((contaPagar.valo_aberto / atual.valo_documento) * valorDeducAcresc).Value, 2);
                            }
                            cash_conta_pagar_dedu_acres _contaPagarDeduAcresNovo = new cash_conta_pagar_dedu_acres
                                                            {
                                                                tipo_dedu_acres = tipoDeducaoAcrescimo,
                                                                data_dedu_acres = atual.data_agrupamento,
                                                                codi_conta_pagar = contaPagarAgrupamentoItem.codi_conta_pagar,
                                                                desc_dedu_acres = descricaoTDA,
                                                                valo_dedu_acres = valorDedAcres
                                                            };
                            contaPagar.cash_conta_pagar_dedu_acres.Add(_contaPagarDeduAcresNovo);
                        }
                        //Se já existe algum destes já existe ele será somente alterado com os novos dados.
                        else
                        {
                            cash_conta_pagar_dedu_acres _contaPagarDeduAcres = contaPagar.cash_conta_pagar_dedu_acres.First(p => p.tipo_dedu_acres == tipoDeducaoAcrescimo);
                            if (ordem != quantLancAgrupamento)
                            {
                                // When the entry already exists, the account's open value already
                                // contains the previous share, so that share is removed first:
                                // subtracted for an acréscimo, added back for a dedução. Example:
                                // open 618 with an old "S" of 18 → (618 − 18) / 1000 × 30 = 18.00.
                                valorDedAcres = Math.Round(((contaPagar.valo_aberto + (tipoDedAcres == 1 ? -_contaPagarDeduAcres.valo_dedu_acres : _contaPagarDeduAcres.valo_dedu_acres)) / atual.valo_documento * valorDeducAcresc).Value, 2);
                            }
                            _contaPagarDeduAcres.valo_dedu_acres = valorDedAcres;
                        }

                        // Lowers the remaining pool by what this item took, so the last item
                        // closes the total exactly.
                        if (tipoDedAcres == 1) acrescAgrupamento -= valorDedAcres;
                        else delducAgrupamento -= valorDedAcres;
                    }
                    //Se acrescimo/deducao agrupamento foi zerado ver se havia D/A de Agrupamento e excluir.
                    else if (contaPagar.cash_conta_pagar_dedu_acres.Any(p => p.tipo_dedu_acres == tipoDeducaoAcrescimo))
                    {
                        // The group amount is now zero, so the "S" or "U" entry left from an
                        // earlier save is deleted.
                        cash_conta_pagar_dedu_acres _contaPagarDeduAcres = contaPagar.cash_conta_pagar_dedu_acres.First(p => p.tipo_dedu_acres == tipoDeducaoAcrescimo);

                        Contexto.cash_conta_pagar_dedu_acres.DeleteObject(_contaPagarDeduAcres);
                    }
                }

                // Types "A" and "S" add to the account and "D" and "U" subtract; multa "M" and
                // juro "J" also add.
                decimal? acres = contaPagar.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "A" || p.tipo_dedu_acres == "S").Sum(p => p.valo_dedu_acres);
                decimal? deduc = contaPagar.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "D" || p.tipo_dedu_acres == "U").Sum(p => p.valo_dedu_acres);
                decimal? multa = contaPagar.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "M").Sum(p => p.valo_dedu_acres);
                decimal? juro = contaPagar.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "J").Sum(p => p.valo_dedu_acres);

                // Net value = document + multa + juro + acréscimos − deduções; open value is net
                // minus the sum of the account's payments.
                contaPagar.valo_liquido = contaPagar.valo_documento + multa + juro + acres - deduc;

                contaPagar.valo_liquidado = contaPagar.cash_conta_pagar_pagamento.Sum(p => p.valo_pagamento);
                contaPagar.valo_aberto = contaPagar.valo_liquido - contaPagar.valo_liquidado;

                #region Re-Rateia os novos valores de Acrescimo, Desconto

                // The rateio split of the account is scaled to the new net value.
                var rateios = contaPagar.cash_conta_pagar_rateio;

                var totalRateio = rateios.Sum(p => p.valo_rateio);

                // Runs only when the account has rateios and their sum differs from the net value.
                if (contaPagar.valo_liquido != totalRateio && rateios.Count() != 0)
                {
                    decimal? diferenca = contaPagar.valo_liquido - totalRateio;

                    foreach (cash_conta_pagar_rateio rateio in rateios)
                    {
                        // Each rateio grows by the difference times its share of the old total.
                        // Example: net 1100, rateios 600 and 400 → difference 100, they become 660
                        // and 440.
                        rateio.valo_rateio += diferenca * rateio.valo_rateio / totalRateio;
                    }

                    decimal totalAtual = rateios.Sum(p => p.valo_rateio) ?? 0;

                    decimal? total = contaPagar.valo_liquido;

                    // If rounding leaves the sum different from the net value, the last rateio is
                    // changed by that difference.
                    if (totalAtual - total != 0)
                    {
                        cash_conta_pagar_rateio rateio = rateios.ElementAt(rateios.Count() - 1);
                        rateio.valo_rateio = rateio.valo_rateio + (totalAtual - total);
                    }
                }
                #endregion

                ordem++;
            }
            return true;
        }
        /// <summary>
        /// After a save, reprocesses the credit limit of the group's relationship when the code is
        /// not null or zero.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            var contaPagarAgrupamento = (View.CurrentItem as cash_conta_pagar_agrupamento);
            short? codigoRelacionamento = contaPagarAgrupamento.codi_relacionamento;
            if (!codigoRelacionamento.EstaNuloOuZero())
                new GerenciadorLimiteClientes().ReprocessaLimiteClientes(codigoRelacionamento.Value);

            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        /// <summary>
        /// Locks the relationship combo when editing or inserting starts; InicializaNovo had
        /// unlocked it for a new record.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            relacionamentoComboBox.defineEditavel(false);
            return true;
        }
        public void AlteracaoEncerrada()
        {
        }
        /// <summary>
        /// Opens the relationship list as a modal popup with 'C'; the picked entry is written back
        /// into relacionamentoComboBox.
        /// </summary>
        private void clienteButton_Click(object sender, RoutedEventArgs e)
        {
            var cliente = new ListaRelacionamentos('C');
            cliente.ListaBaseTela.AbertaComoPopup = true;
            cliente.ListaBaseTela.ComboBoxRetornoPesquisa = relacionamentoComboBox;
            cliente.ListaBaseTela.TipoComboBoxItem = typeof(RelacionamentosItem);

            var popup = new Popup(cliente, Window.GetWindow(this));
            popup.ShowDialog();
        }
        /// <summary>
        /// Insert anywhere in the grid runs the same path as the include-item button.
        /// </summary>
        private void GridDetalheVenda_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Insert)
            {
                e.Handled = true;
                incluirItemButton_OnClick(null, null);
            }
        }
        #region Grid Itens da Conta
        /// <summary>
        /// Detaches one account from the group, strips its group acréscimo and dedução, recomputes
        /// it, then saves the group and refreshes the relationship limit.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {


            // A visible "alterar" button on the parent means the record is not in edit mode, so
            // nothing is removed.
            if (TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário entrar em modo de edição para alterar dados da venda.", CorFundo.Azul);
                return;
            }

            cash_conta_pagar_agrupamento contaPagarAgrupamento = (View.CurrentItem as cash_conta_pagar_agrupamento);

            // A group must keep at least one item, so removing the only one is refused.
            if (contaPagarAgrupamento.cash_conta_pagar_agrupamento_item.Count == 1)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não é permitido o Agrupamento sem Lançamentos.", CorFundo.Azul);
                return;
            }

            // The item is taken from the first selected cell; with nothing selected the handler
            // does nothing.
            if (!itensVendaDataGrid.SelectedCells.Any()) return;
            var contaPagarAgrupamentoItem = itensVendaDataGrid.SelectedCells.First().Item as cash_conta_pagar_agrupamento_item;

            // An item whose open value is equal to or greater than the group's open value cannot
            // be removed.
            if (contaPagarAgrupamentoItem.valo_aberto >= contaPagarAgrupamento.valo_aberto)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O valor do Lançamento é MAIOR que o VALOR ABERTO.", CorFundo.Azul);
                return;
            }

            // Once the group has any payment, items can no longer be removed.
            if (contaPagarAgrupamento.cash_conta_pagar_agrupamento_pagamento.Any())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não é permitido excluir Lançamento quando já há baixa Parcial ou Total.", CorFundo.Azul);
                return;

            }

            try
            {
                // Clears the link on both sides: the item's group code and the account's
                // codi_agrupamento are set to 0.
                contaPagarAgrupamentoItem.codi_conta_pagar_agrupamento = 0;
                var contaPagar = Contexto.cash_conta_pagar.FirstOrDefault(p => p.codi_conta_pagar == contaPagarAgrupamentoItem.codi_conta_pagar);

                if (contaPagar != null)
                {
                    contaPagar.codi_agrupamento = 0;
                    // Deleting the "S" and "U" entries takes the group's acréscimo and dedução out
                    // of the account before its totals are rebuilt with the same formula
                    // AntesDeGravar uses.
                    var acrescimo = contaPagar.cash_conta_pagar_dedu_acres.FirstOrDefault(p => p.tipo_dedu_acres == "S");

                    if (acrescimo != null)
                        Contexto.cash_conta_pagar_dedu_acres.DeleteObject(acrescimo);

                    var deducao = contaPagar.cash_conta_pagar_dedu_acres.FirstOrDefault(p => p.tipo_dedu_acres == "U");

                    if (deducao != null)
                        Contexto.cash_conta_pagar_dedu_acres.DeleteObject(deducao);

                    decimal acres = contaPagar.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "A" || p.tipo_dedu_acres == "S")
                        .Sum(p => p.valo_dedu_acres) ?? 0;
                    decimal deduc = contaPagar.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "D" || p.tipo_dedu_acres == "U")
                        .Sum(p => p.valo_dedu_acres) ?? 0;
                    decimal multa = contaPagar.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "M")
                        .Sum(p => p.valo_dedu_acres) ?? 0;
                    decimal juro = contaPagar.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "J")
                        .Sum(p => p.valo_dedu_acres) ?? 0;

                    // Null sums are treated as 0 here, so net = document + multa + juro +
                    // acréscimos − deduções.
                    contaPagar.valo_liquido = (contaPagar.valo_documento + multa + juro + acres) - deduc;

                    contaPagar.valo_liquidado = contaPagar.cash_conta_pagar_pagamento.Sum(p => p.valo_pagamento);
                    contaPagar.valo_aberto = contaPagar.valo_liquido - contaPagar.valo_liquidado;

                    var rateios = contaPagar.cash_conta_pagar_rateio;


                    var totalRateio = rateios.Sum(p => p.valo_rateio);


                    // Same rateio re-balance as in AntesDeGravar: proportional scaling, then the
                    // last rateio takes the rounding difference.
                    if (contaPagar.valo_liquido != totalRateio && rateios.Count() != 0)
                    {
                        var diferenca = contaPagar.valo_liquido - totalRateio;

                        foreach (cash_conta_pagar_rateio rateio in rateios)
                        {
                            rateio.valo_rateio += diferenca * rateio.valo_rateio / totalRateio;
                        }

                        decimal totalAtual = rateios.Sum(p => p.valo_rateio) ?? 0;

                        decimal? total = contaPagar.valo_liquido;

                        if (totalAtual - total != 0)
                        {
                            cash_conta_pagar_rateio rateio = rateios.ElementAt(rateios.Count() - 1);
                            rateio.valo_rateio = rateio.valo_rateio + (totalAtual - total);
                        }
                    }
                }

                // The item is removed from the group's collection and marked deleted in the
                // context before the totals are recomputed, so the sums no longer include it.
                contaPagarAgrupamento.cash_conta_pagar_agrupamento_item.Remove(contaPagarAgrupamentoItem);
                Contexto.cash_conta_pagar_agrupamento_item.DeleteObject(contaPagarAgrupamentoItem);

                // Group totals are rebuilt without the item and the record is saved through the
                // parent DetalheBase.
                AtualizaTotaisAgrupamento();
                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);

                short? codigoRelacionamento = contaPagarAgrupamento.codi_relacionamento;
                if (!codigoRelacionamento.EstaNuloOuZero())
                    new GerenciadorLimiteClientes().ReprocessaLimiteClientes(codigoRelacionamento.Value);
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", exclusão efetuada com sucesso.", CorFundo.Verde);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Lançamento Agrupado:" + ex.Message);
            }

            // Runs whether or not the removal succeeded; focus goes to the confirm button and a
            // simulated Tab moves it on.
            confirmarPeriodoButton.Focus();
            KeyboardSimulator.KeyPress(Keys.Tab);
        }
        /// <summary>
        /// Delete removes the selected item only when the current cell is not being edited; the key
        /// is marked handled in both cases.
        /// </summary>
        private void ItensVendaDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                if (!itensVendaDataGrid.CelulaSelecionada.IsEditing)
                {
                    excluirItemButton_OnClick(null, null);
                }
            }
        }
        #endregion
        #region Grid Pagamentos
        /// <summary>
        /// Double-clicking the payments grid acts like the payment button, but only when that
        /// button is enabled.
        /// </summary>
        private void RecebimentosDataGrid_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (pagamentosBaixaButton.IsEnabled)
                pagamentosBaixaButton_OnClick(null, null);

        }
        #endregion
        #region Grid Novos Itens
        /// <summary>
        /// Adds one account chosen in SelecaoItemAgrupamentoPagar to the current group.
        /// </summary>
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            cash_conta_pagar_agrupamento itemAtual = (View.CurrentItem as cash_conta_pagar_agrupamento);

            if (itemAtual.situ_conta == "LIQUIDADA")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não é permitido incluir Lançamento em Agrupamento LIQUIDADO.", CorFundo.Azul);
                // On a liquidated group the warning is always shown; only the "SUPORTE" login that
                // answers yes goes on, everyone else returns.
                if (Login.UsuarioRegistrado.logi_usuario != "SUPORTE" || MensagemAlerta.Pergunta("Posso incluir assim mesmo ?", CorFundo.Amarela, BotoesVisiveis.NaoSim, 0) == BotaoSelecao.Nao) return;
            }


            var listaConta = new SelecaoItemAgrupamentoPagar(itemAtual, Contexto);
            listaConta.Owner = Window.GetWindow(this);

            // The handler runs only when the dialog reports a successful selection; closing it
            // without one changes nothing.
            listaConta.SelecaoSucesso
                += (o, args) =>
                        {
                            itemAtual.cash_conta_pagar_agrupamento_item.Add(listaConta.ItemAtual);
                            // The document value becomes the sum of the items' open values, then
                            // totals are rebuilt and the record saved.
                            itemAtual.valo_documento = itemAtual.cash_conta_pagar_agrupamento_item.Sum(q => q.valo_aberto);
                            AtualizaTotaisAgrupamento();
                            TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                        };

            listaConta.ShowDialog();
        }
        #endregion
        private void pagamentosBaixaButton_OnClick(object sender, RoutedEventArgs e)
        {
            cash_conta_pagar_agrupamento atual = (View.CurrentItem as cash_conta_pagar_agrupamento);
        }
        /// <summary>
        /// Numbers the payment rows from 1 in their row headers.
        /// </summary>
        private void PagamentossDataGrid_OnLoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }
        /// <summary>
        /// Any edit pushed from the payments grid recalculates the totals and status and saves the
        /// record at once.
        /// </summary>
        private void PagamentosDataGrid_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            AtualizaTotaisAgrupamento();
            TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
        }
        /// <summary>
        /// Scrolls to the last item only when the grid has 8 or more rows.
        /// </summary>
        private void barraRolagemItemFinal()
        {
            if (itensVendaDataGrid.Items.Count < 8) return;
            itensVendaDataGrid.ScrollIntoView(itensVendaDataGrid.Items.GetItemAt(itensVendaDataGrid.Items.Count - 1));
            itensVendaDataGrid.UpdateLayout();
        }
        /// <summary>
        /// Marks the focused cell: a white cell becomes black with yellow text and a green-yellow
        /// border; any other gets light blue with black text and a red border. The comparison is by
        /// reference to the shared Brushes instances.
        /// </summary>
        private void ItensDataGridCell_GotFocus(object sender, RoutedEventArgs e)
        {
            (sender as DataGridCell).BorderThickness = new Thickness(1);
            (sender as DataGridCell).BorderBrush = System.Windows.Media.Brushes.Red;

            if ((sender as DataGridCell).Background == System.Windows.Media.Brushes.White)
            {
                (sender as DataGridCell).BorderBrush = System.Windows.Media.Brushes.GreenYellow;
                (sender as DataGridCell).Background = System.Windows.Media.Brushes.Black;
                (sender as DataGridCell).Foreground = System.Windows.Media.Brushes.Yellow;
            }
            else
            {
                (sender as DataGridCell).Foreground = System.Windows.Media.Brushes.Black;
                (sender as DataGridCell).Background = System.Windows.Media.Brushes.LightBlue;
            }
        }
        /// <summary>
        /// Undoes the focus look: a black cell, which was white before focus, goes back to white;
        /// any other becomes MediumSpringGreen. Text turns blue and the border white.
        /// </summary>
        private void ItensDataGridCell_LostFocus(object sender, RoutedEventArgs e)
        {
            (sender as DataGridCell).BorderThickness = new Thickness(1);
            (sender as DataGridCell).BorderBrush = System.Windows.Media.Brushes.White;
            (sender as DataGridCell).Foreground = System.Windows.Media.Brushes.Blue;

            if ((sender as DataGridCell).Background == System.Windows.Media.Brushes.Black)
            {
                (sender as DataGridCell).Background = System.Windows.Media.Brushes.White;
            }
            else
            {
                (sender as DataGridCell).Background = System.Windows.Media.Brushes.MediumSpringGreen;
            }
        }
        /// <summary>
        /// Loads into the group every non-liquidated, ungrouped account of the chosen relationship
        /// that falls in the emission and due-date ranges and the carteira filter, then saves and
        /// reprocesses the relationship limit.
        /// </summary>
        private void confirmarPeriodoButton_Click(object sender, RoutedEventArgs e)
        {
            if (TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade() == false)
            {
                relacionamentoComboBox.Focus(); return;
            }

            var itemAtual = (View.CurrentItem as cash_conta_pagar_agrupamento);

            // Same date rule as AntesDeGravar: no later than today and not before 2016.
            if (itemAtual.data_agrupamento > DateTime.Today || Convert.ToDateTime(itemAtual.data_agrupamento).Year <2016)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data do Agrupamento Recusada. Verifique !", CorFundo.Vermelha);
                dataAgrupamentoTextBox.Focus();
                return;
            }
            
            short? codigoCarteiraCob = itemAtual.codi_carteira_cobranca_agrupar;
            short? codigoCliente = itemAtual.codi_relacionamento;
            DateTime emissaoInicial, emissaoFinal, vctoInicial, vctoFinal;
            // A date that does not parse stays DateTime.MinValue: as a start date it sets no lower
            // bound, and as an end date no account can match.
            DateTime.TryParse(emissaoInicialTextBox.Text, out emissaoInicial);
            DateTime.TryParse(emissaoFinalTextBox.Text, out emissaoFinal);
            DateTime.TryParse(vctoInicialTextBox.Text, out vctoInicial);
            DateTime.TryParse(vctoFinalTextBox.Text, out vctoFinal);
            DateTime dataJuros;
            DateTime.TryParse(dataJurosTextBox.Text, out dataJuros);
            // Only accounts with no group (null or 0) are taken, and a carteira of 0 means any
            // carteira.
            var contasPagar = Contexto.cash_conta_pagar.Where(p => p.codi_relacionamento == codigoCliente && p.situ_conta != "LIQUIDADA" &&
                            (p.data_emissao >= emissaoInicial && p.data_emissao <= emissaoFinal) &&
                            (p.data_vencimento >= vctoInicial && p.data_vencimento <= vctoFinal) &&
                            (p.codi_agrupamento == null || p.codi_agrupamento == 0) &&
                            (codigoCarteiraCob == 0 || p.codi_carteira_cobranca == codigoCarteiraCob))
                .ToList();
                                       
            //também atualiza itens que já foram incluidos no agrupamento possam ser atualizados dependendo do filtro dos dados selecionados.
            if (contasPagar.Any() == false && Contexto.cash_conta_pagar_agrupamento_item.Any() == false)
            {
                // Reached only when nothing matched and the context has no agrupamento items at
                // all.
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem lançamentos para agrupar.", CorFundo.Azul);
                relacionamentoComboBox.Focus();
                return;
            }
            //Importa os dados que já existiam no agrupamento (uma segunda vez) para não perder nada já adicionado.
            if (contasPagar.Any() == false)
            {
                // When the filter finds nothing, the group's own existing accounts are loaded
                // instead, so the loop below refreshes their values.
                foreach (var item in Contexto.cash_conta_pagar_agrupamento_item.Where(p => p.codi_conta_pagar_agrupamento == itemAtual.codi_conta_pagar_agrupamento).ToList())
                {
                    contasPagar.Add(item.cash_conta_pagar);
                }
            }

            decimal percMultaAtraso = 0;
            decimal.TryParse(percMultaAtrasoTextBox.Text.Replace(".", ""), out percMultaAtraso);
            decimal percJurosAtraso = 0;
            decimal.TryParse(percJurosAtrasoTextBox.Text.Replace(".", ""), out percJurosAtraso);            

            foreach (cash_conta_pagar contaPagar in contasPagar)
            {
                // For each account, an item is built and the account is tied to this group and
                // given the group's carteira.
                cash_conta_pagar_agrupamento_item novoItem = new cash_conta_pagar_agrupamento_item();
                novoItem.codi_conta_pagar = contaPagar.codi_conta_pagar;
                contaPagar.codi_agrupamento = itemAtual.codi_conta_pagar_agrupamento;
                contaPagar.codi_carteira_cobranca = itemAtual.codi_carteira_cobranca;

                // The item's acréscimo holds the account's own juro, acréscimo and multa ("J",
                // "A", "M"), and its dedução holds only its own "D" entries.
                novoItem.valo_acrescimo = contaPagar.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "J" || p.tipo_dedu_acres == "A" || p.tipo_dedu_acres == "M")
                    .Sum(q => q.valo_dedu_acres ?? 0);

                novoItem.valo_deducao = contaPagar.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "D")
                    .Sum(q => q.valo_dedu_acres ?? 0);
                novoItem.valo_liquidado = contaPagar.cash_conta_pagar_pagamento.Sum(q => q.valo_pagamento ?? 0);

                // The group-level entries "S" and "U" are read separately so they can be taken out
                // of the open value.
                decimal valorAcresSuAg = contaPagar.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "S")
                    .Sum(q => q.valo_dedu_acres ?? 0);
                decimal valorDeducSuAg = contaPagar.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "U")
                    .Sum(q => q.valo_dedu_acres ?? 0);
                
                // The item's open value leaves out the group's own share: open − "S" + "U".
                // Example: open 518 with an "S" of 18 → 500.
                novoItem.valo_aberto = (contaPagar.valo_aberto - valorAcresSuAg + valorDeducSuAg).Value;


                // An account already in the group is not added twice; its existing item gets the
                // new values instead.
                if (!itemAtual.cash_conta_pagar_agrupamento_item.Any(p => p.codi_conta_pagar == novoItem.codi_conta_pagar))
                {
                    itemAtual.cash_conta_pagar_agrupamento_item.Add(novoItem);
                }
                else
                {
                    var itemEncontrado = itemAtual.cash_conta_pagar_agrupamento_item.First(p => p.codi_conta_pagar == novoItem.codi_conta_pagar);
                    itemEncontrado.valo_acrescimo = novoItem.valo_acrescimo;
                    itemEncontrado.valo_deducao = novoItem.valo_deducao;
                    itemEncontrado.valo_aberto = novoItem.valo_aberto;
                    itemEncontrado.valo_liquidado = novoItem.valo_liquidado;
                }
            }
            // Saves through the parent first; then, while inserting, every member account gets the
            // group code again, read after that save.
            TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
            if (EstaInserindo) foreach (cash_conta_pagar item in (from t in itemAtual.cash_conta_pagar_agrupamento_item.Select(cash_conta_pagar_agrupamento_item => Contexto.cash_conta_pagar.FirstOrDefault(p => p.codi_conta_pagar == cash_conta_pagar_agrupamento_item.codi_conta_pagar)) where t != null select t)) item.codi_agrupamento = itemAtual.codi_conta_pagar_agrupamento;
            AtualizaTotaisAgrupamento();
            // Totals are rebuilt and the context saved a second time so the account links and
            // totals are stored too.
            Contexto.SaveChanges();

            if (!codigoCliente.EstaNuloOuZero())
                new GerenciadorLimiteClientes().ReprocessaLimiteClientes(codigoCliente.Value);
        }
        /// <summary>
        /// When focus leaves the observation box for a TitaniumButton, a simulated F9 key press is
        /// sent.
        /// </summary>
        private void observacaoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is TitaniumButton)
            {
                KeyboardSimulator.KeyPress(Keys.F9);
            }
        }

        #region Relatrio Resumido
        /// <summary>
        /// Builds the "Espelho de Agrupamento" report from the current group alone: table 0
        /// receives the group and table 1 its item list.
        /// </summary>
        private void espelhoButton_OnClick(object sender, RoutedEventArgs e)
        {
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

            RelatorioBase relatorio = new RelatorioBase("Espelho de Agrupamento", "", new Relatorios.EspelhoAgrupamentoPagar());
            relatorio.FonteDeDadosLocal = true;

            var lista = new List<AgrupamentoPagar>
                {
                    new AgrupamentoPagar(View.CurrentItem as cash_conta_pagar_agrupamento)
                };

            relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(lista);
            relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(lista[0].AgrupamentoPagarItemLista);

            // If opening the report throws, the exception is caught and the loading image is still
            // hidden below.
            try
            {
                new Report(relatorio, true, false, "", false, "", 1);
            }
            catch (Exception)
            {

            }
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }

        #endregion

        /// <summary>
        /// Only for a group still in "NOVA", choosing a relationship fills the four date filters
        /// with the earliest and latest emission and due dates of its non-liquidated accounts.
        /// </summary>
        private void relacionamentoComboBox_SourceUpdate(object sender, RoutedEventArgs e)
        {
            var atualAux = View.CurrentItem as cash_conta_pagar_agrupamento;
            if (atualAux.situ_conta != "NOVA")
                return;
            var codigoRelacionamentoAux = atualAux.codi_relacionamento;
            // A relationship code of 0 means accounts of all relationships; if none are found the
            // date boxes keep their text.
            var contasPagarAux =
                Contexto.cash_conta_pagar.Where(
                    p => (codigoRelacionamentoAux == 0 || p.codi_relacionamento == codigoRelacionamentoAux) &&
                         p.situ_conta != "LIQUIDADA");

            if (!contasPagarAux.Any())
                return;
            var primeira = contasPagarAux.Min(p => p.data_emissao).Value;
            var ultima = contasPagarAux.Max(p => p.data_emissao).Value;
            var primeiraVenc = contasPagarAux.Min(p => p.data_vencimento).Value;
            var ultimaVenc = contasPagarAux.Max(p => p.data_vencimento).Value;

            emissaoInicialTextBox.Text = primeira.ToShortDateString();
            emissaoFinalTextBox.Text = ultima.ToShortDateString();
            vctoInicialTextBox.Text = primeiraVenc.ToShortDateString();
            vctoFinalTextBox.Text = ultimaVenc.ToShortDateString();
        }

        /// <summary>
        /// Opens the carteira list as a popup whose chosen entry is written into
        /// carteiraAgruparComboBox.
        /// </summary>
        private void CarteiraAgruparPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var carteira = new Cadastro.CarteiraCobranca.ListaCarteiraCobranca();
            carteira.ListaBaseTela.AbertaComoPopup = true;
            carteira.ListaBaseTela.ComboBoxRetornoPesquisa = carteiraAgruparComboBox;
            carteira.ListaBaseTela.TipoComboBoxItem = typeof(Utilitarios.CarteiraCobrancaItem);

            var popup = new Popup(carteira, Window.GetWindow(this));
            popup.ShowDialog();
        }

        #region Rotinas Agrupamento

        /// <summary>
        /// Rebuilds group totals, labels and status, sets the parent's "alterar" button, then
        /// recomputes each member account's totals and status from its own entries and payments.
        /// </summary>
        public void AtualizaTotaisAgrupamento()
        {
            var agrupamento = View.CurrentItem as cash_conta_pagar_agrupamento;
            // Document = sum of the items' open values; net = document + acréscimo − dedução; open
            // = net − sum of group payments.
            agrupamento.valo_documento = agrupamento.cash_conta_pagar_agrupamento_item.Sum(q => q.valo_aberto);
            agrupamento.valo_liquido = (agrupamento.valo_documento + agrupamento.valo_acrescimo) - agrupamento.valo_deducao;
            agrupamento.valo_liquidado = agrupamento.cash_conta_pagar_agrupamento_pagamento.Sum(p => p.valo_pagamento);
            agrupamento.valo_aberto = agrupamento.valo_liquido - agrupamento.valo_liquidado;

            valorBrutoLabel.Content = $"{agrupamento.valo_documento:###,###,##0.00}";
            valorLiquidoLabel.Content = $"{agrupamento.valo_liquido:###,###,##0.00}";
            valorPagoLabel.Content = $"{agrupamento.valo_liquidado:###,###,##0.00}";
            // Payments at or above the net value show "Troco", otherwise "Valor a Pagar", and the
            // amount is the absolute difference. Example: net 1000, paid 1050 → "Troco" 50.00.
            tipoPagarTrocoLabel.Content = agrupamento.valo_liquidado >= agrupamento.valo_liquido ? "Troco" : "Valor a Pagar";
            valorPagarTrocoLabel.Content = $"{Math.Abs(agrupamento.valo_liquido - agrupamento.valo_liquidado):###,###,##0.00}";

            // "LIQUIDADA" with the last payment's date only when nothing is open, no payment date
            // is set yet and at least one payment exists.
            if (agrupamento.valo_aberto == 0 && agrupamento.data_pagamento.EstaNullOuMinValue() && agrupamento.cash_conta_pagar_agrupamento_pagamento.Any())
            {
                agrupamento.data_pagamento = agrupamento.cash_conta_pagar_agrupamento_pagamento.Last().data_pagamento;                    
                agrupamento.situ_conta = "LIQUIDADA";
            }
            else
            {
                // Open and partly paid gives "PAGTO.PARCIAL", and nothing paid gives "A PAGAR",
                // both with the payment date reset to MinValue. Other cases, such as a negative
                // open value after overpayment, keep the current status.
                if (agrupamento.valo_aberto > 0 && agrupamento.valo_liquidado > 0)
                {
                    agrupamento.data_pagamento = DateTime.MinValue;
                    agrupamento.situ_conta = "PAGTO.PARCIAL";                        
                }
                else if (agrupamento.valo_liquidado == 0)
                {
                    agrupamento.data_pagamento = DateTime.MinValue;                        
                    agrupamento.situ_conta = "A PAGAR";
                }
            }

            // When the parent's save button is hidden (not editing), "alterar" is shown only for a
            // group in "A PAGAR", so groups with payments cannot be edited.
            var botaoGravarButton = TreeHelper.TryFindParent<DetalheBase>(this).gravarButton;
            
            if (botaoGravarButton.Visibility != Visibility.Visible)
                TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = agrupamento.situ_conta == "A PAGAR" ? Visibility.Visible : Visibility.Collapsed;

            // Each item is mapped to its account in the context; items whose account is not found
            // are skipped.
            var contasPagarAgrupa = agrupamento.cash_conta_pagar_agrupamento_item.Select(q => Contexto.cash_conta_pagar.FirstOrDefault(p => p.codi_conta_pagar == q.codi_conta_pagar))
                .Where(r => r != null);

            foreach (cash_conta_pagar contaPagar in contasPagarAgrupa)
            {
                // Additions are "A", "M", "J" and "S" and subtractions "D" and "U", so the
                // account's net includes the group shares written by AntesDeGravar.
                decimal? valDedAcres = contaPagar.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "A" || p.tipo_dedu_acres == "M" || p.tipo_dedu_acres == "J" || p.tipo_dedu_acres == "S")
                                                .Sum(p => p.valo_dedu_acres);
                decimal? valDedUtiliz = contaPagar.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "D" || p.tipo_dedu_acres == "U")
                                                .Sum(p => p.valo_dedu_acres);


                contaPagar.valo_liquido = contaPagar.valo_documento + valDedAcres - valDedUtiliz;
                contaPagar.valo_liquidado = contaPagar.cash_conta_pagar_pagamento.Sum(p => p.valo_pagamento);
                contaPagar.valo_aberto = contaPagar.valo_liquido - contaPagar.valo_liquidado;

                // Account status follows the same rules as the group, but partial payment is
                // marked "REC.PARCIAL".
                if (contaPagar.valo_aberto == 0 && contaPagar.cash_conta_pagar_pagamento.Any())
                {
                    contaPagar.data_pagamento = contaPagar.cash_conta_pagar_pagamento.Last().data_pagamento;                        
                    contaPagar.situ_conta = "LIQUIDADA";
                }
                else
                {
                    if (contaPagar.valo_aberto > 0 && contaPagar.valo_liquidado > 0)
                    {
                        contaPagar.data_pagamento = DateTime.MinValue;                        
                        contaPagar.situ_conta = "REC.PARCIAL";
                    }
                    else if (contaPagar.valo_liquidado == 0)
                    {
                        contaPagar.data_pagamento = DateTime.MinValue;                        
                        contaPagar.situ_conta = "A PAGAR";
                    }   
                }
            }
        }

        #endregion Rotinas Agrupamento

        #region Rotinas Parcelas

        #region Rateios

        /// <summary>
        /// Turns the dedução percentage into an amount on the document value, rounded to 2 places:
        /// 1000 at 2.5 gives 25.00; text that does not parse changes nothing.
        /// </summary>
        private void percDeducaoTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            var atual = View.CurrentItem as cash_conta_pagar_agrupamento;
            decimal numero = 0;
            if (decimal.TryParse(percDeducaoTextBox.Text, out numero))
            {
                atual.valo_deducao = Math.Round(atual.valo_documento * numero / 100, 2);
                AtualizaTotaisAgrupamento();
            }
        }
        /// <summary>
        /// Sets the dedução from an amount and derives its percentage; an amount larger than the
        /// document value is refused and focus returns to the box.
        /// </summary>
        private void valorDeducaoTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var atual = View.CurrentItem as cash_conta_pagar_agrupamento;
            decimal numero = 0;
            if (decimal.TryParse(valorDeducaoTextBox.Text, out numero))
            {

                if (numero > atual.valo_documento)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O valor da Dedução NÃO PODE ser MAIOR que o Valor A PAGAR", CorFundo.Vermelha);
                    valorDeducaoTextBox.Focus();
                    return;
                }
                // Percentage = amount / document × 100, rounded to 2 places, or 0 when the
                // document is 0; 25 on 1000 gives 2.50.
                atual.perc_deducao = atual.valo_documento != 0 ? Math.Round(numero / atual.valo_documento * 100, 2) : 0;
                atual.valo_deducao = numero;
                AtualizaTotaisAgrupamento();
            }
        }
        /// <summary>
        /// Turns the acréscimo percentage into an amount on the document value, rounded to 2
        /// places; unlike the dedução, no upper limit is checked.
        /// </summary>
        private void percAcrescimoTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            var atual = View.CurrentItem as cash_conta_pagar_agrupamento;
            decimal numero = 0;
            if (decimal.TryParse(percAcrescimoTextBox.Text, out numero))
            {
                atual.valo_acrescimo = Math.Round(atual.valo_documento * numero / 100, 2);
                AtualizaTotaisAgrupamento();
            }
        }
        /// <summary>
        /// Sets the acréscimo from an amount and derives its percentage the same way, 0 when the
        /// document value is 0.
        /// </summary>
        private void valorAcrescimoTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var atual = View.CurrentItem as cash_conta_pagar_agrupamento;
            decimal numero = 0;
            if (decimal.TryParse(valorAcrescimoTextBox.Text, out numero))
            {
                atual.perc_acrescimo = atual.valo_documento != 0 ? Math.Round(numero / atual.valo_documento * 100, 2) : 0;
                atual.valo_acrescimo = numero;
                AtualizaTotaisAgrupamento();
            }
        }
        #endregion Rateios

        #endregion
    }
}
