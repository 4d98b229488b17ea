/*
 * Shows defensivos e fertilizantes products in a grid over an Entity Framework context, and
 * handles deletion and text search for that grid. The constructor builds the columns and hands the
 * sorted product query, the columns and the detail screen type to a shared ListaBase. It then
 * fills the search-field combo. Deleting first asks GerenciadorExclusao for blocking messages,
 * then asks the user to confirm, then removes the entity and saves. The nested RegraExclusao
 * registers rules that block deleting a section, group, brand or unit of measure while a product
 * still points to it. AplicaPesquisa decides row by row whether the typed text matches under the
 * selected search field.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Cadastro.DefensivoFertilizante
{
    public class ListaDefensivoFertilizante : System.Windows.Controls.UserControl, ILista
    {
        private const string Titulo = "Defensivos e Fertilizantes";
        /// <summary>
        /// Created in the constructor and passed to ListaBase, so the list and deletion share this
        /// one context; the delete handler reaches it again through ListaBaseTela.Contexto.
        /// </summary>
        public FrotaEntidades Contexto;

        public System.Enum PermissaoTela
        {
            get { return Permissoes.Frota_Cadastro_Defensivo_FertilizanteTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                // Typed as IEnumerable<object>, so the Where below is LINQ to Objects: the ordered
                // query runs in the database and Filtro is then applied row by row in memory.
                IEnumerable<object> colecaoGrid = Contexto.frota_defensivo_fertilizante.OrderBy(p => p.nome_defensivo_fertilizante);
                // With a filter the result stays deferred and re-runs the query on each
                // enumeration; without one, ToList runs it once. The constructor reads this
                // property before Filtro can be set, so ListaBase starts with a materialized list.
                return Filtro != null ? colecaoGrid.Where(Filtro) : colecaoGrid.ToList();
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaDefensivoFertilizante()
        {
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);

            // Bindings with a dotted path read the related brand and unit entities. The n0 format
            // shows stock as a grouped whole number, e.g. 1234.7 as 1,235 in an en-US culture.
            var colunasLista = new List<System.Windows.Controls.DataGridColumn>
            {
                new ColunaTexto("Código",new System.Windows.Data.Binding("codi_barras"), 0.10,AlinhamentoColuna.Esquerda),
                new ColunaTexto("Produto",new System.Windows.Data.Binding("nome_defensivo_fertilizante"), 0.45,AlinhamentoColuna.Esquerda),
                new ColunaTexto("Marca/Fabricante",new System.Windows.Data.Binding("geral_marca_fabricante.nome_marca_fabricante"), 0.08,AlinhamentoColuna.Esquerda),
                new ColunaTexto("Referência",new System.Windows.Data.Binding("refe_fabricante"), 0.15,AlinhamentoColuna.Esquerda),
                new ColunaTexto("Estoque", new System.Windows.Data.Binding("esto_atual") { StringFormat = "n0" }, 0.10, AlinhamentoColuna.Direita),
                new ColunaTexto("Un",new System.Windows.Data.Binding("geral_unidade_medida.unid_medida" ), 0.04,AlinhamentoColuna.Esquerda),

            };

            // ListaBase receives the Colecao snapshot taken at this point, and TipoTelaDetalhe
            // names the screen class used for a single product.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunasLista)
            {
                TipoTelaDetalhe = typeof(DetalheDefensivoFertilizante),

            };

            // The checks and the actual removal for a delete request live in this handler, not in
            // ListaBase.
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);

            //Monta combo de filtro de pesquisa
            ListaBaseTela.AdicionaParametroPesquisa("Código", "codi_barras", "A");
            ListaBaseTela.AdicionaParametroPesquisa("Nome do Produto", "nome_defensivo_fertilizante", null);
            ListaBaseTela.AdicionaParametroPesquisa("Marca/Fabricante", "geral_marca_fabricante.nome_marca_fabricante", null);
            ListaBaseTela.AdicionaParametroPesquisa("Referência", "refe_rabricante", null);

            // Index 1 is the second parameter added, which AplicaPesquisa handles as the
            // product-name search, so that search is the default.
            ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex = 1;

        }

        /// <summary>
        /// SolicitarExclusao returns the blocking messages for the selected item, such as those
        /// built by rules like RegraExclusao below. Only an empty result lets the user be asked to
        /// confirm.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            string jaExcluido = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (jaExcluido != "")
            {
                MensagemAlerta.Exibe(jaExcluido, CorFundo.Vermelho);
            }
            else if (MensagemAlerta.ConfirmaExclusao("o Produto selecionado"))
            {
                (ListaBaseTela.Contexto as FrotaEntidades).frota_defensivo_fertilizante.DeleteObject((frota_defensivo_fertilizante)ListaBaseTela.ItemSelecionado);
                // DeleteObject only marks the entity; SaveChanges removes it from the database,
                // and the success message is shown only after that call returns.
                ListaBaseTela.Contexto.SaveChanges();
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Item excluído com sucesso", CorFundo.Azul);
            }
        }

        /// <summary>
        /// Its constructor appends four rules to GerenciadorExclusao.RegrasExclusao. Each rule
        /// returns an empty string for items of other types. Otherwise it returns one line for each
        /// product that still points to the item.
        /// </summary>
        public class RegraExclusao : RegraExclusaoCreator
        {
            public RegraExclusao()
            {
                GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
                {
                    if (!(itemAVerificar is frota_secao_defensivo_fertilizante)) return "";

                    frota_secao_defensivo_fertilizante itemDoCadastro = itemAVerificar as frota_secao_defensivo_fertilizante;
                    string retorno = "";
                    // A fresh context for each check reads current database rows, apart from any
                    // screen's context; the product's codi_secao_estoque is matched against the
                    // section's code.
                    foreach (var p in new FrotaEntidades(Login.ConexaoStringFrota).frota_defensivo_fertilizante.Where(p => p.codi_secao_estoque == itemDoCadastro.codi_secao_defensivo_fertilizante))
                        retorno += "Seção do Produto está sendo usada no cadastro de Defensivo/Fertilizante nº " + p.codi_defensivo_fertilizante + ".\n";

                    return retorno;
                });
                GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
                {
                    if (!(itemAVerificar is frota_grupo_defensivo_fertilizante)) return "";

                    frota_grupo_defensivo_fertilizante itemDoCadastro = itemAVerificar as frota_grupo_defensivo_fertilizante;
                    string retorno = "";
                    foreach (var p in new FrotaEntidades(Login.ConexaoStringFrota).frota_defensivo_fertilizante.Where(p => p.codi_grupo_defensivo_fertilizante == itemDoCadastro.codi_grupo_defensivo_fertilizante))
                        retorno += "Grupo usado no cadastro de Defensivo/Fertilizante nº " + p.codi_defensivo_fertilizante + ".\n";

                    return retorno;
                });
                GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
                {
                    if (!(itemAVerificar is geral_marca_fabricante)) return "";

                    geral_marca_fabricante itemDoCadastro = itemAVerificar as geral_marca_fabricante;
                    string retorno = "";
                    // E.g. a brand used by products 3 and 7 yields two lines, ending in nº 3. and
                    // nº 7.; any non-empty result is a reason not to delete.
                    foreach (var p in new FrotaEntidades(Login.ConexaoStringFrota).frota_defensivo_fertilizante.Where(p => p.codi_marca_fabricante == itemDoCadastro.codi_marca_fabricante))
                        retorno += "Marca ou fabricante usada no cadastro de Defensivo/Fertilizante nº " + p.codi_defensivo_fertilizante + ".\n";

                    return retorno;
                });
                GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
                {
                    if (!(itemAVerificar is geral_unidade_medida)) return "";

                    geral_unidade_medida itemDoCadastro = itemAVerificar as geral_unidade_medida;
                    string retorno = "";
                    foreach (var p in new FrotaEntidades(Login.ConexaoStringFrota).frota_defensivo_fertilizante.Where(p => p.codi_unidade_medida == itemDoCadastro.codi_unidade_medida))
                        retorno += "Unidade de Medida usada no cadastro de Defensivo/Fertilizante nº " + p.codi_defensivo_fertilizante + ".\n";

                    return retorno;
                });
            }
        }

        /// <summary>
        /// Builds the row text as name_barcode and extends it according to the selected field.
        /// Accents are stripped on both sides, and the final Contains is an ordinal, case-sensitive
        /// match.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            //Retorna todos os itens da pesquisa caso o texto a ser pesquisado esteja vazio.
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;

            string sTextoPesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);//Trata o texto pesquisado e armazena na variavel sTextoPesquisa
            var p = (frota_defensivo_fertilizante)o;
            string sItemPesquisado = p.nome_defensivo_fertilizante;
            sItemPesquisado += "_" + p.codi_barras;

            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0: //tipo 0 = "Códio"
                    // A failed parse leaves i at 0, so text that is not a nonzero number also
                    // searches brand and reference. E.g. 123 is matched against name_barcode only,
                    // while Ureia also matches a row whose brand or reference contains it.
                    int.TryParse(sTextoPesquisa, out int i);
                    if (i == 0)
                    {
                        if (p.geral_marca_fabricante != null) sItemPesquisado += "_" + p.geral_marca_fabricante.nome_marca_fabricante;
                        sItemPesquisado += "_" + p.refe_fabricante;

                    } break;

                case 1: //tipo 1 = "Nome Produto"                    
                    if (p.geral_marca_fabricante != null) sItemPesquisado += "_" + p.geral_marca_fabricante.nome_marca_fabricante;
                    break;

                // Same text as case 1: name, barcode and brand.
                case 2: //tipo 2 = "Marca"
                    if (p.geral_marca_fabricante != null) sItemPesquisado += "_" + p.geral_marca_fabricante.nome_marca_fabricante;
                    break;

                case 3: //tipo 3 = "Referência"
                    // Replaces instead of appending, so for this field only the reference is
                    // searched; e.g. Adubo_123 becomes _REF9 for a row with reference REF9.
                    sItemPesquisado = "_" + p.refe_fabricante;
                    break;

            }

            //Trata o item da grid e armazena na variavel stringItemCadastro                
            string stringItemCadastro = TrataString.RemoveAcentos(sItemPesquisado);
            // Se o conteúdo do item da grid conter o conteúdo da pesquisa, sera incluso no resultado da pesquisa.                
            return stringItemCadastro.Contains(sTextoPesquisa);
        }
    }
}
