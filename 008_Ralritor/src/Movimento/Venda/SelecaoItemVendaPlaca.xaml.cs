/*
 * Collects the plate details of a vehicle for a sale item in a modal window, filling a
 * ralritor_venda_item_placa that is bound as the DataContext. The constructor seeds dates, times,
 * UF and municipality defaults, and then the user edits the fields through the bindings. F9 and
 * Escape go to the same handlers as the confirm and cancel buttons. Confirming runs the checks in
 * a fixed order, raises SelecaoSucesso and closes the window, while cancelling sets Cancelado and
 * closes it. Leaving the UF box and using the municipality search both reload the municipality
 * list for the chosen state, then put the earlier selection back.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Cadastro.TabelasBase.Municipios;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Venda
{
    public partial class SelecaoItemVendaPlaca : Window
    {
        /// <summary>
        /// Bound as DataContext; plate, RENAVAM, owner, date, time, municipality and vehicle fields
        /// are filled through the XAML bindings.
        /// </summary>
        public ralritor_venda_item_placa ItemPlaca { get; set; }
        /// <summary>
        /// Only cancelarButton_OnClick sets this to true, so a window closed any other way leaves
        /// it false.
        /// </summary>
        public bool Cancelado = false;
        /// <summary>
        /// Raised with a null sender and null args, just before Close, once every check in
        /// confirmaButton_OnClick passes.
        /// </summary>
        public EventHandler SelecaoSucesso;

        public SelecaoItemVendaPlaca()
        {
            Cancelado = false;
            InitializeComponent();
            // Owners are limited to active relationships whose type contains "C".
            clienteComboBox.ItemsSource =
                new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo, "").ListaItens;
            ItemPlaca = new ralritor_venda_item_placa();
            DataContext = ItemPlaca;
            ItemPlaca.data_solicitacao = ItemPlaca.data_entrega = DateTime.Today;
            // The seconds are dropped, so the stored times hold only hours and minutes.
            ItemPlaca.hora_solicitacao = ItemPlaca.hora_entrega = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes));
            // The UF defaults to the state of the registered company's municipality, or to "MT"
            // when the company has none.
            ufComboBox.SelectedValue = Titanium.Login.EmpresaRegistrada.sistema_municipio != null
                ? Titanium.Login.EmpresaRegistrada.sistema_municipio.esta_municipio
                : "MT";
            // Left empty when the registered company has no codi_municipio value.
            ItemPlaca.codi_municipio = Titanium.Login.EmpresaRegistrada.codi_municipio;
            // Model, colour and chassis start as empty strings instead of null.
            ItemPlaca.mode_veiculo = "";
            ItemPlaca.ncor_veiculo = "";
            ItemPlaca.nume_chassi = "";
            placaTextBox.Focus();
        }

        /// <summary>
        /// This is a preview handler, so the keys are caught before the focused control gets them.
        /// Setting Handled stops the key from going any further, and the handlers ignore the null
        /// arguments.
        /// </summary>
        private void SelecaoItemVendaPlaca_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmaButton_OnClick(null, null);
            }
            else if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// The checks run in the order RENAVAM, plate, owner, then UF and municipality. The first
        /// one that fails shows an alert, focuses its field and returns, so each attempt shows one
        /// message.
        /// </summary>
        private void confirmaButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (String.IsNullOrEmpty(renavamTextBox.Text))
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario +
                                     ", O nº do RENAVAM não foi preenchido corretamente.", CorFundo.Vermelho);
                renavamTextBox.Focus();
                return;
            }

            // The mask characters '-' and '_' are removed before counting, so "ABC-1D2_" becomes
            // "ABC1D2" (6 characters, rejected) and "ABC-1D23" gives 7 (accepted).
            if (String.IsNullOrEmpty(placaTextBox.Text) ||
                placaTextBox.Text.Replace("-", "").Replace("_", "").Length < 7)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a PLACA não foi informada corretamente.",
                    CorFundo.Vermelho);
                placaTextBox.Focus();
                return;
            }

            if (clienteComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario +
                                     ", O PROPRIETÁRIO DO VEÍCULO não foi informado corretamente.", CorFundo.Vermelho);
                clienteComboBox.Focus();
                return;
            }

            if (ufComboBox.SelectedValue == null || municipioComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario +
                                     ", a UF ou MUNICÍPIO não foi informado corretamente.", CorFundo.Vermelho);
                ufComboBox.Focus();
                return;
            }

            SelecaoSucesso.Invoke(null, null);
            Close();
        }

        /// <summary>
        /// Besides the button and Escape, outside code can call this because it is public.
        /// </summary>
        public void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Cancelado = true;
            Close();
        }

        private void clienteButton_Click(object sender, RoutedEventArgs e)
        {
            // Through ComboBoxRetornoPesquisa, the popup search writes the chosen owner straight
            // back into clienteComboBox.
            var listaRelacionamento = new ListaRelacionamentos('C')
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = clienteComboBox,
                    TipoComboBoxItem = typeof(RelacionamentosItem)
                }
            };
            Popup popup = new Popup(listaRelacionamento, GetWindow(this));
            popup.ShowDialog();
        }

        private void UfComboBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            if (municipioComboBox != null && ufComboBox.SelectedValue != null)
            {
                // The state is read from the combo box text, not from SelectedValue, and this
                // value is what scopes the municipality list.
                String esta_municipio = ufComboBox.Text;

                if (esta_municipio == "EXTERIOR") return;

                // The current municipality is kept so it can be selected again after the
                // ItemsSource is replaced.
                object valorSelecionadoMunicipio = municipioComboBox.SelectedValue;
                municipioComboBox.ItemsSource =
                    new MunicipiosItem(esta_municipio).ListaItens;

                municipioComboBox.SelectedValue = valorSelecionadoMunicipio;
                if (municipioComboBox == null)
                {
                    KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Shift);
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                    KeyboardSimulator.KeyUp(System.Windows.Forms.Keys.Shift);
                }
            }
        }

        private void MunicipioPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // A UF must be selected first, because the search is limited to that state.
            if (ufComboBox == null || ufComboBox.SelectedValue == null) return;
            string esta_municipio = ufComboBox.Text;

            var listaMunicipios = new ListaMunicipios(esta_municipio)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = municipioComboBox,
                    TipoComboBoxItem = typeof(MunicipiosItem)
                }
            };
            Popup popup = new Popup(listaMunicipios, GetWindow(this));
            popup.ShowDialog();
            // After the popup closes, the selection (which the popup may have set) is saved, the
            // list is rebuilt for the state, and the selection is applied again to the new items.
            object valorSelecionadoMunicipio = municipioComboBox.SelectedValue;
            municipioComboBox.ItemsSource =
                new MunicipiosItem(esta_municipio).ListaItens;

            municipioComboBox.SelectedValue = valorSelecionadoMunicipio;
        }
    }
}
