/*
 * The maintenance-service register over frota_servico_manutencao links each service to a
 * part-or-service group. ListaServicoManutencao loads a name-ordered collection with code, name
 * and group columns into a ListaBase and names DetalheServicoManutencao as its detail screen.
 * DetalheServicoManutencao points the set's default view at the item being edited and nests a
 * GridDetalheServicoManutencao in a DetalheBase. Once loaded, it focuses either the first field or
 * the alter button. The form's button opens the group list as a popup tied to its group combo box.
 * The nested RegraExclusao adds a rule that blocks deleting a group still used by a service.
 */
using Frota.Cadastro.GrupoPecasServicos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Cadastro.ServicoManutencao
{
    public partial class GridDetalheServicoManutencao : UserControl, IDetalheGrid
    {
        BindingListCollectionView View;
        FrotaEntidades Contexto;

        public System.Enum PermissaoTela { get { return Permissoes.Frota_Cadastro_Servico_ManutencaoTL; } }
        public List<string> ErrosValidacao { get; set; }
        public BindingListCollectionView ViewAtual { get { return View; } }
        public Panel ContainerCampos { get { return camposGrid; } }
        public UIElement PrimeiroCampo { get { return nomeServicoManutencaoTextBox; } }

        public GridDetalheServicoManutencao(FrotaEntidades contexto)
        {
            DataContext = contexto.frota_servico_manutencao;
            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            // Per instance, so each grid keeps the view set by its own constructor.
            View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(DataContext);

        }

        #region Metodos de Frios ILayoutIEntradaDados
        public void InicializaNovo(object itemPrevio)
        {
            var novoItem = (frota_servico_manutencao)View.AddNew();
            // The largest codi_servico_manutencao plus one is shown as the new row's code, so
            // codes 4 and 10 give 11. An empty table gives 1 because the int? cast turns an empty
            // Max into null.
            codigoServicoManutencaoLabel.Content = (Contexto.frota_servico_manutencao.Select(p => (int?)p.codi_servico_manutencao).Max() ?? 0) + 1;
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

        private void servicoManutencaoButton_Click(object sender, RoutedEventArgs e)
        {
            ListaGrupoPecaServico detalheServicoManutencao = new ListaGrupoPecaServico();
            detalheServicoManutencao.ListaBaseTela.AbertaComoPopup = true;
            // The group list is set up with AbertaComoPopup, with grupoPecaServicoComboBox as its
            // search-result combo box and with GrupoPecaServicoItem as the item type. It is then
            // wrapped in a Popup owned by this control's window.
            detalheServicoManutencao.ListaBaseTela.ComboBoxRetornoPesquisa = grupoPecaServicoComboBox;
            detalheServicoManutencao.ListaBaseTela.TipoComboBoxItem = typeof(Utilitarios.GrupoPecaServicoItem);
            var popup = new Popup(detalheServicoManutencao, Window.GetWindow(this));
            popup.ShowDialog();
        }

    }

    public class DetalheServicoManutencao : UserControl
    {
        const string Titulo = "Servico e Manutenção";
        GridDetalheServicoManutencao detalhe;
        /// <summary>
        /// Static and reassigned by every construction, so all instances share the most recently
        /// created view.
        /// </summary>
        public static BindingListCollectionView View;
        DetalheBase detalheBase;

        public DetalheServicoManutencao(FrotaEntidades contexto, object itemEdicao)
        {

            View = (BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.frota_servico_manutencao);
            View.MoveCurrentTo(itemEdicao);
            detalhe = new GridDetalheServicoManutencao(contexto);

            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            // DetalheBase receives the context and the view already moved to itemEdicao. The null
            // check below then picks insertion or viewing.
            detalheBase.inicializaBanco(contexto, View);

            if (itemEdicao == null)
                detalheBase.iniciaInsercao();
            else
                detalheBase.iniciaVisualizacao(itemEdicao);

            // Focus is set in the Loaded handler, once the screen is part of a window. A new item
            // focuses the first field, and an existing one focuses the alter button.
            Loaded += (s, e) => { if (itemEdicao == null) detalhe.PrimeiroCampo.Focus(); else detalheBase.alterarButton.Focus(); };
        }
    }

    public class ListaServicoManutencao : UserControl, ILista
    {
        const string Titulo = "Servico e Manutenção";
        public FrotaEntidades Contexto;

        public System.Enum PermissaoTela { get { return Permissoes.Frota_Cadastro_Servico_ManutencaoTL; } }
        public ListaBase ListaBaseTela { get; private set; }
        public IEnumerable<object> Colecao
        {
            get
            {
                var colecao = from p in Contexto.frota_servico_manutencao
                              orderby p.nome_servico_manutencao
                              select p;

                // Where takes a Func here, so the filter runs in memory on each enumeration of the
                // database query. Without a filter, ToList loads the rows once, and that list is
                // what the constructor passes to ListaBase while Filtro is still null.
                return Filtro != null ? colecao.Where(Filtro) : colecao.ToList();
            }
        }
        public Func<object, bool> Filtro { get; set; }
        public ListaServicoManutencao()
        {
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);

            // The group column binds codi_grupo_peca_servico, so it shows the group's code rather
            // than its name.
            List<DataGridColumn> colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_servico_manutencao"), 0.13, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Nome da Peça e Serviço", new Binding("nome_servico_manutencao"), 0.3, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Grupo de Peça ou Serviço", new Binding("codi_grupo_peca_servico"), 0.3, AlinhamentoColuna.Esquerda),
            };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas);
            ListaBaseTela.TipoTelaDetalhe = typeof (DetalheServicoManutencao);
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // A non-empty result is shown in red and ends the handler before the confirmation
            // prompt.
            var erro = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (erro != "")
            {
                MensagemAlerta.Exibe(erro, CorFundo.Vermelha);
                return;
            }
            if (!MensagemAlerta.ConfirmaExclusao("o Serviço e Manutençao selecionado "))
                return;

            (ListaBaseTela.Contexto as FrotaEntidades).frota_servico_manutencao.DeleteObject(ListaBaseTela.ItemSelecionado as frota_servico_manutencao);
            // The service is deleted on ListaBaseTela.Contexto and saved only after confirmation.
            // The success message starts with the logged-in user's name.
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Item excluído com sucesso", CorFundo.Azul);
        }
        public bool AplicaPesquisa(object o)
        {
            // The search text and the name are both upper-cased, so the match ignores case.
            var textoPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var atual = o as frota_servico_manutencao;

            // An empty or whitespace search keeps every row, and because the search text is
            // trimmed, " troca " still matches "Troca de óleo".
            return string.IsNullOrWhiteSpace(textoPesquisa) ||
                   atual.nome_servico_manutencao.ToUpper().Contains(textoPesquisa);
        }
        public void AbrePesquisaComposta() { }

        /// <summary>
        /// Each construction adds one more delegate to the shared
        /// GerenciadorExclusao.RegrasExclusao list. The delegate returns an empty string for
        /// anything that is not a frota_grupo_peca_servico. For a group, it lists each service
        /// whose codi_grupo_peca_servico equals the group's.
        /// </summary>
        public class RegraExclusao : RegraExclusaoCreator
        {
            public RegraExclusao()
            {
                GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
                {
                    if (!(itemAVerificar is frota_grupo_peca_servico))
                        return "";

                    var itemDoCadastro = itemAVerificar as frota_grupo_peca_servico;

                    string erro = "";
                    // A fresh FrotaEntidades runs the check, so it sees rows already saved in the
                    // database, not pending changes held in a screen's context.
                    var consulta = new FrotaEntidades(Login.ConexaoStringFrota);
                    var servicoManutencao = from p in consulta.frota_servico_manutencao
                                      where p.codi_grupo_peca_servico == itemDoCadastro.codi_grupo_peca_servico
                                       select p;

                    // Messages are appended with no separator, so services A and B give one text:
                    // "Grupo usado no cadastro do Serviço AGrupo usado no cadastro do Serviço B".
                    foreach (var item in servicoManutencao)
                        erro = erro + "Grupo usado no cadastro do Serviço " + item.nome_servico_manutencao;

                    return erro;

                });
            }
        }
    }
}
