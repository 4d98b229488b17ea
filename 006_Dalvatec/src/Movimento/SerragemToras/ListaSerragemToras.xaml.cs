/*
 * Shows the sawing list screen and registers checks that report which sawing entries use a sawmill
 * or shift. The constructor opens a DalvatecEntidades context, reads two company parameters and
 * defines grid columns. It then hands the context and the Colecao query to ListaBase, which
 * provides search, report, detail, filter and delete hooks. The date range and the sawmill and
 * shift filters live in static fields of SelecaoFiltroSerragemToras, so they are shared with the
 * filter window. Colecao fills in a default range whenever no composite filter has been chosen.
 * Deleting an entry sets each linked log back to status "P" and clears its sawing link before the
 * entry is removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.SerragemToras
{
	/// <summary>
	/// Plugs into ListaBase through the ILista members: permission, Colecao, Filtro and
	/// AplicaPesquisa.
	/// </summary>
	public sealed class ListaSerragemToras : UserControl, ILista
    {
        private const string Titulo = "Serragem de Toras";
		public Enum PermissaoTela { get { return Permissoes.Dalvatec_Movimento_Serragem_TorasTL; } }
		/// <summary>
		/// The same context is given to ListaBase, and the delete handler casts
		/// ListaBaseTela.Contexto back to this type.
		/// </summary>
		public DalvatecEntidades Contexto;
		public ListaBase ListaBaseTela { get; private set; }
        /// <summary>
        /// Stays null until the composite filter window succeeds. While it is null, Colecao resets
        /// the date range to its default on every read.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }

        /// <summary>
        /// These flags are static, so every instance shares them, and each new list overwrites them
        /// in its constructor.
        /// </summary>
        public static bool UtilizaNumeracaoDeToras = false;
        public static bool UtilizaControleAmbiental = false;

        public ListaSerragemToras()
        {
            Contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);

            // Only the exact value "S" turns a flag on. Any other value, including an empty one,
            // leaves it false.
            UtilizaNumeracaoDeToras = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_PLAQUETA_NUMERACAO_DE_TORAS_SN) == "S";
            UtilizaControleAmbiental = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_DE_TORAS_AMBIENTAL_SN) == "S";

            // Binding paths go through navigation properties, for example from the entry to its
            // related dalvatec_serraria_producao to read the sawmill name.
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Lançto", new Binding("codi_serragem_tora"), largura: .1, alinhamento: AlinhamentoColuna.Centralizado),
                new ColunaTexto("Data Serragem", new Binding("data_serragem_tora") { StringFormat = "{0:d}" }, largura: .1, alinhamento: AlinhamentoColuna.Esquerda),
                new ColunaTexto("Serraria", new Binding("dalvatec_serraria_producao.nome_serraria_producao"), largura: .2, alinhamento: AlinhamentoColuna.Esquerda),
                new ColunaTexto("Turno", new Binding("dalvatec_turno_producao.nome_turno_producao"), largura: .2, alinhamento: AlinhamentoColuna.Esquerda),
                new ColunaTexto("Qtde Toras", new Binding("qtde_tora_serragem"), largura: .12, alinhamento: AlinhamentoColuna.Centralizado),
                new ColunaTexto("m³ Arit", new Binding("metr_cubico_aritmetico_serragem") { StringFormat = "{0:n4}" }, largura: .12, alinhamento: AlinhamentoColuna.Centralizado),
                new ColunaTexto("m³ Geom", new Binding("metr_cubico_geometrico_serragem") , largura: .12, alinhamento: AlinhamentoColuna.Centralizado),
            };

            // Colecao's getter runs here while Filtro is still null, so the default date range is
            // stored before the filter labels are drawn at the end of the constructor.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas);

            ListaBaseTela.TipoJanelaRelatorio = typeof(Dalvatec.Movimento.SerragemToras.Relatorios.RelatorioWindow);
            ListaBaseTela.TipoTelaDetalhe = typeof(DetalheSerragemToras);
            ListaBaseTela.JanelaPesquisaComposta = new SelecaoFiltroSerragemToras();
            // Filtro is copied from the window before the labels are redrawn and the list is
            // refreshed.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (e, o) => { Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro; exibeFiltrosAtivos();  ListaBaseTela.AtualizaLista(false); atualizaTotaisFiltro(); };

            // AplicaPesquisa switches on the selected combo index, and its cases 0 to 4 are
            // labelled in this same order. Inserting or reordering entries here must be matched
            // there.
            ListaBaseTela.AdicionaParametroPesquisa("Lançto Nº", "codi_serragem_tora");
            ListaBaseTela.AdicionaParametroPesquisa("Tora Nº", "dalvatec_cadastro_tora.nume_tora");
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_serragem_tora");
            ListaBaseTela.AdicionaParametroPesquisa("Serraria", "dalvatec_serraria_producao.nome_serraria_producao");
            ListaBaseTela.AdicionaParametroPesquisa("Turno", "dalvatec_turno_producao.nome_turno_producao");

            // Creates six titles, indices 0 to 5. The even ones are fixed captions, and
            // exibeFiltrosAtivos writes the values into the blank titles at 1, 3 and 5.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", frente: Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Serraria:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", frente: Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Turno:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", frente: Brushes.Green);

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            
            AddChild(ListaBaseTela);

            // Must run after ListaBaseTela exists and its filter titles are added, because it
            // writes to titles 1, 3 and 5.
            exibeFiltrosAtivos();
            atualizaTotaisFiltro();
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                // Without a composite filter, the range starts on the first day of the current
                // month. If no entry is dated on or after that day, it starts on the newest
                // entry's date instead. Example: the newest entry is in an earlier month, so the
                // range runs from that entry's date to today.
                if (Filtro == null)
                {
                    var dataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    if (!Contexto.dalvatec_serragem_tora.Any(p => p.data_serragem_tora >= dataInicial))
                    {
                        var maiorData = Contexto.dalvatec_serragem_tora.Max(p => p.data_serragem_tora);
                        // An empty table gives a null maximum, so the start stays on the first of
                        // the month.
                        if (maiorData != null) dataInicial = maiorData.Value;
                    }
                    var dataFinal = Contexto.dalvatec_serragem_tora.Max(p => p.data_serragem_tora) ?? DateTime.Today;
                    SelecaoFiltroSerragemToras.DataInicialAtual = dataInicial;
                    // The end is never earlier than today. If entries are dated after today, the
                    // end moves out to the newest one.
                    SelecaoFiltroSerragemToras.DataFinalAtual = dataFinal < DateTime.Today ? DateTime.Today : dataFinal;
                }

                // The database query uses the shared static range and sorts newest first. Entries
                // on the same date are ordered by code, highest first.
                var colecao = Contexto.dalvatec_serragem_tora
                    .Where(p => p.data_serragem_tora >= SelecaoFiltroSerragemToras.DataInicialAtual &&
                    p.data_serragem_tora <= SelecaoFiltroSerragemToras.DataFinalAtual).
                    OrderByDescending(p => p.data_serragem_tora).
                    ThenByDescending(p => p.codi_serragem_tora);

                // Filtro is a Func, so this Where is LINQ to Objects. The date-range query runs in
                // the database and Filtro is then applied in memory each time the result is
                // enumerated.
                return Filtro == null ? colecao.ToList() : colecao.Where(Filtro);                
            }
        }

        private void exibeFiltrosAtivos()
        {
            // A value of 0 means no restriction. Any other id must exist, because First throws
            // when nothing matches.
            var textoSerraria =
                SelecaoFiltroSerragemToras.SerrariaProducaoAtual == 0 ? "TODAS" :
                Contexto.dalvatec_serraria_producao.First(p => p.codi_serraria_producao == SelecaoFiltroSerragemToras.SerrariaProducaoAtual).nome_serraria_producao;
            var textoTurno =
                SelecaoFiltroSerragemToras.TurnoProducaoAtual == 0 ? "TODOS" :
                Contexto.dalvatec_turno_producao.First(p => p.codi_turno_producao == SelecaoFiltroSerragemToras.TurnoProducaoAtual).nome_turno_producao;

            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroSerragemToras.DataInicialAtual.ToShortDateString();
            // " a " and the end date are added only when the range spans more than one day.
            ListaBaseTela.ObterTituloFiltro(1).Content += (SelecaoFiltroSerragemToras.DataInicialAtual == SelecaoFiltroSerragemToras.DataFinalAtual) ? "" : " a " + SelecaoFiltroSerragemToras.DataFinalAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(3).Content = textoSerraria;
            // Gray marks the "all" state and green marks an active restriction. The same rule
            // applies to the shift title below.
            ListaBaseTela.ObterTituloFiltro(3).Foreground = SelecaoFiltroSerragemToras.SerrariaProducaoAtual == 0 ? Brushes.DarkGray : Brushes.Green;
            ListaBaseTela.ObterTituloFiltro(5).Content = textoTurno;
            ListaBaseTela.ObterTituloFiltro(5).Foreground = SelecaoFiltroSerragemToras.TurnoProducaoAtual == 0 ? Brushes.DarkGray : Brushes.Green;
        }

        public void atualizaTotaisFiltro()
        {
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
		{
			// The items collection is taken from the selected entry before the user confirms.
			var itemSelecionado = (dalvatec_serragem_tora)ListaBaseTela.ItemSelecionado;
			var itensExcluir = itemSelecionado.dalvatec_serragem_tora_item;

			// Any answer other than Yes leaves the context unchanged.
			if (MessageBox.Show("Confirma a exclusão da Serragem de Toras Nº " + itemSelecionado.codi_serragem_tora + " ?", "Confirmação", MessageBoxButton.YesNo) != MessageBoxResult.Yes) return;

            // If saving fails, the sawing entry, its items and logs are read back from the database.
            var alterados = new List<object> { itemSelecionado };
            alterados.AddRange(itensExcluir);
            foreach (var itemTora in itensExcluir)
            {
                if (itemTora.dalvatec_cadastro_tora != null)
                {
                    alterados.Add(itemTora.dalvatec_cadastro_tora);
                    // Undoes the write-off of each linked log: status goes back to "P" and the
                    // sawing code and write-off date are cleared.
                    itemTora.dalvatec_cadastro_tora.stat_tora = "P";
                    itemTora.dalvatec_cadastro_tora.codi_serragem_tora = null;
                    itemTora.dalvatec_cadastro_tora.data_baixa_tora = null;
                }
            }

			((DalvatecEntidades) ListaBaseTela.Contexto).dalvatec_serragem_tora.DeleteObject((dalvatec_serragem_tora) ListaBaseTela.ItemSelecionado);

			try
			{
				ListaBaseTela.Contexto.SaveChanges();
                atualizaTotaisFiltro();
				MensagemAlerta.Exibe("Ok. Serragem de Toras excluída com sucesso");
			}
			catch (Exception ex)
			{
				// StoreWins reloads every object in alterados from the database, which discards
				// the status and link changes made above.
				ListaBaseTela.Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, alterados);
				ExcecaoValrazo.mostrarMensagem("Falha ao Excluir Serragem de Toras.", ex: ex);
			}
        }

		public bool AplicaPesquisa(object o)
        {
			// Blank search text matches every row.
			if (String.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;
			var criterios = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            // Every mode searches the sawmill name, the date text and the shift name together.
            // Modes 2 to 4 add nothing beyond this base text.
            var textoPesquisa = (o as dalvatec_serragem_tora).dalvatec_serraria_producao.nome_serraria_producao;
            textoPesquisa += (o as dalvatec_serragem_tora).data_serragem_tora.ToString();
            textoPesquisa += (o as dalvatec_serragem_tora).dalvatec_turno_producao.nome_turno_producao;
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
			{
				// Searching "12" in this mode matches entry 112, but it also matches any row whose
				// date or names contain "12".
				case 0: //Código
                    textoPesquisa += (o as dalvatec_serragem_tora).codi_serragem_tora.ToString();
					break;
				case 1: //Nº da Tora
                    var itensTora = (o as dalvatec_serragem_tora).dalvatec_serragem_tora_item.ToList();
                    // Appends "_" and the number of each log whose number contains the search
                    // text, so a row matches when one of its logs does.
                    textoPesquisa = itensTora
                        .Where(itemTora => itemTora.dalvatec_cadastro_tora != null && itemTora.dalvatec_cadastro_tora.nume_tora.ToString().Contains(criterios))
                        .Aggregate(textoPesquisa, (current, itemTora) => current + ("_" + itemTora.dalvatec_cadastro_tora.nume_tora.ToString()));
					break;
				case 2: //data

					break;
				case 3: //Serraria

					break;
                case 4: //turno

                    break;
			}
			// Both sides are stripped of accents. String.Contains is ordinal, so letter case still
			// has to match.
			return TrataString.RemoveAcentos(textoPesquisa).Contains(criterios);
        }
    }

    /// <summary>
    /// Each instance adds two rules to the shared GerenciadorExclusao.RegrasExclusao list. A rule
    /// returns an empty string for other item types or when nothing refers to the item.
    /// </summary>
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            GerenciadorExclusao.RegrasExclusao.Add(
                 itemAVerificar =>
                {
                    if (!(itemAVerificar is dalvatec_serraria_producao)) return "";
                    var itemDoCadastro = itemAVerificar as dalvatec_serraria_producao;
                    // A new context is opened for each check, so the query sees what is saved in
                    // the database, not the caller's unsaved state.
                    var contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);
                    // Builds one line per sawing entry that uses this sawmill, each ending in
                    // "\n". Two entries give a two-line message.
                    var strErro = contexto.dalvatec_serragem_tora.Where(p => p.codi_serraria_producao == itemDoCadastro.codi_serraria_producao).AsEnumerable().Aggregate("", (current, movimentoAoCadastro) => current + ("Serraria usada na Serragem de Toras nº " + movimentoAoCadastro.codi_serragem_tora + " de " + movimentoAoCadastro.data_serragem_tora.Value.ToShortDateString() + ".\n"));
                    return strErro;
                });

            GerenciadorExclusao.RegrasExclusao.Add(
                itemAVerificar =>
                {
                    if (!(itemAVerificar is dalvatec_turno_producao)) return "";
                    var itemDoCadastro = itemAVerificar as dalvatec_turno_producao;
                    var contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);
                    // Does the same as the sawmill rule, but for shifts, matching on
                    // codi_turno_producao.
                    var strErro = contexto.dalvatec_serragem_tora.Where(p => p.codi_turno_producao == itemDoCadastro.codi_turno_producao).AsEnumerable().Aggregate("", (atual, movimentoAoCadastro) => atual + ("Turno usado na Serragem de Toras nº " + movimentoAoCadastro.codi_serragem_tora + " de " + movimentoAoCadastro.data_serragem_tora.Value.ToShortDateString() + ".\n"));
                    return strErro;
                });
        }
    }
}
