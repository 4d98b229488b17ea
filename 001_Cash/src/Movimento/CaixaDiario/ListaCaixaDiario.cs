/*
 * Lists the entries of one daily cash movement in a grid and runs that movement through opening,
 * closing, marking as checked, reversing entries and printing a summary. The movement shown is
 * chosen by static fields of SelecaoFiltroCaixaDiario: the control code, the bank code and the
 * status. The composite search window that ListaBase opens first sets these fields, and most
 * handlers here read or update them. All database work goes through one static CashEntidades
 * context, which each constructor call recreates and hands to ListaBase. On every list refresh the
 * screen recolours rows, hides the include and reverse buttons unless the movement is open and,
 * when the user may see balances, recomputes the footer balances and stores them.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

using Cash.Utilitarios;

namespace Cash.Movimento.CaixaDiario {
    public class ListaCaixaDiario : UserControl, ILista {
        private const string Titulo = "Caixa Diário";
        /// <summary>
        /// Static, so every instance and every handler shares the last context a constructor
        /// created. The collection query, the footer balances and all saves go through it.
        /// </summary>
        public static CashEntidades Contexto;
        public System.ComponentModel.ICollectionView View;
        /// <summary>
        /// Static switch read by the footer balance code. When true, the sales/receipts group is
        /// hidden, "other entries" is relabelled and the payment-method column is shown. When
        /// false, that column is hidden.
        /// </summary>
        private static bool caixaLancamentoManual;
        public static bool CaixaLancamentoManual {
            get { return caixaLancamentoManual; }
            set { caixaLancamentoManual = value; }
        }

        public System.Enum PermissaoTela {
            get { return Permissoes.Cash_Movimento_CaixaDiarioTL; }
        }

        private ListaBase listaBaseTela;
        public ListaBase ListaBaseTela {
            get { return listaBaseTela; }
            private set { listaBaseTela = value; }
        }

        /// <summary>
        /// Colecao only tests this for null and does not apply the predicate itself.
        /// </summary>
        private System.Func<object, bool> filtro;
        public System.Func<object, bool> Filtro {
            get { return filtro; }
            set { filtro = value; }
        }

        public System.Collections.Generic.IEnumerable<object> Colecao {
            get {
                // Until the search window has succeeded once, Filtro is null and the grid gets an
                // empty list instead of a query.
                if (Filtro == null)
                    return new System.Collections.Generic.List<cash_caixa_diario>();
                // Rows come from the movement whose control key equals the static current code,
                // ordered by entry number. The query runs here, so each read of Colecao returns a
                // fresh snapshot.
                var lista = new System.Collections.Generic.List<cash_caixa_diario>(
                    from p in Contexto.cash_caixa_diario
                    where p.cash_caixa_diario_controle.codi_caixa_diario_controle == SelecaoFiltroCaixaDiario.CodigoCaixaDiarioControleAtual
                    orderby p.codi_caixa_diario
                    select p);
                return lista;
            }
        }

        public ListaCaixaDiario() {
            // CommandTimeout is in seconds, so a command may run up to eight minutes before it
            // fails.
            Contexto = new CashEntidades(Titanium.Login.ConexaoStringCash) { CommandTimeout = 480 };

            // Balance visibility is decided once per construction. It controls both the column
            // list and whether the footer balance panel is added.
            bool exibirSaldo = GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Cash_Movimento_Visualizar_Saldo_no_Caixa_DiarioSN, TipoPermissao.Sim, Window.GetWindow(this));
            var colunas = new System.Collections.Generic.List<DataGridColumn> {
                new ColunaTexto("Nº Lançto", new System.Windows.Data.Binding("codi_caixa_diario"),0.40,AlinhamentoColuna.Direita),
                new ColunaTexto("    Data", new System.Windows.Data.Binding("data_movimento") { StringFormat = "{0:d}" }, 0.6,AlinhamentoColuna.Centro),
                new ColunaTexto("Histórico ", new System.Windows.Data.Binding("hist_movimento"), 3 ,AlinhamentoColuna.Esquerda),
                new ColunaTexto("Documento", new System.Windows.Data.Binding("nume_documento"), 1.2 ,AlinhamentoColuna.Esquerda),
                new ColunaTexto("Origem Lçto", new System.Windows.Data.Binding("tipo_origem_movimento")
                    {Converter = new ConversorOrigemCaixaDiario()}, 1.0,AlinhamentoColuna.Esquerda),
            };
            colunas.Add(new ColunaTexto("Forma Pagto", new System.Windows.Data.Binding("codi_modalidade") { Converter = new ConversorMeioDePagamentoDescricao() }, 1.0, AlinhamentoColuna.Esquerda));
            colunas.Add(new ColunaComposta("Valor", "valo_movimento", 0.7, AlinhamentoColuna.Direita) {
                BindingTexto = new System.Windows.Data.Binding("valo_movimento") { StringFormat = "{0:c}" },
                BindingFrente = new System.Windows.Data.Binding("tipo_movimento") { Converter = new ConversorTipoEntradaSaidaCor() }
            });
            // Bound to the whole row ("."), so the converter receives the entry itself rather than
            // one of its properties.
            colunas.Add(new ColunaTexto("Saldo", new System.Windows.Data.Binding(".") { Converter = new ConversorSaldoAtualCaixaDiario(), StringFormat = "{0:n}" }, 0.7, AlinhamentoColuna.Direita));
            // The column is removed by position, so inserting or reordering columns above changes
            // which one is dropped.
            if (!exibirSaldo)
                colunas.RemoveAt(6);
            // Colecao is read here while Filtro is still null, so the list starts empty.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas) {
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheCaixaDiario),
                JanelaPesquisaComposta = new SelecaoFiltroCaixaDiario(0, "T", Contexto),
                AbrePrimeiroJanelaPesquisaComposta = true
            };
            // When the filter window succeeds, its filter is copied into Filtro so that Colecao
            // stops returning an empty list. The list is then refreshed and the header labels are
            // rewritten.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) => {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
            };

            // Entries that were reversed (estorno set) and entries that are reversals (estornado
            // set) are painted dark grey. All other entries, and rows that are not entries, stay
            // black.
            ListaBaseTela.GridPesquisa.LoadingRow += (o, args) => {
                if (args == null) return;
                var item = args.Row.DataContext as cash_caixa_diario;
                args.Row.Foreground = item == null || (item.codi_caixa_diario_estorno == 0 && item.codi_caixa_diario_estornado == 0) ?
                    System.Windows.Media.Brushes.Black : System.Windows.Media.Brushes.DarkGray;
            };
            // The standard delete button is only renamed here. Further down it is wired through
            // ExcluiSelecionado to the reversal handler.
            ListaBaseTela.excluirButton.Titulo = "Estornar";
            ListaBaseTela.AdicionaParametroPesquisa("NºLançto");
            #region Botoes de Operacao
            ListaBaseTela.AdicionaNovoBotaoOperacao("Abertura", "Ctrl A", AbreCaixaButton_Click, ListaBase.AlinhamentoBotao.Direita);
            ListaBaseTela.AdicionaNovoBotaoOperacao("Fechamento", "Ctrl F", FechaCaixaButton_Click, ListaBase.AlinhamentoBotao.Direita);
            ListaBaseTela.AdicionaNovoBotaoOperacao("Resumo", "Ctrl R", ImprimeResumoButton_Click, ListaBase.AlinhamentoBotao.Direita);
            // The "Conferido" button appears only for users who hold that permission, and the
            // permission is checked once, at construction.
            if (GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Cash_Movimento_CaixaDiario_MarcarMovimentoComoConferidoSN, TipoPermissao.Sim, null, false))
                ListaBaseTela.AdicionaNovoBotaoCabecalho("Conferido", "Ctrl O", ConferidoButton_Click);
            ListaBaseTela.ExcluiSelecionado += EstornaLancamentoButton_Click;
            #endregion
            // Eight filter title labels are added. Positions 0, 2, 4 and 6 hold captions.
            // Positions 1, 3, 5 and 7 hold the values that exibeFiltrosAtivos fills by index:
            // bank, movement number, opening and closing. This order must stay in step with those
            // indexes.
            ListaBaseTela.AdicionaNovoTituloFiltro("");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Nº:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Abertura:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Fechamento:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.DarkMagenta);
            if (exibirSaldo) {
                // The balance panel must be the first footer child, because exibeRodapeSaldos
                // looks only at index 0. It starts collapsed, so the first display shrinks the
                // grid by 65.
                ListaBaseTela.RodapeStackPanel.Children.Add(new SaldoCaixaDiarioStackPanel { Visibility = System.Windows.Visibility.Collapsed });
                // Every refresh recomputes the balances, and that can write saldo_inicial and
                // saldo_final to the database.
                ListaBaseTela.ListaAtualizada += (o, args) => exibeRodapeSaldos(true);
            }
            AddChild(ListaBaseTela);
            ListaBaseTela.ListaAtualizada += (o, args) => {
                // The include and reverse buttons stay hidden unless the current static status
                // equals ABERTO.
                ListaBaseTela.OcultaBotaoIncluir = ListaBaseTela.OcultaBotaoExcluir = SelecaoFiltroCaixaDiario.StatusCaixaDiarioAtual != Cash.Utilitarios.SiglaStatusCaixaDiario.ABERTO.ToString();
            };

        }

        /// <summary>
        /// The status is re-read from the database and stored before deciding, which keeps the
        /// static status current. A pending (not yet opened) movement is refused. Any other status,
        /// closed included, can be marked after two confirmations.
        /// </summary>
        private void ConferidoButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            string statusCaixaDiario = GerenciadorCaixaDiario.VerificarStatusCaixa(SelecaoFiltroCaixaDiario.CodigoCaixaDiarioControleAtual);
            SelecaoFiltroCaixaDiario.StatusCaixaDiarioAtual = statusCaixaDiario;
            switch (statusCaixaDiario) {
                case Cash.Utilitarios.SiglaStatusCaixaDiario.PENDENTE:
                    MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", o Caixa ainda não foi Aberto");
                    break;
                default:
                    if (MensagemAlerta.Pergunta(Titanium.Login.UsuarioRegistrado.nome_usuario + ", posso marcar o Caixa como conferido ?") == BotaoSelecao.Sim &&
                        MensagemAlerta.Pergunta(Titanium.Login.UsuarioRegistrado.nome_usuario + ", você tem certeza que quer marcar esse Caixa como conferido ?",
                                CorFundo.Amarelo | CorFundo.Negrito) == BotaoSelecao.Sim) {
                        // Sets stat_conferido on the control record of the current movement and
                        // saves at once through the shared context.
                        var itemAtual = Contexto.cash_caixa_diario_controle.FirstOrDefault(p => p.codi_caixa_diario_controle == SelecaoFiltroCaixaDiario.CodigoCaixaDiarioControleAtual);
                        itemAtual.stat_conferido = true;
                        Contexto.SaveChanges();
                        MensagemAlerta.Exibe("Pronto! O Caixa foi conferido", CorFundo.Verde | CorFundo.Negrito);
                    }
                    break;
            }
        }


        /// <summary>
        /// Rebuilds the four header value labels from the current control and bank codes, and
        /// clears any label whose data is missing. If the control code points to no record, it
        /// returns without touching any label.
        /// </summary>
        private void exibeFiltrosAtivos() {
            string descricaoContaCaixaDiario = "";
            string descricaoCaixaDiario = "";
            string descricaoAbertura = "";
            string descricaoFechamento = "";
            if (SelecaoFiltroCaixaDiario.CodigoCaixaDiarioControleAtual > 0) {
                var caixaDiario = Contexto.cash_caixa_diario_controle.FirstOrDefault(p => p.codi_caixa_diario_controle == SelecaoFiltroCaixaDiario.CodigoCaixaDiarioControleAtual);
                if (caixaDiario == null) return;
                descricaoCaixaDiario = caixaDiario.nume_caixa_diario_controle.ToString();
                // With the single-day parameter set to "S", the label shows the number plus " de "
                // and the short date, or " de ? " when the date is null or MinValue.
                if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_CAIXA_DIARIO_COM_DIA_UNICO_SN) == "S")
                    descricaoCaixaDiario += (GerenciadorObjetos.EstaNullOuMinValue(caixaDiario.data_movimento) ? " de ? " : " de " + caixaDiario.data_movimento.Value.ToShortDateString());
                if (caixaDiario != null) {
                    if (caixaDiario.data_hora_abertura.HasValue) {
                        // Shows the opening timestamp followed by the first word of the user name.
                        // The closing label is filled only for an opened movement with a closing
                        // time. An unopened movement reads PENDENTE and its closing label stays
                        // empty.
                        descricaoAbertura += caixaDiario.data_hora_abertura + "-" + caixaDiario.usua_abertura.Split(' ') [0];
                        if (caixaDiario.data_hora_fechamento.HasValue)
                            descricaoFechamento += caixaDiario.data_hora_fechamento + "-" + caixaDiario.usua_fechamento.Split(' ') [0];
                    } else {
                        descricaoAbertura += "PENDENTE";
                    }
                }
            }
            if (SelecaoFiltroCaixaDiario.CodigoBancoCaixaDiarioAtual != 0) {
                // First throws if the current bank code matches no bank record.
                descricaoContaCaixaDiario = Contexto.cash_banco_caixa.First(p => p.codi_banco_caixa == SelecaoFiltroCaixaDiario.CodigoBancoCaixaDiarioAtual).nome_banco_caixa;
            }
            ListaBaseTela.ObterTituloFiltro(1).Content = descricaoContaCaixaDiario;
            ListaBaseTela.ObterTituloFiltro(3).Content = descricaoCaixaDiario;
            ListaBaseTela.ObterTituloFiltro(5).Content = descricaoAbertura;
            ListaBaseTela.ObterTituloFiltro(7).Content = descricaoFechamento;
        }

        /// <summary>
        /// Fills in and shows the footer balance panel for the current movement, and stores the
        /// balances it derives. It does nothing unless the first footer child is the balance panel.
        /// </summary>
        private void exibeRodapeSaldos(bool exibir) {
            if (ListaBaseTela.RodapeStackPanel.Children.Count == 0 || !(ListaBaseTela.RodapeStackPanel.Children[0] is SaldoCaixaDiarioStackPanel))
                return;
            var saldoCaixaDiarioStackPanel = ListaBaseTela.RodapeStackPanel.Children[0] as SaldoCaixaDiarioStackPanel;
            // Hiding gives the 65 units back to the grid only if the panel was visible. The show
            // path subtracts only when the panel was collapsed, so repeated calls do not shrink or
            // grow the grid twice.
            if (!exibir) {
                if (saldoCaixaDiarioStackPanel.Visibility == System.Windows.Visibility.Visible)
                    ListaBaseTela.GridPesquisa.Height += 65;
                saldoCaixaDiarioStackPanel.Visibility = System.Windows.Visibility.Collapsed;
                return;
            }
            if (CaixaLancamentoManual) {
                saldoCaixaDiarioStackPanel.outrasEntradasTituloLabel.Content = "(+) Entradas";
                saldoCaixaDiarioStackPanel.vendasRecebtosStackPanel.Visibility = System.Windows.Visibility.Collapsed;
            }
            // The payment-method column follows CaixaLancamentoManual. It is found by its exact
            // header text from the constructor, so renaming that caption breaks this lookup.
            if (ListaBaseTela.GridPesquisa.Columns.Any(p => p.Header.ToString() == "Forma Pagto"))
                ListaBaseTela.GridPesquisa.Columns.First(p => p.Header.ToString() == "Forma Pagto").Visibility = CaixaLancamentoManual ?
                    System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            decimal saldoAnterior = 0;
            var itemAtualCDC = Contexto.cash_caixa_diario_controle.FirstOrDefault(p => p.codi_caixa_diario_controle == SelecaoFiltroCaixaDiario.CodigoCaixaDiarioControleAtual);
            if (itemAtualCDC != null) {
                // A missing opening balance is filled from the earlier control of the same bank
                // with the largest code below the current one. This happens only when that control
                // is closed and has a final balance; otherwise the opening balance stays null.
                if (itemAtualCDC.saldo_inicial == null) {
                    cash_caixa_diario_controle ccdcAnterior = Contexto.cash_caixa_diario_controle.Where(p =>
                        p.codi_caixa_diario_controle < SelecaoFiltroCaixaDiario.CodigoCaixaDiarioControleAtual && p.codi_banco_caixa == SelecaoFiltroCaixaDiario.CodigoBancoCaixaDiarioAtual).
                        OrderBy(q => q.codi_caixa_diario_controle).ToList().LastOrDefault();
                    if (ccdcAnterior != null && ccdcAnterior.saldo_final != null && (ccdcAnterior.data_hora_fechamento != null && itemAtualCDC.saldo_inicial != ccdcAnterior.saldo_final)) {
                        itemAtualCDC.saldo_inicial = ccdcAnterior.saldo_final.Value;
                        Contexto.SaveChanges();
                    }
                }
                // An opening balance that is still null counts as 0 in the sums below, but the
                // labels then show placeholders instead of amounts.
                saldoAnterior = itemAtualCDC.saldo_inicial ?? 0;
            }
            //exibe saldos
            decimal totalEntradasVendasRecebtos = 0, outrasEntradas2 = 0, totalSaidasPagtos = 0, outrasSaidas2 = 0;
            // Totals are taken over the rows the grid currently holds, not from a new query.
            foreach (var item in ListaBaseTela.GridPesquisa.Items.Cast<cash_caixa_diario>()) {
                // Three kinds of row are skipped: entries flagged as not affecting the balance,
                // reversed entries (estorno set) and reversing entries (estornado set). This drops
                // both sides of a reversal from every total.
                if (item.stat_nao_altera_saldo || item.codi_caixa_diario_estornado != 0 || item.codi_caixa_diario_estorno != 0) {
                    continue;
                }
                decimal valorMovto = item.valo_movimento ?? 0;
                switch (item.tipo_movimento) {
                    case Titanium.Utilitarios.SiglaTipoMovimento.ENTRADA:
                        // Partial or full receivable receipts and sales go to the sales/receipts
                        // total. Any other entry goes to other entries.
                        if ((item.tipo_origem_movimento == (short)TipoCaixaDiario.RECEBIMENTO_PARCIAL_CR) || (item.tipo_origem_movimento == (short)TipoCaixaDiario.RECEBIMENTO_TOTAL_CR) || (item.tipo_origem_movimento == (short)TipoCaixaDiario.VENDA)) {
                            if (item.tipo_origem_movimento != (short)TipoCaixaDiario.DEVOLUCAO_VENDA) totalEntradasVendasRecebtos += valorMovto;
                        } else {
                            outrasEntradas2 += valorMovto;
                        }
                        break;
                    case Titanium.Utilitarios.SiglaTipoMovimento.SAIDA:
                        // Partial or full payable payments and unprovisioned payments go to
                        // payments, and any other exit goes to other exits. Rows whose direction
                        // is neither entry nor exit are ignored.
                        if ((item.tipo_origem_movimento == (short)TipoCaixaDiario.PAGAMENTO_PARCIAL_CP) || (item.tipo_origem_movimento == (short)TipoCaixaDiario.PAGAMENTO_TOTAL_CP) || (item.tipo_origem_movimento == (short)TipoCaixaDiario.PAGAMENTO_SEM_PROVISAO)) {
                            totalSaidasPagtos += valorMovto;
                        } else {
                            outrasSaidas2 += valorMovto;
                        }
                        break;
                }
            }
            // Worked example: opening 100, sales/receipts 50, payments 30, other entries 10 and
            // other exits 5 give 100 + 50 - 30 + 10 - 5 = 125.
            decimal saldoFinal = saldoAnterior + totalEntradasVendasRecebtos - totalSaidasPagtos + outrasEntradas2 - outrasSaidas2;
            // DarkOrchid marks an unknown opening balance. Otherwise the label is red when
            // negative and green when zero or positive.
            saldoCaixaDiarioStackPanel.saldoAnteriorLabel.Foreground = (itemAtualCDC == null || itemAtualCDC.saldo_inicial == null) ? System.Windows.Media.Brushes.DarkOrchid
                : saldoAnterior < 0 ? System.Windows.Media.Brushes.Red : System.Windows.Media.Brushes.ForestGreen;
            // Placeholder text replaces the amounts whenever no control record or no opening
            // balance exists.
            saldoCaixaDiarioStackPanel.saldoAnteriorLabel.Content = (itemAtualCDC == null || itemAtualCDC.saldo_inicial == null) ? "Movto.Aberto" : saldoAnterior.ToString("C");
            saldoCaixaDiarioStackPanel.totalVendasRecebtosLabel.Content = totalEntradasVendasRecebtos.ToString("C");
            saldoCaixaDiarioStackPanel.totalOutrasEntradasLabel.Content = outrasEntradas2.ToString("C");
            saldoCaixaDiarioStackPanel.totalSaidasPagtosLabel.Content = totalSaidasPagtos.ToString("C");
            saldoCaixaDiarioStackPanel.totalOutrasSaidasLabel.Content = outrasSaidas2.ToString("C");
            saldoCaixaDiarioStackPanel.saldoFinalLabel.Foreground = saldoFinal < 0 ? System.Windows.Media.Brushes.Red : System.Windows.Media.Brushes.ForestGreen;
            saldoCaixaDiarioStackPanel.saldoFinalLabel.Content = (itemAtualCDC == null || itemAtualCDC.saldo_inicial == null) ? "Movto.Ant.Aberto" : saldoFinal.ToString("C");
            // The grid gives up 65 units only when the panel goes from collapsed to visible.
            if (saldoCaixaDiarioStackPanel.Visibility == System.Windows.Visibility.Collapsed)
                ListaBaseTela.GridPesquisa.Height -= 65;
            saldoCaixaDiarioStackPanel.Visibility = System.Windows.Visibility.Visible;
            // Without a control record nothing is stored.
            if (itemAtualCDC == null) return;
            var saveit = false;
            // The computed balance is written back to saldo_final whenever it differs, so simply
            // refreshing the list updates the database.
            if (itemAtualCDC.saldo_final != saldoFinal) {
                itemAtualCDC.saldo_final = saldoFinal;
                saveit = true;
            }
            // With no opening balance, saldo_final is forced back to null, overriding the
            // assignment above. An unknown start therefore never leaves a stored final balance.
            if (itemAtualCDC.saldo_inicial == null) {
                itemAtualCDC.saldo_final = null;
                saveit = true;
            }
            if (saveit) Contexto.SaveChanges();
        }

        /// <summary>
        /// Opens the current movement or, when the company allows parallel movements, creates and
        /// opens an extra one. The status is re-read from the database first and stored in
        /// SelecaoFiltroCaixaDiario.
        /// </summary>
        private void AbreCaixaButton_Click(object sender, System.EventArgs e) {
            MensagemStatus.ExibeStatus("Processando a Abertura...", CorFundo.Laranja);
            var statusCaixaDiario = GerenciadorCaixaDiario.VerificarStatusCaixa(SelecaoFiltroCaixaDiario.CodigoCaixaDiarioControleAtual);
            SelecaoFiltroCaixaDiario.StatusCaixaDiarioAtual = statusCaixaDiario;
            bool novoCaixa = false;
            // A movement that is not pending can gain an extra movement only if it is open and the
            // company allows several open at once. Closed movements, and open ones without that
            // parameter, only get a message.
            if (statusCaixaDiario != SiglaStatusCaixaDiario.PENDENTE) {
                if (statusCaixaDiario == SiglaStatusCaixaDiario.ABERTO &&
                    GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_PERMITE_MAIS_DE_UM_CAIXA_DIARIO_ABERTO_SIMULTANEAMENTE_SN) == "S") {
                    // Counts this bank's controls with no closing time or a MinValue closing time.
                    // With 2 or more already open the request is refused; with fewer, the user
                    // must confirm twice.
                    int quantidadeAbertos = Contexto.cash_caixa_diario_controle.Count(p => p.codi_banco_caixa == SelecaoFiltroCaixaDiario.CodigoBancoCaixaDiarioAtual && (p.data_hora_fechamento == null || p.data_hora_fechamento == System.DateTime.MinValue));
                    if (quantidadeAbertos >= 2) {
                        MensagemAlerta.Exibe("Já temos " + quantidadeAbertos + " Movimentos de Caixa Abertos.\nSinto muito. Não posso abrir mais um.", CorFundo.Laranja);
                    } else if (MensagemAlerta.Pergunta(Titanium.Login.UsuarioRegistrado.nome_usuario + ", veja bem... Esse Movimento de Caixa JÁ ESTÁ ABERTO.\n" +
                                                "Deseja realmente abrir MAIS UM Movimento de Caixa ?") == BotaoSelecao.Sim &&
                        MensagemAlerta.Pergunta(Titanium.Login.UsuarioRegistrado.nome_usuario + ", você tem certeza que quer abrir MAIS UM Movimento de Caixa ?",
                                CorFundo.Amarelo | CorFundo.Negrito) == BotaoSelecao.Sim) {
                        novoCaixa = true;
                    }
                } else {
                    MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", O Movimento de Caixa está " + (statusCaixaDiario == SiglaStatusCaixaDiario.FECHADO ? "FECHADO" : "ABERTO"),
                        CorFundo.Amarelo);
                    SelecaoFiltroCaixaDiario.StatusCaixaDiarioAtual = statusCaixaDiario;
                }
            }
            // Opening proceeds only for a pending movement or an approved extra one.
            if (statusCaixaDiario == SiglaStatusCaixaDiario.PENDENTE || novoCaixa) {
                var aberturaOk = true;
                System.DateTime dataDiaCaixaDiario = new System.DateTime();
                System.DateTime dataMovimento = new System.DateTime();
                // With the single-day parameter, the user picks a date in a modal dialog.
                // aberturaOk becomes true only if the dialog reports success, so closing the
                // dialog any other way cancels the opening.
                if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_CAIXA_DIARIO_COM_DIA_UNICO_SN) == "S") {
                    aberturaOk = false;
                    var selecao = new SelecaoDataCaixaDiario(Contexto, SelecaoFiltroCaixaDiario.CodigoBancoCaixaDiarioAtual);
                    selecao.SelecaoSucesso += (o, args) => {
                        dataMovimento = selecao.DataCaixaDiario;
                        aberturaOk = true;
                        selecao.Close();
                    };
                    selecao.ShowDialog();
                }
                if (aberturaOk) {
                    if (novoCaixa) {
                        try {
                            // The new control number is the highest number for this bank plus one;
                            // for example, 41 becomes 42. Any exception while creating the row
                            // returns at once, which leaves the status message shown and skips the
                            // final F5.
                            int numeroSequencia = Contexto.cash_caixa_diario_controle.Where(p => p.codi_banco_caixa == SelecaoFiltroCaixaDiario.CodigoBancoCaixaDiarioAtual).Max(q => q.nume_caixa_diario_controle) + 1;
                            var novoDiaCaixaDiario = new cash_caixa_diario_controle {
                                codi_empresa = Titanium.Login.EmpresaRegistrada.codi_empresa,
                                codi_banco_caixa = SelecaoFiltroCaixaDiario.CodigoBancoCaixaDiarioAtual,
                                nume_caixa_diario_controle = numeroSequencia
                            };
                            Contexto.cash_caixa_diario_controle.AddObject(novoDiaCaixaDiario);
                            Contexto.SaveChanges();
                            // After SaveChanges the generated key is known. It becomes the current
                            // control code, so the opening below applies to the new movement.
                            SelecaoFiltroCaixaDiario.CodigoCaixaDiarioControleAtual = novoDiaCaixaDiario.codi_caixa_diario_controle;
                        } catch (System.Exception) {
                            return;
                        }
                    }
                    // On success the header, the message and the static status are updated.
                    // Escape, Enter and F9 keystrokes are then simulated, and their effect depends
                    // on the key bindings of the window that has focus.
                    if (GerenciadorCaixaDiario.AbrirCaixaDiario(Contexto, SelecaoFiltroCaixaDiario.CodigoCaixaDiarioControleAtual, dataDiaCaixaDiario, dataMovimento)) {
                        exibeFiltrosAtivos();
                        MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Pronto! O Caixa foi ABERTO.", CorFundo.Rosa);
                        SelecaoFiltroCaixaDiario.StatusCaixaDiarioAtual = SiglaStatusCaixaDiario.ABERTO;
                        MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                        MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
                        MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F9);
                    }
                }
            }
            MensagemStatus.LimpaMensagemStatus();
            // F5 is simulated on every path that reaches this line, whether or not anything was
            // opened.
            MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F5);
        }

        /// <summary>
        /// Closes the current movement after a series of checks, computing its final balance from
        /// the database rows rather than from the grid.
        /// </summary>
        private void FechaCaixaButton_Click(object sender, System.EventArgs e) {
            MensagemStatus.ExibeStatus("Processando o Fechamento...", CorFundo.Laranja);
            var codigoCaixaDiarioControleAtual = SelecaoFiltroCaixaDiario.CodigoCaixaDiarioControleAtual;
            var statusCaixaDiario = GerenciadorCaixaDiario.VerificarStatusCaixa(codigoCaixaDiarioControleAtual);
            SelecaoFiltroCaixaDiario.StatusCaixaDiarioAtual = statusCaixaDiario;
            //verifica se o caixa anterior esta fechado.
            string statuCaixaDiario = statusCaixaDiario;
            var caixaDiarioAtual = Contexto.cash_caixa_diario_controle.FirstOrDefault(p => p.codi_caixa_diario_controle == codigoCaixaDiarioControleAtual);
            // No control record for the current code means nothing is selected; the user is told
            // and nothing changes.
            if (caixaDiarioAtual == null) {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", selecione o Movimento de Caixa.", CorFundo.Amarelo);
                return;
            }
            var saldoAnt = caixaDiarioAtual.saldo_inicial;
            if (saldoAnt == null) {
                // A null opening balance blocks closing whenever the control code is above 1, as
                // the previous movement is still open. The comparison uses the control key, not a
                // per-bank number.
                if (codigoCaixaDiarioControleAtual > 1) {
                    MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", O Movimento do Caixa ANTERIOR ainda está ABERTO.\nNão posso fechar esse Movimento antes de fechar o Movimento Anterior.", CorFundo.Amarelo);
                    return;
                }
            }
            switch (statuCaixaDiario) {
                case SiglaStatusCaixaDiario.ABERTO:
                    // For fuel-station companies whose bank requires a pump map, closing needs
                    // three things: a map linked to this movement, at least one reading item in
                    // that map, and the user's confirmation. Failing any of them returns without
                    // closing.
                    if (Titanium.Login.AtividadePostoCombustivel) {
                        var banco = Contexto.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == SelecaoFiltroCaixaDiario.CodigoBancoCaixaDiarioAtual);
                        if (TrataBooleano.EhVerdadeiro(banco.exig_mapa_de_bomba)) {
                            var mapaDeBomba = Contexto.ralritor_mapa_bomba.FirstOrDefault(p => p.codi_caixa_diario_controle == codigoCaixaDiarioControleAtual);
                            if (mapaDeBomba == null) {
                                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", não achei o Mapa de Bombas vinculado a esse Caixa Diário.", CorFundo.Amarelo);
                                return;
                            }
                            if (!Contexto.ralritor_mapa_bomba_item.Any(p => p.codi_mapa_bomba == mapaDeBomba.codi_mapa_bomba)) {
                                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", o Mapa de Bombas desse Caixa Diário foi aberto, mas as leituras NÃO foram lançadas.", CorFundo.Amarelo);
                                return;
                            }
                            if (MensagemAlerta.Pergunta(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Você já lançou, conferiu e imprimiu o MAPA DE BOMBAS e os ESTOQUES ?", CorFundo.Amarelo | CorFundo.Negrito)
                                ==
                                BotaoSelecao.Nao) return;
                        }
                    }
                    decimal saldoFinal = 0;
                    // The starting value is 0 for control code 1. Above 1 the opening balance is
                    // used, and the earlier check guarantees it is not null there, so the decimal
                    // cast succeeds.
                    if (codigoCaixaDiarioControleAtual > 1) {
                        saldoFinal = (decimal)Contexto.cash_caixa_diario_controle.FirstOrDefault(p => p.codi_caixa_diario_controle == codigoCaixaDiarioControleAtual).saldo_inicial;
                    }
                    // Sums every database row of the movement, skipping flagged rows: exits
                    // subtract and entries add. A reversal copies its entry's value and flag with
                    // the opposite direction, so a reversed pair nets to zero here.
                    foreach (var item in Contexto.cash_caixa_diario.Where(p => p.codi_caixa_diario_controle == codigoCaixaDiarioControleAtual)) {
                        if (item.stat_nao_altera_saldo == true) continue;
                        if (item.tipo_movimento == Titanium.Utilitarios.SiglaTipoMovimento.SAIDA) {
                            saldoFinal -= (item.valo_movimento ?? 0);
                        } else if (item.tipo_movimento == Titanium.Utilitarios.SiglaTipoMovimento.ENTRADA) {
                            saldoFinal += (item.valo_movimento ?? 0);
                        }
                    }
                    // The computed balance is passed to FecharCaixaDiario. The status and header
                    // change only if that call reports success.
                    var fechamentoOk = GerenciadorCaixaDiario.FecharCaixaDiario(Contexto, codigoCaixaDiarioControleAtual, saldoFinal);
                    if (fechamentoOk) {
                        SelecaoFiltroCaixaDiario.StatusCaixaDiarioAtual = SiglaStatusCaixaDiario.FECHADO;
                        exibeFiltrosAtivos();
                        MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Pronto! O Caixa foi FECHADO.", CorFundo.Rosa);
                    }
                    break;
                default:
                    // Closed or pending movements only get a message.
                    MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", O Movimento de Caixa está " +
                                        (statuCaixaDiario == SiglaStatusCaixaDiario.FECHADO ? "FECHADO" : "com ABERTURA PENDENDENTE"),
                                        CorFundo.Amarelo);
                    break;
            }
            MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F5);
        }

        /// <summary>
        /// Reverses the selected entry by adding an opposite entry instead of deleting it. The
        /// checks run in this order: permission, movement open, a row selected, origin allowed, not
        /// already reversed.
        /// </summary>
        private void EstornaLancamentoButton_Click(object sender, System.EventArgs e) {
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Cash_Movimento_CaixaDiario_EstornarLancamentoSN, TipoPermissao.Sim, null, false, true)) {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Usuário SEM PERMISSÃO para Estornar Lançamentos.", CorFundo.Amarelo);
                return;
            }
            if (SelecaoFiltroCaixaDiario.StatusCaixaDiarioAtual != SiglaStatusCaixaDiario.ABERTO) {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", estorno só é permitido quando o CAIXA ESTIVER ABERTO.", CorFundo.Amarelo);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }
            var itemAtual = ListaBaseTela.GridPesquisa.SelectedItem as cash_caixa_diario;
            if (itemAtual == null) {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", selecione o lançamento que deseja estornar.", CorFundo.Amarelo);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }
            // Origins with a code above 3 are refused unless they are SUPRIMENTO or
            // LANCAMENTO_MANUAL; codes of 3 and below pass.
            if (itemAtual.tipo_origem_movimento > 3 && itemAtual.tipo_origem_movimento != (short)TipoCaixaDiario.SUPRIMENTO && itemAtual.tipo_origem_movimento != (short)TipoCaixaDiario.LANCAMENTO_MANUAL) {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario +
                                     ", somente Troco Abertura,Suprimento de Caixa, Outras Entradas, Sangria e Pagamento de Conta Não Provisionada " +
                                     "podem ser estornados.", CorFundo.Amarelo);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }
            // codi_caixa_diario_estorno holds the id of the reversing entry, so a non-zero value
            // means this entry was already reversed.
            if (itemAtual.codi_caixa_diario_estorno != 0) {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", esse lançamento já foi estornado.", CorFundo.Amarelo);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }
            // Any answer other than Não lets the reversal proceed.
            if (MensagemAlerta.Pergunta(Titanium.Login.UsuarioRegistrado.nome_usuario + ", posso EXCLUIR o lançto nº " + itemAtual.codi_caixa_diario + " ?",
                CorFundo.Azul) != BotaoSelecao.Nao) {
                // The original is reloaded by entry number through the list's context, so the
                // changes below are tracked there.
                var itemCaixaOriginal = (ListaBaseTela.Contexto as CashEntidades).cash_caixa_diario.First(p => p.codi_caixa_diario == itemAtual.codi_caixa_diario);
                // The reversing entry copies value, history, document, payment method and balance
                // flag, and is dated now. It flips "E" to "S" and anything else to "E", points
                // back to the original through codi_caixa_diario_estornado, and has origin
                // ESTORNO.
                var cashCaixaDiario = new cash_caixa_diario {
                    codi_caixa_diario_controle = itemCaixaOriginal.codi_caixa_diario_controle,
                    codi_caixa_diario_estornado = itemCaixaOriginal.codi_caixa_diario,
                    valo_movimento = itemCaixaOriginal.valo_movimento ?? 0,
                    data_movimento = System.DateTime.Now,
                    tipo_movimento = itemCaixaOriginal.tipo_movimento == "E" ? "S" : "E",
                    hist_movimento = itemCaixaOriginal.hist_movimento,
                    nume_documento = itemCaixaOriginal.nume_documento,
                    tipo_origem_movimento = (short)TipoCaixaDiario.ESTORNO,
                    codi_modalidade = itemCaixaOriginal.codi_modalidade,
                    stat_nao_altera_saldo = itemCaixaOriginal.stat_nao_altera_saldo
                };
                // With single-day movements the original entry is also redated to the reversal
                // time.
                if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_CAIXA_DIARIO_COM_DIA_UNICO_SN) == "S") {
                    itemCaixaOriginal.data_movimento = cashCaixaDiario.data_movimento;
                }
                // Only the first linked payroll record is unlinked and deleted, in the same save
                // as the new entry.
                var folhaPagto = itemAtual.cash_folha_pagamento.FirstOrDefault();
                if (folhaPagto != null) {
                    itemAtual.cash_folha_pagamento.Remove(folhaPagto);
                    Contexto.cash_folha_pagamento.DeleteObject(folhaPagto);
                }
                Contexto.cash_caixa_diario.AddObject(cashCaixaDiario);
                // Two saves are needed. The first stores the reversing entry so its generated id
                // exists, and the second writes that id into the original's
                // codi_caixa_diario_estorno.
                Contexto.SaveChanges();
                itemCaixaOriginal.codi_caixa_diario_estorno = cashCaixaDiario.codi_caixa_diario;
                Contexto.SaveChanges();
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Lançamento estornado com sucesso.", CorFundo.Rosa);
            }
        }

        private void ImprimeResumoButton_Click(object sender, System.EventArgs e) {
            // Prints the summary for the current control code.
            new Relatorios.GeradorResumoCaixaDiario().ImprimeResumo(SelecaoFiltroCaixaDiario.CodigoCaixaDiarioControleAtual);
        }

        public bool AplicaPesquisa(object o) {
            // An empty search matches every row. Otherwise the text with accents removed is
            // matched against the history, number, date and amount joined by "_" and upper-cased as the
            // search box is.
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;
            string textoSemAcento = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa, null);
            cash_caixa_diario item = o as cash_caixa_diario;
            string textoBase = item.hist_movimento;
            textoBase += "_" + item.codi_caixa_diario.ToString();
            // The date is added, in the current culture's short format, only when present.
            if (item.data_movimento != null)
                textoBase += "_" + item.data_movimento.Value.ToShortDateString();
            // A null amount adds nothing after the separator, since a nullable without a value
            // prints as an empty string.
            textoBase += "_" + item.valo_movimento.ToString();
            return TrataString.RemoveAcentos(textoBase).ToUpper().Contains(textoSemAcento);
        }
    }
}
