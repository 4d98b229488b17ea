/*
 * Edits the institutions that manage one payment method, which is the current item of the
 * context's default view. Each institution is a cash_meio_pagamento_item carrying an institution
 * code and a bank/cash account code. The include and alter buttons open an inline panel, and its
 * save button validates the two combo boxes, rejects an institution already linked, then adds or
 * updates the item. Every change, deletions included, is saved at once through the enclosing
 * DetalheBase, and changes are only allowed while that frame is in edit mode. The DetalheBase
 * interface hooks perform no checks of their own.
 */
namespace Cash.Cadastro.MeioPagamento
{
    using System;
    using System.Collections.Generic;
    using System.Data.Objects;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Markup;
    using Cash.Utilitarios;
    using Titanium;
    using Titanium.Controles;
    using Titanium.Utilitarios;
    using static Titanium.Login;

    /// <summary>
    ///     Interaction logic for MeioPagamento.xaml
    /// </summary>
    public partial class GridDetalheMeioPagamento : UserControl, IDetalheGrid, IComponentConnector, IStyleConnector
    {
        /// <summary>
        /// Per instance, so each grid keeps the view of its own context.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// This is the same context the detail screen passes in; deletions and additions made here
        /// are saved through it by the parent frame.
        /// </summary>
        private CashEntidades Contexto;
        /// <summary>
        /// When null, the next save in the panel adds a new item; when set, it is the item being
        /// altered.
        /// </summary>
        public cash_meio_pagamento_item ItemAtual;

        /// <summary>
        /// DataContext is assigned before InitializeComponent so the XAML bindings resolve against
        /// the payment-method set. View is then taken from that same set.
        /// </summary>
        public GridDetalheMeioPagamento(CashEntidades contexto)
        {
            Contexto = contexto;
            DataContext = contexto.cash_meio_pagamento;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(DataContext);
        }

        public Enum PermissaoTela
        {
            get { return Cash.Permissoes.Cash_Cadastro_BancosEContasDeCaixaTL; }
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
            get { return instituicoesDataGrid; }
        }

        /// <summary>
        /// The frame's hooks either do nothing or return true, so they never stop a save, a cancel
        /// or an edit.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
        }

