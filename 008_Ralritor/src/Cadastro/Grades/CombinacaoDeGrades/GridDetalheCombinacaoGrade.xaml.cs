/*
 * Edits a grade combination, which is a pick of size, colour, lot and expiry whose name is built
 * from the picked names. DetalheBase drives it through IDetalheGrid: InicializaNovo on insert,
 * AntesDeGravar as the save gate, and the other hooks simply return true. Company parameters
 * decide which of the four pickers are shown. Search buttons open each list as a popup that writes
 * back into its combo box, and selection changes or lost focus rebuild the name on the current
 * item.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using MouseKeyboardLibrary;
using Ralritor.Cadastro.Grades.GradeCor;
using Ralritor.Cadastro.Grades.GradeLote;
using Ralritor.Cadastro.Grades.GradeTamanho;
using Ralritor.Cadastro.Grades.Vencimento;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using CheckBox = Titanium.Controles.CheckBox;
using ComboBox = Titanium.Controles.ComboBox;
using TextBox = Titanium.Controles.TextBox;

namespace Ralritor.Cadastro.Grades.CombinacaoDeGrades
{
    public partial class GridDetalheCombinacaoDeGrades : UserControl, IDetalheGrid
    {
        private RalritorEntidades Contexto;
        private BindingListCollectionView View;
        private List<string> _ErrosValidacao;

        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_Grades_CombinacaoGradesTL; }
        }

        public List<string> ErrosValidacao
        {
            set { _ErrosValidacao = value; }
            get { return _ErrosValidacao; }
        }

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
            get { return gradeTamanhoComboBox; }
        }

        public GridDetalheCombinacaoDeGrades(RalritorEntidades contexto)
        {
            // DataContext is set before InitializeComponent so the XAML bindings resolve against
            // the combination set as they are created.
            DataContext = contexto.ralritor_combinacao_grade;
            Contexto = contexto;
            InitializeComponent();

            ErrosValidacao = new List<string>();
            // Per instance, so each grid keeps the view set by its own constructor.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);

            // A panel is shown only when its company parameter equals "S"; any other value,
            // including a missing one, collapses it.
            tamanhoStackPanel.Visibility= GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_TAMANHO_SN)=="S"?Visibility.Visible:Visibility.Collapsed;
            corStackPanel.Visibility= GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_COR_SN)=="S"?Visibility.Visible:Visibility.Collapsed;
            loteStackPanel.Visibility= GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_LOTE_SN)=="S"?Visibility.Visible:Visibility.Collapsed;
            vencimentoStackPanel.Visibility= GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_VENCIMENTO_SN)=="S"?Visibility.Visible:Visibility.Collapsed;
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew on the view creates the entity and makes it current, which AntesDeGravar and
            // the name builder rely on through View.CurrentItem.
            var novoItem = (ralritor_combinacao_grade)View.AddNew();
            // Code 0 means no pick: the name builder skips any code that is not greater than 0.
            novoItem.codi_grade_produto_cor = 0;
            novoItem.codi_grade_produto_lote = 0;
            novoItem.codi_grade_produto_tamanho = 0;
            novoItem.codi_grade_produto_vencimento = 0;

            // Focus is moved only once the first combo box becomes visible. The simulated Tab key
            // press then moves keyboard focus forward.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        public bool AntesDeGravar()
        {
            // A blank name means no picker produced text, so saving is refused and focus goes back
            // to the first picker.
            if (string.IsNullOrWhiteSpace(nomeCombinacaoTextBox.Text))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é OBRIGATÓRIO informar uma COMBINAÇÂO", CorFundo.Laranja);
                gradeTamanhoComboBox.Focus();
                return false;
            }

            var itemAtual = View.CurrentItem as ralritor_combinacao_grade;
            // A name counts as a duplicate only when another row with a different code already has
            // it, so saving an existing record under its own name passes.
            var jaExisteNome=Contexto.ralritor_combinacao_grade.Any(p => p.nome_combinacao_grade == itemAtual.nome_combinacao_grade &&
                                                                      p.codi_combinacao_grade != itemAtual.codi_combinacao_grade);
            if (jaExisteNome)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esta COMBINAÇÂO já foi Cadastrada", CorFundo.Laranja);
                gradeTamanhoComboBox.Focus();
                return false;
            }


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

        private void GradeTamanhoPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Each search button opens its list as a modal popup owned by this window. The list
            // returns the chosen entry into the given combo box as the given item type.
            var listaGradeTamanho=new ListaGradeTamanho
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = gradeTamanhoComboBox,
                    TipoComboBoxItem = typeof(GradeTamanhoItem)
                }
            };
            new Popup(listaGradeTamanho, Window.GetWindow(this)).ShowDialog();
        }
        private void GradeCorPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var listaGradeCor=new ListaGradeCor
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = gradeCorComboBox,
                    TipoComboBoxItem = typeof(GradeCorItem)
                }
            };
            new Popup(listaGradeCor, Window.GetWindow(this)).ShowDialog();
        }
        private void GradeLotePesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var listaGradeLote=new ListaGradeLote
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = gradeLoteComboBox,
                    TipoComboBoxItem = typeof(GradeLoteItem)
                }
            };
            new Popup(listaGradeLote, Window.GetWindow(this)).ShowDialog();
        }
        private void GradeVencimentoPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var listaGradeVencimento=new ListaGradeVencimento
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = gradeVencimentoComboBox,
                    TipoComboBoxItem = typeof(GradeVencimentoItem)
                }
            };
            new Popup(listaGradeVencimento, Window.GetWindow(this)).ShowDialog();
        }

        private void concatenaNome_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // View is assigned only after InitializeComponent, so selection events raised while
            // the XAML loads do nothing.
            if (View != null && View.CurrentItem != null)
            {
                // The name is rebuilt from scratch in a fixed order (size, colour, lot, expiry),
                // each part followed by a space. For example, size 3 named "M", colour 5 named
                // "AZUL" and the other two at 0 give "M AZUL ".
                nomeCombinacaoTextBox.Text = "";
                if (gradeTamanhoComboBox != null && gradeTamanhoComboBox.SelectedValue != null)
                {
                    // The unboxing cast requires SelectedValue to be a boxed short, and First
                    // throws if no row has that code.
                    short codigoTamanho = (short)gradeTamanhoComboBox.SelectedValue;
                    if (codigoTamanho > 0)
                        nomeCombinacaoTextBox.Text =
                            Contexto.ralritor_grade_produto_tamanho
                                    .First(p => p.codi_grade_produto_tamanho == codigoTamanho)
                                    .nome_grade_produto_tamanho + " ";
                }
                if (gradeCorComboBox != null && gradeCorComboBox.SelectedValue != null)
                {
                    short codigoCor = (short)gradeCorComboBox.SelectedValue;
                    if (codigoCor > 0)
                        nomeCombinacaoTextBox.Text +=
                            Contexto.ralritor_grade_produto_cor
                                    .First(p => p.codi_grade_produto_cor == codigoCor)
                                    .nome_grade_produto_cor + " ";
                }
                if (gradeLoteComboBox != null && gradeLoteComboBox.SelectedValue != null)
                {
                    short codigoLote = (short)gradeLoteComboBox.SelectedValue;
                    if (codigoLote > 0)
                        nomeCombinacaoTextBox.Text +=
                            Contexto.ralritor_grade_produto_lote
                                    .First(p => p.codi_grade_produto_lote == codigoLote)
                                    .nome_grade_produto_lote + " ";
                }
                if (gradeVencimentoComboBox != null && gradeVencimentoComboBox.SelectedValue != null)
                {
                    short codigoVencimento = (short)gradeVencimentoComboBox.SelectedValue;
                    if (codigoVencimento > 0)
                        nomeCombinacaoTextBox.Text +=
                            Contexto.ralritor_grade_produto_vencimento
                                    .First(p => p.codi_grade_produto_vencimento == codigoVencimento)
                                    .nome_grade_produto_vencimento + " ";
                }

                (View.CurrentItem as ralritor_combinacao_grade).nome_combinacao_grade = nomeCombinacaoTextBox.Text;
            }
        }

        private void concatenaNome_LostFocus(object sender, RoutedEventArgs e)
        {
            // Runs the same rebuild. The event args are not used by the handler, so null is
            // passed.
            concatenaNome_SelectionChanged(sender,null);
        }
    }
}
