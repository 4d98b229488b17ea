/*
 * Creates a new product in the detail grid's collection view and fills it with defaults before the
 * user edits it. Fixed zeros, flags and today's date and time are set first, then the "UN" unit is
 * looked up as the default unit. Then one of two branches runs: either the record is copied from
 * an invoice item of type "N", or its type comes from the list filter and it inherits values from
 * the product with the highest codi_produto. A barcode is assigned if it is still zero. Finally
 * the new record becomes the current item and the DataContext.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Media;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using MySql.Data.MySqlClient;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.Produto {
    /// <summary>
    /// Interaction logic for GridDetalheProduto.xaml
    /// </summary>
    public partial class GridDetalheProduto : IDetalheGrid {
        /// <summary>
        /// Starts a new product on the view and fills defaults. A ralritor_produto with
        /// tipo_produto "N" is copied as an item from an imported invoice; anything else, or null,
        /// falls back to the last product by codi_produto.
        /// </summary>
        public void InicializaNovo(object itemPrevio) {
            // AddNew adds the item to the view's collection and starts an add transaction on the
            // view. The cast requires the view to hold ralritor_produto items.
            var novoProduto = (ralritor_produto)View.AddNew();

            #region Preenche entidade

            novoProduto.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            // A list filter of "S" gives stock control "N". Any other filter value gives "P".
            novoProduto.tipo_controle_estoque = ListaProduto.TipoProdutoMercadoria == "S" ? "N" : "P";
            novoProduto.nume_referencia_fabricante = "";
            novoProduto.stat_unidade_fracionavel = novoProduto.stat_produto_balanca = false;
            novoProduto.qtde_estoque_balcao = novoProduto.qtde_estoque_deposito = novoProduto.qtde_estoque_total = novoProduto.qtde_estoque_inicial = novoProduto.qtde_estoque_ralritor_plus = 0;
            novoProduto.prec_compra = novoProduto.prec_custo_atual_unitario = novoProduto.prec_custo_medio_unitario = 0;
            novoProduto.perc_ipi = novoProduto.perc_frete = novoProduto.perc_custo_fixo = novoProduto.perc_icms_st = novoProduto.perc_icms_credito = novoProduto.perc_seguros = novoProduto.perc_outras = 0;
            novoProduto.metr_frente = novoProduto.metr_fundo = novoProduto.metr_direita = novoProduto.metr_esquerda = novoProduto.area_imovel = 0;
            novoProduto.indi_importacao_combustivel = 9;
            novoProduto.stat_atual_imovel = "D";
            novoProduto.prox_troca_km = 0;
            // Formatting and reparsing drops the time of day, so these dates hold midnight of
            // today. The round trip uses the invariant culture with the "dd/MM/yyyy" format.
            novoProduto.data_cadastro = novoProduto.data_preco = novoProduto.data_estoque_atual = DateTime.ParseExact(DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), "dd/MM/yyyy", CultureInfo.InvariantCulture);
            // The time is parsed from "HH:mm:ss" text, so fractions of a second are dropped; for
            // example, 14:05:09.731 becomes 14:05:09.
            novoProduto.hora_cadastro = novoProduto.hora_preco = TimeSpan.Parse(DateTime.Now.ToString("HH:mm:ss"));
            novoProduto.codi_unidade_medida_embalagem = null;

            // If no unit "UN" exists, the unit code keeps whatever value AddNew gave it.
            var unidadeMedida = Contexto.geral_unidade_medida.FirstOrDefault(p => p.unid_medida == "UN");

            if (unidadeMedida != null) novoProduto.codi_unidade_medida_unitaria = unidadeMedida.codi_unidade_medida;

            novoProduto.qtde_unidade_embalagem = 1;
            novoProduto.qtde_unidade_nfe = 1;

            // This is null when the product table is empty. Both branches then skip every step
            // that inherits from it.
            var ultimoCadastro = Contexto.ralritor_produto.OrderByDescending(q => q.codi_produto).FirstOrDefault();
            // The "as" cast turns a null or non-product argument into null, which sends control to
            // the else branch.
            var produtoOriginado = itemPrevio as ralritor_produto;

            if (produtoOriginado != null && produtoOriginado.tipo_produto == "N") {
                ImportacaoXmlNFe = true;
                novoProduto.nome_produto = produtoOriginado.nome_produto;
                novoProduto.codi_barras = produtoOriginado.codi_barras;
                novoProduto.nume_referencia_fabricante = produtoOriginado.nume_referencia_fabricante;
                novoProduto.codi_marca_fabricante = produtoOriginado.codi_marca_fabricante;
                novoProduto.codi_ncm = produtoOriginado.codi_ncm;
                novoProduto.codi_combinacao_tributaria = produtoOriginado.codi_combinacao_tributaria;
                novoProduto.tipo_produto = "P";
                novoProduto.codi_unidade_medida_unitaria = produtoOriginado.codi_unidade_medida_unitaria;
                // A single purchase price from the invoice item seeds the first sale price, the
                // purchase price and the current unit cost.
                novoProduto.prec_unitario1 = novoProduto.prec_compra = novoProduto.prec_custo_atual_unitario = produtoOriginado.prec_compra;

                // Fields here are filled only when still null, zero or empty. The brand is tested
                // on the source item: a source brand of 0 takes the last product's brand. The
                // other fields are tested on the new record, so a tax combination copied from the
                // source is kept unless it was empty.
                if (ultimoCadastro != null) {
                    if (produtoOriginado.codi_marca_fabricante.EstaNuloOuZero()) novoProduto.codi_marca_fabricante = ultimoCadastro.codi_marca_fabricante;
                    if (novoProduto.codi_departamento_produto.EstaNuloOuZero()) novoProduto.codi_departamento_produto = ultimoCadastro.codi_departamento_produto;
                    if (novoProduto.codi_secao_estoque.EstaNuloOuZero()) novoProduto.codi_secao_estoque = ultimoCadastro.codi_secao_estoque;
                    if (novoProduto.codi_combinacao_tributaria.EstaNuloOuZero()) novoProduto.codi_combinacao_tributaria = ultimoCadastro.codi_combinacao_tributaria;
                    if (novoProduto.perc_comissao_venda == 0) novoProduto.perc_comissao_venda = ultimoCadastro.perc_comissao_venda;
                    if (novoProduto.perc_imposto_federal == 0) novoProduto.perc_imposto_federal = ultimoCadastro.perc_imposto_federal;
                    if (novoProduto.perc_issqn == 0) novoProduto.perc_issqn = ultimoCadastro.perc_issqn;
                    if (novoProduto.perc_preco_unitario1 == 0) novoProduto.perc_preco_unitario1 = ultimoCadastro.perc_preco_unitario1;
                }

                // These values are set after the inheritance block, so they override it.
                // perc_icms_credito is forced to 0, and perc_custo_fixo replaces the 0 set earlier
                // whenever a last product exists.
                novoProduto.perc_ipi = produtoOriginado.perc_ipi;
                novoProduto.perc_frete = produtoOriginado.perc_frete;
                novoProduto.perc_icms_credito = 0;
                novoProduto.perc_icms_st = produtoOriginado.perc_icms_st;
                novoProduto.perc_icms_venda = produtoOriginado.perc_icms_venda;
                if (ultimoCadastro != null) novoProduto.perc_custo_fixo = ultimoCadastro.perc_custo_fixo;
                // The purchase-price handler is called directly with null sender and args. It runs
                // only after prices and percentages are set, so it sees the final values.
                precoCompraUnitarioTextBox_SourceUpdated(null, null);
                //habilita groupbox caso produto seja de origem nfe
                categoriaProdutoNfeStackPanel.Visibility = Visibility.Visible;
                //bloqueia campos de unidade de medida caso prduro seja de origem nfe
                UnidadeMedidaUnitariaComboBox.IsEnabled = false;
                UnidadeMedidaUnitariaPesquisaButton.IsEnabled = false;
            } else {
                // A filter of "*" yields "?", which is resolved on the next step.
                novoProduto.tipo_produto = ListaProduto.TipoProdutoMercadoria == "*" ? "?" : ListaProduto.TipoProdutoMercadoria;

                if (novoProduto.tipo_produto == "?") {
                    // If the parameter equals "N", the type becomes "S". Any other value,
                    // including one that is missing or empty, gives "P".
                    novoProduto.tipo_produto = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CADASTRO_DE_PRODUTOS_PARA_VENDA_SN) == "N" ? "S" : "P";
                }

                if (ultimoCadastro != null) {
                    // Descriptive and classification fields are copied unless the parameter is
                    // exactly "N".
                    if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_DADOS_DO_ULTIMO_PRODUTO_CADASTRADO_NA_INCLUSAO_SN) != "N") {
                        novoProduto.nome_produto = ultimoCadastro.nome_produto;
                        novoProduto.desc_produto = ultimoCadastro.desc_produto;
                        novoProduto.info_adicionais = ultimoCadastro.info_adicionais;
                        novoProduto.codi_unidade_medida_unitaria = ultimoCadastro.codi_unidade_medida_unitaria;
                        novoProduto.codi_marca_fabricante = ultimoCadastro.codi_marca_fabricante;
                        novoProduto.codi_departamento_produto = ultimoCadastro.codi_departamento_produto;
                        novoProduto.codi_secao_estoque = ultimoCadastro.codi_secao_estoque;
                        novoProduto.codi_combinacao_tributaria = ultimoCadastro.codi_combinacao_tributaria;
                    }

                    // Commission and tax rates are copied whatever the parameter says.
                    novoProduto.perc_comissao_venda = ultimoCadastro.perc_comissao_venda;
                    novoProduto.perc_imposto_federal = ultimoCadastro.perc_imposto_federal;
                    novoProduto.perc_issqn = ultimoCadastro.perc_issqn;
                    // Markup percentages are copied only when the last product's purchase price is
                    // above zero. For example, a prec_compra of 0 sets all six percentages to 0.
                    novoProduto.perc_preco_unitario1 = ultimoCadastro.prec_compra > 0 ? ultimoCadastro.perc_preco_unitario1 : 0;
                    novoProduto.perc_preco_unitario2 = ultimoCadastro.prec_compra > 0 ? ultimoCadastro.perc_preco_unitario2 : 0;
                    novoProduto.perc_preco_unitario3 = ultimoCadastro.prec_compra > 0 ? ultimoCadastro.perc_preco_unitario3 : 0;
                    novoProduto.perc_preco_embalagem1 = ultimoCadastro.prec_compra > 0 ? ultimoCadastro.perc_preco_embalagem1 : 0;
                    novoProduto.perc_preco_embalagem2 = ultimoCadastro.prec_compra > 0 ? ultimoCadastro.perc_preco_embalagem2 : 0;
                    novoProduto.perc_preco_embalagem3 = ultimoCadastro.prec_compra > 0 ? ultimoCadastro.perc_preco_embalagem3 : 0;
                }
            }

            // The barcode stays 0 outside the invoice branch, and also when the invoice item had
            // none. In those cases it takes the next available code.
            if (novoProduto.codi_barras == 0)
                novoProduto.codi_barras = ObterProximoCodigoDisponivel();
            #endregion

            // This makes the new record the current item of DetalheProduto's view as well as of
            // this grid's own view.
            DetalheProduto.View.MoveCurrentTo(novoProduto);
            DataContext = novoProduto;
            // A handler is added on every call and none is removed here. Focus is therefore
            // requested each time PrimeiroCampo's visibility changes.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }
    }
}
