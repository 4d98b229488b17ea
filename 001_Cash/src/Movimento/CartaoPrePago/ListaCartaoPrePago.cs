/*
 * Lists one client's prepaid-card movements for a date range in a ListaBase grid. The grid offers
 * search, reversal, restricted deletion, row colouring and a footer with balance totals. Colecao
 * reads its range and client from static values on SelecaoFiltroCartaoPrePago. With no filter set,
 * it first widens that range to cover every stored movement. The composite search window supplies
 * Filtro and triggers a reload. ListaAtualizada then recomputes the footer totals, which read
 * Colecao again. Reversal goes through GerenciadorCartaoPrePago.GeraEstorno, and the screen then
 * saves once more so the link to the new entry is stored.
 */
using Cash.Movimento.CartaoPrePago.Relatorios;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.CartaoPrePago {
   public class ListaCartaoPrePago : UserControl, ILista {
      private const string Titulo = "Cartão Pré-Pago";
      public CashEntidades Contexto;
      public ICollectionView View;
      public Enum PermissaoTela {
         get { return Permissoes.Cash_Movimento_CartaoPrePagoTL; }
      }

      private ListaBase _listaBaseTela;
      public ListaBase ListaBaseTela { get => _listaBaseTela; private set => _listaBaseTela = value; }

      public IEnumerable<object> Colecao {
         get {
            // With no filter, the range is recomputed on every read. It spans the earliest
            // movement to the later of the latest movement and today, while the client code is
            // left as it is.
            if (Filtro == null) {
               var primeiroDia = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
               var ultimoDia = DateTime.Today;

               // Verifica se há lançamentos para obter o intervalo da lista atual
               if (Contexto.cash_cartao_prepago.Any()) {
                  primeiroDia = Contexto.cash_cartao_prepago.Min(p => p.data_movimento).Value;
                  ultimoDia   = Contexto.cash_cartao_prepago.Max(p => p.data_movimento) ?? DateTime.Today;
               }

               SelecaoFiltroCartaoPrePago.DataInicialAtual = primeiroDia;
               // The end date is never before today. If the last movement is on the 10th and today
               // is the 20th, the range ends on the 20th; a movement dated after today keeps its
               // own date.
               SelecaoFiltroCartaoPrePago.DataFinalAtual = ultimoDia < DateTime.Today ? DateTime.Today : ultimoDia;
            }

            try {
               // Only rows whose relationship equals the current client code are kept, newest code
               // first.
               var listaCompleta = Contexto.cash_cartao_prepago
                        .Where(p => p.data_movimento >= SelecaoFiltroCartaoPrePago.DataInicialAtual &&
                                    p.data_movimento <= SelecaoFiltroCartaoPrePago.DataFinalAtual   &&
                                    SelecaoFiltroCartaoPrePago.CodigoRelacionamentoAtual == p.codi_relacionamento)
                        .OrderByDescending(p => p.codi_cartao_prepago);

               // Without a filter, the query runs here into a list. With one, the Func is applied
               // in memory to the query results as a deferred sequence.
               return Filtro == null ? listaCompleta.ToList() : listaCompleta.Where(Filtro);
            } catch (Exception ex) {
               // Any failure is shown to the user, and the grid gets an empty list instead of an
               // exception.
               ExcecaoValrazo.mostrarMensagem(null, null, ex);
               return new List<object>();
            }
         }
      }

      private Func<object, bool> _filtro;
      public Func<object, bool> Filtro { get => _filtro; set => _filtro = value; }

      public ListaCartaoPrePago() {
         // Passing Colecao to ListaBase below runs the getter at that point. With no filter, this
         // sets the static date range before exibeFiltrosAtivos runs at the end of the
         // constructor.
         Contexto = new CashEntidades(Login.ConexaoStringCash);

         // Descrição das colunas a serem exibidas na tela de lista
         var colunas = new List<DataGridColumn> {
            new ColunaTexto("Nº Lançto", new Binding("codi_cartao_prepago"),                                                   0.06, AlinhamentoColuna.Direita),
            new ColunaTexto("    Data",  new Binding("data_movimento"){StringFormat = "{0:d}"},                                0.08, AlinhamentoColuna.Centro ),
            new ColunaTexto("Histórico ", new Binding("hist_movimento"),                                                       0.40, AlinhamentoColuna.Esquerda),
            new ColunaTexto("Documento", new Binding("nume_documento"),                                                        0.09, AlinhamentoColuna.Centro ),
            new ColunaComposta("Valor", "valo_movimento",            0.09, AlinhamentoColuna.Direita) {
               BindingTexto = new Binding("valo_movimento") {StringFormat = "{0:c}"},
               BindingFrente = new Binding("tipo_movimento"){Converter = new Utilitarios.ConversorTipoDebitoCreditoCor()}
            },
            new ColunaTexto("Saldo", new Binding(".") {
                                                         Converter = new Utilitarios.ConversorSaldoAtualCartaoPrePago(),
                                                         StringFormat = "{0:n}"
                                                      },                                                                   0.10, AlinhamentoColuna.Direita)
         };

         // The composite search window opens before the list, so the user picks a client and
         // period first.
         ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas) {
            TipoJanelaRelatorio = typeof(RelatorioWindow),
            TipoTelaDetalhe = typeof(DetalheCartaoPrePago),

            // Interface para pesquisa
            JanelaPesquisaComposta = new SelecaoFiltroCartaoPrePago(),
            AbrePrimeiroJanelaPesquisaComposta = true
         };

         // Filtro is assigned before AtualizaLista so that the next read of Colecao uses the
         // window's filter.
         ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += delegate {
                                                                  Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                                                                  ListaBaseTela.AtualizaLista(false);
                                                                  exibeFiltrosAtivos();
                                                                };

         // Comportamento personalizado da listagem
         ListaBaseTela.GridPesquisa.LoadingRow +=
            (o, args) => {
               // Rows that were reversed or that are reversals are drawn dark gray. Every other
               // row, including any that is not a cash_cartao_prepago, is drawn black.
               if (args == null) return;
               var item = args.Row.DataContext as cash_cartao_prepago;
               // Colore o item caso tenha sido estornado ou seja um estorno
               args.Row.Foreground = (item != null && (item.codi_cartao_prepago_estorno > 0 || item.codi_cartao_prepago_estornado > 0)) ? Brushes.DarkGray : Brushes.Black;
            };

         // Opções para pesquisa rápida
         ListaBaseTela.AdicionaParametroPesquisa("NºLançto",   "codi_cartao_prepago");

         // The button calls EstornaLancamentoButton_Click, which asks for confirmation before
         // creating the reversal.
         ListaBaseTela.AdicionaNovoBotaoOperacao("Estornar Lçto.", "Ctrl E", EstornaLancamentoButton_Click, ListaBase.AlinhamentoBotao.Direita);

         // The delete button is shown, and its handler attached, only for one hard-coded login;
         // every other user cannot delete from this list.
         ListaBaseTela.OcultaBotaoExcluir = (Login.UsuarioRegistrado.logi_usuario != "BELLENO");
         if (Login.UsuarioRegistrado.logi_usuario == "BELLENO")
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

         //Adiciona o sub-total de saldo na lista.
         ListaBaseTela.ListaAtualizada += (o, args) => exibeRodapeSaldos(true);

         // exibeFiltrosAtivos writes into titles 1 and 3, so these four must stay in this order:
         // labels at 0 and 2, values at 1 and 3.
         ListaBaseTela.AdicionaNovoTituloFiltro("Cliente:", null, Brushes.Black);
         ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
         ListaBaseTela.AdicionaNovoTituloFiltro("Periodo:",   null, Brushes.Black);
         ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);

         // Adiciona a região de sub-totais de saldo no rodapé da lista
         ListaBaseTela.RodapeStackPanel.Children.Add(new SaldoCartaoPrePagoStackPanel {Visibility = Visibility.Collapsed});

         AddChild(ListaBaseTela);

         exibeFiltrosAtivos();
      }

      /// <summary>
      /// Exibe o grupo de filtro que foi selecionado na pesquisa 
      /// </summary>
      private void exibeFiltrosAtivos() {
         string descricao = "";

         // Code 0 means no client is selected, and the client title stays empty. Otherwise First
         // expects a matching relationship to exist.
         if (SelecaoFiltroCartaoPrePago.CodigoRelacionamentoAtual != 0) {
            descricao = Contexto.geral_relacionamento.First(p => p.codi_relacionamento == SelecaoFiltroCartaoPrePago.CodigoRelacionamentoAtual).nome_razao_social;
         }

         ListaBaseTela.ObterTituloFiltro(1).Content = descricao;

         // A single date is shown when start and end are equal. Otherwise both are shown joined by
         // " a ", for example the 1st a the 20th.
         ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroCartaoPrePago.DataInicialAtual.ToShortDateString();
         ListaBaseTela.ObterTituloFiltro(3).Content += (SelecaoFiltroCartaoPrePago.DataInicialAtual == SelecaoFiltroCartaoPrePago.DataFinalAtual ? "" : " a " + SelecaoFiltroCartaoPrePago.DataFinalAtual.ToShortDateString());
      }

      /// <summary>
      /// Exibe o sub-total do saldo do cartão conforme os lancamentos que estão no filtro de pesquisa 
      /// </summary>
      /// <param name="exibir">Indica se a região deverá ser exibida na listagem</param>
      private void exibeRodapeSaldos(bool exibir) {
         // Does nothing unless the first footer child is the balance panel that the constructor
         // adds.
         if (ListaBaseTela.RodapeStackPanel.Children.Count == 0 || ListaBaseTela.RodapeStackPanel.Children[0] as SaldoCartaoPrePagoStackPanel == null)
            return;

         var totalizadores = ListaBaseTela.RodapeStackPanel.Children[0] as SaldoCartaoPrePagoStackPanel;

         // The grid gives up 60 units of height while the totals are visible. The visibility
         // checks make sure the height changes only once per switch, whether hiding or showing.
         if (!exibir) {
            if (totalizadores.Visibility == Visibility.Visible)
               ListaBaseTela.GridPesquisa.Height += 60;
            totalizadores.Visibility = Visibility.Collapsed;
         } else {
            // The previous balance is fixed at zero, so the final balance is credits minus debits.
            // For example, 300 in and 120 out gives 180, shown in green; a negative result is
            // shown in red.
            int saldoAnterior = 0;
            // Each sum reads Colecao again and so runs the query again. The .Value call requires
            // every item to have a value.
            decimal totalEntradas = Colecao.Where(p => (p as cash_cartao_prepago).tipo_movimento == "C").Sum(q => (q as cash_cartao_prepago).valo_movimento.Value);
            decimal totalSaidas   = Colecao.Where(p => (p as cash_cartao_prepago).tipo_movimento == "D").Sum(q => (q as cash_cartao_prepago).valo_movimento.Value);
            decimal saldoFinal    = saldoAnterior + totalEntradas - totalSaidas;

            totalizadores.saldoAnteriorLabel.Foreground = saldoAnterior < 0 ? Brushes.Red : Brushes.LimeGreen;
            totalizadores.saldoAnteriorLabel.Content = saldoAnterior.ToString("C");
            totalizadores.totalEntradasLabel.Content = totalEntradas.ToString("C");
            totalizadores.totalSaidasLabel.Content = totalSaidas.ToString("C");
            totalizadores.saldoFinalLabel.Foreground = saldoFinal < 0 ? Brushes.Red : Brushes.LimeGreen;
            totalizadores.saldoFinalLabel.Content = saldoFinal.ToString("C");

            if (totalizadores.Visibility == Visibility.Collapsed)
               ListaBaseTela.GridPesquisa.Height -= 60;
            totalizadores.Visibility = Visibility.Visible;
         }
      }

      /// <summary>
      /// Gera um lançamento de estorno do Item selecionado 
      /// </summary>
      private void EstornaLancamentoButton_Click(object sender, EventArgs e) {
         // Without a selected movement, the user is warned and focus returns to the search box.
         if (ListaBaseTela.GridPesquisa.SelectedItem as cash_cartao_prepago == null) {
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione o lançamento que deseja estornar.", CorFundo.Erro);
            ListaBaseTela.TextoPesquisaTextBox.Focus();
            return;
         }

         // Verifica se deseja confirmar a baixa do lançamento
         if (MensagemAlerta.Pergunta("Confirma o estorno do lançamento Selecionado ?") == BotaoSelecao.Sim) {
            // The entity is reloaded by its code from the list's context, so the link that
            // GeraEstorno sets lands on a tracked object.
            var itemAtual = (ListaBaseTela.GridPesquisa.SelectedItem as cash_cartao_prepago);
            var contexto = ListaBaseTela.Contexto as CashEntidades;
            var itemBase = contexto.cash_cartao_prepago.First(p => p.codi_cartao_prepago == itemAtual.codi_cartao_prepago);

            // Realiza o estorno
            if (GerenciadorCartaoPrePago.GeraEstorno(Contexto, itemBase)) {
               // This second save stores codi_cartao_prepago_estorno on the original entry; the
               // grid is then refreshed. On a false result, nothing is shown.
               ListaBaseTela.Contexto.SaveChanges();
               ListaBaseTela.AtualizaLista(false);
               MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Lançamento estornado com sucesso.", CorFundo.OK);
            }
         }
      }

      /// <summary>
      /// Solicita a exclusão do item selecionado 
      /// </summary>
      private void ListaBaseExcluiSelecionado(object sender, EventArgs e) {
         // The client code is read before the row is deleted, because it is needed afterwards to
         // reprocess that client's limit.
         var contaAtual = (cash_cartao_prepago) ListaBaseTela.ItemSelecionado;
         short? codigoRelacionamento = contaAtual.codi_relacionamento;

         // Verifica se a conta é proveniente de um recebimento de conta a receber
         if (contaAtual.codi_conta_receber_recebimento != null) {
            // Movements that come from a receivable receipt must be removed from the receivable
            // itself, not here.
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O lançamento selecionado corresponde ao recebimento da conta a receber Nº . Para efetuar seu estorno, acesse a conta a receber e remova o recebimento correspondente.", CorFundo.Aviso);
            return;
         }

         // Verifica se a conta é proveniente de um estorno e não pode ser removida
         if (contaAtual.codi_cartao_prepago_estorno > 0) {
            MensagemAlerta.Exibe("O movimento selecionado já foi estornado. Código do estorno: " + contaAtual.codi_cartao_prepago_estorno + ".", CorFundo.Aviso);
            return;
         }

         // Verifica se a conta é um lançamento de estorno e não pode ser removida
         if (Contexto.cash_cartao_prepago.ToList().Exists(p => p.codi_cartao_prepago_estorno == contaAtual.codi_cartao_prepago)) {
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O movimento selecionado já é estorno de outro movimento e por sua vez não pode ser estornado.", CorFundo.Aviso);
            return;
         }

         // This point is reached only after three checks. The row must not be a receipt and must
         // not be already reversed. The third check loads every row with ToList and rejects this
         // one when another row names it in codi_cartao_prepago_estorno.
         if (!MensagemAlerta.ConfirmaExclusao("o lançamento selecionado ")) return;

         (ListaBaseTela.Contexto as CashEntidades).cash_cartao_prepago.DeleteObject((cash_cartao_prepago) ListaBaseTela.ItemSelecionado);

         // The limit is reprocessed only after the deletion is saved, using the client code
         // captured earlier. The .Value call requires that code to be set.
         ListaBaseTela.Contexto.SaveChanges();

         // Atualiza o limite do cliente
         new Reprocessamento.GerenciadorLimiteClientes().ReprocessaLimiteClientes(codigoRelacionamento.Value);

         MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Ok. Lançamento Excluído com sucesso.", CorFundo.Ok);

      }

      /// <summary>
      /// Solicitação da ListaBase para determinar a aplicação do critério de pesquisa para a coleção atual 
      /// </summary>
      public bool AplicaPesquisa(object o) {
         // A blank search accepts every item.
         if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;

         // Only accents are removed from the search text; its case is kept, while the joined item
         // text is upper-cased. So "RECARGA" finds a history "Recarga", but "recarga" does not.
         string textoPesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

         var item = o as cash_cartao_prepago;
         // The search text is matched against the history, code, short date and value joined by
         // "_". The joined text is upper-cased, and accents are removed from both sides.
         string criteriosPesquisa = item.hist_movimento;
         criteriosPesquisa += "_" + item.codi_cartao_prepago;
         if (item.data_movimento != null) criteriosPesquisa += "_" + item.data_movimento.Value.ToShortDateString();
         criteriosPesquisa += "_" + item.valo_movimento;

         return TrataString.RemoveAcentos(criteriosPesquisa).ToUpper().Contains(textoPesquisa);
      }
   }
}
