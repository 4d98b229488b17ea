/*
 * Edits a wholesale load list (romaneio de carga) and its pieces of sawn timber, as the detail
 * panel of a parent DetalheBase form. The constructor binds the panel to the list entity set of a
 * shared static context, and every handler reads the list being edited from View.CurrentItem.
 * Pieces are added or changed through a selection dialog, and after each such change the piece and
 * cubic-metre totals are summed again and saved to the list. Saving a list marks its sales order
 * as "E", which takes that order out of the order combo the next time a new list is started.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using MouseKeyboardLibrary;
using Dalvatec.Cadastro.PatiosEstoques;
using Dalvatec.Movimento.RomaneioDeCargaAtacado.Relatorios;
using Dalvatec.Utilitarios;
using Titanium;
using Titanium.Cadastro.Transportadores;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.RomaneioDeCargaAtacado
{
    public partial class GridDetalheRomaneioDeCargaAtacado : UserControl, IDetalheGrid
    {
        public Enum PermissaoTela { get { return Permissoes.Dalvatec_Movimento_Romaneio_Carga_AtacadoTL; } }
        public List<string> ErrosValidacao { get; set; }
        public BindingListCollectionView ViewAtual { get { return View; } }
        public Panel ContainerCampos { get { return camposGrid; } }
        public static int OrdemCor;
        public UIElement PrimeiroCampo { get { return dataRomaneioDeCargaAtacadoTextBox; } }
        /// <summary>
        /// The view is per instance, so each control keeps the view set by its own constructor; the
        /// context is static, so every instance uses the most recently created context.
        /// </summary>
        private BindingListCollectionView View;
        public static DalvatecEntidades Contexto;

        /// <summary>
        /// The context must be set before InitializeComponent, so the bindings find their source.
        /// View is read only after it, because the DetalheRomaneioDeCargaAtacado element exists
        /// only once the XAML is loaded. The totals are then worked out for whatever list is
        /// current.
        /// </summary>
        public GridDetalheRomaneioDeCargaAtacado(DalvatecEntidades contexto)
        {
            Contexto = contexto;
            DataContext = Contexto.dalvatec_romaneio_carga_atacado;
            // Random.Next(0, 3) gives 0, 1 or 2, and a new value is drawn each time a panel is
            // built.
            OrdemCor = new Random().Next(0, 3);
            ErrosValidacao = new List<string>();
            InitializeComponent();
            View = DetalheRomaneioDeCargaAtacado.View;
            atualizaTotaisRomaneio();
        }


        /// <summary>
        /// Adds a blank list with today's date and the logged company. When a previous item is
        /// passed, its stock yard is kept for the new list.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            var itemAtual = View.AddNew() as dalvatec_romaneio_carga_atacado;
            itemAtual.data_romaneio_carga_atacado = DateTime.Today;
            itemAtual.codi_empresa = EmpresaRegistrada.codi_empresa;
            if (itemPrevio != null)
            {
                var itemPrevioParaRomaneioDeCarga = itemPrevio as dalvatec_romaneio_carga_atacado;
                patioEstoqueComboBox.SelectedValue = itemPrevioParaRomaneioDeCarga.codi_patio_estoque_madeira_serrada;
            }
            var novoCodigoRomaneio = 0;
            // This loads every list of the company into memory, without filtering on the number,
            // so the numbers can be parsed on the client.
            var registrosRomaneioDeCargaDeCodigoMaiorQue0 =
                Contexto.dalvatec_romaneio_carga_atacado.Where(p => p.codi_empresa == EmpresaRegistrada.codi_empresa).ToList();
            if (registrosRomaneioDeCargaDeCodigoMaiorQue0.Any())
            {
                // The lists are ordered by their parsed number, not by the text. Text order would
                // rank "9" above "10", while numeric order gives 10. A number that does not parse
                // counts as 0.
                var ultimoRegistroRomaneio = registrosRomaneioDeCargaDeCodigoMaiorQue0.OrderBy(p => { int n; int.TryParse(p.nume_romaneio_carga_atacado, out n); return n; }).Last();
                int.TryParse(ultimoRegistroRomaneio.nume_romaneio_carga_atacado, out novoCodigoRomaneio);
            }
            // Takes the highest number of the company's lists and adds one, so "41" gives "42". If
            // there are no lists, or no number parses, the count starts at 0 and the new number is
            // "1".
            itemAtual.nume_romaneio_carga_atacado = (novoCodigoRomaneio + 1).ToString();

            // When the company parameter reads "S", orders from every branch are offered;
            // otherwise only the company's own orders are offered. In both cases orders with
            // status "E" are left out.
            var compartilhaPedidos = GerenciadorParametros
                .ObterParametro(EmpresaRegistrada, Parametros.E_VISUALIZA_PEDIDOS_DE_VENDA_ATACADO_DE_TODAS_FILIAIS_SN) == "S";
            pedidoVendaComboBox.ItemsSource = new PedidoVendaAtacadoItem(p => (compartilhaPedidos || p.codi_empresa == EmpresaRegistrada.codi_empresa) && p.stat_pedido_venda != "E", "").ListaItens;
            pedidoVendaComboBox.SelectedIndex = 0;

            // Focus is asked for whenever the date field's visibility changes, so the date field
            // takes focus when the form shows it.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        /// <summary>
        /// Rejects a date later than today or with a year below 2014; for example, 31/12/2013 is
        /// refused and focus goes back to the date field. When the date passes, the linked sales
        /// order is set to "E" in the context and is stored with the next save.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as dalvatec_romaneio_carga_atacado;
            if (itemAtual.data_romaneio_carga_atacado > DateTime.Today || itemAtual.data_romaneio_carga_atacado.Value.Year < 2014)
            {
                MensagemAlerta.Exibe("Data do Romaneio RECUSADA !", CorFundo.Vermelho);
                dataRomaneioDeCargaAtacadoTextBox.Focus();
                return false;
            }
            // FirstOrDefault gives null when the list has no order or the key matches none, and in
            // that case no status is changed.
            var pedidoParaGravar = Contexto.dalvatec_pedido_venda_atacado.FirstOrDefault(p => p.codi_pedido_venda_atacado == itemAtual.codi_pedido_venda_atacado);
            if (pedidoParaGravar != null)
                pedidoParaGravar.stat_pedido_venda = "E";
            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        public bool AoCancelar() { return true; }
        public bool AoAlterarOuIncluir() { return true; }
        public void AlteracaoEncerrada() { }

        /// <summary>
        /// Insert and Delete work only while the items button is visible. Escape cancels a cell
        /// edit, or goes back to the date field when no cell is editing. PageUp on the first row
        /// and Enter on the last row move focus out of the grid, which matches the tooltips set on
        /// focus.
        /// </summary>
        private void gridListaItensRomaneioDeCargaAtacado_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Insert && itensRomaneioButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                incluirItemButton_OnClick(sender, null);
            }
            else if (e.Key == Key.Delete && itensRomaneioButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                excluirItemButton_Click(null, null);
            }

            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                var celulaCorrente = ListaEditavel.CelulaSelecionada(gridListaItensRomaneioDeCargaAtacado);
                if (celulaCorrente != null && celulaCorrente.IsEditing)
                    gridListaItensRomaneioDeCargaAtacado.CancelEdit();
                else
                    dataRomaneioDeCargaAtacadoTextBox.Focus();
                gridListaItensRomaneioDeCargaAtacado.SelectedCells.Clear();
            }
            else if (e.Key == Key.Prior)
            {
                // LinhaSelecionada of 0 means the first row, so PageUp moves focus to the field
                // before the grid instead of scrolling.
                if (ListaEditavel.LinhaSelecionada(gridListaItensRomaneioDeCargaAtacado) == 0)
                {
                    e.Handled = true;
                    gridListaItensRomaneioDeCargaAtacado.Focus();
                    gridListaItensRomaneioDeCargaAtacado.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));

                    gridListaItensRomaneioDeCargaAtacado.SelectedCells.Clear();
                }
            }
            else if (e.Key == Key.Return)
            {
                if (ListaEditavel.LinhaSelecionada(gridListaItensRomaneioDeCargaAtacado) == ListaEditavel.UltimaLinha(gridListaItensRomaneioDeCargaAtacado))
                {
                    e.Handled = true;
                    gridListaItensRomaneioDeCargaAtacado.SelectedCells.Clear();
                    // End and Tab are sent as real key presses, so focus goes past the last column
                    // and leaves the grid.
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.End);
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                }
            }
        }

        /// <summary>
        /// Runs the parent form's validation and AntesDeGravar first, so a list with a bad date
        /// never gets pieces. The dialog gets the current pieces, the list and the shared context.
        /// </summary>
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (!this.TryFindParent<DetalheBase>().VerificaValidade() || !AntesDeGravar())
                return;
            var RomaneioAtual = View.CurrentItem as dalvatec_romaneio_carga_atacado;
            var itensPedido = (View.CurrentItem as dalvatec_romaneio_carga_atacado).dalvatec_romaneio_carga_atacado_item.ToList();
            var selecaoMadeiraSerrada = new SelecaoMadeiraSerradaRomaneioDeCargaAtacado(Window.GetWindow(this), itensPedido, RomaneioAtual, Contexto);
            var pecasGravadas = false;
            // For each piece chosen, the piece is added to the list and the parent form saves at
            // once. The dialog then closes, and a new inclusion starts, so the user can add pieces
            // one after another until a dialog ends without a selection.
            selecaoMadeiraSerrada.SelecaoSucesso += (p, o) =>
            {
                if (selecaoMadeiraSerrada.ItemRomaneioDeCargaAtacado != null)
                {
                    (View.CurrentItem as dalvatec_romaneio_carga_atacado).dalvatec_romaneio_carga_atacado_item.Add(selecaoMadeiraSerrada.ItemRomaneioDeCargaAtacado);
                    this.TryFindParent<DetalheBase>().GravaRegistro(true);
                    pecasGravadas = true;
                }
                selecaoMadeiraSerrada.Close();
                incluirItemButton_OnClick(null, null);
            };
            selecaoMadeiraSerrada.ShowDialog();
            atualizaTotaisRomaneio(); //pois a tela aberta acima atualizou pelo lado servidor
            // Once items were saved the record counts as saved: Gravar is hidden and Alterar is shown.
            if (pecasGravadas)
            {
                this.TryFindParent<DetalheBase>().gravarButton.Visibility = Visibility.Hidden;
                this.TryFindParent<DetalheBase>().alterarButton.Visibility = Visibility.Visible;
            }
            gridListaItensRomaneioDeCargaAtacado.Focus();
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        /// <summary>
        /// Row headers are numbered from one: row index 0 shows "1" and row index 4 shows "5".
        /// </summary>
        private void gridListaItensRomaneioDeCargaAtacado_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }

        /// <summary>
        /// A list with no pieces that has not yet been saved (Gravar still visible) goes straight
        /// to the inclusion dialog. A list that already has pieces only moves focus into the grid.
        /// </summary>
        private void itensRomaneioButton_Click(object sender, RoutedEventArgs e)
        {
            incluirItemButton.IsEnabled = true;
            if (gridListaItensRomaneioDeCargaAtacado.Items.Count < 1 && this.TryFindParent<DetalheBase>().gravarButton.Visibility == Visibility.Visible)
                incluirItemButton_OnClick(null, null);
            else if (gridListaItensRomaneioDeCargaAtacado.Items.Count > 0)
            {
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                gridListaItensRomaneioDeCargaAtacado.Focus();
            }
            incluirItemButton.defineEditavel(true);
            excluirItemButton.defineEditavel(true);
        }

        /// <summary>
        /// Re-selects the current cell when the grid regains focus. On the first or last row, the
        /// cell's tooltip names the key that leaves the grid. With one row, the last-row text
        /// replaces the first-row text.
        /// </summary>
        private void gridListaItensRomaneioDeCargaAtacado_GotFocus(object sender, RoutedEventArgs e)
        {
            if (ListaEditavel.CelulaSelecionada(gridListaItensRomaneioDeCargaAtacado) != null)
                ListaEditavel.CelulaSelecionada(gridListaItensRomaneioDeCargaAtacado).IsSelected = true;
            if (gridListaItensRomaneioDeCargaAtacado.SelectedCells.Any() && gridListaItensRomaneioDeCargaAtacado.CurrentCell.Item is dalvatec_romaneio_carga_atacado_item)
            {
                if (ListaEditavel.LinhaSelecionada(gridListaItensRomaneioDeCargaAtacado) == 0)
                    ListaEditavel.CelulaSelecionada(gridListaItensRomaneioDeCargaAtacado).ToolTip = "Pressione PgUp se quiser sair da Lista de Peças...";
                if (ListaEditavel.LinhaSelecionada(gridListaItensRomaneioDeCargaAtacado) == ListaEditavel.UltimaLinha(gridListaItensRomaneioDeCargaAtacado))
                    ListaEditavel.CelulaSelecionada(gridListaItensRomaneioDeCargaAtacado).ToolTip = "Pressione ENTER se quiser sair da Lista de Peças...";
            }
        }

        /// <summary>
        /// After the user confirms, the piece is removed from the list's collection and from the
        /// context, the totals are summed again, and the parent form saves.
        /// </summary>
        private void excluirItemButton_Click(object sender, RoutedEventArgs e)
        {
            if (gridListaItensRomaneioDeCargaAtacado.CurrentItem == null)
            {
                MensagemAlerta.Exibe("Para EXCLUIR é necessário SELECIONAR uma Peça.", CorFundo.Laranja);
                return;
            }
            var itemAtual = gridListaItensRomaneioDeCargaAtacado.CurrentItem as dalvatec_romaneio_carga_atacado_item;
            if (itemAtual == null) return;

            if (MessageBoxResult.Yes == MessageBox.Show("Confirma a exclusão de " + itemAtual.qtde_pecas_carga.ToString() + " de " + itemAtual.dalvatec_madeira_serrada.nome_madeira_serrada + " ?", "Confirmação", MessageBoxButton.YesNo))
            {
                var codigoRomaneioItem = itemAtual.codi_romaneio_carga_atacado_item;
                (View.CurrentItem as dalvatec_romaneio_carga_atacado).dalvatec_romaneio_carga_atacado_item.Remove(itemAtual);
                // The item's key, read from the piece the user confirmed, is used to delete the
                // tracked entity from the context, not just from the list's collection.
                Contexto.dalvatec_romaneio_carga_atacado_item.DeleteObject(Contexto.dalvatec_romaneio_carga_atacado_item.First(p => p.codi_romaneio_carga_atacado_item == codigoRomaneioItem));
                atualizaTotaisRomaneio();
                // Each save step has its own try block, so an error from the parent form's save
                // still lets SaveChanges run.
                try
                {
                    this.TryFindParent<DetalheBase>().GravaRegistro(true);
                }
                catch (Exception exception)
                {
                    MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + exception.Message);
                }
                try
                {
                    Contexto.SaveChanges();
                    // After a save, the list screen of the owner window recalculates its filter
                    // totals, and the pieces are reloaded with store values winning.
                    Window.GetWindow(this).Owner.FindChildren<ListaRomaneioDeCargaAtacado>().First().atualizaTotaisFiltro();
                    Contexto.Refresh(RefreshMode.StoreWins, Contexto.dalvatec_romaneio_carga_atacado_item);
                }
                catch (Exception exception)
                {
                    MessageBox.Show("Erro no SaveChanges exclusão do Item:" + exception.Message);
                }
            }
            // Focus and a Tab go back to the grid whether or not the deletion was confirmed.
            gridListaItensRomaneioDeCargaAtacado.Focus();
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        /// <summary>
        /// Sums the pieces and cubic metres of the current list's items and does nothing when no
        /// list is current. With items of 10 pieces at 0.5 m³ and 5 pieces at 0.25 m³, the sums are
        /// 15 and 0.75. An empty item list gives 0 and 0, because Sum over nullable values returns
        /// 0.
        /// </summary>
        private void atualizaTotaisRomaneio()
        {
            if (View.CurrentItem as dalvatec_romaneio_carga_atacado == null)
                return;
            var itemAtual = View.CurrentItem as dalvatec_romaneio_carga_atacado;
            int somaPecas = itemAtual.dalvatec_romaneio_carga_atacado_item.Sum(p => p.qtde_pecas_carga).Value;
            decimal somaMCubico = itemAtual.dalvatec_romaneio_carga_atacado_item.Sum(p => p.metr_cubico_total_peca).Value;

            // The context is saved only when a stored total differs from the new sum, so opening
            // an unchanged list writes nothing.
            var salvar = itemAtual.qtde_pecas_total != somaPecas || itemAtual.metr_cubico_total != somaMCubico;
            itemAtual.qtde_pecas_total = somaPecas;
            itemAtual.metr_cubico_total = somaMCubico;
            if (salvar)
            {
                Contexto.SaveChanges();
            }
            // The piece total has no decimals and the volume has four, so 0.75 appears as 0.7500
            // with the current culture's separators.
            totaPecaTextBox.Text = $"{somaPecas:n0}";
            totalMCubicoTextBox.Text = $"{somaMCubico:n4}";
        }

        /// <summary>
        /// Opens the stock yard list as a popup, with patioEstoqueComboBox as its return combo, so
        /// the yard the user picks lands in that combo.
        /// </summary>
        private void patioEstoquePesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var listaPatioEstoqueMadeiraSerrada = new ListaPatioEstoqueMadeiraSerrada();
            listaPatioEstoqueMadeiraSerrada.ListaBaseTela.AbertaComoPopup = true;
            listaPatioEstoqueMadeiraSerrada.ListaBaseTela.ComboBoxRetornoPesquisa = patioEstoqueComboBox;
            listaPatioEstoqueMadeiraSerrada.ListaBaseTela.TipoComboBoxItem = typeof(PatioEstoqueMadeiraSerradaItem);
            new Popup(listaPatioEstoqueMadeiraSerrada, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Moving from the yard combo onto a TitaniumButton acts as a click on the items button, so
        /// the user goes on to the pieces.
        /// </summary>
        private void patioEstoqueComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is TitaniumButton)
                itensRomaneioButton_Click(null, null);
        }

        /// <summary>
        /// After the popup closes, transporters are reloaded from the database with store values
        /// winning, so later lookups see the current rows.
        /// </summary>
        private void transportadorPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var listaTransportador = new ListaTransportadores(null);
            listaTransportador.ListaBaseTela.AbertaComoPopup = true;
            listaTransportador.ListaBaseTela.ComboBoxRetornoPesquisa = transportadorComboBox;
            listaTransportador.ListaBaseTela.TipoComboBoxItem = typeof(TransportadoresItem);
            new Popup(listaTransportador, Window.GetWindow(this)).ShowDialog();
            Contexto.Refresh(RefreshMode.StoreWins, Contexto.geral_transportador);
        }

        /// <summary>
        /// Reads the current list again from the context by its key and builds one report data
        /// object from it. Table 0 gets the list itself as a one-item list, and table 1 gets that
        /// object's piece list.
        /// </summary>
        private void imprimirRomaneioButton_Click(object sender, RoutedEventArgs e)
        {
            var codigoRomaneioAtual = (View.CurrentItem as dalvatec_romaneio_carga_atacado).codi_romaneio_carga_atacado;
            var romaneioDeCarga = Contexto.dalvatec_romaneio_carga_atacado.First(p => p.codi_romaneio_carga_atacado == codigoRomaneioAtual);
            var relatorio = new RelatorioBase("Romaneio de Carga", "", new EspelhoRomaneioDeCargaAtacado()) { FonteDeDadosLocal = true };

            var fonteDadosLocal = new List<EspelhoRomaneioDeCarga>
            {
                new EspelhoRomaneioDeCarga(Contexto, romaneioDeCarga)
            };
            relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(fonteDadosLocal.ToList());
            relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(fonteDadosLocal[0].RomaneioDeCargaItemLista);
            new Report(relatorio);
        }

        private void transportadorComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The null checks cover the handler firing while the XAML is still loading, before
            // View and the plate boxes exist.
            if(View != null && transportadorComboBox != null && transportadorComboBox.SelectedValue != null && placaCaminhaoTextBox != null)
            {
                var codigoTransportador = 0;
                int.TryParse(transportadorComboBox.SelectedValue.ToString(), out codigoTransportador);
                // A value that does not parse, or that is zero or negative, leaves the plate
                // fields as they are.
                if (codigoTransportador > 0)
                {
                    var placas = "";
                    var transportador = Contexto.geral_transportador.First(p => p.codi_transportador == codigoTransportador);
                    if (transportador != null)
                    {
                        placaCaminhaoTextBox.Text = transportador.plac_veiculo;
                        // The trailer plates are joined with no separator, and null ones add
                        // nothing. With carreta1 "X1", a null carreta2 and carreta3 "X3", the
                        // trailer field shows "X1X3".
                        placas = transportador.plac_carreta1;
                        placas += transportador.plac_carreta2 == null ? "" : transportador.plac_carreta2;
                        placas += transportador.plac_carreta3 == null ? "" : transportador.plac_carreta3;
                        placaCarretaTextBox.Text = placas;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the dialog with the selected piece. On success, nine fields of the chosen item are
        /// copied back into that piece and the context is saved.
        /// </summary>
        private void alterarItemButton_Click(object sender, RoutedEventArgs e)
        {
            if (gridListaItensRomaneioDeCargaAtacado.CurrentItem == null)
            {
                MensagemAlerta.Exibe("Para alterar é necessário selecionar uma peça.", CorFundo.Laranja);
                return;
            }
            var pecaSelecionada = gridListaItensRomaneioDeCargaAtacado.CurrentItem as dalvatec_romaneio_carga_atacado_item;
            var RomaneioAtual = View.CurrentItem as dalvatec_romaneio_carga_atacado;

            var itensPedido = RomaneioAtual.dalvatec_romaneio_carga_atacado_item.ToList();
            var selecaoMadeiraSerrada = new SelecaoMadeiraSerradaRomaneioDeCargaAtacado(Window.GetWindow(this), itensPedido, RomaneioAtual, Contexto, pecaSelecionada);
            selecaoMadeiraSerrada.SelecaoSucesso += (p, o) =>
            {
                pecaSelecionada.cabe_peca_metro = selecaoMadeiraSerrada.ItemRomaneioDeCargaAtacado.cabe_peca_metro;
                pecaSelecionada.codi_especie_madeira = selecaoMadeiraSerrada.ItemRomaneioDeCargaAtacado.codi_especie_madeira;
                pecaSelecionada.codi_madeira_serrada = selecaoMadeiraSerrada.ItemRomaneioDeCargaAtacado.codi_madeira_serrada;
                pecaSelecionada.comp_peca_metro = selecaoMadeiraSerrada.ItemRomaneioDeCargaAtacado.comp_peca_metro;
                pecaSelecionada.espe_peca_cm = selecaoMadeiraSerrada.ItemRomaneioDeCargaAtacado.espe_peca_cm;
                pecaSelecionada.larg_peca_cm = selecaoMadeiraSerrada.ItemRomaneioDeCargaAtacado.larg_peca_cm;
                pecaSelecionada.metr_cubico_total_peca = selecaoMadeiraSerrada.ItemRomaneioDeCargaAtacado.metr_cubico_total_peca;
                pecaSelecionada.qtde_pecas_carga = selecaoMadeiraSerrada.ItemRomaneioDeCargaAtacado.qtde_pecas_carga;
                pecaSelecionada.reba_peca_cm = selecaoMadeiraSerrada.ItemRomaneioDeCargaAtacado.reba_peca_cm;

                Contexto.SaveChanges();
                selecaoMadeiraSerrada.Close();

                // Setting the source to null and then back rebuilds every row, so the grid shows
                // the changed values of the piece.
                gridListaItensRomaneioDeCargaAtacado.ItemsSource = null;
                gridListaItensRomaneioDeCargaAtacado.ItemsSource = RomaneioAtual.dalvatec_romaneio_carga_atacado_item;
            };
            selecaoMadeiraSerrada.ShowDialog();
            gridListaItensRomaneioDeCargaAtacado.Focus();
            // The totals are summed again after the dialog whether or not anything changed. Gravar
            // is hidden and Alterar is shown even when the dialog was cancelled.
            atualizaTotaisRomaneio(); //pois a tela aberta acima atualizou pelo lado servidor
            this.TryFindParent<DetalheBase>().gravarButton.Visibility = Visibility.Hidden;
            this.TryFindParent<DetalheBase>().alterarButton.Visibility = Visibility.Visible;
        }
    }
}
