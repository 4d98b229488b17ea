using MySql.Data.MySqlClient;
using Titanium;
using Titanium.Controles;
using Unimake.DFe;
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using Unimake.Business.DFe.Servicos.NFe;
using Titanium.Utilitarios;
using Unimake.Business.DFe.Servicos;
using System.Resources;
using Unimake.Business.DFe.Security;
using System.Windows.Interop;
using System.Net.Security;
using MySql.Data.MySqlClient.Memcached;
using System.Windows.Controls;

namespace Ralritor.Movimento.Estoque
{
	public partial class GerenciadorEstoqueProdutos
	{
		public bool ReprocessaEmAndamento = false;
		public int PercentualProgresso = 0;
		private string tarefaAtual;
		public string TarefaAtual
		{
			get { return tarefaAtual; }
			set { tarefaAtual = value; if (TarefaAtualModificada != null) TarefaAtualModificada(this, EventArgs.Empty); }
		}
		public event EventHandler TarefaAtualModificada;

		public Exception ErroOcorrido = null;

		public static Boolean AtualizaEstoque(ralritor_produto produtoCadastrado, Int16 codigoCombinacaoGrade, DateTime dataMovimento,
		 Decimal quantidade, Decimal valorEntrada, String entradaSaida, Int32 codigoEmpresa, Boolean reprocessamento = false, String balcaoOuDeposito = "B")
		{
			// A missing or minimum date is treated as success with no stock change.
			if (Titanium.Utilitarios.GerenciadorObjetos.EstaNullOuMinValue(dataMovimento))
				return true;
			//---
			var dataEstoque = dataMovimento.Date;
			var codigoProduto = produtoCadastrado.codi_produto;

			//---
			//para o produto tipo SERVICO nao calculara o estoque
			try
			{
				// If reading tipo_produto throws, the product is also skipped and the call reports
				// success.
				if (produtoCadastrado.tipo_produto == "S")
					return true;
			}
			catch (Exception)
			{ return true; }
			RalritorEntidades contextoRalritor = new RalritorEntidades(Login.ConexaoStringRalritor);
			try
			{
				// When Login.SeparaEstoquePorEmpresa is false, the company filter is skipped, so
				// records from every company for this product and grid combination are loaded
				// together.
				var ralritor_estoque_produtos = contextoRalritor.ralritor_estoque_produto.Where(p => p.codi_produto == codigoProduto && (!Login.SeparaEstoquePorEmpresa || p.codi_empresa == codigoEmpresa) && p.codi_combinacao_grade == codigoCombinacaoGrade).OrderBy(p => p.data_estoque).ToList();
				var novoCustoMedio = 0M;
				//não há registro de estoque nesta data para o produto ?
				if (!ralritor_estoque_produtos.Any(p => p.data_estoque == dataEstoque))
				{
					//cria o novo registro de estoque para cada produto/grade/empresa/deposito
					var produtoEstoque = new ralritor_estoque_produto
					{
						data_estoque = dataEstoque,
						codi_produto = codigoProduto,
						codi_combinacao_grade = codigoCombinacaoGrade,
						codi_empresa = (Int16)codigoEmpresa,
						qtde_estoque = 0,
						valo_estoque = 0,
						qtde_estoque_deposito = 0,
					};
					//parte do ultimo registro de estoque anterior a esta data, quando existir
					var ultimoEstoqueAnterior = ralritor_estoque_produtos.Where(p => p.data_estoque != null && p.data_estoque < dataEstoque).OrderBy(p => p.data_estoque).LastOrDefault();
					if (ultimoEstoqueAnterior != null)
					{
						produtoEstoque.qtde_estoque = ultimoEstoqueAnterior.qtde_estoque;
						produtoEstoque.qtde_estoque_deposito = ultimoEstoqueAnterior.qtde_estoque_deposito;
						produtoEstoque.valo_estoque = ultimoEstoqueAnterior.valo_estoque;
						if ((ultimoEstoqueAnterior.valo_estoque > 0) && (ultimoEstoqueAnterior.qtde_estoque + ultimoEstoqueAnterior.qtde_estoque_deposito > 0))
							novoCustoMedio = ultimoEstoqueAnterior.valo_estoque.Value / (ultimoEstoqueAnterior.qtde_estoque + ultimoEstoqueAnterior.qtde_estoque_deposito).Value;
					}
					//chegou aqui, significa que ele nao tem nenhum produto nesta empresa/combinacao, entao tem que pegar os dados do outro PE COM ANALISE DE EMPRESA SEPARADA !
					else if (ralritor_estoque_produtos.All(p => p.data_estoque == null) && ralritor_estoque_produtos.Any(p => p.codi_empresa != codigoEmpresa))
					{
						// Only records from other companies are taken here, ordered by date, and
						// the latest one seeds the new record. This branch is reached when every
						// loaded record has a null date.
						var ultimoProdutoEstoque = ralritor_estoque_produtos.Where(p => p.codi_empresa != codigoEmpresa).OrderBy(p => p.data_estoque).Last();
						produtoEstoque.qtde_estoque = ultimoProdutoEstoque.qtde_estoque;
						produtoEstoque.qtde_estoque_deposito = ultimoProdutoEstoque.qtde_estoque_deposito;
						produtoEstoque.valo_estoque = ultimoProdutoEstoque.valo_estoque;
						//calcula o custo medio pra essa nova entrada... 
						if ((ultimoProdutoEstoque.valo_estoque > 0) && (ultimoProdutoEstoque.qtde_estoque + ultimoProdutoEstoque.qtde_estoque_deposito > 0))
							novoCustoMedio = ultimoProdutoEstoque.valo_estoque.Value / (ultimoProdutoEstoque.qtde_estoque + ultimoProdutoEstoque.qtde_estoque_deposito).Value;
					}
					else
					{
						//entao tem que buscar no PE dela! sem separacao ou com separacao sem ter sido uma nova combinação nova P/ A EMPRESA CORRENTE
						var ultimoProdutoEstoqueCompleto = contextoRalritor.ralritor_estoque_produto_arquivo.Where(p => p.codi_produto == codigoProduto && (!Login.SeparaEstoquePorEmpresa || p.codi_empresa == codigoEmpresa) && p.codi_combinacao_grade == codigoCombinacaoGrade).OrderByDescending(p => p.data_estoque).FirstOrDefault();

						// When no archived record exists either, the new record starts at zero
						// quantity and zero value, and the average cost stays at zero.
						if (ultimoProdutoEstoqueCompleto != null)
						{
							produtoEstoque.qtde_estoque = ultimoProdutoEstoqueCompleto.qtde_estoque;
							produtoEstoque.qtde_estoque_deposito = ultimoProdutoEstoqueCompleto.qtde_estoque_deposito;
							produtoEstoque.valo_estoque = ultimoProdutoEstoqueCompleto.valo_estoque;
							//calcula o custo medio pra essa nova entrada... 
							if ((ultimoProdutoEstoqueCompleto.valo_estoque > 0) && (ultimoProdutoEstoqueCompleto.qtde_estoque + ultimoProdutoEstoqueCompleto.qtde_estoque_deposito > 0))
								novoCustoMedio = ultimoProdutoEstoqueCompleto.valo_estoque.Value / (ultimoProdutoEstoqueCompleto.qtde_estoque + ultimoProdutoEstoqueCompleto.qtde_estoque_deposito).Value;
						}
					}
					//---
					contextoRalritor.ralritor_estoque_produto.AddObject(produtoEstoque);

					// The new record is also added to the in-memory list so the loop below finds
					// it on dataEstoque and applies this movement to it.
					ralritor_estoque_produtos.Add(produtoEstoque);
				}

				//atualiza a quantidade de estoque (depois... recalcula o produto com base no ultimo registro de estoque agrupando!) PRA ALTERAR DO REFERENCIADOR
				foreach (var estoqueProduto in ralritor_estoque_produtos.Where(p => p.data_estoque != null).OrderBy(p => p.data_estoque))
				{
					//soma 
					if (estoqueProduto.data_estoque == dataEstoque)
					{
						// Only "D" goes to the warehouse quantity. Any other value, including the
						// default "B", goes to the counter quantity.
						if (balcaoOuDeposito == "D")
							estoqueProduto.qtde_estoque_deposito += quantidade;
						else
							estoqueProduto.qtde_estoque += quantidade;
						//se for entrada, atualiza o custo medio no estoque deste produto, pra esta data
						if (entradaSaida == "ENTRADA")
						{
							// valorEntrada is the total value of the entry, not a unit cost. The
							// average is stock value divided by counter plus warehouse quantity,
							// for example 100 over 20 units gives 5.
							estoqueProduto.valo_estoque += valorEntrada;
							//calcula o custo medio pra essa nova entrada... 
							if ((estoqueProduto.valo_estoque > 0) && (estoqueProduto.qtde_estoque + estoqueProduto.qtde_estoque_deposito > 0))
								novoCustoMedio = estoqueProduto.valo_estoque.Value / (estoqueProduto.qtde_estoque + estoqueProduto.qtde_estoque_deposito).Value;
						}
						else //A saída, faz o major cálculo para ver se está tudo certo de calcular, se estiver, recalcula o custo
						{
							//a saída, sempre terá que ter o cálculo pra trás, senão, vai acabar ficando custo medio zerado, coisa que não ta certo... 
							//a despeito da nota de entrada, vai rolar pra ver se tem estoque... se o estoque for ZERO e tiver entrada de nota, ele vai ignorar as 
							//notas entradas posterior ao dia da venda que gerou estoque... que é o correto a se fazer
							if ((novoCustoMedio == 0) && (ralritor_estoque_produtos.Any(p => p.data_estoque != null)))
							{
								//vai pra tras... e nessa data... ele vai pegar a ultima data com a qtde_estoque > 0 e pode nao ser ela... tem que filtrar por aqui tbm! senao pega em qualquer data
								var ultimoEstoqueCustoMedio = ralritor_estoque_produtos.OrderBy(p => p.data_estoque).LastOrDefault(p => p.data_estoque == dataEstoque && ((p.qtde_estoque + p.qtde_estoque_deposito) > quantidade));
								//na mesma data, desconta a quantidade deste movimento para obter o estoque anterior
								var quantidadeAnterior = ultimoEstoqueCustoMedio == null ? 0M : (ultimoEstoqueCustoMedio.qtde_estoque + ultimoEstoqueCustoMedio.qtde_estoque_deposito) - (ultimoEstoqueCustoMedio.data_estoque == dataEstoque ? quantidade : 0);
								// The same-date record already includes this movement's quantity,
								// so it is subtracted back out to get the stock before the sale. A
								// zero or negative result leaves the average cost at zero.
								// Example: 10 units on hand after selling 4 gives 14 before, and a
								// stock value of 70 gives a cost of 5.
								if (quantidadeAnterior > 0)
									novoCustoMedio = (ultimoEstoqueCustoMedio.valo_estoque / quantidadeAnterior).Value;
							}
							//aqui, o objeto estoque produto pode ser de estoques passados... compra antiga... Se estiverem entradas em data posterior a esta (do objeto), ele não afeta o custo medio atual, de forma alguma, logo: nao redefine pra ZERO !
							estoqueProduto.valo_estoque = Math.Round(((estoqueProduto.qtde_estoque + estoqueProduto.qtde_estoque_deposito) > 0) ? ((estoqueProduto.qtde_estoque + estoqueProduto.qtde_estoque_deposito) * novoCustoMedio).Value : 0, 2);
						}

						//recalcula o custo medio do produto... é usado em diversos locais (notas, relatorios, etc...)
						if (novoCustoMedio > 0)
							estoqueProduto.valo_custo_medio = novoCustoMedio;
					}
					else
					{
						//se for uma data posterior, a quantidade tambem tem que ser ajustada
						if (estoqueProduto.data_estoque > dataEstoque)
						{
							// Records dated after the movement get the quantity only. Their value
							// and average cost stay unchanged.
							if (balcaoOuDeposito == "D")
								estoqueProduto.qtde_estoque_deposito += quantidade;
							else
								estoqueProduto.qtde_estoque += quantidade;
						}
					}
				}
				//atenção, as somas são feitas nos objetos retornados pelo contexto... os dados do estoque!
				//filtra o primeiro... e atualiza o produto de cadastro com o ultimo registro
				var primeiroProdutoEstoque = ralritor_estoque_produtos.OrderByDescending(p => p.data_estoque).First();
				// The product keeps the latest-dated record's quantity only for the side that was
				// moved. The other side keeps its current value on the product.
				if (balcaoOuDeposito == "D")
					produtoCadastrado.qtde_estoque_deposito = primeiroProdutoEstoque.qtde_estoque_deposito;
				else
					produtoCadastrado.qtde_estoque_balcao = primeiroProdutoEstoque.qtde_estoque ?? 0;
				//travas de estouro
				if (produtoCadastrado.qtde_estoque_balcao < -999999.999M) produtoCadastrado.qtde_estoque_balcao = -999999.999M;
				else if (produtoCadastrado.qtde_estoque_balcao > 9999999.999M) produtoCadastrado.qtde_estoque_balcao = 9999999.999M;
				//
				if (produtoCadastrado.qtde_estoque_deposito < -999999.999M) produtoCadastrado.qtde_estoque_deposito = -999999.999M;
				else if (produtoCadastrado.qtde_estoque_deposito > 9999999.999M) produtoCadastrado.qtde_estoque_deposito = 9999999.999M;
				//
				produtoCadastrado.qtde_estoque_total = produtoCadastrado.qtde_estoque_balcao + produtoCadastrado.qtde_estoque_deposito;
				// This date is the latest record's date, which can be later than the movement
				// date.
				produtoCadastrado.data_estoque_atual = primeiroProdutoEstoque.data_estoque;
				//---
				contextoRalritor.SaveChanges();
			}
			catch (Exception ex)
			{
				// Errors are shown to the user and reported as false. No changes are saved,
				// because SaveChanges is the last step inside the try.
				ExcecaoValrazo.mostrarMensagem("Erro ao atualizar Estoque", null, ex); return false;
			}
			finally
			{
				contextoRalritor?.Dispose();
			}
			//---
			return true;
		}

