/*
 * Lists archived sales for the logged-in company and filters them by a period and optional client,
 * seller, payment form and access point. The constructor opens a shared context, builds the grid
 * columns from company parameters and system type, and reads Colecao while Filtro is still null.
 * That first read picks a default period and writes it into SelecaoFiltroVenda's shared fields.
 * When the filter window reports success, its predicate is stored in Filtro, the list is refreshed
 * through the filtered branch, and the filter labels are rewritten. AplicaPesquisa is the per-row
 * text search against the chosen search option.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Cash.Utilitarios;
using Ralritor.Cadastro.Produto;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Venda
{
    public class ListaVendasArquivoMorto : UserControl, ILista
    {
        private string Titulo = "Vendas [ARQUIVO MORTO]";

        public static bool AbertaModoLancamento;

        /// <summary>
        /// Static, so each new list replaces the context used by Colecao and exibeFiltrosAtivos; it
        /// must be set before Colecao is read.
        /// </summary>
        public static RalritorEntidades Contexto;
        public static bool UtilizaPetVet = false;
        public Enum PermissaoTela { get { return Permissoes.Ralritor_Movimento_VendaTL; } }

        private ListaBase fmp;
        public ListaBase ListaBaseTela { get => fmp; private set => fmp = value; }

        public IEnumerable<object> Colecao
        {
            get
            {
                var lista = new List<ralritor_venda_arquivo>();
                // With no filter yet, a default period is derived and every other criterion is
                // reset to 0, which the filtered branch treats as "any".
                if (Filtro == null)
                {
                    var dataInicial = DateTime.Today;
                    var dataFinal = DateTime.Today;

                    // Without archived sales for this company, both ends stay at today.
                    if (Contexto.ralritor_venda_arquivo.Any(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
                    {
                        var datas = Contexto.ralritor_venda_arquivo.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Select(q => q.data_venda).Distinct();
                        // Only for companies flagged with this activity does the period start at
                        // the oldest archived date. Otherwise it starts today, and since archived
                        // sales are normally older, the next test usually moves the start to the
                        // newest archived date. For example, if the latest archived sale is ten
                        // days old, the period runs from that day to today.
                        if (Login.AtividadeImobiliariaCompraVenda)
                            dataInicial = datas.Min() ?? DateTime.Today;
                        if (!datas.Any(p => p.Value >= dataInicial))
                            dataInicial = datas.Max() ?? DateTime.Today;
                        dataFinal = datas.Max() ?? DateTime.Today;
                    }

                    SelecaoFiltroVenda.DataInicialAtual = dataInicial;
                    // The end is never earlier than today, so a period ending at the newest
                    // archived date is widened up to today.
                    SelecaoFiltroVenda.DataFinalAtual = dataFinal < DateTime.Today ? DateTime.Today : dataFinal;
                    SelecaoFiltroVenda.ClienteAtual = 0;
                    SelecaoFiltroVenda.VendedorAtual = 0;
                    SelecaoFiltroVenda.FormaPagamentoAtual = 0;
                    SelecaoFiltroVenda.PontoAcessoAtual = 0;

                    // Adding one day and comparing with < keeps every time of day on the final
                    // date: an end of day D covers everything before midnight that starts D+1.
                    var dataFinalComHora = SelecaoFiltroVenda.DataFinalAtual.AddDays(1);
                    lista = new List<ralritor_venda_arquivo>(Contexto.ralritor_venda_arquivo
                    .Where(p => p.data_venda >= SelecaoFiltroVenda.DataInicialAtual
                                && p.data_venda < dataFinalComHora && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                        .OrderByDescending(p => p.data_venda).ThenByDescending(p => p.nume_venda_empresa));
                }
                else
                {
                    // Unlike the default branch, this one reads the period and criteria already
                    // stored in SelecaoFiltroVenda; a zero criterion matches every row.
                    var dataFinalComHora = SelecaoFiltroVenda.DataFinalAtual.AddDays(1);
                    lista = new List<ralritor_venda_arquivo>(Contexto.ralritor_venda_arquivo
                    .Where(p => p.data_venda >= SelecaoFiltroVenda.DataInicialAtual
                                && p.data_venda < dataFinalComHora
                                && (SelecaoFiltroVenda.ClienteAtual == 0 || p.codi_relacionamento_cliente == SelecaoFiltroVenda.ClienteAtual)
                                && (SelecaoFiltroVenda.VendedorAtual == 0 || p.codi_funcionario_vendedor == SelecaoFiltroVenda.VendedorAtual)
                                && (SelecaoFiltroVenda.FormaPagamentoAtual == 0 || p.codi_forma_pagamento == SelecaoFiltroVenda.FormaPagamentoAtual)
                                && (SelecaoFiltroVenda.PontoAcessoAtual == 0 || p.codi_ponto_de_acesso == SelecaoFiltroVenda.PontoAcessoAtual)
                                && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                        .OrderByDescending(p => p.data_venda).ThenByDescending(p => p.nume_venda_empresa));
                }

                // The predicate is applied in memory on top of the database query, so the stored
                // criteria and Filtro must both pass.
                return Filtro != null ? lista.Where<object>(this.Filtro) : lista.ToList<object>();
            }
        }

        public Func<object, bool> Filtro { get => fmq; set => fmq = value; }

        private Func<object, bool> fmq;

        public ListaVendasArquivoMorto()
        {
            // The timeout is in seconds, giving archive queries much longer than the default to
            // finish.
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            Contexto.CommandTimeout = 760;
            UtilizaPetVet =
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, (Titanium.Parametros)66) == "S";

            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Número", new Binding("nume_venda_empresa"), 0.1,
                    AlinhamentoColuna.CENTRO),
                new ColunaTexto("Data", new Binding("data_venda"), 0.15,
                    AlinhamentoColuna.ESQUERDA)
            };
            if (Login.AtividadePostoCombustivel)
                colunas.Add(new ColunaTexto("TickFrent", new Binding("nume_ticket_frentista"), 0.1,
                    AlinhamentoColuna.DIREITA));
            // The Gourmet system narrows the consumer column and widens the observation column,
            // relabelling it as table or ticket; the fractions are relative column widths.
            if (Login.NomeSistema.ToUpper() == "GOURMET")
            {
                colunas.Add(new ColunaTexto("Consumidor/Cliente", new Binding("nome_consumidor"), 0.25,
                    AlinhamentoColuna.ESQUERDA));
                colunas.Add(new ColunaTexto("Mesa/Comanda", new Binding("obse_venda"), 0.5,
                    AlinhamentoColuna.ESQUERDA));
            }
            else
            {
                colunas.Add(new ColunaTexto("Consumidor/Cliente", new Binding("nome_consumidor"), 0.35,
                    AlinhamentoColuna.ESQUERDA));
                colunas.Add(new ColunaTexto("Observação", new Binding("obse_venda"), 0.15,
                    AlinhamentoColuna.ESQUERDA));
            }

            colunas.Add(new ColunaTexto("Forma de Pagamento",
                new Binding("cash_forma_pagamento.desc_forma_pagamento"), 0.2, AlinhamentoColuna.ESQUERDA));

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_NFCE_SN) == "S")
                colunas.Add(new ColunaTexto("NFC-e", new Binding("nume_nfce"), 0.1, AlinhamentoColuna.CENTRO));
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_NFE_SN) == "S")
                colunas.Add(new ColunaTexto("NF-e", new Binding("nume_nfe"), 0.1, AlinhamentoColuna.CENTRO));
            colunas.Add(new ColunaTexto("Valor Bruto", new Binding("valo_bruto")
            {
                StringFormat = "{0:n2}"
            }, 0.13, AlinhamentoColuna.CENTRO));
            colunas.Add(new ColunaTexto("Desconto", new Binding("valo_desconto")
            {
                StringFormat = "{0:n2}"
            }, 0.13, AlinhamentoColuna.CENTRO));
            colunas.Add(new ColunaTexto("Valor Líquido", new Binding("valo_liquido")
            {
                StringFormat = "{0:n2}"
            }, 0.13, AlinhamentoColuna.CENTRO));
            colunas.Add(new ColunaTexto("Status", new Binding("situ_venda")
            {
                Converter = new ConversorSituacaoVenda()
            }, 0.15, AlinhamentoColuna.CENTRO));

            // Colecao is evaluated here with Filtro still null, so the default-period branch runs
            // and seeds SelecaoFiltroVenda before the filter window is used.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheVendaArquivoMorto),
                JanelaPesquisaComposta = new SelecaoFiltroVenda(Contexto, "ARQUIVO-MORTO")
            };
            // The order matters: Filtro must be set before AtualizaLista so the refresh takes the
            // filtered branch, and the labels are written afterwards from the values the window
            // stored.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
            };
            ListaBaseTela.GridPesquisa.LoadingRow += (o, args) =>
            {
                if (args == null) return;
                var venda = args.Row.DataContext as ralritor_venda_arquivo;
                // Cancelled sales (C) show in dark gray, finished ones (F) in black, and any other
                // status in red; a row without a sale also falls through to red, because a null
                // status differs from F.
                args.Row.Foreground = venda != null && venda.situ_venda == "C"
                    ? Brushes.DarkGray
                    : venda?.situ_venda != "F" ? Brushes.Red : Brushes.Black;
            };

            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_venda");
            ListaBaseTela.AdicionaParametroPesquisa("Nº Venda", "nume_venda_empresa", "D");
            ListaBaseTela.AdicionaParametroPesquisa("Consumidor", "nome_consumidor");
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_NFCE_SN) == "S")
                ListaBaseTela.AdicionaParametroPesquisa("Nº NFC-e", "nume_nfce");
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_NFE_SN) == "S")
                ListaBaseTela.AdicionaParametroPesquisa("Nº NF-e", "nume_nfe");
            // Titles are added in label/value pairs, so the value labels sit at odd indexes (1
            // period, 3 client, 5 seller, 7 payment form, 9 access point), which
            // exibeFiltrosAtivos addresses by number.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Cliente", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Vendedor:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Forma Pagamento:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Ponto de Acesso:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.OcultaBotaoRelatorio = ListaBaseTela.OcultaBotaoExcluir = true;

            if (!GerenciadorPermissoes.UsuarioAtualPossui(
                Permissoes.Ralritor_Movimento_Venda_EmiteRelatoriosDeVendasSN,
                (TipoPermissao)49, null, false, false)) ListaBaseTela.OcultaBotaoRelatorio = true;
            AddChild(ListaBaseTela);
        }

        /// <summary>
        /// Rewrites the value labels from the criteria stored by the filter window, printing a
        /// single date when both ends are equal.
        /// </summary>
        private void exibeFiltrosAtivos()
        {
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroVenda.DataInicialAtual.ToShortDateString();
            var label = ListaBaseTela.ObterTituloFiltro(1);
            label.Content += SelecaoFiltroVenda.DataInicialAtual == SelecaoFiltroVenda.DataFinalAtual
                ? ""
                : " a " + SelecaoFiltroVenda.DataFinalAtual.ToShortDateString();
            // First throws if the stored client, seller or payment form code no longer has a
            // matching record.
            ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroVenda.ClienteAtual == 0
                ? "TODOS"
                : Contexto.geral_relacionamento.First(p => p.codi_relacionamento == SelecaoFiltroVenda.ClienteAtual)
                    .nome_razao_social;
            ListaBaseTela.ObterTituloFiltro(5).Content = SelecaoFiltroVenda.VendedorAtual == 0
                ? "TODOS"
                : Contexto.geral_funcionario.First(p => p.codi_funcionario == SelecaoFiltroVenda.VendedorAtual)
                    .nome_funcionario;
            ListaBaseTela.ObterTituloFiltro(7).Content = SelecaoFiltroVenda.FormaPagamentoAtual == 0
                ? "TODAS"
                : Contexto.cash_forma_pagamento
                    .First(p => p.codi_forma_pagamento == SelecaoFiltroVenda.FormaPagamentoAtual)
                    .desc_forma_pagamento;
        }

        /// <summary>
        /// Returns true for every row when the search box is blank; otherwise it builds a text from
        /// the sale and checks whether it contains the accent-stripped search text.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;

            var pesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa, null);
            var venda = o as ralritor_venda_arquivo;

            // The default text joins number, consumer and observation, so a search with no
            // specific option can match any of them.
            var conteudo = venda.nume_venda_empresa + "_" + venda.nome_consumidor + "_" + venda.obse_venda;

            double num;
            // The option is told by its title, as the NFC-e and NF-e entries are there only when
            // their parameters are on; "Data" keeps the combined default text.
            switch ((ListaBaseTela.ParametroPesquisaComboBox.SelectedItem as ComboBoxItem)?.Content as string)
            {
                case "Nº Venda":
                    // For number options the text is narrowed only when the search parses to a
                    // positive number contained in that field. Searching 12 against sale 1203
                    // narrows it to 1203, while non-numeric text keeps the combined default.
                    double.TryParse(pesquisa, out num);
                    if (num > 0 && venda.nume_venda_empresa.ToString().Contains(pesquisa))
                        conteudo = venda.nume_venda_empresa.ToString();
                    break;
                case "Consumidor":
                    conteudo = venda.nome_consumidor;
                    break;
                case "Nº NFC-e":
                    double.TryParse(pesquisa, out num);
                    if (num > 0 && venda.nume_nfce.ToString().Contains(pesquisa))
                        conteudo = venda.nume_nfce.ToString();
                    break;
                case "Nº NF-e":
                    double.TryParse(pesquisa, out num);
                    if (num > 0 && venda.nume_nfe.ToString().Contains(pesquisa))
                        conteudo = venda.nume_nfe.ToString();
                    break;
            }

            // Gross and net values are always appended, so a numeric search can also match a row
            // through its amounts. The joined text is uppercased before the comparison, while the
            // search text is only stripped of accents.
            conteudo = conteudo + "_" + venda.valo_bruto + "_" + venda.valo_liquido;
            return TrataString.RemoveAcentos(conteudo, null).ToUpper().Contains(pesquisa);
        }
    }
}
