/*
 * Lists received cheques in a searchable grid and runs their baixa (settlement), baixa reversal
 * and deletion. The constructor builds the columns and wraps them in a ListaBase with the filter
 * dialog, search fields, filter labels and operation buttons. When the filter dialog succeeds, its
 * predicate is copied into Filtro, the list is refreshed and the labels are rewritten from the
 * dialog's static current values. Reversal undoes the linked cash-book or bank-account entry,
 * clears data_baixa, restores the client's credit and saves cheque by cheque. Deletion is refused
 * for cheques that have a baixa or came from a receivable payment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Cash.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;


namespace Cash.Movimento.ChequesRecebidos
{
    public sealed class ListaChequesRecebidos : UserControl, ILista
    {
        private const string Titulo = "Cheques Recebidos";        

        public System.Enum PermissaoTela => Permissoes.Cash_Movimento_ChequesTL;

        #region Propriedades
        /// <summary>
        /// Created in the constructor and passed to ListaBase and the filter dialog; the label
        /// lookups and the reversal handler also use it, so SaveChanges here commits everything it
        /// tracks.
        /// </summary>
        public CashEntidades Contexto;

        public ListaBase ListaBaseTela { get; private set; }
        #endregion Propriedades

        /// <summary>
        /// Colecao IEnumerable que será usada como fonte de dados, pelo metodo que chamar o form
        /// </summary>
        public System.Collections.Generic.IEnumerable<object> Colecao => (from p in Contexto.cash_cheque_recebido
                                                                          orderby p.data_vencimento, p.codi_cheque
                                                                          select p).ToList().Where(Filtro ?? (p => true));
        
        /// <summary>
        /// Filtro para ser aplicado na Colecao
        /// </summary>
        public System.Func<object, bool> Filtro { get; set; }

        public ListaChequesRecebidos()
        {
            Contexto = new CashEntidades(Login.ConexaoStringCash);
            // Vencimento is a composite column: its text is the due date, and its background comes
            // from ChequesStatusBackgroundConverter fed with both the due date and data_baixa. The
            // colour can therefore follow either value, while BAIXA shows its date through
            // ConversorDataNulo.
            var colunas = new System.Collections.Generic.List<DataGridColumn>
            {
                new ColunaTexto("NºLançto", new Binding("codi_cheque"),0.06, AlinhamentoColuna.Centro),
                new ColunaTexto("Número" , new Binding("nume_cheque"),0.08, AlinhamentoColuna.Centro),
                new ColunaTexto("Emissão" , new Binding("data_emissao") {StringFormat = "{0:d}"},0.08, AlinhamentoColuna.Direita),
                new ColunaTexto("Cliente", new Binding("geral_relacionamento.nome_razao_social"),  0.13),
                new ColunaTexto("Emitente", new Binding("nome_emitente"),  0.15),
                new ColunaTexto("Histórico" , new Binding("obse_cheque"),0.13),
                new ColunaComposta("Vencimento", " data_vencimento", 0.09, AlinhamentoColuna.Direita)
                {
                    BindingTexto = new Binding("data_vencimento") { StringFormat = "{0:d}"},
                    BindingFundo = new MultiBinding()
                    {
                        Bindings =
                        {                              
                            new Binding("data_vencimento"),
                            new Binding("data_baixa")
                        },
                        Converter = new ChequesStatusBackgroundConverter(),
                    }
                },                
                new ColunaTexto("BAIXA" , new Binding("data_baixa") {Converter = new ConversorDataNulo()},  0.08, AlinhamentoColuna.Direita),
                new ColunaTexto("Status" , new Binding("cash_cheque_recebido_status.desc_cheque_status"),  0.08, AlinhamentoColuna.Direita),
                new ColunaTexto("Valor" , new Binding("valo_cheque") {StringFormat = "{0:n2}"},  0.08, AlinhamentoColuna.Centro),
            };

            // Reading Colecao here runs the query ordered by due date then codi_cheque and loads
            // it into a list. It then lazily filters that list with the Filtro delegate held at
            // that moment; a null Filtro lets every cheque through.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe         = typeof(DetalheChequesRecebidos),
                TipoJanelaRelatorio     = typeof(Relatorios.RelatorioWindowAsync),
                JanelaPesquisaComposta  = new SelecaoFiltroChequesRecebidos(Contexto),
                AbrePrimeiroJanelaPesquisaComposta = true,     
            };
            // The dialog's predicate replaces Filtro, so the next read of Colecao applies it. The
            // labels are then rewritten to match the new selection.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (p, sa) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
            };

            // Vencimento, added first, is the default search field picked at index 0 below. The
            // second argument of each call is a property path on cash_cheque_recebido.
            ListaBaseTela.AdicionaParametroPesquisa("Vencimento", "data_vencimento", "A");
            ListaBaseTela.AdicionaParametroPesquisa("Nº Lançamento", "codi_cheque");
            ListaBaseTela.AdicionaParametroPesquisa("Nº do Cheque", "nume_cheque");
            ListaBaseTela.AdicionaParametroPesquisa("Emitente", "geral_relacionamento.nome_razao_social");
            ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex = 0;

            // Labels are added in caption/value pairs, and exibeFiltrosAtivos writes the value
            // labels by position 1, 3, 5, 7 and 9. Adding or reordering a pair here shifts those
            // positions.
            ListaBaseTela.AdicionaNovoTituloFiltro("SITUAÇÃO:", null, System.Windows.Media.Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro(""         , null, System.Windows.Media.Brushes.Green);

            ListaBaseTela.AdicionaNovoTituloFiltro("Vencimento:", null, System.Windows.Media.Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro(""           , null, System.Windows.Media.Brushes.DarkMagenta);

            ListaBaseTela.AdicionaNovoTituloFiltro("Status:", null, System.Windows.Media.Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro(""       , null, System.Windows.Media.Brushes.Blue);

            ListaBaseTela.AdicionaNovoTituloFiltro("Cliente:", null, System.Windows.Media.Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro(""        , null, System.Windows.Media.Brushes.Orange);

            ListaBaseTela.AdicionaNovoTituloFiltro("Baixa:", null, System.Windows.Media.Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.Brown);

            ListaBaseTela.AdicionaNovoBotaoOperacao("Baixar"       , "Ctrl B", BaixaButtonOnClick        , ListaBase.AlinhamentoBotao.Direita);
            ListaBaseTela.AdicionaNovoBotaoOperacao("Estornar Baixa", "Ctrl X", EstornarBaixaButtonOnClick, ListaBase.AlinhamentoBotao.Direita);

            // Extended selection allows several cheques to be chosen; both operation buttons
            // process the whole selection as a batch.
            ListaBaseTela.GridPesquisa.SelectionMode = DataGridSelectionMode.Extended;

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);

            // Fills the labels once at startup from the dialog's static state, before any filter
            // has been selected here.
            exibeFiltrosAtivos();
        }

        /// <summary>
        /// Every value comes from static members of SelecaoFiltroChequesRecebidos, so the labels
        /// reflect the last selection made in any instance of that dialog.
        /// </summary>
        private void exibeFiltrosAtivos()
        {
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroChequesRecebidos.SituacaoAtual;

            ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroChequesRecebidos.VencimentoInicialAtual.ToShortDateString();
            // Equal start and end dates print a single date; otherwise " a " and the final date
            // are appended, both in the short-date format.
            ListaBaseTela.ObterTituloFiltro(3).Content += (SelecaoFiltroChequesRecebidos.VencimentoInicialAtual == SelecaoFiltroChequesRecebidos.VencimentoFinalAtual ? "" :
                                                                                      " a " + SelecaoFiltroChequesRecebidos.VencimentoFinalAtual.ToShortDateString());

            var status = "TODAS";
            // Status code 0 means no status filter and shows TODAS. Any other code is looked up
            // with First, which requires a matching status row to exist.
            if (SelecaoFiltroChequesRecebidos.CodigoStatusAtual != 0)
                status = Contexto.cash_cheque_recebido_status.First(p => p.codi_cheque_status == SelecaoFiltroChequesRecebidos.CodigoStatusAtual).desc_cheque_status;
            ListaBaseTela.ObterTituloFiltro(5).Content = status;

            var cliente = "TODOS";
            if (SelecaoFiltroChequesRecebidos.CodigoRelacionamentoAtual != 0)
                cliente = Contexto.geral_relacionamento.First(p => p.codi_relacionamento == SelecaoFiltroChequesRecebidos.CodigoRelacionamentoAtual).nome_razao_social;
            ListaBaseTela.ObterTituloFiltro(7).Content = cliente;

            var baixas = "";
            // The baixa label stays empty unless at least one bound passes EstaNullOuMinValue's
            // check; its range is formatted like the due-date range.
            if ((!GerenciadorObjetos.EstaNullOuMinValue(SelecaoFiltroChequesRecebidos.BaixaInicialAtual)) || (!GerenciadorObjetos.EstaNullOuMinValue(SelecaoFiltroChequesRecebidos.BaixaFinalAtual)))
            {
                baixas = SelecaoFiltroChequesRecebidos.BaixaInicialAtual.ToShortDateString() + (SelecaoFiltroChequesRecebidos.BaixaInicialAtual == SelecaoFiltroChequesRecebidos.BaixaFinalAtual ? "" : 
                                                                                                " a " + SelecaoFiltroChequesRecebidos.BaixaFinalAtual.ToShortDateString());
                // A destination code of 0 or below adds nothing. A code missing from
                // cash_banco_caixa is skipped through FirstOrDefault; otherwise " p/ " plus the
                // reduced code and name is appended.
                if (SelecaoFiltroChequesRecebidos.CodigoDestinoBaixaAtual > 0)
                {
                    var destinoBaixa = Contexto.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == SelecaoFiltroChequesRecebidos.CodigoDestinoBaixaAtual);
                    if (destinoBaixa != null )
                        baixas += " p/ " + destinoBaixa.nume_codigo_reduzido + "-" + destinoBaixa.nome_banco_caixa;
                }
            }
            ListaBaseTela.ObterTituloFiltro(9).Content = baixas;
        }


        #region Botões
        /// <summary>
        /// Proceeds only when at least one cheque is selected and none of them has data_baixa set.
        /// The selected cheques are handed as a list to SelecaoChequesBaixar, which reports through
        /// Contador how many it processed.
        /// </summary>
        private void BaixaButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            if (ListaBaseTela.GridPesquisa.SelectedItems.Count == 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum cheque foi selecionado.", CorFundo.Erro);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
            }
            else
                if (ListaBaseTela.GridPesquisa.SelectedItems.Cast<cash_cheque_recebido>().ToList().Any(p => p.data_baixa != null))
                {
                    MensagemAlerta.Exibe("Ao menos um dos cheques selecionados já foi baixado. Por favor, refaça a seleção. ", CorFundo.Erro);
                    ListaBaseTela.TextoPesquisaTextBox.Focus();
                }
                else
                {
                var selecao = new SelecaoChequesBaixar(ListaBaseTela.GridPesquisa.SelectedItems.Cast<cash_cheque_recebido>().ToList());
                // Subscribed before ShowDialog because ShowDialog blocks until the dialog closes.
                // The list is refreshed even when Contador is 0, and only the success message
                // depends on it.
                selecao.SelecaoSucesso += (p, e) => 
                {
                    if(selecao.Contador > 0)
                        MensagemAlerta.Exibe(selecao.Contador + " Cheque(s) baixado(s) com sucesso.", CorFundo.Sucesso);
                    ListaBaseTela.AtualizaLista(true);
                    ListaBaseTela.TextoPesquisaTextBox.Focus();
                };
                // Owner ties the modal dialog to the window hosting this control.
                selecao.Owner = Window.GetWindow(this);                
                selecao.ShowDialog();
            }
            
        }

        /// <summary>
        /// Requires a selection in which every cheque has a baixa and asks for confirmation with
        /// the count. It then reverses the cheques one at a time.
        /// </summary>
        private void EstornarBaixaButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            if (ListaBaseTela.GridPesquisa.SelectedItems.Count == 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum cheque foi selecionado.", CorFundo.Erro);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            if (ListaBaseTela.GridPesquisa.SelectedItems.Cast<cash_cheque_recebido>().ToList().Any(p => p.data_baixa == null))
            {
                MensagemAlerta.Exibe("Um dos cheques selecionados ainda não foi baixado ou sua baixa já foi estornada. Por favor, refaça a seleção.", CorFundo.Erro);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            var cheques = ListaBaseTela.GridPesquisa.SelectedItems.Cast<cash_cheque_recebido>().ToList();
            if (MensagemAlerta.Pergunta("Deseja estornar as baixas do(s) " + cheques.Count + " cheque(s) selecionado(s)?") == BotaoSelecao.Nao) return;

            var estornados = 0;
            foreach (var cheque in cheques)
            {
                //primeiro faz estorno do caixa
                if (cheque.cash_caixa_diario.Any())
                {
                    var estorno = CaixaDiario.GerenciadorCaixaDiario.GeraEstorno(Contexto, cheque.cash_caixa_diario.First());
                    // A null reversal stops the loop: this cheque and all later ones keep their
                    // baixa, while earlier ones are already saved.
                    if (estorno == null)
                        break;
                }
                else if (cheque.cash_conta_corrente.Any())
                {
                    var estorno = ContaCorrente.GerenciadorContaCorrente.GeraEstorno(cheque.cash_conta_corrente.First());
                    if (estorno == null)
                        break;
                }

                // With data_baixa cleared, the cheque passes the Baixar check again and is no
                // longer blocked from deletion by its baixa.
                cheque.data_baixa = null;
                var relacionamento = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == cheque.codi_relacionamento);
                // Only relationships with nume_codigo_reduzido above 10 get their credit adjusted.
                // The cheque value goes back into limi_usado and limi_disponivel is recomputed;
                // for example, total 1000, used 300 and a cheque of 200 give used 500 and
                // available 500.
                if ((relacionamento != null) && (relacionamento.nume_codigo_reduzido > 10))
                {
                    relacionamento.limi_usado += cheque.valo_cheque;
                    relacionamento.limi_disponivel = relacionamento.limi_total_cliente - relacionamento.limi_usado;
                }
                // Saving inside the loop commits each cheque separately, so a break later leaves
                // earlier reversals in place.
                Contexto.SaveChanges();
                estornados++;
            }

            // The count covers only cheques completed before any break.
            if (estornados > 0)
                MessageBox.Show(estornados + " Baixa(s) de cheque(s) estornada(s) com sucesso.");
        }
        #endregion Botões

        /// <summary>
        /// Deletion is refused with a warning for a cheque that has a baixa or is linked to a
        /// receivable payment or a grouped receivable payment. Otherwise the user must confirm
        /// before the cheque is deleted and saved.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var cheque = (ListaBaseTela.ItemSelecionado as cash_cheque_recebido);

            if (cheque.data_baixa != null)
                MensagemAlerta.Exibe("Este cheque está baixado. É necessário estornar essa baixa antes de excluir o cheque.", CorFundo.Advertencia);
            else if (!GerenciadorObjetos.EstaNuloOuZero(cheque.codi_conta_receber_recebimento))
                MensagemAlerta.Exibe("Este cheque é proveniente da Baixa de Contas a Receber. Ao excluir tal baixa, o cheque também será excluído.", CorFundo.Advertencia);
            else if (!GerenciadorObjetos.EstaNuloOuZero(cheque.codi_agrupamento_conta_receber_recebimento))
                MensagemAlerta.Exibe("Este cheque é proveniente da Baixa de Agrupamento de Contas a Receber. Ao excluir tal baixa, o cheque também será excluído.", CorFundo.Advertencia);
            else
            {
                if (!MensagemAlerta.ConfirmaExclusao("o lançamento Selecionado ")) return;
                (ListaBaseTela.Contexto as CashEntidades).cash_cheque_recebido.DeleteObject(cheque);
                ListaBaseTela.Contexto.SaveChanges();
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Cheque excluído com sucesso");
            }
        }

        /// <summary>
        /// Realiza todas as validações necessárias à pesquisa e retorna um bool que definirá se esse objeto entrará na lista.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            // An empty search text accepts every cheque.
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true;
            var textoPesquisado = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            var cheque = o as cash_cheque_recebido;
            // Emitter, observation, client name, cheque number and value are joined with
            // underscores into one string, so the search matches text found in any of them. A
            // cheque without a client contributes an empty segment.
            var textoCompara = (cheque.nome_emitente??"") + "_" + cheque.obse_cheque + "_" + (cheque.geral_relacionamento == null ? "" : cheque.geral_relacionamento.nome_razao_social) + "_" + cheque.nume_cheque;
            textoCompara += "_" + cheque.valo_cheque;

            // The joined text is accent-stripped and uppercased before the substring test.
            return TrataString.RemoveAcentos(textoCompara).ToUpper().Contains(textoPesquisado);
        }

        /// <summary>
        /// Builds a one-line description: the cheque number, the bank name in parentheses and the
        /// value in the current culture's currency format. Anything that is not a
        /// cash_cheque_recebido, including null, yields the not-found text.
        /// </summary>
        public static string DescricaoCheque(object cheque)
        {
            var c = cheque as cash_cheque_recebido;
            return c == null ? "Cheque NÃO LOCALIZADO" : c.nume_cheque + " (" + c.sistema_banco.nome_banco + "), DE " + string.Format("{0:c}", c.valo_cheque);
        }
    }
}
