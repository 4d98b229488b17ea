/*
 * Lists equipment service orders in a grid, with a date-range and delivery-status filter and
 * printing for the selected order. When no composite filter is set, the `Colecao` getter picks a
 * default period and the status "A". It stores these in static fields on
 * `SelecaoFiltroOrdemServicoEquipamento`, and the status labels and the query both read those
 * fields. When the filter window reports success, the returned predicate is kept in `Filtro` and
 * the list and labels are refreshed. `AplicaPesquisa` builds one underscore-joined string per
 * order and checks it for the typed search text.
 */
using Ralritor.Movimento.OrdemServicoEquipamento.Relatorios;
using Ralritor.Utilitarios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using MouseKeyboardLibrary;
using Ralritor.Movimento.Venda;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;


namespace Ralritor.Movimento.OrdemServicoEquipamento
{
    public class ListaOrdemServicoEquipamento : UserControl, ILista
    {
        private const string Titulo = "Ordens de Serviços - Equipamentos";
        /// <summary>
        /// Static, so each new instance of this control replaces the context that every instance
        /// and the delete handler work through.
        /// </summary>
        public static RalritorEntidades Contexto;
        public Enum PermissaoTela { get { return Permissoes.Ralritor_Movimento_OrdemServicoEquipamentoTL; } }
        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {                
                // With no composite filter, the defaults are worked out here and written into the
                // filter window's static state, which the query and the labels then read.
                if (Filtro == null)
                {
                    DateTime dataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    DateTime dataFinal = DateTime.Today;
                    // Start defaults to the first day of the current month and end to today, and
                    // both are kept as they are when the table is empty.
                    if (Contexto.ralritor_o_s_equipamento.Any())
                    {
                        // Any undelivered order moves the start back to the oldest undelivered
                        // one. For example, if today is the 20th and the only open order is from
                        // the 5th two months earlier, the period starts on that 5th.
                        if (Contexto.ralritor_o_s_equipamento.Any(p => p.situ_entrega == "A"))
                        {
                            dataInicial = Contexto.ralritor_o_s_equipamento.Where(p => p.situ_entrega == "A").Min(p => p.data_ordem_servico).Value;    
                        }
                        // If no order falls on or after the chosen start, the start jumps to the
                        // newest order date, so the default list is not empty when old data
                        // exists.
                        if (!Contexto.ralritor_o_s_equipamento.Any(p => p.data_ordem_servico >= dataInicial))
                        {
                            dataInicial = Contexto.ralritor_o_s_equipamento.Max(p => p.data_ordem_servico).Value;
                        }
                        dataFinal = Contexto.ralritor_o_s_equipamento.Max(p => p.data_ordem_servico).Value;
                    }
                    SelecaoFiltroOrdemServicoEquipamento.DataInicialAtual = dataInicial;
                    // The end is the newest order date, capped at today, so orders dated in the
                    // future fall outside the default period.
                    SelecaoFiltroOrdemServicoEquipamento.DataFinalAtual = (dataFinal < DateTime.Today) ? dataFinal : DateTime.Today;
                    SelecaoFiltroOrdemServicoEquipamento.SituacaoAtual = "A";
                }
                // The period bounds are inclusive. Status "T" lets every delivery status through;
                // any other value must equal `situ_entrega`.
                var lista = Contexto.ralritor_o_s_equipamento.Where(p => (p.data_ordem_servico >= SelecaoFiltroOrdemServicoEquipamento.DataInicialAtual && p.data_ordem_servico <= SelecaoFiltroOrdemServicoEquipamento.DataFinalAtual) && (SelecaoFiltroOrdemServicoEquipamento.SituacaoAtual == "T" || SelecaoFiltroOrdemServicoEquipamento.SituacaoAtual == (p as ralritor_o_s_equipamento).situ_entrega));

                try
                {
                    // Without a filter the query runs here and a list comes back. With one,
                    // `Where` takes a `Func` and returns a deferred sequence, so the predicate
                    // runs in memory once the caller enumerates it.
                    return Filtro == null ? lista.ToList() : lista.Where(Filtro);
                }
                catch (Exception x)
                {
                    ExcecaoValrazo.mostrarMensagem(null, null, x);
                    // A simulated Escape keypress is sent after the error message, and an empty
                    // list is returned.
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                    return new List<object> { };
                }
            }
        }

