/*
 * Builds the whole list of product combo items inside the constructor, so ListaItens is filled by
 * the time construction returns. Products matching the caller's filter are read without tracking,
 * kept to the logged company when products are separated by company, and sorted by name and then
 * brand name. Each product becomes one descriptive line keyed by its product code. An optional
 * placeholder item is put at the top afterwards.
 */
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Ralritor;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Linq.Expressions;
using System;
using Frota;
using System.Windows;

namespace Ralritor.Utilitarios
{
    public class ProdutoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        /// <summary>
        /// Every product: the list a product search hands back to its combo (ListaBase.TipoComboBoxItem).
        /// </summary>
        public ProdutoItem() : this(p => true, "")
        {
        }

        /// <summary>
        /// An empty primeiroItem adds no placeholder. ocultarPreco and ocultarEstoque leave the
        /// price and the stock out of every line.
        /// </summary>
        public ProdutoItem(Expression<Func<ralritor_produto, bool>> filtro, string primeiroItem = "", bool ocultarPreco = false, bool ocultarEstoque = false)
        {
            // Copied into a local so the query compares each product against a plain value.
            short codigoEmpresa = Login.EmpresaRegistrada.codi_empresa;
            ListaItens = new List<ItemCaixaCombinacao>();
            string txtProduto;

            using (RalritorEntidades ralritorContext = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // Only the value "S" turns the manufacturer reference on. With any other value the
                // projection yields a null reference, so no " Ref.:" part is added.
                bool mostraReferencia = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_EXIBE_REFERENCIA_DO_FABRICANTE_NAS_LISTAS_SUSPENSAS_DE_PRODUTOS_F10_SN) == "S";


                // When SeparaProdutoPorEmpresa is false, this second filter passes every product.
                // Otherwise it keeps only the logged company's products. Ordering happens before
                // ToList, so the sort runs in the query.
                var produtos = ralritorContext.ralritor_produto.Where(filtro).
                 Where(p => Login.SeparaProdutoPorEmpresa == false || p.codi_empresa == codigoEmpresa).
                 Select(q => new
                 {
                     q.codi_produto,
                     q.nome_produto,
                     q.geral_marca_fabricante,
                     q.ralritor_departamento_produto,
                     q.codi_barras,
                     q.nume_produto_anp,
                     q.prec_unitario1,
                     q.qtde_estoque_balcao,
                     q.geral_unidade_medida_unitaria,
                     q.tipo_produto,
                     q.tipo_controle_estoque,
                     referencia = mostraReferencia ? q.nume_referencia_fabricante : null

                 }).OrderBy(p => p.nome_produto).ThenBy(q => q.geral_marca_fabricante.nome_marca_fabricante).AsNoTracking().ToList();


                foreach (var produto in produtos)
                {
                    txtProduto = "";
                    txtProduto = produto.nome_produto;
                    txtProduto += produto.geral_marca_fabricante == null ? "" : " - " + produto.geral_marca_fabricante.nome_marca_fabricante;
                    // The barcode part is appended to every line. For example, name "Oil" with
                    // brand "X" and barcode 789 gives "Oil - X Cód.:789".
                    txtProduto = txtProduto + " Cód.:" + produto.codi_barras.ToString();

                    if (!string.IsNullOrEmpty(produto.referencia)) txtProduto = txtProduto + " Ref.:" + produto.referencia;

                    // The price is shown only when it is above zero. It uses two decimals with the
                    // current culture's separators, so 10 becomes "R$ 10.00" or "R$ 10,00".
                    if (!ocultarPreco && produto.prec_unitario1 > 0)
                        txtProduto = txtProduto + " R$ " + string.Format("{0:n2}", produto.prec_unitario1);

                    if (!string.IsNullOrEmpty(produto.nume_produto_anp))
                        txtProduto += " ANP:" + produto.nume_produto_anp;

                    // Stock is skipped when the caller hides it, when the product type is "S", or
                    // when the stock control is "N". The unit is added only if the product has
                    // one.
                    if (!ocultarEstoque && produto.tipo_produto != "S" && produto.tipo_controle_estoque != "N")
                    {
                        txtProduto = txtProduto + " Estoque:" + TrataString.FormataDecimais(produto.qtde_estoque_balcao, 9, 9);
                        txtProduto += produto.geral_unidade_medida_unitaria == null ? "" : " " + produto.geral_unidade_medida_unitaria.unid_medida;
                    }
                    ListaItens.Add(new ItemCaixaCombinacao { chaveInteira = produto.codi_produto, texto = txtProduto });
                }
            }
            // Inserted after sorting, so the placeholder always stays first.
            if(!string.IsNullOrEmpty(primeiroItem))
            ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }
}
