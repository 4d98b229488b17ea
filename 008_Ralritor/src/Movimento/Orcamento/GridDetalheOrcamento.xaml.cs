/*
 * Edits a single ralritor_orcamento record, which is always the current item of a shared
 * BindingListCollectionView. It covers the header fields (client, salesperson, payment method,
 * date and header discount) and two item grids: catalogued products and items entered without a
 * product record. It also prints a ticket or a report mirror and e-mails a PDF of the quote. The
 * constructor copies company parameters into static flags. The hosting DetalheBase drives the
 * IDetalheGrid hooks: InicializaNovo for a new record, AntesDeGravar before saving and
 * DepoisDeGravar after it. Every item add, edit or delete first changes the entity collections,
 * then calls AtualizaTotais to rebuild gross, discount and net, and only then asks the parent to
 * save with GravaRegistro(true).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Objects;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Cash.Cadastro.FormaPagamento;
using Cash.Utilitarios;
using Ralritor.Cadastro.Produto;
using Ralritor.Movimento.Orcamento.Relatorios;
using Ralritor.Movimento.Venda;
using Ralritor.Utilitarios;
using Ralritor.Movimento.Venda.Relatorios;
using Titanium;
using Titanium.Cadastro.Funcionarios;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;
using MouseKeyboardLibrary;

namespace Ralritor.Movimento.Orcamento
{
	/// <summary>
	/// Interaction logic for GridDetalheOrcamento.xaml
	/// </summary>
	public partial class GridDetalheOrcamento : UserControl, IDetalheGrid, INotifyPropertyChanged
	{
		/// <summary>
		/// Entity context supplied by the creator. Almost every lookup, deletion and product
		/// reactivation here goes through it. The quantity edit makes its own RalritorEntidades,
		/// and the discount check opens a TitaniumEntidades.
		/// </summary>
		public RalritorEntidades Contexto;

		#region Enums e Private Members

		// Faz a view atual o objeto que representa os itens do grid.
		private BindingListCollectionView View;

		/// <summary>
		/// Fixed permission value reported to the host for this screen.
		/// </summary>
		public Enum PermissaoTela
		{
			get { return Permissoes.Ralritor_Movimento_OrcamentoTL; }
		}

		#endregion

		#region Construtores e Eventos do Grid

		/// <summary>
		/// Set to an empty list in the constructor, so readers get a list rather than null.
		/// </summary>
		public List<string> ErrosValidacao
		{
			get;
			set;
		}

		/// <summary>
		/// Exposes the same view the constructor takes from DetalheOrcamento.View. Every handler
		/// below casts its CurrentItem to ralritor_orcamento.
		/// </summary>
		public BindingListCollectionView ViewAtual
		{
			get { return View; }
		}

		/// <summary> 
		/// Grid que irá conter os campos para criação do registro.
		/// </summary> 
		public Panel ContainerCampos
		{
			get
			{
				return camposGrid;
			}
		}

		/// <summary> 
		/// Caixas de texto que receberão o foco no evento IncluirNovo para sugestionar
		/// que o usuário digite alguma coisa
		/// </summary> 
		public UIElement PrimeiroCampo
		{
			get
			{
				return clienteTextBox;
			}
		}

		/// <summary>
		/// True only when the company parameter is "S" and the current user also has the
		/// price-change permission. The item edit handler reads it before accepting a unit price
		/// below the product's original price.
		/// </summary>
		public static bool PermiteAlterarPrecoUnitario { get; set; }

		/// <summary>
		/// Like the other static flags below, this is shared by every instance and is overwritten
		/// each time a GridDetalheOrcamento is constructed.
		/// </summary>
		public static bool UtilizaControleDeEstoque { get; set; }

		public static bool UtilizaAvisoEstoqueNaoDisponivelNaVenda { get; set; }

		public static bool UtilizaVendaPorEmbalagem { get; set; }

		public static bool UtilizaBuscaPorReferencia { get; set; }

		public static bool UtilizaPausaParaDigitarQuantidade { get; set; }

		public static bool UtilizaEtiquetaBalanca { get; set; }

		public static bool UtilizaGradeDeProdutos { get; set; }

		/// <summary>
		/// Decides in the constructor whether the second grid, for items with no product record, is
		/// shown at all.
		/// </summary>
		public static bool UtilizaProdutoSevicoNaoCadastrado { get; set; }

		public static bool UtilizaInfoAdicionaisProduto { get; set; }

		public GridDetalheOrcamento(RalritorEntidades contexto)
		{
			InitializeComponent();
			
			ErrosValidacao = new List<string>();
			View = DetalheOrcamento.View;
			Contexto = contexto;
			// View.CurrentItem may be null or a different type here, and the "as" cast then leaves
			// DataContext null. InicializaNovo replaces it for new records.
			DataContext = View.CurrentItem as ralritor_orcamento;

			// Needs both conditions. A company that allows price changes still blocks the change
			// for a user without the non-critical permission.
			PermiteAlterarPrecoUnitario = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_ALTERAR_PRECO_NA_HORA_DA_VENDA_SN) == "S" && GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Venda_AlteraPrecoUnitarioSN, TipoPermissao.TipoPermissaoNaoCritico);
			UtilizaControleDeEstoque = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_SN) == "S";
			UtilizaAvisoEstoqueNaoDisponivelNaVenda = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_AVISO_ESTOQUE_NAO_DISPONIVEL_NA_VENDA_SN) == "S";
			UtilizaVendaPorEmbalagem = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_POR_EMBALAGEM_SN) == "S";
			// Set when either of the two scale-label parameters is "S".
			UtilizaEtiquetaBalanca = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CARGA_PARA_BALANCA_FILIZOLA_SN) == "S" ||
															 GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CARGA_PARA_BALANCA_TOLEDO_SN) == "S";
			UtilizaGradeDeProdutos = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_SN) == "S";
			UtilizaBuscaPorReferencia = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_BUSCA_POR_REFERENCIA_EM_VENDAS_SN) == "S";
			UtilizaPausaParaDigitarQuantidade = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PAUSAR_PARA_DIGITAR_QUANTIDADE_NAS_VENDAS_SN) == "S";
			UtilizaProdutoSevicoNaoCadastrado = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_OU_SERVICO_NAO_CADASTRADO_SN) == "S";
			UtilizaInfoAdicionaisProduto = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CAMPO_INFORMACOES_ADICIONAIS_PRODUTO_SN) == "S";

			// The two grids share a height budget. With fewer than 5 catalogued items, the items
			// grid shrinks 10 per missing row and the other grid grows by the same amount. For
			// example, 2 items give 180 - 20 = 160 and 60 + 20 = 80, a total of 240.
			if (UtilizaProdutoSevicoNaoCadastrado)
			{
				if (itensOrcamentoDataGrid.Items.Count < 5)
				{
					itensOrcamentoDataGrid.Height = 180 - (4 - itensOrcamentoDataGrid.Items.Count) * 10;
					itensNaoCadDataGrid.Height = 60 + (4 - itensOrcamentoDataGrid.Items.Count) * 10;
				}
				else if (itensNaoCadDataGrid.Items.Count > 0)
				{
					itensOrcamentoDataGrid.Height = 180;
					itensNaoCadDataGrid.Height = 80;
				}
				itensNaoCadDataGrid.Visibility = Visibility.Visible;
			}
			else
			{
				itensNaoCadDataGrid.Visibility = Visibility.Collapsed;
			}

			// A null ticket layout counts as 0, which hides the ticket button.
			short ticket = Login.PontoDeAcesso.layo_ticket ?? 0;

			ticketButton.Visibility = (ticket > 0) ? Visibility.Visible : Visibility.Collapsed;
		}

		/// <summary>
		/// For a saved record, fills the total labels, restores products that have gone inactive,
		/// then sets column rules and combo sources. The combo sources are set for new records too.
		/// </summary>
		private void GridDetalheOrcamento_OnLoaded(object sender, RoutedEventArgs e)
		{
			var itemAtual = View.CurrentItem as ralritor_orcamento;

			// Skipped while a new item is being added, because the labels are filled later by
			// AtualizaTotais.
			if (!View.IsAddingNew && View.CurrentItem != null)
			{
				valorBrutoLabel.Content = string.Format("{0:###,###,##0.00}", itemAtual.valo_bruto);
				valorLiquidoLabel.Content = string.Format("{0:###,###,##0.00}", itemAtual.valo_liquido);

				var valorRecebido = itemAtual.ralritor_orcamento_parcela.Sum(p => p.valo_parcela);

				valorRecebidoLabel.Content = string.Format("{0:###,###,##0.00}", valorRecebido);
				// The label switches to "Troco" when received is at least net. For example, net
				// 100.00 with 120.00 received shows "Troco" and 20.00. With 80.00 received it
				// shows "Valor a Pagar" and 20.00, because the difference is taken as an absolute
				// value.
				tipoPagarTrocoLabel.Content = valorRecebido >= itemAtual.valo_liquido ? "Troco" : "Valor a Pagar";
				valorPagarTrocoLabel.Content = string.Format("{0:###,###,##0.00}", Math.Abs((decimal)(itemAtual.valo_liquido - valorRecebido)));

				// Items whose product was moved to the inactive table are restored, so the grid
				// and the totals can reach ralritor_produto.
				foreach (var itemAusente in itemAtual.ralritor_orcamento_item.Where(p => p.ralritor_produto == null))
				{
					// Nothing is reactivated unless an inactive record with the same product code
					// exists. After reactivation the navigation property is re-read from
					// ralritor_produto, so later code that touches ralritor_produto finds it.
					var ralritorProdutoInativo = Contexto.ralritor_produto_inativo.FirstOrDefault(q => q.codi_produto == itemAusente.codi_produto);
					if (ralritorProdutoInativo != null)
					{
						Ralritor.Cadastro.Produto.GerenciadorProdutoInativo.ReativarProduto(Contexto, ralritorProdutoInativo);

						itemAusente.ralritor_produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemAusente.codi_produto);
					}
				}
			}

			// The right-aligned cell style inherits from column 1's style, so only the alignment
			// differs for the read-only numeric columns below.
			Style columnCellStyle = new Style(typeof(DataGridCell));
			columnCellStyle.Setters.Add(new Setter(System.Windows.Controls.TextBox.TextAlignmentProperty, TextAlignment.Right));
			columnCellStyle.BasedOn = itensOrcamentoDataGrid.Columns[1].CellStyle;

			itensOrcamentoDataGrid.Columns[5].IsReadOnly = true;
			itensOrcamentoDataGrid.Columns[5].CellStyle = columnCellStyle;

			// Users without the price-change permission get a read-only unit-price column 6. This
			// matches the permission half of PermiteAlterarPrecoUnitario.
			if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Venda_AlteraPrecoUnitarioSN, TipoPermissao.TipoPermissaoNaoCritico))
			{
				itensOrcamentoDataGrid.Columns[6].IsReadOnly = true;
				itensOrcamentoDataGrid.Columns[6].CellStyle = columnCellStyle;
			}

			// Column 5 is the read-only column styled above. It is hidden unless sale by linear
			// metre is enabled.
			if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_POR_METRO_LINEAR_SN) != "S")
				itensOrcamentoDataGrid.Columns[5].Visibility = Visibility.Collapsed;

			// Lists only active relationships whose type contains "C".
			clienteComboBox.ItemsSource =
				new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo, "").ListaItens;

			// Keeps the vendor already on the quote in the list even if its status is no longer
			// "A". Other vendors must have that status. The last argument is true unless per-user
			// data visibility is enabled.
			vendedorComboBox.ItemsSource =
				new FuncionariosItem(p => p.stat_vendedor == true && (p.codi_funcionario == itemAtual.codi_funcionario_vendedor || p.stat_funcionario == "A"), "", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_UTILIZA_VISUALIZACAO_DE_DADOS_POR_USUARIOS) != "S").ListaItens;
		}

		/// <summary>
		/// Creates the new quote through View.AddNew and makes it both the DataContext and the
		/// view's current item. This order matters: every other handler reads View.CurrentItem, not
		/// DataContext.
		/// </summary>
		public void InicializaNovo(object itemPrevio)
		{
			var itemAtual = (ralritor_orcamento)View.AddNew();

			DataContext = itemAtual;
			View.MoveCurrentTo(itemAtual);

			itemAtual.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
			itemAtual.data_orcamento = DateTime.Today;
			itemAtual.hora_orcamento = DateTime.Now.TimeOfDay;
			// "?" is the starting status. The first successful catalogued-item insert changes it
			// to "A", and AntesDeGravar sets "F".
			itemAtual.situ_orcamento = "?";
			itemAtual.valo_desconto = 0;
			itemAtual.perc_desconto = 0;
			itemAtual.valo_bruto = 0;
			itemAtual.valo_liquido = 0;
			itemAtual.codi_orcamento = 0;
			itemAtual.codi_orcamento = 0;
			itemAtual.regi_log = DateTime.Now.ToShortDateString() + " Inclusão - " + Login.UsuarioRegistrado.nome_usuario;

			// Takes the first payment method flagged as the sale default, along with its default
			// client. If no method is flagged, code 1 is used and no client is set.
			var formaPagamentoPadrao = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.stat_forma_pagamento_padrao_venda != null && (bool)p.stat_forma_pagamento_padrao_venda);
			if (formaPagamentoPadrao != null)
			{
				itemAtual.codi_forma_pagamento = formaPagamentoPadrao.codi_forma_pagamento;
				itemAtual.codi_relacionamento_cliente = formaPagamentoPadrao.codi_cliente_padrao;
			}
			else
			{
				itemAtual.codi_forma_pagamento = 1;
			}

			// If the default method gave no client, or gave 0, falls back to the first
			// relationship whose name contains "CLIENTE A VISTA". If none matches, the client
			// stays empty.
			if (itemAtual.codi_relacionamento_cliente == null || itemAtual.codi_relacionamento_cliente == 0)
			{
				var cliente = Contexto.geral_relacionamento.FirstOrDefault(p => p.nome_razao_social.Contains("CLIENTE A VISTA"));

				if (cliente != null)
					itemAtual.codi_relacionamento_cliente = cliente.codi_relacionamento;
			}

			itemAtual.codi_usuario_responsavel = Login.UsuarioRegistrado.codi_usuario;

			// The vendor is the logged user's first linked employee. Failing that, it is the only
			// vendor when exactly one exists. Otherwise it is left blank.
			if (Login.UsuarioRegistrado.geral_funcionario.Any())
				itemAtual.codi_funcionario_vendedor = Login.UsuarioRegistrado.geral_funcionario.First().codi_funcionario;
			else if (Contexto.geral_funcionario.Count(p => p.stat_vendedor.Value) == 1)
			{
				itemAtual.codi_funcionario_vendedor = Contexto.geral_funcionario.First(p => p.stat_vendedor.Value).codi_funcionario;
			}

			// The first field may not be visible yet while the record is being set up. Focus is
			// therefore given when its visibility changes. Each call adds another handler.
			PrimeiroCampo.IsVisibleChanged += (sender, args) =>
			{
				PrimeiroCampo.Focus();
			};
		}

		/// <summary>
		/// No checks; always lets the host proceed to edit or insert.
		/// </summary>
		public bool AoAlterarOuIncluir()
		{

			return true;
		}

		/// <summary>
		/// Runs the checks in a fixed order. The first failure shows an alert, moves focus to the
		/// offending field and returns false so the host does not save.
		/// </summary>
		public bool AntesDeGravar()
		{
			var itemAtual = ((ralritor_orcamento)View.CurrentItem);

			// Rejects dates after today or before 2014. A null date fails too: the boxed null
			// converts to DateTime.MinValue, whose year is 1.
			if (itemAtual.data_orcamento > DateTime.Today || Convert.ToDateTime(itemAtual.data_orcamento).Year < 2014)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data do Orçamento RECUSADA !", CorFundo.Laranja);
				dataOrcamentoTextBox.Focus();
				return false;
			}

			if (itemAtual.valo_liquido <= 0)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Orçamento não pode ter valor igual ou menor que zero.", CorFundo.Laranja);
				dataOrcamentoTextBox.Focus();
				// After the alert, focus goes to the date box and a simulated Tab pushes it on to
				// the next control.
				KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
				return false;
			}

			if ((int?)itemAtual.codi_relacionamento_cliente == null)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Cliente inválido.", CorFundo.Laranja);
				clienteTextBox.Focus();
				return false;
			}

			if ((int?)itemAtual.codi_forma_pagamento == null)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Forma de Pagamento inválida.", CorFundo.Laranja);
				formaPagamentoTextBox.Focus();
				return false;
			}

			var codigoFormaPagamento = itemAtual.codi_forma_pagamento;
			var codigoCliente = itemAtual.codi_relacionamento_cliente;
			// First assumes both codes exist in the context; the null checks above only rule out
			// missing codes.
			var formaPagamento = Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == codigoFormaPagamento);
			var cliente = Contexto.geral_relacionamento.First(p => p.codi_relacionamento == codigoCliente);

			// When the method demands a registered client, clients whose reduced code is below 11
			// are refused. The alert text names these as the default clients.
			if (formaPagamento.exig_cliente_cadastrado.HasValue && formaPagamento.exig_cliente_cadastrado.Value && cliente.nume_codigo_reduzido < 11)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa forma de pagamento exige um cliente cadastrado. Não é possível selecionar um dos clientes padrão (A VISTA, CHEQUE, CARTÃO DE CRÉDITO e CARTÃO DE DÉBITO).", CorFundo.Laranja);
				clienteTextBox.Focus();
				return false;
			}

			// The consumer name falls back to the client's name, cut to 45 characters.
			if (string.IsNullOrEmpty(itemAtual.nome_consumidor))
				itemAtual.nome_consumidor = itemAtual.geral_relacionamento.nome_razao_social.Trunca(45);

			// The minimum-price check applies only when the parameter is on and the user lacks
			// permission to sell below minimum. Only items whose product has a positive minimum
			// are examined.
			if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_PRECO_MINIMO_DE_VENDA_SN) == "S")
			{
				if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_PermiteVendaAbaixoDoPrecoMinimoSN, TipoPermissao.TipoPermissaoNaoCritico))
				{
					if (itemAtual.ralritor_orcamento_item.Any(p => p.ralritor_produto.prec_unitario_minimo > 0))
					{
						// True when the discount was given only at header level: a positive header
						// percentage and no item discounts. In that case the item totals alone do
						// not show the discount.
						bool todosSemDesconto = itemAtual.perc_desconto != null && ((decimal)itemAtual.perc_desconto) > 0 && itemAtual.ralritor_orcamento_item.Sum(q => q.valo_desconto ?? 0) == 0;
						foreach (var itemAusente in itemAtual.ralritor_orcamento_item.Where(p => p.ralritor_produto.prec_unitario_minimo > 0))
						{
							// The effective unit price is the item total divided by quantity,
							// rounded to 4 places before comparing.
							var valorUnitario = (itemAusente.valo_total ?? 0) / (itemAusente.qtde_produto ?? 0);

							var ralritorProduto = itemAusente.ralritor_produto;

							bool valorAbaixoPrecoMinimo = Math.Round(valorUnitario, 4) < ralritorProduto.prec_unitario_minimo;

							// An item that passes on its own total is rechecked with the header
							// percentage applied to its listed unit price. For example, 10.00 with
							// a 15% header discount gives 8.50. Against a minimum of 9.00 the save
							// is refused.
							if (!valorAbaixoPrecoMinimo && todosSemDesconto)
							{
								var valorUnitarioOriginal = itemAusente.valo_unitario ?? 0;
								decimal perc = (1 - (decimal)itemAtual.perc_desconto / 100);
								valorAbaixoPrecoMinimo = Math.Round(valorUnitarioOriginal * perc, 4) < ralritorProduto.prec_unitario_minimo;
							}

							if (valorAbaixoPrecoMinimo)
							{
								MensagemAlerta.Exibe(string.Concat(Login.UsuarioRegistrado.nome_usuario, ", o Valor Unitário do produto ", ralritorProduto.codi_barras, "-", ralritorProduto.nome_produto, "\nestá abaixo do PREÇO MÍNIMO PERMITIDO (R$", ralritorProduto.prec_unitario_minimo, ")"), CorFundo.Laranja);
								return false;
							}
						}
					}
				}
			}

			// The status becomes "F" only after every check has passed.
			itemAtual.situ_orcamento = "F";

			return true;
		}

		public bool DepoisDeGravar(bool isInsercao, object item)
		{
			// Opens the document selection dialog for the saved quote, owned by the containing
			// window. Returns true once it closes.
			var selecao = new SelecaoDocumentoOrcamento(View.CurrentItem as ralritor_orcamento, Contexto) { Owner = Window.GetWindow(this) };
			selecao.ShowDialog();
			return true;
		}

		public bool AoCancelar()
		{
			return true;
		}

		public void AlteracaoEncerrada()
		{
		}

		/// <summary>
		/// Compares the discount on the current quote with the responsible user's maximum
		/// percentage. Depending on pedeSenhaGerente, it either alerts or asks for an
		/// authorization.
		/// </summary>
		private void VerificaDescontoUsuario(bool pedeSenhaGerente = false)
		{
			var itemAtual = (View.CurrentItem as ralritor_orcamento);

			// Returns at once when the header percentage is null or zero. Item-level discounts
			// alone are then not checked.
			if(GerenciadorObjetos.EstaNuloOuZero(itemAtual.perc_desconto))
			    return;

			var codigoUsuario = itemAtual.codi_usuario_responsavel;

			if (codigoUsuario == 0)
				return;

			var mensagem = "";

			// Users are read from the Titanium database through a separate context, not from
			// Contexto.
			var entidades = new TitaniumEntidades(Login.ConexaoStringTitanium);

			var usuario = entidades.sistema_usuario.First(p => p.codi_usuario == codigoUsuario);

			if (usuario != null)
			{
				// A user with no maximum set counts as having a maximum of 0%.
				var percMaximo = usuario.perc_desconto_maximo_venda == null ? 0 : (decimal)usuario.perc_desconto_maximo_venda;
				var percUsado = itemAtual.perc_desconto == null ? 0 : (decimal)itemAtual.perc_desconto;
				if (percUsado > percMaximo)
				{
					mensagem = "O usuário " + usuario.nome_usuario + " não pode conceder descontos no Orçamento superiores a " + string.Format("{0:###,##0.00}", (percMaximo / 100)) + "%.";
				}

				// valorTotal is the list value (unit price times quantity) summed over catalogued
				// items. valorComDesconto is their stored totals. Items without a product record
				// are not included.
				var valorTotal = itemAtual.ralritor_orcamento_item.Sum(p => (p.valo_unitario * p.qtde_produto));
				var valorComDesconto = itemAtual.ralritor_orcamento_item.Sum(p => p.valo_total);

				if (valorTotal == 0 || valorTotal == null)
					return;

				// The effective item discount replaces the header percentage. For example, a list
				// value of 200.00 and totals of 180.00 give 10%.
				percUsado = (decimal)(((valorTotal - valorComDesconto) / valorTotal) * 100);

				// If both tests fail, this message overwrites the header-percentage one.
				if (percUsado > percMaximo)
				{
					mensagem = "O desconto total dos itens do Orçamento é igual a " + string.Format("{0:###,##0.0000}", percUsado) + "%. O usuário " + usuario.nome_usuario + " não pode conceder descontos no Orçamento superiores a " + string.Format("{0:###,##0.00}", percMaximo) + "%.";
				}

				if (string.IsNullOrWhiteSpace(mensagem))
					return;

				// AtualizaTotais calls this with the default false, which only shows the red alert
				// and focuses the zero-discount button.
				if (!pedeSenhaGerente)
					MensagemAlerta.Exibe(mensagem, CorFundo.Vermelho);
				else
				{
					// With pedeSenhaGerente, an authorization dialog opens instead. On success the
					// authorizing user becomes the quote's responsible user.
					var autorizacaoDesconto = new AutorizacaoDesconto(percUsado, percMaximo) { Owner = Window.GetWindow(this) };
					autorizacaoDesconto.SelecaoSucesso += (s, eventArgs) =>
					{
						itemAtual.codi_usuario_responsavel = autorizacaoDesconto.CodigoUsuarioAutorizacaoDesconto;
					};
					autorizacaoDesconto.ShowDialog();
					return;
				}

				zerarDescontosButton.Focus();
			}
		}

		/// <summary>
		/// Opens the employee list as a popup that writes the chosen vendor back into
		/// vendedorComboBox.
		/// </summary>
		private void vendedorPesquisaButton_Click(object sender, RoutedEventArgs e)
		{
			var lista = new ListaFuncionarios
			{
				ListaBaseTela =
				{
					AbertaComoPopup = true,
					ComboBoxRetornoPesquisa = vendedorComboBox,
					TipoComboBoxItem = typeof(FuncionariosItem)
				}
			};
			new Popup(lista, Window.GetWindow(this)).ShowDialog();
		}

		/// <summary>
		/// Zera os valores de venda e atualiza os mesmo de acordo com os itens
		/// </summary>
		public void AtualizaTotais(ralritor_orcamento itemAtual)
		{
			// Gross is rebuilt from both item collections as the sum of total plus discount. For
			// example, one item at 90.00 with 10.00 off and one at 50.00 give gross 150.00 and
			// discount 10.00.
			itemAtual.valo_bruto = 0;
			var valoDesconto = (decimal)0;
			// ToList iterates over a snapshot of the collection.
			foreach (var itemAusente in itemAtual.ralritor_orcamento_item.ToList())
			{
				itemAtual.valo_bruto += itemAusente.valo_total + (itemAusente.valo_desconto ?? 0);
				valoDesconto += itemAusente.valo_desconto ?? 0;
			}

			foreach (var subItemAusente in itemAtual.ralritor_orcamento_item_nao_cad.ToList())
			{
				itemAtual.valo_bruto += (subItemAusente.valo_total + subItemAusente.valo_desconto);
				valoDesconto += subItemAusente.valo_desconto;
			}

			// When any item carries a discount, those discounts become the header discount.
			// Percentage is discount / gross × 100 to 2 places: 10 / 150 gives 6.67. The header
			// discount boxes are then disabled.
			if (valoDesconto > 0)
			{
				itemAtual.valo_desconto = valoDesconto;
				itemAtual.perc_desconto = Math.Round((decimal)((itemAtual.valo_desconto / itemAtual.valo_bruto) * 100), 2);
				valorDescontoOrcamentoTextBox.IsEnabled = percDescontoOrcamentoTextBox.IsEnabled = false;
			}
			else
			{
				// With no item discounts, the header discount the user typed is kept. The
				// percentage box is editable only while that header value is 0.
				valorDescontoOrcamentoTextBox.IsEnabled = percDescontoOrcamentoTextBox.IsEnabled = true;
				percDescontoOrcamentoTextBox.defineEditavel(itemAtual.valo_desconto == 0);
			}

			// Net is gross minus whichever header discount applies. In the example above, 150.00 -
			// 10.00 = 140.00.
			itemAtual.valo_liquido = itemAtual.valo_bruto - itemAtual.valo_desconto;

			valorBrutoLabel.Content = string.Format("{0:###,###,##0.00}", itemAtual.valo_bruto);
			valorLiquidoLabel.Content = string.Format("{0:###,###,##0.00}", itemAtual.valo_liquido);

			var valorRecebido = itemAtual.ralritor_orcamento_parcela.Sum(p => p.valo_parcela);

			valorRecebidoLabel.Content = string.Format("{0:###,###,##0.00}", valorRecebido);
			tipoPagarTrocoLabel.Content = valorRecebido >= itemAtual.valo_liquido ? "Troco" : "Valor a Pagar";
			valorPagarTrocoLabel.Content = string.Format("{0:###,###,##0.00}", Math.Abs((decimal)(itemAtual.valo_liquido - valorRecebido)));

			// Runs in alert-only mode each time the totals change.
			VerificaDescontoUsuario();
		}

		/// <summary>
		/// Shortcuts are previewed at the control level. Marking them handled keeps the focused
		/// child, such as a grid, from acting on the same key.
		/// </summary>
		private void GridDetalheOrcamento_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			//Ctrl + Insert = Incluir novo Item
			if (e.Key == Key.Insert && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && itensNaoCadDataGrid.Visibility == Visibility.Visible)
			{
				e.Handled = true;
				incluirItemNaoCadButton_OnClick(null, null);
			}
			else if (e.Key == Key.Insert)
			{
				e.Handled = true;
				incluirItemButton_OnClick(null, null);
			}
			else if (e.Key == Key.Z && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && zerarDescontosButton.Visibility == Visibility.Visible)
			{
				e.Handled = true;
				zerarDescontosButton_OnClick(null, null);
			}
		}

		/// <summary>
		/// Adds catalogued items through a modal selection window. Each confirmed pick is merged or
		/// added, the totals are rebuilt and the record is saved before the window clears for the
		/// next pick.
		/// </summary>
		private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
		{
			var itemAtual = View.CurrentItem as ralritor_orcamento;

			// The parent DetalheBase must validate its bound fields first. On failure, focus goes
			// to the vendor box.
			if (!this.TryFindParent<DetalheBase>().VerificaValidade())
			{
				vendedorComboBox.Focus();
				return;
			}

			// If the host is still in view mode, it switches to edit mode: the alter button is
			// hidden and the save button shown.
			if (this.TryFindParent<DetalheBase>().alterarButton.Visibility == Visibility.Visible)
			{
				this.TryFindParent<DetalheBase>().alterarButton.Visibility = Visibility.Collapsed;
				this.TryFindParent<DetalheBase>().gravarButton.Visibility = Visibility.Visible;
				this.TryFindParent<DetalheBase>().EstaEditando = true;
			}

			var codigoFormaPagamento = itemAtual.codi_forma_pagamento;

			// Existing parcela records are marked for deletion because adding items changes the
			// totals they were based on.
			if (itemAtual.ralritor_orcamento_parcela.Any())
			{
				foreach (var parcelaApagar in itemAtual.ralritor_orcamento_parcela.ToList())
					Contexto.ralritor_orcamento_parcela.DeleteObject(parcelaApagar);
			}

			if (!Contexto.cash_forma_pagamento.Any(p => p.codi_forma_pagamento == codigoFormaPagamento))
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione corretamente a FORMA DE PAGAMENTO.", CorFundo.Vermelho);
				formaPagamentoTextBox.Focus();
			}
			else
			{
				var formaPagamento = Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == codigoFormaPagamento);

				// A missing client is replaced by the payment method's default client, or 0 when
				// it has none.
				if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_relacionamento_cliente))
				{
					itemAtual.codi_relacionamento_cliente = 1;
					itemAtual.codi_relacionamento_cliente = formaPagamento.codi_cliente_padrao ?? 0;
				}

				var selecao = new SelecaoItemOrcamento(Contexto, formaPagamento, itemAtual.codi_relacionamento_cliente ?? 0, itemAtual.data_orcamento ?? DateTime.MinValue, itemAtual) { Owner = Window.GetWindow(this) };

				selecao.SelecaoSucesso += delegate
				{
					// Verifico se o item que foi escolhido na seleção já existe no orçamento.
					// Caso exista, apenas somo a quantidade para o item.
					// Caso não exista faço a inclusao do item no orçamento

					var itemRepetido = itemAtual.ralritor_orcamento_item.FirstOrDefault(p => p.codi_produto == selecao.ItemAtual.codi_produto &&
																										   (p.codi_combinacao_grade ?? 0) == (selecao.ItemAtual.codi_combinacao_grade ?? 0) &&
																										   p.codi_unidade_medida == selecao.ItemAtual.codi_unidade_medida &&
																										   p.valo_unitario == selecao.ItemAtual.valo_unitario);

					if (itemRepetido != null)
					{
						// Merging adds quantity, discount and total. For example, 2 units
						// totalling 20.00 plus 3 units totalling 30.00 give 5 units totalling
						// 50.00. The percentage is then taken against the merged total.
						itemRepetido.qtde_produto += selecao.ItemAtual.qtde_produto;
						itemRepetido.valo_desconto += selecao.ItemAtual.valo_desconto;
						itemRepetido.valo_total += selecao.ItemAtual.valo_total;
						itemRepetido.perc_desconto = (itemRepetido.valo_desconto / itemRepetido.valo_total) * 100;
					}
					else
					{
						itemAtual.ralritor_orcamento_item.Add(selecao.ItemAtual);
					}

					AtualizaTotais(itemAtual);

					// Only the starting status "?" moves to "A"; other statuses are kept.
					if (itemAtual.situ_orcamento == "?")
						itemAtual.situ_orcamento = "A";

					// If the save fails, the selection window is not cleared, so the pick stays
					// visible.
					if (!this.TryFindParent<DetalheBase>().GravaRegistro(true))
						return;

					selecao.LimparTela();

					barraRolagemItemFinal();
				};

				selecao.ShowDialog();

				dataOrcamentoTextBox.Focus();

				// Once items exist, focus goes to the header percentage box if it can take focus,
				// otherwise to the payment method.
				if (itensOrcamentoDataGrid.Items.Count > 0)
					if (percDescontoOrcamentoTextBox.Focusable)
						percDescontoOrcamentoTextBox.Focus();
					else
						formaPagamentoTextBox.Focus();
			}
		}

		/// <summary>
		/// Deletes the row of the first selected cell, then rebuilds the totals and saves.
		/// </summary>
		private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
		{
			if (!itensOrcamentoDataGrid.SelectedCells.Any())
				return;
			if (this.TryFindParent<DetalheBase>().alterarButton.Visibility == Visibility.Visible)
			{
				this.TryFindParent<DetalheBase>().alterarButton.Visibility = Visibility.Collapsed;
				this.TryFindParent<DetalheBase>().gravarButton.Visibility = Visibility.Visible;
				this.TryFindParent<DetalheBase>().EstaEditando = true;
			}

			var itemAtual = View.CurrentItem as ralritor_orcamento;

			// Parcela records are marked deleted in the context and then also removed from the
			// quote's collection below.
			if (itemAtual.ralritor_orcamento_parcela.Any())
			{
				foreach (var parcelaApagar in itemAtual.ralritor_orcamento_parcela.ToList())
					Contexto.ralritor_orcamento_parcela.DeleteObject(parcelaApagar);
			}

			var itemEditado = itensOrcamentoDataGrid.SelectedCells.First().Item as ralritor_orcamento_item;

			try
			{
				itemAtual.ralritor_orcamento_item.Remove(itemEditado);

				if (itemAtual.ralritor_orcamento_parcela.Any())
				{
					foreach (var parcelaApagar in itemAtual.ralritor_orcamento_parcela.ToList())
						itemAtual.ralritor_orcamento_parcela.Remove(parcelaApagar);
				}

				AtualizaTotais(itemAtual);
				// The success message appears only when the parent reports a successful save.
				if (this.TryFindParent<DetalheBase>().GravaRegistro(true))
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", exclusão efetuada com sucesso.", CorFundo.VerdePadrao);
			}
			catch (Exception exception)
			{
				MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + exception.Message);
			}

			dataOrcamentoTextBox.Focus();
			// After deletion, focus returns to the date box and a simulated Tab moves it on.
			KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
		}

		#endregion

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Prints the current quote through GeradorTicketOrcamento. The button is visible only when
		/// the access point has a ticket layout above 0.
		/// </summary>
		private void ticketButton_OnClick(object sender, RoutedEventArgs e)
		{
			var itemAtual = View.CurrentItem as ralritor_orcamento;
			var gerador = new GeradorTicketOrcamento(itemAtual, Contexto);
			gerador.ImprimeTicket(1);
		}

		/// <summary>
		/// Delete is always marked handled. The item is removed only when the selected cell is not
		/// being edited.
		/// </summary>
		private void ItensOrcamentoDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Delete)
			{
				e.Handled = true;
				if (!itensOrcamentoDataGrid.CelulaSelecionada.IsEditing)
				{
					excluirItemButton_OnClick(null, null);
				}
			}
		}

		private void FocarFormaPagamentoButton_OnClick(object sender, RoutedEventArgs e)
		{
			formaPagamentoComboBox.Focus();
		}

		/// <summary>
		/// Clears every item discount, resets each total to unit price times quantity and zeroes
		/// the header discount. Then it rebuilds the totals. It does not save.
		/// </summary>
		private void zerarDescontosButton_OnClick(object sender, RoutedEventArgs e)
		{
			var itemAtual = (View.CurrentItem as ralritor_orcamento);

			foreach (var itemOrcamento in itemAtual.ralritor_orcamento_item)
			{
				itemOrcamento.valo_desconto = 0;
				itemOrcamento.perc_desconto = 0;
				itemOrcamento.valo_total = itemOrcamento.valo_unitario * itemOrcamento.qtde_produto;
			}
			itemAtual.perc_desconto = 0;
			itemAtual.valo_desconto = 0;
			AtualizaTotais(itemAtual);
		}

		private void barraRolagemItemFinal()
		{
			// With fewer than 6 rows the grid is not scrolled.
			if (this.itensOrcamentoDataGrid.Items.Count < 6)
				return;

			this.itensOrcamentoDataGrid.ScrollIntoView(this.itensOrcamentoDataGrid.Items.GetItemAt(this.itensOrcamentoDataGrid.Items.Count - 1));
			this.itensOrcamentoDataGrid.UpdateLayout();
		}

		/// <summary>
		/// Scrolls to the last row of the second grid, which assumes it has at least one row.
		/// </summary>
		private void barraRolagemItemNaoCadFinal()
		{
			this.itensNaoCadDataGrid.ScrollIntoView(this.itensNaoCadDataGrid.Items.GetItemAt(this.itensNaoCadDataGrid.Items.Count - 1));
			this.itensNaoCadDataGrid.UpdateLayout();
		}

		/// <summary>
		/// Validates a finished cell edit on a catalogued item, then recomputes that item's
		/// quantity, price, discount and total so they stay consistent. It then rebuilds the header
		/// totals and saves.
		/// </summary>
		private void ItensOrcamentoDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
		{
			var itemAtual = View.CurrentItem as ralritor_orcamento;

			var itemEditado = itensOrcamentoDataGrid.SelectedCells.First().Item as ralritor_orcamento_item;

			// The edit is refused when no item is selected or when the quote is already linked to
			// a sale.
			if (itemEditado == null || itemAtual.ralritor_venda.Any())
			{
				e.Cancel = true;
				return;
			}

			decimal valorEmDecimal;

			if (!decimal.TryParse((e.EditingElement as System.Windows.Controls.TextBox).Text, out valorEmDecimal))
			{
				e.Cancel = true;
				return;
			}

			// The column is identified by its SortMemberPath, so the case labels must match the
			// bound property names.
			string colunaEditada = e.Column.SortMemberPath;

			// Negative values are refused in every column, and quantity must be above 0.
			if (valorEmDecimal < 0 || (colunaEditada == "qtde_produto" && valorEmDecimal <= 0))
			{
				e.Cancel = true;
				return;
			}

			// Without price-change rights, a unit price below the product's original price for
			// this unit and payment method is undone. The item gets the original price back and
			// the edit is cancelled.
			if (colunaEditada == "valo_unitario" && !PermiteAlterarPrecoUnitario)
			{
				var preco = Utilitarios.GerenciadorProdutos.PrecoOriginalDoProduto(itemEditado.ralritor_produto,
																  itemEditado.codi_unidade_medida,
															   itemAtual.cash_forma_pagamento);
				
				if (valorEmDecimal < preco)
				{
					itemEditado.valo_unitario = preco;
					e.Cancel = true;
					return;
				}
			}

			var valoAtual = itemEditado.valo_total ?? 0;

			decimal valorPerc;

			switch (colunaEditada)
			{
				case "qtde_produto":
					// Products without the fractional flag get a whole quantity, using
					// Math.Round's default to-even rounding. A result of 0, as from 0.4, becomes
					// 1.
					if (!(new RalritorEntidades(Login.ConexaoStringRalritor).ralritor_produto.First(p => p.codi_produto == itemEditado.codi_produto).stat_unidade_fracionavel ??
						false))
					{
						valorEmDecimal = Math.Round(valorEmDecimal);
						if (valorEmDecimal == 0)
							valorEmDecimal = 1;
					}

					decimal valor = itemEditado.valo_unitario ?? 0;
					decimal quantidade = (decimal)(itemEditado.qtde_produto = valorEmDecimal);
					decimal valorDesconto = itemEditado.valo_desconto ?? 0;
					// The existing discount amount is kept and the percentage is recomputed
					// against the new gross. For example, unit price 10, quantity 3 and discount 3
					// give 10% and a total of 27.
					itemEditado.perc_desconto = valorDesconto == 0 ? 0 : ((valorDesconto * 100) / (valor * quantidade));
					itemEditado.valo_total = (valor * quantidade) - valorDesconto;
					break;

				case "valo_unitario":
					// Unit prices above 100000 are refused.
					if (valorEmDecimal > 100000)
					{
						e.Cancel = true;
						return;
					}

					valor = (decimal)(itemEditado.valo_unitario = valorEmDecimal);
					quantidade = itemEditado.qtde_produto ?? 0;
					valorDesconto = itemEditado.valo_desconto ?? 0;
					itemEditado.perc_desconto = valorDesconto == 0 ? 0 : ((valorDesconto * 100) / (valor * quantidade));
					itemEditado.valo_total = (valor * quantidade) - valorDesconto;
					break;

				case "valo_desconto":
					valor = itemEditado.valo_unitario ?? 0;
					quantidade = itemEditado.qtde_produto ?? 0;

					// A discount larger than unit price times quantity would make the total
					// negative, so it is refused.
					if (((valor * quantidade) - valorEmDecimal) < 0)
					{
						e.Cancel = true;
						return;
					}

					itemEditado.valo_desconto = valorDesconto = valorEmDecimal;
					itemEditado.perc_desconto = valorDesconto == 0 ? 0 : ((valorDesconto * 100) / (valor * quantidade));
					itemEditado.valo_total = (valor * quantidade) - valorDesconto;
					break;

				case "perc_desconto":
					valor = itemEditado.valo_unitario ?? 0;
					quantidade = itemEditado.qtde_produto ?? 0;

					if (valorEmDecimal > 100)
					{
						e.Cancel = true;
						return;
					}

					// A percentage above 100 is refused. Otherwise the discount amount follows
					// from it: 10 × 3 at 5% gives 1.50 off and a total of 28.50.
					itemEditado.perc_desconto = valorPerc = valorEmDecimal;
					itemEditado.valo_desconto = valor * quantidade * (valorPerc / 100);
					itemEditado.valo_total = (valor * quantidade) - (decimal)itemEditado.valo_desconto;
					break;

				case "valo_total":
					// The new total divided by quantity is capped at 100000, the same limit as the
					// unit price.
					if (valorEmDecimal / itemEditado.qtde_produto > 100000)
					{
						e.Cancel = true;
						return;
					}

					var valorTotalOriginal = itemEditado.valo_total = valorEmDecimal;
					quantidade = itemEditado.qtde_produto ?? 0;
					// A higher total is absorbed by raising the unit price. A lower total is
					// absorbed by a discount off the catalogue price, so a cut never lowers the
					// stored price below it.
					var valoDiferencaSobreDesconto = valorTotalOriginal - valoAtual;

					// For example, quantity 4 with the total raised from 40.00 to 44.00 adds 1.00
					// to the unit price.
					if (valoDiferencaSobreDesconto > 0)
						itemEditado.valo_unitario += (valoDiferencaSobreDesconto) / quantidade;
					else if (valoDiferencaSobreDesconto < 0)
					{
						// Example: quantity 4 at a catalogue price of 10.00 and a total lowered to
						// 36.00 give a line discount of 4.00; a total still at or above the catalogue
						// value keeps no discount, and the unit price is set to keep the total.
						itemEditado.valo_unitario = Utilitarios.GerenciadorProdutos.PrecoOriginalDoProduto(itemEditado.ralritor_produto, 
																						 itemEditado.codi_unidade_medida,
																					  itemAtual.cash_forma_pagamento);

						// The product price is scaled by the piece length, as the payment-method
						// repricing does.
						if (itemEditado.comp_peca_metro > 0)
							itemEditado.valo_unitario *= itemEditado.comp_peca_metro;

						// Math.Max keeps the discount at 0 when the new total is at or above the
						// catalogue value.
						itemEditado.valo_desconto = valorDesconto = Math.Max((itemEditado.valo_unitario ?? 0) * quantidade - valorEmDecimal, 0);
						// The unit price is chosen so that unit price times quantity minus
						// discount equals the typed total.
						itemEditado.valo_unitario = (valorEmDecimal + valorDesconto) / quantidade;
						itemEditado.perc_desconto = valorDesconto == 0 ? 0 : (valorDesconto * 100) / (itemEditado.valo_unitario * quantidade);
					}
					break;
			}


			// AtualizaTotais already sets the percentage when item discounts exist. This repeats
			// it for a header discount typed by hand, then saves.
			AtualizaTotais(itemAtual);

			if (itemAtual.valo_desconto > 0)
			{
				itemAtual.perc_desconto = Math.Round((decimal)((itemAtual.valo_desconto / itemAtual.valo_bruto) * 100), 2);
			}

			this.TryFindParent<DetalheBase>().GravaRegistro(true);
		}

		/// <summary>
		/// A white cell turns black with yellow text and a green-yellow border while focused. Any
		/// other cell turns light blue with black text.
		/// </summary>
		private void ItensDataGridCell_GotFocus(object sender, RoutedEventArgs e)
		{
			(sender as DataGridCell).BorderThickness = new Thickness(1);
			(sender as DataGridCell).BorderBrush = Brushes.Red;

			if (Equals((sender as DataGridCell).Background, Brushes.White))
			{
				(sender as DataGridCell).BorderBrush = Brushes.GreenYellow;
				(sender as DataGridCell).Background = Brushes.Black;
				(sender as DataGridCell).Foreground = Brushes.Yellow;
			}
			else
			{
				(sender as DataGridCell).Foreground = Brushes.Black;
				(sender as DataGridCell).Background = Brushes.LightBlue;

			}
		}

		/// <summary>
		/// A cell that was black (the focused white cell) returns to white. Any other cell becomes
		/// medium spring green, and text turns blue.
		/// </summary>
		private void ItensDataGridCell_LostFocus(object sender, RoutedEventArgs e)
		{
			(sender as DataGridCell).BorderThickness = new Thickness(1);
			(sender as DataGridCell).BorderBrush = Brushes.White;
			(sender as DataGridCell).Foreground = Brushes.Blue;
			(sender as DataGridCell).Background = Equals((sender as DataGridCell).Background, Brushes.Black) ? Brushes.White : Brushes.MediumSpringGreen;
		}

		private void vendedorComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			// When focus goes from the vendor box to the date box, a simulated Enter is sent.
			if (Equals(dataOrcamentoTextBox, e.NewFocus))
				KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
		}

		/// <summary>
		/// Focusing the include button or the vendor text box re-enables the vendor combo.
		/// </summary>
		private void incluirItemButton_GotFocus(object sender, RoutedEventArgs e)
		{
			vendedorComboBox.IsEnabled = true;
		}

		private void vendedorTextBox_GotFocus(object sender, RoutedEventArgs e)
		{
			vendedorComboBox.IsEnabled = true;
		}

		/// <summary>
		/// Leaving the date box for a button opens item selection when there are no items yet.
		/// Otherwise a simulated Tab passes focus on.
		/// </summary>
		private void dataOrcamentoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			if (e.NewFocus is TitaniumButton)
			{
				if (itensOrcamentoDataGrid.Items.Count == 0)
					incluirItemButton_OnClick(null, null);
				else
					KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
			}
		}

		private void nomeConsumidorTextBox_GotFocus(object sender, RoutedEventArgs e)
		{
			var itemAtual = View.CurrentItem as ralritor_orcamento;

			if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_relacionamento_cliente))
			{
				var cliente = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento_cliente);

				// Se nas configurações das formas de pagamento estiver selecionado o cliente
				// a vista padrão (cliente com o número reduzido abaixo de 11), não preenche
				// os nomes e dados do consumidor já que nesse caso serão solicitado
				// esses dados no momento da emissão da NFC-e.
				if (cliente != null && ((cliente.nume_codigo_reduzido > 10) || nomeConsumidorTextBox.Text.StartsWith("CLIENTE")))
				{
					nomeConsumidorTextBox.Text = cliente.nome_razao_social.Trunca(45);

					if (!string.IsNullOrEmpty(cliente.nume_cnpj))
						cpfCnpjConsumidorTextBox.Text = cliente.nume_cnpj;
					else
					{
						if (!string.IsNullOrEmpty(cliente.nume_cpf))
							cpfCnpjConsumidorTextBox.Text = cliente.nume_cpf;
					}
				}
			}
		}

		/// <summary>
		/// Builds the report mirror for the current quote and opens it.
		/// </summary>
		private void espelhoButton_OnClick(object sender, RoutedEventArgs e)
		{
			bool ocultarPreco = false;

			// The question is asked only when the company allows quotes without unit prices. Any
			// answer other than Sim hides the price.
			if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_ORCAMENTO_SEM_PRECO_UNITARIO_SN) == "S")
				ocultarPreco = Titanium.Controles.MensagemAlerta.Pergunta("Deseja imprimir o Preço Unitário dos Itens ?", Titanium.Controles.CorFundo.Amarelo) != Titanium.Controles.BotaoSelecao.Sim;

			var itemAtual = View.CurrentItem as ralritor_orcamento;

			var espelho = new RelatorioBase("Espelho de Orçamento", "", new EspelhoDeOrcamento()) { FonteDeDadosLocal = true };

			var espelhosOrcamento = new List<EspelhoOrcamento>() { new EspelhoOrcamento(itemAtual) };

			decimal valorPecas = 0;
			decimal valorServicos = 0;

			// Parts and services are split by product type "S" only when labour sale is enabled
			// and the quote has no items without a product record. Otherwise both values stay 0.
			if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_SERVICO_MAO_DE_OBRA_SN) == "S" && itemAtual.ralritor_orcamento_item_nao_cad.Count == 0)
			{
				valorPecas = itemAtual.ralritor_orcamento_item.Where(p => p.ralritor_produto.tipo_produto != "S").Sum(q => q.valo_total ?? 0);
				valorServicos = itemAtual.ralritor_orcamento_item.Where(p => p.ralritor_produto.tipo_produto == "S").Sum(q => q.valo_total ?? 0);
			}

			// Table 0 receives a single-element header list, and table 1 receives that element's
			// item list. The parameter names must match those in the report definition.
			espelho.ClasseRelatorio.Database.Tables[0].SetDataSource(espelhosOrcamento);

			espelho.ClasseRelatorio.Database.Tables[1].SetDataSource(espelhosOrcamento[0].EspelhoOrcamentoItemLista);

			var msgRodape = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MENSAGEM_RODAPE_TICKET_VENDA);

			espelho.DefineParametro("msgRodape", msgRodape);
			espelho.DefineParametro("ocultarPrecoUnitario", ocultarPreco);
			espelho.DefineParametro("valorPecas", valorPecas);
			espelho.DefineParametro("valorServicos", valorServicos);

			new Report(espelho);
		}

		private void clienteButton_OnClick(object sender, RoutedEventArgs e)
		{
			clienteTextBox.Focus();
		}

		/// <summary>
		/// Runs only while some type "F" promotion covers the current time. It then reprices every
		/// item before reapplying the promotion rule.
		/// </summary>
		private void clienteComboBox_LostFocus(object sender, RoutedEventArgs e)
		{
			var dataHoraAtual = DateTime.Now;

			if (Contexto.ralritor_promocao_produto.Any(p => p.tipo_promocao == "F" &&
													p.data_hora_inicio <= dataHoraAtual && p.data_hora_final >= dataHoraAtual))
			{
				var valoDesconto = (decimal)0;
				var itemAtual = View.CurrentItem as ralritor_orcamento;

				var formaPagamento = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_forma_pagamento == itemAtual.codi_forma_pagamento);

				foreach (var itemOrcamento in itemAtual.ralritor_orcamento_item)
				{
					// Items sold in the product's package unit take the package price when it is
					// positive. Other items take prec_unitario1 when positive, and otherwise keep
					// their price.
					if (itemOrcamento.codi_unidade_medida == itemOrcamento.ralritor_produto.codi_unidade_medida_embalagem && itemOrcamento.ralritor_produto.prec_embalagem1 > 0)
					{
						itemOrcamento.valo_unitario = itemOrcamento.ralritor_produto.prec_embalagem1;
					}
					else if (itemOrcamento.ralritor_produto.prec_unitario1 > 0)
					{
						itemOrcamento.valo_unitario = itemOrcamento.ralritor_produto.prec_unitario1;
					}

					itemOrcamento.perc_desconto = 0;
					itemOrcamento.valo_desconto = 0;
					itemOrcamento.valo_total = itemOrcamento.qtde_produto * itemOrcamento.valo_unitario;

					// The promotion rule from the sales grid receives the same item object and may
					// change its price, discount and total.
					var subItemAusente = itemOrcamento;
					Ralritor.Movimento.Venda.GridDetalheVenda.AplicaRegraPrecoPromocao(
						Contexto,
						formaPagamento,
						itemAtual.codi_relacionamento_cliente ?? 0,
						itemAtual.data_orcamento ?? DateTime.MinValue,
						itemOrcamento.codi_produto ?? 0,
						null,
						subItemAusente
					);

					// This accumulates the repriced item totals. If their sum no longer equals the
					// current net, the header discount is cleared before the totals are rebuilt.
					valoDesconto = valoDesconto + (itemOrcamento.valo_total ?? 0);
				}

				if (valoDesconto != itemAtual.valo_liquido)
				{
					itemAtual.valo_desconto = 0;
					itemAtual.perc_desconto = 0;
				}

				AtualizaTotais(itemAtual);
			}
		}

		private void clientePesquisaButton_Click(object sender, RoutedEventArgs e)
		{
			var lista = new ListaRelacionamentos('C')
			{
				ListaBaseTela =
				{
					AbertaComoPopup = true,
					ComboBoxRetornoPesquisa = clienteComboBox,
					TipoComboBoxItem = typeof(RelacionamentosItem)
				}
			};
			new Popup(lista, Window.GetWindow(this)).ShowDialog();
		}

		private void formaPagamentoTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			// WPF reports F10 as a system key, so the real key is read from SystemKey.
			if (e.Key == Key.System && e.SystemKey == Key.F10)
			{
				e.Handled = true;
				FormaPagamentoPesquisaButton_Click(null, null);
			}
		}

		private void formaPagamentoComboBox_LostFocus(object sender, RoutedEventArgs e)
		{
			// Losing focus runs the same repricing as a binding update, with null arguments.
			formaPagamentoComboBox_OnSourceUpdated(null, null);
		}

		private void formaPagamentoComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
		{
			var itemAtual = View.CurrentItem as ralritor_orcamento;

			var codigoFormaPagamento = itemAtual.codi_forma_pagamento;

			if ((int?)codigoFormaPagamento == null)
				return;

			var formaPagamento = Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == codigoFormaPagamento);

			// Only client codes below 5 are replaced; a null code fails the comparison and is left
			// alone. The replacement is the method's default client, or else 1 when the modality
			// is 1 and 0 otherwise.
			if (itemAtual.codi_relacionamento_cliente < 5)
			{
				if (GerenciadorObjetos.EstaNuloOuZero(formaPagamento.codi_cliente_padrao))
					itemAtual.codi_relacionamento_cliente = formaPagamento.codi_modalidade_venda == 1 ? (short)1 : (short)0;
				else
					itemAtual.codi_relacionamento_cliente = formaPagamento.codi_cliente_padrao;
			}

			// Items are repriced only if the quote has items and at least one payment method uses
			// a price table above 1 or an automatic surcharge.
			if (itemAtual.ralritor_orcamento_item.Any() && Contexto.cash_forma_pagamento.Any(p => p.nume_preco_base > 1 || p.perc_auto_acrescimo > 0))
			{
				bool existeRegraPromocoesAndamento = false;

				var dataHoraAtual = DateTime.Now;

				if (Contexto.ralritor_promocao_produto.Any(p => p.tipo_promocao == "F" &&
														     p.data_hora_inicio <= dataHoraAtual && p.data_hora_final >= dataHoraAtual))
				{
					existeRegraPromocoesAndamento = true;
				}

				var descontoAtual = itemAtual.ralritor_orcamento_item.Sum(p => p.valo_desconto);

				foreach (var itemOrcamento in itemAtual.ralritor_orcamento_item.ToList())
				{
					// Se o preço do item foi informado manualmente, mantém o preço atual.
					if (Titanium.Utilitarios.TrataBooleano.EhVerdadeiro(itemOrcamento.stat_preco_manual))
					{
						continue;
					}

					itemOrcamento.perc_desconto = itemOrcamento.valo_desconto = 0;

					itemOrcamento.valo_unitario = Utilitarios.GerenciadorProdutos.PrecoOriginalDoProduto(itemOrcamento.ralritor_produto, itemOrcamento.codi_unidade_medida, formaPagamento);
					
					if (itemOrcamento.comp_peca_metro > 0)
						itemOrcamento.valo_unitario *= itemOrcamento.comp_peca_metro;

					// Discounts were just zeroed, so the total is the new unit price times
					// quantity, rounded to 2 places.
					itemOrcamento.valo_total = Math.Round((decimal)(itemOrcamento.valo_unitario * itemOrcamento.qtde_produto), 2) - itemOrcamento.valo_desconto;

					if (existeRegraPromocoesAndamento)
						Ralritor.Movimento.Venda.GridDetalheVenda.AplicaRegraPrecoPromocao(Contexto, formaPagamento, itemAtual.codi_relacionamento_cliente ?? 0,
							itemAtual.data_orcamento ?? DateTime.Today, itemOrcamento.codi_produto ?? 0, null, itemOrcamento);
				}

				// If the repricing changed the sum of item discounts, the header discount is
				// cleared so it is not applied on top.
				if (descontoAtual != itemAtual.ralritor_orcamento_item.Sum(p => p.valo_desconto))
				{
					itemAtual.valo_desconto = 0;
					itemAtual.perc_desconto = 0;
				}

				AtualizaTotais(itemAtual);
			}
		}

		private void formaPagamentoComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			// Leaving the payment combo for a button sends focus to the client text box.
			if (e.NewFocus is TitaniumButton)
			{
				clienteTextBox.Focus();
			}
		}

		private void FormaPagamentoPesquisaButton_Click(object sender, RoutedEventArgs e)
		{
			var lista = new ListaFormaPagamento
			{
				ListaBaseTela =
				{
					AbertaComoPopup = true,
					ComboBoxRetornoPesquisa = formaPagamentoComboBox,
					TipoComboBoxItem = typeof(FormasPagamentoItem)
				}
			};
			new Popup(lista, Window.GetWindow(this)).ShowDialog();
		}

		/// <summary>
		/// Same edit rules as the catalogued grid, except that the column is identified by its
		/// header text, values are non-nullable and the gross is rounded to 2 places before the
		/// discount is subtracted.
		/// </summary>
		private void ItensNaoCadDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
		{
			var itemEditado = itensNaoCadDataGrid.SelectedCells.First().Item as ralritor_orcamento_item_nao_cad;
			var itemAtual = View.CurrentItem as ralritor_orcamento;

			if (itemEditado == null || ((ralritor_orcamento)View.CurrentItem).ralritor_venda.Any())
			{
				e.Cancel = true;
				return;
			}

			decimal valorEmDecimal;

			if (!decimal.TryParse(((System.Windows.Controls.TextBox)(e.EditingElement)).Text, out valorEmDecimal))
			{
				e.Cancel = true;
				return;
			}

			// Renaming a column header in the layout changes which case runs, because the switch
			// matches the header strings.
			string cabecalhoColunaEditada = e.Column.Header.ToString();

			if (valorEmDecimal < 0 || (cabecalhoColunaEditada == "Quantidade" && valorEmDecimal <= 0) || (cabecalhoColunaEditada == "Valor Unitário" && valorEmDecimal < 0) || (cabecalhoColunaEditada == "Valor Total" && valorEmDecimal < 0))
			{
				e.Cancel = true;
				return;
			}

			var valoAtual = itemEditado.valo_total;

			decimal perc;

			switch (cabecalhoColunaEditada)
			{
				case "Quantidade":
					decimal valorUnitario = itemEditado.valo_unitario;

					var qtde_produto = itemEditado.qtde_produto = valorEmDecimal;

					var valor_desconto = itemEditado.valo_desconto;
					itemEditado.perc_desconto = valor_desconto == 0 ? 0 : ((valor_desconto * 100) / (valorUnitario * qtde_produto));
					itemEditado.valo_total = (Math.Round(valorUnitario *qtde_produto,2) - valor_desconto);
					break;

				case "Valor Unitário":
					// A new unit price is refused above 100000, or when it would leave the gross
					// below the existing discount.
					if (valorEmDecimal > 100000 || ((valorEmDecimal * itemEditado.qtde_produto) - itemEditado.valo_desconto) < 0)
					{
						e.Cancel = true;
						return;
					}

					var valo_unitario = itemEditado.valo_unitario = valorEmDecimal;
					qtde_produto = itemEditado.qtde_produto;

					valor_desconto = itemEditado.valo_desconto;
					itemEditado.perc_desconto = valor_desconto == 0 ? 0 : ((valor_desconto * 100) / (valo_unitario * qtde_produto));
					itemEditado.valo_total = (Math.Round(valo_unitario * qtde_produto,2) - valor_desconto);
					break;

				case "Desconto (R$)":
					valo_unitario = itemEditado.valo_unitario;

					qtde_produto = itemEditado.qtde_produto;

					if (((valo_unitario * qtde_produto) - valorEmDecimal) < 0)
					{
						e.Cancel = true;
						return;
					}

					var valo_desconto = itemEditado.valo_desconto = valorEmDecimal;
					itemEditado.perc_desconto = valo_desconto == 0 ? 0 : ((valo_desconto * 100) / (valo_unitario * qtde_produto));
					itemEditado.valo_total = (Math.Round(valo_unitario * qtde_produto,2) - valo_desconto);
					break;

				case "Desconto (%)":
					valo_unitario = itemEditado.valo_unitario;
					qtde_produto = itemEditado.qtde_produto;

					if (valorEmDecimal > 100)
					{
						e.Cancel = true;
						return;
					}

					itemEditado.perc_desconto = perc = valorEmDecimal;
					itemEditado.valo_desconto = valo_unitario * qtde_produto * (perc / 100);
					itemEditado.valo_total = (Math.Round(valo_unitario * qtde_produto,2) - itemEditado.valo_desconto);
					break;

				case "Valor Total":
					if (valorEmDecimal / itemEditado.qtde_produto > 100000)
					{
						e.Cancel = true;
						return;
					}

					var valorTotalOriginal = itemEditado.valo_total = valorEmDecimal;

					qtde_produto = itemEditado.qtde_produto;
					var valoDiferencaSobreDesconto = valorTotalOriginal - valoAtual;

					// A higher total raises the unit price. A lower total is added to the discount
					// without touching the price. For example, unit price 10, quantity 2 and a
					// total cut from 20.00 to 18.00 add 2.00 of discount, which is 10%.
					if (valoDiferencaSobreDesconto > 0)
						itemEditado.valo_unitario += valoDiferencaSobreDesconto / qtde_produto;
					else if (valoDiferencaSobreDesconto < 0)
					{
						itemEditado.valo_desconto += -valoDiferencaSobreDesconto;

						valor_desconto = itemEditado.valo_desconto;

						itemEditado.perc_desconto = valor_desconto == 0 ? 0 : ((valor_desconto * 100) / (itemEditado.valo_unitario * qtde_produto));
					}
					break;
			}
			AtualizaTotais(itemAtual);
			// This reads the same current quote as itemAtual to update the header percentage.
			var itemOrcamentoData = (View.CurrentItem as ralritor_orcamento);
			if (itemOrcamentoData.valo_desconto > 0)
			{
				itemOrcamentoData.perc_desconto = Math.Round((decimal)((itemOrcamentoData.valo_desconto / itemOrcamentoData.valo_bruto) * 100),2);
			}

			this.TryFindParent<DetalheBase>().GravaRegistro(true);
		}

		/// <summary>
		/// Delete is always marked handled. The item is removed only when the selected cell is not
		/// being edited.
		/// </summary>
		private void ItensNaoCadDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Delete)
			{
				e.Handled = true;
				if (!itensNaoCadDataGrid.CelulaSelecionada.IsEditing)
				{
					excluirItemNaoCadButton_OnClick(null, null);
				}
			}
		}

		private void excluirItemNaoCadButton_OnClick(object sender, RoutedEventArgs e)
		{
			if (!itensNaoCadDataGrid.SelectedCells.Any())
				return;
			if (this.TryFindParent<DetalheBase>().alterarButton.Visibility == Visibility.Visible)
			{
				this.TryFindParent<DetalheBase>().alterarButton.Visibility = Visibility.Collapsed;
				this.TryFindParent<DetalheBase>().gravarButton.Visibility = Visibility.Visible;
				this.TryFindParent<DetalheBase>().EstaEditando = true;
			}

			var itemEditado = itensNaoCadDataGrid.SelectedCells.First().Item as ralritor_orcamento_item_nao_cad;

			try
			{
				// The item is marked deleted directly in the context rather than removed from the
				// quote's collection. The totals are then rebuilt and saved.
				Contexto.ralritor_orcamento_item_nao_cad.DeleteObject(itemEditado);

				AtualizaTotais((ralritor_orcamento)View.CurrentItem);
				this.TryFindParent<DetalheBase>().GravaRegistro(true);
			}
			catch (Exception exception)
			{
				MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + exception.Message);
			}

			KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
		}

		/// <summary>
		/// Same flow as the catalogued include, using the non-catalogued selection window and a
		/// focus fallback to the payment combo.
		/// </summary>
		private void incluirItemNaoCadButton_OnClick(object sender, RoutedEventArgs e)
		{
			var itemAtual = View.CurrentItem as ralritor_orcamento;

			if (!this.TryFindParent<DetalheBase>().VerificaValidade())
			{
				vendedorComboBox.Focus();
				return;
			}

			if (this.TryFindParent<DetalheBase>().alterarButton.Visibility == Visibility.Visible)
			{
				this.TryFindParent<DetalheBase>().alterarButton.Visibility = Visibility.Collapsed;
				this.TryFindParent<DetalheBase>().gravarButton.Visibility = Visibility.Visible;
				this.TryFindParent<DetalheBase>().EstaEditando = true;
			}

			var codigoFormaPagamento = itemAtual.codi_forma_pagamento;

			if (itemAtual.ralritor_orcamento_parcela.Any())
			{
				foreach (var parcelaApagar in itemAtual.ralritor_orcamento_parcela.ToList())
					Contexto.ralritor_orcamento_parcela.DeleteObject(parcelaApagar);
			}

			if (!Contexto.cash_forma_pagamento.Any(p => p.codi_forma_pagamento == codigoFormaPagamento))
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione corretamente a FORMA DE PAGAMENTO.", CorFundo.Vermelho);
				formaPagamentoComboBox.Focus();
			}
			else
			{
				var formaPagamento = Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == codigoFormaPagamento);

				if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_relacionamento_cliente))
				{
					itemAtual.codi_relacionamento_cliente = 1;
					itemAtual.codi_relacionamento_cliente = formaPagamento.codi_cliente_padrao ?? 0;
				}

				var selecao = new SelecaoItemNaoCadOrcamento(itemAtual) { Owner = Window.GetWindow(this) };

				selecao.SelecaoSucesso += delegate
				{
					itemAtual.ralritor_orcamento_item_nao_cad.Add(selecao.ItemAtualNaoCad);

					AtualizaTotais(itemAtual);

					if (this.TryFindParent<DetalheBase>().GravaRegistro(true))
					{
						// After a successful save, a quote with status "N" copies its code onto
						// its first item, becomes "A" and is saved again directly through the
						// context.
						if (itemAtual.situ_orcamento == "N")
						{
							if (itemAtual.ralritor_orcamento_item.Any())
								itemAtual.ralritor_orcamento_item.First().codi_orcamento = itemAtual.codi_orcamento;
							else if (itemAtual.ralritor_orcamento_item_nao_cad.Any())
								itemAtual.ralritor_orcamento_item_nao_cad.First().codi_orcamento = itemAtual.codi_orcamento;

							itemAtual.situ_orcamento = "A";

							Contexto.SaveChanges();
						}
					}

					selecao.LimparTela();

					barraRolagemItemNaoCadFinal();
				};

				selecao.ShowDialog();

				dataOrcamentoTextBox.Focus();

				if (itensNaoCadDataGrid.Items.Count > 0)
					if (percDescontoOrcamentoTextBox.Focusable)
						percDescontoOrcamentoTextBox.Focus();
					else
						formaPagamentoComboBox.Focus();
			}
		}

		private void valorDescontoTextBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			var itemAtual = View == null ? null : View.CurrentItem as ralritor_orcamento;

			// Returns early when the view or labels are not yet set, the box is read-only, or
			// gross is unknown.
			if (itemAtual == null || this.valorLiquidoLabel == null || this.valorDescontoOrcamentoTextBox.IsReadOnly || itemAtual.valo_bruto == null)
				return;

			decimal valorDigitadoDesconto;

			// Unparseable text leaves net unchanged. TryParse then sets the typed value to 0, so
			// the percentage box becomes editable.
			if (decimal.TryParse(valorDescontoOrcamentoTextBox.Text, out valorDigitadoDesconto))
				itemAtual.valo_liquido = itemAtual.valo_bruto - valorDigitadoDesconto;

			this.valorLiquidoLabel.Content = string.Format("{0:###,###,##0.00}", itemAtual.valo_liquido);

			// Columns 3 to 6 become read-only while the header discount is positive, so item edits
			// and a header discount are not mixed.
			for (int i = 3; i < 7; i++)
				itensOrcamentoDataGrid.Columns[i].IsReadOnly = itemAtual.valo_desconto > 0;

			percDescontoOrcamentoTextBox.defineEditavel(valorDigitadoDesconto == 0);
		}

		private void valorDescontoTextBox_LostKeyBoardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			// Leaving for a button sends a simulated Enter first.
			if (e.NewFocus is TitaniumButton)
				KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);

			var itemAtual = View.CurrentItem as ralritor_orcamento;

			decimal valorDigitadoDesconto;

			// The percentage is the typed discount over gross to 2 places: 15.00 off 200.00 gives
			// 7.50. Text that cannot be parsed gives 0%.
			if (itemAtual.valo_bruto > 0)
			{
				decimal.TryParse(valorDescontoOrcamentoTextBox.Text, out valorDigitadoDesconto);
				itemAtual.perc_desconto = Math.Round((valorDigitadoDesconto / (decimal)itemAtual.valo_bruto) * 100, 2);
			}
		}

		private void percDescontoOrcamentoTextBox_LostFocus(object sender, RoutedEventArgs e)
		{
			var itemAtual = (View.CurrentItem as ralritor_orcamento);

			decimal valorDigitadoPercDesconto;

			// Faço a verificação para saber se o usuário digitou a porcentagem de desconto corretamente.
			// Caso o que ele digitou não seja um numero eu rejeito e coloco o valor anterior de novo na porcentagem.
			if (decimal.TryParse(percDescontoOrcamentoTextBox.Text, out valorDigitadoPercDesconto))
			{
				if (!percDescontoOrcamentoTextBox.IsReadOnly)
					itemAtual.valo_desconto = Math.Round((decimal)((itemAtual.valo_bruto * valorDigitadoPercDesconto) / 100), 2);

				itemAtual.valo_liquido = itemAtual.valo_bruto - itemAtual.valo_desconto;

				for (int i = 3; i < 7; i++)
					itensOrcamentoDataGrid.Columns[i].IsReadOnly = itemAtual.valo_desconto > 0;

				valorLiquidoLabel.Content = string.Format("{0:###,###,##0.00}", itemAtual.valo_liquido);
			}
			else
			{
				// Invalid text is replaced by the stored percentage, and focus stays on the box.
				percDescontoOrcamentoTextBox.Text = string.Format("{0:n2}", itemAtual.perc_desconto);
				percDescontoOrcamentoTextBox.Focus();
			}
		}
		 
		private void clienteTextBox_LostFocus(object sender, RoutedEventArgs e)
		{
			var itemAtual = (View.CurrentItem as ralritor_orcamento);

			if (itemAtual != null)
			{
				// The percentage box can be edited only while the header discount is 0.
				percDescontoOrcamentoTextBox.defineEditavel(itemAtual.valo_desconto == 0);
			}
		}

		/// <summary>
		/// Asks for recipients, prefilled with the client's e-mail, writes the quote to a PDF in
		/// the TMP folder and sends it as an attachment.
		/// </summary>
		private void mailButton_OnClick(object sender, RoutedEventArgs e)
		{
			var itemAtual = View.CurrentItem as ralritor_orcamento;

			var email = string.Empty;
			if (itemAtual.geral_relacionamento != null)
				email = itemAtual.geral_relacionamento.mail_relacionamento;

			var emailSender = new SelecaoEmailDestinatario(email) { Owner = Window.GetWindow(this) };
			emailSender.ShowDialog();

			var emailCliente = emailSender.EmailDestinatario;

			if (string.IsNullOrEmpty(emailCliente))
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário informar o e-mail do Destinatário.", CorFundo.Vermelho);
				mailButton.Focus();
				return;
			}

			// A trailing separator is added so Split returns an array even for one address. Each
			// part is checked after trimming, and the first invalid one stops the send.
			if (!emailCliente.Contains(";"))
				emailCliente += ";";

			string[] emailsDestinos = emailCliente.Split(';');

			foreach (var emailDestino in emailsDestinos)
			{
				if (!Preenchimento.ValidaEmail(emailDestino.Trim()))
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o e-mail informado\n" + emailDestino + "\nNÃO É VÁLIDO.", CorFundo.VerdeEscuro);
					mailButton.Focus();
					return;
				}
			}

			MensagemStatus.ExibeStatus("Enviando e-mail", CorFundo.Vermelho);

			var orcamentoPdf = System.IO.Path.Combine(System.Environment.GetEnvironmentVariable("TMP"), "Orcamento_" + itemAtual.codi_orcamento + ".PDF");

			var geradorTicket = new GeradorTicketOrcamento(itemAtual, Contexto);
			geradorTicket.GravaOrcamentoPdf(orcamentoPdf);

			// Nothing is sent if the PDF file was not written.
			if (!File.Exists(orcamentoPdf))
			{
				MensagemAlerta.Exibe("Não foi possível gravar o arquivo \n" + orcamentoPdf, CorFundo.Vermelho);
				return;
			}

			var assunto = "Orçamento No. " + itemAtual.codi_orcamento + " - " + itemAtual.nome_consumidor;

			// The body is built and sent only when the quote has a date. The version text is cut
			// at its first "d", and a CPF is shown wherever the CNPJ is empty.
			if (itemAtual.data_orcamento != null)
			{
				var texto = "Este e-mail é o Orçamento solicitado em arquivo PDF.\nFoi enviado automaticamente pelo Sistema " + Login.NomeSistema + " Titanium " + Login.VersaoSistema.Split('d')[0] + " - Exemplo Software - www.exemplosoftware.example - (00)0000-0000\n\n" +
										"Dados do Orçamento\n\nEmitente: " + Login.EmpresaRegistrada.nome_fantasia + "\nCNPJ/CPF " + (string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj) ? Login.EmpresaRegistrada.nume_cpf.FormataCpf(false) : Login.EmpresaRegistrada.nume_cnpj.FormataCnpj(false)) + "\n\nDestinatário: " + itemAtual.geral_relacionamento.nome_razao_social + "\nCNPJ/CPF:" + (string.IsNullOrEmpty(itemAtual.geral_relacionamento.nume_cnpj) ? itemAtual.geral_relacionamento.nume_cpf.FormataCpf(false) : itemAtual.geral_relacionamento.nume_cnpj.FormataCnpj(false)) + "\nNúmero do Orçamento: " + itemAtual.codi_orcamento + "\nData de Emissão: " + itemAtual.data_orcamento.Value.ToShortDateString() + "\n\n";

				var listaAnexo = new List<string>() { orcamentoPdf };
				GerenciadorEmail.EnviarEmail(assunto, texto, listaAnexo, emailsDestinos);
			}
		}
	}
}
