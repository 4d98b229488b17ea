/*
 * Lists the logged company's transfers in a ListaBase grid and puts reversal in place of delete.
 * The date range lives in static fields of SelecaoFiltroTransferencia, so it is shared state.
 * Colecao reads those fields to build the query, and exibeFiltrosAtivos shows them in the header.
 * The constructor wires the columns, the filter dialog, row colouring and the buttons. A reversal
 * builds a mirrored transfer with its account or daily-cash entries inside one database
 * transaction. It saves twice: first to obtain the new code, then to store document numbers and
 * links.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Titanium;
using System.Collections.Generic;
using System.Windows.Media;
using Titanium.Utilitarios;
using Titanium.Controles;
using Cash.Utilitarios;
using System.Windows.Data;

namespace Cash.Movimento.TransferenciaFinanceira
{
    public sealed class ListaTransferenciaFinanceira : UserControl, ILista
    {
        private const string Titulo = "Transferências Financeiras";
        public CashEntidades Contexto;
        private ListaBase listaBaseTela;
        /// <summary>
        /// Stays null until the filter dialog succeeds. From then on Colecao applies it in memory
        /// instead of resetting the default dates.
        /// </summary>
        private Func<object, bool> filtro;

        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Cash_Movimento_ContaCorrenteTL;
            }
        }

        public ListaBase ListaBaseTela { get => listaBaseTela; private set => listaBaseTela = value; }
        public Func<object, bool> Filtro { get => filtro; set => filtro = value; }

        public IEnumerable<object> Colecao
        {
            get
            {
                // With no filter chosen, the range is reset to the last five days through today on
                // every read. It is then widened so the list is not empty when movements exist.
                if (Filtro == null)
                {
                    SelecaoFiltroTransferencia.DataInicialAtual = DateTime.Today.AddDays(-5);
                    SelecaoFiltroTransferencia.DataFinalAtual = DateTime.Today;

                    //if fora dos default, ajusto
                    List<DateTime?> datas = Contexto.cash_conta_corrente_transferencia.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Select(p => p.data_movimento).ToList();
                    // Runs when no movement falls on or after the start date. The start then moves
                    // to the latest date if there are more than 100 movements, else to the
                    // earliest. Example: start on the 5th, 30 movements all before it, so the
                    // start becomes the earliest one. The end stays today, so the range grows
                    // backwards.
                    if (datas.Any() && !datas.Any(p => p.Value >= SelecaoFiltroTransferencia.DataInicialAtual))
                        SelecaoFiltroTransferencia.DataInicialAtual = datas.Count > 100 ? datas.Max(p => p.Value) : datas.Min(p => p.Value);

                    // The end date is today at midnight, so any movement dated today or later
                    // moves the end to the latest movement date. Future-dated transfers then stay
                    // visible.
                    if (datas.Any(p => p.Value >= SelecaoFiltroTransferencia.DataFinalAtual))
                        SelecaoFiltroTransferencia.DataFinalAtual = datas.Max(p => p.Value);
                }


                // Without this permission, only transfers whose responsible-user text starts with
                // the current user's code are shown.
                bool visualizaTodosLancamentos = GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Cash_Movimento_TransferenciaFinanceiraVisualizaLancamentosOutrosUsuariosSN);
                // The code is padded to three digits, e.g. 7 becomes "007", to match the prefix of
                // usua_responsavel.
                string codigoUsuarioStr = Login.UsuarioRegistrado.codi_usuario.ToString().PadLeft(3, '0');
                // An exclusive upper bound of the next midnight keeps entries with a time of day
                // on the final date. Example: end on the 10th gives fewer than the 11th at 00:00.
                var diaAposFinal = SelecaoFiltroTransferencia.DataFinalAtual.Date.AddDays(1);


                var dados = Contexto.cash_conta_corrente_transferencia.
                    Where(p => (visualizaTodosLancamentos || p.usua_responsavel.StartsWith(codigoUsuarioStr))
                    && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                    && p.data_movimento >= SelecaoFiltroTransferencia.DataInicialAtual
                    && p.data_movimento < diaAposFinal).
                    OrderByDescending(p => p.data_movimento).
                    ThenByDescending(p => p.codi_conta_corrente_transferencia);

                // With a filter, the ordered query is read and then filtered as objects in memory.
                // Without one, it is materialised into a list.
                return Filtro != null ? dados.Where(Filtro) : dados.ToList();
            }
        }

        public ListaTransferenciaFinanceira()
        {
            Contexto = new CashEntidades(Login.ConexaoStringCash);

            var listaColunas = new List<DataGridColumn>{
                new ColunaTexto("Código", new Binding("codi_conta_corrente_transferencia"), 0.05, AlinhamentoColuna.Right),
                new ColunaTexto("Data", new Binding("data_movimento") { StringFormat = "{0:d}" }, 0.07, AlinhamentoColuna.Center),
                new ColunaTexto("Conta de Origem", new Binding("cash_banco_caixa_origem") { Converter = new ConversorBancoCaixaNome() }, 0.15, AlinhamentoColuna.Left),
                new ColunaTexto("Conta de Destino", new Binding(".") { Converter = new ConversorDestinoTransferencia() }, 0.15, AlinhamentoColuna.Left),
                new ColunaTexto("Histórico", new Binding("hist_movimento"), 0.25, AlinhamentoColuna.Left),
                new ColunaTexto("Valor", new Binding("valo_movimento") { StringFormat = "{0:n}" }, 0.07, AlinhamentoColuna.Right),
            };

            // Colecao is read here once, with Filtro still null, so building the screen also
            // resets the shared dates to their defaults.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, listaColunas)
            {
                TipoTelaDetalhe = typeof(DetalheTransferenciaFinanceira),
                JanelaPesquisaComposta = new SelecaoFiltroTransferencia()
            };

            // After a successful filter selection, the dialog's predicate is stored, the list is
            // reloaded through Colecao, and the header labels are rewritten.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += delegate
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;

                ListaBaseTela.AtualizaLista();
                exibeFiltrosAtivos();
            };

            ListaBaseTela.GridPesquisa.LoadingRow += delegate (object o, DataGridRowEventArgs args)
            {
                if (args == null) return;
                cash_conta_corrente_transferencia transferencia;
                transferencia = args.Row.DataContext as cash_conta_corrente_transferencia;
                // Rows that are a reversal, or that have been reversed, are drawn dark grey. All
                // others are black.
                args.Row.Foreground = (transferencia != null && ((transferencia.codi_conta_corrente_transferencia_estornado > 0 || transferencia.codi_conta_corrente_transferencia_estorno > 0))) ? Brushes.DarkGray : Brushes.Black;
            };

            ListaBaseTela.AdicionaNovoBotaoOperacao("Imprime CTF-Controle", "CTRL T", CTFButton_Click, ListaBase.AlinhamentoBotao.Right);
            ListaBaseTela.AdicionaParametroPesquisa("Nº Transferência");
            ListaBaseTela.AdicionaParametroPesquisa("Data da Transferência", "data_movimento", "A");
            ListaBaseTela.relatorioButton.Visibility = Visibility.Collapsed;

            // Four header labels are added in order. Indexes 1 and 3 are the value labels that
            // exibeFiltrosAtivos fills, so this order must be kept.
            ListaBaseTela.AdicionaNovoTituloFiltro("Conta:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro(string.Empty, null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Emissão:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro(string.Empty, null, Brushes.DarkMagenta);

            // The base delete action is redirected to reversal, and its button is renamed to
            // match.
            ListaBaseTela.ExcluiSelecionado += ListaBaseEstornaSelecionado;
            ListaBaseTela.excluirButton.Titulo = "Estornar";
            ListaBaseTela.relatorioButton.Visibility = Visibility.Collapsed;

            AddChild(ListaBaseTela);
            exibeFiltrosAtivos();

            //delete itens criados acidentalmente
            var temp = ListaBaseTela.GridPesquisa.Items.Cast<cash_conta_corrente_transferencia>().Where(p => p.tipo_origem == null);
            // Each item with no origin type is deleted and saved one at a time, so the deletes
            // that succeed before a failure stay saved.
            foreach (cash_conta_corrente_transferencia item in temp)
            {
                Contexto.cash_conta_corrente_transferencia.DeleteObject(item);
                Contexto.SaveChanges();
            }
        }

        private void exibeFiltrosAtivos()
        {
            // The account label is always "TODAS"; no account filter is reflected here.
            ListaBaseTela.ObterTituloFiltro(1).Content = "TODAS";
            ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroTransferencia.DataInicialAtual.ToShortDateString();
            // A single date is shown when start and end are equal. Otherwise " a " and the end
            // date are appended.
            ListaBaseTela.ObterTituloFiltro(3).Content += SelecaoFiltroTransferencia.DataInicialAtual == SelecaoFiltroTransferencia.DataFinalAtual ? "" : " a " + SelecaoFiltroTransferencia.DataFinalAtual.ToShortDateString();
        }

        /// <summary>
        /// Refuses reversal if nothing is selected, if the item was already reversed, if it is
        /// itself a reversal, or if its destination type is "H". After confirmation, it builds the
        /// reversal and its entries and saves all of it in one transaction.
        /// </summary>
        private void ListaBaseEstornaSelecionado(object sender, EventArgs e)
        {
            System.Data.Common.DbTransaction transacao = null;
            try
            {
                var itemAtual = (cash_conta_corrente_transferencia)ListaBaseTela.GridPesquisa.SelectedItem;
                if (itemAtual == null)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione a Transferência para Estornar.", CorFundo.Vermelho);
                    return;
                }

                // A transfer counts as reversed when another transfer points to it through
                // codi_conta_corrente_transferencia_estornado. The message shows that transfer's
                // code.
                var estorno = Contexto.cash_conta_corrente_transferencia.FirstOrDefault(p => p.codi_conta_corrente_transferencia_estornado == itemAtual.codi_conta_corrente_transferencia);
                if (estorno != null)
                {
                    var idEstorno = estorno.codi_conta_corrente_transferencia;
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Transferência selecionada JÁ FOI ESTORNADA. Código do estorno: " + idEstorno + ".", CorFundo.Laranja);
                    return;
                }
                
                // A positive value here means the item is itself a reversal, and a reversal cannot
                // be reversed again.
                if (itemAtual.codi_conta_corrente_transferencia_estornado > 0)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Transferência selecionada JÁ É ESTORNO de outra Transferência e por sua vez não pode ser estornada.", CorFundo.Laranja);
                    return;
                }

                if(itemAtual.tipo_destino == "H")
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", NÃO é possível estornar Transferência para CHEQUE RECEBIDO.\nfaça os lançamentos de ajuste MANUALMENTE.", CorFundo.LaranjaEscuro);
                    return;
                }

                if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Confirma o ESTORNO da Transferência nº " + itemAtual.codi_conta_corrente_transferencia, CorFundo.Vermelho) == BotaoSelecao.Nao)
                    return;


                var obs = "ESTORNO TRANSF." + itemAtual.codi_conta_corrente_transferencia + " " + itemAtual.hist_movimento;

                var transferenciaEstorno =
                   GerenciadorObjetos.ClonarEntidade<cash_conta_corrente_transferencia>(Contexto, itemAtual, false);
                transferenciaEstorno.codi_caixa_diario_origem = null;
                transferenciaEstorno.codi_caixa_diario_destino = null;
                transferenciaEstorno.codi_conta_corrente_origem = null;
                transferenciaEstorno.codi_conta_corrente_destino = null;

                // Origin and destination types and accounts are swapped so the money flows back.
                // The original movement date is kept.
                transferenciaEstorno.tipo_destino = itemAtual.tipo_origem;
                transferenciaEstorno.tipo_origem = itemAtual.tipo_destino;
                transferenciaEstorno.codi_banco_caixa_origem = itemAtual.codi_banco_caixa_destino;
                transferenciaEstorno.codi_banco_caixa_destino = itemAtual.codi_banco_caixa_origem;
                transferenciaEstorno.data_movimento = itemAtual.data_movimento;
                // The history is prefixed with the original transfer's number and cut to 150
                // characters.
                transferenciaEstorno.hist_movimento = TrataString.Trunca(obs, 150);
                transferenciaEstorno.codi_cheque_proprio_origem = null;
                
                // The whole table is loaded to guess the next code as the last record's code plus
                // one. It only feeds provisional document numbers, which are replaced after the
                // first save.
                var transferenciaMax = Contexto.cash_conta_corrente_transferencia.ToList().LastOrDefault();
                var codigo = transferenciaMax != null ? transferenciaMax.codi_conta_corrente_transferencia + 1 : 1;

                // The daily-cash reversals below are saved at once, so the transaction starts
                // here to take them in as well.
                Contexto.Connection.Open();
                transacao = Contexto.Connection.BeginTransaction();

                //gero lançamentos se origem e destino forem C
                //CC
                cash_conta_corrente ccOrigem = null;
                cash_conta_corrente ccDestino = null;

                // For an account origin, a debit entry is created. Its counterparty name is the
                // other side's account, padded and cut to exactly 45 characters.
                if (transferenciaEstorno.tipo_origem == "C")
                {
                    ccOrigem = new cash_conta_corrente();
                    ccOrigem.tipo_movimento = "D";
                        ccOrigem.data_movimento = transferenciaEstorno.data_movimento;
                        ccOrigem.codi_banco_caixa = transferenciaEstorno.codi_banco_caixa_origem;
                        ccOrigem.tipo_origem_favorecido = "T";
                        ccOrigem.tipo_conta_origem = "T";
                        var bancoCaixaOrigem = Contexto.cash_banco_caixa.First(p => p.codi_banco_caixa == transferenciaEstorno.codi_banco_caixa_destino);
                        var codigoReduzido = bancoCaixaOrigem.nume_codigo_reduzido;
                        ccOrigem.nome_origem_favorecido = ("DESTINO " + codigoReduzido + (string.IsNullOrWhiteSpace(codigoReduzido) ? "" : ". ") + bancoCaixaOrigem.nome_banco_caixa).PadRight(45).Substring(0, 45);
                        ccOrigem.valo_movimento = transferenciaEstorno.valo_movimento;
                        ccOrigem.codi_empresa = (short)transferenciaEstorno.codi_empresa;
                        ccOrigem.hist_movimento = transferenciaEstorno.hist_movimento;
                        ccOrigem.nume_documento = "TRANSF." + codigo.ToString();
                        transferenciaEstorno.cash_conta_corrente_origem = ccOrigem;
                }
                else if (transferenciaEstorno.tipo_origem == "D")
                {
                    // For a daily-cash origin, the original destination's cash entry is reversed
                    // by GeraEstorno. The resulting entry is looked up by its reversed-entry code
                    // and attached as this side's cash entry.
                    CaixaDiario.GerenciadorCaixaDiario.GeraEstorno(Contexto, itemAtual.cash_caixa_diario_destino);
                    var itemEstorno = Contexto.cash_caixa_diario.FirstOrDefault(p => p.codi_caixa_diario_estornado == itemAtual.cash_caixa_diario_destino.codi_caixa_diario);
                    if (itemEstorno != null)
                    {
                        transferenciaEstorno.cash_caixa_diario_origem = itemEstorno;
                        transferenciaEstorno.cash_caixa_diario_origem.nume_documento = "TRANSF." + codigo.ToString();
                    }
                }                

                //CCDestino
                if (transferenciaEstorno.tipo_destino == "C")
                {
                    // The mirrored credit entry on the destination account. It names the origin
                    // account and follows the same 45-character rule.
                    ccDestino = new cash_conta_corrente();
                    ccDestino.tipo_movimento = "C";
                        ccDestino.data_movimento = transferenciaEstorno.data_movimento;
                        ccDestino.codi_banco_caixa = transferenciaEstorno.codi_banco_caixa_destino;
                        ccDestino.tipo_origem_favorecido = "T";
                        ccDestino.tipo_conta_origem = "T";
                        var bancoCaixaOrigem = Contexto.cash_banco_caixa.First(p => p.codi_banco_caixa == transferenciaEstorno.codi_banco_caixa_origem);
                        var codigoReduzido = bancoCaixaOrigem.nume_codigo_reduzido;
                        ccDestino.nome_origem_favorecido = ("ORIGEM " + codigoReduzido + (string.IsNullOrWhiteSpace(codigoReduzido) ? "" : ". ") + bancoCaixaOrigem.nome_banco_caixa).PadRight(45).Substring(0, 45);
                        ccDestino.valo_movimento = transferenciaEstorno.valo_movimento;
                        ccDestino.codi_empresa = (short)transferenciaEstorno.codi_empresa;
                        ccDestino.hist_movimento = transferenciaEstorno.hist_movimento;
                        ccDestino.nume_documento = "TRANSF" + (codigo).ToString();
                        transferenciaEstorno.cash_conta_corrente_destino = ccDestino;
                }
                else if (transferenciaEstorno.tipo_destino == "D")
                {
                    // The original origin's cash entry is reversed, and that reversal becomes the
                    // destination side of the new transfer.
                    CaixaDiario.GerenciadorCaixaDiario.GeraEstorno(Contexto, itemAtual.cash_caixa_diario_origem);
                    var itemEstorno = Contexto.cash_caixa_diario.FirstOrDefault(p => p.codi_caixa_diario_estornado == itemAtual.cash_caixa_diario_origem.codi_caixa_diario);
                    if (itemEstorno != null)
                    {
                        transferenciaEstorno.cash_caixa_diario_destino = itemEstorno;
                        transferenciaEstorno.cash_caixa_diario_destino.nume_documento = "TRANSF." + codigo.ToString();
                    }
                }

                // The back link is set before the first save. That save assigns the reversal its
                // real code, which is read next.
                transferenciaEstorno.codi_conta_corrente_transferencia_estornado = itemAtual.codi_conta_corrente_transferencia;
                Contexto.cash_conta_corrente_transferencia.AddObject(transferenciaEstorno);
                Contexto.SaveChanges();

                // The original gets a forward link to its reversal, so later attempts are refused
                // and the row is greyed.
                itemAtual.codi_conta_corrente_transferencia_estorno = transferenciaEstorno.codi_conta_corrente_transferencia;

                if (transferenciaEstorno.cash_conta_corrente_origem != null)
                {
                    // Document numbers are rewritten from the real saved code, replacing the
                    // provisional guess.
                    transferenciaEstorno.cash_conta_corrente_origem.nume_documento = "TRANSF." + transferenciaEstorno.codi_conta_corrente_transferencia;
                }

                if (transferenciaEstorno.cash_conta_corrente_destino != null)
                {
                    transferenciaEstorno.cash_conta_corrente_destino.nume_documento = "TRANSF." + transferenciaEstorno.codi_conta_corrente_transferencia;
                }
                
                if (transferenciaEstorno.cash_caixa_diario_origem != null)
                {
                    transferenciaEstorno.cash_caixa_diario_origem.nume_documento = "TRANSF." + transferenciaEstorno.codi_conta_corrente_transferencia;
                }

                if (transferenciaEstorno.cash_caixa_diario_destino != null)
                {
                    transferenciaEstorno.cash_caixa_diario_destino.nume_documento = "TRANSF." + transferenciaEstorno.codi_conta_corrente_transferencia;
                }

                //associa estornos
                if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_conta_corrente_origem))
                {
                    // The original's origin account entry is paired with the new destination entry
                    // both ways; this dereferences ccDestino, created only when the reversal's
                    // destination type is "C".
                    itemAtual.cash_conta_corrente_origem.codi_conta_corrente_estorno = ccDestino.codi_conta_corrente;
                    ccDestino.codi_conta_corrente_estornado = itemAtual.cash_conta_corrente_origem.codi_conta_corrente;
                }
                
                if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_cheque_proprio_origem))
                {
                    // The original's own cheque is marked cancelled, and a note is appended to its
                    // description.
                    itemAtual.cash_cheque_proprio_origem.stat_cancelado = true;
                    itemAtual.cash_cheque_proprio_origem.desc_cheque_proprio += "*** CANCELADO P/ ESTORNO DA TRANSFERÊNCIA ***";
                }

                if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_conta_corrente_destino))
                {
                    // Pairs the original's destination account entry with the new origin entry in
                    // both directions.
                    itemAtual.cash_conta_corrente_destino.codi_conta_corrente_estorno = ccOrigem.codi_conta_corrente;
                    ccOrigem.codi_conta_corrente_estornado = itemAtual.cash_conta_corrente_destino.codi_conta_corrente;
                }

                //desfaz pagamento de salario
                var folSal = itemAtual.cash_folha_pagamento.FirstOrDefault();
                if (folSal != null)
                {
                    itemAtual.cash_folha_pagamento.Remove(folSal);
                    Contexto.cash_folha_pagamento.DeleteObject(folSal);
                }

                // The second save stores the final document numbers, the links and the
                // cancellations; if it fails, the earlier saves are rolled back as well.
                Contexto.SaveChanges();
                // The field is nulled after commit so a later failure in this block cannot roll
                // back a committed transaction.
                transacao.Commit();
                transacao = null;
                Contexto.Connection.Close();
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Transferência ESTORNADA com sucesso.", CorFundo.Verde);
            }
            catch (Exception ex)
            {
                // A rollback happens only once the transaction has started. Failures before that
                // point just show the error.
                if (transacao != null)
                {
                    transacao.Rollback();
                    Contexto.Connection.Close();
                }
                ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o estorno.", null, ex, false);
                return;
            }
        }

        private void CTFButton_Click(object sender, RoutedEventArgs e)
        {
            var itemAtual = (cash_conta_corrente_transferencia)ListaBaseTela.GridPesquisa.SelectedItem;

            if (itemAtual == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione a Transferência para imprimir.", CorFundo.Vermelho);
                return;
            }

            // Prints the control report for the selected transfer through the shared context.
            Movimento.Transferencias.Relatorios.RelatorioWindowAsync.ImprimeCTF(Contexto, itemAtual, "");
        }

        /// <summary>
        /// An empty search text matches everything. Otherwise the text is upper-cased, stripped of
        /// accents, and matched as a substring of code, date and history joined by "_". The value
        /// is appended after normalisation, so it is compared as written.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true;

            var textoFormatado = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa.ToUpper());
            var dado = o as cash_conta_corrente_transferencia;

            var comparacao = dado.codi_conta_corrente_transferencia + "_" + dado.data_movimento +"_" + dado.hist_movimento;

            comparacao = (TrataString.RemoveAcentos(comparacao.ToUpper()));
                
            comparacao = comparacao + "_" + dado.valo_movimento;
            
            return comparacao.Contains(textoFormatado);
        }
    }
}
