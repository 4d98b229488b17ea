/*
 * Lists pesticide and fertilizer outflow records for a period and connects the list to search,
 * composite filtering, detail, report and deletion. The constructor builds a ListaBase around a
 * new context and the Colecao query. The period that query uses is kept in static fields of
 * SelecaoFiltroSaidaDefensivoFertilizante, which Colecao fills with defaults while no Filtro is
 * set and exibeFiltrosAtivos shows in the filter captions. Deleting a record returns each item's
 * quantity to stock before the record is removed, and AplicaPesquisa matches typed text against
 * the chosen field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Movimento.DefensivoFertilizante.SaidaDefensivoFertilizante
{
    public class ListaSaidaDefensivoFertilizante : UserControl, ILista
    {
        private const string Titulo = "Saídas de Defensivos e Fertilizantes";
        /// <summary>
        /// Static: each new list screen replaces the context that Colecao and exibeFiltrosAtivos
        /// query.
        /// </summary>
        public static FrotaEntidades Contexto;
        private ListaBase listaBase;

        public Enum PermissaoTela => Permissoes.Frota_Movimento_Saida_Defensivo_FertilizanteTL;

        public ListaBase ListaBaseTela
        {
            get { return listaBase; }
            private set { listaBase = value; }
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                // With no composite filter chosen, the period defaults to the current month. If
                // records exist but none fall in this month, the period starts on the newest
                // outflow's day instead, so the list is not empty.
                if (Filtro == null)
                {
                    var dataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    DateTime dataFinal;
                    // The Any() guard keeps Max from running on an empty table, where a
                    // non-nullable Max throws.
                    if (Contexto.frota_saida_defensivo_fertilizante.Any() &&
                        !Contexto.frota_saida_defensivo_fertilizante.Any(p => p.data_saida >= dataInicial))
                        dataInicial = Contexto.frota_saida_defensivo_fertilizante.Max(p => p.data_saida.Value);

                    dataFinal = Contexto.frota_manutencao.Max(p => p.data_manutencao) ?? DateTime.Today;
                    SelecaoFiltroSaidaDefensivoFertilizante.DataInicialAtual = dataInicial;
                    SelecaoFiltroSaidaDefensivoFertilizante.DataFinalAtual = dataFinal < DateTime.Today ? DateTime.Today : dataFinal;
                }

                // Newest outflows come first, and on the same day the higher record number comes
                // first.
                IOrderedQueryable<frota_saida_defensivo_fertilizante> lista =
                    Contexto.frota_saida_defensivo_fertilizante.Where(
                        p => p.data_saida >= SelecaoFiltroSaidaDefensivoFertilizante.DataInicialAtual 
                            && p.data_saida <= SelecaoFiltroSaidaDefensivoFertilizante.DataFinalAtual)
                        .OrderByDescending(p => p.data_saida).ThenByDescending(p => p.codi_saida_defensivo_fertilizante);
                // Filtro is a Func, so this Where runs in memory over the query results and stays
                // lazy. The unfiltered case is materialized with ToList.
                return Filtro == null ? lista.ToList() : lista.Where(Filtro);
            }
        }

        /// <summary>
        /// Null until the composite search window reports a selection, and Colecao treats null as
        /// "use the default period".
        /// </summary>
        public Func<object, bool> Filtro { get; set; }

        public ListaSaidaDefensivoFertilizante()
        {
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);
            var listaColunas = new List<DataGridColumn>
                               {
									new ColunaTexto("Lançto Nº", new Binding("codi_saida_defensivo_fertilizante"), 0.1, AlinhamentoColuna.Right),
									new ColunaTexto("Data", new Binding("data_saida"){ StringFormat = "d"}, 0.1),
									new ColunaTexto("Documento/Nf", new Binding("nume_documento"), 0.1),
									new ColunaTexto("Destinação da Saída", new Binding("frota_destinacao_outra_saida.nome_destinacao_outra_saida"), 0.25),
									new ColunaTexto("valor total", new Binding("valo_saida"){ StringFormat = "c2" }, 0.1, AlinhamentoColuna.Center),
									new ColunaTexto("observação", new Binding("obse_saida"), 0.2)
                               };
            // Colecao is read here, so the default period is already set when exibeFiltrosAtivos
            // runs at the end of the constructor.
            listaBase = new ListaBase(Titulo, Contexto, Colecao, listaColunas)
                        {
                            TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
							TipoTelaDetalhe     = typeof(DetalheSaidaDefensivoFertilizante),
                            JanelaPesquisaComposta = new SelecaoFiltroSaidaDefensivoFertilizante()
                        };
            // AplicaPesquisa's cases 0 to 3 treat the text as date, record number, document and
            // destination, in this order.
            listaBase.AdicionaParametroPesquisa("Data", "data_saida");
            listaBase.AdicionaParametroPesquisa("Nº Lançamento", "codi_saida_defensivo_fertilizante");
            listaBase.AdicionaParametroPesquisa("Documento/Nf", "nume_documento");
            listaBase.AdicionaParametroPesquisa("Destinação", "frota_destinacao_outra_saida.nome_razao_social");
            // exibeFiltrosAtivos writes only to titles 1 (period) and 3 (destination), so titles 0
            // and 2 act as fixed labels.
            listaBase.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            listaBase.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            listaBase.AdicionaNovoTituloFiltro("Destinação:", null, Brushes.Green);
            listaBase.AdicionaNovoTituloFiltro();

            // After a composite selection, the filter is stored first so that the refresh and the
            // captions use the new period and destination.
            listaBase.JanelaPesquisaComposta.SelecaoSucesso += delegate
                                                               {
                                                                   Filtro = listaBase.JanelaPesquisaComposta.Filtro;
                                                                   listaBase.AtualizaLista(false);
                                                                   exibeFiltrosAtivos();
                                                               };
            listaBase.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
            exibeFiltrosAtivos();
        }
     
        private void exibeFiltrosAtivos()
        {
            // Shows a single date when the start equals the end, otherwise "start a end".
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroSaidaDefensivoFertilizante.DataInicialAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(1).Content += (SelecaoFiltroSaidaDefensivoFertilizante.DataInicialAtual == SelecaoFiltroSaidaDefensivoFertilizante.DataFinalAtual ? "" : " a " +
                                                         SelecaoFiltroSaidaDefensivoFertilizante.DataFinalAtual.ToShortDateString());
            ListaBaseTela.ObterTituloFiltro(3).Content = (SelecaoFiltroSaidaDefensivoFertilizante.DestinacaoAtual == 0 ? "TODOS" :
                Contexto.frota_destinacao_outra_saida.First(p => p.codi_destinacao_outra_saida == SelecaoFiltroSaidaDefensivoFertilizante.DestinacaoAtual)
				.nome_destinacao_outra_saida);
            ListaBaseTela.ObterTituloFiltro(3).Foreground = (SelecaoFiltroSaidaDefensivoFertilizante.DestinacaoAtual == 0 ? Brushes.DarkGray : Brushes.Green);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // Asks for confirmation, then undoes every item's stock movement, then deletes the
            // record and saves it.
            var item = ListaBaseTela.ItemSelecionado as frota_saida_defensivo_fertilizante;
            if (!MensagemAlerta.ConfirmaExclusao("a Saída nº " + item.codi_saida_defensivo_fertilizante)) return;

			DateTime? dataSaida					= item.data_saida;
			var listaItens = item.frota_saida_defensivo_fertilizante_item;
			foreach (var subItem in listaItens)
			{
				//Volta a quantidade utilizada ao estoque
				GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque((FrotaEntidades)ListaBaseTela.Contexto, (short)subItem.codi_defensivo_fertilizante.Value, dataSaida.Value, subItem.qtde_saida.Value, subItem.cust_total.Value, "SAIDA");
			}
            ((FrotaEntidades)ListaBaseTela.Contexto).frota_saida_defensivo_fertilizante.DeleteObject(ListaBaseTela.ItemSelecionado as frota_saida_defensivo_fertilizante);
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Lançamento Saída de Defens./Fertilizante nº " + item.codi_saida_defensivo_fertilizante + " excluído com sucesso", CorFundo.Vermelha, 0);
        }

        public bool AplicaPesquisa(object o)
        {
            // Empty or blank search text matches every record.
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;
            string textoPesquisa		= TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa, null);
            var item					= o as frota_saida_defensivo_fertilizante;
            // The record number always starts the text, so typed digits match any number that
            // contains them: "12" matches 12 and 112.
            string texto				= item.codi_saida_defensivo_fertilizante.ToString();
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0:
                    // A null date adds nothing after the underscore, and a set date adds its
                    // current-culture date and time text.
                    texto += '_' + item.data_saida.ToString();
                    break;
                case 1:
                    int numero;
                    // If the text is not a nonzero integer (for example "NF12", which parses to
                    // 0), the number is dropped and the document and date are searched instead.
                    int.TryParse(textoPesquisa, out numero);
                    if(numero == 0)
                    {
                        texto = "";
                        texto += '_' + item.nume_documento;
                        texto += '_' + item.data_saida.ToString();
                    }
                    break;
                case 2:
                    texto += '_' + item.nume_documento;
                    break;
                case 3:
                    texto += '_' + item.frota_destinacao_outra_saida.nome_destinacao_outra_saida;
                    break;
            }
            // Accents are stripped from both sides, but string.Contains still compares
            // case-sensitively.
            return TrataString.RemoveAcentos(texto, null).Contains(textoPesquisa);
        }
	}
}
