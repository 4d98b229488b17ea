/*
 * Lets the user pick a client of the registered company who has hair-removal history, see each
 * product's remaining session balance, and start, delete or credit sessions. The constructor fills
 * the client combo box from distinct history rows, and the filter button rebuilds the product
 * grid. Every query reads the selected client from CodigoRelacionamento and goes through the
 * injected context. Overdue receivables found by StatusClienteAprovado hide the parameters column
 * and block applications. After a session dialog or a deletion the filter runs again; after adding
 * credit the client list is reloaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

namespace Ralritor.Movimento.ClinicaMedica.EsteticaDepilacao
{
    public partial class SelecaoEsteticaDepilacao
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Entity context supplied by the caller; all reads, the deletion and SaveChanges go
        /// through it, so changes saved here are visible to the dialogs that receive the same
        /// instance.
        /// </summary>
        private readonly RalritorEntidades Contexto;

        /// <summary>
        /// Rebuilt on each filter run, with one entry per distinct product that still exists in the
        /// product catalog.
        /// </summary>
        public BindingList<ProcedimentoAplicacaoItem> ListaProdutosConfirmar;
        /// <summary>
        /// History of the product selected in the grid, ordered by date and then session number;
        /// aplicacaoButton_OnClick depends on that order to count sessions since the last sale.
        /// </summary>
        public List<ralritor_estetica_depilacao> ListaHistoricoAtendimento;

        /// <summary>
        /// Informa o código do relacionamento.
        /// </summary>
        public short CodigoRelacionamento { get; set; }

        public SelecaoEsteticaDepilacao(RalritorEntidades contexto)
        {
            // Clears any application-wide cursor override so the normal pointer is shown while
            // this window is open.
            Mouse.OverrideCursor = null;
            Contexto = contexto;
            InitializeComponent();
            // XAML bindings resolve against this window, which is how the combo box selection can
            // reach CodigoRelacionamento.
            DataContext = this;

            CarregaRelacionamentosMovimentados();
            relacionamentoComboBox.Focus();
            // A synthetic Tab keypress is sent through the operating system after the combo box
            // gets focus, moving keyboard focus on from it.
            MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        private void CarregaRelacionamentosMovimentados()
        {
            var listaRelacionamentoFiltrada = new List<ItemCaixaCombinacao>();
            // Reads only the distinct client codes found in this company's history, then looks up
            // each client's name in a separate query per code.
            Contexto.ralritor_estetica_depilacao.AsNoTracking().
            Where(p => p.codi_empresa == EmpresaRegistrada.codi_empresa).
            Select(p => p.codi_relacionamento).Distinct().ToList().
            ForEach(r =>
                {
                    var relacionamento = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == r.Value);
                    // Builds the display text: for example, name "MARIA SILVA ME" with trade name
                    // "CLINICA X" gives "MARIA SILVA ME / CLINICA X". A trade name already
                    // contained in the name is not appended, and a missing client record shows
                    // "NÃO CADASTRADO".
                    var nomeProdutoOrdenacao = relacionamento?.nome_razao_social ?? "NÃO CADASTRADO";
                    if (!string.IsNullOrEmpty(relacionamento?.nome_fantasia) && !nomeProdutoOrdenacao.Contains(relacionamento.nome_fantasia))
                        nomeProdutoOrdenacao += " / " + relacionamento.nome_fantasia;
                    listaRelacionamentoFiltrada.Add(new ItemCaixaCombinacao { chaveNumerica = r.Value, texto = nomeProdutoOrdenacao });
                });
            // Sorts the items alphabetically by their display text.
            listaRelacionamentoFiltrada = new List<ItemCaixaCombinacao>(listaRelacionamentoFiltrada.OrderBy(p => p.texto));
            relacionamentoComboBox.ItemsSource = listaRelacionamentoFiltrada;
            // Reselects the current client, so reloading after a credit is added keeps the
            // selection.
            relacionamentoComboBox.SelectedValue = CodigoRelacionamento;
        }

        #region Métodos de Eventos da Janela e Controles
        private void FiltrarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Zero means no client is chosen, so focus goes back to the combo box instead of
            // querying.
            if (CodigoRelacionamento == 0)
            {
                relacionamentoComboBox.Focus();
                return;
            }

            // Loads the client's entire history into memory once; the product list and balances
            // are both derived from this list.
            var listaHistoricoEsteticaDepilacao = Contexto.ralritor_estetica_depilacao.Where(p => p.codi_empresa == EmpresaRegistrada.codi_empresa && p.codi_relacionamento ==  CodigoRelacionamento).ToList();
            var listaItensSolicitados = listaHistoricoEsteticaDepilacao.Select(q => q.codi_produto).Distinct().ToList();
            if (!listaItensSolicitados.Any())
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, esse Cliente não possui movimento.");
                relacionamentoComboBox.Focus();
                return;
            }

            // The result decides whether applications are allowed: the parameters column is hidden
            // when any overdue receivable exists.
            var statusAprovado = StatusClienteAprovado(true); // Só exibe a mensagem da lista de c/r em atraso. Não impede de mostrar a lista de produtos.
            parametrosColumn.Visibility = statusAprovado ? Visibility.Visible : Visibility.Hidden;
            ListaProdutosConfirmar = new BindingList<ProcedimentoAplicacaoItem>();
            // The grid is detached before the new list is filled and reattached at the end.
            itensProcedimentosDataGrid.ItemsSource = null;
            var indiceProduto = (short)0;
            foreach (var itemProcedimento in listaItensSolicitados)
            {
                var produtoConsulta = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemProcedimento);
                // Products missing from the catalog are skipped and do not consume an index.
                if (produtoConsulta == null) continue;
                // Each history row adds its credit minus its usage. For example, credit rows of 10
                // and 5 plus three usage rows of 1 give 15 − 3 = 12.
                var saldoProduto = listaHistoricoEsteticaDepilacao.Where(p => p.codi_produto == itemProcedimento).Sum(p => p.qtde_credito_produto - p.qtde_produto_usado);
                var item = new ProcedimentoAplicacaoItem
                {
                    IndiceProduto = indiceProduto,
                    CodigoProduto = produtoConsulta.codi_produto,
                    CodigoBarras = produtoConsulta.codi_barras,
                    NomeProduto = produtoConsulta.nome_produto,
                    UnidadeMedida = produtoConsulta.geral_unidade_medida_unitaria.unid_medida,
                    QuantidadeSaldo = saldoProduto,
                    Aplicacao = statusAprovado && saldoProduto > 0
                };
                ListaProdutosConfirmar.Add(item);
                indiceProduto++;
            }
            itensProcedimentosDataGrid.ItemsSource = ListaProdutosConfirmar;

            // Simulated keystrokes move keyboard focus into the grid; the two Right presses run
            // only when the parameters column is visible.
            MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            if (statusAprovado)
            {
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Right);
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Right);
            }
            itensProcedimentosDataGrid.Focus();
        }

        /// <summary>
        /// Returns true when the client has no open receivable that fell due before today and after
        /// a fixed cutoff date. The query filters by client only, not by company. Otherwise it
        /// returns false and, if asked, lists the overdue documents oldest first with their total.
        /// </summary>
        private bool StatusClienteAprovado(bool exibeMensagem)
        {
            var dataInicioVencimento = new DateTime(2020, 11, 1);
            var mensagemCRAtrasado = "";
            var valorTotalCRVencido = 0m;
            var listaContasReceber = Contexto.cash_conta_receber.Where(p => p.codi_relacionamento == CodigoRelacionamento && p.valo_aberto > 0 && p.data_vencimento < DateTime.Today && p.data_vencimento > dataInicioVencimento).OrderBy(q => q.data_vencimento).ToList();
            foreach (var contaReceber in listaContasReceber)
            {
                // The header is added only for the first row, while the running total is still
                // zero; the query keeps only positive open amounts, so later rows never re-add it.
                if (valorTotalCRVencido == 0) mensagemCRAtrasado = "Docum.Nº    Emissão      Vencimento       Valor\n";
                // The document number is padded with dots to 20 characters so the dates and
                // amounts line up in the message.
                mensagemCRAtrasado = mensagemCRAtrasado + contaReceber.nume_documento.PadRight(20, '.') + "  " + contaReceber.data_emissao.Value.ToShortDateString() + "  " +
                                     contaReceber.data_vencimento.Value.ToShortDateString() + " R$ " + $"{contaReceber.valo_aberto:###,###,##0.00}" + "\n";
                valorTotalCRVencido += contaReceber.valo_aberto ?? 0;
            }
            if (string.IsNullOrEmpty(mensagemCRAtrasado)) return true;
            if (exibeMensagem) MensagemAlerta.Exibe($"Parcela(s) Vencida(s) Total R$ {valorTotalCRVencido:###,###,##0.00}\n" + mensagemCRAtrasado);
            return false;
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void FiltroButton_OnClick(object sender, RoutedEventArgs e)
        {
            relacionamentoComboBox.Focus();
        }

        /// <summary>
        /// F8 focuses the client filter, Insert adds credit and Escape closes. Marking each key
        /// handled stops it from reaching the focused control.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F8)
            {
                e.Handled = true;
                FiltroButton_OnClick(null, null);
            }
            else if (e.Key == Key.Insert)
            {
                e.Handled = true;
                IncluirCreditoButton_OnClick(null, null);
            }
            else if (e.Key == Key.Escape)
            {
                e.Handled = true;
                CancelarButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Cell focus handling is delegated to the shared DataGridEditavel helpers.
        /// </summary>
        public void itensProcedimentosDataGridCell_GotFocus(object sender, RoutedEventArgs e) => DataGridEditavel.ItensDataGridCell_GotFocus(sender, e);
        public void itensProcedimentosDataGridCell_LostFocus(object sender, RoutedEventArgs e) => DataGridEditavel.ItensDataGridCell_LostFocus(sender, e);

        /// <summary>
        /// Dims the owner window while this one is active; Window_Deactivated restores full
        /// opacity.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 0.7;
        }

        private void Window_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1d;
        }

        /// <summary>
        /// When focus leaves the grid for a TitaniumButton, it is sent to the cancel button.
        /// </summary>
        private void itensProcedimentosDataGrid_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is TitaniumButton) cancelarButton.Focus();
        }

        private void itensAplicacaoDataGrid_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!itensProcedimentosDataGrid.SelectedCells.Any()) return;
            var itemEditado = itensProcedimentosDataGrid.SelectedCells.First().Item as ProcedimentoAplicacaoItem;
            if (itemEditado == null) return;

            // Reloads the selected product's history from the database each time the selection
            // changes, so it reflects the latest saves.
            ListaHistoricoAtendimento = Contexto.ralritor_estetica_depilacao.Where(p => p.codi_empresa == EmpresaRegistrada.codi_empresa && p.codi_relacionamento == CodigoRelacionamento && p.codi_produto == itemEditado.CodigoProduto).
                OrderBy(q => q.data_atendimento).ThenBy(q => q.nume_sessao).ToList();
            historicoAtendimentoDataGrid.ItemsSource = ListaHistoricoAtendimento;
        }

        private void aplicacaoButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (!itensProcedimentosDataGrid.SelectedCells.Any() || ListaHistoricoAtendimento == null) return;
            var itemEditado = itensProcedimentosDataGrid.SelectedCells.First().Item as ProcedimentoAplicacaoItem;
            if (itemEditado == null || itemEditado.Aplicacao != true) return;
            // Counts sessions since the most recent sale-generated row: a row with a sale resets
            // the counter to 0, and any other row adds 1. For example, [sale, session, session]
            // gives 0, 1, 2, and the increment below makes the next session 3.
            short indiceSessaoVenda = 0;
            foreach (var historico in ListaHistoricoAtendimento)
                indiceSessaoVenda = (short)((historico.codi_venda ?? 0) > 0 ? 0 : indiceSessaoVenda + 1);
            indiceSessaoVenda++;
            var detalhesSessao = new SessaoEsteticaDepilacao(Contexto, CodigoRelacionamento, itemEditado.CodigoProduto, indiceSessaoVenda);
            detalhesSessao.ShowDialog();
            // Reruns the filter so balances reflect what the session dialog saved.
            FiltrarButton_OnClick(null, null);
        }

        private void itensProcedimentosDataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter opens an application only for an approved client; otherwise the key keeps
                // its default grid behavior.
                if (parametrosColumn.Visibility != Visibility.Visible) return;
                e.Handled = true;
                aplicacaoButton_OnClick(null, null);
            }
        }

        private void excluirAplicacaoButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (!historicoAtendimentoDataGrid.SelectedCells.Any()) return;
            var sessaoDepilacaoEscolhida = historicoAtendimentoDataGrid.SelectedCells.First().Item as ralritor_estetica_depilacao;
            if (sessaoDepilacaoEscolhida == null) return;
            // Credit rows created by a sale carry a sale code and cannot be removed from this
            // window.
            if (!GerenciadorObjetos.EstaNuloOuZero(sessaoDepilacaoEscolhida.codi_venda))
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, o Crédito gerado por Venda NÃO PODE SER EXCLUÍDO nessa tela.");
                return;
            }
            var indiceSelecionado = historicoAtendimentoDataGrid.Items.IndexOf(historicoAtendimentoDataGrid.SelectedCells.First().Item);
            // The history is ordered by date and session, so only the last grid row, the most
            // recent, may be deleted.
            if (indiceSelecionado != historicoAtendimentoDataGrid.Items.Count - 1)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, somente a sessão MAIS RECENTE PODE SER EXCLUÍDA.");
                return;
            }
            // Credit rows and usage rows get different confirmation texts; answering No cancels
            // the deletion.
            if (sessaoDepilacaoEscolhida.qtde_credito_produto > 0)
            {
                if (MensagemAlerta.Pergunta($"Posso mesmo excluir o Crédito de {sessaoDepilacaoEscolhida.qtde_credito_produto:n0} sessões ?", CorFundo.Vermelha, BotoesVisiveis.SimNao) == BotaoSelecao.Nao) return;
            }
            else
            {
                if (MensagemAlerta.Pergunta($"Posso mesmo excluir a {sessaoDepilacaoEscolhida.nume_sessao}ª Sessão ?", CorFundo.Vermelha, BotoesVisiveis.SimNao) == BotaoSelecao.Nao) return;
            }
            Contexto.ralritor_estetica_depilacao.DeleteObject(sessaoDepilacaoEscolhida);
            // The row is removed from the database immediately, and the filter then recomputes the
            // balances.
            Contexto.SaveChanges();
            FiltrarButton_OnClick(null, null);
        }

        private void IncluirCreditoButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Opens the credit detail form with a null second argument inside a popup owned by
            // this window.
            var detalheSessaoEsteticaDepilacao = new DetalheEsteticaDepilacao(Contexto, null);
            var windowPopup = new Popup(detalheSessaoEsteticaDepilacao, this);
            windowPopup.ShowDialog();
            // The client list is rebuilt because a new credit may belong to a client who had no
            // history before.
            CarregaRelacionamentosMovimentados();
            relacionamentoComboBox.Focus();
        }
        #endregion
    }
}
