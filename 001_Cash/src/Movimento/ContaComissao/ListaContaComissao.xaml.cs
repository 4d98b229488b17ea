/*
 * WPF list screen of commission entries for one vendor or representative, optionally narrowed to
 * one harvest. The filter window's success event copies its filter, refreshes the list and shows
 * the active filter names. Colecao queries the shared Contexto with the codes held statically by
 * SelecaoFiltroContaComissao and then applies Filtro in memory. After each refresh the footer
 * totals come from Colecao and the running balance column from the grid rows. The delete button
 * instead reverses the selected entry through GerenciadorContaComissao.GeraEstorno and then saves
 * Contexto so the back-link on the original is stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Cash.Movimento.ContaComissao.Relatorios;
using Cash.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;


namespace Cash.Movimento.ContaComissao
{
	public class ListaContaComissao : UserControl, ILista
	{
		private const string Titulo = "Comissões de Vendedores e Representantes";
		/// <summary>
		/// One context serves the query, the filter window and the save after a reversal, so the
		/// entries shown are the ones GeraEstorno updates.
		/// </summary>
		public CashEntidades Contexto;
		public Enum PermissaoTela
		{
			get { return Permissoes.Cash_Movimento_ContaComissaoVendedorTL; }
		}
		public ICollectionView View;
		public ListaBase ListaBaseTela { get; private set; }
		public IEnumerable<object> Colecao
		{
			get
			{
				// Until a filter has been chosen the list is empty.
				var colecaoFiltrada = new List<cash_conta_comissao>();
				if (Filtro == null) return colecaoFiltrada.ToList();
				// Harvest code 0 means every harvest, while the vendor must match exactly.
				// Ordering by date and then key makes the running balance build up
				// chronologically. Each read of this property runs the query again.
				colecaoFiltrada = (from p in Contexto.cash_conta_comissao
								   where (SelecaoFiltroContaComissao.CodigoSafraAtual == 0 || p.codi_safra == SelecaoFiltroContaComissao.CodigoSafraAtual) &&
										  (p.codi_vendedor_representante == SelecaoFiltroContaComissao.CodigoVendedorRepresentanteAtual)
								   orderby p.data_movimento, p.codi_conta_comissao
								   select p).ToList();
				return colecaoFiltrada.Where(Filtro);
			}
		}
		private Func<object, bool> _filtro;
		public Func<object, bool> Filtro
		{
			get { return _filtro; }
			set { _filtro = value; }
		}
		public ListaContaComissao()
		{
			Contexto = new CashEntidades(Login.ConexaoStringCash);
			// Widths are fractions of the grid. The value's colour follows tipo_movimento, and the
			// balance's colour follows its own sign.
			var listaColunas = new List<DataGridColumn>
			                   	{
			                   		new ColunaTexto("Lançto", new Binding("codi_conta_comissao"), 0.06, AlinhamentoColuna.CentroDireita),
			                   		new ColunaTexto("Data", new Binding("data_movimento"){StringFormat = "{0:d}"}, 0.09, AlinhamentoColuna.CentroDireita),
			                   		new ColunaTexto("Documento", new Binding("nume_documento"){StringFormat = "{0:n}"}, 0.09, AlinhamentoColuna.CentroEsquerda),
			                   		new ColunaTexto("Histórico", new Binding("hist_movimento"), 0.4, AlinhamentoColuna.CentroEsquerda),
			                   		new ColunaComposta("Valor R$", "valo_movimento", 0.11, AlinhamentoColuna.CentroDireita)
			                   			{
			                   				BindingTexto = new Binding("valo_movimento"){StringFormat = "{0:n2}"},
			                   				BindingFrente = new Binding("tipo_movimento")
			                   				                	{
			                   				                		Converter = new ConversorTipoDebitoCreditoCor()
			                   				                	}
			                   			},
			                   		new ColunaComposta("Saldo R$", "valo_saldo", 0.11, AlinhamentoColuna.CentroDireita)
			                   			{
			                   				BindingTexto = new Binding("valo_saldo"){StringFormat = "{0:n2}"},
			                   				BindingFrente = new Binding("valo_saldo")
			                   				                	{
			                   				                		Converter = new ConversorTipoPositivoNegativoCor()
			                   				                	}
			                   			}
			                   	};
			// Colecao is read here while Filtro is still null, so the list passed in is empty.
			ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, listaColunas)
			                	{
			                		TipoJanelaRelatorio = typeof(RelatorioWindow),
			                		TipoTelaDetalhe = typeof (DetalheContaComissao),
			                		JanelaPesquisaComposta = new SelecaoFiltroContaComissao(Contexto),
			                		AbrePrimeiroJanelaPesquisaComposta = true
			                	};
			// Filtro is set before AtualizaLista so the refresh already uses the new selection.
			ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
			                                                       	{
																Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
			                                                       		ListaBaseTela.AtualizaLista(false);
																exibeFiltrosAtivos();
			                                                       	};
			// Greys out entries that are reversals or have been reversed.
			ListaBaseTela.GridPesquisa.LoadingRow += (o, args) =>
			                                         	{
			                                         		if (args == null) return;
			                                         		var objDtr = args.Row.DataContext as cash_conta_comissao;
			                                         		args.Row.Foreground = objDtr != null && (objDtr.codi_conta_comissao_estornado > 0 ||
			                                         		                                         objDtr.codi_conta_comissao_estorno > 0)
			                                         		                      	? Brushes.DarkGray
			                                         		                      	: Brushes.Black;
			                                         	};
			// Order matters: exibeRodapeSaldos writes the opening balance label that
			// atualizaSaldoLista then parses as its starting value.
			ListaBaseTela.ListaAtualizada += (o, args) =>
			                                 	{
			                                 		exibeRodapeSaldos(true);
			                                 		atualizaSaldoLista();
			                                 	};
			ListaBaseTela.excluirButton.Titulo = "Estornar";
			ListaBaseTela.ExcluiSelecionado += EstornaLancamentoSelecionado;
			ListaBaseTela.AdicionaParametroPesquisa("Data + Nº Lançto.", null, null);
			// exibeFiltrosAtivos writes to title indexes 1 and 3, so these pairs must stay in this
			// order.
			ListaBaseTela.AdicionaNovoTituloFiltro("Vendedor/Representante:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
			if (Login.NomeSistema == "Farm-S")
			{
				ListaBaseTela.AdicionaNovoTituloFiltro("Safra:", null, Brushes.Black);
				ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
			}
			// Must remain child 0 of the footer, since both balance methods look it up by that
			// index. It stays hidden until the first refresh.
			ListaBaseTela.RodapeStackPanel.Children.Add(new SaldoContaStackPanel { Visibility = Visibility.Collapsed });
			ListaBaseTela.AcoesGrid.Children.Add(new Label
			                                     	{
			                                     		Content = "Saldo Anterior:",
			                                     		FontWeight = FontWeights.UltraBold,
			                                     		FontSize = 16,
			                                     		Foreground = Brushes.DarkBlue
			                                     	});
			// exibeRodapeSaldos writes the opening balance into AcoesGrid child 1, expected to be
			// this label.
			ListaBaseTela.AcoesGrid.Children.Add(new Label
			                                     	{
			                                     		Content = "0,00",
			                                     		FontWeight = FontWeights.UltraBold,
			                                     		FontSize = 16
			                                     	});
			ListaBaseTela.AcoesGrid.HorizontalAlignment = HorizontalAlignment.Right;
			AddChild(ListaBaseTela);
		}

		/// <summary>
		/// Fills valo_saldo row by row in grid order. Credits add and every other type subtracts.
		/// For example, starting at 0, C 100 gives 100 and then D 30 gives 70. If the label does
		/// not parse, TryParse leaves the start at 0. The cast throws if the grid holds another
		/// item type.
		/// </summary>
		private void atualizaSaldoLista()
		{
			var saldoStack = ListaBaseTela.RodapeStackPanel.Children[0] as SaldoContaStackPanel;
			decimal saldoAtual;
			var retorno = decimal.TryParse(saldoStack.saldoAnteriorLabel.Content.ToString(), out saldoAtual);
			foreach (var lancto in ListaBaseTela.GridPesquisa.Items.Cast<cash_conta_comissao>())
			{
				saldoAtual += lancto.tipo_movimento == "C" ? lancto.valo_movimento : -lancto.valo_movimento;
				lancto.valo_saldo = saldoAtual;
			}
		}

		private void exibeFiltrosAtivos()
		{
			// The vendor title is left unchanged when the code is not found.
			var cadastro = Login.ContextoTitanium.geral_vendedor_representante.FirstOrDefault(p => p.codi_vendedor_representante == SelecaoFiltroContaComissao.CodigoVendedorRepresentanteAtual);
			if (cadastro != null) ListaBaseTela.ObterTituloFiltro(1).Content = cadastro.nome_razao_social;

			if (Login.NomeSistema == "Farm-S")
			{
				// Shows "???" when no harvest matches, for example when the code is 0 and no
				// harvest has that code.
				var safra = Contexto.farms_safra.FirstOrDefault(p => p.codi_safra == SelecaoFiltroContaComissao.CodigoSafraAtual);
				ListaBaseTela.ObterTituloFiltro(3).Content = safra == null ? "???" : safra.nome_safra;
			}
		}

		/// <summary>
		/// Does nothing when footer child 0 is not the balance panel.
		/// </summary>
		private void exibeRodapeSaldos(bool exibir)
		{
			if (ListaBaseTela.RodapeStackPanel.Children.Count == 0 || !(ListaBaseTela.RodapeStackPanel.Children[0] is SaldoContaStackPanel)) return;
			var saldoStack = ListaBaseTela.RodapeStackPanel.Children[0] as SaldoContaStackPanel;
			if (!exibir)
			{
				saldoStack.Visibility = Visibility.Collapsed;
				return;
			}

			// The opening balance is fixed at 0, so the balance is credits minus debits. For
			// example, C 100 and D 30 give 70 in green, and D 150 alone gives -50 in red. Types
			// other than "C" and "D" count in neither total.
			var saldoAnterior = 0M;
			var totalCreditos = Colecao.Where(p => (p as cash_conta_comissao).tipo_movimento == "C").Sum(q => (q as cash_conta_comissao).valo_movimento);
			var totalDebitos = Colecao.Where(p => (p as cash_conta_comissao).tipo_movimento == "D").Sum(q => (q as cash_conta_comissao).valo_movimento);
			// The end date is the latest movement date, or today when the list is empty.
			saldoStack.DataFinal = (Colecao.Any() ? Colecao.Max(p => (p as cash_conta_comissao).data_movimento) : DateTime.Today).Value;
			var saldoConta = saldoAnterior + totalCreditos - totalDebitos;
			var saldoCalculado = saldoConta;
			saldoStack.saldoAnteriorLabel.Foreground = saldoAnterior < 0 ? Brushes.Red : Brushes.ForestGreen;
			saldoStack.saldoAnteriorLabel.Content = saldoAnterior.ToString("N2");
			saldoStack.totalCreditosLabel.Content = totalCreditos.ToString("N2");
			saldoStack.totalDebitosLabel.Content = totalDebitos.ToString("N2");
			saldoStack.saldoContaLabel.Foreground = saldoCalculado < 0 ? Brushes.Red : Brushes.ForestGreen;
			saldoStack.saldoContaLabel.Content = saldoCalculado.ToString("N2");
			saldoStack.Visibility = Visibility.Visible;
			(ListaBaseTela.AcoesGrid.Children[1] as Label).Content = saldoAnterior.ToString("N2");
			(ListaBaseTela.AcoesGrid.Children[1] as Label).Foreground = saldoAnterior < 0 ? Brushes.Red : Brushes.ForestGreen;
		}

		/// <summary>
		/// Checks run in this order: nothing selected, created by a payable (it must be reversed
		/// there), from a sales receipt (never reversible), already reversed, and itself a
		/// reversal. Only then does it ask for confirmation.
		/// </summary>
		private void EstornaLancamentoSelecionado(object sender, EventArgs e)
		{
			var lanctoSelecionado = (cash_conta_comissao)ListaBaseTela.ItemSelecionado;
			if (lanctoSelecionado == null)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione o lançamento que deseja estornar.", CorFundo.Cinza);
				ListaBaseTela.TextoPesquisaTextBox.Focus();
				return;
			}
			if (lanctoSelecionado.codi_conta_pagar > 0)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse lançamento só pode ser estornado pelo Contas a Pagar que o originou.", CorFundo.Vermelho);
				return;
			}
			if (lanctoSelecionado.codi_pedido_venda_recebimento > 0)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o lançamento selecionado é de Recebimento de Pedido de Venda e NÃO PODE SER estornado.", CorFundo.Vermelho);
				return;
			}
			if (lanctoSelecionado.codi_conta_comissao_estorno > 0)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o lançamento selecionado já foi estornado.\nCódigo do estorno: " + lanctoSelecionado.codi_conta_comissao_estorno + ".", CorFundo.Vermelho);
				return;
			}
			if (lanctoSelecionado.codi_conta_comissao_estornado > 0)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o lançamento selecionado já é ESTORNO de outro lançamento e não pode ser estornado.", CorFundo.Vermelho);
				return;
			}
			if (MessageBox.Show("Confirma o ESTORNO do lançamento " + lanctoSelecionado.codi_conta_comissao + " ?",
								"Confirmação", MessageBoxButton.YesNo) != MessageBoxResult.Yes) return;
			// The reversal is saved in its own context; null covers both an existing reversal and
			// a failed save.
			var lanctoEstorno = GerenciadorContaComissao.GeraEstorno(lanctoSelecionado);
			if (lanctoEstorno == null)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não foi possível estornar o lançamento " + lanctoSelecionado.codi_conta_comissao + ".", CorFundo.Vermelho);
				return;
			}
			// Persists codi_conta_comissao_estorno, which GeraEstorno set on the selected entry.
			Contexto.SaveChanges();
			MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Lançamento ESTORNADO com sucesso", CorFundo.Azul);
		}

		/// <summary>
		/// Matches the search text, with accents removed, against history, entry number, document
		/// and value joined with "_", upper-cased as the search box is.
		/// </summary>
		public bool AplicaPesquisa(object o)
		{
			// Empty search text matches every entry. Otherwise it is a substring test, so "12"
			// also matches document 4123 or a value such as 12,00.
			if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true;
			var valorPesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
			var lctoCcusto = o as cash_conta_comissao;
			var valoresPesquisar = TrataString.RemoveAcentos(lctoCcusto.hist_movimento) + "_" + lctoCcusto.codi_conta_comissao + "_" + lctoCcusto.nume_documento;
			valoresPesquisar = valoresPesquisar + "_" + lctoCcusto.valo_movimento;

			return valoresPesquisar.ToUpper().Contains(valorPesquisa);
		}
    }
}
