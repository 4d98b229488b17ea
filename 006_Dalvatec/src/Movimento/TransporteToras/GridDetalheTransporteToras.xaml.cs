/*
 * Runs the detail form for one log transport load: header fields bound to the current
 * dalvatec_transporte_tora of a shared collection view, plus a grid of the load's log items. Items
 * are added through a selection dialog and removed with confirmation. Both paths persist through
 * the enclosing DetalheBase and the static Contexto, recompute the load totals and freight, and
 * refresh the owner window's list totals. Totals are the log count and the rounded sums of
 * arithmetic and geometric volumes, and freight total is geometric volume times freight per cubic
 * meter. Saving validates the date and copies vehicle, trailer, driver and site to a linked entry
 * record; after an update, the site is pushed onto each log.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Dalvatec.Cadastro.MatosExtracao;
using Dalvatec.Cadastro.PatiosEstoques;
using Titanium;
using Titanium.Cadastro.VeiculosMaquinasImobilizado;
using Titanium.Controles;
using Titanium.Utilitarios;
using Key = System.Windows.Input.Key;
using MessageBox = System.Windows.MessageBox;
using UserControl = System.Windows.Controls.UserControl;

namespace Dalvatec.Movimento.TransporteToras
{
    public partial class GridDetalheTransporteToras : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Set by each constructor to 0, 1 or 2 (Random.Next's upper bound is exclusive). Because
        /// the field is static, every instance sees the value drawn by the most recent constructor.
        /// </summary>
        public static int OrdemCor;
        public Enum PermissaoTela
        {
            // The permission value checked for this screen.
            get { return Permissoes.Dalvatec_Movimento_Transporte_TorasTL; }
        }
        /// <summary>
        /// Created empty by the constructor.
        /// </summary>
        public List<string> ErrosValidacao { get; set; }
        /// <summary>
        /// View is per instance, so each control keeps the view set by its own constructor;
        /// Contexto is static, so every instance shares the last one constructed.
        /// </summary>
        private BindingListCollectionView View;
        public static DalvatecEntidades Contexto;

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }
        /// <summary>
        /// The panel that AoAlterarOuIncluir scans to lock its Titanium input controls.
        /// </summary>
        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }
        /// <summary>
        /// The date box, which InicializaNovo focuses and AntesDeGravar returns to when the date is
        /// rejected.
        /// </summary>
        public UIElement PrimeiroCampo
        {
            get { return dataTransporteToraTextBox; }
        }

        public GridDetalheTransporteToras(DalvatecEntidades contexto)
        {
            Contexto = contexto;
            // Binds the form to the whole entity set from the context passed in, which also
            // replaces the shared static Contexto.
            DataContext = Contexto.dalvatec_transporte_tora;
            OrdemCor = new Random().Next(0, 3);
            ErrosValidacao = new List<string>();
            // Must run before View is read and the combos are filled, because the named controls
            // do not exist until it has run.
            InitializeComponent();
            // Reads the static DetalheTransporteToras.View, so that view must be set before this
            // control is built.
            View = DetalheTransporteToras.View;
            if (View.CurrentItem != null)
            {
                // For an existing load, both vehicle lists take every vehicle with a positive
                // code, ignoring status and type, so a load keeps showing vehicles that the
                // new-record filter would exclude. The trailer list also gets an extra text
                // argument.
                caminhaoComboBox.ItemsSource = new VeiculoMaquinaItem(p=>p.codi_veiculo_maquina>0, "").ListaItens;
                carretaComboBox.ItemsSource = new VeiculoMaquinaItem(p => p.codi_veiculo_maquina > 0, "Não informada---").ListaItens;
            }
            // Fills the totals once at construction. The method returns early when the view has no
            // current item.
            atualizaTotaisTransporte();
        }
        public void InicializaNovo(object itemPrevio)
        {
            // For new loads, both lists are restricted to vehicles whose status is not "B" and
            // whose type is "V".
            caminhaoComboBox.ItemsSource = new VeiculoMaquinaItem(p=>p.stat_veiculo_maquina!="B"&& p.tipo_veiculo_maquina == "V", "").ListaItens;
            carretaComboBox.ItemsSource = new VeiculoMaquinaItem(p => p.stat_veiculo_maquina != "B" && p.tipo_veiculo_maquina == "V", "Não informada---").ListaItens;
            // New loads start in status "N", which is the only status that allows items to be
            // added or changed, and are dated today.
            var novo = View.AddNew() as dalvatec_transporte_tora;
            novo.stat_transporte_tora = "N";
            novo.data_transporte_tora = DateTime.Today;
            if (itemPrevio != null)
            {
                var itemEntrada = itemPrevio as dalvatec_transporte_tora;
                // Copies the previous load's site into the combo. The selection change then sets
                // this load's freight per cubic meter from that site.
                matoExtracaoComboBox.SelectedValue = itemEntrada.codi_mato_extracao;
                // Adds a new focus handler on every call with a previous item, so the handlers
                // accumulate across calls on the same control.
                PrimeiroCampo.IsVisibleChanged += (sender,args) =>PrimeiroCampo.Focus();
            }
        }
        public bool AntesDeGravar()
        {
            // Dates in the future or before 2014 are rejected, as is text that is not a date.
            DateTime dataTransporte;
            if (!DateTime.TryParse(dataTransporteToraTextBox.Text, out dataTransporte) || dataTransporte > DateTime.Today || dataTransporte.Year < 2014)
            {
                MensagemAlerta.Exibe("Data do Transporte RECUSADA !", CorFundo.Laranja);
                dataTransporteToraTextBox.Focus();
                return false;
            }
            // Runs only when an existing load is edited. The first entry record that points to
            // this transport receives its truck, trailer, driver and site. These changes are left
            // pending in Contexto for the next save.
            if (!View.IsAddingNew)
            {
                var itemAtual = View.CurrentItem as dalvatec_transporte_tora;
                if (Contexto.dalvatec_entrada_tora.Any(p => p.codi_transporte_tora == itemAtual.codi_transporte_tora))
                {
                    var entrada = Contexto.dalvatec_entrada_tora.First(p => p.codi_transporte_tora == itemAtual.codi_transporte_tora);
                    entrada.codi_veiculo_maquina = itemAtual.codi_veiculo_maquina;
                    entrada.codi_veiculo_maquina_carreta = itemAtual.codi_veiculo_maquina_carreta;
                    entrada.nome_motorista = itemAtual.nome_motorista;
                    entrada.codi_mato_extracao = itemAtual.codi_mato_extracao;
                }
            }

          return true;
        }
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            // Inserts need no follow-up here.
            if (isInsercao)
            {
            }
            else
            {
                //altera o mato da TORA...caso tenha alterado o mato do transporte
                var transporteAtual = View.CurrentItem as dalvatec_transporte_tora;
                bool algumaTora = false;
                // Iterates over a snapshot list so that changing the logs does not disturb the
                // navigation collection being enumerated.
                foreach (var itemTransporte in transporteAtual.dalvatec_transporte_tora_item.ToList())
                {
                    // Moves each linked log to the load's current site when it differs.
                    if (itemTransporte.dalvatec_cadastro_tora != null && itemTransporte.dalvatec_cadastro_tora.codi_mato_extracao != transporteAtual.codi_mato_extracao)
                        itemTransporte.dalvatec_cadastro_tora.codi_mato_extracao = transporteAtual.codi_mato_extracao;
                    // The flag is set for every item, changed or not, so SaveChanges runs whenever
                    // the load has at least one item.
                    algumaTora = true;
                }
                if(algumaTora)
                    Contexto.SaveChanges();
            }
          return true;
        }
        public bool AoCancelar()
        {
            return true;
        }
        /// <summary>
        /// Returns true in every case. It only changes which controls are editable.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            var registroAtual = View.CurrentItem as dalvatec_transporte_tora;
            // A load in any status other than "N" is locked first: every Titanium text box, combo,
            // masked box and search button in the container becomes read-only. The header fields
            // listed below are then reopened, so only date, freight, site, vehicles and driver
            // stay editable.
            if (registroAtual != null && registroAtual.stat_transporte_tora !="N")
            {
                foreach (var textbox in TreeHelper.FindChildren<Titanium.Controles.TextBox>(ContainerCampos)) textbox.defineEditavel(false);
                foreach (var combo in TreeHelper.FindChildren<Titanium.Controles.ComboBox>(ContainerCampos)) combo.defineEditavel(false);
                foreach (var mascarado in TreeHelper.FindChildren<Titanium.Controles.TextBoxMascarada>(ContainerCampos)) mascarado.defineEditavel(false);
                foreach (var pesquisa in TreeHelper.FindChildren<Titanium.Controles.PesquisaButton>(ContainerCampos)) pesquisa.defineEditavel(false);
                dataTransporteToraTextBox.defineEditavel(true);
                freteMetroCubicoTextBox.defineEditavel(true);
                matoExtracaoComboBox.defineEditavel(true);
                matoExtracaoPesquisaButton.defineEditavel(true);
                caminhaoComboBox.defineEditavel(true);
                caminhaoPesquisaButton.defineEditavel(true);
                carretaComboBox.defineEditavel(true);
                carretaPesquisaButton.defineEditavel(true);
                nomeMotoristaTextBox.defineEditavel(true);
                // Keeps focus from landing on the include button of a locked load.
                incluirItemButton.Focusable = false;
            }
         return true;
        }
        public void AlteracaoEncerrada()
        {
        }

        private void matoExtracaoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the site list as a modal popup that writes the chosen entry back into
            // matoExtracaoComboBox as a MatoExtracaoItem.
            Window popup = new Popup(new ListaMatosExtracao {ListaBaseTela = {AbertaComoPopup = true, ComboBoxRetornoPesquisa = matoExtracaoComboBox, TipoComboBoxItem = typeof (Utilitarios.MatoExtracaoItem)}}, Window.GetWindow(this));
            popup.ShowDialog();
        }

        private void gridListaItensTransporteTora_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Insert and Delete act only while the items button is visible. Either key is marked
            // handled so the grid does not apply its own row handling.
            if (e.Key == Key.Insert && itensCargaButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                incluirItemButton_OnClick(sender, null);
            }
            else if (e.Key == Key.Delete && itensCargaButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                excluirItemButton_Click(null, null);
            }
            // Escape is checked independently of the Insert/Delete branch. It cancels an editing
            // cell, or otherwise sends focus back to the date field, and clears the selection in
            // both cases.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                var cell = ListaEditavel.CelulaSelecionada(gridListaItensTransporteTora);
                if (cell != null && cell.IsEditing)
                    gridListaItensTransporteTora.CancelEdit();
                else
                    dataTransporteToraTextBox.Focus();
                gridListaItensTransporteTora.SelectedCells.Clear();
            }
            else if (e.Key == Key.Prior)
            {
                // PgUp on the first row leaves the grid for the previous control instead of
                // paging. This matches the tooltip set in the GotFocus handler.
                if (ListaEditavel.LinhaSelecionada(gridListaItensTransporteTora) == 0)
                {
                    e.Handled = true;
                    gridListaItensTransporteTora.Focus();
                    gridListaItensTransporteTora.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                    gridListaItensTransporteTora.SelectedCells.Clear();
                }
            }
            else if (e.Key == Key.Return)
            {
                // Enter on the last row simulates OS-level End and Tab keystrokes to leave the
                // grid rather than move down a row.
                if (ListaEditavel.LinhaSelecionada(gridListaItensTransporteTora) == ListaEditavel.UltimaLinha(gridListaItensTransporteTora))
                {
                    e.Handled = true;
                    gridListaItensTransporteTora.SelectedCells.Clear();
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.End);
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                }


            }
        }
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Only loads still in status "N" accept new logs.
            if ((View.CurrentItem as dalvatec_transporte_tora).stat_transporte_tora != "N")
            {
                MensagemAlerta.Exibe("A carga NÃO está  em 'Trânsito'. Inclusão Bloqueada.", CorFundo.Vermelha);
                return;
            }
            // Stops if the parent form's own validation fails. Note that TryFindParent must find a
            // DetalheBase, or the call throws.
            var valida = TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade();
            if (!valida) return;

            // A saved load, which has a positive key, is reloaded with StoreWins. Unsaved local
            // edits to it are discarded so that the dialog sees the stored item list.
            if ((View.CurrentItem as dalvatec_transporte_tora).codi_transporte_tora > 0)
                Contexto.Refresh(RefreshMode.StoreWins,View.CurrentItem);
            
            var entradaAtual = View.CurrentItem as dalvatec_transporte_tora;
            var itensAtual = (View.CurrentItem as dalvatec_transporte_tora).dalvatec_transporte_tora_item.ToList();
            SelecaoToraTransporte selecaoTora = new SelecaoToraTransporte(Window.GetWindow(this), itensAtual, entradaAtual, Contexto);
            // Every validation request from the dialog is accepted.
            selecaoTora.SolicitaValidacao += (o, args) =>
            {
                selecaoTora.ItemValido = true;
            };
            selecaoTora.SelecaoSucesso += (origem, o) =>
            {
                // A log is added only when the dialog produced an item with a log attached. The
                // load is then saved so it has a key.
                if (selecaoTora.ItemTransporteTora.dalvatec_cadastro_tora != null)
                {
                    (View.CurrentItem as dalvatec_transporte_tora).dalvatec_transporte_tora_item.Add(selecaoTora.ItemTransporteTora);
                    TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                    // When this is the load's only item, the log is also stamped with the load's
                    // key, which the preceding save has assigned, and saved again.
                    if ((View.CurrentItem as dalvatec_transporte_tora).dalvatec_transporte_tora_item.Count() == 1)
                    {
                        (View.CurrentItem as dalvatec_transporte_tora).dalvatec_transporte_tora_item.First().dalvatec_cadastro_tora.codi_transporte_tora = entradaAtual.codi_transporte_tora;
                        Contexto.SaveChanges();
                    }
                }
                // Re-enters this method while the dialog is still open, which opens a fresh dialog
                // for the next log. The nesting unwinds as each dialog closes, and each level runs
                // the steps that follow ShowDialog.
                incluirItemButton_OnClick(null, null);
            };
            selecaoTora.ShowDialog();
            atualizaTotaisTransporte();
            Contexto.SaveChanges();
            // Requires the owner window to contain a ListaTransporteToras, because First throws
            // otherwise. It refreshes that list's filtered totals.
            TreeHelper.FindChildren<ListaTransporteToras>(Window.GetWindow(this).Owner).First().atualizaTotaisFiltro();
            // Puts the parent form back in view mode, with Alterar shown and focused and Gravar
            // hidden.
            TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Hidden;
            TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Visible;
            TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Focus();
        }

        private void gridListaItensTransporteTora_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are 1-based: the row at index 0 is labelled "1".
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }

        private void itensCargaButton_Click(object sender, RoutedEventArgs e)
        {

            // An empty grid while the form is editing (Gravar visible) goes straight to adding a
            // log. With items present, it tabs out and focuses the grid.
            if (gridListaItensTransporteTora.Items.Count < 1 && TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility == Visibility.Visible)
                incluirItemButton_OnClick(null, null);
            else if (gridListaItensTransporteTora.Items.Count > 0)
            {
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                gridListaItensTransporteTora.Focus();
            }
        }

        private void gridListaItensTransporteTora_GotFocus(object sender, RoutedEventArgs e)
        {
            // Re-selects the current cell so the grid shows a selection when focus returns to it.
            if (ListaEditavel.CelulaSelecionada(gridListaItensTransporteTora) != null)
                ListaEditavel.CelulaSelecionada(gridListaItensTransporteTora).IsSelected = true;

            if (gridListaItensTransporteTora.SelectedCells.Any() && gridListaItensTransporteTora.CurrentCell.Item is dalvatec_transporte_tora_item)
            {
                // Shows the cutter, lot and tree number of the focused item's log in the read-only
                // fields. The item's log must not be null here.
                var tora = (gridListaItensTransporteTora.CurrentCell.Item as dalvatec_transporte_tora_item).dalvatec_cadastro_tora;
                codigoCortadorTextBox.Text = tora.codi_cortador_tora.ToString();
                cortadorExtracaoComboBox.SelectedValue = tora.codi_cortador_tora;
                codigoLoteTextBox.Text = tora.codi_lote_extracao.ToString();
                loteExtracaoComboBox.SelectedValue = tora.codi_lote_extracao;
                numeroArvoreTextBox.Text = tora.nume_arvore;
                if (ListaEditavel.LinhaSelecionada(gridListaItensTransporteTora) == 0)
                    ListaEditavel.CelulaSelecionada(gridListaItensTransporteTora).ToolTip = "Pressione PgUp se quiser sair da Lista de Toras...";
                if (ListaEditavel.LinhaSelecionada(gridListaItensTransporteTora) == ListaEditavel.UltimaLinha(gridListaItensTransporteTora))
                    ListaEditavel.CelulaSelecionada(gridListaItensTransporteTora).ToolTip = "Pressione ENTER se quiser sair da Lista de Toras...";
            }
        }

        private void excluirItemButton_Click(object sender, RoutedEventArgs e)
        {
            // Deletion needs a selected cell whose row is a transport item.
            if (!gridListaItensTransporteTora.SelectedCells.Any() || (gridListaItensTransporteTora.CurrentCell.Item as dalvatec_transporte_tora_item) == null)
            {
                MensagemAlerta.Exibe("Para EXCLUIR é necessário SELECIONAR uma Tora.", CorFundo.Vermelha);
                return;
            }
            // Stays 0 when the item has no log.
            int codigoTora = 0;
            var cadastroTora = new dalvatec_cadastro_tora();
            if((gridListaItensTransporteTora.CurrentCell.Item as dalvatec_transporte_tora_item).dalvatec_cadastro_tora!=null)
            {
                codigoTora = (gridListaItensTransporteTora.CurrentCell.Item as dalvatec_transporte_tora_item).dalvatec_cadastro_tora.codi_tora;
            }
            
            // Re-reads the log from the context by code. If no log matches, cadastroTora remains
            // the freshly built entity.
            if (Contexto.dalvatec_cadastro_tora.Any(p => p.codi_tora == codigoTora)) 
                cadastroTora = Contexto.dalvatec_cadastro_tora.First(p => p.codi_tora == codigoTora);
            // Logs that are no longer in status "N" cannot be removed.
            if (cadastroTora != null && cadastroTora.stat_tora != "N")
            {
                MensagemAlerta.Exibe("A tora NÃO pode ser excluída porque NÃO ESTÁ em 'Trânsito'", CorFundo.Vermelha);
                return;
            }
            if (MessageBoxResult.Yes == MessageBox.Show("Confirma a exclusão da Tora Nº " + cadastroTora.nume_tora + " ?", "Confirmação", MessageBoxButton.YesNo))
            {
                var itemExcluido = gridListaItensTransporteTora.CurrentCell.Item as dalvatec_transporte_tora_item;
                (View.CurrentItem as dalvatec_transporte_tora).dalvatec_transporte_tora_item.Remove(itemExcluido);
                // The item is removed from the load's collection first, then deleted from the
                // context by its key.
                int codigoTransporteItem = itemExcluido.codi_transporte_tora_item;
                Contexto.dalvatec_transporte_tora_item.DeleteObject(Contexto.dalvatec_transporte_tora_item.First(p => p.codi_transporte_tora_item == codigoTransporteItem));

                if (cadastroTora != null)
                {
                    // The log returns to status "M" and loses its link to this transport.
                    cadastroTora.stat_tora = "M";
                    cadastroTora.codi_transporte_tora = null;
                    
                }
                    
                atualizaTotaisTransporte();
                try
                {
                    // A failure here is only reported, and the SaveChanges below still runs.
                    TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + ex.Message);
                }
                try
                {
                    Contexto.SaveChanges();
                    // Requires, as in inclusion, a ListaTransporteToras in the owner window.
                    TreeHelper.FindChildren<ListaTransporteToras>(Window.GetWindow(this).Owner).First().atualizaTotaisFiltro();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Erro no SaveChanges exclusão do Item:" + ex.Message);
                }
            }
            gridListaItensTransporteTora.Focus();
        }
        private void atualizaTotaisTransporte()
        {
            // Without a current load there is nothing to total, which covers construction with an
            // empty view.
            if ((View.CurrentItem as dalvatec_transporte_tora) == null) return;
            var transporteAtual = (View.CurrentItem as dalvatec_transporte_tora);
            var totalTorasContagem = transporteAtual.dalvatec_transporte_tora_item.Count();
             decimal totalMetroCubicoAriItens=0 ;
             decimal totalMetroCubicoGeoItens = 0;
            foreach (var item in transporteAtual.dalvatec_transporte_tora_item.ToList())
            {
                // Each log volume is rounded to four decimals before summing, so the load total
                // equals the sum of the displayed per-log values. item.dalvatec_cadastro_tora must
                // not be null here.
                totalMetroCubicoAriItens += Math.Round(item.dalvatec_cadastro_tora.metr_cubico_aritmetico, 4);
                totalMetroCubicoGeoItens += Math.Round(item.dalvatec_cadastro_tora.metr_cubico_geometrico,4);
            }
            transporteAtual.qtde_tora_carga = totalTorasContagem;
            // Writes and saves only when a volume total differs from the stored value. The count
            // is assigned every time but is persisted only by a save. Example: logs of 1.23456 and
            // 2.00004 m³ round to 1.2346 and 2.0000, giving 3.2346.
            if (totalMetroCubicoGeoItens != transporteAtual.metr_cubico_geometrico_carga || totalMetroCubicoAriItens != transporteAtual.metr_cubico_aritmetico_carga )
            {
                transporteAtual.metr_cubico_aritmetico_carga = totalMetroCubicoAriItens;
                transporteAtual.metr_cubico_geometrico_carga = totalMetroCubicoGeoItens;
                Contexto.SaveChanges();
            }
            // Totals are shown with 0 and 4 decimals in the current culture, and calculaFreteTotal
            // then parses the geometric text back.
            totalToraTextBox.Text = string.Format("{0:n0}", totalTorasContagem);
            totalMCubAritTextBox.Text = string.Format("{0:n4}", totalMetroCubicoAriItens);
            totalMCubGeomTextBox.Text = string.Format("{0:n4}", totalMetroCubicoGeoItens);
            // Recomputes freight from the geometric total just displayed.
            calculaFreteTotal(null, null);
        }
        
        private void caminhaoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // Modal vehicle search that returns its choice into the truck combo.
            Window popup = new Popup(new ListaVeiculosMaquinasImobilizado() {
                ListaBaseTela = {AbertaComoPopup = true, ComboBoxRetornoPesquisa = caminhaoComboBox, TipoComboBoxItem = typeof (VeiculoMaquinaItem)}}, Window.GetWindow(this));
            popup.ShowDialog();
        }

        private void carretaPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // The same vehicle search, returning into the trailer combo.
            Window popup = new Popup(new ListaVeiculosMaquinasImobilizado()
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = carretaComboBox, TipoComboBoxItem = typeof(VeiculoMaquinaItem) }
            }, Window.GetWindow(this));
            popup.ShowDialog();
        }

        private void nomeMotorista_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Tabbing from the driver name onto a button behaves like pressing the items button.
            if (e.NewFocus is TitaniumButton)
                itensCargaButton_Click(null, null);
        }

        private void calculaFreteTotal(object sender, RoutedEventArgs e)
        {
            // The text box is null until InitializeComponent assigns it, so calls made before that
            // point return.
            if (totalMCubGeomTextBox == null) return;
            var itemAtual = View.CurrentItem as dalvatec_transporte_tora;
            decimal freteMetro;
            decimal metroCuboGeo;
            // Both values come from the text boxes, and any text that fails to parse counts as 0.
            // "R$" is removed before parsing freight.
            decimal.TryParse(totalMCubGeomTextBox.Text,out metroCuboGeo);
            decimal.TryParse(freteMetroCubicoTextBox.Text.Replace("R$",""), out  freteMetro);

            itemAtual.fret_por_metro_cubico = freteMetro;
            // Rounded to cents with Math.Round's default to-even rule. Example: 3.2346 m³ × 25 =
            // 80.865, stored as 80.86.
            itemAtual.fret_total = Math.Round(freteMetro * metroCuboGeo, 2);
        }

        private void matoExtracaoComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignores selection changes that happen before the view exists, without a current
            // load, or when the selection is cleared.
            if ( View != null && View.CurrentItem != null && matoExtracaoComboBox.SelectedValue != null)
            {
              var itemAtual = View.CurrentItem as dalvatec_transporte_tora;
                // The combo's SelectedValue must be a boxed short, or the cast throws.
                var codigoMato = (short)matoExtracaoComboBox.SelectedValue;
                var matoAtual = Contexto.dalvatec_mato_extracao.FirstOrDefault(p => p.codi_mato_extracao == codigoMato);
              // Uses the site's freight per cubic meter, or 0 when the site is not found or its
              // value is null or zero.
              itemAtual.fret_por_metro_cubico = matoAtual != null && !GerenciadorObjetos.EstaNuloOuZero(matoAtual.valo_frete_metro_cubico) ? matoAtual.valo_frete_metro_cubico : 0;
                calculaFreteTotal(null, null);
            }
        }

        private void patioEstoquePesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // Modal search for the stock yard, returning its choice into patioEstoqueComboBox as a
            // PatioEstoqueToraItem.
            Window popup = new Popup(new ListaPatioEstoqueTora() { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = patioEstoqueComboBox, TipoComboBoxItem = typeof(Utilitarios.PatioEstoqueToraItem) } }, Window.GetWindow(this));
            popup.ShowDialog();
        }
    }
}
