/*
 * Records a receiving of parts into a warehouse from an electronic invoice. The user first picks
 * the warehouse in a selection dialog, and nothing is written if none is chosen. Otherwise, a
 * header for the stock entry is built in a Frota context. Its supplier comes from the invoice, or
 * from a supplier record found or created through the shared Contexto. For each invoice item, the
 * freight and discount shares are worked out and a line is added, and the stock is updated through
 * GerenciadorEstoqueAlmoxarifado. The header and its lines are then saved together.
 */
using System;
using System.Linq;
using System.Data.Objects.SqlClient;
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Data.Odbc;

using Frota.Movimento.Almoxarifado;
using Frota;
using Ralritor.Movimento.NotaFiscal.Relatorios;
using Ralritor.Movimento.NotaFiscal;

namespace Ralritor.Movimento.NotaFiscal
{
    public partial class GridDetalheNotaFiscal : UserControl, IDetalheGrid
    {
        /// <summary>
        /// LANÇA ENTRADA DE PEÇAS NO ALMOXARIFADO .POR NOTA FISCAL.
        /// </summary>
        //ENTRADA
        public static void LancaEntradaNoAlmoxarifado(fiscal_nfe notaFiscal)
        {
            // Zero is the "nothing selected" value tested below. It stays zero unless the dialog
            // raises SelecaoSucesso.
            short codigoAlmoxarifado = 0;

            var selecao = new SelecaoAlmoxarifado();
            selecao.SelecaoSucesso += (sender, e) =>
            {
                codigoAlmoxarifado = selecao.CodigoAlmoxarifado;
            };
            // The check below reads codigoAlmoxarifado after this call returns, so it relies on
            // the handler having run during the dialog.
            selecao.ShowDialog();

            Titanium.Controles.MensagemStatus.ExibeStatus("Aguarde...GRAVANDO a Entrada no Estoque.", CorFundo.Branco);

            if (codigoAlmoxarifado == 0)
            {
                MensagemAlerta.Exibe(String.Concat(Titanium.Login.UsuarioRegistrado.nome_usuario, ", para lançar a Entrada é necessário selecionar o Almoxarifado."), CorFundo.Vermelho);
            }
            else
            {
                // The entry, its lines and the stock updates all share this context and are
                // committed by its single SaveChanges at the end.
                using (var pecas_entrada = new Frota.FrotaEntidades(Titanium.Login.ConexaoStringFrota))
                {
                    try
                    {
                        var entrada_peca = new Frota.frota_entrada_peca_reposicao();
                        entrada_peca.codi_nf_entrada = notaFiscal.codi_nfe;
                        entrada_peca.codi_almoxarifado = codigoAlmoxarifado;

                        // With "T" the invoice already carries the supplier key. With "E" the
                        // supplier is resolved from the emitter data. Any other value leaves
                        // codi_relacionamento unassigned.
                        if (ListaNotasFiscais.TipoNotaFiscal == "T")
                            entrada_peca.codi_relacionamento = notaFiscal.codi_relacionamento_emitente;

                        else if (ListaNotasFiscais.TipoNotaFiscal == "E")
                        {
                            // The lookup is first by exact CNPJ. If that fails, it falls back to
                            // the first record whose legal or trade name contains the emitter
                            // name. Both searches use Contexto, not pecas_entrada.
                            var relacionamento = Contexto.geral_relacionamento.FirstOrDefault(p => p.nume_cnpj == notaFiscal.ide_emit_cnpj);
                            if (relacionamento == null)
                                relacionamento = Contexto.geral_relacionamento.FirstOrDefault(p => p.nome_razao_social.Contains(notaFiscal.ide_emit_xNome) || p.nome_fantasia.Contains(notaFiscal.ide_emit_xNome));

                            // se for nulo relacionamento entao cria um novo.
                            if (relacionamento == null)
                            {
                                relacionamento = new geral_relacionamento();
                                relacionamento.nome_fantasia = relacionamento.nome_razao_social = notaFiscal.ide_emit_xNome;
                                relacionamento.nume_cnpj = notaFiscal.ide_emit_cnpj;
                                relacionamento.obse_adicionais = "Cadastro Automático para lançtos no Almoxarifado " + DateTime.Now.ToShortDateString();
                                relacionamento.codi_empresa = Titanium.Login.EmpresaRegistrada.codi_empresa;
                                relacionamento.tipo_relacionamento = "CF";
                                relacionamento.tipo_fisica_juridica = "J";
                                relacionamento.data_cadastro = DateTime.Today;

                                // Max is null on an empty table, which gives 1. Otherwise the next
                                // code follows the highest, so 41 gives 42.
                                Int16? cod_dem = Contexto.geral_relacionamento.Max(p => p.nume_codigo_reduzido);
                                if (cod_dem == null)
                                    relacionamento.nume_codigo_reduzido = 1;
                                else
                                    relacionamento.nume_codigo_reduzido = (short)(cod_dem + 1);

                                relacionamento.stat_ativo = true;
                                relacionamento.stat_restricao = false;

                                relacionamento.esta_civil = "N";
                                relacionamento.codi_municipio = notaFiscal.ide_emit_codi_municipio;

                                Contexto.geral_relacionamento.AddObject(relacionamento);
                                // This save is separate from the entry's save, so a supplier
                                // created here stays stored even if the entry later fails or is
                                // abandoned.
                                Contexto.SaveChanges();
                            }

                            // The key of a newly created supplier is read after Contexto is
                            // saved, so it holds the key assigned on insert.
                            entrada_peca.codi_relacionamento = relacionamento.codi_relacionamento;
                        }

                        entrada_peca.data_entrada = notaFiscal.ide_dSaiEnt;
                        entrada_peca.nume_documento = notaFiscal.ide_nNF.ToString();
                        entrada_peca.hist_lancamento = "Lançto AUTOMÁTICO da NF nº " + notaFiscal.ide_nNF + " em " + DateTime.Today.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + " por " + Titanium.Login.UsuarioRegistrado.nome_usuario;
                        // The observation field is cut to 150 characters.
                        entrada_peca.obse_entrada = Titanium.Utilitarios.TrataString.Trunca(notaFiscal.ide_cont_xJust, 150);

                        // A missing invoice total counts as 0. valo_liquido starts at the product
                        // total and is finished two lines below.
                        entrada_peca.valo_total_produto = entrada_peca.valo_liquido = notaFiscal.total_ICMSTot_vProd ?? 0;
                        entrada_peca.valo_total_frete = notaFiscal.total_ICMSTot_vFrete ?? 0;
                        entrada_peca.valo_total_desconto = notaFiscal.total_ICMSTot_vDesc ?? 0;
                        // For example, 400 of products plus 20 freight minus 8 discount gives 412.
                        entrada_peca.valo_liquido = entrada_peca.valo_liquido + entrada_peca.valo_total_frete - entrada_peca.valo_total_desconto;

                        entrada_peca.situ_entrada_peca = "O";

                        foreach (var fiscalNfeItem in notaFiscal.fiscal_nfe_item)
                        {
                            // The item's gross value is unit price times invoice quantity, with a
                            // missing value counted as 0, rounded to 2 places. For example, 2.5 ×
                            // 4 = 10.00.
                            var valorDecimalComDuasCasas = Math.Round(((fiscalNfeItem.valo_unitario ?? 0) * (fiscalNfeItem.qtde_item ?? 0)), 2);

                            decimal custoAdicional = valorDecimalComDuasCasas;
                            // Freight and discount are spread in proportion to the item's share of
                            // the product total. For example, an item worth 100 on a 400 invoice
                            // with 20 freight and 8 discount gets 100 + 5 - 2 = 103. A product
                            // total of zero, or a missing one, shares out nothing.
                            custoAdicional = custoAdicional + ((entrada_peca.valo_total_produto ?? 0) == 0 ? 0 : (valorDecimalComDuasCasas / (entrada_peca.valo_total_produto ?? 0)) * (entrada_peca.valo_total_frete ?? 0));

                            custoAdicional = custoAdicional - ((entrada_peca.valo_total_produto ?? 0) == 0 ? 0 : ((valorDecimalComDuasCasas / (entrada_peca.valo_total_produto ?? 0)) * entrada_peca.valo_total_desconto));
                            // The result of both adjustments, rounded to 2 places, becomes the
                            // line total and the value passed to the stock update.
                            custoAdicional = Math.Round(custoAdicional, 2);

                            var entrada_peca_item = new Frota.frota_entrada_peca_reposicao_item();
                            // The header has not been saved yet, so this copies its unsaved key.
                            // The line is also attached through the header's item collection
                            // further down.
                            entrada_peca_item.codi_entrada_peca_reposicao = entrada_peca.codi_entrada_peca_reposicao;
                            entrada_peca_item.codi_peca_reposicao = fiscalNfeItem.codi_peca_reposicao ?? 0;

                            // The stock quantity uses the per-unit entry quantity when it is set
                            // and non-zero, and otherwise the invoice quantity.
                            entrada_peca_item.qtde_entrada = GerenciadorObjetos.EstaNuloOuZero(fiscalNfeItem.qtde_entrada_unitaria) == false ? fiscalNfeItem.qtde_entrada_unitaria ?? 0 : fiscalNfeItem.qtde_item ?? 0;
                            entrada_peca_item.valo_unitario = fiscalNfeItem.valo_unitario ?? 0;

                            entrada_peca_item.valo_total = custoAdicional;

                            // item_entrada refers to the same object as entrada_peca_item, so
                            // changes through either name affect the one line.
                            var item_entrada = entrada_peca_item;

                            // A null qtde_entrada_unitaria makes the comparison false, so the
                            // price stays as invoiced.
                            if (fiscalNfeItem.qtde_entrada_unitaria > 0
                                && (fiscalNfeItem.qtde_entrada_unitaria != fiscalNfeItem.qtde_item))
                            {
                                // The price is restated per stock unit as price × invoice quantity
                                // ÷ stock quantity, to 4 places. For example, 1 box at 60 entered
                                // as 12 units gives 5.0000.
                                item_entrada.valo_unitario = Math.Round(((item_entrada.valo_unitario * fiscalNfeItem.qtde_item) / fiscalNfeItem.qtde_entrada_unitaria).Value, 4);
                            }

                            // Each line must point to a part that exists in the Frota context
                            // before it is accepted.
                            var xx = pecas_entrada.frota_peca_reposicao.FirstOrDefault(p => p.codi_peca_reposicao == fiscalNfeItem.codi_peca_reposicao);
                            if (xx == null)
                            {
                                Titanium.Controles.MensagemAlerta.Exibe(String.Concat(Titanium.Login.UsuarioRegistrado.nome_usuario, ", a Peça ", fiscalNfeItem.nume_codigo_barras_produto, " não está Cadastrado e nem Associado a nenhuma Peça Cadastrada. Não será possível gerar a Entrada no Estoque."), CorFundo.Vermelho);
                                // This leaves before the header is added to pecas_entrada and
                                // before its SaveChanges, and earlier lines were already passed to
                                // AtualizaEstoque on that context.
                                return;
                            }

                            else
                            {
                                entrada_peca.frota_entrada_peca_reposicao_item.Add(item_entrada);

                                // The stock update gets the same context, the stock-unit quantity
                                // and the line total after freight and discount.
                                GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(pecas_entrada
                                                                                    , entrada_peca.codi_almoxarifado.Value
                                                                                    , item_entrada.codi_peca_reposicao ?? 0
                                                                                    , entrada_peca.data_entrada.Value
                                                                                    , item_entrada.qtde_entrada.Value
                                                                                    , item_entrada.valo_total.Value
                                                                                    , "ENTRADA");
                            }

                        }

                        // Adding the header brings along the lines attached to its collection, so
                        // one SaveChanges writes the entry and its lines.
                        pecas_entrada.frota_entrada_peca_reposicao.AddObject(entrada_peca);
                        pecas_entrada.SaveChanges();

                        // The entry number is read after SaveChanges, so it is the key given on
                        // insert.
                        Titanium.Controles.MensagemAlerta.Exibe
                            (String.Concat(Titanium.Login.UsuarioRegistrado.nome_usuario, ", a ENTRADA NO ALMOXARIFADO nº ", entrada_peca.codi_entrada_peca_reposicao, " foi GRAVADA com sucesso.")
                            , CorFundo.Verde);
                    }
                    catch (Exception excecao)
                    {
                        // Any failure ends here, and nothing is saved.
                        ExcecaoValrazo.mostrarMensagem(null, null, excecao, false);
                    }
                }
            }
        }

    }

}