        public Func<object, bool> Filtro { get; set; }
        public ListaOrdemServicoEquipamento()
        {            
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            // `CommandTimeout` is in seconds, so queries may run up to eight minutes.
            Contexto.CommandTimeout = 480;
            var colunas = new List<DataGridColumn>
                              {
                                  new ColunaTexto("Nº O.S.", new Binding("codi_o_s_equipamento"), 0.10, AlinhamentoColuna.Direita),
                                  new ColunaTexto("  Data   ", new Binding("data_ordem_servico")
                                                                {
                                                                    StringFormat = "{0:d}"
                                                                }, 0.17),
                                  new ColunaTexto("Hora", new Binding("hora_ordem_servico")
                                                                {
                                                                    StringFormat = "{0:t}"
                                                                }, 0.12),
                                  new ColunaTexto("Cliente", new Binding(".nome_razao_social"){ Path = new PropertyPath("geral_relacionamento.nome_razao_social")}, 0.3, AlinhamentoColuna.Esquerda),
                                  new ColunaTexto("Consumidor", new Binding("nome_consumidor"), 0.3, AlinhamentoColuna.Esquerda),
                                  new ColunaTexto("Equipamento", new Binding("codi_o_s_equipamento"){Converter = new ConversorEquipamentoNomeOs()}, 0.4, AlinhamentoColuna.Esquerda),
                                  new ColunaComposta("Nº Série", "nume_serie_equipamento", 0.2, AlinhamentoColuna.Esquerda)
                                                {
                                                    BindingTexto = new Binding("nume_serie_equipamento"),
                                                    BindingFundo = new MultiBinding()
                                                                   {
                                                                       Bindings =
                                                                       {
                                                                           new Binding("situ_ordem_servico"),
                                                                           new Binding("data_entrega")
                                                                       },
                                                                          Converter = new ConversorBackgroundOS(),
                                                                   }
                                                },
                                  new ColunaTexto("Valor", new Binding("valo_total"){StringFormat = "{0:n}"}, 0.15, AlinhamentoColuna.Direita),
                                  new ColunaTexto("Situação O.S.", new Binding("situ_ordem_servico")
                                                                {
                                                                    Converter = new ConversorStatusOs()
                                                                }, 0.38),
                                  new ColunaTexto("Entrega", new Binding("data_entrega")
                                                                {
                                                                    Converter = new ConversorDataNulo()
                                                                }, 0.17)
                              };
            // Reading `Colecao` here sets the default filter state before `exibeFiltrosAtivos`
            // runs at the end of the constructor, which depends on it.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
                                {
                                    TipoJanelaRelatorio = typeof (RelatorioWindowAsync),
                                    TipoTelaDetalhe = typeof (DetalheOrdemServicoEquipamento),
                                    JanelaPesquisaComposta = new SelecaoFiltroOrdemServicoEquipamento()
                                };
            // A successful filter selection copies the window's predicate into `Filtro`. Because
            // `Filtro` is no longer null, the defaults are skipped on the next reload, and the
            // labels are then refreshed.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
                                                                       {
                                                                           Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                                                                           ListaBaseTela.AtualizaLista(false);
                                                                           exibeFiltrosAtivos();
                                                                       };
            // The order of these search parameters fixes the combo box indices that the switch in
            // `AplicaPesquisa` relies on: 0 is the order number and 4 is the equipment.
            ListaBaseTela.AdicionaParametroPesquisa("Nº da O.S.", "codi_ordem_servico");
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_ordem_servico");
            ListaBaseTela.AdicionaParametroPesquisa("Cliente", "geral_relacionamento.nome_razao_social");
            ListaBaseTela.AdicionaParametroPesquisa("Consumidor", "nome_consumidor");
            ListaBaseTela.AdicionaParametroPesquisa("Equipamento", "nome_marca_equipamento");
            // Filter labels 0 and 2 are fixed captions. Labels 1 and 3 are blank placeholders that
            // `exibeFiltrosAtivos` fills with the status and the period.
            ListaBaseTela.AdicionaNovoTituloFiltro("SITUAÇÃO:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoBotaoOperacao("Ticket da O.S.", "Ctrl T", TicketOSButton_Click);
            ListaBaseTela.AdicionaNovoBotaoOperacao("Espelho da O.S.", "Ctrl P", EspelhoOSButton_Click);
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
            exibeFiltrosAtivos();
        }

        /// <summary>
        /// Writes the current status and period into label slots 1 and 3, so it must run after
        /// those four labels exist.
        /// </summary>
        private void exibeFiltrosAtivos()
        {
            string tituloSituacao = "TODAS";
            // Any status other than "A" or "E", including "T", is shown as "TODAS".
            switch (SelecaoFiltroOrdemServicoEquipamento.SituacaoAtual)
            {
                case ("A"):
                    tituloSituacao = "A ENTREGAR";
                    break;
                case ("E"):
                    tituloSituacao = "ENTREGUES";
                    break;
            }
            ListaBaseTela.ObterTituloFiltro(1).Content = tituloSituacao;
            ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroOrdemServicoEquipamento.DataInicialAtual.ToShortDateString();
            // A single-day period shows one date; otherwise it shows "start a end".
            ListaBaseTela.ObterTituloFiltro(3).Content += (SelecaoFiltroOrdemServicoEquipamento.DataInicialAtual == SelecaoFiltroOrdemServicoEquipamento.DataFinalAtual) ? "" : " a " + SelecaoFiltroOrdemServicoEquipamento.DataFinalAtual.ToShortDateString();
        }

        /// <summary>
        /// Deletes the selected order after the user confirms it, and saves at once through the
        /// list's own context.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var ordem = (ralritor_o_s_equipamento)ListaBaseTela.ItemSelecionado;
            // Declining the confirmation returns before anything is deleted.
            if (!MensagemAlerta.ConfirmaExclusao("a O.S. nº " + ordem.codi_o_s_equipamento)) return;
            (ListaBaseTela.Contexto as RalritorEntidades).ralritor_o_s_equipamento.DeleteObject((ralritor_o_s_equipamento)ListaBaseTela.ItemSelecionado);
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Ordem de Serviço excluída com sucesso", CorFundo.Aviso);
        }

