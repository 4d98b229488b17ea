/*
 * Drives the detail form for one daily cash-book entry (cash_caixa_diario), editing the current
 * item of the shared DetalheCaixaDiario.View through an Entity Framework context passed in by the
 * caller. The hosting detail screen calls the IDetalheGrid hooks in turn: InicializaNovo creates
 * the entry, AoAlterarOuIncluir locks fields, AntesDeGravar validates and builds the dependent
 * employee-payroll row and manual allocations, and DepoisDeGravar may open the allocation dialog
 * after an insert. Control visibility depends on the item's origin type, on
 * ListaCaixaDiario.CaixaLancamentoManual, and on company parameters read through
 * GerenciadorParametros. The allocation and employee lookups run through modal windows that write
 * their results back into the item's child collections.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using Cash.VendaRalritor;
using Titanium;
using Titanium.Cadastro.Funcionarios;
using Titanium.Controles;
using Titanium.Utilitarios;
using ItemCaixaCombinacao = Titanium.Controles.ItemCaixaCombinacao;

namespace Cash.Movimento.CaixaDiario
{
    public partial class GridDetalheCaixaDiario : UserControl, IDetalheGrid
    {
        public Enum PermissaoTela => Permissoes.Cash_Movimento_CaixaDiarioTL;
        /// <summary>
        /// Shared with DetalheCaixaDiario, so selection and new-item state here and in the hosting
        /// screen are one and the same.
        /// </summary>
        BindingListCollectionView View;
        private readonly CashEntidades Contexto;
        private List<string> _erroscadastroRegistro;
        public List<string> ErrosValidacao { get => _erroscadastroRegistro; set => _erroscadastroRegistro = value; }
        public UIElement PrimeiroCampo => data_emissaoTextBox;
        public BindingListCollectionView ViewAtual => View;
        public Panel ContainerCampos => camposGrid;

        public GridDetalheCaixaDiario(CashEntidades contexto)
        {
            Contexto = contexto;
            ErrosValidacao = new List<string>();
            InitializeComponent();
            // Read after InitializeComponent so the view exists before the XAML controls bind to
            // the current item.
            View = DetalheCaixaDiario.View;            
            var itemAtual = View.CurrentItem as cash_caixa_diario;
            DataContext = itemAtual;
        }

        /// <summary>
        /// Sets button and panel visibility for an existing entry; for a new entry only the
        /// collapses and the manual-mode switch apply.
        /// </summary>
        private void GridDetalheCaixaDiario_OnLoaded(object sender, RoutedEventArgs e)
        {
            rateioCaixaManualButton.Visibility = rateioButton.Visibility = Visibility.Collapsed;
            if (!View.IsAddingNew && View.CurrentItem != null)
            {
                var itemAtual = View.CurrentItem as cash_caixa_diario;
                // The origin type is padded to two digits and searched in the literal list, so
                // origin 3 becomes "03", is not found, and the allocation button shows.
                if (!"01_02_05_10_13_14_15_16".Contains(itemAtual.tipo_origem_movimento.ToString().PadLeft(2, '0')))
                    rateioButton.Visibility = Visibility.Visible;
                // A sale is linked either directly by this cash entry or indirectly through its
                // receipt's receivable; the second lookup runs only when the first fails and a
                // receipt code is set.
                var visualizavel = Contexto.ralritor_venda_parcela.Any(p => p.codi_caixa_diario == itemAtual.codi_caixa_diario);
                if (!visualizavel &&
                    !Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_conta_receber_recebimento))
                {
                    var recebimento = Contexto.cash_conta_receber_recebimento.FirstOrDefault(p => p.codi_conta_receber_recebimento == itemAtual.codi_conta_receber_recebimento);
                    if (recebimento != null)
                        visualizavel = Contexto.ralritor_venda_parcela.Any(p =>
                            p.codi_conta_receber == recebimento.codi_conta_receber);
                }
                if (!visualizavel)
                    visualizaVendaButton.Visibility = Visibility.Collapsed;
                // Outgoing entries that don't debit an employee hide the employee block;
                // otherwise, in manual mode, the manual allocation button appears only when the
                // entry's cash/bank account requires it.
                if (itemAtual.tipo_movimento == "S" && !itemAtual.stat_debita_ficha_funcionario)
                    funcionarioDebitoStackPanel.Visibility = Visibility.Collapsed;
                else if (ListaCaixaDiario.CaixaLancamentoManual)
                {
                    var itemAtualCaixacontrole = itemAtual.cash_caixa_diario_controle.cash_banco_caixa;
                    if (itemAtualCaixacontrole.exig_rateio_entrada_caixa_manual) rateioCaixaManualButton.Visibility = Visibility.Visible;
                }
            }
            origemLanctoCaixaManualStackPanel.Visibility = Visibility.Collapsed;
            // Manual mode swaps the origin panel for its manual variant and hides the allocation
            // button even when the origin check above made it visible.
            if (ListaCaixaDiario.CaixaLancamentoManual)
            {
                origemLanctoStackPanel.Visibility = rateioButton.Visibility = Visibility.Collapsed;
                origemLanctoCaixaManualStackPanel.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Adds a new entry to the shared view with defaults: the current control, today, modality
        /// 1, incoming ("E") and origin TROCO_ABERTURA_CAIXA.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            var itemAtual = (cash_caixa_diario)View.AddNew();
            itemAtual.codi_caixa_diario_controle = SelecaoFiltroCaixaDiario.CodigoCaixaDiarioControleAtual;
            itemAtual.data_movimento = DateTime.Today;
            itemAtual.codi_modalidade = 1;
            itemAtual.tipo_movimento = "E";
            itemAtual.tipo_origem_movimento = (short)TipoCaixaDiario.TROCO_ABERTURA_CAIXA;
            debitoFuncionarioStackPanel.Visibility = Visibility.Hidden;
            // With the single-day parameter set to "S", the movement date comes from the cash
            // control record instead of today, and the date field is later made read-only by
            // AoAlterarOuIncluir.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CAIXA_DIARIO_COM_DIA_UNICO_SN) == "S")
            {
                var controle =
                    Contexto.cash_caixa_diario_controle.FirstOrDefault(p =>
                        p.codi_caixa_diario_controle == itemAtual.codi_caixa_diario_controle);
                if (controle != null)
                    itemAtual.data_movimento = controle.data_movimento;
                // Simulates a Tab key press, moving keyboard focus onward from the focused
                // control.
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            }
            DetalheCaixaDiario.View.MoveCurrentTo(itemAtual);
            
            DataContext = itemAtual;
            // Focus is deferred until the first field becomes visible, since it can't take focus
            // while hidden.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        /// <summary>
        /// Returns false to stop the save, showing a message and focusing the offending field;
        /// checks run in order and stop at the first failure.
        /// </summary>
        public bool AntesDeGravar()
        {
            var trocoAbertura = 1;
            var itemAtual = View.CurrentItem as cash_caixa_diario;
            // AsNoTracking queries the database, so it finds only stored, non-reversed (estorno 0)
            // incoming opening-change entries in the same control, excluding this entry so editing
            // an existing one passes.
            var retorno = Contexto.cash_caixa_diario.AsNoTracking().Any(p =>
                p.codi_caixa_diario_controle == itemAtual.codi_caixa_diario_controle &&
                p.codi_caixa_diario != itemAtual.codi_caixa_diario &&
                p.tipo_movimento == "E" &&
                p.tipo_origem_movimento == trocoAbertura &&
                p.codi_caixa_diario_estorno == 0);
            if (itemAtual.tipo_origem_movimento == trocoAbertura && retorno)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, este Caixa já Possui um Lançamento de Troco.", CorFundo.Vermelho);
                return false;
            }
            // Negative values are always rejected; zero is allowed only in manual mode.
            if (itemAtual.valo_movimento < 0 || (itemAtual.valo_movimento == 0 && !(ListaCaixaDiario.CaixaLancamentoManual)))
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, O valor do lançamento deve ser MAIOR que 0,00. Por favor, corrija.", CorFundo.Vermelho);
                valorMovimentoTextBox.Focus();
                return false;
            }
            // A null history counts as empty, so it fails the minimum of 10 characters.
            if (ListaCaixaDiario.CaixaLancamentoManual && (itemAtual.hist_movimento??"").Length < 10)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, informe o Histórico/Observações Complementares (pelo menos 10 letras).", CorFundo.Vermelho);
                historicoTextBox.Focus();
                return false;
            }
            if (ListaCaixaDiario.CaixaLancamentoManual && GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_modalidade) && !GerenciadorObjetos.EstaNuloOuZero(itemAtual.valo_movimento))
            {
                MensagemAlerta.Exibe(
                    $"{Login.UsuarioRegistrado.nome_usuario}, selecione a Forma de Pagamento.",
                    CorFundo.Vermelho);
                meioDePagamentoComboBox.Focus();
                return false;
            }

            // A past date needs confirmation only when the single-day parameter isn't "S", because
            // in that mode the date comes from the control record.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_UTILIZA_CAIXA_DIARIO_COM_DIA_UNICO_SN) != "S" &&
                itemAtual.data_movimento < DateTime.Today)
            {
                var res = MessageBox.Show("ATENÇÃO: A data do lançamento é diferente da data atual. Confirma esse lançamento?", "Confirmação",
                    MessageBoxButton.YesNo);
                if (res != MessageBoxResult.Yes)
                {
                    data_emissaoTextBox.Focus();
                    return false;
                }
            }
            // The employee-debit panel is Hidden for new entries and is set by the movement type,
            // so a checked flag behind a non-visible panel is cleared here.
            if (debitoFuncionarioStackPanel.Visibility != Visibility.Visible) itemAtual.stat_debita_ficha_funcionario = false;
            if (itemAtual.stat_debita_ficha_funcionario)
            {
                if (funcionarioDebitoComboBox.SelectedValue == null)
                {
                    MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, selecione corretamente o Funcionário.", CorFundo.Vermelho);
                    funcionarioDebitoComboBox.Focus();
                    return false;
                }
                // If the text doesn't parse, dataFicha is DateTime.MinValue, so any movement date
                // is later and the check below rejects the entry.
                DateTime.TryParse(dataDebitoFuncionarioTextBox.Text, out var dataFicha);
                if (itemAtual.data_movimento > dataFicha)
                {
                    MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, a Data do débito na Ficha do Funcionário não pode ser anterior ao lançamento na Conta Corrente, verifique.", CorFundo.Vermelho);
                    dataDebitoFuncionarioTextBox.Focus();
                    return false;
                }
                // When no payroll event numbered 10 exists, the row gets event code 0.
                var eventoDebitoFunc = Contexto.cash_evento_folha_pagamento.FirstOrDefault(p => p.nume_evento == 10);
                // The entry keeps at most one payroll row in use: the first is reused and
                // overwritten, otherwise a new one is created and attached.
                var fichaFuncionario = itemAtual.cash_folha_pagamento.FirstOrDefault();
                var novoFicha = false;
                if (fichaFuncionario == null)
                {
                    fichaFuncionario = new cash_folha_pagamento();
                    novoFicha = true;
                }
                fichaFuncionario.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
                // The combo's selected value must be a short-compatible number, as short.Parse
                // throws otherwise.
                fichaFuncionario.codi_funcionario = short.Parse(funcionarioDebitoComboBox.SelectedValue.ToString());
                fichaFuncionario.data_lancamento = dataFicha;
                fichaFuncionario.hist_lancamento = itemAtual.hist_movimento;
                fichaFuncionario.tipo_provento_desconto = "D";
                fichaFuncionario.valo_lancamento = itemAtual.valo_movimento;
                fichaFuncionario.data_documento = itemAtual.data_movimento;
                fichaFuncionario.nume_documento = itemAtual.nume_documento;
                fichaFuncionario.codi_evento = eventoDebitoFunc?.codi_evento ?? 0;
                if (novoFicha) itemAtual.cash_folha_pagamento.Add(fichaFuncionario);
            }
            else
            {
                // Without the debit, any existing payroll row is detached from the entry and also
                // marked for deletion in the context.
                var fichaFuncionario = itemAtual.cash_folha_pagamento.FirstOrDefault();
                if (fichaFuncionario != null)
                {
                    itemAtual.cash_folha_pagamento.Remove(fichaFuncionario);
                    Contexto.cash_folha_pagamento.DeleteObject(fichaFuncionario);
                }
            }
            // A null modality counts as 1, so only modality 2 or more sets the flag; modality 3,
            // for example, gives true.
            itemAtual.stat_nao_altera_saldo = (itemAtual.codi_modalidade??1) > 1; 
            // Incoming manual entries whose cash/bank account requires allocation can only be
            // saved once the allocation dialog succeeds.
            if (ListaCaixaDiario.CaixaLancamentoManual && itemAtual.tipo_movimento=="E")
            {
                var caixaDiario = Contexto.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == SelecaoFiltroCaixaDiario.CodigoBancoCaixaDiarioAtual);
                if (caixaDiario.exig_rateio_entrada_caixa_manual)
                {
                    var selecao = new SelecaoRateioCaixaManual(Window.GetWindow(this), Contexto, itemAtual, caixaDiario, caixaDiario.desc_rateio_entrada_caixa_manual);
                    bool rateioOk = false;
                    // The handler adds allocations with a positive value, then detaches from the
                    // entry any allocation the dialog no longer lists; unlike the button handler,
                    // nothing is deleted or saved here.
                    selecao.SelecaoSucesso += (s, args) =>
                    {
                        foreach (var item in
                            selecao.Rateios.Where(p => p.valo_rateio >0))
                            itemAtual.cash_caixa_diario_manual_rateio.Add(item);
                        foreach (var itemCaixaDiarioRateio in itemAtual.cash_caixa_diario_manual_rateio.ToList())
                        {
                            if (!selecao.Rateios.ToList().Exists(p =>
                                p.codi_caixa_diario_manual_rateio == itemCaixaDiarioRateio
                                    .codi_caixa_diario_manual_rateio))
                            {
                                itemAtual.cash_caixa_diario_manual_rateio.Remove(itemCaixaDiarioRateio);
                            }
                        }
                        selecao.Close();
                        rateioOk = true;
                    };
                    // ShowDialog blocks until the dialog closes, so rateioOk is false when it is
                    // closed without SelecaoSucesso firing.
                    selecao.ShowDialog();                    
                    return rateioOk;
                }
            }
            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            var itemAtual = View.CurrentItem as cash_caixa_diario;
            if (isInsercao)
            {
                // After an insert outside manual mode, origins not in this list open the
                // allocation dialog; origin 3 pads to "03", is not found, and the dialog opens.
                if (!"01_02_05_10_13_15".Contains(itemAtual.tipo_origem_movimento.ToString().PadLeft(2, '0')) && !ListaCaixaDiario.CaixaLancamentoManual)                
                    RateiosButtonOnClick(null, null);
            }
            return true;
        }

        public void AlteracaoEncerrada()
        {
            // Undoes the lock AoAlterarOuIncluir applies to opening-change entries.
            tipoOrigemMovimentoComboBox.IsEnabled = tipoMovimentoComboBox.IsEnabled = true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            // Opening-change entries can't have their movement type or origin changed while being
            // edited.
            if ((View.CurrentItem as cash_caixa_diario)?.tipo_origem_movimento==(short)TipoCaixaDiario.TROCO_ABERTURA_CAIXA)
            {
                tipoOrigemMovimentoComboBox.IsEnabled = tipoMovimentoComboBox.IsEnabled = false;
            }
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CAIXA_DIARIO_COM_DIA_UNICO_SN) == "S")
                data_emissaoTextBox.IsReadOnly = true;
            return true;
        }

        /// <summary>
        /// Edits the manual allocations of an already saved entry and saves immediately through
        /// Contexto.SaveChanges, separate from the form's own save.
        /// </summary>
        private void RateioCaixaManualButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            var itemAtual = View.CurrentItem as cash_caixa_diario;
            var itemAtualCaixacontrole = itemAtual.cash_caixa_diario_controle.cash_banco_caixa;
            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.valo_movimento))
            {
                MensagemAlerta.Exibe("Esse lançamento não possui Valor.", CorFundo.Laranja);
                return;
            }
            var selecao = new SelecaoRateioCaixaManual(Window.GetWindow(this), Contexto, itemAtual, itemAtualCaixacontrole, itemAtual.cash_caixa_diario_controle.cash_banco_caixa.desc_rateio_entrada_caixa_manual);
            selecao.SelecaoSucesso += (s, args) =>
            {
                foreach (var item in
                    selecao.Rateios.Where(p => p.valo_rateio > 0))
                    itemAtual.cash_caixa_diario_manual_rateio.Add(item);
                foreach (var itemCaixaDiarioRateio in itemAtual.cash_caixa_diario_manual_rateio.ToList())
                {
                    // Allocations missing from the dialog's list are both deleted in the context
                    // and removed from the entry, so SaveChanges removes them from the database.
                    if (!selecao.Rateios.ToList().Exists(p =>
                        p.codi_caixa_diario_manual_rateio == itemCaixaDiarioRateio.codi_caixa_diario_manual_rateio))
                    {
                        Contexto.cash_caixa_diario_manual_rateio.DeleteObject(itemCaixaDiarioRateio);
                        itemAtual.cash_caixa_diario_manual_rateio.Remove(itemCaixaDiarioRateio);
                    }
                }
                Contexto.SaveChanges();
                selecao.Close();
            };
            selecao.ShowDialog();
        }

        /// <summary>
        /// Same add, remove and save flow as the manual allocation handler, applied to the regular
        /// allocation collection through SelecaoRateio.
        /// </summary>
        private void RateiosButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            var itemAtual = View.CurrentItem as cash_caixa_diario;
            var selecao = new SelecaoRateio(Window.GetWindow(this), itemAtual);
            selecao.SelecaoSucesso += (s, args) =>
            {
                foreach (var item in
                    selecao.Rateios.Where(p => p.valo_rateio > 0))
                    itemAtual.cash_caixa_diario_rateio.Add(item);
                foreach (var itemCaixaDiarioRateio in itemAtual.cash_caixa_diario_rateio.ToList())
                {
                    if (!selecao.Rateios.ToList().Exists(p =>
                        p.codi_caixa_diario_rateio == itemCaixaDiarioRateio.codi_caixa_diario_rateio))
                    {
                        Contexto.cash_caixa_diario_rateio.DeleteObject(itemCaixaDiarioRateio);
                        itemAtual.cash_caixa_diario_rateio.Remove(itemCaixaDiarioRateio);
                    }
                }
                Contexto.SaveChanges();
                selecao.Close();
            };
            selecao.ShowDialog();
        }

        #region CONTROLES TELA
        /// <summary>
        /// Rebuilds the origin options for the selected movement type. It also runs when the value
        /// field loses focus and can fire while the XAML is still loading, so the control null
        /// check guards that early call.
        /// </summary>
        private void tipoMovimentoComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (tipoOrigemMovimentoComboBox != null)
            {
                // The first movement-type item, and any type in manual mode, hides the
                // employee-debit panel.
                debitoFuncionarioStackPanel.Visibility = tipoMovimentoComboBox.SelectedIndex > 0 && !ListaCaixaDiario.CaixaLancamentoManual
                    ? Visibility.Visible
                    : Visibility.Hidden;

                var itemAtual = View.CurrentItem as cash_caixa_diario;
                if (itemAtual==null) return;
                funcionarioDebitoStackPanel.Visibility = itemAtual.stat_debita_ficha_funcionario
                        ? Visibility.Visible
                        : Visibility.Collapsed;

                // Falls back to the item's own type when the combo has no selection yet.
                var tipoMov = (tipoMovimentoComboBox.SelectedValue == null)
                    ? itemAtual.tipo_movimento
                    : tipoMovimentoComboBox.SelectedValue.ToString();
                // When the enclosing detail's save button isn't visible, the option lists are left
                // unchanged.
                if ((TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility != Visibility.Visible) ||
                    string.IsNullOrEmpty(tipoMov))
                    return;

                // The current origin is saved before replacing ItemsSource, which clears the
                // selection, and restored afterwards; a value absent from the new list leaves the
                // selection empty.
                var tipoOpe = tipoOrigemMovimentoComboBox.SelectedValue;
                var tipoOpeLista = new List<ItemCaixaCombinacao>();
                if (tipoMov == "E")
                {
                    // Manual mode offers only key 23; otherwise key 1 is always offered and keys
                    // 15 and 23 depend on company parameters.
                    if (ListaCaixaDiario.CaixaLancamentoManual) tipoOpeLista.Add(new ItemCaixaCombinacao { chaveNumerica = 23, texto = @"Entrada/Lançto.Manual" });
                    else
                    {
                        tipoOpeLista.Add(new ItemCaixaCombinacao { chaveNumerica = 1, texto = @"Troco/Abertura do Caixa" });
                        if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_SUPRIMENTO_E_SANGRIA_NO_CAIXA_DIARIO_SN)==@"S")
                            tipoOpeLista.Add(new ItemCaixaCombinacao { chaveNumerica = 15, texto = @"Suprimento de Caixa" });
                        if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_OUTRAS_ENTRADAS_LANCTO_MANUAL_NO_CAIXA_DIARIO_SN) == @"S")
                            tipoOpeLista.Add(new ItemCaixaCombinacao { chaveNumerica = 23, texto = @"Entrada/Lançto.Manual" });
                    }
                }
                else
                {
                    // Outgoing entries always offer key 3, with key 2 only when the
                    // supply/withdrawal parameter is "S".
                    if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_SUPRIMENTO_E_SANGRIA_NO_CAIXA_DIARIO_SN) == @"S")
                        tipoOpeLista.Add(new ItemCaixaCombinacao { chaveNumerica = 2, texto = @"Sangria/Remessa de Caixa" });
                    tipoOpeLista.Add(new ItemCaixaCombinacao { chaveNumerica = 3, texto = @"Pagamento SEM PROVISÃO" });
                }

                // Both origin combos share one list, so the manual and regular origin panels show
                // the same options.
                tipoOrigemLanctoManualComboBox.ItemsSource = tipoOpeLista;
                tipoOrigemMovimentoComboBox.ItemsSource = tipoOpeLista;

                tipoOrigemMovimentoComboBox.SelectedValue = tipoOrigemLanctoManualComboBox.SelectedValue= tipoOpe;

                // The payment-method combo can be edited only for incoming entries.
                meioDePagamentoComboBox.defineEditavel(tipoMov == "E");
            }
        }

        private void valorMovimentoTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Re-runs the type handler with null arguments to refresh visibility and options after
            // the value changes.
            tipoMovimentoComboBox_SelectionChanged(null, null);
        }
        #endregion

        private void visualizarVendaButtonOnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as cash_caixa_diario;
            // Same two-step lookup as OnLoaded: first by cash entry, then through the receipt's
            // receivable.
            var venda = Contexto.ralritor_venda_parcela.FirstOrDefault(p => p.codi_caixa_diario == itemAtual.codi_caixa_diario);
            if (venda == null)
            {
                if (
                    Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(itemAtual
                        .codi_conta_receber_recebimento))
                    return;
                var recebimento = Contexto.cash_conta_receber_recebimento.FirstOrDefault(p => p.codi_conta_receber_recebimento == itemAtual.codi_conta_receber_recebimento);
                if (recebimento != null)
                    venda = Contexto.ralritor_venda_parcela.FirstOrDefault(p =>
                        p.codi_conta_receber == recebimento.codi_conta_receber);
            }
            // Nothing opens when neither lookup finds a sale.
            if (venda != null)
                GridDetalheVendaRalritor.CarregaExibeVendaRalritor((int) venda.codi_venda, Contexto, Window.GetWindow(this));
        }

        #region FUNCIONÁRIO  

        /// <summary>
        /// Loads employees whose status isn't "D", with the list's last option driven by the
        /// employees-equal-clients parameter.
        /// </summary>
        private void debitaFuncionarioCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (funcionarioDebitoStackPanel != null) funcionarioDebitoStackPanel.Visibility = Visibility.Visible;
            funcionarioDebitoComboBox.ItemsSource = new FuncionariosItem(p => p.stat_funcionario != "D", "",
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Titanium.Parametros.E_PERMITE_FUNCIONARIOS_CLIENTES_IGUAIS_SN) != "S").ListaItens;
            // The movement date is copied as the default debit date, which passes the
            // AntesDeGravar rule that the debit can't be earlier than the entry.
            dataDebitoFuncionarioTextBox.Text = data_emissaoTextBox.Text;
        }

        private void debitaFuncionarioCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (funcionarioDebitoStackPanel != null) funcionarioDebitoStackPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Opens the employee list as a modal popup that returns its selection directly into
        /// funcionarioDebitoComboBox.
        /// </summary>
        private void funcionarioDebitoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var popListagem = new ListaFuncionarios();
            popListagem.ListaBaseTela.AbertaComoPopup = true;
            popListagem.ListaBaseTela.ComboBoxRetornoPesquisa = funcionarioDebitoComboBox;
            popListagem.ListaBaseTela.TipoComboBoxItem = typeof(FuncionariosItem);
            var popWindow = new Popup(popListagem, Window.GetWindow(this));
            popWindow.ShowDialog();
        }
        #endregion

    }
}