        public bool AntesDeGravar()
        {
            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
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

        /// <summary>
        /// This reads the item the detail screen made current and shows its description. It starts
        /// with the edit panel hidden and fills the account combo with accounts whose
        /// stat_caixa_diario is not true, so null counts as allowed.
        /// </summary>
        private void GridDetalheMeioPagamento_OnLoaded(object sender, RoutedEventArgs e)
        {
            var meioPagamento = View.CurrentItem as cash_meio_pagamento;


            nomeMeioPagamentoLabel.Content =
                new ConversorMeioDePagamentoDescricao().Convert(meioPagamento.nume_modalidade, null, null, null).ToString();
            instituicaoFinanceiraStackPanel.Visibility = Visibility.Hidden;
            bancoContaComboBox.ItemsSource = new Titanium.Utilitarios.BancoCaixaItem(p => p.stat_caixa_diario != true, null).ListaItens;
        }

        private void InstituicaoPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The institution list opens as a popup and writes the chosen item back into
            // instituicaoFinanceiraComboBox.
            var lista = new InstituicaoFinanceira.ListaInstituicaoFinanceira
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = instituicaoFinanceiraComboBox,
                    TipoComboBoxItem = typeof(Cash.Utilitarios.InstituicaoFinanceiraItem)
                }
            };

            var win = new Popup(lista, Window.GetWindow(this));

            win.ShowDialog();
        }

        private void incluirInstituicaoButton_OnClick(object sender, RoutedEventArgs e)
        {
            // A visible alter button means the frame is still in view mode, so the action is
            // refused until the user enters edit mode.
            if (TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe("Opa! É necessario entrar no modo de Alteração para Incluir.");
                return;
            }

            // Clearing ItemAtual makes the next save add a new item instead of overwriting the
            // last one altered.
            ItemAtual = null;
            instituicaoFinanceiraStackPanel.Visibility = Visibility.Visible;
            instituicaoFinanceiraComboBox.Focus();
        }

        private void alterarInstituicaoButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe("Opa! É necessario entrar no modo de Alteração para Incluir.");
                return;
            }

            // A selected row is required; without one there is nothing to alter.
            if (!(instituicoesDataGrid.SelectedItem is cash_meio_pagamento_item))
            {
                MensagemAlerta.Exibe("Opa! É necessario selecionar a Instituição Financeira que deseja Alterar.");
                return;
            }

            // The panel is prefilled with the selected item's institution and account so the save
            // can update it in place.
            ItemAtual = instituicoesDataGrid.SelectedItem as cash_meio_pagamento_item;
            instituicaoFinanceiraComboBox.SelectedValue = ItemAtual.codi_instituicao_financeira;
            bancoContaComboBox.SelectedValue = ItemAtual.codi_banco_caixa;
            instituicaoFinanceiraStackPanel.Visibility = Visibility.Visible;
            instituicaoFinanceiraComboBox.Focus();
        }

        private void excluirInstituicaoButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe("Opa! É necessario entrar no modo de Alteração para Excluir.");
                return;
            }

            if (instituicoesDataGrid.SelectedCells.Any() == false)
            {
                MensagemAlerta.Exibe("Opa! É necessario selecionar a Instituição Financeira que deseja Excluir.");
                return;
            }


            // The row of the first selected cell is the item removed. It is deleted from the
            // context and the whole record is saved at once, with no confirmation step.
            var item =
                instituicoesDataGrid.SelectedCells.First().Item as cash_meio_pagamento_item;

            Contexto.cash_meio_pagamento_item.DeleteObject(item);
            TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
        }

        /// <summary>
        /// The checks run in order: institution chosen, then account chosen, then no duplicate.
        /// Each failure shows a message, moves focus to the offending field and returns before
        /// anything changes.
        /// </summary>
        private void GravarButton_OnClick(object sender, RoutedEventArgs e)
        {
            var meioPagamento = View.CurrentItem as cash_meio_pagamento;

            if (instituicaoFinanceiraComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                                     ", a Instituição Financeira não foi informada corretamente.", CorFundo.Alerta);
                instituicaoFinanceiraComboBox.Focus();
                return;
            }

            if (bancoContaComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o Banco não foi  informado corretamente.", CorFundo.Alerta);
                bancoContaComboBox.Focus();
                return;
            }

            var codigoInstituicao = short.Parse(instituicaoFinanceiraComboBox.SelectedValue.ToString());
            // An institution may manage a payment method only once; the item being altered is left
            // out of the check. Example: items exist for institutions 10 and 20 and the one for 10
            // is being altered; choosing 10 again passes, choosing 20 is rejected.
            if (
                meioPagamento.cash_meio_pagamento_item.Any(p =>
                    p.codi_instituicao_financeira == codigoInstituicao &&
                    (ItemAtual == null || p.codi_meio_pagamento_item != ItemAtual.codi_meio_pagamento_item)))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                                     ", esta Instituição Financeira já está cadastrada como gestora do " +
                                     nomeMeioPagamentoLabel.Content, CorFundo.Alerta);
                instituicaoFinanceiraComboBox.Focus();
                return;
            }

            var codigoBanco = short.Parse(bancoContaComboBox.SelectedValue.ToString());

            // A new item is added to the payment method's collection. Otherwise ItemAtual's fields
            // are overwritten.
            if (ItemAtual == null)
            {
                meioPagamento.cash_meio_pagamento_item.Add(new cash_meio_pagamento_item
                {
                    codi_instituicao_financeira = codigoInstituicao,
                    codi_meio_pagamento = meioPagamento.codi_meio_pagamento,
                    codi_banco_caixa = codigoBanco
                });
            }
            else
            {
                ItemAtual.codi_instituicao_financeira = codigoInstituicao;
                ItemAtual.codi_meio_pagamento = meioPagamento.codi_meio_pagamento;
                ItemAtual.codi_banco_caixa = codigoBanco;
            }

            // After saving, the panel is hidden and the buttons are put back to view mode, hiding
            // save and showing alter, so a further change needs edit mode again.
            TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
            instituicaoFinanceiraStackPanel.Visibility = Visibility.Hidden;
            TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Collapsed;
            TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Visible;

            /*Atualiza Coleção*/
            instituicoesDataGrid.ItemsSource = null;
            instituicoesDataGrid.ItemsSource = meioPagamento.cash_meio_pagamento_item;
            TreeHelper.TryFindParent<DetalheBase>(this).cancelarButton.Focus();
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            TreeHelper.TryFindParent<DetalheBase>(this).cancelarButton.Focus();
            instituicaoFinanceiraStackPanel.Visibility = Visibility.Hidden;
        }

        private void bancoContaPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Unlike the combo's own list, the popup lists only accounts whose stat_caixa_diario
            // is false. AtualizaLista runs after Filtro is set so the filter takes effect.
            var lista = new BancosCaixa.ListaBancosCaixa
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = bancoContaComboBox,
                    TipoComboBoxItem = typeof(Titanium.Utilitarios.BancoCaixaItem)
                },
                Filtro = p => ((cash_banco_caixa) p).stat_caixa_diario == false
            };
            lista.ListaBaseTela.AtualizaLista(false);

            var win = new Popup(lista, Window.GetWindow(this));

            win.ShowDialog();

            // The combo's list is rebuilt after the popup, so the selection is kept first and
            // restored after the new ItemsSource is assigned.
            var valor = bancoContaComboBox.SelectedValue;

            /*Adiciona Novo Item*/
            bancoContaComboBox.ItemsSource =
                new Titanium.Utilitarios.BancoCaixaItem(
                    p => p.stat_caixa_diario != true, null).ListaItens;

            bancoContaComboBox.SelectedValue = valor;
        }
    }
}