        private void TicketOSButton_Click(object sender, EventArgs e)
        {
            // Two guards run before printing: an empty grid, then no selected order, each with its
            // own message.
            if (ListaBaseTela.GridPesquisa.Items.Count == 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem lançamentos para imprimir.", CorFundo.Alerta); return;
            }
            var itemSelecionado = ListaBaseTela.GridPesquisa.SelectedItem as ralritor_o_s_equipamento;
            if (itemSelecionado == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione a O.S. que deseja imprimir.", CorFundo.Alerta); return;
            }

            // Builds the 80 mm ticket layout from a local data source that holds only the selected
            // order.
            var relatorio = new RelatorioBase("Ticket de O.S.", "", new EspelhoOrdemServicoEquipamento80mm(), false) { FonteDeDadosLocal = true };
            var listaTmp = new List<OrdemServicoEquipamentoItem> { new OrdemServicoEquipamentoItem(itemSelecionado) };
            relatorio.ClasseRelatorio.SetDataSource(listaTmp);
            // The footer text comes from the company's ticket-footer parameter.
            relatorio.DefineParametro("msgRodape", Login.EmpresaRegistrada.ObterParametro(Parametros.E_MENSAGEM_RODAPE_TICKET_VENDA));

            //Imprime o Relatório
            new Report(relatorio, true, false, "", false, "", 1);
        }       

