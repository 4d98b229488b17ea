/*
 * Three WPF controls make up the part-section register over the frota_secao_peca set.
 * ListaLocalizacaoPeca opens its own FrotaEntidades, loads a name-ordered collection into a
 * ListaBase and names DetalheLocalizacaoPeca as its detail screen. DetalheLocalizacaoPeca moves
 * the set's default view onto the item to edit and nests a GridDetalheLocalizacaoPeca inside a
 * DetalheBase. It starts insertion when that item is null and viewing otherwise. Deletion starts
 * from the list: the deletion rules are consulted first, then the user confirms, then the row is
 * removed and saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Cadastro.LocalizacaoPeca
{
    /// <summary>
    /// Interaction logic for LocalizacaoPeca.xaml
    /// </summary>
    public partial class GridDetalheLocalizacaoPeca : UserControl, IDetalheGrid
    {
        BindingListCollectionView View;
        FrotaEntidades Contexto;

        public System.Enum PermissaoTela { get { return Permissoes.Frota_Cadastro_LocalizacaoPecaTL; } }
        public List<string> ErrosValidacao { get; set; }
        public BindingListCollectionView ViewAtual { get { return View; } }
        public Panel ContainerCampos { get { return camposGrid; } }
        public UIElement PrimeiroCampo
        {
            get
            {
                return localizacaoPecaTextBox;
            }
        }

        public GridDetalheLocalizacaoPeca(FrotaEntidades contexto)
        {
            // DataContext is assigned before InitializeComponent, so bindings created from the
            // markup already find the set.
            DataContext = contexto.frota_secao_peca;
            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            // Per instance, so each grid keeps the view set by its own constructor.
            View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(DataContext);

        }

        #region Metodos de Frios ILayoutIEntradaDados
        public void InicializaNovo(object itemPrevio)
        {
            var novoItem = (frota_secao_peca)View.AddNew();
            // The code shown for a new row is the largest codi_secao_peca in the database plus
            // one, so codes 1, 2 and 7 give 8. The cast to int? makes Max yield null on an empty
            // table instead of throwing, so the first row shows 1.
            codigoLocalizacaoPecaLabel.Content = (Contexto.frota_secao_peca.Select(p => (int?)p.codi_secao_peca).Max() ?? 0) + 1;
        }


        /// <summary>
        /// This hook and the three after it return true and add no check of their own.
        /// </summary>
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
        #endregion

        public void AlteracaoEncerrada()
        {
        }
    }


    public class DetalheLocalizacaoPeca : UserControl
    {
        const string Titulo = "Seção da Peça";
        GridDetalheLocalizacaoPeca detalhe;
        /// <summary>
        /// Static, so every new detail screen replaces the view that all instances read through
        /// DetalheLocalizacaoPeca.View.
        /// </summary>
        public static BindingListCollectionView View;
        DetalheBase detalheBase;

        public DetalheLocalizacaoPeca(FrotaEntidades contexto, object itemEdicao)
        {
            View = (BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.frota_secao_peca);
            View.MoveCurrentTo(itemEdicao);
            detalhe = new GridDetalheLocalizacaoPeca(contexto);

            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            // DetalheBase receives the context and the view, already moved to itemEdicao, before
            // the mode is chosen below.
            detalheBase.inicializaBanco(contexto, View);

            if (itemEdicao == null)
                detalheBase.iniciaInsercao();
            else
                detalheBase.iniciaVisualizacao(itemEdicao);
        }

    }

    public class ListaLocalizacaoPeca : UserControl, ILista
    {
        const string Titulo = "Seção da Peça";
        public FrotaEntidades Contexto;

        public System.Enum PermissaoTela { get { return Permissoes.Frota_Cadastro_LocalizacaoPecaTL; } }
        public ListaBase ListaBaseTela { get; private set; }
        public IEnumerable<object> Colecao
        {
            get
            {
                var colecao = from p in Contexto.frota_secao_peca
                              orderby p.nome_secao_peca
                              select p;

                // Filtro is a Func, so Where runs in memory over the database query and re-runs on
                // every enumeration. Without a filter, ToList loads the rows once. Filtro is still
                // null when the constructor reads Colecao, so ListaBase receives the loaded list.
                return Filtro != null ? colecao.Where(Filtro) : colecao.ToList();
            }
        }
        public Func<object, bool> Filtro { get; set; }
        public ListaLocalizacaoPeca()
        {
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);

            List<DataGridColumn> colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_secao_peca"), 0.13, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Seção", new Binding("nome_secao_peca"), 0.3, AlinhamentoColuna.Esquerda),
            };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas);
            ListaBaseTela.TipoTelaDetalhe = typeof(DetalheLocalizacaoPeca);
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // A non-empty result from SolicitarExclusao is shown on a red background and stops the
            // deletion before the user is asked to confirm.
            var erro = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (erro != "")
            {
                MensagemAlerta.Exibe(erro, CorFundo.Vermelha);
                return;
            }
            if (!MensagemAlerta.ConfirmaExclusao("a Seção da Peça selecionada "))
                return;

            (ListaBaseTela.Contexto as FrotaEntidades).frota_secao_peca.DeleteObject(ListaBaseTela.ItemSelecionado as frota_secao_peca);
            // The delete is staged on ListaBaseTela.Contexto and written by SaveChanges only after
            // confirmation. Declining the confirmation leaves that context untouched.
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Item excluído com sucesso", CorFundo.Azul);
        }
        public bool AplicaPesquisa(object o)
        {
            // The upper-cased search text is matched against the upper-cased name.
            var textoPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var atual = o as frota_secao_peca;

            // An empty or whitespace search keeps every row. Otherwise the search text is trimmed,
            // so "  freio " matches a section named "Freio traseiro".
            return string.IsNullOrWhiteSpace(textoPesquisa) ||
                   atual.nome_secao_peca.ToUpper().Contains(textoPesquisa);
        }
        public void AbrePesquisaComposta() { }
    }
}
