/*
 * Lists products for a searchable combo box, keyed by codi_produto and sorted by name. Each text
 * adds brand, barcode, an optional manufacturer reference, unit price and tax situation. Products
 * with tipo_controle_estoque "E" or tipo_produto "S" are left out. When the login separates
 * products by company, only products of the registered company are kept.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Utilitarios
{
    /// <summary>
    /// Classe que cria a collection de produtos para uso nas caixas de combinação onde o usuário pode digitar procurando o item.
    /// </summary>
    public class ProdutoNfeItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public ProdutoNfeItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (RalritorEntidades dc = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // Reads the parameter once, before the query; only the value "S" turns on the
                // manufacturer reference.
                var mostraReferencia = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_EXIBE_REFERENCIA_DO_FABRICANTE_NAS_LISTAS_SUSPENSAS_DE_PRODUTOS_F10_SN) == "S";

                // When Login.SeparaProdutoPorEmpresa is false, the first condition is true for
                // every row, so products from all companies are kept.
                var produtos = (from p in dc.ralritor_produto
                                where (!Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                                && p.tipo_controle_estoque != "E"
                                && p.tipo_produto != "S"
                                orderby p.nome_produto
                                select new
                                {
                                    // The projection loads only the columns the text needs; the
                                    // reference is null when the parameter is off, so the check
                                    // further down skips it.
                                    p.codi_produto,
                                    p.nome_produto,
                                    p.geral_marca_fabricante,
                                    nume_referencia_fabricante = mostraReferencia ? p.nume_referencia_fabricante : null,
                                    p.codi_barras,
                                    p.prec_unitario1,
                                    p.fiscal_st_combinacao
                                }).AsNoTracking().ToList();

                foreach (var p in produtos)
                {
                    // A product with no brand starts with an empty suffix instead of " - brand".
                    var descricaoFabricante = p.geral_marca_fabricante == null ? "" : " - " + p.geral_marca_fabricante.nome_marca_fabricante;

                    // The barcode is always added, so a null barcode gives "  ()".
                    descricaoFabricante += "  (" + p.codi_barras + ")";

                    if (!string.IsNullOrEmpty(p.nume_referencia_fabricante))
                        descricaoFabricante += " Ref.:" + p.nume_referencia_fabricante;

                    // The "{0:n2}" format shows two decimals with grouping from the current
                    // culture, for example 1234.5 as 1,234.50 in en-US.
                    descricaoFabricante += " R$ " + string.Format("{0:n2}", p.prec_unitario1);

                    // A product without a tax combination shows "NÃO INFORMADA" instead of a
                    // description.
                    descricaoFabricante += " Sit.Trib.:" + (p.fiscal_st_combinacao == null ?
                               "NÃO INFORMADA" : p.fiscal_st_combinacao.desc_situacao_tributaria) + ")";

                    // The combo item text is the product name followed by the whole suffix built
                    // above.
                    ListaItens.Add(new ItemCaixaCombinacao { chaveInteira = p.codi_produto, texto = p.nome_produto + descricaoFabricante });
                }
            }
        }
    }
}
