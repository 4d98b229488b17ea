/*
 * Edits a single own-cheque record (cash_cheque_proprio) in a detail panel and implements the
 * IDetalheGrid hooks that a host screen calls around inserting, saving and cancelling. The shared
 * CashEntidades context and the current item of a view owned by DetalheChequesEmitidos hold all
 * state, so every handler reads and writes View.CurrentItem. InicializaNovo fills defaults for a
 * new cheque, and AntesDeGravar validates it, forces a modal cost-split (rateio) dialog, resolves
 * the payee name and advances the account's next cheque number. Other handlers toggle payee inputs
 * by payee type, open search popups and keep the cheque value non-negative.
 */
using Cash.Utilitarios;
using MouseKeyboardLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Cash.Cadastro.Financeiro.EmitenteCheque;
using Titanium;
using Titanium.Cadastro.Funcionarios;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ChequesEmitidos
{
    /// <summary>
    /// Lógica interna para GridDetalheChequesEmitidos.xaml
    /// </summary>
    public partial class GridDetalheChequesEmitidos : IDetalheGrid
    {
        /// <summary>
        /// Assigned from DetalheChequesEmitidos.View in the constructor, after InitializeComponent,
        /// so it is still null while the XAML is being built.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Shared entity context: added, deleted and modified objects here are persisted by whoever
        /// calls SaveChanges on it.
        /// </summary>
        private CashEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Cash_Movimento_ChequesPropriosTL; }
        }

        public List<string> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual => View;

        public Panel ContainerCampos => camposGrid;

        public UIElement PrimeiroCampo => emitenteComboBox;

        public GridDetalheChequesEmitidos(CashEntidades contexto, BindingListCollectionView view)
        {
            // Set before InitializeComponent so the XAML bindings find their source as soon as
            // they are created.
            DataContext = contexto.cash_cheque_proprio;

            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            
            // View is taken from DetalheChequesEmitidos, and the view passed to the constructor
            // is not used. Each instance keeps its own.
            View = DetalheChequesEmitidos.View;

            var itemAtual = View.CurrentItem as cash_cheque_proprio;
            // Hides the rateio button for an existing cheque that is the origin of a
            // current-account transfer.
            if (itemAtual != null)
                if (Contexto.cash_conta_corrente_transferencia.Any(p => p.codi_cheque_proprio_origem == itemAtual.codi_cheque_proprio))
                    rateioButton.Visibility = Visibility.Collapsed;

            // Lists only employees with a positive code; the third argument is true unless the
            // company parameter PermiteFuncionarioDuplicado is "S".
            funcionarioComboBox.ItemsSource = new FuncionariosItem(p => p.codi_funcionario > 0, "", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.PermiteFuncionarioDuplicado) != "S").ListaItens;
            // Only active relationships whose type string contains "F", matching the 'F' passed to
            // ListaRelacionamentos in the search popup.
            relacionamentoComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F") && p.stat_ativo, "").ListaItens;
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew appends the new cheque to the shared view and makes it the current item,
            // which every later handler relies on.
            var itemAtual = (cash_cheque_proprio)View.AddNew();
            itemAtual.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            itemAtual.data_emissao = itemAtual.data_vencimento = DateTime.Today;
            itemAtual.valo_cheque_proprio = 0;
            // When the filter screen has a bank account chosen, the new cheque is tied to it, its
            // number is pre-filled from that account and the account combo is locked.
            if (SelecaoFiltroChequesEmitidos.ContaBancariaAtual > 0)
            {
                itemAtual.codi_banco_caixa = SelecaoFiltroChequesEmitidos.ContaBancariaAtual;
                // Called directly because setting the property in code does not raise the combo's
                // SourceUpdated event.
                ContasBancoComboBox_OnSourceUpdated(null, null);
                bancoCaixaComboBox.defineEditavel(false);
            }

            // Focus is deferred until the first field becomes visible; calling Focus on a hidden
            // element does nothing.
            PrimeiroCampo.IsVisibleChanged += delegate
            {
                PrimeiroCampo.Focus();
            };

            // Simulates a real Return key press at OS level, so it is delivered to whatever
            // element has keyboard focus at that moment.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
        }

        public bool AntesDeGravar()
        {
            // Checked first; a value of 0,00 or less stops the save before any database query or
            // dialog runs.
            if ((View.CurrentItem as cash_cheque_proprio).valo_cheque_proprio <= 0)
            {
                MensagemAlerta.Exibe(string.Concat(Login.UsuarioRegistrado.nome_usuario, ", O valor do cheque não pode ser negativo ou 0,00. Por favor, verifique."), CorFundo.Erro);
                valorChequeTextBox.Focus();
                return false;
            }

            var chequeAtual = View.CurrentItem as cash_cheque_proprio;

            var contextChequeProprio = Contexto.cash_cheque_proprio.ToList();

            // A cheque number must be unique per bank account; the current cheque is excluded by
            // its own code so re-saving an existing record is allowed.
            if (contextChequeProprio.Any(p =>
                    p.codi_banco_caixa == chequeAtual.codi_banco_caixa &&
                    p.nume_cheque_proprio == chequeAtual.nume_cheque_proprio &&
                    p.codi_cheque_proprio != chequeAtual.codi_cheque_proprio))
            {
                MensagemAlerta.Exibe(String.Concat(Login.UsuarioRegistrado.nome_usuario, ", Já existe um cheque de mesmo número e mesma conta lançado. Por favor, verifique."), CorFundo.Erro);
                bancoCaixaComboBox.Focus();
                return false;
            }

            // The save cannot finish without the cost-split dialog; ShowDialog blocks, so
            // rateadoSucesso is only true if SelecaoSucesso fired before the window closed.
            var selecao = new SelecaoRateio(Window.GetWindow(this), View.CurrentItem as cash_cheque_proprio);

            var rateadoSucesso = false;

            selecao.SelecaoSucesso += delegate
            {
                // Only splits with a positive amount are attached to the cheque.
                foreach (var p in selecao.Rateios.Where(p => p.valo_rateio > 0))
                    (View.CurrentItem as cash_cheque_proprio).cash_cheque_proprio_rateio.Add(p);

                // Then any split already on the cheque that is not in the dialog's result is
                // deleted from the context and detached; ToList takes a copy so the collection can
                // be changed while looping.
                foreach (var geralChequeProprioRateio in (View.CurrentItem as cash_cheque_proprio).cash_cheque_proprio_rateio.ToList())
                    if (!selecao.Rateios.ToList().Exists(p => p.codi_cheque_proprio_rateio == geralChequeProprioRateio.codi_cheque_proprio_rateio))
                    {
                        Contexto.cash_cheque_proprio_rateio.DeleteObject(geralChequeProprioRateio);
                        (View.CurrentItem as cash_cheque_proprio).cash_cheque_proprio_rateio.Remove(geralChequeProprioRateio);
                    }

                selecao.Close();
                rateadoSucesso = true;
            };
            selecao.ShowDialog();

            if (!rateadoSucesso)
            {
                MensagemAlerta.Exibe("O rateio não foi concluído. É necessário concluir o rateio antes de salvar a conta corrente.", CorFundo.Erro);
                valorChequeTextBox.Focus();
                return false;
            }

            // For employee and partner payees, the stored name is refreshed from the chosen record
            // at save time. For "N" the typed name is kept. When no matching record is found, the
            // save is refused with a message.
            switch (chequeAtual.tipo_favorecido)
            {
                case "U":
                    var funcionario = Contexto.geral_funcionario.FirstOrDefault(p => p.codi_funcionario == chequeAtual.codi_funcionario);
                    if (funcionario == null)
                    {
                        MensagemAlerta.Exibe(string.Concat(Login.UsuarioRegistrado.nome_usuario, ", É necessário selecionar o funcionário favorecido. Por favor, verifique."), CorFundo.Erro);
                        funcionarioComboBox.Focus();
                        return false;
                    }
                    chequeAtual.nome_favorecido = funcionario.nome_funcionario;
                    break;
                case "R":
                    var relacionamento = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == chequeAtual.codi_relacionamento);
                    if (relacionamento == null)
                    {
                        MensagemAlerta.Exibe(string.Concat(Login.UsuarioRegistrado.nome_usuario, ", É necessário selecionar o relacionamento favorecido. Por favor, verifique."), CorFundo.Erro);
                        relacionamentoComboBox.Focus();
                        return false;
                    }
                    chequeAtual.nome_favorecido = relacionamento.nome_razao_social;
                    break;
            }
            // First throws if no account matches the cheque's codi_banco_caixa.
            var cashBancoCaixa = Contexto.cash_banco_caixa.First(p => p.codi_banco_caixa == chequeAtual.codi_banco_caixa);
            var chequeProximo = cashBancoCaixa.nume_cheque_proximo;
            var chequePropio = chequeAtual.nume_cheque_proprio;

            // Advances the account's counter only when this cheque reaches or passes it: next 100
            // and cheque 105 gives 106; cheque 98 leaves it at 100. If either number is null,
            // nothing changes.
            if (chequeProximo <= chequePropio && chequeProximo != null && chequePropio != null)
                cashBancoCaixa.nume_cheque_proximo = chequeAtual.nume_cheque_proprio + 1;

            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            // Returns false on every call, whatever isInsercao or item is.
            return false;
        }

        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
            
        }

        private void RateiosButtonOnClick(object sender, RoutedEventArgs e)
        {
            // The text boxes' read-only state serves as the edit-mode flag; splits can only be
            // edited when the record is not being edited.
            if (!dataEmissaoTextBox.IsReadOnly)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário sair do modo de edição para concluir essa ação.", CorFundo.Alerta);
                return;
            }

            if (!valorChequeTextBox.IsReadOnly)
            {
                MensagemAlerta.Exibe("Para efetuar rateios, é necessário sair do modo de alteração, gravando ou cancelando as alterações efetuadas.", CorFundo.Alerta);
                valorChequeTextBox.Focus();
                return;
            }

            // Same add-then-prune logic as in AntesDeGravar, but here SaveChanges runs at once,
            // because no record save follows.
            var selecao = new SelecaoRateio(Window.GetWindow(this), View.CurrentItem as cash_cheque_proprio);
            selecao.SelecaoSucesso += delegate
            {
                foreach (var p in selecao.Rateios.Where(p => p.valo_rateio > 0))
                {
                    (View.CurrentItem as cash_cheque_proprio).cash_cheque_proprio_rateio.Add(p);
                }

                foreach (var geralChequeProprioRateio in (View.CurrentItem as cash_cheque_proprio).cash_cheque_proprio_rateio.ToList())
                {
                    if (selecao.Rateios.ToList().Exists(p => p.codi_cheque_proprio_rateio == geralChequeProprioRateio.codi_cheque_proprio_rateio)) continue;
                    Contexto.cash_cheque_proprio_rateio.DeleteObject(geralChequeProprioRateio);
                    (View.CurrentItem as cash_cheque_proprio).cash_cheque_proprio_rateio.Remove(geralChequeProprioRateio);
                }
                Contexto.SaveChanges();
                selecao.Close();
            };
            selecao.ShowDialog();
        }

        private void ValorChequeTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            decimal valorCheque = 0;
            // A negative value is stored as its absolute value, e.g. "-50" becomes 50; text that
            // does not parse is ignored.
            if (Decimal.TryParse(valorChequeTextBox.Text, out valorCheque))
                if (valorCheque < 0)
                    (View.CurrentItem as cash_cheque_proprio).valo_cheque_proprio = (valorCheque * -1);
        }

        private void ContasBancoPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Opens the bank account list as a modal popup; the chosen record is returned into
            // bancoCaixaComboBox as a BancoCaixaItem.
            var popupCont = new Cadastro.BancosCaixa.ListaBancosCaixa { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = bancoCaixaComboBox, TipoComboBoxItem = typeof(BancoCaixaItem) } };
            new Popup(popupCont, Window.GetWindow(this)).ShowDialog();
        }

        private void FuncionarioPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // Same popup pattern for employees, returning into funcionarioComboBox.
            var popupCont = new ListaFuncionarios { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = funcionarioComboBox, TipoComboBoxItem = typeof(FuncionariosItem) } };
            new Popup(popupCont, Window.GetWindow(this)).ShowDialog();
        }

        private void RelacionamentoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // Relationship search limited with 'F', returning into relacionamentoComboBox.
            var popupCont = new ListaRelacionamentos('F') { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = relacionamentoComboBox, TipoComboBoxItem = typeof(RelacionamentosItem) } };
            new Popup(popupCont, Window.GetWindow(this)).ShowDialog();
        }

        private void TipoFavorecidoComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guards against calls made while InitializeComponent is still running, when View and
            // later controls do not exist yet.
            if (View == null || relacionamentoComboBox == null) return;
            if (e.AddedItems.Count == 0) return;
            var item = e.AddedItems[0];
            // "R" shows the relationship picker, "N" a free-text name, "U" the employee picker;
            // any other key leaves visibility as it was.
            switch ((item as ItemCaixaCombinacao).chaveCaractere)
            {
                case "R":
                    relacionamentoComboBox.Visibility = relacionamentoPesquisaButton.Visibility = Visibility.Visible;
                    nome_favorecidoTextBox.Visibility = funcionarioComboBox.Visibility = funcionarioPesquisaButton.Visibility = Visibility.Collapsed;
                    break;
                case "N":
                    relacionamentoComboBox.Visibility = funcionarioComboBox.Visibility = funcionarioPesquisaButton.Visibility = relacionamentoPesquisaButton.Visibility = Visibility.Collapsed;
                    nome_favorecidoTextBox.Visibility = Visibility.Visible;
                    break;
                case "U":
                    funcionarioComboBox.Visibility = funcionarioPesquisaButton.Visibility = Visibility.Visible;
                    nome_favorecidoTextBox.Visibility = relacionamentoComboBox.Visibility = relacionamentoPesquisaButton.Visibility = Visibility.Collapsed;
                    break;
            }
        }
        
        private void ContasBancoComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Whenever the account binding updates, the cheque number is overwritten with that
            // account's nume_cheque_proximo, replacing any number already typed.
            if ((View.CurrentItem as cash_cheque_proprio).codi_banco_caixa != null)
            {
                var codigoBanco = (View.CurrentItem as cash_cheque_proprio).codi_banco_caixa;
                // First throws if the selected account code is not found in the context.
                var cashBancoCaixa = Contexto.cash_banco_caixa.First(p => p.codi_banco_caixa == codigoBanco);
                (View.CurrentItem as cash_cheque_proprio).nume_cheque_proprio = cashBancoCaixa.nume_cheque_proximo;
            }
        }

        private void GridDetalheChequesEmitidos_OnLoaded(object sender, RoutedEventArgs e)
        {
            var chequeAtual = View.CurrentItem as cash_cheque_proprio;
            // The "cancelled" label stays visible only for cancelled cheques.
            if (!TrataBooleano.EhVerdadeiro(chequeAtual.stat_cancelado))
                canceladoLabel.Visibility = Visibility.Collapsed;
            // The "printed" label stays visible only when the cheque is both printed and
            // cancelled.
            if (!TrataBooleano.EhVerdadeiro(chequeAtual.stat_impresso) || !TrataBooleano.EhVerdadeiro(chequeAtual.stat_cancelado))
                impressoLabel.Visibility = Visibility.Collapsed;
        }

        private void EmitentePesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // Emitter search popup, returning the chosen record into emitenteComboBox as an
            // EmitenteChequeItem.
            var popupCont = new ListaEmitenteCheque { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = emitenteComboBox, TipoComboBoxItem = typeof(EmitenteChequeItem) } };
            new Popup(popupCont, Window.GetWindow(this)).ShowDialog();
        }

        private void nome_favorecidoTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            
        }
    }
}
