/*
 * Lists the logged-in company's delivery manifests in a ListaBase grid, with a detail screen, a
 * report window and a composite filter window attached. Colecao supplies the rows. While no Filtro
 * is set, it first widens the period to cover the company's manifests and stores it in the static
 * DataInicialAtual and DataFinalAtual of SelecaoFiltroRomaneioDeEntrega, which both the query and
 * exibeFiltrosAtivos read. When the filter window succeeds, its predicate becomes Filtro, the list
 * refreshes and the period label is rewritten. Deleting a manifest changes its status to "X" and
 * appends to its log rather than removing the row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.RomaneioDeEntrega
{
    public sealed class ListaRomaneioDeEntrega : UserControl, ILista
    {
        private const string Titulo = "Romaneios de Entregas";
        public RalritorEntidades Contexto;
        public Enum PermissaoTela => Permissoes.Ralritor_Movimento_RomaneioDeEntregaTL;

        public ListaBase ListaBaseTela { get; private set; }
        public Func<object, bool> Filtro { get; set; }

        public ListaRomaneioDeEntrega()
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            // The two columns bound to "." hand the whole manifest entity to their converters,
            // which derive the item count and the total value from it.
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Número", new Binding("codi_romaneio_entrega"), 0.10, AlinhamentoColuna.Right),
                new ColunaTexto("Data", new Binding("data_romaneio") {StringFormat = "{0:d}"}, 0.12, alinhamento: AlinhamentoColuna.Left),
                new ColunaTexto("Título / Identificação", new Binding("iden_romaneio"), 0.40, alinhamento: AlinhamentoColuna.Left),
                new ColunaTexto("Qtde.Itens", new Binding(".") {Converter = new Utilitarios.ConversorTotalItensRomaneioEntrega(), StringFormat = "{0:n0}"}, 0.10, AlinhamentoColuna.Center),
                new ColunaTexto("Valor Total", new Binding(".") {Converter = new Utilitarios.ConversorTotalValorRomaneioEntrega(), StringFormat = "{0:n2}"}, 0.10, AlinhamentoColuna.Right),
                new ColunaTexto("status", new Binding("situ_romaneio") {Converter = new ConversorStatusPedidoERomaneio()}, 0.15, AlinhamentoColuna.Right)
            };

            // Passing Colecao runs its getter now, while Filtro is still null, so the default
            // period is stored before exibeFiltrosAtivos runs at the end of the constructor.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheRomaneioDeEntrega),
                JanelaPesquisaComposta = new SelecaoFiltroRomaneioDeEntrega()
            };

            // Filtro is assigned before the refresh so that a later read of Colecao takes the
            // filtered branch and keeps the period chosen in the window instead of recomputing the
            // default.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (sender, args) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
            };

            ListaBaseTela.AdicionaParametroPesquisa("Nº Romaneio", "codi_romaneio");
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, System.Windows.Media.Brushes.Black);
            // This empty title is the slot that exibeFiltrosAtivos fills through
            // ObterTituloFiltro(1).
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.DarkMagenta);

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);

            ListaBaseTela.OcultaBotaoFiltrar = false;
            exibeFiltrosAtivos();
        }

        /// <summary>
        /// Writes the start date, then " a " and the end date only when the two differ, so a
        /// single-day period shows one date.
        /// </summary>
        private void exibeFiltrosAtivos()
        {
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroRomaneioDeEntrega.DataInicialAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(1).Content += SelecaoFiltroRomaneioDeEntrega.DataInicialAtual == SelecaoFiltroRomaneioDeEntrega.DataFinalAtual
                ? ""
                : " a " + SelecaoFiltroRomaneioDeEntrega.DataFinalAtual.ToShortDateString();
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var pedido = (ralritor_romaneio_entrega) ListaBaseTela.ItemSelecionado;

            if (pedido == null)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, selecione o Romaneio que deseja Excluir.", CorFundo.Vermelho);

                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            // Nothing changes unless the user confirms.
            if (!MensagemAlerta.ConfirmaExclusao("o Romaneio" + pedido.codi_romaneio_entrega))
                return;

            // The entity came from Contexto through Colecao, so SaveChanges on that same context
            // persists the status and the log line. The log is cut to 150 characters, so older
            // text beyond that limit is lost.
            pedido.situ_romaneio = "X";
            pedido.regi_log = TrataString.Trunca(pedido.regi_log + "| " + DateTime.Now.ToShortDateString() + " Exclusão Manual - " + Login.UsuarioRegistrado.nome_usuario, 150);
            Contexto.SaveChanges();

            MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Orçamento excluído com sucesso", CorFundo.Verde);
        }

        public bool AplicaPesquisa(object o)
        {
            // An empty or blank search box lets every row through.
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;

            var pedido = o as ralritor_romaneio_entrega;

            string busca = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            // Matches against "number_identification" with accents removed on both sides and
            // upper-cased as the search box is.
            var pesquisa = pedido.codi_romaneio_entrega.ToString();
            // For example, number 57 with identification "Rota Sul" gives "57_ROTA SUL", which the
            // search "57" matches.
            pesquisa += "_" + pedido.iden_romaneio;

            pesquisa = TrataString.RemoveAcentos(pesquisa).ToUpper();

            return pesquisa.Contains(busca);
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                if (Filtro == null)
                {
                    // Default period: the first day of the current month through today, kept when
                    // the company has no manifests.
                    var primeiroDia = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    var ultimoDia = DateTime.Today;

                    // The Any check keeps Min and Max from running on an empty set for this
                    // company.
                    if (Contexto.ralritor_romaneio_entrega.Any(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
                    {
                        primeiroDia = (DateTime) Contexto.ralritor_romaneio_entrega.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Min(p => p.data_romaneio);
                        ultimoDia = Contexto.ralritor_romaneio_entrega.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Max(p => p.data_romaneio) ?? DateTime.Today;
                    }

                    SelecaoFiltroRomaneioDeEntrega.DataInicialAtual = primeiroDia;
                    // The end date is never earlier than today. If the latest manifest is ten days
                    // old, the period still ends today.
                    SelecaoFiltroRomaneioDeEntrega.DataFinalAtual = ultimoDia < DateTime.Today ? DateTime.Today : ultimoDia;
                }

                var lista = Contexto.ralritor_romaneio_entrega
                                        .Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa &&
                                                    p.data_romaneio >= SelecaoFiltroRomaneioDeEntrega.DataInicialAtual &&
                                                    p.data_romaneio <= SelecaoFiltroRomaneioDeEntrega.DataFinalAtual &&
                                                    (p.situ_romaneio == ComboBoxItens.SituacaoRomaneios.Aberto || p.situ_romaneio == ComboBoxItens.SituacaoRomaneios.Fechado)
                                              )
                                        .OrderByDescending(p => p.data_romaneio)
                                        .ThenByDescending(p => p.codi_romaneio_entrega);

                // Filtro is a Func, not an expression, so this Where runs in memory on the query
                // results and is deferred until enumeration. The unfiltered branch is materialized
                // right away.
                return Filtro != null ? lista.Where(Filtro) : lista.ToList();
            }
        }
    }
}
