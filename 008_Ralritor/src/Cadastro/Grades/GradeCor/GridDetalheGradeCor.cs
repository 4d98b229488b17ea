/*
 * Provides the editable fields for a color grade and the IDetalheGrid hooks run around saving. It
 * works on the default collection view of the context's color set, so CurrentItem is the record
 * being edited. Before saving, it rejects a name that another color already uses. After saving,
 * when exactly one grade kind is enabled in the company parameters, it makes sure a combination
 * exists for the color alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using MouseKeyboardLibrary;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.Grades.GradeCor
{
    public partial class GridDetalheGradeCor : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor.
        /// </summary>
        private BindingListCollectionView View;
        private RalritorEntidades Contexto;

		public Enum PermissaoTela => Permissoes.Ralritor_Cadastro_Grades_GradeCorTL;

		private List<string> _errosValidacao;

        public List<string> ErrosValidacao
        {
            get => _errosValidacao;
            set => _errosValidacao = value;
        }

        public GridDetalheGradeCor(RalritorEntidades contexto)
        {
            DataContext = contexto.ralritor_grade_produto_cor;

            Contexto = contexto;
            InitializeComponent();

            ErrosValidacao = new List<string>();

            // GetDefaultView returns the single default view for this collection. ViewAtual
            // therefore shares its current position with DetalheGradeCor.View when both use the
            // same context.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
        }

        public BindingListCollectionView ViewAtual => View;

        public System.Windows.Controls.Panel ContainerCampos => camposGrid;

        public UIElement PrimeiroCampo => nomeCorTextBox;

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew appends a new color and makes it the view's current item, and its start date
            // defaults to today.
            var novoCor = (ralritor_grade_produto_cor)View.AddNew();
            // A handler is added on every call, and it moves focus to the name box whenever the
            // box's visibility changes.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
            novoCor.data_inicio_atividade = DateTime.Today;
        }

        public bool AntesDeGravar()
        {
            ralritor_grade_produto_cor GradeCorAtual = View.CurrentItem as ralritor_grade_produto_cor;

            int codigoAtual = 0;

            // The code is parsed from its string form, and if parsing fails the duplicate check is
            // skipped. Example: saving code 5 named AZUL while code 7 is also named AZUL finds a
            // match, shows the alert and returns false.
            if (int.TryParse(GradeCorAtual.codi_grade_produto_cor.ToString(), out codigoAtual))
            {
                if (Contexto.ralritor_grade_produto_cor.Any(p => p.nome_grade_produto_cor == GradeCorAtual.nome_grade_produto_cor &&
                        p.codi_grade_produto_cor != codigoAtual))
                {
                    MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", eSSA COR já foi CADASTRADA.", CorFundo.Vermelho);
                    nomeCorTextBox.Focus();

                    return false;
                }
            }

            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            int qtdCombinacoes = 0;

            // Counts how many of the four grade kinds the company has enabled with "S". Only the
            // count is used, not which kinds they are.
            if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_TAMANHO_SN) == "S")
                qtdCombinacoes++;

            if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_COR_SN) == "S")
                qtdCombinacoes++;

            if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_LOTE_SN) == "S")
                qtdCombinacoes++;

            if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_VENCIMENTO_SN) == "S")
                qtdCombinacoes++;

            // With exactly one kind enabled, the color gets a combination of its own. With none,
            // or with two or more, nothing is created.
            if (qtdCombinacoes == 1)
            {
                var itemAtual = View.CurrentItem as ralritor_grade_produto_cor;

                // The zero codes pick out the color-only combination, so saving an existing color
                // again does not add a second one.
                if (!Contexto.ralritor_combinacao_grade.Any(p => p.codi_grade_produto_cor == itemAtual.codi_grade_produto_cor && p.codi_grade_produto_lote == 0 && p.codi_grade_produto_tamanho == 0 && p.codi_grade_produto_vencimento == 0))
                {
                    var novaCombinacaoDeGrades = new ralritor_combinacao_grade();
                    novaCombinacaoDeGrades.codi_grade_produto_cor = itemAtual.codi_grade_produto_cor;
                    novaCombinacaoDeGrades.nome_combinacao_grade = itemAtual.nome_grade_produto_cor;
                    novaCombinacaoDeGrades.codi_grade_produto_tamanho = 0;
                    novaCombinacaoDeGrades.codi_grade_produto_lote = 0;
                    novaCombinacaoDeGrades.codi_grade_produto_vencimento = 0;

                    Contexto.ralritor_combinacao_grade.AddObject(novaCombinacaoDeGrades);
                    // The combination is named after the color and saved at once through the same
                    // context.
                    Contexto.SaveChanges();
                }
            }

            return true;
        }

        /// <summary>
        /// There is nothing to undo or prepare, so these hooks always return true.
        /// </summary>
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
    }
}
