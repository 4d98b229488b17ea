/*
 * Detail form for one department/sector record, used through IDetalheGrid. The constructor binds
 * the form to the context's department set and keeps that set's default view; AntesDeGravar then
 * blocks saving a name already used by another record. The operating-account combo only offers
 * accounts of nature type "D" whose fourth level is nonzero. It is reloaded when the form loads
 * and again, narrowed to the record's cost center, whenever the cost center changes. Two lookup
 * buttons open list screens as modal popups that write the chosen item back into their combos.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Cadastro.CentroDeCustos;
using Titanium.Cadastro.ContaOperacional;
using Titanium.Controles;
using Titanium.Utilitarios;
using ContaOperacionalItem = Titanium.Utilitarios.ContaOperacionalItem;
using MessageBox = System.Windows.MessageBox;
using Titanium.Cadastro.ContaOperacional;
using UserControl = System.Windows.Controls.UserControl;

namespace Titanium.Cadastro.DepartamentoSetor
{
    /// <summary>
    /// Interaction logic for GridDetalheDepartamentoSetor.xaml
    /// </summary>
    public partial class GridDetalheDepartamentoSetor : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Enumerador de Permissao adquirida da Tela para Regra de Acesso ao Sistema (Titanium)
        /// </summary>
        public Enum PermissaoTela { get { return Permissoes.Titanium_Cadastro_DepartamentoSetorTL; } }

        public List<string> ErrosValidacao { get; set; }

        public bool UtilizaSpedContribuicoes;

        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Returns the view captured in the constructor, which follows the same collection as
        /// DataContext.
        /// </summary>
        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        /// <summary>
        /// Este presidente a todos os campos "position:absolut" do grid.
        /// </summary>
        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        /// <summary>
        /// Este presidente ao campo que será focado ao iniciar a inserção de um dado na tela.
        /// </summary>
        public UIElement PrimeiroCampo
        {
            get { return nomeDepartamentoSetorTextBox; }
        }

        /// <summary>
        /// Kept for the duplicate-name query in AntesDeGravar.
        /// </summary>
        private TitaniumEntidades Contexto;

        public GridDetalheDepartamentoSetor(TitaniumEntidades contexto)
        {
            Contexto = contexto;
            // DataContext is set before InitializeComponent so XAML bindings resolve against the
            // department set as soon as they are created.
            DataContext = contexto.geral_departamento_setor;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            var selectedContaOperacional = contaOperacionalComboBox.SelectedValue;
            var itens = new ContaOperacionalItem(p =>
                    p.tipo_natureza_conta == "D" && p.nume_nivel_quarto != 0)
                .ListaItens;
            contaOperacionalComboBox.ItemsSource = itens;
            contaOperacionalComboBox.SelectedValue = selectedContaOperacional;
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew appends a new entity to the view and makes it current, which is the item
            // AntesDeGravar later reads.
            var departamentoSetorAtual = (geral_departamento_setor)View.AddNew();
        }

        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as geral_departamento_setor;

            // Skipping the record's own code lets an edit keep its name; e.g. record 5 renamed
            // "COMPRAS" while record 7 already has "COMPRAS" makes Any true, shows the alert and
            // returns false, so the save is blocked.
            if (Contexto.geral_departamento_setor.Any
            (p => p.nome_departamento_setor == itemAtual.nome_departamento_setor
                  && p.codi_departamento_setor != itemAtual.codi_departamento_setor))
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario +
                    ", este DEPARTAMENTO/SETOR já está cadastrado.", CorFundo.CINZA);
                return false;
            }
            return true;
        }

        /// <summary>
        /// These hooks accept unconditionally, so saving, cancelling and editing go ahead without
        /// extra checks from this form.
        /// </summary>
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

        private void CentroDeCustosEntradaPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // The popup hands its selection back through centroCustoComboBox, building items of
            // type CentroDeCustosItem.
            var listaCentroCusto = new ListaCentroDeCustos
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = centroCustoComboBox,
                    TipoComboBoxItem = typeof (Utilitarios.CentroDeCustosItem)
                }
            };
            new Popup(listaCentroCusto, Window.GetWindow(this)).ShowDialog();
        }

        private void ContaOperacionalPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The cost center is read once per click and captured by the filters below, so they
            // use the value current when the popup opens.
            var centroCustoAtual =
                (View.CurrentItem as geral_departamento_setor).codi_centro_custo;
            // This list filter has no fourth-level test, so group accounts can be listed; picking
            // one is refused by ItemPesquisaValido, while FiltroComboBoxItem leaves them out of
            // the combo.
            var listaPesquisa = new ListaContaOperacional(o =>
                (o as cash_conta_operacional).tipo_natureza_conta == "D" &&
                ((o as cash_conta_operacional).codi_centro_custo_padrao == 0 ||
                 (o as cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual))
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = contaOperacionalComboBox,
                    TipoComboBoxItem = typeof (ContaOperacionalItem),
                    FiltroComboBoxItem =
                    o => (o as cash_conta_operacional).tipo_natureza_conta == "D" &&
                    (o as cash_conta_operacional).nume_nivel_quarto != 0 &&
                    ((o as cash_conta_operacional).codi_centro_custo_padrao == 0 ||
                     (o as cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual),
                    ItemPesquisaValido = o =>
                    {
                        if ((o as cash_conta_operacional).nume_nivel_quarto == 0)
                        {
                            MensagemAlerta.Exibe(
                                "A conta selecionada corresponde a um grupo, e portanto não aceita lançamentos.", CorFundo.VERMELHO);
                            return false;
                        }
                        else return true;
                    }
                }
            };
            new Popup(listaPesquisa, Window.GetWindow(this)).ShowDialog();
        }

        private void CentroDeCustosComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Returns early while the form is still being built or no record is current.
            if (View == null || View.CurrentItem == null || contaOperacionalComboBox == null) return;
            var itemAtual = View.CurrentItem as geral_departamento_setor;
            var codigoCentroDeCustos = itemAtual.codi_centro_custo;
            var selectedContaOperacional = contaOperacionalComboBox.SelectedValue;
            // Example: with cost center 3 the combo offers type "D" accounts of nonzero fourth
            // level whose default cost center is 0 or 3.
            contaOperacionalComboBox.ItemsSource =
                new ContaOperacionalItem(
                p =>
                    p.nume_nivel_quarto != 0 && p.tipo_natureza_conta == "D" &&
                    (p.codi_centro_custo_padrao == 0 ||
                     p.codi_centro_custo_padrao == codigoCentroDeCustos)).ListaItens;
            contaOperacionalComboBox.SelectedValue = selectedContaOperacional;
        }
    }
}