		/// <summary>
		/// Checks, before a movement, that the product's counter and depot stock agree with its latest stock
		/// record for the grade combination and company; where they don't (or the record is missing while the
		/// product holds stock), the product's stock is rebuilt from its movements (ReprocessaEstoqueComGrade).
		/// Returns true when the stock was already consistent.
		/// </summary>
		public static Boolean ChecarIntegridadeDoEstoque(ralritor_produto produto, Int32 codigoCombinacaoGrade, Int32 codigoEmpresa)
		{
			if (produto == null || produto.tipo_produto == "S")
				return true;
			using (var contextoRalritor = new RalritorEntidades(Login.ConexaoStringRalritor))
			{
				var ultimoEstoque = contextoRalritor.ralritor_estoque_produto.Where(p => p.codi_produto == produto.codi_produto && p.codi_combinacao_grade == codigoCombinacaoGrade &&
					(!Login.SeparaEstoquePorEmpresa || p.codi_empresa == codigoEmpresa) && p.data_estoque != null).OrderByDescending(p => p.data_estoque).FirstOrDefault();
				if (ultimoEstoque == null ? produto.qtde_estoque_balcao == 0 && produto.qtde_estoque_deposito == 0
					: codigoCombinacaoGrade != 0 || ((ultimoEstoque.qtde_estoque ?? 0) == produto.qtde_estoque_balcao && ultimoEstoque.qtde_estoque_deposito == produto.qtde_estoque_deposito))
					return true;
				new GerenciadorEstoqueProdutos().ReprocessaEstoqueComGrade(contextoRalritor, produto.codi_produto);
				return false;
			}
		}
	}
}