        private void EspelhoOSButton_Click(object sender, EventArgs e)
        {
            if (ListaBaseTela.GridPesquisa.Items.Count == 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem lançamentos para imprimir.", CorFundo.Alerta); return;
            }
            var itemSelecionado = ListaBaseTela.GridPesquisa.SelectedItem as ralritor_o_s_equipamento;
            if (itemSelecionado == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione a O.S. que deseja imprimir.", CorFundo.Alerta); return;
            }
            var relatorio = new RelatorioBase("Espelho de O.S.", "", new EspelhoOrdemServicoEquipamento(), false) { FonteDeDadosLocal = true };
            // The same order is added twice, so the full layout receives two identical records.
            var listaTmp = new List<OrdemServicoEquipamentoItem> { new OrdemServicoEquipamentoItem(itemSelecionado), new OrdemServicoEquipamentoItem(itemSelecionado) };
            relatorio.ClasseRelatorio.SetDataSource(listaTmp);
            relatorio.DefineParametro("msgRodape", Login.EmpresaRegistrada.ObterParametro(Parametros.E_MENSAGEM_RODAPE_TICKET_VENDA));

            new Report(relatorio, true, false, "", false, "", 1);
        }

        /// <summary>
        /// Row predicate for the quick search box. It returns true for a blank search, and
        /// otherwise checks whether the order's combined text contains the typed text with accents
        /// removed.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;
            var itemAtual = o as ralritor_o_s_equipamento;
            var textoPesquisa = ListaBaseTela.TextoPesquisa.RemoveAcentos();
            
            // The default search text joins the code, client name (when a client is linked),
            // consumer, brand, model/colour and serial with underscores. This text is kept for the
            // Cliente and Consumidor options.
            var buscaTexto = itemAtual.codi_o_s_equipamento + ((itemAtual.geral_relacionamento == null) ? "" : "_" + itemAtual.geral_relacionamento.nome_razao_social) + "_" + itemAtual.nome_consumidor + "_" + itemAtual.nome_marca_equipamento + "_" + itemAtual.mode_cor_equipamento + "_" + itemAtual.nume_serie_equipamento;

            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0: //N° da O.S.
                    int codigoId;
                    // A failed parse leaves 0, so input that is not a number and an input of "0"
                    // both take the broader search that includes the date.
                    Int32.TryParse(textoPesquisa, out codigoId);
                    if (codigoId == 0)
                    {
                        // A nonzero number narrows the text to the code, plus the total added
                        // below. For example, searching "15" still matches order 150, or an order
                        // whose total contains "15".
                        buscaTexto += "_" + itemAtual.data_ordem_servico;
                    }
                    else buscaTexto = itemAtual.codi_o_s_equipamento.ToString();
                    break;
                case 1:  //Data
                    buscaTexto = itemAtual.data_ordem_servico.ToString();
                    DateTime textoData;
                    DateTime.TryParse(textoPesquisa, out textoData);
                    // A failed parse leaves `DateTime.MinValue`, and then the client and code are
                    // added so non-date text can still match.
                    if (textoData == DateTime.MinValue)
                    {
                        buscaTexto += (itemAtual.geral_relacionamento == null) ? "" : "_" + itemAtual.geral_relacionamento.nome_razao_social;
                        buscaTexto += "_" + itemAtual.codi_o_s_equipamento;
                    }
                    break;
                case 2:  //Cliente
                    break;
                case 3:  //Consumidor
                    break;
                case 4:  //Equipamento
                    // The equipment option searches only the brand and serial number, plus the
                    // total.
                    buscaTexto = itemAtual.nome_marca_equipamento;
                    buscaTexto += "_" + itemAtual.nume_serie_equipamento;
                    break;
            }
            // The total is added in every case, so matching on the value works under any search
            // option.
            buscaTexto += "_" + itemAtual.valo_total;
            // Accents are removed from both sides, and the text is upper-cased as the search box is.
            return buscaTexto.RemoveAcentos().ToUpper().Contains(textoPesquisa);
        }        
    }
}
