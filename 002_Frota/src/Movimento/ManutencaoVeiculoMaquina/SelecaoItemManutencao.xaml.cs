/*
 * Entry window that lets the user add maintenance items one after another without closing. Each
 * item starts as a new frota_manutencao_item with quantity 1 and zero prices, bound as
 * DataContext. The user either picks a service, from the combo or the search popup that writes
 * back into it, or types a free description. Quantity and unit price are recomputed into the total
 * as they change. Confirm validates the item, marks it "S" or "P", raises SelecaoSucesso so the
 * subscriber can take ItemAtual, then swaps in a fresh item and re-enables the service controls.
 * Only Cancel or Esc closes the window.
 */
using Frota.Cadastro.ServicoManutencao;
using Frota.Utilitarios;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Movimento.ManutencaoVeiculoMaquina
{
    /// <summary>
    /// Interaction logic for SelecaoItemManutencao.xaml
    /// </summary>
    public partial class SelecaoItemManutencao : Window, INotifyPropertyChanged
    {
        public FrotaEntidades Contexto;
        public event EventHandler SelecaoSucesso;
        public event PropertyChangedEventHandler PropertyChanged;
        private frota_manutencao_item _itemAtual;
        /// <summary>
        /// Plain property with no change notification, so replacing the item does not refresh
        /// bindings by itself; DataContext is reassigned after each replacement.
        /// </summary>
        public frota_manutencao_item ItemAtual
        {
            get { return _itemAtual; }
            set { _itemAtual = value; }
        }

        public SelecaoItemManutencao(frota_manutencao manutencaoAtual)
        {
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);
            // A total of 0 makes confirm refuse the item until a unit price is entered.
            ItemAtual = new frota_manutencao_item
            {
                qtde_peca_servico = 1,
                valo_unitario = 0,
                valo_total_manutencao_item = 0
            };
            InitializeComponent();
            DataContext = ItemAtual;
            var itens = new ServicoManutencaoItem().ListaItens;
            // The list's first entry is removed before binding, so it cannot be chosen here.
            itens.RemoveAt(0);
            servicoManutencaoComboBox.ItemsSource = itens;
            servicoManutencaoTextBox.Focus();
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // For example, quantity 1 with unit price 0 gives a total of 0 and is rejected.
            if (ItemAtual.valo_total_manutencao_item == 0)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, O item não pode ter valor total igual a zero.");
                descricaoTextBox.Focus();
                return;
            }

            // An item needs either a service code or description text; here both are missing.
            if (GerenciadorObjetos.EstaNuloOuZero(ItemAtual.codi_servico_manutencao) && string.IsNullOrEmpty(descricaoTextBox.Text))
            {
                MensagemAlerta.Exibe(
                    $"{Login.UsuarioRegistrado.nome_usuario}, é necessário informar o Serviço executado.");
                descricaoTextBox.Focus();
                return;
            }

            // Typed description text marks the item "P"; otherwise it is "S".
            ItemAtual.tipo_grupo_peca_servico = string.IsNullOrEmpty(descricaoTextBox.Text) ? "S" : "P";
            // Handlers must read ItemAtual during this call, because the next lines replace it
            // with a blank item.
            SelecaoSucesso.Invoke(null, null);
            ItemAtual = new frota_manutencao_item
            {
                qtde_peca_servico = 1,
                valo_unitario = 0,
                valo_total_manutencao_item = 0,
                tipo_grupo_peca_servico = ""
            };
            // Rebinding is required because ItemAtual raises no PropertyChanged.
            DataContext = ItemAtual;
            // Undoes any disabling done by descricaoTextBox_SourceUpdated for the previous item.
            servicoManutencaoTextBox.IsEnabled = true;
            servicoManutencaoComboBox.IsEnabled = true;
            servicoManutencaoPesquisaButton.IsEnabled = true;
            servicoManutencaoTextBox.Focus();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoItemManutencao_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
        }

        private void servicoManutencaoButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the service list as a popup that returns the chosen service into
            // servicoManutencaoComboBox.
            var servicoManutencao = new ListaServicoManutencao
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = servicoManutencaoComboBox,
                    TipoComboBoxItem = typeof(ServicoManutencaoItem)
                }
            };
            // Modal, owned by this window, so entry waits until the search closes.
            new Popup(servicoManutencao, Window.GetWindow(this)).ShowDialog();
        }

        private void servicoManutencaoTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // With no service code after the service box updates, free description is allowed
            // instead.
            if (ItemAtual.codi_servico_manutencao == 0)
            {
                descricaoTextBox.IsEnabled = true;
            }
        }

        private void calculaValorTotal_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // A failed parse leaves 0, so unreadable text makes the total 0. "R$" is stripped from
            // the unit price first. For example, quantity 2 and unit price 15.5 give a total of
            // 31.
            decimal.TryParse(quantidadeTextBox.Text, out decimal quantidade);
            decimal.TryParse(valorUnitarioTextBox.Text.Replace("R$", ""), out decimal valorUnitario);
            ItemAtual.valo_unitario = valorUnitario;
            ItemAtual.qtde_peca_servico = quantidade;
            ItemAtual.valo_total_manutencao_item = ItemAtual.valo_unitario * ItemAtual.qtde_peca_servico;
        }

        private void descricaoTextBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Service controls stay enabled only while the description is empty, so an item uses
            // either a service or a description.
            servicoManutencaoTextBox.IsEnabled = string.IsNullOrEmpty(descricaoTextBox.Text);
            servicoManutencaoComboBox.IsEnabled = string.IsNullOrEmpty(descricaoTextBox.Text);
            servicoManutencaoPesquisaButton.IsEnabled = string.IsNullOrEmpty(descricaoTextBox.Text);
        }

        private void servicoManutencaoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Focus skips to quantity when the service box is disabled.
            if (!servicoManutencaoTextBox.IsEnabled) quantidadeTextBox.Focus();
        }
    }
}
