/*
 * Lists the company's issued cheques in a ListaBase grid, backed by one CashEntidades context made
 * in the constructor. A composite filter window supplies the Filtro predicate. Each time the
 * filter is confirmed, the list is refreshed and the filter labels and footer totals are rebuilt
 * from the static values kept on SelecaoFiltroChequesEmitidos. Four operations act on the grid
 * selection: settling, reversing settlement, cancelling and deleting. Each one checks the selected
 * cheques against compensation, cancellation, transfer and payable-payment rules before it changes
 * data and calls SaveChanges.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Cash.Movimento.ChequesEmitidos.Relatorios;
using Cash.Movimento.ContaCorrente;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

namespace Cash.Movimento.ChequesEmitidos
{
    public class ListaChequesProprios : UserControl, ILista
    {
        #region Metodos Privados
        const string Titulo = "Cheques Emitidos";
        /// <summary>
        /// Made once per screen. It is handed to ListaBase and to the settling dialog, and the
        /// settlement reversal saves through it.
        /// </summary>
        public CashEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Cash_Movimento_ChequesPropriosTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        /// <summary>
        /// Each read queries every cheque ordered by due date and loads the rows into memory, then
        /// applies Filtro in memory. With no filter it returns all cheques. exibeFiltrosAtivos
        /// reads this twice, so it queries twice. The value handed to ListaBase at construction is
        /// unfiltered, because Filtro is not yet set then.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                var l =
                    Contexto.cash_cheque_proprio.OrderBy(p => p.data_vencimento)
                        .ToList();
                return Filtro != null ? l.Where(Filtro) : l.ToList();
            }
        }

        /// <summary>
        /// Assigned only by the composite filter window's success handler.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }

        #endregion

        public ListaChequesProprios()
        {
            Contexto = new CashEntidades(Login.ConexaoStringCash);

            // Binding paths are cash_cheque_proprio properties, and the same names are used by the
            // search parameters below. Compensation dates go through a converter for empty dates,
            // and the cancelled flag goes through a converter that shows only the true case.
            var colunas = new List<DataGridColumn>()
                              {
                                  new ColunaTexto(" Emissão  ",
                                                  new Binding("data_emissao")
                                                      {StringFormat = "{0:d}"}, 0.1, AlinhamentoColuna.Centro),
                                  new ColunaTexto(" Número ", new Binding("nume_cheque_proprio"), 0.1, AlinhamentoColuna.Direita),
                                  new ColunaTexto("Favorecido", new Binding("nome_favorecido"), 0.4),
                                  new ColunaTexto("Vencimento",
                                                  new Binding("data_vencimento")
                                                      {
                                                          StringFormat = "{0:d}",
                                                      }, 0.1, AlinhamentoColuna.Centro
                                      ),
                                  new ColunaTexto("Compensação",
                                                  new Binding("data_compensacao")
                                                      {
                                                          Converter = new ConversorDataNulo()
                                                      }, 0.1, AlinhamentoColuna.Centro),
                                  new ColunaTexto("Cancelado",
                                                  new Binding("stat_cancelado")
                                                      {
                                                          Converter = new ConversorLogicoSimVazio()
                                                      }, 0.05),
                                  new ColunaTexto("Valor",
                                                  new Binding("valo_cheque_proprio"){StringFormat = "{0:n}"} , 0.1,
                                                  AlinhamentoColuna.Direita)

                              };
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
                                {
                                    TipoJanelaRelatorio = typeof (RelatorioWindowAsync),
                                    TipoTelaDetalhe = typeof (DetalheChequesEmitidos),
                                    JanelaPesquisaComposta = new SelecaoFiltroChequesEmitidos(),
                                    AbrePrimeiroJanelaPesquisaComposta = true
                                };
            // Filtro must be copied before refreshing, because exibeFiltrosAtivos computes its
            // totals from Colecao and would otherwise sum the previous selection.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
                                                                       {
                                                                           Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro
                                                                               ;
                                                                           ListaBaseTela.AtualizaLista(false);
                                                                           exibeFiltrosAtivos();

                                                                       };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            // Extended selection lets settling and reversal act on several cheques at once. Delete
            // and cancel reject more than one.
            ListaBaseTela.GridPesquisa.SelectionMode = DataGridSelectionMode.Extended;
            ListaBaseTela.AdicionaParametroPesquisa("Vencimento", "data_vencimento", "A");
            ListaBaseTela.AdicionaParametroPesquisa("Nº do Cheque", "nume_cheque_proprio", null);
            ListaBaseTela.AdicionaParametroPesquisa("Emitente", "nome_favorecido", null);
            // The six filter titles alternate a black label and an empty coloured value slot.
            // exibeFiltrosAtivos writes into slots 1, 3 and 5, so the order in which they are
            // added matters.
            ListaBaseTela.AdicionaNovoTituloFiltro("Conta:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Emissão:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Vencimento:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            // Two footer slots: index 0 shows the compensated total and index 1 the total still to
            // compensate.
            ListaBaseTela.AdicionaNovoTituloRodape("", Brushes.DarkKhaki, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloRodape("", Brushes.DarkKhaki, Brushes.Black);
            ListaBaseTela.AdicionaNovoBotaoOperacao("Baixar", "Ctrl B", BaixarButton_Click);
            ListaBaseTela.AdicionaNovoBotaoOperacao("Estornar Baixa", "Ctrl E",
                                                    EstornarBaixaButtonOnClick);
            ListaBaseTela.AdicionaNovoBotaoOperacao("Cancelar Cheque", "Ctrl K",
                                                    cancelarButton_OnClick);
           AddChild(ListaBaseTela);
            // Fills the labels and totals once at start-up from whatever filter values are
            // currently held in the static fields.
            exibeFiltrosAtivos();
        }

        /// <summary>
        /// Draws the active filter from static state. If no bank matches ContaBancariaAtual, slot 1
        /// keeps its previous text. A date range shows one date when start and end are equal, and
        /// otherwise "start a end".
        /// </summary>
        private void exibeFiltrosAtivos()
        {
            var banco = Contexto.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa ==
                                                                      SelecaoFiltroChequesEmitidos
                                                                          .ContaBancariaAtual);
            if(banco!=null)
            ListaBaseTela.ObterTituloFiltro(1).Content = ((banco.nume_codigo_reduzido ?? "") + "-" + (banco.nome_banco_caixa ?? ""));
            ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroChequesEmitidos.EmissaoInicialAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(3).Content += (SelecaoFiltroChequesEmitidos.EmissaoInicialAtual ==
                                                           SelecaoFiltroChequesEmitidos.EmissaoFinalAtual
                                                               ? ""
                                                               : (" a " + SelecaoFiltroChequesEmitidos.EmissaoFinalAtual.ToShortDateString()));

            ListaBaseTela.ObterTituloFiltro(5).Content = SelecaoFiltroChequesEmitidos.VencimentoInicialAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(5).Content += (SelecaoFiltroChequesEmitidos.VencimentoInicialAtual ==
                                                                                     SelecaoFiltroChequesEmitidos.VencimentoFinalAtual
                                                                                     ? ""
                                                                                     : (" a " + SelecaoFiltroChequesEmitidos.VencimentoFinalAtual.ToShortDateString()));

            // A cheque counts as compensated only when its date exists and its year is above 1.
            // The year-1 date is treated like no date. The two conditions are complementary, so
            // each listed cheque lands in exactly one total, cancelled cheques included.
            var totalCompensado = (Colecao.Cast<cash_cheque_proprio>().Where(
                p => p.data_compensacao.HasValue && p.data_compensacao.Value.Year > 1).Sum(q => q.valo_cheque_proprio.Value));
            var aCompensar = (Colecao.Cast<cash_cheque_proprio>().Where(
                p => !p.data_compensacao.HasValue || p.data_compensacao.Value.Year == 1).Sum(q => q.valo_cheque_proprio.Value));

            ListaBaseTela.ObterTituloRodape(0).Content = ("Compensados: " + string.Format("{0:c}", totalCompensado));
            ListaBaseTela.ObterTituloRodape(1).Content = ("a Compensar: " + string.Format("{0:c}", aCompensar));
        }

        /// <summary>
        /// Needs at least one selected cheque, none of them compensated and none cancelled. The
        /// actual settling happens in the SelecaoChequesBaixar dialog, which gets the list and this
        /// context. The success message appears only when that dialog raises SelecaoSucesso.
        /// </summary>
        private void BaixarButton_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            if (ListaBaseTela.GridPesquisa.SelectedItems.Count == 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", nenhum cheque foi selecionado.", CorFundo.Amarelo);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }
            var chequesSelecionados = ListaBaseTela.GridPesquisa.SelectedItems.Cast<cash_cheque_proprio>().ToList();
            // Uses the same year-above-1 rule as the footer totals.
            if (chequesSelecionados.Any(p => p.data_compensacao.HasValue && (p.data_compensacao.Value.Year > 1)))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Um dos cheques selecionados já foi baixado. Por favor, refaça a seleção. ", CorFundo.Amarelo);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }
            if (chequesSelecionados.Any(p => p.stat_cancelado))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", entre os cheques selecionados existe ao menos um cheque cancelado.", CorFundo.Amarelo);
                return;
            }
            var janelaSelecao = new SelecaoChequesBaixar(chequesSelecionados, Contexto);
            janelaSelecao.SelecaoSucesso += (o, args) =>
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Blz.Cheques baixados com sucesso.", CorFundo.Verde);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
            };
            // Owning the dialog ties it to the window that hosts this list, and ShowDialog blocks
            // until it closes.
            janelaSelecao.Owner = Window.GetWindow(this);
            janelaSelecao.ShowDialog();
        }

        /// <summary>
        /// Reverses settlement for the selected cheques. It stops if none is selected, if any
        /// cheque came from a financial transfer, or if the user does not answer Sim. Otherwise it
        /// clears each compensation date and reverses the cheque's current-account entry.
        /// </summary>
        private void EstornarBaixaButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            if (ListaBaseTela.GridPesquisa.SelectedItems.Count == 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", nenhum cheque foi selecionado.", CorFundo.Amarelo);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }
            var chequesSelecionados = (ListaBaseTela.GridPesquisa.SelectedItems.Cast<cash_cheque_proprio>().ToList());
            if (chequesSelecionados.Any(p => p.cash_conta_corrente_transferencia.Any()))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", entre os cheques selecionados existe ao menos um cheque originado de Transferência Financeira.", CorFundo.Amarelo);
                return;
            }
            if (MensagemAlerta.Pergunta("Deseja estornar as baixas do(s) " + chequesSelecionados.Count + " cheque(s) selecionado(s)?", CorFundo.Laranja, BotoesVisiveis.SimNao) != BotaoSelecao.Sim)
            {
                return;
            }

            foreach (var cheque in chequesSelecionados)
            {
                var chequeAtual = cheque;
                // Looks up the cheque again by key in Contexto, so the change is made on the
                // entity tracked by the context that is saved below.
                var chequeEstornar = Contexto.cash_cheque_proprio.First(p => p.codi_cheque_proprio ==
                                                                             chequeAtual.codi_cheque_proprio);
                chequeEstornar.data_compensacao = null;

                // Only the first current-account entry of the grid item is examined. With no
                // entry, or one already linked to a reversal, only the date is cleared.
                var contaCorrente = cheque.cash_conta_corrente.FirstOrDefault();
                if (contaCorrente == null || contaCorrente.codi_conta_corrente_estorno > 0)
                    //já foi estornado
                    continue;
                GerenciadorContaCorrente.GeraEstorno(contaCorrente);
            }
            // A single save after the loop, so the cleared dates and any reversals produced by
            // GeraEstorno go to the database together.
            Contexto.SaveChanges();
            MessageBox.Show("Baixa(s) de cheque(s) estornada(s) com sucesso.");
        }


        /// <summary>
        /// Checks run in a fixed order, and the first failure shows its message and stops. The
        /// checks are: the GerenciadorExclusao message (any non-empty text blocks), more than one
        /// selected, none selected, compensated, linked to a payable payment, and cancelled without
        /// permission or confirmation.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var mensagem = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.GridPesquisa.SelectedItem);
            if (mensagem != "")
            {
                MensagemAlerta.Exibe(mensagem, CorFundo.Amarelo);
                return;
            }
            if (ListaBaseTela.GridPesquisa.SelectedItems.Count > 1)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não é possível selecionar mais de um cheque para efetuar exclusão.", CorFundo.Amarelo);
                return;
            }
            var objeto = (cash_cheque_proprio)ListaBaseTela.GridPesquisa.SelectedItem;
            if (ListaBaseTela.GridPesquisa.SelectedItems.Count == 0 || objeto == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário selecionar um cheque para efetuar sua exclusão.", CorFundo.Amarelo);
                return;
            }
            // EstaNullOuMinValue false means the cheque carries a real compensation date, so its
            // settlement must be reversed first.
            if (objeto.data_compensacao.EstaNullOuMinValue() == false)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", este cheque está compensado. É necessário estornar a compensação antes de excluir o cheque.", CorFundo.Vermelho);
                return;
            }
            if (objeto.cash_conta_pagar_pagamento.Any())
            {
                MensagemAlerta.Exibe("O cheque selecionado corresponde ao pagamento da conta a pagar Nº " +
                                     ((cash_cheque_proprio)ListaBaseTela.ItemSelecionado).cash_conta_pagar_pagamento.First().codi_conta_pagar + ". Para efetuar seu cancelamento, acesse a conta a pagar e remova o pagamento correspondente.", CorFundo.Vermelho);
                return;
            }
            if (TrataBooleano.EhVerdadeiro(objeto.stat_cancelado))
            {
                // The "or" short-circuits: a user without the permission is turned away without
                // being asked. With the permission, only a Nao answer stops the deletion.
                if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Cash_Movimento_ExcluirChequeCanceladoSN, TipoPermissao.Sim, Window.GetWindow(this), false) ||
                    MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", esse cheque está cancelado. Deseja excluir assim mesmo ?", CorFundo.Vermelho) == BotaoSelecao.Nao)
                {
                    return;
                }
            }
            ((CashEntidades)ListaBaseTela.Contexto).cash_cheque_proprio.DeleteObject((cash_cheque_proprio)ListaBaseTela.ItemSelecionado);
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Cheque excluído com sucesso.", CorFundo.Azul);
        }

        /// <summary>
        /// Marks one cheque as cancelled without deleting it. The cheque must be selected alone,
        /// not compensated, not tied to a payable payment and not already cancelled, and the user
        /// needs the cancel permission. The cheque stays in the list and in the footer totals.
        /// </summary>
        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (ListaBaseTela.GridPesquisa.SelectedItems.Count > 1)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não é possível selecionar mais de um cheque para efetuar cancelamentos.", CorFundo.Amarelo);
                return;
            }
            var objeto = (cash_cheque_proprio)ListaBaseTela.GridPesquisa.SelectedItem;
            if (ListaBaseTela.GridPesquisa.SelectedItems.Count == 0 || objeto == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário selecionar um cheque para efetuar seu cancelamento.", CorFundo.Amarelo);
                return;
            }
            if (objeto.data_compensacao.EstaNullOuMinValue() == false)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", este cheque está compensado. É necessário estornar a compensação antes de cancelar o cheque.", CorFundo.Vermelho);
                return;
            }
            if (objeto.cash_conta_pagar_pagamento.Any())
            {
                MensagemAlerta.Exibe("O lançamento selecionado corresponde ao pagamento da conta a pagar Nº " +
                                     ((cash_cheque_proprio)ListaBaseTela.ItemSelecionado).cash_conta_pagar_pagamento.First().codi_conta_pagar + ". Para efetuar seu cancelamento, acesse a conta a pagar e remova o pagamento correspondente.", CorFundo.Vermelho);
                return;
            }
            if (TrataBooleano.EhVerdadeiro(objeto.stat_cancelado))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", este cheque JÁ está CANCELADO.", CorFundo.Vermelho);
                return;
            }
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Cash_Movimento_CancelarChequeEmitidoSN,
                TipoPermissao.Sim, Window.GetWindow(this), false))
            {
                return;
            }
            // Only the flag changes. The record, its compensation state and its links stay as they
            // were.
            objeto.stat_cancelado = true;
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Cheque cancelado com sucesso.", CorFundo.Verde);
        }

        #region Implementation of ILista
        /// <summary>
        /// Returns true for an empty search. Otherwise it joins payee, party name, cheque number
        /// and value with "_" into one string and looks for the accent-stripped search text in its
        /// upper-cased form. A match can therefore come from any of the four fields.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa))
                return true;
            var pesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            var p = o as cash_cheque_proprio;
            // The payee and party names are stripped of accents, and only the payee name is
            // uppercased. The value uses current-culture formatting.
            var parametroAVerificar = TrataString.RemoveAcentos((p.nome_favorecido ?? "").ToUpper()) + "_";
            // A missing party adds only the separator; for example, payee "Jose" with cheque
            // number 15 and no party gives "JOSE__15_" followed by the value text.
            parametroAVerificar += (p.geral_relacionamento == null ? "" : TrataString.RemoveAcentos(p.geral_relacionamento.nome_razao_social)) + "_";
            parametroAVerificar += p.nume_cheque_proprio + "_";
            parametroAVerificar += p.valo_cheque_proprio;
            // Upper-casing the whole string also covers the party name and any letters in the
            // value text.
            return parametroAVerificar.ToUpper().Contains(pesquisa);
        }
        #endregion
    }
}
