/*
 * Lists tyre movement records in a grid hosted by a ListaBase, with a date window, a compound
 * filter window and a free-text search. The constructor creates the entity context, the columns,
 * the search options and twelve filter labels, then hands the context and the current Colecao
 * result to ListaBase. When the compound filter window reports success, its predicate is copied
 * into Filtro, exibeFiltrosAtivos rewrites the value labels from the static selection values of
 * SelecaoFiltroMovimentacaoPneu, and the list is refreshed. AplicaPesquisa decides row by row
 * whether a movement matches the typed text under the selected search option.
 */
using System;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;

using Frota.Movimento.ControlePneu.Relatorios;
using Frota.Utilitarios;

using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Movimento.ControlePneu
{
    public class ListaControlePneu : UserControl, ILista
    {
        private const string Titulo = "Movimentação de Pneus";

        /// <summary>
        /// Each instance owns its context, created in the constructor and also handed to its
        /// ListaBase, so queries and deletions go through the same context.
        /// </summary>
        private FrotaEntidades Contexto;

        private ListaBase listaBaseTela = default(ListaBase);

        /// <summary>
        /// Permission value this screen exposes through ILista.
        /// </summary>
        public Enum PermissaoTela
        {
            get { return Permissoes.Frota_Movimento_ControlePneuTL; }
        }

        public ListaBase ListaBaseTela
        {
            get { return listaBaseTela; }
            private set { listaBaseTela = value; }
        }

        /// <summary>
        /// Returns movements whose date lies inside the range held in
        /// SelecaoFiltroMovimentacaoPneu, newest first, with equal dates ordered by the higher
        /// movement number first.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                // Without a compound filter, the static selection values are adjusted before
                // querying. If no movement is dated on or after the first day of the current
                // month, the start moves to the first day of the newest movement's month. Whenever
                // any movement exists, the end becomes the newest movement date, and status is
                // reset to "T".
                if (Filtro == null)
                {
                    var dataInicialAtual = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

                    // The Any check guards the Max calls below, whose .Value needs at least one
                    // row to return a date.
                    if (Contexto.frota_movimentacao_pneu.Any())
                    {
                        if (! Contexto.frota_movimentacao_pneu.Any(p => p.data_movimentacao_pneu >= dataInicialAtual))
                        {
                            // Only the year and month of the newest movement date are kept for the
                            // start, which becomes the first day of that month.
                            dataInicialAtual = Contexto.frota_movimentacao_pneu.Max(p => p.data_movimentacao_pneu).Value;
                            SelecaoFiltroMovimentacaoPneu.DataInicialAtual = new DateTime(dataInicialAtual.Year, dataInicialAtual.Month, 1);
                        }
                        SelecaoFiltroMovimentacaoPneu.DataFinalAtual = Contexto.frota_movimentacao_pneu.Max(p => p.data_movimentacao_pneu).Value;
                    }
                    SelecaoFiltroMovimentacaoPneu.StatusAtual = "T";
                }

                // Deferred query, so the date range comparison runs in the database when the
                // result is enumerated.
                var movimentos = 
                    from p in Contexto.frota_movimentacao_pneu
                    where (p.data_movimentacao_pneu >= SelecaoFiltroMovimentacaoPneu.DataInicialAtual
                        && p.data_movimentacao_pneu <= SelecaoFiltroMovimentacaoPneu.DataFinalAtual)
                    orderby p.data_movimentacao_pneu descending, p.codi_movimentacao_pneu descending
                    select p;

                // Filtro takes object, so Where binds to Enumerable.Where. Rows in the date range
                // are fetched and the predicate runs on each one in memory, lazily. The unfiltered
                // branch is materialized with ToList instead.
                return (Filtro != null) ? movimentos.Where(Filtro)
                                        : movimentos.ToList();
            }
        }

        /// <summary>
        /// Null means no compound filter; the SelecaoSucesso handler below sets it from the filter
        /// window.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get { return filtro; }
            set { filtro = value; }
        }
        private Func<object, bool> filtro = null;

        /// <summary>
        /// Builds the grid, search options and filter labels around one context, then shows the
        /// current filter values.
        /// </summary>
        public ListaControlePneu()
        {
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);

            // Operação and Status bind raw codes through converters to show text; the other
            // columns read through the navigation properties of each movement.
            var Colunas = new List<DataGridColumn> {
                new ColunaTexto("Nº Lançto"                 , new Binding("codi_movimentacao_pneu"), 0.11),
                new ColunaTexto("Data da Ocorrencia"        , new Binding("data_movimentacao_pneu") { StringFormat = "d" }, 0.15, AlinhamentoColuna.Centro),
                new ColunaTexto("Pneu"                      , new Binding("frota_pneu.nume_pneu"), 0.20),
                new ColunaTexto("Operação"                  , new Binding("oper_pneu") { Converter = new ConversorMovimentacaoPneu() }, 0.20),
                new ColunaTexto("Status"                    , new Binding("frota_pneu.stat_pneu") { Converter = new ConversorStatusPneus() }, 0.20),
                new ColunaTexto("Veículo/Máquina"           , new Binding("geral_veiculo_maquina.desc_veiculo_maquina"), 0.3),
                new ColunaTexto("Motorista"                 , new Binding("geral_motorista_operador.nome_motorista_operador"), 0.20)
            };

            // Colecao is read here while Filtro is still null, so the first list uses the default
            // date window and a materialized List.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, Colunas)
            {
                TipoJanelaRelatorio = typeof(RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheControlePneu),
                JanelaPesquisaComposta = new SelecaoFiltroMovimentacaoPneu()
            };

            // The order of these calls fixes the combo box indexes that AplicaPesquisa switches on
            // (0 = number, 1 = date, 2 = vehicle, 3 = driver, 4 = tyre, 5 = operation, 6 = status). Reordering
            // them breaks the search.
            ListaBaseTela.AdicionaParametroPesquisa("nº Lançto"    , "codi_movimentacao_pneu");
            ListaBaseTela.AdicionaParametroPesquisa("Data"          , "data_movimentacao_pneu");
            ListaBaseTela.AdicionaParametroPesquisa("Veículo/Máquina", "geral_veiculo_maquina.desc_veiculo_maquina");
            ListaBaseTela.AdicionaParametroPesquisa("Motorista"     , "geral_motorista_operador.nome_motorista_operador");
            ListaBaseTela.AdicionaParametroPesquisa("Pneu"          , "frota_pneu.nume_pneu");
            ListaBaseTela.AdicionaParametroPesquisa("Operação"      , "oper_pneu");
            ListaBaseTela.AdicionaParametroPesquisa("Status"        , "frota_pneu.stat_pneu");

            // Twelve labels are added as caption/value pairs. Counted from zero in this call
            // order, the empty value labels sit at 1, 3, 5, 7, 9 and 11, the indexes
            // exibeFiltrosAtivos writes to, so adding or removing a label here shifts all of them.
            ListaBaseTela.AdicionaNovoTituloFiltro("Data da Ocorrência:", null, System.Windows.Media.Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Veículo/Máquina:", null, System.Windows.Media.Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Motorista:", null, System.Windows.Media.Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Pneu:", null, System.Windows.Media.Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Operação:", null, System.Windows.Media.Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Status:", null, System.Windows.Media.Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.Green);

            // Filtro is stored before the labels and list are refreshed, so the Colecao getter
            // takes its filtered branch from then on.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                exibeFiltrosAtivos();

                ListaBaseTela.AtualizaLista(false);
            };

            // Deletion is handled here rather than inside ListaBase.
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);

            // Shows the selection values current at construction in the value labels.
            exibeFiltrosAtivos();
        }

        private void exibeFiltrosAtivos()
        {
            var motoristaAtual = "";
            // First requires a driver row with the selected id; the same holds for the vehicle and
            // tyre lookups below.
            if (SelecaoFiltroMovimentacaoPneu.MotoristaOperadorAtual == 0) motoristaAtual = "TODOS";
            else
                motoristaAtual = (from p in Contexto.geral_motorista_operador
                                  where p.codi_motorista_operador == SelecaoFiltroMovimentacaoPneu.MotoristaOperadorAtual
                                  select p).First().nome_motorista_operador;

            var veiculoMaquinaAtual = "";
            if (SelecaoFiltroMovimentacaoPneu.VeiculoMaquinaAtual == 0) veiculoMaquinaAtual = "TODOS";
            else
                veiculoMaquinaAtual = (from p in Contexto.geral_veiculo_maquina
                                       where p.codi_veiculo_maquina == SelecaoFiltroMovimentacaoPneu.VeiculoMaquinaAtual
                                       select p).First().desc_veiculo_maquina;

            var numeroPneuAtual = "";
            if (SelecaoFiltroMovimentacaoPneu.NumeroPneuAtual == 0) numeroPneuAtual = "TODOS";
            else
                numeroPneuAtual = (from p in Contexto.frota_pneu
                                   where p.codi_pneu == SelecaoFiltroMovimentacaoPneu.NumeroPneuAtual
                                   select p).First().nume_pneu;

            var operacaoPneuAtual = "";
            // The operation code is only checked for existence among movements. The label later
            // shows the converter text for the code, not the row found here.
            if (SelecaoFiltroMovimentacaoPneu.OperacaoPneuAtual == "T") operacaoPneuAtual = "TODOS";
            else
            {
                var pneu = (from p in Contexto.frota_movimentacao_pneu
                            where p.oper_pneu == SelecaoFiltroMovimentacaoPneu.OperacaoPneuAtual
                            select p).FirstOrDefault();

                // If no movement uses the code, an alert is shown and the method returns before
                // any label, including the date, is updated.
                if (pneu == null)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a OPERAÇÃO selecionada não possui lançamento.", CorFundo.Alerta);
                    return;
                }

                operacaoPneuAtual = pneu.oper_pneu;
            }

            var statusAtual = "";
            if (SelecaoFiltroMovimentacaoPneu.StatusAtual == "T") statusAtual = "TODOS";
            else
            {
                // Status is checked against tyre rows, not against movements, with the same early
                // return when none match.
                var pneu = (from p in Contexto.frota_pneu
                            where p.stat_pneu == SelecaoFiltroMovimentacaoPneu.StatusAtual
                            select p).FirstOrDefault();

                if (pneu == null)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sTATUS selecionado não possui lançamentos", CorFundo.Alerta);
                    return;
                }

                statusAtual = pneu.stat_pneu;
            }

            //--- Exibe
            ListaBaseTela.ObterTituloFiltro(1).Content =
                SelecaoFiltroMovimentacaoPneu.DataInicialAtual.ToShortDateString() +
                        (SelecaoFiltroMovimentacaoPneu.DataInicialAtual ==
                                                         SelecaoFiltroMovimentacaoPneu.DataFinalAtual ? "" :
                                               " a " + SelecaoFiltroMovimentacaoPneu.DataFinalAtual.ToShortDateString());

            // The date label above shows a single date when start equals end, otherwise "start a
            // end". Each value label below gets its text and then a colour chosen from the same
            // zero or "T" test.
            ListaBaseTela.ObterTituloFiltro(3).Content = veiculoMaquinaAtual;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = (SelecaoFiltroMovimentacaoPneu.VeiculoMaquinaAtual
                                            == 0 ? System.Windows.Media.Brushes.DarkGray : System.Windows.Media.Brushes.Green);

            ListaBaseTela.ObterTituloFiltro(5).Content = motoristaAtual;
            ListaBaseTela.ObterTituloFiltro(5).Foreground = (SelecaoFiltroMovimentacaoPneu.MotoristaOperadorAtual
                                             == 0 ? System.Windows.Media.Brushes.DarkGray : System.Windows.Media.Brushes.Green);

            ListaBaseTela.ObterTituloFiltro(7).Content = numeroPneuAtual;
            ListaBaseTela.ObterTituloFiltro(7).Foreground = (SelecaoFiltroMovimentacaoPneu.NumeroPneuAtual
                                             == 0 ? System.Windows.Media.Brushes.DarkGray : System.Windows.Media.Brushes.Green);

            // Both branches use the same colour test. The else branch passes the stored code
            // through ConversorMovimentacaoPneu to get its display text.
            if (operacaoPneuAtual == "TODOS")
            {
                ListaBaseTela.ObterTituloFiltro(9).Content = operacaoPneuAtual;
                ListaBaseTela.ObterTituloFiltro(9).Foreground = (SelecaoFiltroMovimentacaoPneu.OperacaoPneuAtual
                                                 == "T" ? System.Windows.Media.Brushes.DarkGray : System.Windows.Media.Brushes.Green);
            }
            else
            {
                // Convert is called directly with null parameter and culture, as a binding would
                // call it.
                ListaBaseTela.ObterTituloFiltro(9).Content = new ConversorMovimentacaoPneu().Convert(SelecaoFiltroMovimentacaoPneu.OperacaoPneuAtual, typeof(string), null, null);
                ListaBaseTela.ObterTituloFiltro(9).Foreground = (SelecaoFiltroMovimentacaoPneu.OperacaoPneuAtual
                                                 == "T" ? System.Windows.Media.Brushes.DarkGray : System.Windows.Media.Brushes.Green);
            }

            if (statusAtual == "TODOS")
            {
                ListaBaseTela.ObterTituloFiltro(11).Content = statusAtual;
                ListaBaseTela.ObterTituloFiltro(11).Foreground = (SelecaoFiltroMovimentacaoPneu.StatusAtual
                                                 == "T" ? System.Windows.Media.Brushes.DarkGray : System.Windows.Media.Brushes.Green);
            }
            else
            {
                // Same pattern as the operation label, using ConversorStatusPneus for the status
                // code.
                ListaBaseTela.ObterTituloFiltro(11).Content = new ConversorStatusPneus().Convert(SelecaoFiltroMovimentacaoPneu.StatusAtual, typeof(string), null, null);
                ListaBaseTela.ObterTituloFiltro(11).Foreground = (SelecaoFiltroMovimentacaoPneu.StatusAtual
                                                 == "T" ? System.Windows.Media.Brushes.DarkGray : System.Windows.Media.Brushes.Green);
            }
        }

        /// <summary>
        /// Deletes the selected movement after confirmation and saves at once.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // The movement number is read before deletion so it can still be shown in the success
            // message after SaveChanges.
            var movimento = ListaBaseTela.ItemSelecionado as frota_movimentacao_pneu;
            // Declining the confirmation returns with the context unchanged.
            if (! MensagemAlerta.ConfirmaExclusao("o Lançamento nº " + movimento.codi_movimentacao_pneu)) return;

            (ListaBaseTela.Contexto as FrotaEntidades).frota_movimentacao_pneu.DeleteObject(ListaBaseTela.ItemSelecionado as frota_movimentacao_pneu);
            // Deletes through the ListaBase context, which is this instance's context passed in
            // the constructor.
            ListaBaseTela.Contexto.SaveChanges();

            // Success message built from the logged user's name and the deleted movement number.
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                                ", Ok. Lançamento de ENTRADA nº " +
                                                movimento.codi_movimentacao_pneu + " Excluído com sucesso.", CorFundo.Sucesso);
        }

        /// <summary>
        /// Row predicate for the text search: returns whether the row's text for the selected
        /// option contains the typed text.
        /// </summary>
        public bool AplicaPesquisa(Object o)
        {
            // Blank or whitespace text keeps every row.
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;

            // Accents are removed from both the typed text and the row text before comparison.
            var textoPesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            // Defaults to the movement number, which stays in use for option 0 with a nonzero
            // number and for any index not handled by the switch.
            var parametroPesquisa = (o as frota_movimentacao_pneu).codi_movimentacao_pneu.ToString();

            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0:
                    int i;
                    // TryParse leaves i at 0 for text that is not a whole number.
                    int.TryParse(textoPesquisa, out i);

                    // A nonzero number searches the movement number alone, so "12" matches
                    // movements 12 and 112 through Contains. Text that fails to parse, or parses
                    // as 0, searches one string that joins vehicle, date, driver, tyre number and
                    // operation code with underscores.
                    if (i != 0)
                        break;

                    parametroPesquisa = (o as frota_movimentacao_pneu).geral_veiculo_maquina.desc_veiculo_maquina;
                    parametroPesquisa = parametroPesquisa + "_" + (o as frota_movimentacao_pneu).data_movimentacao_pneu.ToString();
                    parametroPesquisa = parametroPesquisa + "_" + (o as frota_movimentacao_pneu).geral_motorista_operador.nome_motorista_operador;
                    parametroPesquisa = parametroPesquisa + "_" + (o as frota_movimentacao_pneu).frota_pneu.nume_pneu;
                    parametroPesquisa = parametroPesquisa + "_" + (o as frota_movimentacao_pneu).oper_pneu;
                    break;

                case 1:
                    // DateTime.ToString uses the current culture's general format, so the searched
                    // text includes the time as well as the date.
                    parametroPesquisa = "_" + (o as frota_movimentacao_pneu).data_movimentacao_pneu.ToString();
                    break;

                case 2:
                    parametroPesquisa = "_" + (o as frota_movimentacao_pneu).geral_veiculo_maquina.desc_veiculo_maquina;
                    break;

                case 3:
                    parametroPesquisa = "_" + (o as frota_movimentacao_pneu).geral_motorista_operador.nome_motorista_operador;
                    break;

                case 4:
                    parametroPesquisa = "_" + (o as frota_movimentacao_pneu).frota_pneu.nume_pneu;
                    break;

                case 5:
                    // Matches on the movement number plus the upper-cased text that
                    // ConversorMovimentacaoPneu gives for oper_pneu, so typed text must be upper case
                    // to match that part.
                    parametroPesquisa = parametroPesquisa + "_" + (new ConversorMovimentacaoPneu().Convert((o as frota_movimentacao_pneu).oper_pneu, null, null, null)).ToString().ToUpper();
                    break;

                case 6:
                    // Status is searched through its converted, upper-cased display text, not its
                    // stored code.
                    parametroPesquisa = "_" + (new ConversorStatusPneus().Convert((o as frota_movimentacao_pneu).frota_pneu.stat_pneu, null, null, null)).ToString().ToUpper();
                    break;
            }
            // string.Contains is ordinal and case-sensitive, so letter case must match the row
            // text.
            return TrataString.RemoveAcentos(parametroPesquisa).Contains(textoPesquisa);
        }
    }
}
