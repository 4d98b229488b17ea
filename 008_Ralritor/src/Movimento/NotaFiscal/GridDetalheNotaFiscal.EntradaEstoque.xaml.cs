/*
 * Converts a fiscal invoice and its items into a stock entry record with one item per invoice
 * line, updating stock and optionally purchase costs along the way, then persisting everything
 * with a single SaveChanges call. The target stock defaults to "B" unless a parameter asks the
 * user to pick one. For invoices of type "E" the issuer is matched to a relationship record by
 * CNPJ, then by name, and created when no match exists. After a successful save the user may be
 * offered label printing for the entered products.
 */
using BarcodeLib;
using Ralritor;
using Ralritor.Cadastro.Produto;
using Ralritor.Cadastro.Produto.Relatorios;
using Ralritor.Movimento.Estoque;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using TrataString = Titanium.Utilitarios.TrataString;

namespace Ralritor.Movimento.NotaFiscal
{
	/// <summary>
	/// Interaction logic for GridDetalheNotaFiscal.xaml
	/// </summary>
	public partial class GridDetalheNotaFiscal : UserControl, IDetalheGrid
	{
		/// <summary>
		/// Sets the class-wide Contexto member to the supplied context, so the rest of the class
		/// works on the same change set; returns early, without saving the entry, when no stock is
		/// chosen or when an item has no linked product.
		/// </summary>
		public static void LancaEntradaNoEstoque(fiscal_nfe notaFiscal, RalritorEntidades contexto)
		{
			string deposito = "B";
			if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_ESTOQUE_DEPOSITO_SN) == "S")
			{
				var seleciona = new SelecaoEstoqueBalcaoDeposito();
				seleciona.ShowDialog();
				// Anything the dialog returns that is not a substring of "DB" aborts here, before
				// any entity is added to the context.
				if (!"DB".Contains(seleciona.EstoqueDepositoBalcao))
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", se você não selecionar o estoque, não posso lançar a Entrada.", CorFundo.Vermelho);
					return;
				}
				deposito = seleciona.EstoqueDepositoBalcao;
			}
			Contexto = contexto;
			ralritor_entrada_produto entradaProduto = new ralritor_entrada_produto
			{
				codi_empresa = notaFiscal.codi_empresa,
				codi_nf_entrada = notaFiscal.codi_nfe
			};

			// Type "T" reuses the relationship code already on the invoice; type "E" searches or
			// creates one; any other type leaves the entry without a relationship.
			if (ListaNotasFiscais.TipoNotaFiscal == "T")
				entradaProduto.codi_relacionamento = notaFiscal.codi_relacionamento_emitente;
			else if (ListaNotasFiscais.TipoNotaFiscal == "E")
			{
				// An exact CNPJ match wins; only when none exists does it fall back to a substring
				// match of the issuer name against either the legal name or the trade name.
				var relacionamento = Contexto.geral_relacionamento.FirstOrDefault(p => p.nume_cnpj == notaFiscal.ide_emit_cnpj)
									 ??
									 Contexto.geral_relacionamento.FirstOrDefault(p => p.nome_razao_social.Contains(notaFiscal.ide_emit_xNome) || p.nome_fantasia.Contains(notaFiscal.ide_emit_xNome));

				if (relacionamento == null)
				{
					relacionamento = new geral_relacionamento
					{
						nome_fantasia = notaFiscal.ide_emit_xNome,
						nome_razao_social = notaFiscal.ide_emit_xNome,
						nume_cnpj = notaFiscal.ide_emit_cnpj,
						obse_adicionais = "Cadastro Automático para lançtos no Estoque " + DateTime.Now.ToShortDateString(),
						codi_empresa = Login.EmpresaRegistrada.codi_empresa,
						tipo_relacionamento = "CF",
						tipo_fisica_juridica = "J",
						data_cadastro = DateTime.Today
					};
					// Max over a nullable column yields null on an empty table, giving code 1;
					// otherwise, for example, a maximum of 41 gives 42, cast back to short.
					var maiorCodigoReduzido = Contexto.geral_relacionamento.Max(p => p.nume_codigo_reduzido);
					if (maiorCodigoReduzido == null)
						relacionamento.nume_codigo_reduzido = 1;
					else
						relacionamento.nume_codigo_reduzido = (short?) (maiorCodigoReduzido + 1);

					relacionamento.stat_ativo = true;
					relacionamento.stat_restricao = false;
					relacionamento.esta_civil = "N";
					relacionamento.codi_municipio = notaFiscal.ide_emit_codi_municipio;
					// The new relationship is only queued in the context; it is stored together
					// with the entry by the SaveChanges call at the end.
					Contexto.geral_relacionamento.AddObject(relacionamento);
				}
				entradaProduto.geral_relacionamento = relacionamento;
			}
			entradaProduto.data_entrada = notaFiscal.ide_dSaiEnt;
			entradaProduto.esto_balcao_deposito = deposito;
			entradaProduto.tipo_entrada = "C";
			entradaProduto.nume_documento_entrada = notaFiscal.ide_nNF.ToString();
			// Truncated to 120 characters, so a long justification text may be cut off.
			entradaProduto.obse_entrada_produto = TrataString.Trunca("Lançto AUTOMÁTICO da NF nº " + notaFiscal.ide_nNF + " em " + DateTime.Today.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + " por " + Login.UsuarioRegistrado.nome_usuario + " - " + notaFiscal.ide_cont_xJust, 120);
			// Missing invoice totals become zero, so the arithmetic below never meets null.
			entradaProduto.valo_total_produto = notaFiscal.total_ICMSTot_vProd ?? 0;
			entradaProduto.valo_total_desconto = notaFiscal.total_ICMSTot_vDesc ?? 0;
			entradaProduto.valo_total_frete = notaFiscal.total_ICMSTot_vFrete ?? 0;
			entradaProduto.valo_total_outras = notaFiscal.total_ICMSTot_vOutro ?? 0;
			entradaProduto.valo_total_seguros = notaFiscal.total_ICMSTot_vSeg ?? 0;
			entradaProduto.valo_total_ipi = notaFiscal.total_ICMSTot_vIPI ?? 0;
			entradaProduto.valo_total_icms_credito = notaFiscal.total_ICMSTot_vICMS ?? 0;
			entradaProduto.valo_total_icms_substituicao = notaFiscal.total_ICMSTot_vST ?? 0;
			entradaProduto.valo_total_liquido = notaFiscal.total_ICMSTot_vNF ?? 0;
			entradaProduto.situ_entrada_produto = "O";

			// Portion of the invoice total above the products, e.g. 1100 - 1000 = 100; it is
			// spread over items only when no item carries its own taxes.
			Decimal valorImpostos = entradaProduto.valo_total_liquido - entradaProduto.valo_total_produto;
			bool temImposto = notaFiscal.fiscal_nfe_item.Any(p => (p.valo_icms ?? 0) > 0 || (p.valo_icms_st ?? 0) > 0 || (p.valo_ipi ?? 0) > 0);

			foreach (var fiscalNfeItem in notaFiscal.fiscal_nfe_item)
			{
				// Quantity is qtde_entrada_unitaria unless that is null or zero, in which case the
				// invoice quantity is used.
				var entradaProdutoItem = new ralritor_entrada_produto_item
				{
					codi_entrada = entradaProduto.codi_entrada,
					codi_produto = fiscalNfeItem.codi_produto,
					qtde_produto = GerenciadorObjetos.EstaNuloOuZero(fiscalNfeItem.qtde_entrada_unitaria) ? fiscalNfeItem.qtde_item ?? 0 : fiscalNfeItem.qtde_entrada_unitaria ?? 0,
					valo_unitario = fiscalNfeItem.valo_unitario ?? 0,
					data_validade_item = fiscalNfeItem.data_validade_item,
				};
				// Rescales the unit price so the line total is kept, e.g. 2 units at 30 entered as
				// 24 gives 30 * 2 / 24 = 2.5.
				if ((fiscalNfeItem.qtde_entrada_unitaria > 0) && (fiscalNfeItem.qtde_entrada_unitaria != fiscalNfeItem.qtde_item))
				{
					entradaProdutoItem.valo_unitario = Math.Round(((entradaProdutoItem.valo_unitario * fiscalNfeItem.qtde_item) / fiscalNfeItem.qtde_entrada_unitaria).Value, 4);
				}
				Int16? codigoUnidadeMedida = fiscalNfeItem.codi_unidade_medida;
				// Stops the whole entry at the first unlinked item; the entry is never added or
				// saved, and items already processed are not rolled back here.
				if (fiscalNfeItem.ralritor_produto == null)
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O produto " + fiscalNfeItem.nume_codigo_barras_produto + " não está Cadastrado e nem Associado a nenhum Produto Cadastrado. Não será possível gerar a Entrada no Estoque.", CorFundo.Magenta);
					return;
				}
				// When the invoice unit is the product's NFE unit with a positive factor, quantity
				// is divided and price multiplied by it, e.g. 120 at 1.5 with factor 12 becomes 10
				// at 18, keeping the total at 180.
				if ((codigoUnidadeMedida == fiscalNfeItem.ralritor_produto.codi_unidade_medida_nfe) && (fiscalNfeItem.ralritor_produto.qtde_unidade_nfe > 0))
				{
					codigoUnidadeMedida = fiscalNfeItem.ralritor_produto.codi_unidade_medida_unitaria;
					entradaProdutoItem.qtde_produto = entradaProdutoItem.qtde_produto / fiscalNfeItem.ralritor_produto.qtde_unidade_nfe;
					entradaProdutoItem.valo_unitario = entradaProdutoItem.valo_unitario * fiscalNfeItem.ralritor_produto.qtde_unidade_nfe;
				}
				entradaProdutoItem.valo_unitario_venda = fiscalNfeItem.ralritor_produto.prec_unitario1;
				entradaProdutoItem.codi_unidade_medida_entrada = codigoUnidadeMedida;
				entradaProdutoItem.valo_desconto = fiscalNfeItem.valo_desconto ?? 0;
				entradaProdutoItem.valo_icms_credito = fiscalNfeItem.valo_icms ?? 0;
				entradaProdutoItem.valo_icms_substituicao = fiscalNfeItem.valo_icms_st ?? 0;
				entradaProdutoItem.valo_ipi = fiscalNfeItem.valo_ipi ?? 0;
				entradaProdutoItem.valo_outras = fiscalNfeItem.valo_outro ?? 0;
				entradaProdutoItem.valo_seguros = fiscalNfeItem.valo_seguro ?? 0;
				entradaProdutoItem.valo_total = fiscalNfeItem.valo_total ?? 0;
				entradaProduto.ralritor_entrada_produto_item.Add(entradaProdutoItem);

				Int16? codMedidaEntrada = entradaProdutoItem.codi_unidade_medida_entrada;
				var qtdProduto = entradaProdutoItem.qtde_produto;
				// A quantity in the packaging unit is expanded for stock, e.g. 10 packages of 6
				// update stock by 60.
				if ((codMedidaEntrada != fiscalNfeItem.ralritor_produto.codi_unidade_medida_unitaria) &&
					(codMedidaEntrada == fiscalNfeItem.ralritor_produto.codi_unidade_medida_embalagem))
					qtdProduto = entradaProdutoItem.qtde_produto * fiscalNfeItem.ralritor_produto.qtde_unidade_embalagem;
				decimal valorProduto = entradaProdutoItem.valo_total;

				// Items with their own taxes add their own charges and subtract discount and ICMS
				// credit; otherwise the invoice-level difference is apportioned, e.g. an item of
				// 250 out of 1000 with 100 in taxes adds 25.
				if (temImposto)
					valorProduto += entradaProdutoItem.valo_seguros + entradaProdutoItem.valo_outras + entradaProdutoItem.valo_ipi + entradaProdutoItem.valo_icms_substituicao - entradaProdutoItem.valo_desconto - entradaProdutoItem.valo_icms_credito;
				else if (valorImpostos > 0 && entradaProduto.valo_total_produto != 0)
					valorProduto += Math.Round(entradaProdutoItem.valo_total / entradaProduto.valo_total_produto * valorImpostos, 2);

				// Company code 0 is passed when stock is not separated by company.
				GerenciadorEstoqueProdutos.AtualizaEstoque(fiscalNfeItem.ralritor_produto, entradaProdutoItem.codi_combinacao_grade ?? 0, entradaProduto.data_entrada.Value, qtdProduto, valorProduto, "ENTRADA", (Login.SeparaEstoquePorEmpresa ? notaFiscal.codi_empresa : 0).Value, false, deposito);
				// The parameter is read again on every item; the cost update receives the same tax
				// flag used for the stock value.
				if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_CUSTO_DOS_PRODUTOS_PELAS_ENTRADAS_SN) == "S")
				{
					var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == fiscalNfeItem.codi_produto);
					Movimento.Estoque.EntradaProduto.GridDetalheEntradaProduto.AtualizaPrecoUltimaCompra(produto, entradaProdutoItem, entradaProduto, temImposto);
				}
			}
			// The entry is added only after every item succeeded, so SaveChanges persists the
			// entry, its items and any new relationship together.
			Contexto.ralritor_entrada_produto.AddObject(entradaProduto);
			Contexto.SaveChanges();
			MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a ENTRADA NO ESTOQUE nº " + entradaProduto.codi_entrada + " foi GRAVADA com sucesso.", CorFundo.Verde);
			// Label printing is offered only when at least one label layout is configured at this
			// access point and the entry has items.
			if ((Login.PontoDeAcesso.layo_etiqueta_cod_barras + Login.PontoDeAcesso.layo_etiqueta_gondola + Login.PontoDeAcesso.layo_etiqueta_embalagem + Login.PontoDeAcesso.layo_etiqueta_joias > 0) &&
				entradaProduto.ralritor_entrada_produto_item.Any())
			{
				if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Deseja imprimir as etiquetas dos Produtos agora ?", CorFundo.Ambar, BotoesVisiveis.SimNao) == BotaoSelecao.Nao)
					return;
				var itemProdutos = new List<ItemProdutos>();
				foreach (ralritor_entrada_produto_item item in entradaProduto.ralritor_entrada_produto_item)
					itemProdutos.Add(new ItemProdutos
					{
						codigoProduto = item.codi_produto ?? 0,
						nomeProduto = item.ralritor_produto.nome_produto,
						numeroCodigoBarras = item.ralritor_produto.codi_barras.ToString(),
						codigoGrade = item.codi_combinacao_grade ?? 0,
						nomeGrade = item.ralritor_combinacao_grade == null ? "" : item.ralritor_combinacao_grade.nome_combinacao_grade,
						qtdeEtiquetas = item.qtde_produto * (item.codi_unidade_medida_entrada != item.ralritor_produto.codi_unidade_medida_unitaria ? item.ralritor_produto.qtde_unidade_embalagem : 1)
					});
				// The dialog gets the same context so it can resolve the listed products against
				// the entities just saved.
				var etiquetas = new SelecaoEtiquetaProduto(Contexto, itemProdutos,"")
				{
					Owner = null
				};
				etiquetas.ShowDialog();
			}
		}
	}
}
