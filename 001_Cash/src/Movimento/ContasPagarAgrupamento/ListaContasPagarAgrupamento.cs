/*
 * Shows the current company's payable groupings as a filterable list, newest first, and lets the
 * user delete a grouping that has no payments. The constructor opens a CashEntidades context,
 * defines the grid columns and hands the query, columns and detail/search screen types to a
 * ListaBase. The composite search window returns a filter that narrows the collection, and the
 * period and client it used are written into the filter labels. Deleting a grouping first
 * recalculates each of its payable accounts, then deletes the grouping and saves everything in one
 * SaveChanges call.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Cash.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

#endregion

namespace Cash.Movimento.ContasPagarAgrupamento
{
    public class ListaContasPagarAgrupamento : UserControl, ILista
    {
        #region Variaveis
        private const string Titulo = "Agrupamentos de Contas a Pagar";
        /// <summary>
        /// Created in the constructor and passed to ListaBase; the delete handler looks up accounts
        /// and deduction rows through this context and saves through ListaBaseTela.Contexto.
        /// </summary>
        public CashEntidades Contexto;
        public static DateTime dataInicialAtual;
        public static DateTime dataFinalAtual;
        #endregion

        #region Propriedades

        public Enum PermissaoTela => Permissoes.Cash_Movimento_ContasAPagarTL;

        public ListaBase ListaBaseTela { get; private set; }

        /// <summary>
        /// Filtro is a Func rather than an expression, so Where(Filtro) binds to Enumerable.Where:
        /// the company and ordering run as a database query and the search filter then runs in
        /// memory on the loaded rows.
        /// </summary>
        public IEnumerable<object> Colecao =>
            Filtro == null ? Contexto.cash_conta_pagar_agrupamento.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).OrderByDescending(p => p.data_agrupamento).ThenByDescending(p=>p.codi_conta_pagar_agrupamento) : Contexto.cash_conta_pagar_agrupamento.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).OrderByDescending(p => p.data_agrupamento).ThenByDescending(p => p.codi_conta_pagar_agrupamento).Where(Filtro);

        public Func<object, bool> Filtro { get; set; }
        #endregion

        #region Construtor

        #region Principal
        public ListaContasPagarAgrupamento()
        {
            Contexto = new CashEntidades(Login.ConexaoStringCash);
            // Width arguments are fractions of the grid width, and the Vencimento cell colour
            // comes from the due date together with the open amount through
            // ContasStatusForegroundConverter.
            var colunasGrid = new List<DataGridColumn>
            {
                new ColunaTexto("NºLançto", new Binding("codi_conta_pagar_agrupamento"), 0.1,
                    AlinhamentoColuna.Direita),

                 new ColunaTexto("  Emissão  ", new Binding("data_agrupamento")
                {
                    StringFormat = "{0:d}"
                }, 0.15,
                AlinhamentoColuna.Centro),

                new ColunaTexto("Cliente",
                            new Binding("geral_relacionamento.nome_razao_social"), 0.35,
                            AlinhamentoColuna.Esquerda),

                 new ColunaTexto("Carteira",
                            new Binding("cash_carteira_cobranca.abre_carteira_cobranca"), 0.05,
                            AlinhamentoColuna.Centro),

                 new ColunaComposta("Vencimento", "data_vencimento", 0.15, AlinhamentoColuna.Centro)
                {
                    BindingTexto = new Binding("data_vencimento")
                    {
                        StringFormat = "{0:d}",
                    },
                    BindingFrente = new MultiBinding
                    {
                         Bindings =
                        {
                            new Binding("data_vencimento"),
                            new Binding("valo_aberto"),
                        },
                        Converter = new ContasStatusForegroundConverter(),
                    }
                },

                 new ColunaTexto("Valor Líquido", new Binding("valo_liquido")
                {
                    StringFormat = "{0:n}",
                }, 0.1,
                AlinhamentoColuna.Direita),

                 new ColunaTexto("Valor PAGO", new Binding("valo_liquidado")
                {
                    StringFormat = "{0:n}",
                }, 0.12,
                AlinhamentoColuna.Direita),

                new ColunaTexto("Vlr.A PAGAR", new Binding("valo_aberto")
                {
                    StringFormat = "{0:n}",
                }, 0.12,
                AlinhamentoColuna.Direita),

                  new ColunaTexto("Baixa",
                            new Binding("data_pagamento")
                            {
                                Converter = new ConversorDataNulo()
                            }, 0.15,
                            AlinhamentoColuna.Centro),

                 new ColunaTexto("Status", new Binding("situ_conta"), 0.17,
                AlinhamentoColuna.Centro)
            };

            // Filtro is still null at this point, so ListaBase receives the unfiltered,
            // company-scoped query.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunasGrid)
            {
                TipoTelaDetalhe = typeof(DetalheContasPagarAgrupamento),
                JanelaPesquisaComposta = new SelecaoFiltroContasPagarAgrupamento()
            };

            // After a successful search, the window's filter replaces Filtro, the list is reloaded
            // and the labels show the period and client that were chosen.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (remetente, argumentos) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
            };
            ListaBaseTela.incluirButton.Click += (remetente, argumentos) =>
            {
                ListaBaseTela.AtualizaLista(false);
            };
            ListaBaseTela.AdicionaParametroPesquisa("Nº Agrupamento", "codi_conta_pagar_agrupamento");
            // Each caption is followed by an empty value label; exibeFiltrosAtivos fills indices 1
            // and 3, matching the order in which they are added here.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Cliente:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);

            // Fills the labels at startup from the values currently held by
            // SelecaoFiltroContasPagarAgrupamento, before any search has been run.
            exibeFiltrosAtivos();
        }
        #endregion

        #endregion

        #region Metodos
        private void exibeFiltrosAtivos()
        {
            ListaBaseTela.ObterTituloFiltro(1).Content =
               SelecaoFiltroContasPagarAgrupamento.DataInicialAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(1).Content +=
                SelecaoFiltroContasPagarAgrupamento.DataInicialAtual == SelecaoFiltroContasPagarAgrupamento.DataFinalAtual
                ? ""
                    : " a " + SelecaoFiltroContasPagarAgrupamento.DataFinalAtual.ToShortDateString();

            // First throws InvalidOperationException if the client id stored in the search window
            // has no geral_relacionamento row.
            ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroContasPagarAgrupamento.ClienteAtual == 0
                    ? "TODOS"
                    : Contexto.geral_relacionamento.First(p => p.codi_relacionamento == SelecaoFiltroContasPagarAgrupamento.ClienteAtual)
                        .nome_razao_social;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = SelecaoFiltroContasPagarAgrupamento.ClienteAtual == 0
                ? Brushes.DarkGray
                : Brushes.Green;
        }
        /// <summary>
        /// Runs when ListaBase raises ExcluiSelecionado; a grouping is refused when nothing is
        /// selected or when any amount has already been paid on it.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var selecionado = ListaBaseTela.ItemSelecionado as cash_conta_pagar_agrupamento;

            //VALIDA SE ESTA SELECIONADO ALGUM AGRUPAMENTO
            if (selecionado == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", " +
                                "selecione o Agrupamento que deseja Excluir.",
                                Titanium.Controles.CorFundo.Amarelo);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            //METODO CASO JÁ POSSUIR ALGUM VALOR PAGO
            if (selecionado.valo_liquidado > 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", " +
                               "esse Agrupamento já possui PAGAMENTOS portanto, NÃO PODE SER EXCLUÍDO.",
                                Titanium.Controles.CorFundo.Amarelo);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("o Agrupamento selecionado "))
                return;

            // The items are copied with ToList so that the loop is not iterating the live
            // collection that belongs to the grouping which is deleted afterwards.
            foreach (var contaPagarAgrupamentoItem in selecionado.cash_conta_pagar_agrupamento_item.ToList())
            {
                cash_conta_pagar contaPagarExistente = Contexto.cash_conta_pagar.FirstOrDefault(p => p.codi_conta_pagar == contaPagarAgrupamentoItem.codi_conta_pagar);
                if (contaPagarExistente != null)
                {
                    //EXCLUI CONTA DESCONTO SE EXISTIR
                    var contaPagarDescontoExcluir = contaPagarExistente.cash_conta_pagar_dedu_acres.FirstOrDefault(p => p.tipo_dedu_acres == "S");
                    // Only the first "S" row and the first "U" row are deleted; other rows of
                    // those types are left in place.
                    if (contaPagarDescontoExcluir != null) Contexto.cash_conta_pagar_dedu_acres.DeleteObject(contaPagarDescontoExcluir);

                    //EXCLUI CONTA ACRESCIMO SE EXISTIR
                    var contaPagarAcrescimoExcluir = contaPagarExistente.cash_conta_pagar_dedu_acres.FirstOrDefault(p => p.tipo_dedu_acres == "U");
                    if (contaPagarAcrescimoExcluir != null) Contexto.cash_conta_pagar_dedu_acres.DeleteObject(contaPagarAcrescimoExcluir);

                    // The sums run over the deduction/addition collection as it stands after the
                    // deletions above: A and S add, D and U subtract, M is the fine and J the
                    // interest.
                    var somaAcrescimoMoeda = contaPagarExistente.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "A" || p.tipo_dedu_acres == "S").Sum(p => p.valo_dedu_acres);
                    var somaDescontoMoeda = contaPagarExistente.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "D" || p.tipo_dedu_acres == "U").Sum(p => p.valo_dedu_acres);
                    var somaAcrescimoMulta = contaPagarExistente.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "M").Sum(p => p.valo_dedu_acres);
                    var somaAcrescimoJuros = contaPagarExistente.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "J").Sum(p => p.valo_dedu_acres);
                    // For example, document 1000 + fine 10 + interest 5 + addition 20 - discount
                    // 30 gives a net of 1005.
                    contaPagarExistente.valo_liquido =
                        contaPagarExistente.valo_documento + somaAcrescimoMulta + somaAcrescimoJuros + somaAcrescimoMoeda - somaDescontoMoeda;

                    //Acerta o valor liquidado aqui
                    contaPagarExistente.valo_liquidado = contaPagarExistente.cash_conta_pagar_pagamento.Sum(p => p.valo_pagamento);
                    //Caso o documento ja tenha sido liquidado o valor aberto fica zero.
                    contaPagarExistente.valo_aberto = contaPagarExistente.valo_liquido - contaPagarExistente.valo_liquidado;

                    //ATUALIZA CONTAS  RATEIO
                    var contaRateio = contaPagarExistente.cash_conta_pagar_rateio;
                    var somaRateio = contaRateio.Sum(p => p.valo_rateio);

                    //se alterado o valor líquido e ja existe rateios deverá recalcular os rateios
                    if (contaPagarExistente.valo_liquido != somaRateio && contaRateio.Count() != 0)
                    {
                        var valorRecalcular = contaPagarExistente.valo_liquido - somaRateio;
                        foreach (var rateio in contaRateio)
                        {
                            // Each share grows by the same proportion: with shares 60 and 40 (sum
                            // 100) and net 150, the difference is 50, so 60 becomes 90 and 40
                            // becomes 60.
                            rateio.valo_rateio = rateio.valo_rateio + (rateio.valo_rateio * valorRecalcular / somaRateio);
                        }

                        //ACERTA DIFERENCAS CASO EXISTIR
                        var VlrDif = contaPagarExistente.valo_liquido - contaRateio.Sum(p => p.valo_rateio);
                        if (VlrDif != 0 || VlrDif == null)
                        {
                            // Any amount left over after the proportional scaling is added to the
                            // last apportionment, so the shares sum exactly to the net amount.
                            var lastContaRateio = contaRateio.ElementAt(contaRateio.Count() - 1);
                            lastContaRateio.valo_rateio = lastContaRateio.valo_rateio + VlrDif;
                        }
                    }
                }
            }
            ((CashEntidades)ListaBaseTela.Contexto).cash_conta_pagar_agrupamento.DeleteObject(selecionado);
            ListaBaseTela.Contexto.SaveChanges();
            ListaBaseTela.AtualizaLista(false);
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", " +
                                    "agrupamento excluído com sucesso",
                                    Titanium.Controles.CorFundo.Verde);
        }

        /// <summary>
        /// Predicate for the quick-search box; an empty search text matches every row.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true;

            //remove acentos da string de pesquisa
            var textoPesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            // A non-zero whole number matches only the grouping with that exact number, so "12"
            // finds grouping 12 and not 112.
            var agrupamentoPagar = o as cash_conta_pagar_agrupamento;

            // adc o nr da conta a serconsiderado;
            var texto = agrupamentoPagar.codi_conta_pagar_agrupamento.ToString();

            //Verfiica se foi digitado somente numeros na pesquisa
            int.TryParse(textoPesquisa, out int valor);

            //caso não for numero rec texto de pesquiusa
            if (valor == 0)
            {
                // In text mode the matched string is the group number joined by "_" to the party
                // name without accents, for example "123_ACME LTDA". The match is an upper-cased
                // Contains.
                if (agrupamentoPagar.geral_relacionamento != null)
                    texto += "_" + TrataString.RemoveAcentos(agrupamentoPagar.geral_relacionamento.nome_razao_social);
            }
            else
            {
                //caso for numero somente retorna true caso o numero da pesquisa
                // seja igual ao numero do agrupamento.
                return (valor == agrupamentoPagar.codi_conta_pagar_agrupamento);
            }


            // caso o texto de pesquisa contenha o ponto ou virgula
            // ira considerar como valor e ira alterar o texto do filtro
            if (textoPesquisa.Contains(",") || textoPesquisa.Contains("."))
                texto += "_" + agrupamentoPagar.valo_liquido;

            // Only the row text is upper-cased; the search text is compared as typed once its
            // accents have been removed.
            return texto.ToUpper().Contains(textoPesquisa);
        }
        #endregion
    }
}
