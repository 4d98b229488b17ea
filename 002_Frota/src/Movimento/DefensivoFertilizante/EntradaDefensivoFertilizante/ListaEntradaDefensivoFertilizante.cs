/*
 * Lists entry records in a ListaBase grid limited to a date range held in static fields of
 * SelecaoFiltroEntradaDefensivoFertilizante. The constructor creates the context, builds the grid
 * from Colecao and columns, and wires the composite search window so a successful selection stores
 * its filter, refreshes the list and redraws the filter labels. The delete button is relabelled to
 * cancel: cancelling reverses stock and purchase-order quantities, marks the entry "C" and saves.
 * AplicaPesquisa matches free search text against a string built from each record.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Frota.Movimento.DefensivoFertilizante.EntradaDefensivoFertilizante.Relatorios;
using Frota.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Movimento.DefensivoFertilizante.EntradaDefensivoFertilizante
{
	public class ListaEntradaDefensivoFertilizante : UserControl, ILista
	{
		private const string Titulo = "Entradas de Defensivos e Fertilizantes";

		/// <summary>
		/// Shared with the ListaBase and the selection window; Colecao and cancellation both query
		/// and change it.
		/// </summary>
		public FrotaEntidades Contexto;

		private ListaBase _listaBaseTela;

		/// <summary>
		/// Stays null until the composite search succeeds; Colecao treats null as "no search yet"
		/// and resets the default period.
		/// </summary>
		private Func<object, bool> _filtro;

		public System.Enum PermissaoTela => Permissoes.Frota_Movimento_Entrada_Defensivo_FertilizanteTL;

		public ListaBase ListaBaseTela
		{
			get
			{
				return _listaBaseTela;
			}
			private set
			{
				_listaBaseTela = value;
			}
		}

		public IEnumerable<object> Colecao
		{
            get
            {
                // Default period runs from the first of this month to today. If no entry falls on
                // or after that first day, the start moves back to the newest entry's date so the
                // list is not empty. For example, with today on day 20 and the last entry on day
                // 10 of the previous month, the range starts on that day 10.
                if (Filtro == null)
                {
                    DateTime dataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    DateTime dataFinal = DateTime.Today;
                    if (Contexto.frota_entrada_defensivo_fertilizante.Any() == true)
                    {
                        if (Contexto.frota_entrada_defensivo_fertilizante.Any(p => p.data_entrada >= dataInicial) == false)
                        {
                            dataInicial = Contexto.frota_entrada_defensivo_fertilizante.Max(p => p.data_entrada).Value;
                        }

                        dataFinal = Contexto.frota_entrada_defensivo_fertilizante.Max(q => q.data_entrada) ?? dataFinal;
                    }

                    SelecaoFiltroEntradaDefensivoFertilizante.DataInicialAtual = dataInicial;
                    SelecaoFiltroEntradaDefensivoFertilizante.DataFinalAtual = (dataFinal < DateTime.Today ? DateTime.Today : dataFinal);
                    SelecaoFiltroEntradaDefensivoFertilizante.FornecedorAtual = 0;
                }

                // The range comes from the static current values, so a range chosen in the
                // selection window also limits this query; newest date first, then highest number.
                var lst = (from p in Contexto.frota_entrada_defensivo_fertilizante
                           where (p.data_entrada >= SelecaoFiltroEntradaDefensivoFertilizante.DataInicialAtual && p.data_entrada <= SelecaoFiltroEntradaDefensivoFertilizante.DataFinalAtual)
                           orderby p.data_entrada descending, p.codi_entrada_defensivo_fertilizante descending
                           select p);

                IEnumerable<object> lstOfObject;
                // Without a filter the query is run at once with ToList; with one, Where takes a
                // Func, so the date query runs in the database and the filter is applied in memory
                // as the result is enumerated.
                if (Filtro == null)
                {
                    lstOfObject = lst.ToList();
                }
                else
                {
                    lstOfObject = lst.Where(Filtro);
                }

                return lstOfObject;
            }
		}

		public Func<object, bool> Filtro
		{
			get
			{
				return _filtro;
			}
			set
			{
				_filtro = value;
			}
		}

		public ListaEntradaDefensivoFertilizante()
		{
			Contexto = new FrotaEntidades(Login.ConexaoStringFrota);
			List<DataGridColumn> colunas = new List<DataGridColumn>
			{
				new ColunaTexto("Lançto Nº", new Binding("codi_entrada_defensivo_fertilizante"), 0.1, AlinhamentoColuna.Centro),
				new ColunaTexto("Data", new Binding("data_entrada")
				{
					StringFormat = "d"
				}, 0.1, AlinhamentoColuna.Esquerda),
				new ColunaTexto("Documento/Nf", new Binding("nume_documento"), 0.2, AlinhamentoColuna.Esquerda),
				new ColunaTexto("Fornecedor", new Binding("geral_relacionamento.nome_razao_social"), 0.3, AlinhamentoColuna.Esquerda),
				new ColunaTexto("Toneladas", new Binding("")
				{
					Converter = new ConversorToneladaEntradaDefensivoFertilizante()
				}, 0.0, AlinhamentoColuna.Centro),
				new ColunaTexto("TOTAL LÍQUIDO", new Binding("valo_liquido")
				{
					StringFormat = "c"
				}, 0.2, AlinhamentoColuna.Centro),
				new ColunaTexto("observação", new Binding("obse_entrada"), 0.3, AlinhamentoColuna.Esquerda),
				new ColunaTexto("Status", new Binding("situ_entrada")
				{
					Converter = new ConversorStatusEntradaPeca()
				}, 0.1, AlinhamentoColuna.Esquerda)
			};
			// Colecao is read here, during construction, so its default dates are already set when
			// exibeFiltrosAtivos runs at the end.
			ListaBaseTela = new ListaBase("Entradas de Defensivos e Fertilizantes", Contexto, Colecao, colunas)
			{
				TipoJanelaRelatorio = typeof(RelatorioWindow),
				TipoTelaDetalhe = typeof(DetalheEntrada),
				JanelaPesquisaComposta = new SelecaoFiltroEntradaDefensivoFertilizante(Contexto)
			};
			// The filter is stored before AtualizaLista is called, and the labels are rewritten
			// from the current static values after it.
			ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += delegate
			{
				Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
				ListaBaseTela.AtualizaLista();
				exibeFiltrosAtivos();
			};
			ListaBaseTela.AdicionaParametroPesquisa("Data", "data_entrada");
			ListaBaseTela.AdicionaParametroPesquisa("Nº Lançamento", "codi_entrada_defensivo_fertilizante");
			ListaBaseTela.AdicionaParametroPesquisa("Documento/Nf", "nume_documento");
			ListaBaseTela.AdicionaParametroPesquisa("Fornecedor", "geral_relacionamento.nome_razao_social");
			// Filter titles take indexes 0 to 3: 0 and 2 are fixed captions, and 1 and 3 are the
			// value labels that exibeFiltrosAtivos fills.
			ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
			ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
			ListaBaseTela.AdicionaNovoTituloFiltro("Fornecedor:", null, Brushes.Green);
			ListaBaseTela.AdicionaNovoTituloFiltro("", null, null);
			ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
			// The delete action goes to ListaBaseExcluiSelecionado, which cancels the record
			// instead of removing it.
			ListaBaseTela.excluirButton.Titulo = "Cancelar";
			AddChild(ListaBaseTela);
			exibeFiltrosAtivos();
		}

		private void exibeFiltrosAtivos()
		{
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroEntradaDefensivoFertilizante.DataInicialAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(1).Content += (SelecaoFiltroEntradaDefensivoFertilizante.DataInicialAtual == SelecaoFiltroEntradaDefensivoFertilizante.DataFinalAtual ? "" : " a " + SelecaoFiltroEntradaDefensivoFertilizante.DataFinalAtual.ToShortDateString());
            ListaBaseTela.ObterTituloFiltro(3).Content = (SelecaoFiltroEntradaDefensivoFertilizante.FornecedorAtual == 0 ? "TODOS" : Contexto.geral_relacionamento.First(p => p.codi_relacionamento == SelecaoFiltroEntradaDefensivoFertilizante.FornecedorAtual).nome_razao_social);
            ListaBaseTela.ObterTituloFiltro(3).Foreground = ((SelecaoFiltroEntradaDefensivoFertilizante.FornecedorAtual == 0) ? Brushes.DarkGray : Brushes.Green);
        }

		/// <summary>
		/// A cancel is refused for an entry already in status "C" or one linked to an NF entry
		/// (codi_nf_entrada &gt; 0), and otherwise asks for confirmation.
		/// </summary>
		private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
		{
			frota_entrada_defensivo_fertilizante itemSelecionado = (frota_entrada_defensivo_fertilizante)ListaBaseTela.ItemSelecionado;
			if (itemSelecionado.situ_entrada == "C")
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa Entrada já está CANCELADA.");
				return;
			}
			if (itemSelecionado.codi_nf_entrada > 0)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa Entrada foi gerada AUTOMATICAMENTE pela NF de Entrada " + itemSelecionado.nume_documento + ".");
				return;
			}
			if (MessageBoxResult.No == MessageBox.Show("Confirma o CANCELAMENTO da Entrada nº " + itemSelecionado.codi_entrada_defensivo_fertilizante + " ?", "Confirmação", MessageBoxButton.YesNo))
			{
				return;
			}
            DateTime? dataEntrada = itemSelecionado.data_entrada;
			// Each item reverses its stock effect by passing negated quantity and value. For
			// example, quantity 5 and total 100 are sent as -5 and -100, and a linked order item's
			// delivered quantity drops from 12 to 7.
			foreach (frota_entrada_defensivo_fertilizante_item itemEntrada in itemSelecionado.frota_entrada_defensivo_fertilizante_item)
			{
				GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque(Contexto, (short)itemEntrada.codi_defensivo_fertilizante.Value, dataEntrada.Value, -itemEntrada.qtde_entrada.Value, -itemEntrada.valo_total.Value, "ENTRADA");
				if (!itemEntrada.codi_pedido_compra_defensivo_fertilizante_item.EstaNuloOuZero())
				{
					frota_pedido_compra_defensivo_fertilizante_item itemPedido = Contexto.frota_pedido_compra_defensivo_fertilizante_item.FirstOrDefault((frota_pedido_compra_defensivo_fertilizante_item p) => p.codi_pedido_compra_defensivo_fertilizante_item == itemEntrada.codi_pedido_compra_defensivo_fertilizante_item);
					if (itemPedido != null)
					{
						itemPedido.qtde_entregue -= (itemEntrada.qtde_entrada ?? 0m);
					}
				}
			}
			// The status and note change only after the loop, and one SaveChanges through
			// ListaBaseTela.Contexto writes all changes together; the old observation text is
			// overwritten.
			itemSelecionado.situ_entrada = "C";
			itemSelecionado.obse_entrada = "*CANCELADA " + DateTime.Now + " por " + Login.UsuarioRegistrado.nome_usuario;
			(ListaBaseTela.Contexto as FrotaEntidades).SaveChanges();
			MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Lançamento de Entrada nº " + itemSelecionado.codi_entrada_defensivo_fertilizante + " excluído com sucesso");
		}

		/// <summary>
		/// Empty search text matches every record. Otherwise the accent-free text must appear in
		/// "name_document_number_date", using case-sensitive Contains.
		/// </summary>
		public bool AplicaPesquisa(object o)
		{
			if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
			{
				return true;
			}
			string filtro = ListaBaseTela.TextoPesquisa.RemoveAcentos();
			frota_entrada_defensivo_fertilizante item = o as frota_entrada_defensivo_fertilizante;
			string nomeParceiro = item.geral_relacionamento?.nome_razao_social ?? "";
			string valor = nomeParceiro + "_" + item.nume_documento + "_" + item.codi_entrada_defensivo_fertilizante + "_" + item.data_entrada;

            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
			{
				// For "Nº Lançamento", positive numeric text is compared against the entry number
				// alone; since Contains is still used, "12" matches 112 and 120. Zero or
				// non-numeric text falls back to the combined string, as index 2 and all other
				// indexes do.
				case 1:
					int result;
					int.TryParse(filtro, out result);
					if (result > 0)
					{
						valor = item.codi_entrada_defensivo_fertilizante.ToString();
					}
					break;
				case 2:
					break;
			}
			return valor.RemoveAcentos().Contains(filtro);
		}
	}
}
