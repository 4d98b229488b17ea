/*
 * Converts the sale currently shown in the grid into a quote (orçamento) when its button is
 * clicked, after checking that the sale has items, has no installments and that the user confirms.
 * Any installments are first reversed in the separate Cash database, which is saved on its own.
 * Each registered item then has its stock movement returned, along with ingredient stock, property
 * status, fuel readings and service credits where they apply, and is copied into the new quote and
 * deleted from the sale. Everything in the shared Contexto is committed by one SaveChanges, and
 * the sale record is kept, emptied, for further use.
 */
using System;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using Ralritor.Movimento.Estoque;
using Cash;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Venda
{
    public partial class GridDetalheVenda : UserControl, IDetalheGrid
    {
        void gravaOrcamentoButton_Click(object sender, RoutedEventArgs e)
        {
            // The "as" cast yields null for any other item type, and the next line would then
            // throw outside the try block.
            ralritor_venda venda = View.CurrentItem as ralritor_venda;
            if (venda.ralritor_venda_item.Any() == false && venda.ralritor_venda_item_nao_cad.Any() == false)
            {
                MensagemAlerta.Exibe("Sem itens para gravar !", CorFundo.Amarelo);
                return;
            }
            if (venda.ralritor_venda_parcela.Any())
            {
                MensagemAlerta.Exibe("Não é possível converter Orçamento se a Venda tiver Parcelas !", CorFundo.Amarelo);
                return;
            }
            // Choosing "Nao" cancels before anything is read from or written to either database.
            if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", esta Venda será descartada e ficará gravao apenas como Orçamento. Confirma ?", CorFundo.Vermelho) == BotaoSelecao.Nao)
                return;

            int proxNumeOrca;
            // Next number is the highest existing code plus one, e.g. 41 gives 42, or 1 on an
            // empty table; here it is used only in the status message.
            if (Contexto.ralritor_orcamento.Any()) proxNumeOrca = Contexto.ralritor_orcamento.Max(p => p.codi_orcamento) + 1;
            else proxNumeOrca = 1;

            MensagemStatus.ExibeStatus("Gravando orçamento nº " + proxNumeOrca + "...");

            try
            {
                // Later stock calls and hora_orcamento read this with .Value, so a sale without a
                // date throws and ends in the catch below.
                DateTime? data = venda.data_venda;

                using (CashEntidades db = new CashEntidades(Login.ConexaoStringCash))
                {
                    foreach (ralritor_venda_parcela parcela in venda.ralritor_venda_parcela.ToList())
                    {
                        // A false result stops the conversion before any change is made to the
                        // local context.
                        if (ParcelaItem.ExcluiParcelaVendaDoFinanceiro(db, parcela, true) == false)
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não foi possível Estornar os lançamentos Financeiros decorrentes da Venda.\n" +
                                "Portanto ela NÃO PODE SER CONVERTIDA EM ORÇAMENTO.", CorFundo.Vermelho);
                            return;
                        }
                    }
                    // The Cash context is saved here, separately from Contexto, so its changes
                    // stand even if a later step fails.
                    db.SaveChanges();
                }

                ralritor_orcamento orcamento = new ralritor_orcamento
                {
                    codi_empresa = venda.codi_empresa,
                    data_orcamento = venda.data_venda,
                    codi_aeronave = venda.codi_aeronave,
                    codi_forma_pagamento = venda.codi_forma_pagamento,
                    codi_relacionamento_cliente = venda.codi_relacionamento_cliente,
                    codi_funcionario_vendedor = venda.codi_funcionario_vendedor,
                    codi_usuario_responsavel = venda.codi_usuario_responsavel,
                    hora_orcamento = venda.data_venda.Value.TimeOfDay,
                    nome_consumidor = venda.nome_consumidor,
                    obse_orcamento = venda.obse_venda,
                    perc_desconto = venda.perc_desconto,
                    valo_desconto = venda.valo_desconto,
                    valo_bruto = venda.valo_bruto,
                    valo_liquido = venda.valo_liquido,
                    situ_orcamento = "F",
                };

                // The loop runs over a copy of the collection because DeleteObject below removes
                // items from the live collection.
                foreach (ralritor_venda_item itemProduto in venda.ralritor_venda_item.ToList())
                {
                    short? codi_unidade_medida = itemProduto.codi_unidade_medida,
                        codi_unid_med_emba_venda = itemProduto.ralritor_produto.codi_unidade_medida_embalagem;
                    decimal? quantidade = itemProduto.qtde_produto;

                    // A sale in the packaging unit is converted to base units for stock, e.g. 3
                    // boxes with 12 per box gives 36.
                    if (codi_unidade_medida == codi_unid_med_emba_venda)
                        quantidade = itemProduto.qtde_produto * itemProduto.ralritor_produto.qtde_unidade_embalagem;

                    var custoUnitario = itemProduto.cust_unitario.HasValue ? itemProduto.cust_unitario.Value : 0;

                    // Cost is unit cost times base quantity, rounded to two places, e.g. 0.1234 ×
                    // 10 = 1.234 gives 1.23; a null quantity gives 0 here.
                    decimal custoProduto = Math.Round((custoUnitario * quantidade) ?? 0, 2);

                    // The stock call gets the cost negated and company 0 unless stock is kept per
                    // company.
                    GerenciadorEstoqueProdutos.AtualizaEstoque(itemProduto.ralritor_produto, itemProduto.codi_combinacao_grade ?? 0, data.Value, quantidade.Value,
                        -custoProduto, "VENDA", (Login.SeparaEstoquePorEmpresa ? venda.codi_empresa : 0).Value);
                    // Ingredient stock is returned only when stock control and kits are on, the
                    // production map is not used for ingredient consumption, and the product has
                    // composition items.
                    if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_SN) == "S" && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_DE_KIT_COMBO_PACOTE_OU_RECEITA_SN) == "S" && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_MAPA_DE_PRODUCAO_NA_BAIXA_DE_INSUMOS_E_INGREDIENTES_SN) != "S" && itemProduto.ralritor_produto.ralritor_produto_composicao_item.Any())
                    {
                        foreach (var itemIngrediente in itemProduto.ralritor_produto.ralritor_produto_composicao_item)
                        {
                            ralritor_produto produtoInsumo = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemIngrediente.codi_produto_item);
                            // Each ingredient moves by sold quantity times its per-unit amount,
                            // e.g. 36 × 0.5 = 18.
                            GerenciadorEstoqueProdutos.AtualizaEstoque(produtoInsumo, 0, data.Value, quantidade.Value * itemIngrediente.qtde_produto,
                                itemIngrediente.ralritor_produto.prec_custo_atual_unitario * (quantidade.Value * itemIngrediente.qtde_produto), "VENDA",
                                (Login.SeparaEstoquePorEmpresa ? venda.codi_empresa : 0).Value);
                        }
                    }
                    if (Login.AtividadeImobiliariaCompraVenda)
                    {
                        // In real-estate mode, only properties not sold through a pre-sale (null
                        // or zero codi_prevenda) are reset to status "D", with their dates cleared
                        // and a note carrying the sale number, time and the user name cut to 15
                        // characters.
                        if (GerenciadorObjetos.EstaNuloOuZero(venda.codi_prevenda))
                        {
                            itemProduto.ralritor_produto.stat_atual_imovel = "D";
                            itemProduto.ralritor_produto.data_preco = itemProduto.ralritor_produto.data_alteracao = null;
                            itemProduto.ralritor_produto.info_adicionais = "CANCELADA A VENDA Nº " + venda.nume_venda_empresa + " " + DateTime.Now + " " + TrataString.Trunca(Login.UsuarioRegistrado.nome_usuario, 15);
                            itemProduto.ralritor_produto.codi_ncm = 0;
                            itemProduto.ralritor_produto.codi_fornecedor_exclusivo = 0;
                        }
                    }

                    // For fuel items the litres come off the linked reading using the quantity as
                    // entered, not the converted one.
                    if (itemProduto.codi_leitura_abastecimento > 0)
                    {
                        ralritor_leitura_abastecimento leitura = Contexto.ralritor_leitura_abastecimento.FirstOrDefault(p => p.codi_leitura_abastecimento == itemProduto.codi_leitura_abastecimento);
                        if (leitura != null)
                            leitura.qtde_litros_venda = leitura.qtde_litros_venda - (itemProduto.qtde_produto ?? 0);
                    }

                    // Grooming and aesthetics credits are reversed with "EXCLUIR" using the
                    // converted quantity.
                    ListaVendas.CreditoBanhoETosa(Contexto, itemProduto, quantidade.Value, "EXCLUIR");
                    ListaVendas.CreditoEsteticaDepilacao(Contexto, itemProduto, quantidade.Value, "EXCLUIR");

                    // The quote item keeps the original unit and quantity, so it matches what was
                    // on the sale.
                    orcamento.ralritor_orcamento_item.Add(new ralritor_orcamento_item
                    {
                        codi_produto = itemProduto.codi_produto,
                        codi_combinacao_grade = itemProduto.codi_combinacao_grade,
                        codi_unidade_medida = itemProduto.codi_unidade_medida,
                        comp_peca_metro = itemProduto.comp_peca_metro,
                        info_adicionais = itemProduto.info_adicionais,
                        qtde_produto = itemProduto.qtde_produto,
                        valo_unitario = itemProduto.valo_unitario,
                        valo_desconto = itemProduto.valo_desconto,
                        perc_desconto = itemProduto.perc_desconto,
                        valo_total = itemProduto.valo_total,
                        stat_preco_manual = itemProduto.stat_preco_manual,
                    });
                    Contexto.ralritor_venda_item.DeleteObject(itemProduto);
                }

                // Unregistered items move to the quote as they are, with no stock to return.
                foreach (ralritor_venda_item_nao_cad itemNaoCad in venda.ralritor_venda_item_nao_cad.ToList())
                {
                    orcamento.ralritor_orcamento_item_nao_cad.Add(new ralritor_orcamento_item_nao_cad
                    {
                        desc_produto_servico = itemNaoCad.desc_produto_servico,
                        codi_unidade_medida = itemNaoCad.codi_unidade_medida,
                        qtde_produto = itemNaoCad.qtde_produto,
                        valo_unitario = itemNaoCad.valo_unitario,
                        valo_desconto = itemNaoCad.valo_desconto,
                        perc_desconto = itemNaoCad.perc_desconto,
                        valo_total = itemNaoCad.valo_total,
                    });
                    Contexto.ralritor_venda_item_nao_cad.DeleteObject(itemNaoCad);
                }

                // Locks held by the current user on the sale are released before the save.
                Titanium.Utilitarios.Trava.LiberaTravas(venda, Login.UsuarioRegistrado.codi_usuario);

                // The quote and the items added to it are inserted with the next SaveChanges.
                Contexto.ralritor_orcamento.AddObject(orcamento);

                // The sale itself is not deleted: discounts and notes are cleared, and the default
                // payment and client are reloaded before the totals are recalculated.
                venda.perc_desconto = venda.valo_desconto = 0;
                venda.obse_venda = "";

                CarregaFormaPagamentoClientePadrao();
                AtualizaTotais(venda);
                // A single save commits the stock movements, item deletions, sale reset and new
                // quote together.
                Contexto.SaveChanges();
                // The document selection window receives the saved quote and the same context, and
                // shows modally over this control's window.
                Orcamento.SelecaoDocumentoOrcamento janela = new Orcamento.SelecaoDocumentoOrcamento(orcamento, Contexto);
                janela.Owner = Window.GetWindow(this);
                janela.ShowDialog();
            }
            catch (Exception ex)
            {
                // Changes already made in Contexto are not saved by this method on failure, while
                // the Cash save above has already happened.
                MensagemAlerta.Exibe("ATENÇÃO ! Erro ao gravar o Orçamento: \n" + ex.Message, CorFundo.Vermelho);
                return;
            }

            // Focus only returns to the first field after a successful conversion; every early
            // return skips it.
            PrimeiroCampo.Focus();
        }
    }
}
