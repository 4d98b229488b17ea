/*
 * Lists the quotes that have no linked sale and lets the user narrow them with a search box. The
 * user picks one by double-click or Enter, which stores its code, raises a callback and closes the
 * window. The constructor fills the list from its own entity context and adds a placeholder row
 * when nothing qualifies. Callers must assign SelecaoSucesso before a pick, since it is invoked
 * without a null check.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Utilitarios;
using Keys = System.Windows.Forms.Keys;

namespace Ralritor.Movimento.Venda
{
    public partial class SelecaoOrcamento
    {
        public RalritorEntidades Contexto;

        public EventHandler SelecaoSucesso;

        /// <summary>
        /// Set just before SelecaoSucesso fires, so the handler can read the chosen quote's code
        /// here.
        /// </summary>
        public int CodigoSelecionado;

        public SelecaoOrcamento()
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            InitializeComponent();

            // ToList loads every quote into memory before filtering, so the ralritor_venda check
            // runs per quote on the loaded entities. Only quotes with no linked sale are listed.
            foreach (var p in Contexto.ralritor_orcamento.ToList().Where(p => !p.ralritor_venda.Any()))
            {
                OrcamentosListBox.Items.Add(new SelecaoOrcamentoItem
                {
                    Codigo = p.codi_orcamento,
                    Dados = "CLIENTE: " + p.geral_relacionamento.nome_razao_social + " - VENDEDOR: " + p.geral_funcionario?.nome_funcionario,
                    Data = p.data_orcamento.Value.ToString("dd \"de\" MMMM \"de\" yyyy").ToUpper() + ", " + p.hora_orcamento
                });
            }

            if (OrcamentosListBox.Items.Count == 0)
            {
                // The placeholder keeps Codigo at its default of 0. Disabling the search box stops
                // it from being filtered out of view.
                OrcamentosListBox.Items.Add(new SelecaoOrcamentoItem
                {
                    Data = "NENHUMA PRÉ-VENDA CADASTRADA",
                    Dados = "Não existem pré-vendas lançadas que possam ser utilizadas para essa venda."
                });

                pesquisaParametroTextBox.IsEnabled = false;
            }

            // Preselecting the first row lets Enter act at once, without a click.
            OrcamentosListBox.SelectedIndex = 0;

            // Two simulated Tab presses move keyboard focus forward from wherever the window
            // starts it.
            KeyboardSimulator.KeyPress(Keys.Tab);
            KeyboardSimulator.KeyPress(Keys.Tab);
        }

        private void fecharButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void TipoOperacaoVendaOrcamentoListBox_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ExecutaAcao();
        }

        private void ExecutaAcao()
        {
            if (OrcamentosListBox.SelectedItem == null) return;

            // The cast always succeeds, because only SelecaoOrcamentoItem objects are ever added
            // to the list.
            CodigoSelecionado = (OrcamentosListBox.SelectedItem as SelecaoOrcamentoItem).Codigo;

            SelecaoSucesso.Invoke(null, null);

            Close();
        }

        private void SelecaoOrcamento_OnLoaded(object sender, RoutedEventArgs e)
        {
        }

        private void SelecaoOrcamento_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }

            // WPF reports F10 as Key.System and puts the real key in SystemKey, so both are
            // checked.
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                pesquisaParametroTextBox.Focus();
                e.Handled = true;
            }
        }

        private void SelecaoOrcamento_OnDeactivated(object sender, EventArgs e)
        {
            // The panel is dimmed while another window is active and restored on activation.
            painelGeral.Opacity = 0.5;
        }

        private void SelecaoOrcamento_OnActivated(object sender, EventArgs e)
        {
            painelGeral.Opacity = 1;
        }

        private void PesquisaParametroTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            string criterio = TrataString.RemoveAcentos(pesquisaParametroTextBox.Text.Trim(), null).ToUpper();

            // Both the criterion and the item text are accent-stripped and uppercased before
            // Contains. An empty criterion matches every item.
            OrcamentosListBox.Items.Filter = o => TrataString.RemoveAcentos((o as SelecaoOrcamentoItem).Codigo + (o as SelecaoOrcamentoItem).Dados + (o as SelecaoOrcamentoItem).Data, null)
                .ToUpper().Contains(criterio);
        }

        private void OrcamentosListBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;

                ExecutaAcao();
            }
        }
    }
}
