/*
 * Lets the user split the amount of one manual daily cash entry into several allocation rows, each
 * tied to an account, and reports success once the rows add up exactly to the entry's amount. Each
 * row is a SelecaoRateioItemCaixaManual control in lancamentosPanel, and its entity is also held
 * in Rateios, so the two collections move together on add and remove. AtualizaTotais recomputes
 * ValorARatear from Rateios after every edit, addition or removal, and the add, delete and
 * validation logic reads that field. The window only raises SelecaoSucesso; closing it after
 * success is left to the subscriber.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Cash.Movimento.CaixaDiario
{
    public partial class SelecaoRateioCaixaManual
    {
        private ObservableCollection<cash_caixa_diario_manual_rateio> _rateios;
        /// <summary>
        /// Raised with null sender and args only after the account and sum checks in
        /// confirmarButton_Click pass.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        public ObservableCollection<cash_caixa_diario_manual_rateio> Rateios { get => _rateios; set => _rateios = value; }
        public CashEntidades Contexto;
        public cash_caixa_diario CaixaDiario;
        public cash_banco_caixa BancoCaixa;
        public bool StatEstornoOutraConta;
        /// <summary>
        /// Remaining amount still to allocate: entry amount minus the sum of all rows, and negative
        /// when the rows exceed the entry.
        /// </summary>
        public decimal ValorARatear;

        public SelecaoRateioCaixaManual(Window owner, CashEntidades contexto, cash_caixa_diario caixaDiario, cash_banco_caixa bancoCaixa,string descricaoContaRateio)
        {
            this.Owner = owner;
            Contexto = contexto;
            CaixaDiario = caixaDiario;
            BancoCaixa = bancoCaixa;
            // AtualizaTotais runs before any rows are loaded, so at that point ValorARatear equals
            // the full entry amount.
            ValorARatear = 0;
            Rateios = new ObservableCollection<cash_caixa_diario_manual_rateio>();
            InitializeComponent();
            // Preenche os Dados
            historicoContaText.Text = CaixaDiario.hist_movimento;
            if (!string.IsNullOrEmpty(descricaoContaRateio)) descContaRateioLabel.Content = descricaoContaRateio; 
            AtualizaTotais();
            // Only hides the add button here; AtualizaTotais can show it again but never hides it.
            if (ValorARatear <= 0) novoRateioButton.Visibility = Visibility.Collapsed;
            // Existing rows are reused and shown with the last constructor flag true; otherwise
            // one new row is created holding the whole amount.
            if (CaixaDiario.cash_caixa_diario_manual_rateio.Count > 0)
            {
                foreach (var cashCaixaDiarioManualRateio in CaixaDiario.cash_caixa_diario_manual_rateio)
                {
                    Rateios.Add(cashCaixaDiarioManualRateio);
                    // Each row is added to Rateios and to the panel so that deleting it can remove
                    // it from both.
                    SelecaoRateioItemCaixaManual itemRateio = new SelecaoRateioItemCaixaManual(Contexto, cashCaixaDiarioManualRateio, CaixaDiario, BancoCaixa, true);
                    itemRateio.excluirButton.Click += excluirButton_OnClick;
                    itemRateio.PreviewKeyDown += (o, args) =>
                    {
                        if (args.Key == Key.Delete && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                        {
                            excluirButton_OnClick(null, null);
                            args.Handled = true;
                        }
                    };
                    lancamentosPanel.Children.Add(itemRateio);
                    // If the typed value makes the rows exceed the entry, the row is zeroed. With
                    // an entry of 100, another row of 70 and 50 typed here, ValorARatear is -20,
                    // so the value is reset to 0 and 30 remains.
                    itemRateio.valorTextBox.LostFocus += (o, args) =>
                    {
                        AtualizaTotais();
                        if (ValorARatear >= 0) return;
                        MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, O valor do rateio não pode ser superior ao valor a ratear.", CorFundo.Vermelho);
                        itemRateio.Rateio.valo_rateio = 0;
                        AtualizaTotais();
                        itemRateio.contaRateioComboBox.Focus();
                    };
                    itemRateio.LostFocus += (o, args) => { AtualizaTotais(); };
                    // Moving focus from the value box to a NavegacaoButton while some amount
                    // remains and this row is nonzero opens a new row for the remainder.
                    itemRateio.valorTextBox.LostKeyboardFocus += (o, args) =>
                    {
                        if (args.NewFocus is NavegacaoButton)
                        {
                            AtualizaTotais();
                            if (ValorARatear > 0 && itemRateio.Rateio.valo_rateio > 0) novoRateioButton_Click(null,null);
                        }
                    };
                }
                AtualizaTotais();
            }
            else
            {
                novoRateioButton_Click(null, null);
            }
        }// SelecaoRateioCaixa

        /// <summary>
        /// Esc cancels, Insert adds a row only while the add button is visible, and Ctrl+Delete
        /// removes the marked row.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            else if (e.Key == Key.Insert && novoRateioButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                novoRateioButton_Click(sender, e);
            }
            else if (e.Key == Key.Delete && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                e.Handled = true;
                excluirButton_OnClick(sender, e);
            }
        }

        // Confirma a Seleção do Rateio
        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // Valida se todas as Contas foram Informadas
            if (Rateios.Any(Rateio => Rateio.codi_conta_rateio.EstaNuloOuZero()))
            {
                // Any row without an account blocks confirmation before the sums are checked.
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, as Contas do Rateio não foram informadas corretamente.", CorFundo.Vermelho);
                return;
            }
            // Primeiro - Se Não Faltar Informar Nenhum Rateio
            if (Rateios.Sum(p => p.valo_rateio) < CaixaDiario.valo_movimento)
            {
                // With an entry of 100 and rows summing to 60, confirming adds a new row holding
                // the missing 40 instead of finishing.
                novoRateioButton_Click(null, null);
                return;
            }
            // Segundo - Se Não Houver Rateio Maior que o Valor do Lançamento
            if (Rateios.Sum(p => p.valo_rateio) > CaixaDiario.valo_movimento)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, o Valor Rateado está Maior que o Valor do Lançamento.", CorFundo.Vermelho);
                return;
            }
            // Caso Chegue até aqui Declara o Evento de Término
            SelecaoSucesso(null, null);
        }

        // Cancela a Seleção do Rateio
        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Closes without raising SelecaoSucesso, so the caller does not get a completed split.
            Close();
        }

        // Desvenda a tela
        private void Window_Activated(object sender, EventArgs e)
        {
            // Resets the opacity mask and opacity so the window is fully visible once activated.
            OpacityMask = null;
            Opacity = 1;
        }

        // Sempre Atualiza os Totais
        private void AtualizaTotais()
        {
            valorContaLabel.Content = $"{CaixaDiario.valo_movimento:c}";
            // The null check covers calls made before Rateios is assigned, and in that case
            // ValorARatear is 0.
            ValorARatear = Rateios != null ? CaixaDiario.valo_movimento.Value - Rateios.Sum(p => p.valo_rateio) : 0;
            valorARatearLabel.Content = $"{ValorARatear:c}";
            if (ValorARatear > 0) novoRateioButton.Visibility = Visibility.Visible;
        }

        // Encontra o Rateio Selecionado para Exclusão
        private void excluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            // A row counts as marked for deletion when its indicator image is visible; its entity
            // is removed from Rateios inside the loop.
            SelecaoRateioItemCaixaManual rateioASerRemovido = null;
            foreach (var itemRateio in lancamentosPanel.Children)
            {
                // Marca o Item Atual se Estiver Marcado para Exclusão
                if ((itemRateio as SelecaoRateioItemCaixaManual).indicadorImage.Visibility == Visibility.Visible)
                {
                    Rateios.Remove((itemRateio as SelecaoRateioItemCaixaManual).Rateio);
                    rateioASerRemovido = itemRateio as SelecaoRateioItemCaixaManual;
                }
            }
            // Only the control held in rateioASerRemovido, the last marked one found, is detached
            // from the panel.
            if (rateioASerRemovido != null) lancamentosPanel.Children.Remove(rateioASerRemovido);
            AtualizaTotais();
        }// ExcluirButton_Click

        /// <summary>
        /// Also called with null arguments from the constructor, confirmation and focus handlers to
        /// add a row that takes up the current remainder.
        /// </summary>
        private void novoRateioButton_Click(object sender, RoutedEventArgs e)
        {
            // Atualiza os Totais antes de ler o Valor
            AtualizaTotais();
            // Cria o Novo Rateio
            cash_caixa_diario_manual_rateio novoRateio = new cash_caixa_diario_manual_rateio();
            // The new row starts with the whole remainder, so a single row is enough when nothing
            // else needs splitting.
            novoRateio.valo_rateio = ValorARatear;
            Rateios.Add(novoRateio);
            
            
            // The last constructor flag is false here, unlike rows loaded from the entry.
            SelecaoRateioItemCaixaManual itemRateio = new SelecaoRateioItemCaixaManual(Contexto, novoRateio,CaixaDiario,BancoCaixa,false);
            itemRateio.PreviewKeyDown += (o, args) =>
            {
                if (args.Key == Key.Delete && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                {
                    excluirButton_OnClick(null, null);
                    args.Handled = true;
                }
            };
            itemRateio.excluirButton.Click += excluirButton_OnClick;
            lancamentosPanel.Children.Add(itemRateio);
            // Same overflow rule as for loaded rows, but focus goes back to the value box instead
            // of the account combo.
            itemRateio.valorTextBox.LostFocus += (o, args) =>
            {
                AtualizaTotais();
                if (ValorARatear >= 0) return;
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, O valor do rateio não pode ser superior ao valor a ratear.", CorFundo.Vermelho);
                itemRateio.Rateio.valo_rateio = 0;
                AtualizaTotais();
                itemRateio.valorTextBox.Focus();
            };

            itemRateio.LostFocus += (o, args) => { AtualizaTotais(); };
            // Se clicar fora do Item ou Focar no Botão Confirmar entra a Possibilidade de Novo Rateio
            itemRateio.valorTextBox.LostKeyboardFocus += (o, args) =>
            {
                // Only a move to a NavegacaoButton counts; focus moving anywhere else never adds a
                // row.
                if (!(args.NewFocus is NavegacaoButton)) return;
                AtualizaTotais();
                if (ValorARatear > 0 && itemRateio.Rateio.valo_rateio > 0) novoRateioButton_Click(null,null);
            };
            // Força Dar um Tab para o Campo Aparecer
            MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            // A simulated Tab keypress is sent before focusing the new row's account combo so the
            // field becomes visible.
            itemRateio.contaRateioComboBox.Focus();
        }// NovoRateioButton_Click

        private void SelecaoRateio_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Focuses the first row's account combo if rows exist; otherwise focus goes to the
            // confirm button.
            if (Rateios.Count > 0) (lancamentosPanel.Children[0] as SelecaoRateioItemCaixaManual).contaRateioComboBox.Focus();
            else confirmarButton.Focus();
        }

        private void SelecaoRateio_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // F9 runs the same checks as clicking confirm, and marking it handled stops other
            // controls from also acting on the key.
            if (e.Key != Key.F9) return;
            e.Handled = true;
            confirmarButton_Click(null, null);
        }
    }// SelecaoRateio Class
}// namespace
