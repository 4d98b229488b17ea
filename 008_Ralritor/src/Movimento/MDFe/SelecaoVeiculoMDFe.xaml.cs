/*
 * Modal WPF window that edits the transporter, vehicle and driver data of one fiscal_mdfe, which
 * is bound as DataContext and changed in place. The constructor fills the transporter combo box
 * and, when editing is not allowed, hides the confirm button and locks the inputs. When the
 * combo's binding writes a transporter code back to the record, that transporter is loaded from a
 * separate Titanium context. Its tractor data is then copied onto the record, and every trailer
 * row is replaced by up to three rows built from its carreta fields. Drivers are added to or
 * removed from the record's condutor collection. Confirm validates, sets SelecionadoComSucesso,
 * raises SelecaoSucesso and closes; Escape refreshes the condutor and reboque sets from the store
 * and then closes.
 */
using MouseKeyboardLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Titanium;
using Titanium.Cadastro.Transportadores;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;
using Key = System.Windows.Input.Key;
using Keys = System.Windows.Forms.Keys;
using TextBox = Titanium.Controles.TextBox;
using ComboBox = Titanium.Controles.ComboBox;

namespace Ralritor.Movimento.MDFe
{
    /// <summary>
    /// Interaction logic for SelecaoVeiculoMDFe.xaml
    /// </summary>
    public partial class SelecaoVeiculoMDFe : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Caller's context, used to refresh entities on Escape and to delete drivers that already
        /// have a codi_mdfe.
        /// </summary>
        public RalritorEntidades Contexto;
        private fiscal_mdfe Mdfe;
        /// <summary>
        /// Becomes true only after confirm passes all three checks; it stays false on cancel or
        /// Escape.
        /// </summary>
        public bool SelecionadoComSucesso;

        #region EVENTOS - Início

        /// <summary>
        /// Raised on confirm with null sender and args. With no handler attached the call throws,
        /// and the empty catch absorbs that, so the window still closes.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion EVENTOS - Final

        public SelecaoVeiculoMDFe(RalritorEntidades contexto, fiscal_mdfe mdfe, bool permiteEditar)
        {
            Mdfe = mdfe;
            Contexto = contexto;
            InitializeComponent();
            DataContext = Mdfe;

            // Collapsing confirmarButton also turns off the F9 shortcut, because the key handler
            // checks the button's visibility.
            if (permiteEditar == false)
            {
                confirmarButton.Visibility = Visibility.Collapsed;

                foreach (var txtBoxItem in TreeHelper.FindChildren<TextBox>(this))
                    txtBoxItem.defineEditavel(false);

                foreach (var txtBoxItem in TreeHelper.FindChildren<ComboBox>(this))
                    txtBoxItem.defineEditavel(false);

                foreach (var txtBoxItem in TreeHelper.FindChildren<PesquisaButton>(this))
                    txtBoxItem.defineEditavel(false);
            }

            #region TRANSPORTADORES
            // Keeps the current selection, rebuilds ItemsSource from a new TransportadoresItem and
            // restores the value. When nothing was selected, the first item is picked and a Tab
            // key press is simulated through KeyboardSimulator before focus returns to the combo.
            var codigoselecionado = transportadorComboBox.SelectedValue;
            var listaItensGravados = new TransportadoresItem();
            transportadorComboBox.ItemsSource = listaItensGravados.ListaItens;
            transportadorComboBox.SelectedValue = codigoselecionado;
            if (codigoselecionado == null)
                transportadorComboBox.SelectedIndex = 0;
            if (codigoselecionado == null)
                KeyboardSimulator.KeyPress(Keys.Tab);

            transportadorComboBox.Focus();
            #endregion
        }

