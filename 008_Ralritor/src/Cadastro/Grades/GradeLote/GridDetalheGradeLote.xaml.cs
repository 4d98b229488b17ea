/*
 * Edits lot grade records inside a DetalheBase window. DetalheGradeLote takes the default
 * collection view of the context's lot set and moves it to the item being edited. It then builds
 * GridDetalheGradeLote on the same context and starts insert mode when no item is given, or view
 * mode otherwise. GridDetalheGradeLote asks for the default view of that same set, and WPF returns
 * one default view per collection, so it works on the item the window positioned. Its hooks check
 * for a duplicate lot name before saving and may add a matching grade combination after saving; a
 * button opens the supplier list as a popup.
 */
#region Diretivas
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using Titanium.Controles;
using Titanium.Utilitarios;
using Titanium;

using Titanium.Cadastro.Relacionamentos;
#endregion

namespace Ralritor.Cadastro.Grades.GradeLote
{
    /// <summary>
    /// GridDetalheGradeLote - Código de Edição para Grade de Lote.
    /// </summary>
    public partial class GridDetalheGradeLote : UserControl, IDetalheGrid
    {
        #region Implentação da Interface IDetalheGrid
        public Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_Grades_GradeLoteTL; } }
        private List<string> _ErrosValidacao;
        public List<string> ErrosValidacao
        {
            get { return _ErrosValidacao; }
            set { _ErrosValidacao = value; }
        }

        // Para essa classe de detalhe, deve ser sempre a mesma. Será reatribuida a cada navegação para o memo objeto (DataContext).
        private System.Windows.Data.BindingListCollectionView _View;
        public System.Windows.Data.BindingListCollectionView ViewAtual
        {
            get { return _View; }
        }

        public Panel ContainerCampos
        {
            get { return this.camposGrid; }
        }

        public UIElement PrimeiroCampo
        {
            get { return this.identLoteTextBox; }
        }

        RalritorEntidades Contexto;

        public GridDetalheGradeLote(RalritorEntidades contexto)
        {
            this.DataContext = contexto.ralritor_grade_produto_lote;
            Contexto = contexto;
            InitializeComponent();

            ErrosValidacao = new List<string>();

            _View = (BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(this.DataContext);

            // The supplier combo lists only relationships whose type contains "F" and that are
            // active.
            fornecedorComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F") && p.stat_ativo, "").ListaItens;
        }

        /// <summary>
        /// AddNew on the view creates the new lot and makes it current. Its start date defaults to
        /// today, and the first field takes focus when it next becomes visible.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            ralritor_grade_produto_lote Item = (ralritor_grade_produto_lote)ViewAtual.AddNew();
            Item.data_inicio_atividade = DateTime.Today;
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        public bool AntesDeGravar()
        {

            ralritor_grade_produto_lote GradeLoteAtual = ViewAtual.CurrentItem as ralritor_grade_produto_lote;

            int codigoAtual = 0;
            // The lot's code is parsed back into an int for the query. For example, editing lot 5
            // named A while lot 7 is also named A finds a match, so an alert is shown, the
            // identifier box is focused and false is returned. Comparing only against other codes
            // keeps the lot from matching itself.
            if (Int32.TryParse(GradeLoteAtual.codi_grade_produto_lote.ToString(), out codigoAtual))
            {
                if (Contexto.ralritor_grade_produto_lote.Any(p => p.nome_grade_produto_lote == GradeLoteAtual.nome_grade_produto_lote && p.codi_grade_produto_lote != codigoAtual))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse LOTE já foi CADASTRADO.", CorFundo.Laranja);
                    this.identLoteTextBox.Focus();
                    return false;
                }
            }

            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item) 
        {
            // Inclui a necessidade de uma combinação
            int NumGradesUtilizadas = 0;
            // Each of the four company parameters set to "S" adds one, so the count runs from 0 to
            // 4.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_TAMANHO_SN) == "S") NumGradesUtilizadas += 1;
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_COR_SN) == "S") NumGradesUtilizadas += 1;
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_LOTE_SN) == "S") NumGradesUtilizadas += 1;
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_VENCIMENTO_SN) == "S") NumGradesUtilizadas += 1;

            // Only when exactly one grade kind is on does the lot get its own combination row,
            // with colour, size and expiry codes 0 and the lot name as its name. If such a row
            // already exists, nothing is added, so saving the same lot again creates no duplicate.
            // With colour and lot both on, the count is 2 and no row is made. The count alone
            // decides, not which parameter is on.
            if (NumGradesUtilizadas == 1)
            {
                ralritor_grade_produto_lote itemAtual = ViewAtual.CurrentItem as ralritor_grade_produto_lote;

                if (!Contexto.ralritor_combinacao_grade.Any(p => p.codi_grade_produto_lote == itemAtual.codi_grade_produto_lote && p.codi_grade_produto_cor == 0 && p.codi_grade_produto_tamanho == 0 && p.codi_grade_produto_vencimento == 0))
                {
                    ralritor_combinacao_grade combinacao = new ralritor_combinacao_grade();
                    combinacao.codi_grade_produto_lote = itemAtual.codi_grade_produto_lote;
                    combinacao.nome_combinacao_grade = itemAtual.nome_grade_produto_lote;
                    combinacao.codi_grade_produto_cor = 0;
                    combinacao.codi_grade_produto_tamanho = 0;
                    combinacao.codi_grade_produto_vencimento = 0;
                    Contexto.ralritor_combinacao_grade.AddObject(combinacao);
                    Contexto.SaveChanges();
                }
            }
            return true;
        }

        public bool AoCancelar() { return true; }
        public bool AoAlterarOuIncluir() { return true; }
        public void AlteracaoEncerrada() { }
        #endregion

        /// <summary>
        /// Opens the supplier relationship list ('F') as a modal popup and tells it to return its
        /// choice into fornecedorComboBox as a RelacionamentosItem.
        /// </summary>
        private void fornecedorButton_Click(object sender, RoutedEventArgs e)
        {
            ListaRelacionamentos Lista = new ListaRelacionamentos('F');
            Lista.ListaBaseTela.AbertaComoPopup = true;
            Lista.ListaBaseTela.ComboBoxRetornoPesquisa = fornecedorComboBox;
            Lista.ListaBaseTela.TipoComboBoxItem = typeof(RelacionamentosItem);
            new Popup(Lista, Window.GetWindow(this)).ShowDialog();
        }
    }

    /// <summary>
    /// DetalheGradeLote - Código de Abertura da janela de tela de Edição/Inserção dos dados de Grade de Lote.
    /// </summary>
    public class DetalheGradeLote : UserControl
    {
        const string Titulo = "Lote";
        private GridDetalheGradeLote detalhe;
        /// <summary>
        /// This field is static, so the view set by the latest window is the one every instance
        /// sees.
        /// </summary>
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheGradeLote(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.ralritor_grade_produto_lote);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheGradeLote(contexto);

            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;

            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null) detalheBase.iniciaInsercao(null);
            else detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
