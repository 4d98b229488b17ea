/*
 * Handles the stock-entry button on the invoice detail grid, which either posts an invoice's goods
 * into stock or cancels that posting. The invoice's tipo_destino_mercadoria picks one of three
 * targets: "P" or empty for product stock, "X" for the parts warehouse, and "D" for
 * defensive/fertilizer stock. Each branch checks a permission and then looks for an open ("O")
 * entry linked to the invoice code. With no open entry it calls the matching Lanca… method. With
 * one open entry it asks for confirmation, marks the entry "C", reverses every item's quantity and
 * cost, saves, and sets the button title back to the "Gerar" text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using Cash;
using Gourmet;
using Frota;
using System.Windows.Forms;
using System.Data.Objects;
using Frota.Movimento.Almoxarifado;
using Frota.Movimento.DefensivoFertilizante;
using Titanium.Utilitarios;
using Ralritor.Movimento.Estoque;



namespace Ralritor.Movimento.NotaFiscal
{
	/// <summary>
	/// Interaction logic for GridDetalheNotaFiscal.xaml
	/// </summary>
	public partial class GridDetalheNotaFiscal : IDetalheGrid
	{
		private void entradaEstoqueButton_OnClick(object sender, RoutedEventArgs e)
		{
			// The rest of the method reads itemAtual directly, so a grid row of another type would
			// fail at the first property access.
			fiscal_nfe itemAtual = View.CurrentItem as fiscal_nfe;
			// An empty destination is treated as product stock, the same as "P".
			if (itemAtual.tipo_destino_mercadoria == "P" || string.IsNullOrEmpty(itemAtual.tipo_destino_mercadoria))
			{
				// The permission is checked before both posting and cancelling, so a user without
				// it can do neither.
				if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_NotaFiscal_GeraEntradaNoEstoqueSN, TipoPermissao.Sim, Window.GetWindow(this)))
					return;
				// Only an entry with status "O" counts as existing, so an invoice whose earlier
				// entry was cancelled ("C") is offered a new posting.
				var entradaProduto = Contexto.ralritor_entrada_produto.FirstOrDefault(p => p.codi_nf_entrada == itemAtual.codi_nfe && p.situ_entrada_produto == "O");
				if (entradaProduto == null)
				{
					// With the automatic-entry parameter set to "S", the question is skipped
					// because of short-circuit evaluation; otherwise only a "Sim" answer posts the
					// entry.
					if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ENTRADA_AUTOMATICA_NO_ESTOQUE_AO_GRAVAR_NOTA_FISCAL_DE_ENTRADA_SN) == "S" || MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Posso lançar a ENTRADA NO ESTOQUE ?", CorFundo.Azul, BotoesVisiveis.SimNao) == BotaoSelecao.Sim)
					{
						LancaEntradaNoEstoque(itemAtual, Contexto);
						entradaEstoqueButton.Visibility = Visibility.Visible;
						// The title flips to the cancel text, so the next click on this invoice
						// finds the open entry and takes the cancel path.
						entradaEstoqueButton.Titulo = "Cancelar Entrada no ESTOQUE";
					}
				}
				else
				{
					if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Posso CANCELAR A ENTRADA no ESTOQUE ?", CorFundo.Vermelho, BotoesVisiveis.SimNao) == BotaoSelecao.Nao)
						return;
					entradaProduto.situ_entrada_produto = "C";
					// The cancellation note, with date, time and user, is appended to the existing
					// observation rather than replacing it, and the combined text then goes
					// through Trunca(120).
					string observacao = entradaProduto.obse_entrada_produto + " CANCELADO em " + DateTime.Today.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + " por " + Login.UsuarioRegistrado.nome_usuario;
					MensagemStatus.ExibeStatus("Aguarde...CANCELANDO a Entrada no Estoque.", CorFundo.Azul);
					entradaProduto.obse_entrada_produto = observacao.Trunca(120);
					// dataEntrada.Value is read for every item below, so this entry needs a
					// data_entrada.
					DateTime? dataEntrada = entradaProduto.data_entrada;
					ICollection<ralritor_entrada_produto_item> itens = entradaProduto.ralritor_entrada_produto_item;
					// This is the amount by which the net total exceeds the product total; the
					// else-if below spreads it over items when it is positive.
					decimal DespesasNaoContabilizadasNoCusto = (entradaProduto.valo_total_liquido - entradaProduto.valo_total_produto);
					// temImpostos is decided once for the whole entry, so a single taxed item
					// makes every item use the tax formula.
					bool temImpostos = entradaProduto.ralritor_entrada_produto_item.Any(p => p.valo_icms_credito > 0 || p.valo_icms_substituicao > 0 || p.valo_ipi > 0);
					string siglaDeposito = entradaProduto.esto_balcao_deposito;
					foreach (ralritor_entrada_produto_item item in itens)
					{
						short? codigoUnidadeMedida = item.codi_unidade_medida_entrada;
						decimal quantidade = item.qtde_produto;
						// When the entry unit is the packaging unit, the quantity is converted to
						// base units: 3 packages with qtde_unidade_embalagem 12 reverse 36 units.
						if (codigoUnidadeMedida == item.ralritor_produto.codi_unidade_medida_embalagem)
							quantidade = item.qtde_produto * item.ralritor_produto.qtde_unidade_embalagem;
						decimal valor = item.valo_total;
						// Tax case, for example total 100, IPI 10, ST 5, discount 2, ICMS credit
						// 18 gives a cost of 95.
						if (temImpostos)
							valor += item.valo_ipi + item.valo_icms_substituicao - item.valo_desconto - item.valo_icms_credito;
						else if (DespesasNaoContabilizadasNoCusto > 0 && entradaProduto.valo_total_produto != 0)
							valor += Math.Round((item.valo_total / entradaProduto.valo_total_produto) * DespesasNaoContabilizadasNoCusto, 2);
						// Quantity and value are passed negated so they take the posted amounts
						// back out of stock under the "ENTRADA" type.
						Ralritor.Movimento.Estoque.GerenciadorEstoqueProdutos.AtualizaEstoque(item.ralritor_produto,
													item.codi_combinacao_grade ?? 0, // Código da combinação da grade
													dataEntrada.Value,
													-quantidade, // Quantidade sempre negativa para os tipos Liquidação e Entrada
													-valor, // Valor de custo total do estoque (sempre negativo para os tipos Liquidação e Entrada)
													"ENTRADA",
													(Login.SeparaEstoquePorEmpresa ? entradaProduto.codi_empresa : 0).Value,
													false,
													siglaDeposito
													);
					}
					// This save persists both the "C" status and the stock changes made through
					// the shared Contexto.
					Contexto.SaveChanges();
					entradaEstoqueButton.Titulo = "Gerar Entrada no ESTOQUE";
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", entrada nº " + entradaProduto.codi_entrada + " CANCELADA com sucesso.", CorFundo.Ciano);
				}
			}
			// The branches are separate ifs, but the destination values cannot match more than one
			// of them, so at most one runs per click.
			if (itemAtual.tipo_destino_mercadoria == "X")
			{
				// The parts-warehouse branch requires the Excluir level of the Frota
				// replacement-parts permission.
				if (!GerenciadorPermissoes.UsuarioAtualPossui(Frota.Permissoes.Frota_Movimento_Entrada_Peca_ReposicaoTL, TipoPermissao.Excluir, Window.GetWindow(this)))
					return;
				// The Frota context is disposed when the using block ends, so every load, change
				// and save for this branch has to happen inside it.
				using (var contextoFrota = new FrotaEntidades(Login.ConexaoStringFrota))
				{
					var entradaPeca = contextoFrota.frota_entrada_peca_reposicao.FirstOrDefault(p => p.codi_nf_entrada == itemAtual.codi_nfe && p.situ_entrada_peca == "O");
					if (entradaPeca == null)
					{
						if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ENTRADA_AUTOMATICA_NO_ESTOQUE_AO_GRAVAR_NOTA_FISCAL_DE_ENTRADA_SN) == "S" || MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Posso lançar a ENTRADA NO ALMOXARIFADO ?", CorFundo.Azul, BotoesVisiveis.SimNao) == BotaoSelecao.Sim)
						{
							LancaEntradaNoAlmoxarifado(itemAtual);
							entradaEstoqueButton.Visibility = Visibility.Visible;
							entradaEstoqueButton.Titulo = "Cancelar Entrada no ALMOXARIFADO";
						}
					}
					else
					{
						if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Posso CANCELAR A ENTRADA no ALMOXARIFADO ?", CorFundo.Vermelho, BotoesVisiveis.SimNao) == BotaoSelecao.Nao)
							return;
						entradaPeca.situ_entrada_peca = "C";
						string observacao = entradaPeca.obse_entrada + " CANCELADO em " + DateTime.Today.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + " por " + Login.UsuarioRegistrado.nome_usuario;
						MensagemStatus.ExibeStatus("Aguarde...CANCELANDO a Entrada no ALMOXARIFADO.", CorFundo.Azul);
						entradaPeca.obse_entrada = observacao.Trunca(120);
						DateTime? dataEntrada = entradaPeca.data_entrada;
						ICollection <frota_entrada_peca_reposicao_item> itens = entradaPeca.frota_entrada_peca_reposicao_item;

						foreach (var item in itens)
						{
							// Each item is reversed in the entry's own warehouse,
							// codi_almoxarifado.Value; a null part code is passed as 0.
							GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(contextoFrota,
														entradaPeca.codi_almoxarifado.Value,
														item.codi_peca_reposicao ?? 0,
														dataEntrada.Value,
														(-item.qtde_entrada).Value, // Quantidade sempre negativa para os tipos Liquidação e Entrada
														(-item.valo_total).Value, // Valor de custo total do estoque (sempre negativo para os tipos Liquidação e Entrada)
														"ENTRADA");
						}
						// Contexto is saved first, then contextoFrota, which holds the cancelled
						// entry and the warehouse stock changes.
						Contexto.SaveChanges();
						contextoFrota.SaveChanges();
						entradaEstoqueButton.Titulo = "Gerar Entrada no ALMOXARIFADO";
						MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", entrada nº " + entradaPeca.codi_entrada_peca_reposicao + " CANCELADA com sucesso.", CorFundo.Ciano);
					}
				}
			}
			if (itemAtual.tipo_destino_mercadoria == "D")
			{
				// The defensive/fertilizer branch likewise requires the Excluir level of its own
				// Frota permission.
				if (!GerenciadorPermissoes.UsuarioAtualPossui(Frota.Permissoes.Frota_Movimento_Entrada_Defensivo_FertilizanteTL, TipoPermissao.Excluir, Window.GetWindow(this)))
					return;
				using (var contextoFrota = new FrotaEntidades(Login.ConexaoStringFrota))
				{
					var entradaDefensivoFertilizante = contextoFrota.frota_entrada_defensivo_fertilizante.FirstOrDefault(p => p.codi_nf_entrada == itemAtual.codi_nfe && p.situ_entrada == "O");
					if (entradaDefensivoFertilizante == null)
					{
						if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ENTRADA_AUTOMATICA_NO_ESTOQUE_AO_GRAVAR_NOTA_FISCAL_DE_ENTRADA_SN) == "S" || MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Posso lançar a ENTRADA de DEFENSIVO/FERTILIZANTE ?", CorFundo.Azul, BotoesVisiveis.SimNao) == BotaoSelecao.Sim)
						{
							MensagemStatus.ExibeStatus("Aguarde...GRAVANDO a Entrada node DEFENSIVO/FERTILIZANTE.", CorFundo.Azul);
							LancaEntradaDefensivoFertilizante(itemAtual);
							entradaEstoqueButton.Visibility = Visibility.Visible;
							entradaEstoqueButton.Titulo = "Cancelar Entrada de DEFENSIVO/FERTILIZANTE";
						}
					}
					else
					{
						if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Posso CANCELAR A ENTRADA de DEFENSIVO/FERTILIZANTE ?", CorFundo.Vermelho, BotoesVisiveis.SimNao) == BotaoSelecao.Nao)
							return;
						entradaDefensivoFertilizante.situ_entrada = "C";
						string observacao = entradaDefensivoFertilizante.obse_entrada + " CANCELADO em " + DateTime.Today.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + " por " + Login.UsuarioRegistrado.nome_usuario;
						MensagemStatus.ExibeStatus("Aguarde...CANCELANDO a Entrada de DEFENSIVOS/FERTILIZANTES.", CorFundo.Azul);
						entradaDefensivoFertilizante.obse_entrada = observacao.Trunca(120);
						DateTime? dataEntrada = entradaDefensivoFertilizante.data_entrada;
						ICollection<frota_entrada_defensivo_fertilizante_item> itens = entradaDefensivoFertilizante.frota_entrada_defensivo_fertilizante_item;

						foreach (var item in itens)
						{
							// Unlike the warehouse call, no warehouse code is passed here; only
							// the item code (0 when null), the date, and the negated quantity and
							// value.
							GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque(contextoFrota,
														item.codi_defensivo_fertilizante ?? 0,
														dataEntrada.Value,
														(-item.qtde_entrada).Value,
														// Quantidade sempre negativa para os tipos Liquidação e Entrada
														(-item.valo_total).Value,
														// Valor de custo total do estoque (sempre negativo para os tipos Liquidação e Entrada)
														"ENTRADA");
						}
						// The saves follow the same order as the warehouse branch, with the Frota
						// context holding the cancelled entry and the stock movements.
						Contexto.SaveChanges();
						contextoFrota.SaveChanges();
						entradaEstoqueButton.Titulo = "Gerar Entrada de DEFENSIVOS/FERTILIZANTES";
						MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", entrada nº " + entradaDefensivoFertilizante.codi_entrada_defensivo_fertilizante + " CANCELADA com sucesso.", CorFundo.Ciano);
					}
				}
			}
		}
	}
}