        /// <summary>
        /// Checks run in order: a transporter is selected, then tpRod is non-empty, then tpCar is
        /// non-empty. Each failure shows a yellow alert, focuses the combo and leaves the window
        /// open. tpRod and tpCar are copied from the transporter in
        /// transportadorComboBox_SourceUpdated, so a transporter whose tipo_rodado_veiculo is empty
        /// stops at the second check.
        /// </summary>
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            #region VALIDAÇÕES
            if (transportadorComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", selecione um Transportador.", CorFundo.Amarelo);
                transportadorComboBox.Focus();
                return;
            }

            if (string.IsNullOrEmpty(Mdfe.veic_tracao_tpRod))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o Tipo de Rodado do Caminhão está incorreto.", CorFundo.Amarelo);
                transportadorComboBox.Focus();
                return;
            }

            if (string.IsNullOrEmpty(Mdfe.veic_tracao_tpCar))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o Tipo de Carroceria do Caminhão está incorreto.", CorFundo.Amarelo);
                transportadorComboBox.Focus();
                return;
            }
            #endregion

            // Set before the event is raised so handlers can already read it.
            SelecionadoComSucesso = true;
            
            try
            {
                SelecaoSucesso(null, null);
            }
            catch
            {
            }

            // Closing triggers SelecaoVeiculoMDFe_Closed, which restores the owner's opacity.
            Close();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoVeiculoMDFe_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // StoreWins overwrites the tracked driver and trailer entities with database values
            // before closing. The veic_tracao fields on Mdfe itself are not refreshed here.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Contexto.Refresh(RefreshMode.StoreWins, Contexto.fiscal_mdfe_condutor);
                Contexto.Refresh(RefreshMode.StoreWins, Contexto.fiscal_mdfe_veiculo_reboque);
                cancelarButton_OnClick(null, null);
            }

            // Handled stops further routing of F9; it confirms only when editing was allowed and
            // the button is visible.
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                if (confirmarButton.Visibility == Visibility.Visible)
                    confirmarButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Dims the owner to 0.8 opacity, which the Closed handler resets to 1. The window is
        /// centred horizontally on the primary screen and placed at 10% of its height. For example,
        /// a 1920x1080 screen and a Width of 800 give Left 560 and Top 108.
        /// </summary>
        private void SelecaoVeiculoMDFe_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (Owner != null) Owner.Opacity = 0.8;

            double width = SystemParameters.PrimaryScreenWidth;
            double height = SystemParameters.PrimaryScreenHeight;
            Left = width / 2 - (Width / 2);
            Top = height * 0.1;
        }

        /// <summary>
        /// Opens the transporter list as a popup that returns into this combo. Afterwards the item
        /// list is rebuilt from a new TransportadoresItem and the selected value is restored, so
        /// the combo shows the list as it stands after the popup.
        /// </summary>
        private void transportadorPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var lista = new ListaTransportadores(null) { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = transportadorComboBox, TipoComboBoxItem = typeof(TransportadoresItem) } };
            new Popup(lista, GetWindow(this)).ShowDialog();

            var codigoselecionado = transportadorComboBox.SelectedValue;
            var listaItensGravados = new TransportadoresItem();
            transportadorComboBox.ItemsSource = listaItensGravados.ListaItens;
            transportadorComboBox.SelectedValue = codigoselecionado;
        }

        private void SelecaoVeiculoMDFe_Closed(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }

        /// <summary>
        /// A null or non-positive code (null becomes 0) does nothing. Otherwise a short-lived
        /// TitaniumEntidades, disposed by using, fetches the first transporter with that code.
        /// </summary>
        private void transportadorComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            short codigoTransportador = Mdfe.codi_transportador ?? 0;
            if (codigoTransportador > 0)
            {
                using (var ctx = new TitaniumEntidades(Login.ConexaoStringTitanium))
                {
                    var transportador = ctx.geral_transportador.First(p => p.codi_transportador == codigoTransportador);
                    if (transportador != null)
                    {
                        // Fills only the driver text boxes; the driver is added to the record only
                        // when incluirCondutorMotoristaButton is pressed.
                        nomeCondutorTextBox.Text = transportador.nome_transportador;
                        ncpfCondutorTextBox.Text = transportador.nume_cpf;

                        Mdfe.codi_transportador = transportador.codi_transportador;
                        Mdfe.veic_tracao_rntrc = transportador.nume_rntrc_veiculo;
                        Mdfe.veic_tracao_renavam = transportador.nume_renavam_veiculo;
                        Mdfe.veic_tracao_placa = transportador.plac_veiculo;
                        Mdfe.veic_tracao_placa_uf = transportador.plac_uf_veiculo;
                        Mdfe.veic_tracao_tara = transportador.tara_veiculo;
                        Mdfe.veic_tracao_capacidade_kg = transportador.capa_carga_kg_veiculo;
                        Mdfe.veic_tracao_capacidade_m3 = transportador.capa_carga_m3_veiculo;
                        Mdfe.veic_tracao_tpRod = transportador.tipo_rodado_veiculo;
                        Mdfe.veic_tracao_tpCar = transportador.tipo_carroceria_veiculo;

                        // Removes every current trailer row. ToList takes a snapshot first,
                        // because removing from the live collection while enumerating it would
                        // throw.
                        if (Mdfe.fiscal_mdfe_veiculo_reboque.Count > 0)
                            Mdfe.fiscal_mdfe_veiculo_reboque.ToList().ForEach(reboque => Mdfe.fiscal_mdfe_veiculo_reboque.Remove(reboque));

                        // The three carreta slots are checked independently on their plates. For
                        // example, an empty plac_carreta1 with plac_carreta2 filled yields a
                        // single trailer row built from carreta2.
                        if (string.IsNullOrEmpty(transportador.plac_carreta1) == false)
                        {
                            Mdfe.fiscal_mdfe_veiculo_reboque.Add(new fiscal_mdfe_veiculo_reboque
                            {
                                plac_reboque = transportador.plac_carreta1,
                                plac_uf_reboque = transportador.plac_uf_carreta1,
                                tara_reboque = transportador.tara_carreta1,
                                capa_carga_kg_reboque = transportador.capa_carga_kg_carreta1,
                                capa_carga_m3_reboque = transportador.capa_carga_m3_carreta1,
                                tipo_carroceria_reboque = transportador.tipo_carroceria_carreta1,
                                nume_rntrc_reboque = transportador.nume_rntrc_carreta1,
                                nume_renavam_reboque = transportador.nume_renavam_carreta1
                            });
                        }

                        if (string.IsNullOrEmpty(transportador.plac_carreta2) == false)
                        {
                            Mdfe.fiscal_mdfe_veiculo_reboque.Add(new fiscal_mdfe_veiculo_reboque
                            {
                                plac_reboque = transportador.plac_carreta2,
                                plac_uf_reboque = transportador.plac_uf_carreta2,
                                tara_reboque = transportador.tara_carreta2,
                                capa_carga_kg_reboque = transportador.capa_carga_kg_carreta2,
                                capa_carga_m3_reboque = transportador.capa_carga_m3_carreta2,
                                tipo_carroceria_reboque = transportador.tipo_carroceria_carreta2,
                                nume_rntrc_reboque = transportador.nume_rntrc_carreta2,
                                nume_renavam_reboque = transportador.nume_renavam_carreta2
                            });
                        }

                        if (string.IsNullOrEmpty(transportador.plac_carreta3) == false)
                        {
                            Mdfe.fiscal_mdfe_veiculo_reboque.Add(new fiscal_mdfe_veiculo_reboque
                            {
                                plac_reboque = transportador.plac_carreta3,
                                plac_uf_reboque = transportador.plac_uf_carreta3,
                                tara_reboque = transportador.tara_carreta3,
                                capa_carga_kg_reboque = transportador.capa_carga_kg_carreta3,
                                capa_carga_m3_reboque = transportador.capa_carga_m3_carreta3,
                                tipo_carroceria_reboque = transportador.tipo_carroceria_carreta3,
                                nume_rntrc_reboque = transportador.nume_rntrc_carreta3,
                                nume_renavam_reboque = transportador.nume_renavam_carreta3
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// LostFocus bubbles, so focus leaving the grid or any cell inside it clears the selection.
        /// </summary>
        private void veiculoReboqueMDFeDataGrid_OnLostFocus(object sender, RoutedEventArgs e)
        {
            veiculoReboqueMDFeDataGrid.SelectedItem = null;
        }

        /// <summary>
        /// Handled suppresses the DataGrid's own row deletion, so Delete goes through
        /// excluirCondutorButton_OnClick instead.
        /// </summary>
        private void condutorMotoristaMDFeDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                excluirCondutorButton_OnClick(null, null);
            }
        }

        private void condutorMotoristaMDFeDataGrid_OnLostFocus(object sender, RoutedEventArgs e)
        {
            condutorMotoristaMDFeDataGrid.SelectedItem = null;
        }

        /// <summary>
        /// An empty name returns silently. Names are compared exactly and case-sensitively, and
        /// CPFs are compared after stripping non-digits, so "123.456.789-09" is stored and matched
        /// as "12345678909". Two drivers with an empty CPF therefore count as duplicates.
        /// </summary>
        private void incluirCondutorMotoristaButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(nomeCondutorTextBox.Text))
                return;

            if (Mdfe.fiscal_mdfe_condutor.Any(p => p.nome_condutor == nomeCondutorTextBox.Text))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Condutor/Motorista já lançado.", CorFundo.Vermelho);
                return;
            }

            var cpfSemPontos = TrataString.RemoveNaoNumeros(ncpfCondutorTextBox.Text);
            if (Mdfe.fiscal_mdfe_condutor.Any(p => p.ncpf_condutor == cpfSemPontos))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", CPF do Condutor/Motorista já lançado.", CorFundo.Vermelho);
                return;
            }

            Mdfe.fiscal_mdfe_condutor.Add(new fiscal_mdfe_condutor
            {
                nome_condutor = nomeCondutorTextBox.Text,
                ncpf_condutor = cpfSemPontos
            });

            // Focus moves to confirm after a successful add.
            confirmarButton.Focus();
        }

        /// <summary>
        /// Does nothing when no driver is selected, which is the case once the grid has lost focus.
        /// </summary>
        private void excluirCondutorButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemNesteContexto = condutorMotoristaMDFeDataGrid.SelectedItem as fiscal_mdfe_condutor;
            if (itemNesteContexto == null)
                return;

            // A driver that already has codi_mdfe is marked for deletion in Contexto. One without
            // it is only removed from the record's collection.
            if (itemNesteContexto.codi_mdfe != null)
                Contexto.fiscal_mdfe_condutor.DeleteObject(itemNesteContexto);
            else
                Mdfe.fiscal_mdfe_condutor.Remove(itemNesteContexto);
        }
    }
}
