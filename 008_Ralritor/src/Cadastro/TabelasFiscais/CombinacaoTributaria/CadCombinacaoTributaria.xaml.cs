/*
 * Builds the tax-combination screens: an editing grid, the detail window that hosts it, and a
 * searchable list that opens that window. DetalheCombinacaoTributaria picks the context and sets
 * its static View to the current record before it constructs the grid, because the grid's
 * constructor copies that static View. The grid defaults new records, shows or hides panels from
 * the company's tax regime, and checks PIS and COFINS output rates before saving. The list loads
 * records sorted by description, filters them by typed text, and deletes through a confirmation
 * after GerenciadorExclusao allows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using Ralritor.Cadastro.TabelasFiscais.Cfop;
using Ralritor.Utilitarios;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.TabelasFiscais.CombinacaoTributaria
{
    public partial class GridDetalheCombinacaoTributaria : UserControl, IDetalheGrid
    {
        public Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_SituacoesTributariasTL; } }
        public List<string> ErrosValidacao { get; set; }

        public UIElement PrimeiroCampo { get { return desc_situacao_tributariaTextBox; } }
        /// <summary>
        /// Each instance keeps the view of the detail screen it was built for.
        /// </summary>
        private System.Windows.Data.BindingListCollectionView View;

        /// <summary>
        /// The same context whose fiscal_st_combinacao set is the DataContext; the GotFocus
        /// handlers query it for PIS/COFINS situation codes.
        /// </summary>
        private readonly RalritorEntidades Contexto;

        public System.Windows.Data.BindingListCollectionView ViewAtual { get { return View; } }
        public System.Windows.Controls.Panel ContainerCampos { get { return camposGrid; } }

        
        public GridDetalheCombinacaoTributaria(RalritorEntidades contexto)
        {
            Contexto = contexto;
            DataContext = Contexto.fiscal_st_combinacao;
            ErrosValidacao = new List<string>();
            InitializeComponent();
            // Reads the static View of DetalheCombinacaoTributaria, so it is only valid once that
            // constructor has assigned it; a grid built on its own gets whatever view was set
            // last, or null.
            View = DetalheCombinacaoTributaria.View;
        }

        private void UserControlLoaded(object sender, RoutedEventArgs e)
        {
            // For any regime code other than "3", the general situation panel is hidden and the
            // Simples Nacional ICMS panel shows only when the current record's output CSOSN is
            // exactly "101"; for "3" the whole Simples Nacional panel is hidden instead.
            if (Login.EmpresaRegistrada.codi_regime_tributario != "3")
            {
                fiscal_st_combinacao combinacao = View.CurrentItem as fiscal_st_combinacao;
                situacaoTributariaStackPanel.Visibility = Visibility.Collapsed;
                icmsSimplesNacStackPanel.Visibility = combinacao.fiscal_st_csosn_saida != null && combinacao.fiscal_st_csosn_saida.codi_situacao_tributaria == "101" ? Visibility.Visible : Visibility.Collapsed;
            }
            else
                simplesNacionalStackpanel.Visibility = Visibility.Collapsed;
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew appends the record to the view and makes it current, so the bindings edit it
            // right away.
            var combinacao = (fiscal_st_combinacao)View.AddNew();            

            // A chained assignment sets all eight ICMS rate and reduction fields, local and
            // interstate, to zero.
            combinacao.perc_aliq_icms = combinacao.perc_reducao_icms = combinacao.perc_aliq_icms_st = combinacao.perc_reducao_icms_st =
            combinacao.perc_aliq_icms_interestadual = combinacao.perc_reducao_icms_interestadual = combinacao.perc_aliq_icms_st_interestadual = combinacao.perc_reducao_icms_st_interestadual = 0;
            combinacao.codi_st_ipi_entrada  = 7;
            combinacao.codi_st_ipi_saida    = 14;
            combinacao.perc_aliq_ipi        = 0;
            combinacao.codi_st_pis_entrada  = 32;
            combinacao.codi_st_pis_saida    = 10;
            combinacao.perc_aliq_pis_saida       = 0;
            combinacao.perc_aliq_pis_entrada  = 0;
            combinacao.perc_aliq_cofins_saida     = 0;
            combinacao.perc_aliq_cofins_entrada  = 0;
            combinacao.codi_modalidade_icms = 3;
            // The new record takes the logged-in company's codi_clientepacto.
            combinacao.codi_clientepacto = Login.EmpresaRegistrada.codi_clientepacto;
        }

        private void cfopEntradaPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the CFOP list as a modal popup limited to entry CFOPs ("E"); the chosen item
            // goes back into cfopEntradaComboBox as a CfopEntradaItem. The two output handlers
            // below do the same with "S" and CfopSaidaItem.
            var cfopEntrada = new ListaCfop
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = cfopEntradaComboBox,
                    TipoComboBoxItem = typeof(CfopEntradaItem)
                },
                Filtro = p => ((fiscal_cfop) p).tipo_entrada_saida == "E"
            };
            // The list is refreshed before the popup opens, so Filtro already applies to what is
            // first shown.
            cfopEntrada.ListaBaseTela.AtualizaLista(false);
            var popup = new Popup(cfopEntrada, Window.GetWindow(this));
            popup.ShowDialog();
        }
        private void cfopSaidaPjPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var cfopEntrada = new ListaCfop
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = cfopSaidaPjComboBox,
                    TipoComboBoxItem = typeof(CfopSaidaItem)
                },
                Filtro = p => ((fiscal_cfop) p).tipo_entrada_saida == "S"
            };
            cfopEntrada.ListaBaseTela.AtualizaLista(false);
            var popup = new Popup(cfopEntrada, Window.GetWindow(this));
            popup.ShowDialog();
        }
        private void cfopSaidaPfPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var cfopEntrada = new ListaCfop
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = cfopSaidaPfComboBox,
                    TipoComboBoxItem = typeof(CfopSaidaItem)
                },
                Filtro = p => ((fiscal_cfop) p).tipo_entrada_saida == "S"
            };
            cfopEntrada.ListaBaseTela.AtualizaLista(false);
            var popup = new Popup(cfopEntrada, Window.GetWindow(this));
            popup.ShowDialog();
        }
        private void percAliquotaCofinsTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_st_combinacao;
            if (itemAtual == null) return;
            // Looks up the output PIS code's situation record. The check is a substring test, so
            // "06" matches, and so does any piece of the literal such as "4_0".
            var stCofins = Contexto.fiscal_st_pis_cofins.FirstOrDefault(p => p.codi_st_pis_cofins == itemAtual.codi_st_pis_saida);
            // For those situations the box is forced to "0,00" on focus, a zero in the
            // comma-decimal format the field uses.
            if (stCofins != null && "04_06_07_08_09".Contains(stCofins.codi_situacao_tributaria))
                percAliquotaCofinsTextBox.Text = "0,00";
        }

        private void percAliquotaPisTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_st_combinacao;
            // Same rule as the COFINS box: it keys off codi_st_pis_saida.
            var stCofins = Contexto.fiscal_st_pis_cofins.FirstOrDefault(p => p.codi_st_pis_cofins == itemAtual.codi_st_pis_saida);
            if (stCofins != null && "04_06_07_08_09".Contains(stCofins.codi_situacao_tributaria))
                percAliquotaPisTextBox.Text = "0,00";
        }

        private void CsosnSaidaPjComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged can fire while InitializeComponent is still building the tree,
            // before this field is set, so the handler returns early then.
            if (icmsSimplesNacStackPanel == null) return;
            // Unlike the Loaded check, which compares the code exactly, this matches any combo
            // item whose display text contains "101".
            icmsSimplesNacStackPanel.Visibility = csosnSaidaPjComboBox != null && csosnSaidaPjComboBox.SelectedItem != null
                                                && (csosnSaidaPjComboBox.SelectedItem as ItemCaixaCombinacao).texto.Contains("101")
                                                ? Visibility.Visible
                                                : Visibility.Collapsed;
        }

        /// <summary>
        /// Returns false to block the save after it shows a yellow alert and focuses the bad box. A
        /// rate of zero is always accepted; a non-zero rate must equal the regime's fixed value.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as fiscal_st_combinacao;
            // For "0" (Simples Nacional) both output rates must be zero.
            if (Login.EmpresaRegistrada.tipo_tributacao_lucro == "0")
            {
                if (itemAtual.perc_aliq_pis_saida != 0 || itemAtual.perc_aliq_cofins_saida != 0)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", para empresas enquadradas no SIMPLES NACIONAL NÃO devem ser informadas Alíquotas de PIS e COFINS.", CorFundo.Amarelo);
                    percAliquotaPisTextBox.Focus();
                    return false;
                }
                return true;
            }
            // For "1" (Presumido) PIS must be 0 or 0.65 and COFINS 0 or 3. For example, PIS 0.65
            // with COFINS 0 passes, while PIS 1 stops at the first check.
            if (Login.EmpresaRegistrada.tipo_tributacao_lucro == "1")
            {
                if (itemAtual.perc_aliq_pis_saida != 0 && itemAtual.perc_aliq_pis_saida != 0.65M)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Alíquota do PIS p/ o Regime de Tributação pelo Lucro PRESUMIDO deve ser 0.65%.", CorFundo.Amarelo);
                    percAliquotaPisTextBox.Focus();
                    return false;
                }
                if (itemAtual.perc_aliq_cofins_saida != 0 && itemAtual.perc_aliq_cofins_saida != 3)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Alíquota da COFINS o Regime de Tributação pelo Lucro PRESUMIDO deve ser 3%.", CorFundo.Amarelo);
                    percAliquotaCofinsTextBox.Focus();
                    return false;
                }
                return true;
            }
            // Any other value, null included, falls through to the Lucro Real rates: PIS 0 or
            // 1.65, COFINS 0 or 7.6.
            if (itemAtual.perc_aliq_pis_saida != 0 && itemAtual.perc_aliq_pis_saida != 1.65M)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Alíquota do PIS p/ o Regime de Tributação pelo Lucro REAL deve ser 1.65%.", CorFundo.Amarelo);
                percAliquotaPisTextBox.Focus();
                return false;
            }
            if (itemAtual.perc_aliq_cofins_saida != 0 && itemAtual.perc_aliq_cofins_saida != 7.6M)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Alíquota da COFINS p/ o Regime de Tributação pelo Lucro REAL deve ser 7.6%.", CorFundo.Amarelo);
                percAliquotaCofinsTextBox.Focus();
                return false;
            }
            return true;
        }
        public bool DepoisDeGravar(bool isInsercao, object item) { return true; }
        public void AlteracaoEncerrada() {}
        public bool AoCancelar() { return true; }
        public bool AoAlterarOuIncluir() { return true; }
    }

    public class DetalheCombinacaoTributaria : UserControl
    {
        private const string Titulo = "Combinação Tributária";
        private readonly GridDetalheCombinacaoTributaria detalhe;
        /// <summary>
        /// Static and shared by every instance: each constructor call replaces it, and the grid's
        /// constructor reads it.
        /// </summary>
        public static System.Windows.Data.BindingListCollectionView View;

        private DetalheBase detalheBase;


        public DetalheCombinacaoTributaria(RalritorEntidades contexto, object ItemEdicao)
        {
            // Without a context, a new one is created on the stored connection and the view goes
            // to the last record. With one, the view moves to the record being edited.
            if (contexto == null)
            {
                contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

                View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.fiscal_st_combinacao);
                View.MoveCurrentToLast();
            }
            else
            {
                View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.fiscal_st_combinacao);
                View.MoveCurrentTo(ItemEdicao);
            }

            // The grid must be created after View is assigned above, since its constructor copies
            // it.
            detalhe = new GridDetalheCombinacaoTributaria(contexto);

            InicializaPropriedadesGerais(contexto, ItemEdicao);

            System.Windows.RoutedEventHandler focaAoCarregar = null;
            // Focus waits until Loaded, when the controls are in the visual tree: the first field
            // for an insert, the Alterar button for an existing record.
            focaAoCarregar = (o, e) =>
            {
                if (ItemEdicao == null)
                    detalhe.PrimeiroCampo.Focus();
                else
                    detalheBase.alterarButton.Focus();
            };
            Loaded += focaAoCarregar;
        }
        private void InicializaPropriedadesGerais(RalritorEntidades contexto, object ItemEdicao)
        {
            detalheBase = new DetalheBase { Name = "DetalheBase" };
            // DetalheBase becomes the content and the grid goes into its data area; it gets the
            // same context and View the grid uses.
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);


            // A null ItemEdicao starts a new record through DetalheBase; otherwise the record
            // opens read-only for viewing.
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }

    }

    public sealed class ListaCombinacaoTributaria : UserControl, ILista
    {
        private const string Titulo = "Combinações Tributárias";
        public RalritorEntidades Contexto;
        public Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_SituacoesTributariasTL; } }

        public ListaBase ListaBaseTela { get; private set; }
        public IEnumerable<object> Colecao
        {
            get
            {
                // Sorted by description. With a Filtro the result is a deferred Where, run again
                // on each enumeration; without one it is read into a list at once.
                var colecao = Contexto.fiscal_st_combinacao.OrderBy(p => p.desc_situacao_tributaria);
                return Filtro != null ? colecao.Where(Filtro) : colecao.ToList();
            }
        }
        public Func<object, bool> Filtro { get; set; }

        /// <summary>
        /// With no context given, the list opens its own on the stored connection.
        /// </summary>
        public ListaCombinacaoTributaria(RalritorEntidades contexto = null)
        {
            Contexto = contexto ?? new RalritorEntidades(Login.ConexaoStringRalritor);

            // Column widths are proportional: 0.2 for the right-aligned code and 0.8 for the
            // description.
            var colunas = new List<DataGridColumn>
                {
                    new ColunaTexto("Código", new System.Windows.Data.Binding("codi_st_combinacao"), 0.2, AlinhamentoColuna.Direita),
                    new ColunaTexto("Descrição", new System.Windows.Data.Binding("desc_situacao_tributaria"), 0.8),
                };
            // Colecao is read once here and handed to ListaBase; opening a row shows
            // DetalheCombinacaoTributaria.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas) { TipoTelaDetalhe = typeof(DetalheCombinacaoTributaria) };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // A non-empty message means GerenciadorExclusao refused the delete, and it is shown in
            // red. An empty one leads to a confirmation by description, then the delete and save.
            var mensagem = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);

            if (mensagem != "")
                MensagemAlerta.Exibe(mensagem, CorFundo.Vermelho);
            else
            {
                var itemSelecionado = ListaBaseTela.ItemSelecionado as fiscal_st_combinacao;
                var mensagemExclusao = itemSelecionado.desc_situacao_tributaria;
                if (!MensagemAlerta.ConfirmaExclusao("a Combinação " + mensagemExclusao))
                    return;
                Contexto.fiscal_st_combinacao.DeleteObject(itemSelecionado);
                ListaBaseTela.Contexto.SaveChanges();
            }
        }

        public bool AplicaPesquisa(object o)
        {
            try
            {
                var texto = ListaBaseTela.TextoPesquisa;
                // An empty search always matches. Otherwise the trimmed text is upper-cased and
                // matched against the upper-cased description, so the stored case does not matter.
                // Any error, such as a null description, counts as no match.
                return texto.Length == 0 || ((fiscal_st_combinacao)o).desc_situacao_tributaria.ToUpper().Contains(texto.Trim().ToUpper());
            }
            catch
            {
                return false;
            }
        }
        public void AbrePesquisaComposta() { }
    }

}
