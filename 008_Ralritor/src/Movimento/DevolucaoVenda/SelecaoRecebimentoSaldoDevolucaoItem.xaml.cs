/*
 * Shows one installment that pays off the balance of a sale return or exchange, as a row inside a
 * parent SelecaoRecebimentoSaldoDevolucao screen, and lets the user choose the payment method,
 * amount and due date, then save or delete it. The constructor puts the row in edit or saved mode
 * depending on whether the installment is already linked to a return. GravarParcela checks the
 * input against the parent's current return and finds an open cash-register movement. For methods
 * 1, 12 and 13 it builds a linked cash record, then adds the installment to the shared Contexto
 * and raises ParcelaGravada. Deleting reverses or removes those linked records through a separate
 * Cash context, restores client limits and takes the row out of the parent panel.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Mime;
using System.Windows;
using System.Windows.Controls;
using StackPanel = System.Windows.Controls.StackPanel;
using System.Windows.Input;
using System.Windows.Media;
using Cash;
using Cash.Movimento.CaixaDiario;
using Cash.Movimento.CartaoPrePago;
using Cash.Movimento.ContaCorrente;
using MouseKeyboardLibrary;
using Ralritor.Movimento.Venda;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using Keys = System.Windows.Forms.Keys;

namespace Ralritor.Movimento.DevolucaoVenda
{
    public partial class SelecaoRecebimentoSaldoDevolucaoItem : StackPanel
    {
        /// <summary>
        /// Raised with null sender and arguments after a saved installment has been deleted; any
        /// exception thrown by the handlers is swallowed.
        /// </summary>
        public event EventHandler ParcelaExcluida;
        /// <summary>
        /// Raised with null sender and arguments once the installment has been stored through
        /// Contexto; it is invoked without a null check, so a subscriber must be attached before
        /// saving.
        /// </summary>
        public event EventHandler ParcelaGravada;

        /// <summary>
        /// The installment entity this row edits; GravarParcela adds it to Contexto and
        /// ExcluirButton_OnClick deletes its stored copy.
        /// </summary>
        public ralritor_devolucao_troca_parcela Parcela;
        /// <summary>
        /// Context shared with the rest of the return screen; this row saves and deletes
        /// installments through it rather than through a context of its own.
        /// </summary>
        private RalritorEntidades Contexto;
        /// <summary>
        /// Amount the installment had when the row was built; changing the payment method puts this
        /// value back into the entity and the text box.
        /// </summary>
        private decimal valorParcela;

        public SelecaoRecebimentoSaldoDevolucaoItem(ralritor_devolucao_troca_parcela parcela, RalritorEntidades contexto)
        {
            Parcela = parcela;
            // Captured before any UI event can touch Parcela, so later method changes restore the
            // original amount and not one the user typed.
            valorParcela = Parcela.valo_parcela;
            Contexto = contexto;
            // Nothing before this line uses the XAML controls, because they only exist after
            // InitializeComponent.
            InitializeComponent();

            numeroParcelaLabel.Content = Parcela.nume_parcela + ".";

            meioDePagamentoComboBox.SelectedValue = Parcela.nume_modalidade;
            // Custom format with culture separators: 1234.5 shows as "1.234,50" under a
            // comma-decimal culture and "1,234.50" under a dot-decimal one.
            valorParcelaTextBox.Text = $"{Parcela.valo_parcela:###,###,##0.00}";
            // A due date shows the date box; a null date is treated as paid at sight and shows the
            // label instead.
            if (Parcela.data_vencimento != null)
            {
                vencimentoTextBox.Text = $"{Parcela.data_vencimento:d}";
                vencimentoTextBox.Visibility = Visibility.Visible;
                aVistaLabel.Visibility = Visibility.Collapsed;
            }
            else
            {
                aVistaLabel.Visibility = Visibility.Visible;
                vencimentoTextBox.Visibility = Visibility.Collapsed;
            }

            // Highlights the row while focus is inside it, so the user can see which installment
            // the keyboard shortcuts will act on.
            GotFocus += (o, args) => { Background = Brushes.Thistle; };
            LostFocus += (o, args) => { Background = Brushes.Transparent; };

            // GravarParcela sets codi_devolucao_venda when the save succeeds, so a null value
            // marks an unsaved row that can still be edited, saved or cancelled.
            if (Parcela.codi_devolucao_venda == null)
            {
                excluirButton.Visibility = Visibility.Collapsed;
                gravarButton.Visibility = Visibility.Visible;

                valorParcelaTextBox.defineEditavel(true);
                meioDePagamentoComboBox.defineEditavel(true);
                vencimentoTextBox.defineEditavel(true);
            }
            else
            {
                // A saved installment can only be deleted: cancel and save are hidden and all
                // three fields are locked.
                cancelarButton.Visibility = Visibility.Collapsed;
                gravarButton.Visibility = Visibility.Collapsed;
                excluirButton.Visibility = Visibility.Visible;

                valorParcelaTextBox.defineEditavel(false);
                meioDePagamentoComboBox.defineEditavel(false);
                vencimentoTextBox.defineEditavel(false);
            }

            // A saved row has a read-only method box, so focus goes to the value box; an editable
            // row starts on the payment method.
            if (meioDePagamentoComboBox.IsReadOnly)
                valorParcelaTextBox.Focus();
            else
            {
                meioDePagamentoComboBox.Focus();
            }
        }

        private void GravarButton_OnClick(object sender, RoutedEventArgs e)
        {
            GravarParcela();
        }

        /// <summary>
        /// Returns true only when the installment and any linked cash record were stored; every
        /// failed check shows a message (except an unparsable or non-positive amount), moves focus
        /// to the offending field and returns false without changing the stored data.
        /// </summary>
        public bool GravarParcela()
        {
            var valor = new decimal();
            // If parsing fails, valor stays 0, so the check below rejects empty or invalid text
            // with no message.
            decimal.TryParse(valorParcelaTextBox.Text, out valor);

            if (valor <= 0)
                return false;

            // The return being paid comes from the parent screen, so this row must already be
            // inside that screen's panel when it saves.
            var devolucao = this.TryFindParent<SelecaoRecebimentoSaldoDevolucao>().DevolucaoAtual;

            // The method and value are written into the entity before they are validated, so a
            // failed save can leave them changed in memory.
            Parcela.nume_modalidade = (short?)meioDePagamentoComboBox.SelectedValue;
            Parcela.valo_parcela = valor;

            if (meioDePagamentoComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, Modalidade de Recebimento inválida.",
                    CorFundo.VERMELHO);
                meioDePagamentoComboBox.Focus();
                return false;
            }

            if (Parcela.valo_parcela <= 0)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, O valor da parcela não é válido.",
                    CorFundo.AMARELO);
                valorParcelaTextBox.Focus();
                return false;
            }

            // The due date is read only when its box is visible; for at-sight methods any existing
            // date is kept.
            if (vencimentoTextBox.Visibility == Visibility.Visible)
            {
                var data = new DateTime();
                if (!DateTime.TryParse(vencimentoTextBox.Text, out data))
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, O vencimento da parcela não é válido.", CorFundo.AMARELO);
                    vencimentoTextBox.Focus();
                    return false;
                }
                Parcela.data_vencimento = data;
            }

            // An at-sight installment with no date gets today, so it is still checked against the
            // sale date below.
            if (Parcela.data_vencimento == null)
                Parcela.data_vencimento = DateTime.Today;

            if (Parcela.data_vencimento < devolucao.data_venda)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, a parcela não pode ter vencimento anterior à data da venda.",
                    CorFundo.AMARELO);
                vencimentoTextBox.Focus();
                return false;
            }

            // Cliente stays null when the return has no linked sale; method 12 then refuses the
            // installment.
            var cliente = devolucao.ralritor_venda == null ? null : devolucao.ralritor_venda.geral_relacionamento;
            if (Parcela.nume_modalidade == 12)
            {
                // Method 12 needs a linked client whose nume_codigo_reduzido is 11 or more.
                if (cliente == null || cliente.nume_codigo_reduzido < 11)
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, Cliente RECUSADO para essa Modalidade de Recebimento.",
                        CorFundo.VERMELHO);
                    return false;
                }
            
                // When the client's prepaid limit is below the amount, a user without the no-limit
                // permission needs a supervisor to authorize it in a dialog. A user with that
                // permission only confirms a yes/no question, and answering no cancels the save.
                if (cliente.limi_pre_pago < Parcela.valo_parcela)
                {
                    if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_PermiteVendaAClienteSemlimiteDisponivelSN))
                    {
                        var autorizacao = new AutorizacaoVendaSemLimite();
                        autorizacao.ShowDialog();
                        if (!autorizacao.AutorizadoPeloSupervisor)
                            return false;
                    }
                    else
                    {
                        var retorno = MensagemAlerta.Pergunta($@"{UsuarioRegistrado.nome_usuario}, Cadastro com Status
        L.U.", CorFundo.AMARELO, botoes: BotoesVisiveis.SIM_NAO);
                        if (retorno == BotaoSelecao.NAO)
                            return false;
                    }
                }

            }

            // Starts from the cash-register control chosen on the return detail grid; the block
            // below replaces it when it is 0 or no longer open.
            var codigoCaixaDiarioControle = GridDetalheDevolucaoVenda.CodigoCaixaDiarioControle;

            int caixa = 0;
            using (var cashCtx = new CashEntidades(ConexaoStringCash))
            {
                // A control counts as still open only while its data_hora_fechamento is null.
                var caixaDiarioEhPreenchimento =
                    cashCtx.cash_caixa_diario_controle.FirstOrDefault(
                        p => p.codi_caixa_diario_controle == codigoCaixaDiarioControle &&
                             p.data_hora_fechamento == null);

                // Fallback order: take the first permitted cash register and its current open
                // movement; -1 means none was selected. When it is 0 and the parameter is not "S",
                // a movement is looked up and opened. With "S", only an already open movement
                // dated on the return date is accepted.
                if (codigoCaixaDiarioControle == 0 || caixaDiarioEhPreenchimento == null)
                {
                    var caixas = GerenciadorCaixaDiario.CaixasDiariosPermitidos();
                    if (caixas.Count() == 0)
                    {
                        MensagemAlerta.Exibe("Opa! Não há conta de Caixa Diário cadastrada. Portanto, não será possível finalizar vendas.", CorFundo.VERMELHO);
                        valorParcelaTextBox.Focus();

                        return false;
                    }

                    // Only the first permitted register is used; Convert.ToInt16 below throws if
                    // its key is outside the short range.
                    caixa = caixas.First().chaveNumerica;

                    var contaDiariaAtual = GerenciadorCaixaDiario.ObterCaixaAbertoAtual(Convert.ToInt16(caixa));
                    codigoCaixaDiarioControle = contaDiariaAtual;

                    if (codigoCaixaDiarioControle == -1)
                    {
                        MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, O Movimento de Caixa Diário aberto ainda NÃO FOI SELECIONADO.",
                            CorFundo.AMARELO);

                        return false;
                    }

                    if (codigoCaixaDiarioControle == 0)
                    {
                        if (GerenciadorParametros.ObterParametro(EmpresaRegistrada, Cash.Parametros.DevolucaoRecebimentoLancaNoCaixaZerado) != "S")
                        {
                            // If the opening fails, the code is set back to 0 so the check below
                            // rejects the save.
                            codigoCaixaDiarioControle = GerenciadorCaixaDiario.ObterCaixaParaAbrir(cashCtx, Convert.ToInt16(caixa));

                            if (codigoCaixaDiarioControle != 0)
                                if (!GerenciadorCaixaDiario.AbrirCaixaDiario(cashCtx, codigoCaixaDiarioControle))
                                    codigoCaixaDiarioControle = 0;
                        }
                    }

                    if (codigoCaixaDiarioControle == 0)
                    {
                        MensagemAlerta.Exibe($"Opa! Não foi possível identificar Movimento aberto p/ o Caixa Diário para prosseguir com " +
                                             $" o Recebimento.", CorFundo.VERMELHO);
                        valorParcelaTextBox.Focus();

                        return false;
                    }
                    else
                    {
                        if (GerenciadorParametros.ObterParametro(EmpresaRegistrada,
                                Cash.Parametros.DevolucaoRecebimentoLancaNoCaixaZerado) == "S")
                        {
                            var getCaixaDiario = cashCtx.cash_caixa_diario_controle.FirstOrDefault(p =>
                                p.codi_caixa_diario_controle == codigoCaixaDiarioControle);

                            if (getCaixaDiario == null || getCaixaDiario.data_movimento != devolucao.data_devolucao)
                            {
                                MensagemAlerta.Exibe($@"Hum... A data da Devolução ESTÁ DIFERENTE da data do CAIXA DIÁRIO aberto.",
                                    CorFundo.VERMELHO);
                                valorParcelaTextBox.Focus();

                                return false;
                            }
                        }
                    }
                }

                // This local, not the field of the same name, carries the amount that method 1 may
                // cap to the balance.
                var valorParcela = Parcela.valo_parcela;

                // Builds the text added to history entries: " DA VENDA Nº 57 " when a sale is
                // linked, then the client name, plus the consumer name only when it differs.
                var documento = devolucao.codi_venda == 0 || Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(devolucao.codi_venda)
                    ? ""
                    : $" DA VENDA Nº {devolucao.ralritor_venda.nume_venda_empresa} ";
                documento += $"{devolucao.nome_cliente} {(devolucao.nome_cliente == devolucao.nome_consumidor ? "" : devolucao.nome_consumidor)}";

                switch (Parcela.nume_modalidade)
                {
                    case 1:
                        var historico = $"RECEBTO.SALDO DA DEVOLUÇÃO/TROCA Nº {devolucao.codi_devolucao_venda}{documento}";
                        // History text is cut to its first 150 characters before it is stored.
                        if (historico.Length > 150)
                            historico = historico.Substring(0, 150);

                        // Method 1 never records more than the absolute return balance: with a
                        // balance of -80 and an installment of 100, the cash entry is 80.
                        if (valorParcela > Math.Abs((decimal)devolucao.valo_saldo_devolucao_troca))
                            valorParcela = Math.Abs((decimal)devolucao.valo_saldo_devolucao_troca);

                        // The document number joins the return code and installment number, e.g.
                        // return 25, installment 2 gives "25-2".
                        var caixaDiario = new cash_caixa_diario
                        {
                            codi_caixa_diario_controle = codigoCaixaDiarioControle,
                            data_movimento = devolucao.data_devolucao,
                            tipo_movimento = "E",
                            tipo_origem_movimento = 7,
                            valo_movimento = valorParcela,
                            nume_documento = devolucao.codi_devolucao_venda + "-" + Parcela.nume_parcela,
                            hist_movimento = historico
                        };

                        // ProporcaoRateio maps an operational account and cost centre to a
                        // fraction of the amount; each share is rounded to cents.
                        foreach (var rateio in this.TryFindParent<SelecaoRecebimentoSaldoDevolucao>().ProporcaoRateio)
                        {
                            var pair = rateio;
                            var rateio1 = new cash_caixa_diario_rateio()
                            {
                                codi_conta_operacional = pair.Key.CodigoContaOperacional,
                                codi_centro_custo = pair.Key.CodigoCentroDeCustos,
                                valo_rateio = Math.Round(valorParcela * pair.Value, 2)
                            };
                            caixaDiario.cash_caixa_diario_rateio.Add(rateio1);
                        }

                        // Rounding can leave the shares off by a cent; the difference goes to the
                        // first share. With 100 split into thirds, 3 × 33.33 = 99.99, the
                        // difference is -0.01, and the first share becomes 33.34.
                        if (caixaDiario.cash_caixa_diario_rateio.Any())
                        {
                            var totalRateio = caixaDiario.cash_caixa_diario_rateio.Sum(p => p.valo_rateio) - valorParcela;
                            caixaDiario.cash_caixa_diario_rateio.First().valo_rateio -= totalRateio;
                        }

                        Parcela.cash_caixa_diario = caixaDiario;
                        break;
                    // Methods 4 to 7 create no cash record here; only the installment itself is
                    // saved.
                    case 4:
                    case 5:
                    case 6:
                        break;
                    case 7:
                        break;
                    case 12:
                        // Unlike method 1, method 12 compares against the signed balance and
                        // rejects the amount instead of capping it.
                        if (valorParcela > devolucao.valo_saldo_devolucao_troca)
                        {
                            MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, O VALOR DA PARCELA NÃO PODE SER MAIOR QUE O SALDO A RECEBER ?", CorFundo.VERMELHO);
                            // Cancelling first removes this row and focuses the parent's include
                            // button (unless a down payment is required), so the simulated Insert
                            // key press then goes to the newly focused element.
                            CancelarButton_OnClick(null,null);
                            KeyboardSimulator.KeyPress(Keys.Insert);
                            return false;
                        }

                        historico = $"RECEBTO.SALDO DA DEVOLUÇÃO/TROCA Nº {devolucao.codi_devolucao_venda}{documento}";
                        if (historico.Length > 150)
                            historico = historico.Substring(0, 150);

                        // The prepaid-card movement is dated with the current time, not the return
                        // date used by the other methods.
                        Parcela.cash_cartao_prepago = new cash_cartao_prepago
                        {
                            codi_relacionamento = cliente.codi_relacionamento,
                            data_movimento = DateTime.Now,
                            tipo_movimento = "D",
                            valo_movimento = valorParcela,
                            nume_documento = devolucao.codi_devolucao_venda + "-" + Parcela.nume_parcela,
                            hist_movimento = historico
                        };
                        break;
                    case 13:
                        // Method 13 uses the installment value as typed, with no cap, and takes
                        // the account holder from Parcela.codi_cliente.
                        var contaCorrente = new cash_conta_corrente
                        {
                            codi_relacionamento = Parcela.codi_cliente,
                            valo_movimento = Parcela.valo_parcela,
                            data_movimento = devolucao.data_devolucao,
                            hist_movimento = "RECEBTO.SALDO DA DEVOLUÇÃO/TROCA " + devolucao.codi_devolucao_venda,
                            nome_origem_favorecido = documento,
                            codi_banco_caixa = Parcela.codi_banco_caixa,
                            tipo_conta_origem = "V",
                            tipo_origem_favorecido = "R",
                            tipo_movimento = "E",
                            nume_documento = devolucao.codi_devolucao_venda + "-" + Parcela.nume_parcela,
                        };

                        foreach (var rateio in this.TryFindParent<SelecaoRecebimentoSaldoDevolucao>().ProporcaoRateio)
                        {
                            var pair = rateio;
                            var rateio1 = new cash_conta_corrente_rateio
                            {
                                codi_conta_operacional = pair.Key.CodigoContaOperacional,
                                codi_centro_custo = pair.Key.CodigoCentroDeCustos,
                                valo_rateio = Math.Round(Parcela.valo_parcela * pair.Value, 2)
                            };
                            contaCorrente.cash_conta_corrente_rateio.Add(rateio1);
                        }

                        // Same rounding correction as the cash-register case, skipped when
                        // ProporcaoRateio is empty.
                        if (contaCorrente.cash_conta_corrente_rateio.Any())
                        {
                            var diferenca = contaCorrente.cash_conta_corrente_rateio.Sum(p => p.valo_rateio) - Parcela.valo_parcela;
                            contaCorrente.cash_conta_corrente_rateio.First().valo_rateio -= diferenca;
                        }

                        Parcela.cash_conta_corrente = contaCorrente;
                        break;
                }

                // The movement records built above hang off Parcela, not cashCtx, so they reach
                // the database with Parcela through Contexto below; this call commits only what
                // cashCtx itself tracks.
                cashCtx.SaveChanges();
            }

            // The prepaid limit is lowered on the client entity from the sales context only once
            // every check has passed. It is persisted by Contexto.SaveChanges just below and
            // restored if that save fails.
            if (Parcela.nume_modalidade == 12)
                cliente.limi_pre_pago -= Parcela.valo_parcela;

            // Linking to the return is what later makes the constructor and this row treat the
            // installment as saved.
            Parcela.codi_devolucao_venda = devolucao.codi_devolucao_venda;
            Contexto.ralritor_devolucao_troca_parcela.AddObject(Parcela);
            try
            {
                Contexto.SaveChanges();
            }
            catch (Exception e)
            {
                // On failure the prepaid limit is restored and the added entity is removed from
                // Contexto, so a later attempt starts clean.
                ExcecaoValrazo.mostrarMensagem("Falha na gravação da Parcela.", null, e);
                if (Parcela.nume_modalidade == 12)
                    cliente.limi_pre_pago += Parcela.valo_parcela;
                Contexto.ralritor_devolucao_troca_parcela.DeleteObject(Parcela);
                gravarButton.Focus();
                return false;
            }

            // Switches the row to the same saved mode the constructor uses for an installment that
            // already belongs to a return.
            meioDePagamentoComboBox.defineEditavel(false);
            valorParcelaTextBox.defineEditavel(false);
            vencimentoTextBox.defineEditavel(false);
            gravarButton.Visibility = Visibility.Collapsed;
            cancelarButton.Visibility = Visibility.Collapsed;
            excluirButton.Visibility = Visibility.Visible;

            ParcelaGravada.Invoke(null, null);
            return true;
        }

        /// <summary>
        /// Runs in the preview phase, so the shortcuts are caught before the focused child control
        /// sees the key. F8 saves an unsaved row; Delete, C, R, H and D work only on a saved row.
        /// </summary>
        private void SelecaoRecebimentoDevolucaoItem_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F8 && gravarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                GravarButton_OnClick(null, null);
            }

            if (e.Key == Key.Delete && excluirButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                ExcluirButton_OnClick(null, null);
            }

            if (e.Key == Key.C && excluirButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                ContaCorrenteButton_OnClick(null, null);
            }

            if (e.Key == Key.R && excluirButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                ContaReceberButton_OnClick(null, null);
            }

            if (e.Key == Key.H && excluirButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                ChequeButton_OnClick(null, null);
            }

            if (e.Key == Key.D && excluirButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                CaixaDiarioButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Deletion order: check permission, undo each linked cash record through dbCash, adjust
        /// client limits, commit dbCash, then delete the installment through Contexto. Any refusal
        /// or failure before dbCash.SaveChanges returns without deleting anything.
        /// </summary>
        private void ExcluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Passing the window lets the permission check show its prompt over this screen.
            var permissaoExcluiPagamento = GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_DevolucaoVenda_ExcluiPagamentoRecebimentoSN, origem: Window.GetWindow(this));

            if (!permissaoExcluiPagamento)
            {
                excluirButton.Focus();
                return;
            }

            var cliente = Parcela.ralritor_devolucao_venda.ralritor_venda == null
                ? null
                : Parcela.ralritor_devolucao_venda.ralritor_venda.geral_relacionamento;

            using (var dbCash = new CashEntidades(ConexaoStringCash))
            {
                if (Parcela.cash_caixa_diario != null)
                {
                    var getCaixa = dbCash.cash_caixa_diario.FirstOrDefault(p => 
                        p.codi_caixa_diario == this.Parcela.codi_caixa_diario);
                    
                    if (getCaixa != null)
                    {
                        // A cash entry is deleted while the return is not in status "F"; once it
                        // is, a reversal entry is generated instead.
                        if (MensagemAlerta.Pergunta(
                            "Atenção !!! O lançamento dessa Parcela no Caixa Diário será" +
                            $"{(Parcela.ralritor_devolucao_venda.situ_devolucao != "F" ? " EXCLUÍDO" : "ESTORNADO")}. Deseja prosseguir?",
                            CorFundo.AMARELO) == BotaoSelecao.NAO)
                        {
                            excluirButton.Focus();
                            return;
                        }

                        try
                        {
                            if (Parcela.ralritor_devolucao_venda.situ_devolucao != "F") dbCash.cash_caixa_diario.DeleteObject(getCaixa);
                            else GerenciadorCaixaDiario.GeraEstorno(dbCash, getCaixa);
                        }
                        catch (Exception)
                        {
                            MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, não foi possível Excluir ou Estornar o lançamento do Caixa Diário.", CorFundo.VERMELHO);
                            excluirButton.Focus();
                            return;
                        }
                    }
                }

                if (Parcela.cash_conta_corrente != null)
                {
                    var getContaCorrente = dbCash.cash_conta_corrente.FirstOrDefault(p =>
                        p.codi_conta_corrente == this.Parcela.codi_conta_corrente);
                    if (getContaCorrente != null)
                    {
                        if ((MensagemAlerta.Pergunta(
                                "Será gerado um estorno na conta corrente associada à essa parcela. Deseja prosseguir?",
                                CorFundo.AMARELO) == BotaoSelecao.NAO))
                        {
                            excluirButton.Focus();
                            return;
                        }

                        GerenciadorContaCorrente.GeraEstorno(getContaCorrente);
                    }
                }

                if (Parcela.cash_cheque_recebido != null)
                {
                    var getCheque =
                        dbCash.cash_cheque_recebido.FirstOrDefault(p => p.codi_cheque == Parcela.codi_cheque_recebido);

                    if (getCheque != null)
                    {
                        // A cheque with any current-account movement counts as already cleared,
                        // and deletion is refused until that clearing is undone.
                        if (getCheque.cash_conta_corrente.Any())
                        {
                            MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, não é possível excluir essa parcela. O cheque gerado já foi baixado. Acesse o cheque, exclua sua baixa e tente novamente.",
                                CorFundo.VERMELHO);
                            excluirButton.Focus();
                            return;
                        }

                        // The apportionment rows are removed through Contexto, and the cheque
                        // itself through dbCash.
                        foreach (var rateio in getCheque.cash_cheque_recebido_rateio.ToList())
                        {
                            var rateio1 = rateio;
                            var getRateio = this.Contexto.cash_cheque_recebido_rateio.First(p =>
                                p.codi_cheque_recebido_rateio == rateio1.codi_cheque_recebido_rateio);
                            this.Contexto.cash_cheque_recebido_rateio.DeleteObject(getRateio);
                        }
                        dbCash.cash_cheque_recebido.DeleteObject(getCheque);
                    }
                }

                // For methods 5 and 6 the amount is given back to the client's credit: total 1000,
                // used 300, installment 100 gives used 200 and available 800.
                if ((Parcela.nume_modalidade == 5 || Parcela.nume_modalidade == 6) && cliente != null)
                {
                    cliente.limi_usado = (cliente.limi_usado ?? 0) - Parcela.valo_parcela;
                    cliente.limi_disponivel = cliente.limi_total_cliente - cliente.limi_usado;
                }

                if (Parcela.cash_cartao_prepago != null)
                {
                    var getCartao =
                        dbCash.cash_cartao_prepago.FirstOrDefault(p => p.codi_cartao_prepago ==
                                                                       this.Parcela.codi_cartao_prepago);
                    if (getCartao != null)
                    {
                        if (!GerenciadorCartaoPrePago.GeraEstorno(dbCash, getCartao))
                        {
                            MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, não foi possível Estornar o lançamento do Cartao Pré-Pago.", CorFundo.VERMELHO);
                            excluirButton.Focus();
                            return;
                        }
                    }

                    // The prepaid limit is given back even when no card movement was found to
                    // reverse.
                    if (cliente != null)
                        cliente.limi_pre_pago += Parcela.valo_parcela;
                }

                dbCash.SaveChanges();
            }

            // The installment is reloaded by key from Contexto before it is deleted.
            var parcela = Contexto.ralritor_devolucao_troca_parcela.First(p =>
                    p.codi_devolucao_troca_parcela == Parcela.codi_devolucao_troca_parcela);

            Contexto.ralritor_devolucao_troca_parcela.DeleteObject(parcela);
            Contexto.SaveChanges();

            try
            {
                ParcelaExcluida.Invoke(null, null);
            }
            catch
            {
                // ignored
            }

            // Totals are recomputed with 0 for this row, then the row removes itself from the
            // parent panel.
            this.TryFindParent<SelecaoRecebimentoSaldoDevolucao>().AtualizaTotalizadores(0);
            this.TryFindParent<SelecaoRecebimentoSaldoDevolucao>().parcelasStackPanel.Children.Remove(this);
        }

        /// <summary>
        /// Any method change puts the amount from construction back, then shows the due date box
        /// only for key 5; keys 1, 4, 7, 12 and 13 show "A VISTA". Other keys leave visibility as
        /// it was.
        /// </summary>
        private void meioDePagamentoComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (meioDePagamentoComboBox.SelectedItem as ItemCaixaCombinacao == null)
                return;

            valorParcelaTextBox.Focusable = true;
            aVistaLabel.FontSize = 20;
            aVistaLabel.Content = "A VISTA";
            Parcela.valo_parcela = valorParcela;
            // Plain ToString uses the current culture, so the text box shows the amount with its
            // decimal separator.
            valorParcelaTextBox.Text = valorParcela.ToString();

            switch ((meioDePagamentoComboBox.SelectedItem as ItemCaixaCombinacao)?.chaveNumerica)
            {
                case 1:
                    aVistaLabel.Visibility = Visibility.Visible;
                    vencimentoTextBox.Visibility = Visibility.Collapsed;
                    break;
                case 4:
                    aVistaLabel.Visibility = Visibility.Visible;
                    vencimentoTextBox.Visibility = Visibility.Collapsed;
                    break;
                case 5:
                    aVistaLabel.Visibility = Visibility.Collapsed;
                    vencimentoTextBox.Visibility = Visibility.Visible;
                    break;
                case 7:
                    aVistaLabel.Visibility = Visibility.Visible;
                    vencimentoTextBox.Visibility = Visibility.Collapsed;
                    break;
                case 12:
                    aVistaLabel.Visibility = Visibility.Visible;
                    vencimentoTextBox.Visibility = Visibility.Collapsed;
                    break;
                case 13:
                    aVistaLabel.Visibility = Visibility.Visible;
                    vencimentoTextBox.Visibility = Visibility.Collapsed;
                    break;
            }
        }

        private void CaixaDiarioButton_OnClick(object sender, RoutedEventArgs e)
        {
            MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, ainda não implementado", CorFundo.VERMELHO);
        }

        private void ChequeButton_OnClick(object sender, RoutedEventArgs e)
        {
        }

        private void ContaCorrenteButton_OnClick(object sender, RoutedEventArgs e)
        {
        }

        private void ContaReceberButton_OnClick(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// A row that requires a down payment is not removed; focus goes to the parent's close
        /// button instead.
        /// </summary>
        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (entradaLabel.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, essa forma de pagamento exige uma entrada. Caso não deseje informar uma entrada, altere a forma de pagamento na tela de venda.", CorFundo.VERMELHO);
                this.TryFindParent<SelecaoRecebimentoSaldoDevolucao>().fecharButton.Focus();
            }
            else
            {
                this.TryFindParent<SelecaoRecebimentoSaldoDevolucao>().incluirButton.Focus();
                this.TryFindParent<SelecaoRecebimentoSaldoDevolucao>().parcelasStackPanel.Children.Remove(this);
            }
        }

        private void SelecaoRecebimentoDevolucaoItem_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Escape cancels only an unsaved row, whose cancel button is still visible.
            if (e.Key == Key.Escape && cancelarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                CancelarButton_OnClick(null, null);
            }
        }

        private void ValorParcelaTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // Returns early when there is no parent screen, as when the constructor fills the text
            // before the row is placed in a panel.
            if (this.TryFindParent<SelecaoRecebimentoSaldoDevolucao>() == null)
                return;

            decimal valorParcela = 0;
            // The dots are turned into commas before parsing, so the running total works with
            // comma-decimal cultures. Text that then fails is parsed as shown, so grouped
            // amounts still count. Unparsable text counts as 0.
            string valorComPonto = valorParcelaTextBox.Text.Replace(".",",");
            if (!decimal.TryParse(valorComPonto, out valorParcela))
                decimal.TryParse(valorParcelaTextBox.Text, out valorParcela);
            // The parent receives the amount being typed for this row; deletion passes 0 for the
            // same purpose.
            this.TryFindParent<SelecaoRecebimentoSaldoDevolucao>().AtualizaTotalizadores(valorParcela);
        }
    }
}
