using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

namespace Ralritor.Cadastro.Grades.Vencimento
{
    #region MANUTENÇÃO

    public partial class GridDetalheVencimento : UserControl, IDetalheGrid
    {
        #region PROPRIEDADES DA CLASSE

        /// <summary>
        /// Per instance, so each screen keeps the default view of its own context, set by its own
        /// constructor.
        /// </summary>
        private BindingListCollectionView View;
        private RalritorEntidades Contexto;
        public Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_Grades_GradeVencimentoTL; } }
        public List<string> ErrosValidacao { get; set; }
        public BindingListCollectionView ViewAtual { get { return View; } }
        public UIElement PrimeiroCampo { get { return dataVencimentoTextBox; } }
        public Panel ContainerCampos { get { return camposGrid; } }

        #endregion PROPRIEDADES DA CLASSE

        /// <summary>
        /// DataContext must be set before InitializeComponent so the XAML bindings resolve against
        /// the entity set.
        /// </summary>
        public GridDetalheVencimento(RalritorEntidades contexto)
        {
            DataContext = contexto.ralritor_grade_produto_vencimento;
            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            // This is the same default view DetalheGradeVencimento obtains for the entity set, so
            // CurrentItem here is the record that screen moved to.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
        }

        #region MANIPULADORES DE EVENTOS

        /// <summary>
        /// Inicia os valores do novo registro que está sendo inserido.
        /// Substitua o conteúdo desse método com algo que inicialize um novo registro.
        /// </summary>
        /// <param name="itemPrevio"></param>
        public void InicializaNovo(object itemPrevio)
        {
            var item = (ralritor_grade_produto_vencimento)View.AddNew();
            // Focus is deferred until the field becomes visible, because it cannot take focus
            // before then.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
            // A new expiry entry starts active today; the end date is left empty.
            item.data_inicio_atividade = DateTime.Today;
        }

        /// <summary>
        /// Valida as informações.
        /// Substitua o conteúdo desse método com alguma validação personalizada(caso necessário).
        /// Caso a entidade tenha erros de validação de propriedade(DataAnnotations), eles são validados automaticamente.
        /// </summary>
        /// <returns>Verdadeiro se não foram encontradas validações, e falso se foi encontrada alguma validação.</returns>
        public bool AntesDeGravar()
        {
            //expressões
            var gradeVencimentoAtual = View.CurrentItem as ralritor_grade_produto_vencimento;
            int codigoAtual = 0;
            // For a new record the key is still 0, so the check below compares against every
            // stored expiry entry.
            if (int.TryParse(gradeVencimentoAtual.codi_grade_produto_vencimento.ToString(), out codigoAtual)) { }
            // The record being edited is excluded by its key, so saving it without a change to the
            // name passes.
            if (Contexto.ralritor_grade_produto_vencimento.Any(p => p.nome_grade_produto_vencimento == gradeVencimentoAtual.nome_grade_produto_vencimento && p.codi_grade_produto_vencimento != codigoAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", DATA DE VENCIMENTO já CADASTRADA.", CorFundo.Erro);
                dataVencimentoTextBox.Focus();
                return false;
            }

            return true;
            }

        /// <summary>
        /// Ação pós gravação dos dados.
        /// </summary>
        /// <param name="isInsercao">Verdadeiro para inserção, falso para alteração.</param>a
        /// <param name="item">Item inserido ou alterado</param>
        /// <returns>Verdadeiro se o processo de pós gravação for concluído com sucesso.</returns>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            // Counts how many variant types are enabled for the company; each parameter counts
            // only when it is exactly "S".
            int utilizaGrade = 0;
            if (GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_TAMANHO_SN) == "S") utilizaGrade++;
            if (GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_COR_SN) == "S") utilizaGrade++;
            if (GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_LOTE_SN) == "S") utilizaGrade++;
            if (GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_VENCIMENTO_SN) == "S") utilizaGrade++;
            // The combination is created only when exactly one variant type is enabled, e.g.
            // expiry alone gives 1, while expiry and lot give 2 and create nothing.
            if (utilizaGrade == 1)
            {
                var itemAtual = View.CurrentItem as ralritor_grade_produto_vencimento;
                // A combination with only this expiry and zero for every other type is created
                // once; saving the same entry again adds nothing.
                if (!Contexto.ralritor_combinacao_grade.Any(p => p.codi_grade_produto_vencimento == itemAtual.codi_grade_produto_vencimento && p.codi_grade_produto_lote == 0 && p.codi_grade_produto_tamanho == 0 && p.codi_grade_produto_cor == 0))
                {
                    ralritor_combinacao_grade entity = new ralritor_combinacao_grade();
                    entity.codi_grade_produto_vencimento = itemAtual.codi_grade_produto_vencimento;
                    entity.nome_combinacao_grade = itemAtual.nome_grade_produto_vencimento;
                    entity.codi_grade_produto_tamanho = 0;
                    entity.codi_grade_produto_cor = 0;
                    entity.codi_grade_produto_lote = 0;
                    Contexto.ralritor_combinacao_grade.AddObject(entity);
                    // This saves at once, separately from the save of the expiry entry, so the
                    // entry is already stored and has its key.
                    Contexto.SaveChanges();
                }
            }
            return true;
        }

        /// <summary>
        /// Devolve informações para a tela mestre.
        /// Substitua o conteúdo desse método com alguma ação na tela mestre.
        /// </summary>
        /// <returns>Verdadeiro se o cancelamento tiver funcionado, e falso se ocorrer algum problema que não deixe os dados serem cancelados.</returns>
        public bool AoCancelar()
        {
            return true;
        }

        /// <summary>
        /// Método para preencher todos os campos necessários antes de ir para o banco. (Override SaveChanges(), para códigos automáticos por
        /// datas, por exemplo, como Recebimento, Financeiro).
        /// Substitua o conteúdo desse método com campos preenchidos automaticamente antes de ir para o banco.
        /// </summary>
        /// <returns>Verdadeiro se encaixar em todos os critérios específicos da empresa parar preenchimento dos campos.
        /// Falso, se ocorrer algum erro, campos obrigatórios, por exemplo, que precisem do usuário para serem preenchidos.</returns>
        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }

        #endregion MANIPULADORES DE EVENTOS
    }
    public class DetalheGradeVencimento : UserControl
    {
        #region VARIAVEIS GLOBAIS DE INSTÂNCIA

        private const string Titulo = "Grade de Vencimento";
        private GridDetalheVencimento detalhe;
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        #endregion VARIAVEIS GLOBAIS DE INSTÂNCIA

        #region ROTINAS EXTERNAS

        public DetalheGradeVencimento(RalritorEntidades contexto, object ItemEdicao)
        {
            // The same default view is shared with GridDetalheVencimento, so moving it here sets
            // the record the grid validates and saves.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_grade_produto_vencimento);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheVencimento(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            // A null item opens the screen for insertion, and any other item opens it for viewing.
            if (ItemEdicao == null) detalheBase.iniciaInsercao(null);
            else detalheBase.iniciaVisualizacao(ItemEdicao);
        }
        #endregion ROTINAS EXTERNAS
    }

    #endregion MANIPULADORES DE EVENTOS
}
