/*
 * Builds the product register screen as a UserControl that hosts a ListaBase grid, configured from
 * company parameters and user permissions. The constructor reads those settings into static fields
 * that every new instance overwrites. It then builds the columns, titles, search options, filter
 * labels, footers and buttons, and wires the ListaBase events. Rows come from Colecao, which
 * queries the Entity Framework context using the type code and the static search text in
 * SelecaoFiltroProduto.OcorrenciaAtual. AplicaPesquisa matches one product in memory against the
 * search text. The nested RegraExclusao registers checks that report products still referencing a
 * record of another type, and deleting a product runs the registered checks before removing it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using MouseKeyboardLibrary;
using Ralritor.Cadastro.Produto.Relatorios;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using FormsKeys = System.Windows.Forms.Keys;
using UserControl = System.Windows.Controls.UserControl;

namespace Ralritor.Cadastro.Produto
{
    /// <summary>
    /// Implements ILista over a ListaBase built in the constructor and added as this control's only
    /// child, so the visible content is that generic list set up for products.
    /// </summary>
    public sealed class ListaProduto : UserControl, ILista
    {
        #region Variáveis, Propriedades

        #region Variáveis e Propriedades Estáticas
        public static string Titulo = "Cadastro Geral:Produtos,Serviços,Embalagens,Insumos...";
        /// <summary>
        /// Compared with tipo_produto in both the row count and the Colecao query; "*" removes that
        /// condition so every type is listed. It must be set before an instance is constructed.
        /// </summary>
        public static string TipoProdutoMercadoria = "";
        /// <summary>
        /// Read only when the type code is "S", to choose procedure wording instead of service
        /// wording for both titles.
        /// </summary>
        public static bool EhProcedimentoMedico;
        public static bool UtilizaDescricaoProduto;
        public static bool UtilizaInfoAdicionais;
        public static bool UsuarioVisualizaCusto;
        public static bool UtilizaControleDeEstoque;
        public static bool UtilizaEstoqueDeposito;
        public static bool MostraEstoquePorDescricao;
        public static bool MostraUltimaCompraNaLista;
        public static bool MostraUltimaVendaNaLista;
        public static bool FichaCadastral = false;
        public static bool Usa2precos = false;
        public static bool Usa3precos = false;
        public static string DescricaoPreco1 = "Preço 1";
        public static string DescricaoPreco2 = "Preço 2";
        public static string DescricaoPreco3 = "Preço 3";
        /// <summary>
        /// Set only when stock columns are built: "{0:n0}" for whole units, or "{0:n3}" when
        /// fractional sales are enabled, so 12.5 shows as 12.500.
        /// </summary>
        public static string MascaraEstoque;
        public static string DescricaoBalcao = "Estoque";
        #endregion

        /// <summary>
        /// Used by the query, the footer lookups, the label lookups and both dialogs. The caller
        /// may supply it; otherwise the constructor creates it.
        /// </summary>
        public RalritorEntidades Contexto;

        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Ralritor_Cadastro_ProdutoTL;
            }
        }

        /// <summary>
        /// Taken from the registered company when the instance is created; only applied when
        /// SeparaEmpresa is true.
        /// </summary>
        public int CodigoEmpresa = EmpresaRegistrada.codi_empresa;
        public bool SeparaEmpresa = false;
        /// <summary>
        /// When true, Colecao keeps only the 3000 rows with the latest data_preco. It is switched
        /// off the first time a search runs with an empty box on the product type.
        /// </summary>
        public bool ExibeSomenteOsUltimosMovimentados = false;
        /// <summary>
        /// Drives the 3000-row decision in the constructor and is also handed to ListaBase.
        /// </summary>
        public int TotalRegistrosTabelaProdutos;

        public ListaBase ListaBaseTela
        {
            get;
            private set;
        }

        /// <summary>
        /// The query is built from the static search text and the static type code, not from the
        /// search box. The company and type conditions are applied before the text conditions.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                // A trailing * means "starts with" and a leading * means "ends with". For "CAF*",
                // iniciandoCom is true and the term becomes "CAF". For "*CAF*" both flags are
                // true, so either a starting or an ending match qualifies.
                var criterios = SelecaoFiltroProduto.OcorrenciaAtual ?? "";
                criterios = criterios.Trim();
                var iniciandoCom = criterios.EndsWith("*");
                var terminandoCom = criterios.StartsWith("*");
                bool isSearch = !String.IsNullOrEmpty(criterios);
                if (iniciandoCom || terminandoCom)
                    criterios = criterios.Replace("*", "").Trim();

                // A term that parses as a positive number also matches by exact barcode. For
                // example, "123" finds names or brands containing 123 as well as barcode 123.
                // Non-numeric text leaves 0, which disables that condition.
                long codigoBarras = 0;
                long.TryParse(criterios, out codigoBarras);

                var produtos = Contexto.ralritor_produto.AsQueryable();

                if (SeparaEmpresa)
                    produtos = produtos.Where(p => p.codi_empresa == CodigoEmpresa);

                if (TipoProdutoMercadoria != "*")
                    produtos = produtos.Where(p => p.tipo_produto == TipoProdutoMercadoria);


                if (isSearch)
                {
                    // Because the whole condition stays in the IQueryable, it runs in the database
                    // as part of one query; the brand is reached through the navigation property.
                    produtos = produtos
                        .Where(p =>
                            (iniciandoCom &&
                                (p.nome_produto.StartsWith(criterios) ||
                                    p.geral_marca_fabricante.nome_marca_fabricante.StartsWith(criterios)))
                            || (terminandoCom &&
                                (p.nome_produto.EndsWith(criterios) ||
                                    p.geral_marca_fabricante.nome_marca_fabricante.EndsWith(criterios)))
                            || ((!iniciandoCom && !terminandoCom) &&
                                (p.nome_produto.Contains(criterios) ||
                                    p.geral_marca_fabricante.nome_marca_fabricante.Contains(criterios)))
                            || (codigoBarras > 0 && p.codi_barras == codigoBarras));
                }
                // Barcode order is the base for all three return paths.
                produtos = produtos.OrderBy(p => p.codi_barras);
                // Filtro is a plain Func, so the query is materialised first and the filter then
                // runs in memory over every row. Otherwise, the restricted path takes the 3000
                // most recent by data_preco and re-sorts them by barcode.
                if (Filtro != null)
                    return produtos.ToList().Where(Filtro);
                else if (ExibeSomenteOsUltimosMovimentados)
                    return
                        produtos.OrderByDescending(p => p.data_preco).Take(3000).OrderBy(p => p.codi_barras).ToList();
                else
                    return
                        produtos.ToList();

            }
        }

        /// <summary>
        /// Set from the composite search window after a successful selection; while it is non-null,
        /// Colecao filters in memory.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }

        #endregion

        /// <summary>
        /// Each construction appends all eight checks to the static
        /// GerenciadorExclusao.RegrasExclusao list. Each check returns "" for items of other types.
        /// For its own type, it returns a message naming the products that reference the item, or
        /// "" when none does.
        /// </summary>
        public class RegraExclusao : RegraExclusaoCreator
        {
            public RegraExclusao()
            {
                // A single context is created here and captured by every rule, so the rules query
                // through it whenever they run, independently of any list's context.
                var contexto = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor);
                GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
                {
                    if (!(itemAVerificar is geral_marca_fabricante))
                        return "";
                    var marcaFabricante = itemAVerificar as geral_marca_fabricante;
                    var mensagem = "";
                    // The message is overwritten on each match, so it names the last product
                    // enumerated; an unreferenced brand yields "".
                    foreach (var produto in contexto.ralritor_produto.Where(p => p.codi_marca_fabricante == marcaFabricante.codi_marca_fabricante))
                    {
                        mensagem = "Marca ou fabricante usada no Cadastro do produto nº " +
                                   produto.codi_barras;
                    }
                    return mensagem;
                });
                GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
                {
                    if (!(itemAVerificar is ralritor_departamento_produto))
                        return "";
                    var departamentoProduto = itemAVerificar as ralritor_departamento_produto;
                    var mensagem = "";
                    // Same pattern for department: one product is named, namely the last one
                    // enumerated.
                    foreach (var produto in contexto.ralritor_produto.Where(p => p.codi_departamento_produto == departamentoProduto.codi_departamento_produto))
                    {
                        mensagem = "Grupo de produto usado no Cadastro do produto nº " +
                                   produto.codi_barras;
                    }
                    return mensagem;
                });
                GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
                {
                    if (!(itemAVerificar is geral_unidade_medida))
                        return "";
                    var unidadeMedida = itemAVerificar as geral_unidade_medida;
                    string mensagem = "";
                    // Checks the unitary, packaging and NF-e unit fields together and lists every
                    // matching product. With products 10 and 20 the message reads "Unidade de
                    // Medida usada no Cadastro do produto nº 10, 20".
                    foreach (var vendaUnidadeMedida in contexto.ralritor_produto
                        .Where(p => p.codi_unidade_medida_unitaria == unidadeMedida.codi_unidade_medida ||
                            p.codi_unidade_medida_embalagem == unidadeMedida.codi_unidade_medida
                            || p.codi_unidade_medida_nfe == unidadeMedida.codi_unidade_medida))
                    {
                        // The prefix is written only while the message does not yet contain it;
                        // each later match adds ", " and its code.
                        mensagem += (mensagem.Contains("Unidade de Medida usada no Cadastro do produto nº ") ? ", " : "Unidade de Medida usada no Cadastro do produto nº ")
                            +
                                   vendaUnidadeMedida.codi_barras;
                    }
                    return mensagem;
                });
                GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
                {
                    if (!(itemAVerificar is ralritor_secao_estoque))
                        return "";
                    var localizacaoEstoque = itemAVerificar as ralritor_secao_estoque;
                    var mensagem = "";
                    // Stock section check; as with brand, only the last matching product is named.
                    foreach (var produto in contexto.ralritor_produto.Where(p => p.codi_secao_estoque == localizacaoEstoque.codi_secao_estoque))
                    {
                        mensagem = "Seção usada no Cadastro do produto nº " +
                                   produto.codi_barras;
                    }
                    return mensagem;
                });
                GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
                {
                    if (!(itemAVerificar is fiscal_ncm))
                        return "";
                    var fiscalNcm = itemAVerificar as fiscal_ncm;
                    var mensagem = "";
                    // NCM check on codi_ncm; only the last matching product is named.
                    foreach (var produto in contexto.ralritor_produto.Where(p => p.codi_ncm == fiscalNcm.codi_ncm))
                    {
                        mensagem = "NCM usado no Cadastro do produto nº " +
                                   produto.codi_barras;
                    }
                    return mensagem;
                });
                GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
                {
                    if (!(itemAVerificar is fiscal_natureza_receita_pis_cofins))
                        return "";
                    var fiscalNcm = itemAVerificar as fiscal_natureza_receita_pis_cofins;
                    var mensagem = "";
                    // Revenue nature check; only the last matching product is named.
                    foreach (var produto in contexto.ralritor_produto.Where(p => p.codi_natureza_receita_pis_cofins == fiscalNcm.codi_natureza_receita_pis_cofins))
                    {
                        mensagem = "Natureza de Receita usada no Cadastro do produto nº " +
                                   produto.codi_barras;
                    }
                    return mensagem;
                });
                GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
                {
                    if (!(itemAVerificar is ralritor_combinacao_grade))
                        return "";
                    var itemExitstente = itemAVerificar as ralritor_combinacao_grade;
                    var mensagem = "";
                    // Searches the initial-stock-by-grid rows rather than products, and reports
                    // the barcode of the product each row belongs to. A product with two matching
                    // rows appears twice.
                    foreach (var produto in
                        contexto.ralritor_estoque_inicial_grade_produto.Where(
                            p => p.codi_combinacao_grade == itemExitstente.codi_combinacao_grade))
                    {
                        if (mensagem == "")
                            mensagem = "Combinação de Grade utilizada no Cadastro de Produtos Cód.Barras:" +
                                       produto.ralritor_produto.codi_barras;
                        else
                            mensagem = mensagem + ", " + produto.ralritor_produto.codi_barras;
                    }
                    return mensagem;
                });
                GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
                {
                    if (!(itemAVerificar is fiscal_st_combinacao))
                        return "";
                    var itemExitstente = itemAVerificar as fiscal_st_combinacao;
                    var mensagem = "";
                    foreach (var produto in
                        contexto.ralritor_produto.Where(p => p.codi_combinacao_tributaria == itemExitstente.codi_st_combinacao))
                    {
                        if (mensagem == "")
                            mensagem = "Combinação Tributária utilizada no Cadastro de Produtos Cód.Barras :" +
                                       produto.codi_barras;
                        else
                            mensagem = mensagem + ", " + produto.codi_barras;
                    }
                    return mensagem;
                });
            }
        }

        #region Construtores

        /// <summary>
        /// Reads parameters and permissions into the static flags, builds the columns and titles,
        /// creates the ListaBase and wires its events. The initial search text is placed in the box
        /// last.
        /// </summary>
        public ListaProduto(RalritorEntidades contexto = null, string produtoInicial = "")
        {
            Titanium.Principal.HoraInicioCarga = DateTime.Now;
            Contexto = contexto ?? new RalritorEntidades(ConexaoStringRalritor);
            // SeparaProdutoPorEmpresa comes from the statically imported Login class.
            SeparaEmpresa = SeparaProdutoPorEmpresa;

            // Uses the same company and type conditions as Colecao but no search text, so it gives
            // the size of the unsearched list.
            TotalRegistrosTabelaProdutos = Contexto.ralritor_produto.Count(
                    p => (!SeparaEmpresa ||
                          (int)p.codi_empresa == CodigoEmpresa)
                         && (TipoProdutoMercadoria == "*" || p.tipo_produto == TipoProdutoMercadoria)
                    );




            // The restriction applies only above 3000 rows and only when the parameter is "S". At
            // 2500 products the full list is always shown.
            ExibeSomenteOsUltimosMovimentados =
                TotalRegistrosTabelaProdutos > 3000 &&
                GerenciadorParametros.ObterParametro(EmpresaRegistrada,
                    Parametros.E_EXIBE_NA_LISTA_INICIAL_SOMENTE_OS_ULTIMOS_PRODUTOS_MOVIMENTADOS_SN) == "S";

            UtilizaDescricaoProduto = GerenciadorParametros.ObterParametro(EmpresaRegistrada,
                Parametros.E_UTILIZA_CAMPO_APLICACAO_PRODUTO_SN) == "S";

            UtilizaInfoAdicionais = GerenciadorParametros.ObterParametro(EmpresaRegistrada,
                Parametros.E_UTILIZA_CAMPO_INFORMACOES_ADICIONAIS_PRODUTO_SN) == "S";

            UtilizaControleDeEstoque = GerenciadorParametros.ObterParametro(EmpresaRegistrada,
                Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_SN) == "S";

            MostraEstoquePorDescricao = GerenciadorParametros.ObterParametro(EmpresaRegistrada,
                Parametros.E_MOSTRA_ESTOQUE_AGRUPADO_POR_NOME_E_MARCA_NA_LISTA_DE_PRODUTOS_SN) == "S";

            MostraUltimaCompraNaLista = GerenciadorParametros.ObterParametro(EmpresaRegistrada,
                Parametros.E_MOSTRA_ULTIMA_COMPRA_DO_PRODUTO_NA_LISTA_DE_PRODUTOS_SN) == "S";

            MostraUltimaVendaNaLista = GerenciadorParametros.ObterParametro(EmpresaRegistrada,
                Parametros.E_MOSTRA_ULTIMA_VENDA_DO_PRODUTO_NA_LISTA_DE_PRODUTOS_SN) == "S";

            // This is a permission, not a parameter. In this file it only decides whether the last
            // purchase price appears in the footer.
            UsuarioVisualizaCusto = GerenciadorPermissoes.UsuarioAtualPossui(
                    Permissoes.Ralritor_Cadastro_Produto_VisualizarEAlterarPrecosDeCustoEVendaSN);

            Usa3precos = GerenciadorParametros.ObterParametro(EmpresaRegistrada,
            Parametros.E_UTILIZA_TRES_PRECOS_PRODUTO_SN) == "S";

            // Three prices imply two, so enabling only the three-price parameter still adds the
            // second-price column ahead of the third.
            Usa2precos = (GerenciadorParametros.ObterParametro(EmpresaRegistrada,
                Parametros.E_UTILIZA_DOIS_PRECOS_PRODUTO_SN) == "S") || Usa3precos;

            DescricaoPreco1 = GerenciadorParametros.ObterParametro(EmpresaRegistrada,
            Parametros.E_DESCRICAO_PRECO_1);
            // An empty first-price label falls back to "UNITÁRIO".
            if (string.IsNullOrEmpty(DescricaoPreco1))
                DescricaoPreco1 = "UNITÁRIO";


            DescricaoPreco2 = GerenciadorParametros.ObterParametro(EmpresaRegistrada,
            Parametros.E_DESCRICAO_PRECO_2);

            DescricaoPreco3 = GerenciadorParametros.ObterParametro(EmpresaRegistrada,
            Parametros.E_DESCRICAO_PRECO_3);


            // These base columns are always present. The optional price, packaging and stock
            // columns are appended after them, in the order the following checks run.
            var colunasDaLista = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_barras"), 0.17, AlinhamentoColuna.Direita),
                new ColunaTexto("Nome", new Binding("nome_produto"), 0.65),
                new ColunaTexto("Un", new Binding("geral_unidade_medida_unitaria.unid_medida"), 0.05),
                new ColunaTexto("Marca", new Binding("geral_marca_fabricante.nome_marca_fabricante"), 0.15),
                new ColunaTexto("Referência", new Binding("nume_referencia_fabricante"), 0.2),


                new ColunaTexto("NCM", new Binding("codi_ncm")
                {
                    Converter = new ConversorNumeroNcm()
                }, 0.12
                    ),
                new ColunaTexto("Seção", new Binding("ralritor_secao_estoque.nome_secao_estoque"), 0.1
                ),
                new ColunaTexto(DescricaoPreco1, new Binding("prec_unitario1") {StringFormat = "{0:###,##0.00}"},
                    0.12, AlinhamentoColuna.Direita),
            };
            if (Usa2precos)
                colunasDaLista.Add(new ColunaTexto(DescricaoPreco2,
                        new Binding("prec_unitario2") { StringFormat = "{0:###,##0.00}" },
                        0.12, AlinhamentoColuna.Direita));

            if (Usa3precos)
                colunasDaLista.Add(new ColunaTexto(DescricaoPreco3,
                        new Binding("prec_unitario3") { StringFormat = "{0:###,##0.00}" },
                        0.12, AlinhamentoColuna.Direita));

            if (GerenciadorParametros.ObterParametro(EmpresaRegistrada,
                Parametros.E_UTILIZA_VENDA_PRODUTO_POR_EMBALAGEM_SN) == "S")
                colunasDaLista.Add(new ColunaTexto("Pr.EMBALAGEM",
                    new Binding("prec_embalagem1") { Converter = new ConversorPrecoPorEmbalagem() },
                    0.13, AlinhamentoColuna.Direita));



            // Stock columns appear only when stock is not separated per company, stock control is
            // enabled, and the list is not for services.
            if (!SeparaEstoquePorEmpresa && UtilizaControleDeEstoque && TipoProdutoMercadoria != "S")
            {
                UtilizaEstoqueDeposito = GerenciadorParametros.ObterParametro(EmpresaRegistrada,
                    Parametros.E_UTILIZA_ESTOQUE_DEPOSITO_SN) == "S";

                DescricaoBalcao = GerenciadorParametros.ObterParametro(EmpresaRegistrada,
                    Parametros.E_DESCRICAO_ESTOQUE_BALCAO);

                MascaraEstoque = "{0:n0}";
                if (GerenciadorParametros.ObterParametro(EmpresaRegistrada,
                    Parametros.E_UTILIZA_VENDA_PRODUTO_FRACIONADO_SN) == "S")
                    MascaraEstoque = "{0:n3}";

                // An empty label becomes "Estoque" whether or not a depot is used. A non-empty one
                // gets the prefix only with a depot, so "Loja" becomes "Est.Loja".
                if (!string.IsNullOrEmpty(DescricaoBalcao) && UtilizaEstoqueDeposito) // Deixa apenas para não confundir...
                    DescricaoBalcao = "Est." + DescricaoBalcao;
                else if (string.IsNullOrEmpty(DescricaoBalcao))
                    DescricaoBalcao = "Estoque";

                colunasDaLista.Add(new ColunaTexto(DescricaoBalcao,
                    new Binding("qtde_estoque_balcao") { StringFormat = MascaraEstoque },
                    0.12, AlinhamentoColuna.Direita));

                // The depot and total columns reuse the counter column's mask.
                if (UtilizaEstoqueDeposito)
                {
                    colunasDaLista.Add(new ColunaTexto("DEPÓSITO",
                        new Binding("qtde_estoque_deposito") { StringFormat = MascaraEstoque },
                        0.12, AlinhamentoColuna.Direita));

                    colunasDaLista.Add(new ColunaTexto("Est.TOTAL",
                        new Binding("qtde_estoque_total") { StringFormat = MascaraEstoque },
                        0.12, AlinhamentoColuna.Direita));
                }
            }




            // Sets both the detail screen's title and this list's title from the type code.
            if (TipoProdutoMercadoria == "P")
            {
                DetalheProduto.Titulo = "Produto";
                Titulo = "Produtos";
            }
            else if (TipoProdutoMercadoria == "S")
            {
                DetalheProduto.Titulo = EhProcedimentoMedico ? "Procedimento" : "Serviço";
                Titulo = EhProcedimentoMedico ? "Procedimentos" : "Serviços";
            }
            else if (TipoProdutoMercadoria == "C")
            {
                DetalheProduto.Titulo = "Materiais de Consumo";
                Titulo = "Materiais de Consumos";
            }
            else if (TipoProdutoMercadoria == "M")
            {
                DetalheProduto.Titulo = "Matéria-Prima";
                Titulo = "Matéria-Prima";
            }
            else if (TipoProdutoMercadoria == "U")
            {
                DetalheProduto.Titulo = "Insumos e Ingredientes";
                Titulo = "Insumos e Ingredientes";
            }
            else if (TipoProdutoMercadoria == "I")
            {
                DetalheProduto.Titulo = "Imobilizado";
                Titulo = "Imobilizados";
            }
            else if (TipoProdutoMercadoria == "E")
            {
                DetalheProduto.Titulo = "Embalagem";
                Titulo = "Embalagens";
            }


            // Colecao is read here, once, using the search text and flags current at construction.
            // The report window type, detail screen type and composite search window are assigned
            // alongside it.
            ListaBaseTela = new ListaBase
                (Titulo, Contexto, Colecao, colunasDaLista)
            {
                TipoJanelaRelatorio = typeof(RelatorioWindowAsync),
                TipoTelaDetalhe = typeof(DetalheProduto),
                JanelaPesquisaComposta = new SelecaoFiltroProduto(Contexto)
            };
            // After a successful composite search, its Func becomes Filtro, which switches Colecao
            // to in-memory filtering. The list is then refreshed with AtualizaLista(false) and the
            // six filter labels are rewritten.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro; // Deixa em mãos do Filtro()
                ListaBaseTela.AtualizaLista(false);
                ExibeFiltrosAtivos();
            };

            ListaBaseTela.AplicaFiltroTextoPesquisa += (o, args) =>
            {
                // Se a lista estiver restrita apenas às últimas vendas, carrega TODOS os produtos ao se realizar uma nova pesquisa
                if (ExibeSomenteOsUltimosMovimentados &&
                    String.IsNullOrEmpty(ListaBaseTela.TextoPesquisaTextBox.Text) &&
                    TipoProdutoMercadoria == "P")
                {
                    // Cleared in this control and in ListaBase together, so both stop treating the
                    // list as restricted.
                    ListaBaseTela.ExibeSomenteOsUltimosMovimentados = ExibeSomenteOsUltimosMovimentados = false;
                    MensagemStatus.ExibeStatus("Carregando TODOS os Produtos ativos...", CorFundo.Cinza);
                }
                // Colecao reads the search text only from this static field, never from the text
                // box itself.
                SelecaoFiltroProduto.OcorrenciaAtual = ListaBaseTela.TextoPesquisaTextBox.Text;
            };

            ListaBaseTela.TotalRegistrosNaTabelaSource = TotalRegistrosTabelaProdutos;
            ListaBaseTela.ExibeSomenteOsUltimosMovimentados = ExibeSomenteOsUltimosMovimentados;

            // Clears the static search text on close, so the next list built does not start
            // filtered by the old text.
            ListaBaseTela.ListaFechada += (o, args) =>
            {
                SelecaoFiltroProduto.OcorrenciaAtual = "";
            };

            // Buttons show their shortcut text; the handlers are the click methods further down.
            ListaBaseTela.AdicionaNovoBotaoOperacao("Trocar NCM", "Ctrl N", TrocarNcmButton_Click,
                ListaBase.AlinhamentoBotao.Direita);

            ListaBaseTela.AdicionaNovoBotaoOperacao("Etiquetas", "Ctrl E", EtiquetasButton_Click,
                ListaBase.AlinhamentoBotao.Direita);

            // These are added in this order, which matches the indices AplicaPesquisa switches on:
            // 0 code, 1 name, 2 brand, 3 reference, 4 NCM.
            ListaBaseTela.AdicionaParametroPesquisa("Código", "codi_barras", "A");
            ListaBaseTela.AdicionaParametroPesquisa("Nome do Produto", "nome_produto");
            ListaBaseTela.AdicionaParametroPesquisa("Marca/Fabricante", "geral_marca_fabricante.nome_marca_fabricante");
            ListaBaseTela.AdicionaParametroPesquisa("Referência", "nume_referencia_fabricante");
            ListaBaseTela.AdicionaParametroPesquisa("NCM", "fiscal_ncm.nume_codigo_ncm");
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            // Black captions alternate with blank green values. In the order added, the values sit
            // at positions 1, 3, 5, 7, 9 and 11, the positions ExibeFiltrosAtivos writes to.
            ListaBaseTela.AdicionaNovoTituloFiltro("Marca/Fabricante", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Seção", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Depto.", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("NCM", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Unid. Medida", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Nat.Receita", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            // Three footer lines, positions 0 to 2, filled by the selection handler below.
            ListaBaseTela.AdicionaNovoTituloRodape("", Brushes.Transparent, Brushes.DarkBlue);
            ListaBaseTela.AdicionaNovoTituloRodape("", Brushes.Transparent, Brushes.Blue);
            ListaBaseTela.AdicionaNovoTituloRodape("", Brushes.Transparent, Brushes.DarkBlue);
            ListaBaseTela.GridPesquisa.SelectionChanged += (o, args) =>
            {

                // Cleared first, so a deselection or a newly selected item keeps no text from the
                // previous product.
                ListaBaseTela.ObterTituloRodape(0).Content = "";
                ListaBaseTela.ObterTituloRodape(1).Content = "";
                ListaBaseTela.ObterTituloRodape(2).Content = "";
                if (args != null && args.AddedItems.Count > 0)
                {
                    var produtoAtual = args.AddedItems[0] as ralritor_produto;

                    ListaBaseTela.ObterTituloRodape(0).Content = "Produto   -> " + produtoAtual.nome_produto;

                    if (!String.IsNullOrEmpty(produtoAtual.nume_referencia_fabricante))
                        ListaBaseTela.ObterTituloRodape(0).Content += "  Ref:" + produtoAtual.nume_referencia_fabricante;

                    if (produtoAtual.tipo_produto != "S" && MostraEstoquePorDescricao)
                    {
                        // Sums counter plus depot stock over every product with the same name,
                        // whatever its brand. The line shows this product's own stock beside that
                        // total, for example 5 for this brand and 12 overall.
                        decimal totalEstoque =
                            Contexto.ralritor_produto.Where(p => p.nome_produto == produtoAtual.nome_produto)
                            .Sum(q => q.qtde_estoque_balcao + q.qtde_estoque_deposito);

                        ListaBaseTela.ObterTituloRodape(0).Content +=
                            "         Estoque " + (produtoAtual.geral_marca_fabricante == null ? "" : produtoAtual.geral_marca_fabricante.nome_marca_fabricante) + 
                            ": " + (produtoAtual.qtde_estoque_balcao + produtoAtual.qtde_estoque_deposito).FormataDecimais()
                            + "         TOTAL: " + totalEstoque.FormataDecimais().ToString();
                    }

                    if (UtilizaDescricaoProduto)
                        ListaBaseTela.ObterTituloRodape(1).Content = "Descrição -> " + produtoAtual.desc_produto;

                    if (UtilizaInfoAdicionais)
                        ListaBaseTela.ObterTituloRodape(2).Content = "Info.Adic.-> " + produtoAtual.info_adicionais;

                    if (MostraUltimaCompraNaLista)
                    {

                        // The highest entry item number among purchase entries ("C") is taken as
                        // the latest purchase.
                        var ultimaEntradaItemProduto =
                        Contexto.ralritor_entrada_produto_item
                            .OrderByDescending(p => p.codi_entrada_item)
                            .FirstOrDefault(p => p.codi_produto == produtoAtual.codi_produto
                                && p.ralritor_entrada_produto.tipo_entrada == "C"); // Somente COMPRAS valem
                        if (ultimaEntradaItemProduto != null)
                        {
                            // This goes to footer 1, or to footer 2 when footer 1 already holds
                            // the description.
                            ListaBaseTela.ObterTituloRodape(!UtilizaDescricaoProduto ? 1 : 2).Content +=
                                "   Última Entrada: " +
                                ultimaEntradaItemProduto.ralritor_entrada_produto.data_entrada.Value.ToShortDateString()
                                + "   " + (ultimaEntradaItemProduto.ralritor_entrada_produto.geral_relacionamento == null ? "" : ultimaEntradaItemProduto.ralritor_entrada_produto.geral_relacionamento.nome_razao_social.Trunca(30));


                            // The purchase unit price is shown only to users holding the cost
                            // permission.
                            if (UsuarioVisualizaCusto)
                            {
                                ListaBaseTela.ObterTituloRodape(!UtilizaDescricaoProduto ? 1 : 2).Content +=
                                " - Preço Un: R$ " + Convert.ToDecimal(ultimaEntradaItemProduto.valo_unitario).FormataDecimais(2);
                            }
                        }
                        else
                        {
                            ListaBaseTela.ObterTituloRodape(!UtilizaDescricaoProduto ? 1 : 2).Content +=
                                "   Última Entrada: Não localizada";
                        }
                    }

                    if (MostraUltimaVendaNaLista)
                    {
                        // The highest sale item number among sales whose situ_venda is not "C";
                        // sale text always goes to footer 2.
                        var ultimaVendaItemProduto =
                        Contexto.ralritor_venda_item
                            .OrderByDescending(p => p.codi_venda_item)
                            .FirstOrDefault(p => p.codi_produto == produtoAtual.codi_produto
                                && p.ralritor_venda.situ_venda != "C");
                        // Utilizando este código, a última venda é sempre a que tem o maior número dentro do item. Se o item estiver cancealdo, pega a última Válida...

                        if (ultimaVendaItemProduto != null)
                        {
                            ListaBaseTela.ObterTituloRodape(2).Content +=
                                "   Última Venda  : " +
                                ultimaVendaItemProduto.ralritor_venda.data_venda.Value.ToShortDateString()
                                + "   " + ultimaVendaItemProduto.ralritor_venda.nome_consumidor.Trunca(30);
                            ListaBaseTela.ObterTituloRodape(2).Content +=
                                " - Preço Un: R$ " + Convert.ToDecimal(ultimaVendaItemProduto.valo_unitario).FormataDecimais(2);

                        }
                        else
                        {
                            // Fallback when no current sale qualifies. Archived items are walked
                            // from the highest number down, the archived sale is loaded for each
                            // one, and the walk stops at the first sale not marked "C". That is
                            // one query per item until a match is found.
                            var vendasItemProduto = Contexto.ralritor_venda_item_arquivo
                                    .Where(p => p.codi_produto == produtoAtual.codi_produto)
                                    .OrderByDescending(q => q.codi_venda_item).ToList();
                            bool encontrou = false;
                            foreach (var itemVendido in vendasItemProduto)
                            {
                                var vendaAnterior =
                                    Contexto.ralritor_venda_arquivo
                                        .FirstOrDefault(v => v.codi_venda == itemVendido.codi_venda);

                                if (vendaAnterior != null)
                                {
                                    if (vendaAnterior.situ_venda != "C")
                                    {
                                        ListaBaseTela.ObterTituloRodape(2).Content +=
                                            "   Última Venda  : " +
                                            vendaAnterior.data_venda.Value.ToShortDateString()
                                            + "   " + vendaAnterior.nome_consumidor.Trunca(30);
                                        ListaBaseTela.ObterTituloRodape(2).Content +=
                                            " - Preço Un: R$ " + Convert.ToDecimal(itemVendido.valo_unitario).FormataDecimais(2);
                                        encontrou = true;
                                        break;
                                    }
                                }
                            }
                            // Reached when neither the current nor the archived tables yield a
                            // sale.
                            if (!encontrou)
                            {
                                ListaBaseTela.ObterTituloRodape(2).Content +=
                                                  "   Última Venda  : Não localizada";

                            }
                        }
                    }
                }
            };
            ListaBaseTela.TextoPesquisaTextBox.ToolTip = "Utilize texto+texto para busca COMPOSTA, ou *texto para buscar apenas 'iniciando com...' ou texto* para 'terminando com...'";
            // The initial text is set after all handlers are wired.
            ListaBaseTela.TextoPesquisaTextBox.Text = produtoInicial;
            AddChild(ListaBaseTela);
        }




        private RoutedEventHandler fecharLista_OnClick()
        {
            SelecaoFiltroProduto.OcorrenciaAtual = "";
            return null;
        }
        #endregion
        /// <summary>
        /// Refreshes the six value labels from the composite search window's static selections,
        /// pairing each label position with its lookup method.
        /// </summary>
        public void ExibeFiltrosAtivos()
        {
            AtualizarFiltro(1, SelecaoFiltroProduto.MarcaFabricanteAtual, "TODAS", Brushes.DarkGray, Brushes.Green, ObterDescricaoMarcaFabricante);
            AtualizarFiltro(3, SelecaoFiltroProduto.SecaoProdutoAtual, "TODOS", Brushes.DarkGray, Brushes.Green, ObterDescricaoSecaoProduto);
            AtualizarFiltro(5, SelecaoFiltroProduto.DepartamentoAtual, "TODAS", Brushes.DarkGray, Brushes.Green, ObterDescricaoDepartamento);
            AtualizarFiltro(7, SelecaoFiltroProduto.NcmAtual, "TODOS", Brushes.DarkGray, Brushes.Green, ObterDescricaoNcm);
            AtualizarFiltro(9, SelecaoFiltroProduto.UnidadeMedidaAtual, "TODOS", Brushes.DarkGray, Brushes.Green, ObterDescricaoUnidadeMedida);
            AtualizarFiltro(11, SelecaoFiltroProduto.NaturezaReceitaAtual, "TODAS", Brushes.DarkGray, Brushes.Green, ObterDescricaoNaturezaReceita);
        }

        /// <summary>
        /// A value of 0 means no selection: the default text is shown in gray. Otherwise the label
        /// is looked up. For example, id 7 with no matching row returns null, so the default text
        /// is shown, but in the active green.
        /// </summary>
        private void AtualizarFiltro(int indice, int valorAtual, string textoPadrao, Brush corPadrao, Brush corAtiva, Func<int, string> obterDescricao)
        {
            var filtroLabel = ListaBaseTela.ObterTituloFiltro(indice);
            if (valorAtual == 0)
            {
                filtroLabel.Content = textoPadrao;
                filtroLabel.Foreground = corPadrao;
            }
            else
            {
                var descricao = obterDescricao(valorAtual);
                filtroLabel.Content = String.IsNullOrEmpty(descricao) ? textoPadrao : descricao;
                filtroLabel.Foreground = corAtiva;
            }
        }


        #region Métodos

        /// <summary>
        /// Runs the registered deletion checks first, and any non-empty message stops the deletion.
        /// Then the user confirms by name, and DeleteObject plus SaveChanges run on the ListaBase
        /// context.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // Regras de Exclusão específicas deste módulo 
            string erros = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (erros != "")
            {
                MensagemAlerta.Exibe(erros, CorFundo.Vermelho, 0);
                return;
            }


            // The name is captured before deletion, because both the confirmation and the success
            // message use it.
            var nomeItem = (ListaBaseTela.ItemSelecionado as ralritor_produto).nome_produto;
            if (!MensagemAlerta.ConfirmaExclusao(nomeItem))
                return;

            (ListaBaseTela.Contexto as RalritorEntidades).ralritor_produto.DeleteObject(
                ListaBaseTela.ItemSelecionado as ralritor_produto);
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", exclusão de\n" + nomeItem + "\nrealizada com sucesso.", CorFundo.Verde, 2);
        }

        private void EtiquetasButton_Click(object sender, RoutedEventArgs e)
        {
            // If a label window is already open, an Escape key press is simulated instead of
            // opening a second one, and the method returns.
            var janelaAntiga = Application.Current.Windows.Cast<Window>().FirstOrDefault(x => x is SelecaoEtiquetaProduto);
            if (janelaAntiga != null)
            {

                KeyboardSimulator.KeyPress(FormsKeys.Escape);
                return;

            }

            ralritor_produto itemSelecionado = ListaBaseTela.GridPesquisa.SelectedItem as ralritor_produto;
            // Preselects the highlighted product's barcode, or passes an empty code when no
            // product row is selected.
            var codigoDeBarras = itemSelecionado != null ? itemSelecionado.codi_barras.ToString() : "";
            // A new empty list is handed to the label window on each opening.
            var itensParaImpressao = new List<ItemProdutos>();
            var janelaParametro = new SelecaoEtiquetaProduto(Contexto, itensParaImpressao, codigoDeBarras)
            {
                Owner = Window.GetWindow(this)
            };


            janelaParametro.ShowDialog();

        }

        private void TrocarNcmButton_Click(object sender, RoutedEventArgs e)
        {
            // Modal dialog owned by the window hosting this control, sharing this list's context.
            SelecaoNcmSubstituir janela = new SelecaoNcmSubstituir(Contexto) { Owner = Window.GetWindow(this) };
            janela.ShowDialog();
        }
        #endregion
        /// <summary>
        /// Empty search text matches every item. The text is stripped of accents and uppercased,
        /// and the product text it is compared with gets the same treatment.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (String.IsNullOrEmpty(ListaBaseTela.TextoPesquisa))
                return true;

            var p = o as ralritor_produto;
            var textoPesquisa = ListaBaseTela.TextoPesquisa.RemoveAcentos().ToUpper();

            // "CAFE*" becomes a starts-with search for "CAFE", keeping the part before the first
            // asterisk. "*CAFE" becomes an ends-with search for "CAFE", keeping the part after it.
            bool iniciandoCom = textoPesquisa.EndsWith("*");
            bool terminandoCom = textoPesquisa.StartsWith("*");
            // Buscando apenas itens que INICIAM ou TERMINAM com o texto digitado
            if (iniciandoCom)
                textoPesquisa = textoPesquisa.Split('*')[0];
            else if (terminandoCom)
                textoPesquisa = textoPesquisa.Split('*')[1];
            // A busca COMPOSTA tem prioridade sobre a busca de Inicio/Term

            string busca1 = "";
            string busca2 = "";
            // "CAFE+PILAO" splits into "CAFE" and "PILAO", and both must occur. Only the first two
            // parts are used, and textoPesquisa itself becomes "CAFEPILAO".
            if (textoPesquisa.Contains("+"))
            {
                busca1 = textoPesquisa.Split('+')[0].Trim();
                busca2 = textoPesquisa.Split('+')[1].Trim();
                textoPesquisa = textoPesquisa.Replace("+", "").Trim();
            }

            var dadosPesquisa = "";
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                // A numeric term is matched as a barcode prefix. Parsing drops leading zeros, so
                // "00123" searches for "123". Non-numeric text falls through to the combined match
                // below.
                case 0:
                    {
                        long codigoBarras = 0;
                        Int64.TryParse(textoPesquisa, out codigoBarras);
                        if (codigoBarras > 0)
                        {
                            textoPesquisa = codigoBarras.ToString();
                            // For 13 or more digits, a code starting with 300 is reduced to its
                            // 8th to 13th digits, parsed as an int; 3001234567890 gives 567890,
                            // which is also written back to the search text. Any other long code
                            // is cut to its first 13 digits.
                            if (textoPesquisa.Length >= 13)
                            {
                                if (textoPesquisa.Substring(0, 3) == "300")
                                {

                                    int codBarrasReduzidoProduto = int.Parse(codigoBarras.ToString().Substring(7, 6));
                                    textoPesquisa = codBarrasReduzidoProduto.ToString();
                                    ListaBaseTela.TextoPesquisa = textoPesquisa;


                                }
                                else
                                    textoPesquisa = codigoBarras.ToString().Substring(0, 13);
                            }
                            return p.codi_barras.ToString().StartsWith(textoPesquisa);
                        }
                    } break;
                // Name, brand and reference searches all use the combined text match below, not
                // just their own field.
                case 1:
                case 2:
                case 3:
                    break;
                // A numeric term is matched as a prefix of the NCM code string. A product without
                // an NCM keeps an empty string and therefore never matches.
                case 4:
                    {
                        int codigoNcm = 0;
                        Int32.TryParse(textoPesquisa, out codigoNcm);
                        if (codigoNcm > 0)
                        {
                            if (!p.codi_ncm.EstaNuloOuZero())
                                dadosPesquisa = p.fiscal_ncm.nume_codigo_ncm;
                            return dadosPesquisa.StartsWith(textoPesquisa);
                        }
                    }
                    break;
            }

            // Name, reference, description, additional info, barcode and brand are joined with
            // "_". A term without "_" therefore cannot match across a field boundary.
            dadosPesquisa = p.nome_produto ?? "";
            dadosPesquisa += "_" + (p.nume_referencia_fabricante ?? "") + "_" + (p.desc_produto ?? "") + "_" + (p.info_adicionais ?? "") + "_" + (p.codi_barras.ToString() ?? "");
            if (p.geral_marca_fabricante != null)
                dadosPesquisa += "_" + p.geral_marca_fabricante.nome_marca_fabricante;

            dadosPesquisa = dadosPesquisa.RemoveAcentos().ToUpper();

            // Precedence: the composite pair first, then starts-with over the whole joined text,
            // then ends-with over the name alone, then plain contains.
            if (!String.IsNullOrEmpty(busca1) && !String.IsNullOrEmpty(busca2))
                return dadosPesquisa.Contains(busca1) && dadosPesquisa.Contains(busca2);
            else if (iniciandoCom)
                return dadosPesquisa.StartsWith(textoPesquisa);
            else if (terminandoCom)
                return (p.nome_produto ?? "").RemoveAcentos().ToUpper().EndsWith(textoPesquisa);
            else
                return dadosPesquisa.Contains(textoPesquisa) ;
        }

        #region Filtros dos Botões

        /// <summary>
        /// Returns the brand name for the id, or null when no row matches.
        /// </summary>
        private string ObterDescricaoMarcaFabricante(int id)
        {
            return Contexto.geral_marca_fabricante
                .Where(p => (int?)p.codi_marca_fabricante == id)
                .Select(p => p.nome_marca_fabricante)
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns the section name for the id, or null when absent.
        /// </summary>
        private string ObterDescricaoSecaoProduto(int id)
        {
            return Contexto.ralritor_secao_estoque
                .Where(s => (int?)s.codi_secao_estoque == id)
                .Select(s => s.nome_secao_estoque)
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns the department name for the id, or null when absent.
        /// </summary>
        private string ObterDescricaoDepartamento(int id)
        {
            return Contexto.ralritor_departamento_produto
                .Where(d => (int?)d.codi_departamento_produto == id)
                .Select(d => d.nome_departamento_produto)
                .FirstOrDefault();
        }

        /// <summary>
        /// The NCM label shows the code number itself rather than a description.
        /// </summary>
        private string ObterDescricaoNcm(int id)
        {
            return Contexto.fiscal_ncm
                .Where(p => (int?)p.codi_ncm == id)
                .Select(p => p.nume_codigo_ncm)
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns the unit's description text, or null when absent.
        /// </summary>
        private string ObterDescricaoUnidadeMedida(int id)
        {
            return Contexto.geral_unidade_medida
           .Where(p => (int?)p.codi_unidade_medida == id)
           .Select(p => p.desc_unidade_medida)
           .FirstOrDefault();
        }

        /// <summary>
        /// Returns the revenue nature description, or null when absent.
        /// </summary>
        private string ObterDescricaoNaturezaReceita(int id)
        {
            return Contexto.fiscal_natureza_receita_pis_cofins
                .Where(p => (int?)p.codi_natureza_receita_pis_cofins == id)
                .Select(p => p.desc_natureza_receita_pis_cofins)
                .FirstOrDefault();
        }
        #endregion
    }
}
