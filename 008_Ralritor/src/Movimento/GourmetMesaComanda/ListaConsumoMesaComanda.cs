/*
 * Lists table/tab consumption records for the ListaBase screen. Records are ordered by newest
 * opening date, with ties broken by descending control code. The quick search matches the typed
 * text against the identifier, optionally joined with the opening date. A compound search replaces
 * Filtro and reloads the list. Handlers delete the selected record after confirmation, or remove
 * every record with status "I" and save once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Gourmet;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.GourmetMesaComanda
{
	/// <summary>
	/// representa a lista de consumos de mesa/comanda. implementa a interface ILista do Titanium
	/// </summary>
	public class ListaConsumoMesaComanda : UserControl, ILista
	{
		private const string Titulo = "Consumos de Mesa/Comandas";
		public GourmetEntidades Contexto;

		public Enum PermissaoTela
		{
			get { return Permissoes.Ralritor_Movimento_Consumo_MesaComandaTL; }
		}

		public ListaBase ListaBaseTela { get;  private set; }

		public IEnumerable<object> Colecao
		{
			get
			{
				var lista = Contexto.gourmet_mesa_controle.OrderByDescending(p => p.data_abertura).ThenByDescending(p=>p.codi_mesa_controle);
				// Filtro is a Func, so Where runs in memory over the query and stays deferred;
				// without a filter, ToList runs the query at once.
				return Filtro != null ? lista.Where(Filtro) : lista.ToList();
			}
		}
		
		public Func<object, bool> Filtro { get;set; }

		private void apagaMesasFinalizadas()
		{
			var db = (ListaBaseTela.Contexto as GourmetEntidades).gourmet_mesa_controle
				.Where(p => p.stat_mesa_controle == "I");

			// The flag makes the save and the list reload happen only when at least one record was
			// marked for deletion.
			var houveDelecao = false;

			foreach (var itemMesaRemover in db)
			{
				(ListaBaseTela.Contexto as GourmetEntidades).gourmet_mesa_controle.DeleteObject(itemMesaRemover);
				houveDelecao = true;
			}

			if (houveDelecao)
			{
				ListaBaseTela.Contexto.SaveChanges();
				ListaBaseTela.AtualizaLista();
			}
		}
		

		
		private void exibeFiltrosAtivos()
		{
		}
		
		private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
		{
			var itemRemove = (gourmet_mesa_controle) ListaBaseTela.ItemSelecionado;

			// If the user declines, nothing is deleted or saved.
			if (!MensagemAlerta.ConfirmaExclusao("a Mesa/Comanda " + itemRemove.iden_mesa_controle))
				return;
			(ListaBaseTela.Contexto as GourmetEntidades).gourmet_mesa_controle.DeleteObject((gourmet_mesa_controle) ListaBaseTela.ItemSelecionado);
			ListaBaseTela.Contexto.SaveChanges();

			MensagemAlerta.Exibe("Lançamento de Consumo de Mesa/Comanda " + itemRemove.iden_mesa_controle + " excluído com sucesso", CorFundo.Vermelho);
		}

		/// <summary>
		/// evento que aplica o filtro da pesquisa rápida.
		/// </summary>
		/// <param name="o">item da pesquisa</param>
		/// <returns>se o item atende ao filtro</returns>
		public bool AplicaPesquisa(object o)
		{
			// An empty or whitespace-only search keeps every item.
			if (String.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
				return true;

			// Accents are removed from both sides so the search ignores them, and the text is
			// upper-cased as the search box is.
			var textoTratado = ListaBaseTela.TextoPesquisa.RemoveAcentos();

			// This value also stays in place for any search option other than indexes 0 and 1.
			var textoProcurado = (o as gourmet_mesa_controle).iden_mesa_controle;

			var parametroPesquisa = ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex;

			switch (parametroPesquisa)
			{
				case 0:
					textoProcurado = (o as gourmet_mesa_controle).iden_mesa_controle;
					break;
				case 1:
					// Option 1 joins the identifier, an underscore and the date's string form, so
					// identifier "12" yields text starting with "12_".
					textoProcurado = (o as gourmet_mesa_controle).iden_mesa_controle + "_" + (o as gourmet_mesa_controle).data_abertura;
					break;
				default:
					break;
			}
			return textoProcurado.RemoveAcentos().ToUpper().Contains(textoTratado);
		}

		private void ListaBaseJanelaPesquisaComposta_OcorreuBuscaComposta(object sender, EventArgs e)
		{
			// The compound filter replaces any earlier one, and Colecao applies it when the list
			// reloads.
			Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
			ListaBaseTela.AtualizaLista();
			exibeFiltrosAtivos();
		}

		private void ApagarMesasFinalizadasBotaoClick(object sender, EventArgs e)
		{
			apagaMesasFinalizadas();
		}
	}
}
