/*
 * A WPF dialog for listing and editing one kind of adjustment entry on a receivable account:
 * interest, fine, other additions, deductions, or their grouping variants. On load it picks a
 * one-letter type code, a title and a colour from the requested kind. If the account is still
 * editable, it may apply the configured fine or daily interest rate to the account, then saves. It
 * then builds one item control per matching entry. Edits in those controls rerun AtualizaTotais,
 * which recomputes totals, status and open value. Confirm checks the entries, attaches them to the
 * account, saves through the shared context and raises SelecaoSucesso.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContasReceber
{
    public partial class SelecaoAcrescimoDesconto
    {
        /// <summary>
        /// Raised after a successful save in confirm and after each deletion, and invoked without a
        /// null check, so a subscriber must be attached before either action runs.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        public CashEntidades Contexto;
        public cash_conta_receber ContaReceber;
        public cash_agrupamento_conta_receber AgrupamentoContaReceber;
        public TipoAcrescimoDeducao TipoAcrescimoDeducaoAtual;
        /// <summary>
        /// Set in the Loaded handler and stays null until then. The letters are J, M, A and D, plus
        /// S and U for the grouping variants. The code filters which entries are shown and stamps
        /// new entries.
        /// </summary>
        public string TipoDeducaoAcrescimoChar;
        /// <summary>
        /// Holds every entry currently shown in the panel, both those loaded from the account and
        /// new ones. Confirm walks this collection, and deletion removes from it.
        /// </summary>
        private ObservableCollection<cash_conta_receber_dedu_acres> _acrescimoDescontos;
        public ObservableCollection<cash_conta_receber_dedu_acres> AcrescimoDescontos
        {
            get { return _acrescimoDescontos; }
            set { _acrescimoDescontos = value; }
        }
        /// <summary>
        /// Fields are stored before InitializeComponent; ContaReceber must not be null, because the
        /// Loaded handler and AtualizaTotais read it unguarded.
        /// </summary>
        public SelecaoAcrescimoDesconto(CashEntidades contexto, Window owner, cash_conta_receber contaReceber,
            TipoAcrescimoDeducao tipoAcrescimoDeducao)
        {
            this.Contexto = contexto;
            this.Owner = owner;
            this.ContaReceber = contaReceber;
            this.TipoAcrescimoDeducaoAtual = tipoAcrescimoDeducao;
            this.AcrescimoDescontos = new ObservableCollection<cash_conta_receber_dedu_acres>();
            InitializeComponent();
        }

        /// <summary>
        /// The visibility tested for focus is whatever the new-entry button has before
        /// AtualizaTotais runs at the end of this handler.
        /// </summary>
        private void SelecaoAcrescimoDesconto_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Seta o Novo Item
            if (novoAcrescimoDescontoButton.Visibility == Visibility.Visible)
                novoAcrescimoDescontoButton.Focus();
            else
                cancelarButton.Focus();
            // Pega as Cores
            if (TipoAcrescimoDeducaoAtual == TipoAcrescimoDeducao.E_DEDUCAO_ACRESCIMO_JUROS)
            {
                // The letter chosen here must match the tipo_dedu_acres values that AtualizaTotais
                // groups, or entries of this kind would not be counted.
                TipoDeducaoAcrescimoChar = "J";
                tituloLabel.Content = "Lançamentos de Juros";
                tituloStackPanel.Background = Brushes.OliveDrab;
            }
            else if (TipoAcrescimoDeducaoAtual == TipoAcrescimoDeducao.E_DEDUCAO_ACRESCIMO_MULTA)
            {
                TipoDeducaoAcrescimoChar = "M";
                tituloLabel.Content = "Lançamentos de Multa";
                tituloStackPanel.Background = Brushes.Orange;
            }
            else if (TipoAcrescimoDeducaoAtual == TipoAcrescimoDeducao.E_DEDUCAO_ACRESCIMO_ACRESCIMO)
            {
                TipoDeducaoAcrescimoChar = "A";
                tituloLabel.Content = "Lançamentos de Outros Acréscimos";
                tituloStackPanel.Background = Brushes.LightSeaGreen;
            }
            else if (TipoAcrescimoDeducaoAtual == TipoAcrescimoDeducao.E_DEDUCAO_ACRESCIMO_DEDUCAO)
            {
                TipoDeducaoAcrescimoChar = "D";
                tituloLabel.Content = "Lançamentos de Deduções/Abatimentos";
                tituloStackPanel.Background = Brushes.LightSeaGreen;
            }
            // Agrupamento
            else if (TipoAcrescimoDeducaoAtual == TipoAcrescimoDeducao.E_DEDUCAO_ACRESCIMO_ACRESCIMO_AGRUPAMENTO)
            {
                TipoDeducaoAcrescimoChar = "S";
                tituloLabel.Content = "Lançamentos de Acrésc.Agrupamento";
                tituloStackPanel.Background = Brushes.OrangeRed;
            }
            else if (TipoAcrescimoDeducaoAtual == TipoAcrescimoDeducao.E_DEDUCAO_ACRESCIMO_DEDUCAO_AGRUPAMENTO)
            {
                TipoDeducaoAcrescimoChar = "U";
                tituloLabel.Content = "Lançamentos de Deduções/Abat.Agrupamento";
                tituloStackPanel.Background = Brushes.OrangeRed;
            }
            // Botao só é visivel se a conta não estiver liquidada nem agrupada
            bool mostraBotao = ContaReceber.situ_conta.Equals("LIQUIDADA")
                ? false
                : GerenciadorObjetos.EstaNuloOuZero(ContaReceber.codi_agrupamento);
            // Confirm is shown only when the status is not LIQUIDADA and
            // GerenciadorObjetos.EstaNuloOuZero accepts the grouping code.
            confirmarButton.Visibility = mostraBotao ? Visibility.Visible : Visibility.Collapsed;
            // Carrega o valor da multa parametrizada
            if (mostraBotao && ContaReceber.valo_aberto > 0 && TipoAcrescimoDeducaoAtual == TipoAcrescimoDeducao.E_DEDUCAO_ACRESCIMO_MULTA)
            {
                decimal valorMulta = 0;
                // Dots are turned into commas before parsing with the current culture, so a
                // parameter like "2.5" becomes "2,5". If parsing fails, valorMulta stays 0 and no
                // fine is applied.
                decimal.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_TAXA_DE_MULTA_POR_ATRASO_CONTAS_RECEBER).Replace(".", ","), out valorMulta);
                // Only a positive rate updates the fine, and today's date is passed as the
                // reference date.
                if(valorMulta>0)
                GerenciadorContasReceber.AtualizaMultaIndividual(ContaReceber, valorMulta, DateTime.Today);
            }
            // Carrega o valor do juros parametrizada
            if (mostraBotao && ContaReceber.valo_aberto > 0 && TipoAcrescimoDeducaoAtual == TipoAcrescimoDeducao.E_DEDUCAO_ACRESCIMO_JUROS)
            {
                // Same handling as the fine rate: dots become commas, and a failed parse leaves 0,
                // which skips the update.
                string juros = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_TAXA_DE_JUROS_DIARIOS_CONTAS_A_RECEBER).Replace(".", ",");
                decimal valorJuros = 0;
                decimal.TryParse(juros, out valorJuros);
                if(valorJuros>0)
                GerenciadorContasReceber.AtualizaJurosIndividual(ContaReceber, valorJuros, DateTime.Today);
            }
            // Commits whatever the fine or interest update changed on the shared context, before
            // the entries are read into the panel.
            Contexto.SaveChanges();
            // Carrega os Itens
            foreach (var c in ContaReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == TipoDeducaoAcrescimoChar ||
                 (TipoAcrescimoDeducaoAtual == TipoAcrescimoDeducao.E_DEDUCAO_ACRESCIMO_ACRESCIMO && p.tipo_dedu_acres == "S") ||
                 (TipoAcrescimoDeducaoAtual == TipoAcrescimoDeducao.E_DEDUCAO_ACRESCIMO_DEDUCAO && p.tipo_dedu_acres == "U")))
            {
                // The filter also brings in S entries when showing A and U entries when showing D,
                // so grouping entries appear beside the individual kind.
                AcrescimoDescontos.Add(c);
                SelecaoAcrescimoDescontoItem t = new SelecaoAcrescimoDescontoItem(c, ContaReceber);
                lancamentosPanel.Children.Add(t);
                // ExcluirItem removes whichever item currently has the GreenYellow background, not
                // necessarily the one whose button was clicked.
                t.excluirButton.Click += (o, args) => ExcluirItem();
                // Leaving any field of an item recomputes totals, so the labels track edits
                // without a confirm.
                t.LostFocus += (sender1, e1) => AtualizaTotais();
            }
            // Runs once after all items exist, which also sets the new-entry button's visibility.
            AtualizaTotais();
        }
        public SelecaoAcrescimoDesconto(CashEntidades contexto, Window owner, cash_agrupamento_conta_receber agrupamentoContaReceber,
            TipoAcrescimoDeducao tipoAcrescimoDeducao)
        {
            MensagemAlerta.Exibe("FALTA FAZER", CorFundo.VermelhaEscura, 0);
        }

        /// <summary>
        /// Escape closes and F9 confirms whatever else is visible. Insert acts only while the
        /// new-entry button is shown, and Delete needs Ctrl.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }

            if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_Click(null, null);
            }
            else if (e.Key == Key.Insert)
            {
                if (novoAcrescimoDescontoButton.Visibility != Visibility.Visible)
                    return;
                e.Handled = true;
                novoAcrescimoDescontoButton_Click(sender, e);
            }
            else if (e.Key == Key.Delete)
            {
                // A plain Delete returns without setting Handled, so it still reaches the focused
                // text box for normal editing.
                if ((Keyboard.Modifiers & ModifierKeys.Control) != ModifierKeys.Control)
                    return;

                e.Handled = true;
                ExcluirItem();
            }
        }

        /// <summary>
        /// Entries whose value is zero are skipped, neither checked nor attached. The first failing
        /// check shows a message and returns before anything is saved.
        /// </summary>
        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            foreach (cash_conta_receber_dedu_acres c in AcrescimoDescontos)
            {
                if (c.valo_dedu_acres == 0)
                    continue;

                if (String.IsNullOrEmpty((c.desc_dedu_acres ?? "").Trim()))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", existem lançamentos sem descrição. Por favor, verifique.", CorFundo.Laranja, 0); return;
                }
                else if (c.data_dedu_acres.Value.Year == 1)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", existem lançamentos sem data. Por favor, verifique.", CorFundo.Laranja, 0); return;
                }
                else if (c.valo_dedu_acres < 0)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", existem lançamentos com valor incorreto ou menor que R$ 0,00. Por favor, verifique.", CorFundo.Vermelha, 0); return;
                }

                decimal valorLiquido = 0;
                // The label text from AtualizaTotais, e.g. "R$ 1.234,56", loses its dots and "R$ "
                // to give "1234,56", which parses as 1234.56 under a comma-decimal culture.
                decimal.TryParse(valorLiquidoLabel.Content.ToString().Replace(".", "").Replace("R$ ", "")
                    , out valorLiquido);
                // This net-total check sits inside the loop, so it runs only when at least one
                // entry has a nonzero value.
                if (valorLiquido < 0)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Valor TOTAL LÍQUIDO da Conta a Receber não pode ser MENOR que R$ 0,00. Por favor, verifique.", CorFundo.Vermelha, 0); return;
                }

                // Adiciona Itens na conta
                c.usua_responsavel = Login.UsuarioRegistrado.codi_usuario.ToString().PadLeft(3, '0') + "-" +
                    TrataString.Trunca(Login.UsuarioRegistrado.nome_usuario, 15) + " " + DateTime.Now;
                // Before this line the entry is stamped with the user code padded to three digits,
                // a dash, the name cut to 15 characters and the current time; code 7 gives a
                // prefix of "007-".
                ContaReceber.cash_conta_receber_dedu_acres.Add(c);
            }

            try
            {
                // One SaveChanges writes all attached entries together with any status or open
                // value changed by AtualizaTotais. The dialog stays open afterwards; on failure
                // the exception is swallowed into a message.
                Contexto.SaveChanges();
                SelecaoSucesso(null, null);
            }
            catch
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não foi possível gravar os lançamentos. Por favor, verifique.", CorFundo.Vermelha, 0);
            }
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Starts from the persisted entries already on the account, summed by letter. It then adds
        /// panel items whose id is not yet in the store. Net = document + fine + interest +
        /// additions − deductions.
        /// </summary>
        public void AtualizaTotais()
        {
            valorBrutoLabel.Content = String.Format("{0:c}", ContaReceber.valo_documento);

            decimal decimalAcresFinan = ContaReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "A" || p.tipo_dedu_acres == "S").Sum(p => p.valo_dedu_acres);
            decimal decimalDeduFinan = ContaReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "D" || p.tipo_dedu_acres == "U").Sum(p => p.valo_dedu_acres);
            decimal decimalMulta = ContaReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "M").Sum(p => p.valo_dedu_acres);
            decimal decimalJuros = ContaReceber.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "J").Sum(p => p.valo_dedu_acres);
            foreach (UIElement t in lancamentosPanel.Children)
            {
                // The cast assumes the panel holds only item controls; anything else would give
                // null and fail on the next line.
                var itemLancamento = t as SelecaoAcrescimoDescontoItem;
                // The Any query runs against the store for each item, so an unsaved entry counts
                // once here, not also through the account's collection.
                if (!Contexto.cash_conta_receber_dedu_acres.Any(p => p.codi_conta_receber_dedu_acres == itemLancamento.AcrescimoDesconto.codi_conta_receber_dedu_acres))
                {// Soma o lancamento novo
                    if (itemLancamento.AcrescimoDesconto.tipo_dedu_acres == "J")
                        decimalJuros += itemLancamento.AcrescimoDesconto.valo_dedu_acres;
                    else if (itemLancamento.AcrescimoDesconto.tipo_dedu_acres == "M")
                        decimalMulta += itemLancamento.AcrescimoDesconto.valo_dedu_acres;
                    else if (itemLancamento.AcrescimoDesconto.tipo_dedu_acres == "A"
                        || itemLancamento.AcrescimoDesconto.tipo_dedu_acres == "S")
                        decimalAcresFinan += itemLancamento.AcrescimoDesconto.valo_dedu_acres;
                    else if (itemLancamento.AcrescimoDesconto.tipo_dedu_acres == "D"
                         || itemLancamento.AcrescimoDesconto.tipo_dedu_acres == "U")
                        decimalDeduFinan += itemLancamento.AcrescimoDesconto.valo_dedu_acres;
                }// else ignora, pois já está gravado na conta
            }
            // Exibe na tela
            valorMultaLabel.Content = String.Format("{0:c}", decimalMulta);
            valorJurosLabel.Content = String.Format("{0:c}", decimalJuros);
            valorAcrescimosLabel.Content = String.Format("{0:c}", decimalAcresFinan);
            valorDescontosLabel.Content = String.Format("{0:c}", decimalDeduFinan);
            // Example: document 100, fine 2, interest 1.50, additions 0, deductions 10 gives a net
            // of 93.50.
            valorLiquidoLabel.Content = String.Format("{0:c}",
                ContaReceber.valo_documento + decimalMulta + decimalJuros + decimalAcresFinan - decimalDeduFinan);
            /*
             * Atualiza a Situacao da Conta
             * Se o valor liquidado for menor que o total líquido, volta para REC.PARCIAL ou A RECEBER
             * e recalcula o valor aberto
             */
            if (ContaReceber.valo_liquidado < ContaReceber.valo_documento + decimalMulta + decimalJuros + decimalAcresFinan - decimalDeduFinan)
            {
                // With that net of 93.50 and 50 already received, the status becomes REC.PARCIAL
                // and the open value 43.50. If the amount received reaches the net, status and
                // open value are left untouched.
                ContaReceber.situ_conta = ContaReceber.valo_liquidado > 0 ? "REC.PARCIAL" : "A RECEBER";
                ContaReceber.valo_aberto = (ContaReceber.valo_documento + decimalMulta + decimalJuros + decimalAcresFinan - decimalDeduFinan) -
                    ContaReceber.valo_liquidado;
            }
            // Volta a exibir o botão de novo acr/desc            
            bool mostraBotao = ContaReceber.situ_conta.Equals("LIQUIDADA")
                ? false
                : GerenciadorObjetos.EstaNuloOuZero(ContaReceber.codi_agrupamento);
            // The new-entry button is hidden when the net total is exactly zero or when the
            // account is settled or grouped.
            novoAcrescimoDescontoButton.Visibility = (ContaReceber.valo_documento + decimalMulta + decimalJuros + decimalAcresFinan - decimalDeduFinan) == 0
                || mostraBotao == false ? Visibility.Collapsed : Visibility.Visible;
        }

        private void ExcluirItem()
        {
            SelecaoAcrescimoDescontoItem itemExcluir = null;
            foreach (SelecaoAcrescimoDescontoItem t in lancamentosPanel.Children)
            {
                // Selection is tested by reference against the shared GreenYellow brush instance,
                // and the entry is dropped from AcrescimoDescontos. The last matching item is the
                // one removed from the panel.
                if (t.Background != Brushes.GreenYellow)
                    continue;
                AcrescimoDescontos.Remove(t.AcrescimoDesconto);
                itemExcluir = t;
            }

            if (itemExcluir != null)
            {
                try
                {
                    lancamentosPanel.Children.Remove(itemExcluir);
                    // Only entries already in the store are marked for deletion. A new entry just
                    // disappears from the panel, and exceptions here are ignored.
                    if (Contexto.cash_conta_receber_dedu_acres.Any(p => p.codi_conta_receber_dedu_acres == 
                    itemExcluir.AcrescimoDesconto.codi_conta_receber_dedu_acres))
                        Contexto.cash_conta_receber_dedu_acres.DeleteObject(itemExcluir.AcrescimoDesconto);
                }
                catch (Exception)
                {
                }
                novoAcrescimoDescontoButton.Focus();
                // DeleteObject only marks the entity; it reaches the database on the next
                // SaveChanges of the shared context.
                AtualizaTotais();
                SelecaoSucesso(null, null);
            }
        }
        /// <summary>
        /// Gera um novo acrescimo/desconto/multa para adicionar na conta receber.
        /// </summary>
        private void novoAcrescimoDescontoButton_Click(object sender, RoutedEventArgs e)
        {
            // Refreshes totals first, so the button's state and the labels reflect the latest
            // edits before a row is added.
            AtualizaTotais();

            cash_conta_receber_dedu_acres c = new cash_conta_receber_dedu_acres();
            c.tipo_dedu_acres = TipoDeducaoAcrescimoChar;
            c.data_dedu_acres = DateTime.Today;
            // S and U entries get no default description, so they need one typed before confirm
            // accepts a nonzero value.
            if (c.tipo_dedu_acres == "M")
                c.desc_dedu_acres = "MULTA POR ATRASO";
            else if (c.tipo_dedu_acres == "J")
                c.desc_dedu_acres = "JUROS DE MORA";
            else if (c.tipo_dedu_acres == "D")
                c.desc_dedu_acres = "DESCONTO FINANCEIRO";
            else if (c.tipo_dedu_acres == "A")
                c.desc_dedu_acres = "ACRÉSCIMO FINANCEIRO";
            // A new entry starts at zero, so confirm ignores it until a value is typed.
            c.valo_dedu_acres = 0;
            AcrescimoDescontos.Add(c);

            SelecaoAcrescimoDescontoItem t = new SelecaoAcrescimoDescontoItem(c, ContaReceber);
            t.excluirButton.Click += (o, args) => ExcluirItem();
            t.LostFocus += (sender1, e1) => AtualizaTotais();
            lancamentosPanel.Children.Add(t);
            confirmarButton.Focus();

            // Movimenta para o próximo campo
            // [ 2 + ( 3  *  ( quantidade de itens      - 1 ) ) ] é o numero total de TABS que serão
            // simulados para o campo valor de acordo com a insercao do item
            int totalTabs = 2 + (3 * (lancamentosPanel.Children.Count - 1));
            for (int i = 0; i < totalTabs; i++)
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }
    }
}
