/*
 * Dialog that builds one new item for a given delivery manifest, letting the user tie it to either
 * a finalized pre-sale or a finalized sale. The item is created already linked to the manifest's
 * number and is bound as the DataContext, so choices in the combo boxes land in its codi_prevenda
 * and codi_venda. The search buttons open popup lists that write their pick back into those
 * combos. Confirming requires exactly one of the two codes and then raises SelecaoSucesso and
 * closes. The item is not saved here; it is left in the public ItemAtual for the subscriber.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.RomaneioDeEntrega
{
    /// <summary>
    /// Interação lógica para SelecaoItemRomaneioEntrega.xaml
    /// </summary>
    public partial class SelecaoItemRomaneioEntrega : Window
    {
        public RalritorEntidades Contexto;
        public ralritor_romaneio_entrega RomaneioEntrega;
        private ralritor_romaneio_entrega_item _itemAtual;
        public event EventHandler SelecaoSucesso;

        public ralritor_romaneio_entrega_item ItemAtual
        {
            get => _itemAtual;
            set => _itemAtual = value;
        }

        public SelecaoItemRomaneioEntrega(ralritor_romaneio_entrega romaneioEntrega)
        {
            // RomaneioEntrega must be set before LimparTela runs, because LimparTela reads its
            // number.
            RomaneioEntrega = romaneioEntrega;
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            InitializeComponent();
            LimparTela();
        }

        /// <summary>
        /// Each call replaces ItemAtual with a fresh item and rebinds it. It reloads both combos
        /// with only finalized entries, with "Nenhuma" as the empty choice, and moves each combo to
        /// its first entry.
        /// </summary>
        public void LimparTela()
        {
            ItemAtual = new ralritor_romaneio_entrega_item {codi_romaneio_entrega = RomaneioEntrega.codi_romaneio_entrega};
            DataContext = ItemAtual;

            preVendaComboBox.ItemsSource = new PrevendaItem(p => p.situ_prevenda == ComboBoxItens.SituacaoPreVenda.Finalizado, "Nenhuma").ListaItens;
            vendaComboBox.ItemsSource = new VendaItem(p => p.situ_venda == ComboBoxItens.SituacaoVenda.Finalizado, "Nenhuma").ListaItens;

            preVendaComboBox.SelectedIndex = 0;
            vendaComboBox.SelectedIndex = 0;
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // A code of zero in both fields means no choice was made.
            if (ItemAtual.codi_prevenda == 0 && ItemAtual.codi_venda == 0)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, não foi selecionada Venda ou Pré-Venda");
                preVendaComboBox.Focus();
                return;
            }

            // Both codes above zero would tie one item to two documents, so the user must keep
            // only one.
            if (ItemAtual.codi_prevenda > 0 && ItemAtual.codi_venda > 0)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, seleciona apenas 1 Pré-venda ou Venda por vez.");
                preVendaComboBox.Focus();
                return;
            }

            // The event is invoked directly, so a handler must be attached before the user can
            // confirm.
            SelecaoSucesso(null, null);
            Close();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Escape cancels and F9 confirms. F9 is ignored while the confirm button is hidden.
        /// </summary>
        private void SelecaoItemRomaneioEntrega_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }

            if (e.Key == Key.F9)
            {
                e.Handled = true;
                if (confirmarButton.Visibility == Visibility.Visible) confirmarButton_OnClick(null, null);
            }
        }

        private void PreVendaButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the pre-sale list as a modal popup that returns its selection into
            // preVendaComboBox. The same finalized-only rule used for the combo items applies
            // there.
            var tela = new Movimento.PreVenda.ListaPreVendas
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = preVendaComboBox,
                    TipoComboBoxItem = typeof(PrevendaItem),
                    FiltroComboBoxItem = o => (o as ralritor_prevenda).situ_prevenda == ComboBoxItens.SituacaoPreVenda.Finalizado
                }
            };

            new Popup(tela, GetWindow(this)).ShowDialog();
        }

        private void VendaButton_Click(object sender, RoutedEventArgs e)
        {
            var tela = new Movimento.Venda.ListaVendas
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = vendaComboBox,
                    TipoComboBoxItem = typeof(VendaItem),
                    FiltroComboBoxItem = o => (o as ralritor_venda).situ_venda == ComboBoxItens.SituacaoVenda.Finalizado
                }
            };

            new Popup(tela, GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Choosing a pre-sale puts the sale combo back on its first entry, so only one of the two
        /// stays selected.
        /// </summary>
        private void PreVendaComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (ItemAtual.codi_prevenda > 0) vendaComboBox.SelectedIndex = 0;
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // More than one entry means at least one finalized pre-sale exists beyond the empty
            // choice, so focus starts on the pre-sale number. Otherwise it starts on the sale
            // number.
            if (preVendaComboBox.Items.Count > 1)
                numeroPreVendaTextBox.Focus();
            else
                numeroVendaTextBox.Focus();
        }

        private void preVendaComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Once a pre-sale is chosen, focus skips ahead to the confirm button.
            if (ItemAtual.codi_prevenda > 0)
                confirmarButton.Focus();
        }

        private void vendaComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (ItemAtual.codi_venda > 0)
                confirmarButton.Focus();
        }
    }
}
