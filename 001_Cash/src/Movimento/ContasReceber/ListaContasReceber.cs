/*
 * Shows one company's receivable entries in a searchable WPF list built on ListaBase, and lets the
 * user mark, delete, print and open related dialogs for them. The constructor creates the static
 * context, builds the columns, search options, filter labels and footer labels, and hooks the
 * compound search window. Each successful selection in that window sets Filtro, reloads the list,
 * rewrites the filter labels and recomputes the footer totals. Colecao takes its criteria from
 * SelecaoFiltroContasReceber's static fields, and AplicaPesquisa tests one row against the search
 * box text. Deletion runs a chain of blocking checks, then removes the entry and its child rows in
 * a single save.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Cash.Movimento.Reprocessamento;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;
using EntidadesCash = Cash.CashEntidades;
using MouseKeyboardLibrary;
using Keys = System.Windows.Forms.Keys;

namespace Cash.Movimento.ContasReceber
{
    public class ListaContasReceber : UserControl, ILista
    {
        private const string Titulo = "Contas a Receber";

        /// <summary>
        /// Static and shared by every instance. Colecao recognises only "CAR" (entries with a card
        /// brand) and "COB" (entries without one). Any other value makes the query return no rows.
        /// </summary>
        public static string TipoContaReceber = "COB";

        /// <summary>
        /// Static, so every instance and every dialog opened from here uses the same context. Each
        /// new ListaContasReceber replaces it with a fresh one, so pending changes in the old
        /// context are no longer reachable through this field.
        /// </summary>
        public static CashEntidades Contexto;

        public System.Enum PermissaoTela
        {
            get { return Permissoes.Cash_Movimento_ContasAReceberTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        /// <summary>
        /// Colecao checks only whether this is null; the criteria themselves come from
        /// SelecaoFiltroContasReceber's static fields.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }

        public IEnumerable<object> Colecao
        {
            // Returns an empty list while Filtro is null. Otherwise it queries the shared context
            // for the registered company's entries due within the selected date range, filtered by
            // situation and client and ordered by due date, then by entry number.
            get
            {
                List<cash_conta_receber> lstRetorno = new List<cash_conta_receber>();
                // Situation rules: "TODAS" keeps every row and "RECEBIDAS" needs an open value of
                // zero. "A RECEBER" needs an open value above zero, and "VENCIDAS" also needs a
                // due date before today. Both of these skip entries flagged as lost unless
                // ContaPerdidaSimAtual is set. A client code of 0 means every client.
                if (Filtro != null)
                    lstRetorno = (from p in Contexto.cash_conta_receber
                                  where ((TipoContaReceber == "CAR" && p.cash_bandeira_cartao != null)
                                         || (TipoContaReceber == "COB" && p.cash_bandeira_cartao == null))
                                        && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                                        && p.data_vencimento >= SelecaoFiltroContasReceber.DataInicialAtual &&
                                        p.data_vencimento <= SelecaoFiltroContasReceber.DataFinalAtual &&
                                        (SelecaoFiltroContasReceber.SituacaoAtual == "TODAS" ||
                                         (SelecaoFiltroContasReceber.SituacaoAtual == "RECEBIDAS" &&
                                          p.valo_aberto == 0) ||
                                         (SelecaoFiltroContasReceber.SituacaoAtual == "A RECEBER" &&
                                          p.valo_aberto > 0 && (SelecaoFiltroContasReceber.ContaPerdidaSimAtual ||
                                                                p.stat_perdida == false)) ||
                                         (SelecaoFiltroContasReceber.SituacaoAtual == "VENCIDAS" &&
                                          p.valo_aberto > 0 &&
                                          p.data_vencimento < DateTime.Today && (SelecaoFiltroContasReceber.ContaPerdidaSimAtual ||
                                                                              p.stat_perdida == false))) &&
                                        (SelecaoFiltroContasReceber.ClienteAtual == 0 ||
                                         p.codi_relacionamento == SelecaoFiltroContasReceber.ClienteAtual)
                                  orderby p.data_vencimento, p.codi_conta_receber
                                  select p).ToList();
                return (lstRetorno);
            }
        }

        public ListaContasReceber()
        {
            // Replaces the static context before anything else uses it, so the columns, ListaBase
            // and the search window below all share this instance.
            Contexto = new CashEntidades(Login.ConexaoStringCash);
            var colunas = new List<DataGridColumn>
                {
                    new ColunaTexto("NºLançto", new Binding("codi_conta_receber"), 0.1, AlinhamentoColuna.Direita),
                    new ColunaTexto("  Emissão  ", new Binding("data_emissao") {StringFormat = "{0:d}"}, 0.15,
                        AlinhamentoColuna.Centro),
                    new ColunaTexto("Cliente", new Binding("geral_relacionamento.nome_razao_social"), 0.3,
                        AlinhamentoColuna.Esquerda),
                    new ColunaTexto("NºDocumento", new Binding("nume_documento"), 0.15, AlinhamentoColuna.Centro)
                };
            // The invoice number column is inserted right after the document number only when the
            // company parameter reads "S".
            if(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_EXIBIR_NUMERO_DA_NOTA_FISCAL_NA_LISTA_E_RELATORIOS_DE_CONTAS_A_RECEBER_SN) == "S"){
                colunas.Add( new ColunaTexto("Nº NF", new Binding("nume_nfe"), 0.1, AlinhamentoColuna.Centro));
            }
                
            colunas.Add(new ColunaTexto("Carteira", new Binding("cash_carteira_cobranca.abre_carteira_cobranca"), 0.05, AlinhamentoColuna.Centro));
            // The due date cell's foreground comes from a converter fed with both the due date and
            // the open value.
            colunas.Add(new ColunaComposta("Vencimento", "data_vencimento", 0.15, AlinhamentoColuna.Centro)
            {
                BindingTexto = new Binding("data_vencimento") {StringFormat = "{0:d}"},
                BindingFrente = new MultiBinding
                {
                    Bindings = {new Binding("data_vencimento"), new Binding("valo_aberto")},
                    Converter = new Cash.Utilitarios.ContasStatusForegroundConverter()
                }
            });
            
                colunas.Add(new ColunaTexto("Vlr.Nominal", new Binding("valo_documento") {StringFormat = "{0:n}"}, 0.15,
                    AlinhamentoColuna.Direita));
                colunas.Add(new ColunaTexto("Vlr.Líquido", new Binding("valo_liquido") {StringFormat = "{0:n}"}, 0.15,
                    AlinhamentoColuna.Direita));
            
                colunas.Add(new ColunaTexto("Vlr.Recebido", new Binding("valo_liquidado") {StringFormat = "{0:n}"}, 0.15,
                    AlinhamentoColuna.Direita));
            
                colunas.Add(new ColunaTexto("Vlr.Aberto", new Binding("valo_aberto") {StringFormat = "{0:n}"}, 0.15,
                    AlinhamentoColuna.Direita));
            
                colunas.Add(new ColunaTexto("AGRUP.", new Binding("codi_agrupamento"), 0.1, AlinhamentoColuna.Direita));
            
            
                colunas.Add(new ColunaTexto("Baixa", new Binding("data_recebimento") {Converter = new ConversorDataNulo()},
                    0.15, AlinhamentoColuna.Centro));
            colunas.Add(new ColunaTexto("Status", new Binding("situ_conta"), 0.13, AlinhamentoColuna.Esquerda));
            if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Titanium.Parametros.E_UTILIZA_COBRANCA_COM_BOLETO_BANCARIO_SN) == "S")
            {
                colunas.Add(new ColunaTexto("Boleto Nº", new Binding("nume_boleto"), 0.17, AlinhamentoColuna.Esquerda));
            }
            // Colecao is evaluated here while Filtro is still null, so the value handed to
            // ListaBase at this point is an empty list.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindowAsync),
                TipoTelaDetalhe = typeof(DetalheContasReceber),
                JanelaPesquisaComposta = new SelecaoFiltroContasReceber(Contexto),
                AbrePrimeiroJanelaPesquisaComposta = true
            };

            // Order matters here. Filtro must be set before the reload so that Colecao runs its
            // query. The footer is recomputed last because it sums the rows the grid holds at that
            // point.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
                atualizaTotaisRodape();
            };
            ListaBaseTela.GridPesquisa.ToolTip = "Use Espaço para Marcar/Desmarcar linha. Ctrl Espaço Desmarca TODOS";
            
            // The else branch sets white explicitly, so an unmarked entry gets a white row
            // background even when that row previously showed a marked one.
            ListaBaseTela.GridPesquisa.LoadingRow += (o, args) =>
            {
                if (args == null)
                    return;
                cash_conta_receber conta = args.Row.DataContext as cash_conta_receber;
                args.Row.Background = conta != null && conta.stat_marcada
                    ? Brushes.PaleGreen
                    : Brushes.White;
            };
            // This parameter is read for Login.ClienteValrazo, not for the registered company like
            // the other parameters in this constructor.
            if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.ClienteValrazo, Parametros.E_UTILIZA_GERAR_BOLETO_BANCARIO_NO_SITE_VALRAZO_SN) == "S")
                ListaBaseTela.AdicionaNovoBotaoOperacao("Boletos",
                    "CTRL B", GerarCancelarBoletosButton_Click, ListaBase.AlinhamentoBotao.Acima);
            if (Titanium.Login.NomeSistema == "Cash")
                ListaBaseTela.AdicionaNovoBotaoOperacao("Lançar Recorrentes",
                    "CTRL R", LancarRecorrentesButton_Click, ListaBase.AlinhamentoBotao.Acima);
            ListaBaseTela.AdicionaNovoBotaoOperacao("Agrupa & Baixa", "CTRL G", AgrupaEBaixaButton_Click,
                ListaBase.AlinhamentoBotao.Acima);
            ListaBaseTela.AdicionaNovoBotaoOperacao("Imprime CCR",
                "CTRL I", CCRButton_Click, ListaBase.AlinhamentoBotao.Acima);
            ListaBaseTela.AdicionaNovoBotaoCabecalho("Relacionamentos", "F9", Relacionamentos_OnClick);
            // The order of these calls fixes the combo indexes that AplicaPesquisa switches on: 0
            // entry number, 1 due date, 2 document, 3 client, 4 issue date, 5 receipt date, and 6
            // slip, which exists only when the slip parameter reads "S".
            ListaBaseTela.AdicionaParametroPesquisa("Lançamento Nº", "codi_conta_receber");
            ListaBaseTela.AdicionaParametroPesquisa("Vencimento", "data_vencimento", "A");
            ListaBaseTela.AdicionaParametroPesquisa("Documento", "nume_documento");
            ListaBaseTela.AdicionaParametroPesquisa("Cliente", "geral_relacionamento.nome_razao_social");
            ListaBaseTela.AdicionaParametroPesquisa("Emissão", "data_emissao", "A");
            ListaBaseTela.AdicionaParametroPesquisa("Recebimento", "data_recebimento", "A");
            if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Titanium.Parametros.E_UTILIZA_COBRANCA_COM_BOLETO_BANCARIO_SN) == "S")
            ListaBaseTela.AdicionaParametroPesquisa("Boleto", "nume_boleto", "A");
            // Index 1 makes due date the default search field.
            ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex = 1;
            // Labels alternate between a fixed caption and a value slot. exibeFiltrosAtivos writes
            // only to slots 1, 3 and 5.
            ListaBaseTela.AdicionaNovoTituloFiltro("SITUAÇÃO:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Vencimento:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Cliente:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Blue);
            // atualizaTotaisRodape replaces the content at footer indexes 0 to 2.
            ListaBaseTela.AdicionaNovoTituloRodape("Total");
            ListaBaseTela.AdicionaNovoTituloRodape("A Receber");
            ListaBaseTela.AdicionaNovoTituloRodape("Recebido");
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            ListaBaseTela.PreviewKeyDown += MarcaDesmarcaLancamento_PreviewKeyDown;
            AddChild(ListaBaseTela);
        }

        /// <summary>
        /// Opens the recurring-installments dialog on the shared context and blocks until it
        /// closes. It then simulates an F5 key press, so whatever F5 is bound to runs once the
        /// dialog returns.
        /// </summary>
        private void LancarRecorrentesButton_Click(object sender, RoutedEventArgs e)
        {
            var janelaRecorrentes = new ParcelasRecorrentes(Contexto);
            janelaRecorrentes.Owner = Window.GetWindow(this);
            janelaRecorrentes.ShowDialog();
            KeyboardSimulator.KeyPress(Keys.F5);
        }

        private void Relacionamentos_OnClick(object sender, RoutedEventArgs e)
        {
            // Opens the relationships list as a modal popup. Its result combo is null, so no
            // control here receives a selection from it.
            var listaRelacionamentos = new ListaRelacionamentos('T');
            listaRelacionamentos.ListaBaseTela.AbertaComoPopup = true;
            listaRelacionamentos.ListaBaseTela.ComboBoxRetornoPesquisa = null;
            listaRelacionamentos.ListaBaseTela.TipoComboBoxItem = typeof(RelacionamentosItem);
            Window janelaRelacionamentos = new Popup(listaRelacionamentos, Window.GetWindow(this));

            janelaRelacionamentos.ShowDialog();
        }

        /// <summary>
        /// The client passed to the slip dialog comes from the selected row when there is one,
        /// otherwise from the current filter's client. An entry with no client gives 0.
        /// </summary>
        private void GerarCancelarBoletosButton_Click(object sender, RoutedEventArgs e)
        {
            cash_conta_receber conta = (ListaBaseTela.GridPesquisa.SelectedItem as cash_conta_receber);

            short codiCliente = conta == null ? SelecaoFiltroContasReceber.ClienteAtual : conta.codi_relacionamento ?? 0;
            SelecaoGeraCancelaBoleto gerarBoletos = new SelecaoGeraCancelaBoleto(Contexto, codiCliente);
            gerarBoletos.Owner = Window.GetWindow(this);
            gerarBoletos.ShowDialog();
        }

        /// <summary>
        /// Only Space is handled. Ctrl+Space clears the mark on every entry of the company, and
        /// plain Space toggles the mark on the selected row. Both change data in the database, not
        /// just the view.
        /// </summary>
        private void MarcaDesmarcaLancamento_PreviewKeyDown(object Sender, KeyEventArgs e)
        {
            if (e.Key != Key.Space)
                return;
            // Clears the flag on all of the company's entries in the database, not only on the
            // rows shown. Everything is written in one SaveChanges, then the list reloads and
            // focus returns to the search box.
            if (e.Key == Key.Space && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                MensagemStatus.ExibeStatus("Desmarcando...", CorFundo.Amarelo);
                
                Contexto.cash_conta_receber.Where(p => p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa).ToList().ForEach(q => q.stat_marcada = false);
                Contexto.SaveChanges();
                ListaBaseTela.AtualizaLista(false);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                MensagemStatus.LimpaMensagemStatus();
            }
            else
            {
                cash_conta_receber conta = (ListaBaseTela.GridPesquisa.SelectedItem as cash_conta_receber);
                // While the search box has keyboard focus, Space is left alone so it can be typed
                // into the search text.
                if (conta == null || ListaBaseTela.TextoPesquisaTextBox.IsKeyboardFocusWithin)
                    return;
                // The toggle is saved right away. The reload that follows lets LoadingRow repaint
                // the row green or white.
                conta.stat_marcada = !conta.stat_marcada;
                Contexto.SaveChanges();
                ListaBaseTela.AtualizaLista(false);
                // The selected row is scrolled into view before its container is fetched by index.
                // Focus then moves on, so repeated Space presses walk down the list.
                ListaBaseTela.GridPesquisa.ScrollIntoView(ListaBaseTela.GridPesquisa.SelectedItem);
                DataGridRow row = (DataGridRow) ListaBaseTela.GridPesquisa.ItemContainerGenerator.ContainerFromIndex(ListaBaseTela.GridPesquisa.SelectedIndex);
                row.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }

        /// <summary>
        /// Client selection works the same way as in the slip button: the selected row's client,
        /// else the filter's client, with 0 when the entry has none.
        /// </summary>
        private void AgrupaEBaixaButton_Click(object Sender, RoutedEventArgs e)
        {
            cash_conta_receber conta = (ListaBaseTela.GridPesquisa.SelectedItem as cash_conta_receber);
            
            short codiCliente = conta == null ? SelecaoFiltroContasReceber.ClienteAtual : conta.codi_relacionamento ?? 0;
            var agrupaEBaixa = new SelecaoAgrupaEBaixa(Contexto, codiCliente);
            agrupaEBaixa.Owner = Window.GetWindow(this);
            agrupaEBaixa.ShowDialog();
        }

        private void exibeFiltrosAtivos()
        {
            string nomeCliente = "TODOS";
            if (SelecaoFiltroContasReceber.ClienteAtual != 0)
            {
                var cliente =
                    Contexto.geral_relacionamento.FirstOrDefault(
                        p => p.codi_relacionamento == SelecaoFiltroContasReceber.ClienteAtual);
                if (cliente != null) nomeCliente = cliente.nome_razao_social;
            }
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroContasReceber.SituacaoAtual;
            ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroContasReceber.DataInicialAtual.ToShortDateString();
            // The end date is appended only when it differs from the start. With equal dates the
            // label shows one date; otherwise it shows "start a end".
            ListaBaseTela.ObterTituloFiltro(3).Content += SelecaoFiltroContasReceber.DataInicialAtual == SelecaoFiltroContasReceber.DataFinalAtual ? "" : " a " +
                                                          SelecaoFiltroContasReceber.DataFinalAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(5).Content = nomeCliente;

        }

        /// <summary>
        /// Sums the rows currently in the grid, not the database. The total uses the net value,
        /// with null counted as 0. An entry can count in both of the other groups: with a net value
        /// of 100, 40 received and 60 open, it adds 40 to received and 60 to receivable, and raises
        /// both counts by one.
        /// </summary>
        public void atualizaTotaisRodape()
        {
            int qtdeAReceber=0;
            int qtdeRecebido = 0;
            int qtdeTotal = 0;
            decimal vlrAReceber = 0;
            decimal vlrTotal = 0;
            decimal vlrRecebido = 0;
            foreach (cash_conta_receber conta in ListaBaseTela.GridPesquisa.Items)
            {
                qtdeTotal++;
                vlrTotal +=  conta.valo_liquido ?? 0;
                // A null open or settled value compares as not greater than zero, so that entry is
                // left out of that group.
                if (conta.valo_aberto > 0)
                {
                    vlrAReceber += conta.valo_aberto ?? 0;
                    qtdeAReceber++;
                }
                if (conta.valo_liquidado > 0)
                {
                    vlrRecebido += conta.valo_liquidado ?? 0;
                    qtdeRecebido++;
                }
            }

            ListaBaseTela.ObterTituloRodape(0).Content = $"{qtdeTotal:n0}"+" Lançtos Exibidos = Valor R$: " + $"{vlrTotal:n2}";
            // The counts are left-padded to 20 characters to line them up under the first footer
            // line.
            ListaBaseTela.ObterTituloRodape(1).Content = $"{qtdeRecebido:n0}".PadLeft(20, ' ') + " Lançtos RECEBIDOS (Total ou Parcial) = Valor R$: " + $"{vlrRecebido:n2}";
            ListaBaseTela.ObterTituloRodape(2).Content = $"{qtdeAReceber:n0}".PadLeft(20, ' ') + " Lançtos A RECEBER  = Valor R$: " + $"{vlrAReceber:n2}"; 
        }
        /// <summary>
        /// Handler for ListaBase's delete request. Each check blocks deletion with an alert and
        /// returns: the entry has receipts; it came from a sale that is not cancelled ("C"); it is
        /// grouped; it was generated by a group receipt; or another receipt names it as its
        /// destination. A sale reference that is not found does not block.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var conta = (cash_conta_receber) ListaBaseTela.ItemSelecionado;
            // The client code is taken before the entry is deleted and is used afterwards to
            // reprocess that client's limit.
            short? codiCliente = conta.codi_relacionamento;
            if (conta.cash_conta_receber_recebimento.Any())
            {
                MensagemAlerta.Exibe("A Conta a Receber selecionada possui recebimentos. É necessário estornar seus recebimentos antes de excluí-la.", CorFundo.Vermelho);
                return;
            }

            if (!conta.codi_venda_ralritor.EstaNuloOuZero())
            {

                var venda = (from p in Contexto.ralritor_venda where p.codi_venda == conta.codi_venda_ralritor select p).FirstOrDefault();
                if (venda != null && venda.situ_venda != "C")
                {
                    MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a Conta a Receber selecionada foi gerada automaticamente.\nPara excluí-la, cancele a VENDA que a gerou.", CorFundo.Vermelho);
                    return;
                }
            }
            
            if (!conta.codi_agrupamento.EstaNuloOuZero())
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a Conta a Receber selecionada ESTÁ AGRUPADA.\nPara excluí-la, primeiramente EXCLUA o Agrupamento.", CorFundo.Vermelho);
                return;
            }
            if (!conta.codi_agrupamento_conta_receber_recebimento.EstaNuloOuZero())
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", essa Conta a Receber foi gerada automaticamente.\nPara excluí-la, cancele o RECEBIMENTO DO AGRUPAMENTO que a gerou.", CorFundo.Vermelho);
                return;
            }
            if (Contexto.cash_conta_receber_recebimento.Any(p => p.codi_conta_receber_destino == conta.codi_conta_receber))
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", essa Conta a Receber foi gerada automaticamente.\nPara excluí-la, cancele o RECEBIMENTO DA CONTA A RECEBER que a gerou.", CorFundo.Vermelho);
                return;
            }
            // A slip is cancelled only when it belongs to this entry and its number equals the
            // entry's current slip number. The user is told about it before the confirmation
            // question.
            cash_boleto_cobranca boletoACancelar = Contexto.cash_boleto_cobranca.FirstOrDefault(p=> p.codi_conta_receber == conta.codi_conta_receber && p.nume_boleto == conta.nume_boleto);
            if (boletoACancelar != null)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", o boleto nº "+
                                                                                   boletoACancelar.nume_boleto +
                                                                                   " será CANCELADO.", CorFundo.Normal);
            }

            if (MensagemAlerta.Pergunta(
                    Titanium.Login.UsuarioRegistrado.nome_usuario + ", posso EXCLUIR o lançto nº " +
                    conta.codi_conta_receber+" ?", 
                               CorFundo.Azul) == BotaoSelecao.Nao)
                return;
            try
            {
                // Apportionment rows and deduction/addition rows are deleted before the entry
                // itself. The slip's status change is then written in the same SaveChanges.
                conta.cash_conta_receber_rateio.ToList().ForEach(Contexto.cash_conta_receber_rateio.DeleteObject);
                conta.cash_conta_receber_dedu_acres.ToList()
                    .ForEach(Contexto.cash_conta_receber_dedu_acres.DeleteObject);
                Contexto.cash_conta_receber.DeleteObject(conta);
                if (boletoACancelar != null) boletoACancelar.situ_boleto = "C";
                Contexto.SaveChanges();
                // Runs only after the save succeeds. It receives the slip found above, which may
                // be null, and the due date, with DateTime.MinValue when that date is null.
                Cash.Movimento.ContasReceberBoleto.GerenciadorBoletos
                    .ExcluirBoletoAreaDoClienteValrazo(boletoACancelar, conta.data_vencimento ?? DateTime.MinValue);
                // The limit is reprocessed only for an entry that had a nonzero client.
                if (!codiCliente.EstaNuloOuZero())
                    new GerenciadorLimiteClientes().ReprocessaLimiteClientes(codiCliente.Value);
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Ok. Lançamento excluído com sucesso", CorFundo.Verde);
            }
            catch (Exception ex)
            {
                // The list's reload puts back only the entry; its rows and the slip would stay
                // deleted or cancelled in the shared context for the next save, so all are re-read.
                Contexto.ObjectStateManager.GetObjectStateEntries(System.Data.EntityState.Deleted | System.Data.EntityState.Modified).ToList()
                    .ForEach(p => Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, p.Entity));
                ExcecaoValrazo.mostrarMensagem("Não foi possível EXCLUIR o Lançamento.", null, ex, false);
            }
                        
        }

        /// <summary>
        /// Printing needs a selected row; without one an orange alert is shown and nothing is
        /// printed.
        /// </summary>
        private void CCRButton_Click(object sender, RoutedEventArgs e)
        {
            cash_conta_receber conta = (ListaBaseTela.GridPesquisa.SelectedItem as cash_conta_receber);
            if (conta == null)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", selecione a Conta a Receber para gerar o CCR.", CorFundo.Laranja);
                return;
            }
            GridDetalheContasReceber.ImprimeCCR(Contexto, conta);
        }

        /// <summary>
        /// Returns true for every row when the search text is empty. Otherwise the result depends
        /// on the selected search field. A value the field can parse (a nonzero number for index 0,
        /// a date for 1, 4 and 5) is matched exactly. Anything else is matched as a substring of
        /// the joined text fields.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa))
                return true;

            string textoPesquisa = ListaBaseTela.TextoPesquisa.RemoveAcentos();
            cash_conta_receber conta = o as cash_conta_receber;
            DateTime dataAVerificarPesquisa = default(DateTime);
            string propriedades = "";
            int codigoPesquisa;

            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0:
                    // Text that does not parse, or that parses to 0, leaves codigoPesquisa at 0.
                    // So "0" falls back to the text search over document, slip and names.
                    int.TryParse(textoPesquisa, out codigoPesquisa);
                    if (codigoPesquisa == 0)
                    {
                        propriedades = "_" + conta.nume_documento;
                        propriedades += "_" + conta.nume_boleto;
                        if (conta.geral_relacionamento != null)
                        {
                            propriedades += "_" + conta.geral_relacionamento.nome_razao_social.RemoveAcentos();
                            // The trade name is added only when it differs from the corporate
                            // name, so identical names appear once.
                            if (conta.geral_relacionamento.nome_razao_social != conta.geral_relacionamento.nome_fantasia)
                                propriedades += "_" + conta.geral_relacionamento.nome_fantasia.RemoveAcentos();
                        }

                    }
                    else return (codigoPesquisa == conta.codi_conta_receber);
                    break;

                case 1:
                    // Only texts longer than 7 characters are tried as dates; a short text such as
                    // "1503" never is. When the parse fails the value stays default, which counts
                    // as MinValue, and the row is text-searched instead.
                    if (textoPesquisa.Length > 7) DateTime.TryParse(textoPesquisa, out dataAVerificarPesquisa);
                    if (dataAVerificarPesquisa.EstaNullOuMinValue())
                    {
                        propriedades = conta.codi_conta_receber.ToString();
                        propriedades += "_" + conta.nume_documento;
                        propriedades += "_" + conta.nume_boleto;
                        if (conta.geral_relacionamento != null)
                        {
                            propriedades += "_" + conta.geral_relacionamento.nome_razao_social.RemoveAcentos();
                            if (conta.geral_relacionamento.nome_razao_social != conta.geral_relacionamento.nome_fantasia)
                                propriedades += "_" + conta.geral_relacionamento.nome_fantasia.RemoveAcentos();
                        }
                    }
                    else return (dataAVerificarPesquisa == conta.data_vencimento);
                    break;

                case 2:
                    // The document field searches the document number and client names, without
                    // the slip number.
                    propriedades = "_" + conta.nume_documento;
                    if (conta.geral_relacionamento != null)
                    {
                        propriedades += "_" + conta.geral_relacionamento.nome_razao_social.RemoveAcentos();
                        if (conta.geral_relacionamento.nome_razao_social != conta.geral_relacionamento.nome_fantasia)
                            propriedades += "_" + conta.geral_relacionamento.nome_fantasia.RemoveAcentos();
                    }
                    break;

                case 3:
                    // With no related client, the text here stays empty, so only the value or
                    // status appended below can match.
                    if (conta.geral_relacionamento != null)
                    {
                        propriedades = "_" + conta.geral_relacionamento.nome_razao_social.RemoveAcentos();
                        if (conta.geral_relacionamento.nome_razao_social != conta.geral_relacionamento.nome_fantasia)
                            propriedades += "_" + conta.geral_relacionamento.nome_fantasia.RemoveAcentos();
                    }
                    break;

                case 4:
                    if (textoPesquisa.Length > 7) DateTime.TryParse(textoPesquisa, out dataAVerificarPesquisa);
                    if (dataAVerificarPesquisa.EstaNullOuMinValue())
                    {
                        propriedades = "_" + conta.codi_conta_receber;
                        propriedades += "_" + conta.nume_documento;
                        propriedades += "_" + conta.nume_boleto;
                        if (conta.geral_relacionamento != null)
                        {
                            propriedades += "_" + conta.geral_relacionamento.nome_razao_social.RemoveAcentos();
                            if (conta.geral_relacionamento.nome_razao_social != conta.geral_relacionamento.nome_fantasia)
                                propriedades += "_" + conta.geral_relacionamento.nome_fantasia.RemoveAcentos();
                        }
                    }
                    else return (dataAVerificarPesquisa == conta.data_emissao);
                    break;
                case 5:
                    if (textoPesquisa.Length > 7) DateTime.TryParse(textoPesquisa, out dataAVerificarPesquisa);
                    if (dataAVerificarPesquisa.EstaNullOuMinValue())
                    {
                        propriedades = "_" + conta.codi_conta_receber;
                        propriedades += "_" + conta.nume_documento;
                        propriedades += "_" + conta.nume_boleto;
                        if (conta.geral_relacionamento != null)
                        {
                            propriedades += "_" + conta.geral_relacionamento.nome_razao_social.RemoveAcentos();
                            if (conta.geral_relacionamento.nome_razao_social != conta.geral_relacionamento.nome_fantasia)
                                propriedades += "_" + conta.geral_relacionamento.nome_fantasia.RemoveAcentos();
                        }
                    }
                    else return (dataAVerificarPesquisa == conta.data_recebimento);
                    break;
                case 6:                    
                        // The slip field searches the slip number and client names only.
                        propriedades = "_" + conta.nume_boleto;
                        if (conta.geral_relacionamento != null)
                        {
                            propriedades += "_" + conta.geral_relacionamento.nome_razao_social.RemoveAcentos();
                            if (conta.geral_relacionamento.nome_razao_social != conta.geral_relacionamento.nome_fantasia)
                                propriedades += "_" + conta.geral_relacionamento.nome_fantasia.RemoveAcentos();
                        }                    
                    break;
            }
            // Text containing a comma or a period is also matched against the net value's text.
            // Otherwise it is matched against the status. The fields are upper-cased as the search
            // box is, and joined with "_".
            if (textoPesquisa.Contains(",") || textoPesquisa.Contains("."))
                propriedades += "_" + conta.valo_liquido.ToString();
            else propriedades += "_" + conta.situ_conta;
            return propriedades.ToUpper().Contains(textoPesquisa);
        }

        /// <summary>
        /// Builds a one-line text such as "57 (client name), DE " followed by the nominal value in
        /// currency format. The argument must be a cash_conta_receber with a related client.
        /// </summary>
        public static string DescricaoContaReceber(object conta)
        {
            cash_conta_receber cr = conta as cash_conta_receber;
            return cr.codi_conta_receber + " (" + cr.geral_relacionamento.nome_razao_social + "), DE " +
                   string.Format("{0:c}", cr.valo_documento);
        }
    }
}
