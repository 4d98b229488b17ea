/*
 * Lists the weighing tickets of the logged-in company in a WPF control built on ListaBase, and
 * lets the user filter, print and cancel them. The constructor creates its own entity context,
 * defines the grid columns, reads Colecao once to feed ListaBase, then adds search parameters,
 * filter titles, a print button and event handlers. Colecao and exibeFiltrosAtivos share the
 * static date range on SelecaoFiltroPesagem: Colecao writes a default range while no composite
 * filter is set, and exibeFiltrosAtivos shows it. A successful composite search stores its filter,
 * refreshes the date title and reloads the list, and cancelling marks a ticket as excluded instead
 * of deleting it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Linq;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using System.Data;
using Titanium.Utilitarios;
using Frota.Utilitarios;
using System.Collections.Generic;
using Titanium.Movimento.Pesagem.Relatorios;

namespace Frota.Movimento.Pesagem
{
    /// <summary>
    /// Lista de Pesagens
    /// </summary>
    public class ListaPesagem : UserControl, ILista
    {
        #region Atributos

        #region Privados

        private const string Titulo = "Tickets de Pesagem";
        /// <summary>
        /// Each instance owns its context, also handed to its ListaBase, so SaveChanges in the
        /// cancel handler commits through the context that holds the selected ticket.
        /// </summary>
        private FrotaEntidades Contexto;
        /// <summary>
        /// Null until the composite search window succeeds. While it is null, Colecao recomputes
        /// the default date range on every read.
        /// </summary>
        private Func<object, Boolean> _filtro;

        #endregion

        #endregion

        #region Propriedades

        public Enum PermissaoTela
        {
            get { return Permissoes.Frota_Movimento_PesagemTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                // The default range starts today. If the company has no ticket entering today or
                // later, the start moves back to the date of its latest entry, and the end is the
                // latest entry time. For example, if the last ticket entered three days ago, the
                // list opens on that day through today.
                if (Filtro == null)
                {
                    DateTime DataFinal;

                    #region dataInicial e dataFinal

                    DateTime dataInicial = DateTime.Today;
                    // The Any guard means a company with no tickets keeps today as both start and
                    // end, and the Max calls below never run over an empty set.
                    if (Contexto.frota_pesagem.Any(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
                    {
                        if (!Contexto.frota_pesagem.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                            .Any(p => p.data_hora_entrada >= dataInicial))
                        {
                            dataInicial = Contexto.frota_pesagem.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                                .Max(p => p.data_hora_entrada).Value.Date;
                        }
                        DataFinal = Contexto.frota_pesagem.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                            .Max(p => p.data_hora_entrada) ?? DateTime.Today;
                    }
                    else
                    {
                        DataFinal = DateTime.Today;
                    }
                    SelecaoFiltroPesagem.DataInicialAtual = dataInicial;
                    // The end is never earlier than today, so the default range always reaches the
                    // current day.
                    SelecaoFiltroPesagem.DataFinalAtual = DataFinal < DateTime.Today ? DateTime.Today : DataFinal;
                    #endregion
                }

                // One day is added and the comparison below is strict, so every ticket entered
                // during the final day falls inside the range.
                DateTime dataHoraFinalFiltro = SelecaoFiltroPesagem.DataFinalAtual.AddDays(1);
                var pesagem = Contexto.frota_pesagem.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && SelecaoFiltroPesagem.DataInicialAtual <= p.data_hora_entrada && p.data_hora_entrada < dataHoraFinalFiltro).OrderByDescending(q => q.codi_pesagem);
                // The filter is a Func over object, so it runs in memory over the query results.
                // The unfiltered branch loads the ordered query into a list at once.
                return Filtro != null ? pesagem.Where(Filtro) : pesagem.ToList();

            }
        }

        public Func<object, Boolean> Filtro
        {
            get { return _filtro; }
            set { _filtro = value; }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor da Lista
        /// </summary>
        public ListaPesagem()
        {
            // The context is created first because ListaBase receives it in its constructor below,
            // and the cancel handler saves through it.
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);

            List<DataGridColumn> listaColunas = new List<DataGridColumn>
            {
                new ColunaTexto("Nº Ticket", new Binding("codi_pesagem"),0.15, alinhamento: AlinhamentoColuna.Direita),
                new ColunaTexto("Placa", new Binding("geral_transportador.plac_veiculo") { Converter = new ConversorPlaca() }, 0.2),
                new ColunaTexto("Motorista", new Binding("geral_transportador.nome_transportador"), 0.6),
                new ColunaTexto("Entrada", new Binding("data_hora_entrada"),0.25),
                new ColunaTexto("Saída", new Binding("data_hora_saida"),0.25),
                new ColunaTexto("Origem", new Binding("orig_carga"), 0.4),
                new ColunaTexto("Destino", new Binding("dest_carga"), 0.4),
                new ColunaTexto("Peso Bruto", new Binding("peso_bruto_carga") { StringFormat = "{0:n0}" }, 0.25, alinhamento: AlinhamentoColuna.Direita),
                new ColunaTexto("(-)Tara", new Binding("peso_tara_veiculo") { StringFormat = "{0:n0}" }, 0.15, alinhamento: AlinhamentoColuna.Direita),
                new ColunaTexto("=Peso Carga", new Binding(".") { Converter = new Frota.Utilitarios.ConversorPesoCarga() }, 0.3, alinhamento: AlinhamentoColuna.Direita),
                new ColunaTexto("(-)Impureza", new Binding("peso_desconto_impureza") { StringFormat = "{0:n0}" }, 0.15, alinhamento: AlinhamentoColuna.Direita),
                new ColunaTexto("(-)Umidade", new Binding("peso_desconto_umidade") { StringFormat = "{0:n0}" }, 0.15, alinhamento: AlinhamentoColuna.Direita),
                new ColunaTexto("(-)Avariados", new Binding("peso_desconto_avariado") { StringFormat = "{0:n0}" }, 0.15, alinhamento: AlinhamentoColuna.Direita),
                new ColunaTexto("=Peso Líquido", new Binding(".") { Converter = new Frota.Utilitarios.ConversorPesoLiquidoSeco() }, 0.3, alinhamento: AlinhamentoColuna.Direita)
            };

            // Colecao is read here, while _filtro is still null. That read sets the default date
            // range that exibeFiltrosAtivos displays at the end of the constructor.
            ListaBaseTela = new ListaBase(Titulo, Contexto,
                Colecao, listaColunas)
                {
                    TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                    TipoTelaDetalhe = typeof(DetalhePesagem),
                    JanelaPesquisaComposta = new SelecaoFiltroPesagem()
                };


            #region Custom functions

            // Row colour: cancelled tickets (stat_exclusao) are dark grey, tickets with no exit
            // time yet are red, and all others are black.
            ListaBaseTela.GridPesquisa.LoadingRow += (o, args) =>
            {
                if (args == null) return;
                var pesagem = args.Row.DataContext as frota_pesagem;
                args.Row.Foreground =
                    pesagem != null && pesagem.stat_exclusao
                        ? Brushes.DarkGray
                        : (pesagem.data_hora_saida.EstaNullOuMinValue() ? Brushes.Red : Brushes.Black);
            };

            ListaBaseTela.OcultaBotaoRelatorio = true;

            // The delete button keeps its place but is relabelled, because its event is wired to
            // ListaBaseCancelaSelecionado below, which only flags the ticket.
            ListaBaseTela.excluirButton.Titulo = "Cancelar";

            // The order of these parameters sets the combo box indices read in AplicaPesquisa,
            // where index 0 is the ticket number and triggers a numeric match.
            ListaBaseTela.AdicionaParametroPesquisa("Ticket Nº", "codi_pesagem");
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_hora_entrada");
            ListaBaseTela.AdicionaParametroPesquisa("Placa", "geral_transportador.plac_veiculo");
            ListaBaseTela.AdicionaParametroPesquisa("Motorista", "geral_transportador.nome_transportador");
            ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex = 0;

            // exibeFiltrosAtivos writes the date range through ObterTituloFiltro(1), so both
            // titles must be added before its call at the end of the constructor.
            ListaBaseTela.AdicionaNovoTituloFiltro("Data da Pesagem:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoBotaoOperacao("Imprimir Ticket", "Ctrl P", imprimirTicketPesagemButton_Click,
                ListaBase.AlinhamentoBotao.Left);
            // After a successful composite selection, its filter replaces _filtro, so Colecao
            // stops resetting the dates. The title is refreshed and the list reloaded in that
            // order.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += delegate
            {
                _filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;

                #region Exibe Filtro Antigo

                this.exibeFiltrosAtivos();

                #endregion

                ListaBaseTela.AtualizaLista();
            };
            ListaBaseTela.ExcluiSelecionado += ListaBaseCancelaSelecionado;
            #endregion

            this.AddChild(ListaBaseTela);

            exibeFiltrosAtivos();
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Printing needs a selected ticket; otherwise a warning naming the logged-in user is shown
        /// and nothing is generated.
        /// </summary>
        private void imprimirTicketPesagemButton_Click(object Sender, RoutedEventArgs E)
        {
            var pesagemSelecionada = ListaBaseTela.GridPesquisa.SelectedItem as frota_pesagem;
            if (pesagemSelecionada == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione uma Pesagem para Imprimir.",
                    CorFundo.Laranja);
                return;
            }
            // Only the ticket number is passed, so the generator works from the code rather than
            // from the grid's entity.
            GeradorTicketPesagem.GerarEspelhoTicketPesagem(pesagemSelecionada.codi_pesagem);
        }

        /// <summary>
        /// Shows a single date when start and end are equal, and otherwise "start a end". The
        /// equality compares full DateTime values, so an end that carries a time of day shows as a
        /// range even on the same date.
        /// </summary>
        private void exibeFiltrosAtivos()
        {
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroPesagem.DataInicialAtual.ToShortDateString();
            var campo = ListaBaseTela.ObterTituloFiltro(1);
            // The first assignment sets the start date, and this line appends the end date when it
            // differs.
            campo.Content = campo.Content + (SelecaoFiltroPesagem.DataInicialAtual == SelecaoFiltroPesagem.DataFinalAtual ?
                "" : " a " + SelecaoFiltroPesagem.DataFinalAtual.ToShortDateString());
        }

        /// <summary>
        /// A soft cancel: stat_exclusao is set and saved only after the user answers Yes. The
        /// record stays in the database, and the grid shows it in dark grey.
        /// </summary>
        private void ListaBaseCancelaSelecionado(object sender, EventArgs e)
        {
            frota_pesagem pesagemSelecionada = ListaBaseTela.ItemSelecionado as frota_pesagem;
            if (System.Windows.MessageBox.Show("Confirma o CANCELAMENTO do Ticket de Pesagem nº "
                + pesagemSelecionada.codi_pesagem + " ?", "Confirmação", System.Windows.MessageBoxButton.YesNo)
                       == System.Windows.MessageBoxResult.Yes)
            {
                pesagemSelecionada.stat_exclusao = true;
                Contexto.SaveChanges();
            }
        }

        /// <summary>
        /// Decides whether one ticket matches the typed search text, returning true for every item
        /// when the text is empty.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            #region Verifica texto vazio
            if (String.IsNullOrEmpty(ListaBaseTela.TextoPesquisa))
                return true;
            #endregion
            // Accents are removed from both the typed text and the searched text. Contains at the
            // end is still case-sensitive, so "abc" does not match "ABC".
            string textoDigitado = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            frota_pesagem pesagem = o as frota_pesagem;

            var campoPesquisado = "";
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0:
                    int codigoPesagem;
                    // When TryParse fails, codigoPesagem is 0, so text that is not a number, and also "0",
                    // falls through to the text search instead of matching a ticket number.
                    int.TryParse(textoDigitado, out codigoPesagem);

                    if (codigoPesagem == 0)
                    {
                        // Entry time, origin, destination, driver name and plate are joined with
                        // underscores into one string, so the text can match any of them.
                        campoPesquisado = pesagem.data_hora_entrada + "_" + pesagem.orig_carga + "_" + pesagem.dest_carga + "_" + pesagem.geral_transportador.nome_transportador + "_" + pesagem.geral_transportador.plac_veiculo;
                    }
                    else
                        return pesagem.codi_pesagem == codigoPesagem;
                    break;

                // The Data, Placa and Motorista indices all search the same combined string rather
                // than only their own field.
                default:
                    campoPesquisado = pesagem.data_hora_entrada + "_" + pesagem.orig_carga + "_" + pesagem.dest_carga + "_" + pesagem.geral_transportador.nome_transportador + "_" + pesagem.geral_transportador.plac_veiculo;
                    break;
            }

            // Substring test on the accent-free combined text, for example "Sao" matches a
            // destination of "São Paulo".
            return TrataString.RemoveAcentos(campoPesquisado).Contains(textoDigitado);
        }

        #endregion
    }
}
