/*
 * Offers the payment modalities that the cash_banco_caixa table supports and reports the pick as
 * TipoSelecionado. The constructor builds Tipos from three database checks, in the fixed order D,
 * C, H. On load a single option is chosen at once; otherwise a company parameter picks the
 * starting item. Return or double click store the selected string, set SelecionadoComSucesso,
 * raise SelecaoSucesso and then close the window.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Cash.Utilitarios;
using Titanium;
using Titanium.Utilitarios;
using Keyboard=MouseKeyboardLibrary.KeyboardSimulator;

namespace Cash.Movimento.ContasPagar
{
    /// <summary>
    /// Lógica interna para SelecaoModalidadePagamento.xaml
    /// </summary>
    public partial class SelecaoModalidadePagamento : Window
    {
        public ObservableCollection<string> Tipos;
        public string TipoSelecionado;

        public event EventHandler SelecaoSucesso;

        /// <summary>
        /// Stays false when the window is closed with Escape or in any other way without a pick, so
        /// callers can tell a pick from a cancel.
        /// </summary>
        public bool SelecionadoComSucesso;

        public SelecaoModalidadePagamento(Window owner)
        {
            TipoSelecionado = "";
            SelecionadoComSucesso = false;

            var entidades = new CashEntidades(Login.ConexaoStringCash);

            Tipos = new ObservableCollection<string>();
            // D needs a record with stat_caixa_diario set, C needs one without it, and H needs one
            // with tipo_banco_caixa "B". Each check runs as its own query.
            if (entidades.cash_banco_caixa.Any(p => p.stat_caixa_diario)) Tipos.Add("D");
            if (entidades.cash_banco_caixa.Any(p => !p.stat_caixa_diario)) Tipos.Add("C");
            if (entidades.cash_banco_caixa.Any(p => p.tipo_banco_caixa == "B")) Tipos.Add("H");

            InitializeComponent();

            Owner = owner;
            totalizadorListBox.ItemsSource = Tipos;

            // Simulates two Tab presses at system level; they go to whichever window holds
            // keyboard focus when the input is processed.
            Keyboard.KeyPress(System.Windows.Forms.Keys.Tab);
            Keyboard.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // With one option the choice is made and the event raised without user input; the
            // window is not closed here.
            if (Tipos.Count == 1)
            {
                TipoSelecionado = Tipos.First();
                SelecionadoComSucesso = true;
                try
                {
                    SelecaoSucesso(null, null);
                }
                catch { }

                return;
            }

            totalizadorListBox.Focus();

            var formaPagtoPadrao = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_FORMA_PAGAMENTO_PADRAO_CONTAS_PAGAR);

            // The parameter is an index into D, C, H, so "1" selects C when present. A missing
            // code or an index past 2 gives IndexOf -1, which Math.Max turns into the first item.
            // A non-numeric value makes int.Parse throw.
            if (!string.IsNullOrEmpty(formaPagtoPadrao))
                totalizadorListBox.SelectedIndex = Math.Max(0, Tipos.IndexOf(new[] { "D", "C", "H" }.ElementAtOrDefault(int.Parse(formaPagtoPadrao))));
            else
                totalizadorListBox.SelectedIndex = 0;
        }

        private void SelecaoModalidade_OnActivated(object sender, EventArgs e)
        {
        }

        private void SelecaoModalidade_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
            else if (e.Key == Key.Down)
            {
                e.Handled = true;

                var container = (ListBoxItem)totalizadorListBox.ItemContainerGenerator.ContainerFromIndex(totalizadorListBox.SelectedIndex);
                container.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
            else if (e.Key == Key.Up)
            {
                e.Handled = true;

                var container = (ListBoxItem)totalizadorListBox.ItemContainerGenerator.ContainerFromIndex(totalizadorListBox.SelectedIndex);
                container.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
            }
            else if(e.Key == Key.Return)
            {
                e.Handled = true;
                TipoSelecionado = totalizadorListBox.SelectedItem.ToString();
                SelecionadoComSucesso = true;

                // Close runs only if the handlers return normally. If the invocation throws,
                // including with no subscriber, the window stays open with SelecionadoComSucesso
                // already true.
                try
                {
                    SelecaoSucesso(null, null);
                    Close();
                }
                catch { }

        }
        }

        private void TotalizadorListBox_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            // As with Return, a double click sets SelecionadoComSucesso.
            TipoSelecionado = totalizadorListBox.SelectedItem.ToString();
            SelecionadoComSucesso = true;


            try
            {
                SelecaoSucesso(null, null);
                Close();
            }
            catch { }
        }
    }
}
