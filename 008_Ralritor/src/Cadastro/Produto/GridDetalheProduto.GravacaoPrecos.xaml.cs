/*
 * Part of the product detail control that runs the detail-grid lifecycle hooks (after save,
 * cancel, entering edit, ending edit), opens lookup popups that fill combo boxes or text boxes,
 * and keeps cost, sale price and markup fields in step. The price handlers all work on
 * View.CurrentItem as a ralritor_produto. Editing the purchase price recomputes unit and average
 * cost and then runs atualizarPrecoButton_Click. Each percentage handler either derives the
 * percentage from the price or the price from the percentage, then calls the matching price
 * handler, which refreshes the margin labels and writes the markup back. AoAlterarOuIncluir sets
 * qtdeEstoqueInicialTextBox.IsEnabled, and DepoisDeGravar later reads it to decide whether to post
 * initial stock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Cash.Utilitarios;
using Ralritor.Cadastro.Produto.Relatorios;
using Ralritor.Cadastro.SecaoProduto;
using Ralritor.Cadastro.TabelasFiscais.Ncm;
using Ralritor.Movimento.Estoque;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Cadastro.MarcasFabricantes;
using Titanium.Cadastro.TabelasBase.UnidadeMedida;
using Titanium.Controles;
using Titanium.Utilitarios;
using Path = System.IO.Path;

namespace Ralritor.Cadastro.Produto
{
	/// <summary>
	/// Interaction logic for GridDetalheProduto.xaml
	/// </summary>
	public partial class GridDetalheProduto : UserControl, IDetalheGrid
	{

		#region Métodos DetalheGrid

		/// <summary>
		/// Runs after a save. During a category change it only clears EstaAlterandoCategoria, locks
		/// the product-type combo and returns. Otherwise it may post initial stock and, on
		/// insertion, may open label printing. Both paths return true.
		/// </summary>
		public bool DepoisDeGravar(bool isInsercao, object item)
		{
			if (EstaAlterandoCategoria)
			{
				EstaAlterandoCategoria = false;
				tipoProdutoComboBox.IsEnabled = false;
				return true;
			}
			// item is expected to be a ralritor_produto; the cast yields null for anything else
			// and the next line would then throw.
			var ralritorProduto = item as ralritor_produto;
			// Stock is posted only for type "P" products, only while the initial-stock box is
			// still enabled, and only when the quantity differs from QtdeEstoqueInicialAnterior.
			if (ralritorProduto.tipo_produto == "P" && qtdeEstoqueInicialTextBox.IsEnabled && ralritorProduto.qtde_estoque_inicial != QtdeEstoqueInicialAnterior)
			{
				// Value of the initial stock movement, for example unit cost 2.50 × quantity 10 =
				// 25.00.
				var precTotCustoAtualUni = ralritorProduto.prec_custo_atual_unitario * ralritorProduto.qtde_estoque_inicial;
				// The movement is an "ENTRADA" dated with the product's registration date; the
				// short flag is 1 when Login.SeparaEstoquePorEmpresa is set, otherwise 0.
				GerenciadorEstoqueProdutos.AtualizaEstoque(ralritorProduto, 0, ralritorProduto.data_cadastro.Value, ralritorProduto.qtde_estoque_inicial,
					precTotCustoAtualUni, "ENTRADA", (Login.SeparaEstoquePorEmpresa ? (short)1 : (short)0), true, "B");
				// The stock movement is written with its own SaveChanges on the shared Contexto.
				Contexto.SaveChanges();
			}

			// Labels are offered only on insertion, when the company parameter is "S" and the
			// access point has a barcode label layout above zero.
			if (isInsercao && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_IMPRIMIR_ETIQUETA_AUTOMATICAMENTE_APOS_CADASTRAR_PRODUTO_SN) == "S" && Login.PontoDeAcesso.layo_etiqueta_cod_barras > 0)
			{
				// A single entry with grade 0 and an empty grade name; the label count equals the
				// initial stock quantity, so zero initial stock requests zero labels.
				var produtos = new List<ItemProdutos>
				{
					new ItemProdutos
					{
						codigoProduto = ralritorProduto.codi_produto,
						nomeProduto = ralritorProduto.nome_produto,
						numeroCodigoBarras = ralritorProduto.codi_barras.ToString(),
						codigoGrade = 0,
						nomeGrade = "",
						qtdeEtiquetas = ralritorProduto.qtde_estoque_inicial
					}
				};
				// Owner keeps the dialog over this window; ShowDialog blocks until it closes.
				var novaSelecaoEtiquetaProduto = new SelecaoEtiquetaProduto(Contexto, produtos, "") { Owner = Window.GetWindow(this) };
				novaSelecaoEtiquetaProduto.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Finds the lowest free barcode from the smallest active code below 999999 upward,
		/// skipping codes held by inactive products and codes in the exceptions parameter. When no
		/// active product has a code below 999999, it returns 1 with no checks. Example: active
		/// codes 1, 2, 3, 5 and inactive code 4. The candidate steps 1→2→3→4, moves to 5 because 4
		/// is inactive, moves past active 5 to 6, and returns 6.
		/// </summary>
		private long ObterProximoCodigoDisponivel()
		{
			long proximoCodigoBarras = 1;
			if (Contexto.ralritor_produto.Any(p => p.codi_barras < 999999))
			{
				// The parameter is a '|'-separated list. Entries that fail long.TryParse are
				// dropped, so "10|abc|20" yields 10 and 20, and a null parameter leaves the list
				// empty.
				var listaCodigosExcessoesParams = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_CODIGOS_EXCECOES_PARA_GERACAO_AUTO_SN);
				var listaCodigosExcessoes = new List<long>();
				if (listaCodigosExcessoesParams != null)
				{
					foreach (var item in listaCodigosExcessoesParams.Split('|'))
					{
						if (long.TryParse(item, out long numero))
						{
							listaCodigosExcessoes.Add(numero);
						}
					}
				}

				// Inactive codes are loaded into memory once because the loops below test against
				// them repeatedly.
				var listaCodigosInativos = Contexto.ralritor_produto_inativo
					.Where(p => p.codi_barras < 999999)
					.Select(q => q.codi_barras).ToList();

				// Left as a query, so the Any, First and foreach below each run it against the
				// database separately.
				var codigosAtivos = Contexto.ralritor_produto
					.Where(p => p.codi_barras < 999999)
					.Select(q => q.codi_barras);

				var listaCodigos = codigosAtivos
					.OrderBy(p => p);
				// Seeds the candidate with the smallest active code.
				if (listaCodigos.Any()) proximoCodigoBarras = listaCodigos.First();

				foreach (var item in listaCodigos)
				{
					// The candidate is already taken by this or an earlier code, so it moves one
					// past it.
					if (item <= proximoCodigoBarras)
					{
						proximoCodigoBarras++;
						continue;
					}
					// At a gap, the candidate moves forward over any inactive or excepted codes.
					while (listaCodigosInativos.Any(p => p == proximoCodigoBarras) || listaCodigosExcessoes.Any(p => p == proximoCodigoBarras))
					{
						proximoCodigoBarras++;
					}
					// Skipping may land on or past the current active code; in that case it moves
					// past it and keeps scanning.
					if (item <= proximoCodigoBarras)
					{
						proximoCodigoBarras++;
						continue;
					}
					// The candidate now lies in a gap before this active code and is not excluded,
					// so the search stops.
					break;
				}
				// Repeats the exclusion skip for the case where the loop ran past the largest
				// active code without breaking.
				while (listaCodigosInativos.Any(p => p == proximoCodigoBarras) || listaCodigosExcessoes.Any(p => p == proximoCodigoBarras))
					proximoCodigoBarras++;
			}
			return proximoCodigoBarras;
		}

		/// <summary>
		/// Accepts every cancel by returning true without further work.
		/// </summary>
		public bool AoCancelar()
		{
			return true;
		}

		/// <summary>
		/// Prepares the controls when an edit or insert starts. With a current item, the
		/// tax-combination controls and the initial-stock box are locked, and the NCM text is saved
		/// in NumeroNcmAnterior. Without one, the tax-combination controls are editable unless
		/// ListaProduto.TipoProdutoMercadoria is "S".
		/// </summary>
		public bool AoAlterarOuIncluir()
		{
			if (ListaProduto.FichaCadastral)
			{
				// In registration-form mode, the parent detail is told to stay open after saving.
				TreeHelper.TryFindParent<DetalheBase>(this).FicaAbertoAposGravacao = true;
			}
			possuiUnidadeEmbalagemCheckBox.IsEnabled = true;

			if (View.CurrentItem != null)
			{
				combinacaoTributariaComboBox.defineEditavel(false);
				combinacaoTributariaPesquisaButton.defineEditavel(false);
				qtdeEstoqueInicialTextBox.IsEnabled = false;
				NumeroNcmAnterior = numeroNcmEdicaoTextBox.Text;
			}
			else
			{
				combinacaoTributariaPesquisaButton.defineEditavel(ListaProduto.TipoProdutoMercadoria != "S");
				combinacaoTributariaComboBox.defineEditavel(ListaProduto.TipoProdutoMercadoria != "S");
			}
			// The initial-stock button follows the text box, so it is always disabled when editing
			// an existing item.
			estoqueInicialButton.IsEnabled = qtdeEstoqueInicialTextBox.IsEnabled;
			return true;
		}

		/// <summary>
		/// When the parent is still editing, focus returns to the barcode box. In registration-form
		/// mode with the alterar button visible, an Escape key press is simulated.
		/// </summary>
		public void AlteracaoEncerrada()
		{
			if (TreeHelper.TryFindParent<DetalheBase>(this).EstaEditando) codigoBarrasTextBox.Focus();

			if (ListaProduto.FichaCadastral && TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
			{
				MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
			}
		}

		#endregion

		/// <summary>
		/// Each lookup button opens a list as a modal popup, with the target combo box and item
		/// type set as its search return; this one fills SecaoProdutoComboBox.
		/// </summary>
		private void SecaoProdutoButton_Click(object sender, RoutedEventArgs e)
		{
			var novaTela = new ListaSecaoProduto(Contexto)
			{
				ListaBaseTela =
				{
					AbertaComoPopup = true,
					ComboBoxRetornoPesquisa = SecaoProdutoComboBox,
					TipoComboBoxItem = typeof (SecaoProdutoItem)
				}
			};
			new Popup(novaTela, Window.GetWindow(this)).ShowDialog();
		}

		/// <summary>
		/// Same lookup pattern, returning into departamentoProdutoComboBox.
		/// </summary>
		private void departamentoProdutoButton_Click(object sender, RoutedEventArgs e)
		{
			var novaTela = new Ralritor.Cadastro.DepartamentoProduto.ListaDepartamentoProduto(Contexto)
			{
				ListaBaseTela =
				{
					AbertaComoPopup = true,
					ComboBoxRetornoPesquisa = departamentoProdutoComboBox,
					TipoComboBoxItem = typeof (DepartamentoProdutoItem)
				}
			};
			new Popup(novaTela, Window.GetWindow(this)).ShowDialog();
		}

		/// <summary>
		/// Unit-of-measure lookup, created without Contexto, returning into the unit combo.
		/// </summary>
		private void UnidadeMedidaUnitariaButton_Click(object sender, RoutedEventArgs e)
		{
			var novaTela = new ListaUnidadeMedida
			{
				ListaBaseTela =
				{
					AbertaComoPopup	= true,
					ComboBoxRetornoPesquisa = UnidadeMedidaUnitariaComboBox,
					TipoComboBoxItem = typeof (UnidadeMedidaItem)
				}
			};
			new Popup(novaTela, Window.GetWindow(this)).ShowDialog();
		}

		/// <summary>
		/// Same unit lookup, returning into the packaging unit combo.
		/// </summary>
		private void UnidadeMedidaEmbalagemButton_Click(object sender, RoutedEventArgs e)
		{
			var novaTela = new ListaUnidadeMedida
			{
				ListaBaseTela =
				{
					AbertaComoPopup	= true,
					ComboBoxRetornoPesquisa = UnidadeMedidaEmbalagemComboBox,
					TipoComboBoxItem = typeof (UnidadeMedidaItem)
				}
			};
			new Popup(novaTela, Window.GetWindow(this)).ShowDialog();
		}

		/// <summary>
		/// Same unit lookup, returning into the NF-e unit combo.
		/// </summary>
		private void UnidadeMedidaNfeButton_Click(object sender, RoutedEventArgs e)
		{
			var novaTela = new ListaUnidadeMedida
			{
				ListaBaseTela =
				{
					AbertaComoPopup	= true,
					ComboBoxRetornoPesquisa = UnidadeMedidaNfeComboBox,
					TipoComboBoxItem = typeof (UnidadeMedidaItem)
				}
			};
			new Popup(novaTela, Window.GetWindow(this)).ShowDialog();
		}

		/// <summary>
		/// Brand/manufacturer lookup, created without Contexto, returning into
		/// marcaFabricanteComboBox.
		/// </summary>
		private void marcaFabricanteButton_Click(object sender, RoutedEventArgs e)
		{
			var novaTela = new ListaMarcasFabricantes
			{
				ListaBaseTela =
				{
					AbertaComoPopup = true,
					ComboBoxRetornoPesquisa = marcaFabricanteComboBox,
					TipoComboBoxItem = typeof (MarcasFabricantesItem)
				}
			};
			new Popup(novaTela, Window.GetWindow(this)).ShowDialog();
		}

		/// <summary>
		/// Recomputes unit cost whenever the purchase price is written to the source.
		/// </summary>
		private void precoCompraUnitarioTextBox_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
		{
			// View.CurrentItem is assumed to be a ralritor_produto here; no null check is made.
			var itemAtual = View.CurrentItem as ralritor_produto;
			var qtdeEmbalagem = itemAtual.qtde_unidade_embalagem;
			var precoCompraFornecedor = itemAtual.prec_compra;
			// Base cost is the purchase price rounded to 4 decimals, used as-is when the cost
			// panel is hidden.
			itemAtual.prec_custo_atual_unitario = Math.Round(precoCompraFornecedor, 4);
			// With the panel visible, every percentage is applied to the purchase price: price 10,
			// IPI 10, freight 5, ICMS credit 12 gives 10 + 1 + 0.5 − 1.2 = 10.30.
			if (custoUnitarioStackPanel.Visibility == Visibility.Visible)
				itemAtual.prec_custo_atual_unitario = Math.Round(precoCompraFornecedor + precoCompraFornecedor * (itemAtual.perc_ipi / 100) + precoCompraFornecedor * (itemAtual.perc_frete / 100)
					+ precoCompraFornecedor * (itemAtual.perc_seguros / 100) + precoCompraFornecedor * (itemAtual.perc_outras / 100) + precoCompraFornecedor * (itemAtual.perc_custo_fixo / 100)
					+ precoCompraFornecedor * (itemAtual.perc_icms_st / 100) - precoCompraFornecedor * (itemAtual.perc_icms_credito / 100), 4);
			// Average cost is reset to equal the new current cost.
			itemAtual.prec_custo_medio_unitario = itemAtual.prec_custo_atual_unitario;
			precoMedioUnitarioLabel.Content = string.Format("{0:n4}", itemAtual.prec_custo_medio_unitario);
			// Package labels use n2 formatting here, while the package-quantity handler uses
			// currency formatting.
			precoCompraEmbalagemLabel.Content = string.Format("{0:n2}", qtdeEmbalagem * itemAtual.prec_compra);
			precoCustoAtualEmbalagemLabel.Content = string.Format("{0:n2}", qtdeEmbalagem * itemAtual.prec_custo_atual_unitario);
			precoCustoMedioEmbalagemLabel.Content = string.Format("{0:n2}", qtdeEmbalagem * itemAtual.prec_custo_medio_unitario);
			// Runs after all cost fields are updated, so it sees the new values.
			atualizarPrecoButton_Click();
		}

		private void qtdeUnidadeEmbalagemTextBox_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
		{
			// A direct cast rather than as: a null current item passes through to the check below.
			var itemAtual = (ralritor_produto)View.CurrentItem;
			if (itemAtual == null) return;
			// Warns in red, without blocking, when the package unit is set, differs from the unit
			// measure, and the quantity per package is 1 or less.
			if ((itemAtual.codi_unidade_medida_embalagem != itemAtual.codi_unidade_medida_unitaria) &&
				!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_unidade_medida_embalagem) && itemAtual.qtde_unidade_embalagem <= 1)
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quantidade de unidades por embalagem DEVE SER MAIOR que 1.", CorFundo.VERMELHO);
			precoCompraEmbalagemLabel.Content = string.Format("{0:c}", itemAtual.qtde_unidade_embalagem * itemAtual.prec_compra);
			precoCustoAtualEmbalagemLabel.Content = string.Format("{0:c}", itemAtual.qtde_unidade_embalagem * itemAtual.prec_custo_atual_unitario);
			precoCustoMedioEmbalagemLabel.Content = string.Format("{0:c}", itemAtual.qtde_unidade_embalagem * itemAtual.prec_custo_medio_unitario);
		}

		/// <summary>
		/// Zero cost returns early, which avoids dividing by it below. When the sender is not this
		/// box and the auto-update parameter is not "S", the percentage is derived from the
		/// existing price. Otherwise the price becomes cost × (1 + pct/100) rounded to 2 decimals,
		/// for example cost 8 and 25% giving 10.00.
		/// </summary>
		private void percentualPrecoUnitario1TextBox_OnSourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
		{
			var itemAtual = View.CurrentItem as ralritor_produto;
			if (itemAtual == null || itemAtual.prec_custo_atual_unitario == 0) return;
			if (!Equals(sender, percentualPrecoUnitario1TextBox) && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && itemAtual.prec_custo_atual_unitario > 0)
				itemAtual.perc_preco_unitario1 = (itemAtual.prec_unitario1 - itemAtual.prec_custo_atual_unitario) / itemAtual.prec_custo_atual_unitario * 100;
			else
			{
				var margem1 = 1 + (itemAtual.perc_preco_unitario1 / 100);
				itemAtual.prec_unitario1 = Math.Round(itemAtual.prec_custo_atual_unitario * margem1, 2);
			}
			// The price handler also rewrites the percentage from the rounded price. For example,
			// cost 2.999 at 10% gives 3.30, and the percentage becomes about 10.04.
			precoUnitario1TextBox_SourceUpdated(null, null);
		}

		/// <summary>
		/// Same two-way rule as the first percentage handler, for price 2.
		/// </summary>
		private void percentualPrecoUnitario2TextBox_OnSourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
		{
			var itemAtual = View.CurrentItem as ralritor_produto;
			if (itemAtual == null || itemAtual.prec_custo_atual_unitario == 0) return;
			if (!Equals(sender, percentualPrecoUnitario2TextBox) && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && itemAtual.prec_custo_atual_unitario > 0)
				itemAtual.perc_preco_unitario2 = (itemAtual.prec_unitario2 - itemAtual.prec_custo_atual_unitario) / itemAtual.prec_custo_atual_unitario * 100;
			else
			{
				var margem2 = 1 + (itemAtual.perc_preco_unitario2 / 100);
				itemAtual.prec_unitario2 = Math.Round(itemAtual.prec_custo_atual_unitario * margem2, 2);
			}
			precoUnitario2TextBox_SourceUpdated(null, null);
		}

		/// <summary>
		/// Same two-way rule, for price 3.
		/// </summary>
		private void percentualPrecoUnitario3TextBox_OnSourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
		{
			var itemAtual = View.CurrentItem as ralritor_produto;
			if (itemAtual == null || itemAtual.prec_custo_atual_unitario == 0) return;
			if (!Equals(sender, percentualPrecoUnitario3TextBox) && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && itemAtual.prec_custo_atual_unitario > 0)
				itemAtual.perc_preco_unitario3 = (itemAtual.prec_unitario3 - itemAtual.prec_custo_atual_unitario) / itemAtual.prec_custo_atual_unitario * 100;
			else
			{
				var margem3 = 1 + (itemAtual.perc_preco_unitario3 / 100);
				itemAtual.prec_unitario3 = Math.Round(itemAtual.prec_custo_atual_unitario * margem3, 2);
			}
			precoUnitario3TextBox_SourceUpdated(null, null);
		}

		/// <summary>
		/// Package variant: it also returns when the package quantity is zero. The price is unit
		/// cost × package quantity × (1 + pct/100); for example, cost 2, quantity 12 and 25% give
		/// 30.00.
		/// </summary>
		private void percentualPrecoEmbalagem1TextBox_OnSourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
		{
			var itemAtual = View.CurrentItem as ralritor_produto;
			if (itemAtual == null || itemAtual.prec_custo_atual_unitario == 0 || itemAtual.qtde_unidade_embalagem == 0) return;
			if (!Equals(sender, percentualPrecoEmbalagem1TextBox) && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && itemAtual.prec_custo_atual_unitario > 0)
				itemAtual.perc_preco_embalagem1 = (itemAtual.prec_embalagem1 - itemAtual.prec_custo_atual_unitario) / itemAtual.prec_custo_atual_unitario * 100;
			else
			{
				var margem1 = 1 + (itemAtual.perc_preco_embalagem1 / 100);
				itemAtual.prec_embalagem1 = Math.Round(itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem * margem1, 2);
			}
			precoVendaEmbalagem1TextBox_SourceUpdated(null, null);
		}

		/// <summary>
		/// Same package rule, for package price 2.
		/// </summary>
		private void percentualPrecoEmbalagem2TextBox_OnSourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
		{
			var itemAtual = View.CurrentItem as ralritor_produto;
			if (itemAtual == null || itemAtual.prec_custo_atual_unitario == 0 || itemAtual.qtde_unidade_embalagem == 0) return;
			if (!Equals(sender, percentualPrecoEmbalagem2TextBox) && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && itemAtual.prec_custo_atual_unitario > 0)
				itemAtual.perc_preco_embalagem2 = (itemAtual.prec_embalagem2 - itemAtual.prec_custo_atual_unitario) / itemAtual.prec_custo_atual_unitario * 100;
			else
			{
				var margem2 = 1 + (itemAtual.perc_preco_embalagem2 / 100);
				itemAtual.prec_embalagem2 = Math.Round(itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem * margem2, 2);
			}
			precoVendaEmbalagem2TextBox_SourceUpdated(null, null);
		}

		/// <summary>
		/// Same package rule, for package price 3.
		/// </summary>
		private void percentualPrecoEmbalagem3TextBox_OnSourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
		{
			var itemAtual = View.CurrentItem as ralritor_produto;
			if (itemAtual == null || itemAtual.prec_custo_atual_unitario == 0 || itemAtual.qtde_unidade_embalagem == 0) return;
			if (!Equals(sender, percentualPrecoEmbalagem3TextBox) && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ATUALIZAR_AUTOMATICAMENTE_O_PRECO_DE_VENDA_AO_ALTERAR_O_PRECO_DE_CUSTO_SN) != "S" && itemAtual.prec_custo_atual_unitario > 0)
				itemAtual.perc_preco_embalagem3 = (itemAtual.prec_embalagem3 - itemAtual.prec_custo_atual_unitario) / itemAtual.prec_custo_atual_unitario * 100;
			else
			{
				// This percentage is nullable here, and null counts as 0, so the price equals the
				// plain package cost.
				var margem3 = 1 + ((itemAtual.perc_preco_embalagem3 ?? 0) / 100);
				itemAtual.prec_embalagem3 = Math.Round(itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem * margem3, 2);
			}
			precoVendaEmbalagem3TextBox_SourceUpdated(null, null);
		}

		/// <summary>
		/// Builds an effective cost: unit cost plus, when the cost panel is visible, the federal
		/// tax, ICMS, ISSQN and commission percentages applied to the sale price. Example: price
		/// 10, cost 6 and taxes totalling 20% give an effective cost of 8, MCR 2.00 and MCP 20%.
		/// </summary>
		private void precoUnitario1TextBox_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
		{
			var itemAtual = View.CurrentItem as ralritor_produto;
			if (itemAtual == null) return;
			var precoUnitario1 = itemAtual.prec_unitario1;
			var precoCustoUnitarioAtual = itemAtual.prec_custo_atual_unitario;
			if (custoUnitarioStackPanel.Visibility == Visibility.Visible)
				precoCustoUnitarioAtual += ((precoUnitario1 * itemAtual.perc_imposto_federal / 100) + ((precoUnitario1 * itemAtual.perc_icms_venda) / 100) + ((precoUnitario1 * itemAtual.perc_issqn) / 100) + ((precoUnitario1 * itemAtual.perc_comissao_venda) / 100));
			// Labels update only for a positive price, which avoids dividing by zero; otherwise
			// they keep their previous text.
			if (precoUnitario1 > 0)
			{
				precoUnitario1MCRLabel.Content = string.Format("{0:n2}", precoUnitario1 - precoCustoUnitarioAtual);
				precoUnitario1MCPLabel.Content = string.Format("{0:p}", (precoUnitario1 - precoCustoUnitarioAtual) / precoUnitario1);
			}

			// Break-even price applies the same percentages to cost instead of price, whatever the
			// panel visibility: cost 6 with 20% gives 7.20. Only this first price handler shows
			// it.
			var precoUnitarioMargemZero = itemAtual.prec_custo_atual_unitario +
				(itemAtual.prec_custo_atual_unitario * itemAtual.perc_imposto_federal / 100) +
				(itemAtual.prec_custo_atual_unitario * itemAtual.perc_icms_venda / 100) +
				(itemAtual.prec_custo_atual_unitario * itemAtual.perc_issqn / 100) +
				((itemAtual.prec_custo_atual_unitario * itemAtual.perc_comissao_venda) / 100);
			precoUnitarioMargemZeroLabel.Content = string.Format("{0:n2}", precoUnitarioMargemZero);
			// The stored markup is measured over plain cost, not over the effective cost used for
			// the labels.
			if (itemAtual.prec_custo_atual_unitario > 0)
				itemAtual.perc_preco_unitario1 = (precoUnitario1 - itemAtual.prec_custo_atual_unitario) / itemAtual.prec_custo_atual_unitario * 100;
		}

		/// <summary>
		/// Same margin labels and markup write-back as price 1, without the break-even label.
		/// </summary>
		private void precoUnitario2TextBox_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
		{
			var itemAtual = View.CurrentItem as ralritor_produto;
			if (itemAtual == null) return;
			var precoUnitario2 = itemAtual.prec_unitario2;
			var precoCustoUnitarioAtual = itemAtual.prec_custo_atual_unitario;
			if (custoUnitarioStackPanel.Visibility == Visibility.Visible)
				precoCustoUnitarioAtual += ((precoUnitario2 * itemAtual.perc_imposto_federal / 100) + ((precoUnitario2 * itemAtual.perc_icms_venda) / 100) + ((precoUnitario2 * itemAtual.perc_issqn) / 100) + ((precoUnitario2 * itemAtual.perc_comissao_venda) / 100));
			if (precoUnitario2 > 0)
			{
				precoUnitario2MCRLabel.Content = string.Format("{0:n2}", precoUnitario2 - precoCustoUnitarioAtual);
				precoUnitario2MCPLabel.Content = string.Format("{0:p}", (precoUnitario2 - precoCustoUnitarioAtual) / precoUnitario2);
			}
			if (itemAtual.prec_custo_atual_unitario > 0)
				itemAtual.perc_preco_unitario2 = (precoUnitario2 - itemAtual.prec_custo_atual_unitario) / itemAtual.prec_custo_atual_unitario * 100;
		}

		/// <summary>
		/// Same as price 2, for price 3.
		/// </summary>
		private void precoUnitario3TextBox_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
		{
			var itemAtual = View.CurrentItem as ralritor_produto;
			if (itemAtual == null) return;
			var precoUnitario3 = itemAtual.prec_unitario3;
			var precoCustoUnitarioAtual = itemAtual.prec_custo_atual_unitario;
			if (custoUnitarioStackPanel.Visibility == Visibility.Visible)
				precoCustoUnitarioAtual += ((precoUnitario3 * itemAtual.perc_imposto_federal / 100) + ((precoUnitario3 * itemAtual.perc_icms_venda) / 100) + ((precoUnitario3 * itemAtual.perc_issqn) / 100) + ((precoUnitario3 * itemAtual.perc_comissao_venda) / 100));
			if (precoUnitario3 > 0)
			{
				precoUnitario3MCRLabel.Content = string.Format("{0:n2}", precoUnitario3 - precoCustoUnitarioAtual);
				precoUnitario3MCPLabel.Content = string.Format("{0:p}", (precoUnitario3 - precoCustoUnitarioAtual) / precoUnitario3);
			}
			if (itemAtual.prec_custo_atual_unitario > 0)
				itemAtual.perc_preco_unitario3 = (precoUnitario3 - itemAtual.prec_custo_atual_unitario) / itemAtual.prec_custo_atual_unitario * 100;
		}

		/// <summary>
		/// Package cost is unit cost × package quantity, and taxes are applied to the package
		/// price. Example: cost 2, quantity 12, price 30 and 10% taxes give 24 + 3 = 27, MCR 3 and
		/// MCP 10%.
		/// </summary>
		private void precoVendaEmbalagem1TextBox_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
		{
			var itemAtual = View.CurrentItem as ralritor_produto;
			if (itemAtual == null) return;
			var precoEmbalagem1 = itemAtual.prec_embalagem1;
			var precoCustoAtualUnitEmbalagem = itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem;
			if (custoUnitarioStackPanel.Visibility == Visibility.Visible)
				precoCustoAtualUnitEmbalagem += ((precoEmbalagem1 * itemAtual.perc_imposto_federal / 100) + ((precoEmbalagem1 * itemAtual.perc_icms_venda) / 100) + ((precoEmbalagem1 * itemAtual.perc_issqn) / 100) + ((precoEmbalagem1 * itemAtual.perc_comissao_venda) / 100));
			if (precoEmbalagem1 > 0)
			{
				precoEmbalagem1MCRLabel.Content = string.Format("{0:c2}", precoEmbalagem1 - precoCustoAtualUnitEmbalagem);
				precoEmbalagem1MCPLabel.Content = string.Format("{0:p}", (precoEmbalagem1 - precoCustoAtualUnitEmbalagem) / precoEmbalagem1);
			}
			// Markup over plain package cost: (30 − 24) / 24 × 100 = 25.
			if ((itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem) > 0)
				itemAtual.perc_preco_embalagem1 = (precoEmbalagem1 - (itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem))
					/ (itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem) * 100;
		}

		/// <summary>
		/// Same as package price 1, for package price 2.
		/// </summary>
		private void precoVendaEmbalagem2TextBox_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
		{
			var itemAtual = View.CurrentItem as ralritor_produto;
			if (itemAtual == null) return;
			var precoEmbalagem2 = itemAtual.prec_embalagem2;
			var precoCustoAtualUnitEmbalagem = itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem;
			if (custoUnitarioStackPanel.Visibility == Visibility.Visible)
				precoCustoAtualUnitEmbalagem += ((precoEmbalagem2 * itemAtual.perc_imposto_federal / 100) + ((precoEmbalagem2 * itemAtual.perc_icms_venda) / 100) + ((precoEmbalagem2 * itemAtual.perc_issqn) / 100) + ((precoEmbalagem2 * itemAtual.perc_comissao_venda) / 100));
			if (precoEmbalagem2 > 0)
			{
				precoEmbalagem2MCRLabel.Content = string.Format("{0:c2}", precoEmbalagem2 - precoCustoAtualUnitEmbalagem);
				precoEmbalagem2MCPLabel.Content = string.Format("{0:p}", (precoEmbalagem2 - precoCustoAtualUnitEmbalagem) / precoEmbalagem2);
			}
			if ((itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem) > 0)
				itemAtual.perc_preco_embalagem2 = (precoEmbalagem2 - (itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem))
					/ (itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem) * 100;
		}

		/// <summary>
		/// Same as package price 1, for package price 3.
		/// </summary>
		private void precoVendaEmbalagem3TextBox_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
		{
			var itemAtual = View.CurrentItem as ralritor_produto;
			if (itemAtual == null) return;
			var precoEmbalagem3 = itemAtual.prec_embalagem3;
			var precoCustoAtualUnitEmbalagem = itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem;
			if (custoUnitarioStackPanel.Visibility == Visibility.Visible)
				precoCustoAtualUnitEmbalagem += ((precoEmbalagem3 * itemAtual.perc_imposto_federal / 100) + ((precoEmbalagem3 * itemAtual.perc_icms_venda) / 100) + ((precoEmbalagem3 * itemAtual.perc_issqn) / 100) + ((precoEmbalagem3 * itemAtual.perc_comissao_venda) / 100));
			if (precoEmbalagem3 > 0)
			{
				precoEmbalagem3MCRLabel.Content = string.Format("{0:c2}", precoEmbalagem3 - precoCustoAtualUnitEmbalagem);
				precoEmbalagem3MCPLabel.Content = string.Format("{0:p}", (precoEmbalagem3 - precoCustoAtualUnitEmbalagem) / precoEmbalagem3);
			}
			if ((itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem) > 0)
				itemAtual.perc_preco_embalagem3 = (precoEmbalagem3 - (itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem))
					/ (itemAtual.prec_custo_atual_unitario * itemAtual.qtde_unidade_embalagem) * 100;
		}

		/// <summary>
		/// A binding update on the department combo runs the same logic as leaving it by keyboard.
		/// </summary>
		private void departamentoProdutoComboBox_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
		{
			departamentoProdutoComboBox_LostKeyboardFocus(null, null);
		}

		/// <summary>
		/// The NCM lookup copies the nume_codigo_ncm field of the chosen row into the inclusion
		/// text box.
		/// </summary>
		private void ncmPesquisaInclusaoButton_Click(object sender, RoutedEventArgs e)
		{
			var novaTela = new ListaNcm(Contexto)
			{
				ListaBaseTela =
				{
					AbertaComoPopup = true,
					TextBoxRetornoPesquisa = numeroNcmInclusaoTextBox,
					NomeCampoRetornoPesquisa = "nume_codigo_ncm"
				}
			};
			new Popup(novaTela, Window.GetWindow(this)).ShowDialog();
		}

		/// <summary>
		/// Same NCM lookup for the edit box, whose text AoAlterarOuIncluir saved in
		/// NumeroNcmAnterior when editing began.
		/// </summary>
		private void ncmPesquisaEdicaoButton_Click(object sender, RoutedEventArgs e)
		{
			var novaTela = new ListaNcm(Contexto)
			{
				ListaBaseTela =
				{
					AbertaComoPopup = true,
					TextBoxRetornoPesquisa = numeroNcmEdicaoTextBox,
					NomeCampoRetornoPesquisa = "nume_codigo_ncm"
				}
			};
			new Popup(novaTela, Window.GetWindow(this)).ShowDialog();
		}
	}
}
