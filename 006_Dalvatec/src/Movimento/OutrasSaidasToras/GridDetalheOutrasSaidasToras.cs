/*
 * Edit panel for an "other log exit" record and its list of logs, plugged into a DetalheBase frame
 * through IDetalheGrid. The constructor reloads the exits from the store, takes the view that
 * DetalheOutrasSaidasToras set, adjusts the item columns to the numbering mode and computes the
 * totals. Logs are added through one of two selection dialogs and removed from the grid. Each add
 * or remove saves through the frame and the context, refreshes this panel's totals and refreshes
 * the totals in the ListaOutrasSaidasToras in the owner window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Dalvatec.Cadastro.PatiosEstoques;
using Dalvatec.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.OutrasSaidasToras
{
    /// <summary>
    /// Lógica interna para OutrasSaidasToras.xaml
    /// </summary>
    public partial class GridDetalheOutrasSaidasToras : UserControl, IDetalheGrid
    {
        /// <summary>
        /// The static fields are shared by every instance of this control, so opening a second
        /// detail screen replaces the context used by the first. The view is per instance, so each
        /// control keeps the view set by its own constructor.
        /// </summary>
        public static int                      OrdemCor;
        /// <summary>
        /// Assigned from DetalheOutrasSaidasToras.View in the constructor, so that view must
        /// already point at the record being edited.
        /// </summary>
        private BindingListCollectionView View;
        public static DalvatecEntidades           Contexto;
        /// <summary>
        /// Read from the company parameter in the constructor and 0 when the parameter does not
        /// parse.
        /// </summary>
        public static decimal                  ConstanteParaCubicagemGeometrica;

        #region IDetalheGrid e Construtor

        /// <summary>
        /// The permission the frame checks for this screen.
        /// </summary>
        public Enum PermissaoTela
        {
            get { return Permissoes.Dalvatec_Movimento_Outras_Saidas_TorasPatioTL; }
        }

        /// <summary>
        /// The constructor creates it empty, and no method here adds to it.
        /// </summary>
        public List<string> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        public UIElement PrimeiroCampo
        {
            get { return dataOutraSaidaToraTextBox; }
        }

        public GridDetalheOutrasSaidasToras(DalvatecEntidades contexto)
        {
            // StoreWins reloads every exit from the database, so unsaved in-memory changes to
            // exits are replaced before binding.
            contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, contexto.dalvatec_outra_saida_tora);
            Contexto = contexto;
            DataContext = Contexto.dalvatec_outra_saida_tora;
            // Random.Next excludes its upper bound, so the value is 0, 1 or 2.
            OrdemCor = new Random().Next(0, 3);
            ErrosValidacao = new List<string>();
            InitializeComponent();
            View = DetalheOutrasSaidasToras.View;

            // Without log numbering, the number column and one later column are dropped, and the
            // remaining columns are rebound to fields on the item itself instead of the linked log
            // record.
            if (ListaOutrasSaidasToras.UtilizaNumeracaoDeToras == false)
            {
                //retira coluna de numeração da tora se não utiliza numeração, e reajusta valores de easie em diante//
                gridListaItensOutraSaidaTora.Columns.RemoveAt(0);
                // This runs after the first removal, so index 6 is the column that was originally
                // at index 7.
                gridListaItensOutraSaidaTora.Columns.RemoveAt(6);
                especieColumn.Binding = new Binding("dalvatec_especie_madeira.nome_especie_madeira");
                alturaColumn.Binding = new Binding("altu_tora_metro");
                larguraColumn.Binding = new Binding("larg_tora_metro");
                comprimentoColumn.Binding = new Binding("comp_tora_metro");
                mCubAriColumn.Binding = new Binding("metr_cubico_aritmetico");
                mCubGeoColumn.Binding = new Binding("metr_cubico_geometrico");

                // The species column is widened into the space freed by the removed columns.
                especieColumn.Width = 380;
            }

            ConstanteParaCubicagemGeometrica = 0;
            // Dots become commas before parsing, so "1.5" is read as "1,5" and depends on the
            // current culture. If parsing fails, TryParse writes 0.
            decimal.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_CONSTANTE_PARA_CUBICAGEM_GEOMETRICA_SEM_USAR_O_PI).Replace(".", ","), out ConstanteParaCubicagemGeometrica);

            atualizaTotaisOutraSaida();
        }

        /// <summary>
        /// Adds a new exit to the shared view with today's date. When a previous item is given, it
        /// copies that item's yard/stock selection and focuses the first field once it becomes
        /// visible.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            // AddNew makes the new exit the current item, which the rest of this class reads
            // through View.CurrentItem.
            var item = (dalvatec_outra_saida_tora)View.AddNew();
            item.data_outra_saida_tora = DateTime.Today;
            if (itemPrevio != null)
            {
                var previo = itemPrevio as dalvatec_outra_saida_tora;
                patioEstoqueToraComboBox.SelectedValue = previo.codi_patio_estoque_tora;

                // The field may not be visible yet, so focus is deferred until its visibility
                // changes.
                PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
            }
        }

        #endregion

        #region Validações

        /// <summary>
        /// Called by the frame before saving. It returns false, with an alert and focus on the
        /// faulty field, to block the save.
        /// </summary>
        public bool AntesDeGravar()
        {
            // Dates later than today or before 2014 are rejected, as is text that is not a valid
            // date.
            DateTime dataSaida;
            if (!DateTime.TryParse(dataOutraSaidaToraTextBox.Text, out dataSaida) || dataSaida > DateTime.Today || dataSaida.Year < 2014)
            {
                MensagemAlerta.Exibe("Data da Saída RECUSADA !", CorFundo.Vermelho);
                dataOutraSaidaToraTextBox.Focus();
                return false;
            }

            // The yard/stock is required. A null SelectedValue means no entry was chosen.
            if (patioEstoqueToraComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe("Opa! Pátio/Estoque NÃO informado Corretamente !", CorFundo.Vermelho);
                patioEstoqueToraComboBox.Focus();
                return false;
            }

            return true;
        }

        
        /// <summary>
        /// Both paths return true, so saving always goes ahead.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            if (isInsercao)
            {
            }

            return true;
        }

        #endregion

        #region Eventos

        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }

        /// <summary>
        /// Opens the yard/stock search as a modal popup. That popup writes the chosen entry
        /// straight into patioEstoqueToraComboBox.
        /// </summary>
        private void patioEstoqueToraPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            ListaPatioEstoqueTora lista = new ListaPatioEstoqueTora
                                          {
                                              ListaBaseTela =
                                              {
                                                  AbertaComoPopup = true,
                                                  ComboBoxRetornoPesquisa = patioEstoqueToraComboBox,
                                                  TipoComboBoxItem = typeof (PatioEstoqueToraItem)
                                              }
                                          };
            new Popup(lista, Window.GetWindow(this)).ShowDialog();

            // While a new exit is being added, the combo's item list is rebuilt so that it
            // reflects entries created in the popup.
            if (View.IsAddingNew)
                patioEstoqueToraComboBox.ItemsSource = new PatioEstoqueToraItem().ListaItens;
        }

        /// <summary>
        /// Keyboard handling for the item grid. Insert and Delete add or remove logs only while
        /// itensCargaButton is visible, Escape cancels the cell edit or returns to the date field,
        /// and PageUp on the first row or Enter on the last row leaves the grid.
        /// </summary>
        private void gridListaItensOutraSaidaTora_PreviewKeyDown(object sender, KeyEventArgs e)
        {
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

            //Habilitado uma vez que saindo da alteração do grid, retorna ao padrão//
            if (e.Key == Key.Escape)
            {
                e.Handled = true;

                //Derruba edição ou retorna ao primeiro campo//
                var dataGridCell = ListaEditavel.CelulaSelecionada(gridListaItensOutraSaidaTora);
                if (dataGridCell != null && dataGridCell.IsEditing)
                    gridListaItensOutraSaidaTora.CancelEdit();
                else
                    dataOutraSaidaToraTextBox.Focus();
                gridListaItensOutraSaidaTora.SelectedCells.Clear();
            }
            else if (e.Key == Key.PageUp)
            {
                if (ListaEditavel.LinhaSelecionada(gridListaItensOutraSaidaTora) == 0)
                {
                    e.Handled = true;
                    gridListaItensOutraSaidaTora.Focus();
                    gridListaItensOutraSaidaTora.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                    gridListaItensOutraSaidaTora.SelectedCells.Clear();
                }
            }
            else if (e.Key == Key.Return)
            {
                if (ListaEditavel.LinhaSelecionada(gridListaItensOutraSaidaTora) == ListaEditavel.UltimaLinha(gridListaItensOutraSaidaTora))
                {
                    e.Handled = true;
                    gridListaItensOutraSaidaTora.SelectedCells.Clear();
                    // Simulated End and Tab keystrokes move focus past the grid to the next
                    // control.
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.End);
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                }
            }
        }

        /// <summary>
        /// Inclusão de toras sobre a outra saida já inserida, sem sair dela
        /// </summary>
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The exit must pass the frame's validation before any log can be added to it.
            var item = this.TryFindParent<DetalheBase>();
            var ok   = item.VerificaValidade();

            if (!ok)
                return;

            var outraSaida = View.CurrentItem as dalvatec_outra_saida_tora;
            // A snapshot of the current items, passed to the dialog together with the exit.
            var listaItens = (View.CurrentItem as dalvatec_outra_saida_tora).dalvatec_outra_saida_tora_item.ToList();

            // With numbering, logs are picked from the log registry. Otherwise the dialog builds
            // an item without a linked log.
            if (ListaOutrasSaidasToras.UtilizaNumeracaoDeToras)
            {
                var selecaoTora = new SelecaoToraOutrasSaidas(Window.GetWindow(this), listaItens, outraSaida, Contexto);
                // Each successful pick adds the item, saves through the frame and calls this
                // method again, so the dialog keeps reopening for further logs until it closes
                // without success.
                selecaoTora.SelecaoSucesso += (o, args) =>
                    {
                        // An item without a linked log record is skipped and not added.
                        if (selecaoTora.ItemOutraSaidaTora.dalvatec_cadastro_tora != null)
                        {
                            var listaItensOutraSaida = (View.CurrentItem as dalvatec_outra_saida_tora).dalvatec_outra_saida_tora_item;
                            listaItensOutraSaida.Add(selecaoTora.ItemOutraSaidaTora);
                            this.TryFindParent<DetalheBase>().GravaRegistro(true);

                            // When this is the exit's only item, the linked log record gets the
                            // exit's code after GravaRegistro has run, and is then saved.
                            if (listaItensOutraSaida.Count() == 1)
                            {
                                listaItensOutraSaida.First().dalvatec_cadastro_tora.codi_outra_saida_tora = outraSaida.codi_outra_saida_tora;
                                Contexto.SaveChanges();
                            }
                        }

                        incluirItemButton_OnClick(null, null);
                    };

                selecaoTora.ShowDialog();
            }
            else
            {
                var selecaoToraSemNumero = new SelecaoToraSemNumeroOutrasSaidas(Window.GetWindow(this), listaItens, outraSaida);
                selecaoToraSemNumero.SelecaoSucesso += (o, args) =>
                                                       {
                                                           outraSaida.dalvatec_outra_saida_tora_item.Add(selecaoToraSemNumero.ItemOutraSaidaTora);
                                                           this.TryFindParent<DetalheBase>().GravaRegistro(true);
                                                           incluirItemButton_OnClick(null, null);
                                                       };

                selecaoToraSemNumero.ShowDialog();
            }

            // This runs after the dialog closes. It recomputes the totals and saves, then
            // refreshes the totals filter of the list in the owner window, which must contain a
            // ListaOutrasSaidasToras because First throws otherwise.
            atualizaTotaisOutraSaida();
            Contexto.SaveChanges();

            Window.GetWindow(this).Owner.FindChildren<ListaOutrasSaidasToras>().First().atualizaTotaisFiltro();
            // The frame is left in view mode, with save hidden and alter shown and focused.
            this.TryFindParent<DetalheBase>().gravarButton.Visibility = Visibility.Hidden;
            this.TryFindParent<DetalheBase>().alterarButton.Visibility = Visibility.Visible;
            this.TryFindParent<DetalheBase>().alterarButton.Focus();
        }

        private void gridListaItensOutraSaidaTora_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers count from 1, so the row at index 0 shows "1".
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }

        private void itensCargaButton_Click(object sender, RoutedEventArgs e)
        {
            // An empty grid starts an inclusion only while the frame's save button is visible,
            // meaning the record is being edited. With items present, focus moves into the grid
            // instead.
            if (gridListaItensOutraSaidaTora.Items.Count < 1 && this.TryFindParent<DetalheBase>().gravarButton.Visibility == Visibility.Visible)
                incluirItemButton_OnClick(null, null);
            else if (gridListaItensOutraSaidaTora.Items.Count > 0)
            {
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                gridListaItensOutraSaidaTora.Focus();
            }
        }

        /// <summary>
        /// Marks the current cell as selected and sets a hint tooltip on the first or last row
        /// telling the user how to leave the grid.
        /// </summary>
        private void gridListaItensOutraSaidaTora_GotFocus(object sender, RoutedEventArgs e)
        {
            if (ListaEditavel.CelulaSelecionada(gridListaItensOutraSaidaTora) != null)
                ListaEditavel.CelulaSelecionada(gridListaItensOutraSaidaTora).IsSelected = true;

            if (gridListaItensOutraSaidaTora.SelectedCells.Any() && gridListaItensOutraSaidaTora.CurrentCell.Item is dalvatec_outra_saida_tora_item)
            {
                if (ListaEditavel.LinhaSelecionada(gridListaItensOutraSaidaTora) == 0)
                    ListaEditavel.CelulaSelecionada(gridListaItensOutraSaidaTora).ToolTip = "Pressione PgUp se quiser sair da Lista de Toras...";
                if (ListaEditavel.LinhaSelecionada(gridListaItensOutraSaidaTora) == ListaEditavel.UltimaLinha(gridListaItensOutraSaidaTora))
                    ListaEditavel.CelulaSelecionada(gridListaItensOutraSaidaTora).ToolTip = "Pressione ENTER se quiser sair da Lista de Toras...";
            }
        }

        /// <summary>
        /// Deletes the selected item after the user confirms. It also releases the linked log
        /// record and then saves through the frame and the context, showing any exception in a
        /// message box.
        /// </summary>
        private void excluirItemButton_Click(object sender, RoutedEventArgs e)
        {
            if (!gridListaItensOutraSaidaTora.SelectedCells.Any())
            {
                MensagemAlerta.Exibe("Para EXCLUIR é necessário SELECIONAR uma Tora.", CorFundo.Laranja);
                return;
            }

            // Only a cell whose row is a dalvatec_outra_saida_tora_item can be deleted; other rows
            // are ignored.
            if ((gridListaItensOutraSaidaTora.CurrentCell.Item as dalvatec_outra_saida_tora_item) == null)
                return;

            // With no linked log record, the lookup runs with code 0.
            var codigoTora = 0;
            if ((gridListaItensOutraSaidaTora.CurrentCell.Item as dalvatec_outra_saida_tora_item).dalvatec_cadastro_tora != null)
            {
                codigoTora = (gridListaItensOutraSaidaTora.CurrentCell.Item as dalvatec_outra_saida_tora_item).dalvatec_cadastro_tora.codi_tora;
            }
            // The log record is looked up before the confirmation prompt so that it can be
            // released after the item is removed.
            var toraEncontradaNoCadastroDeToras = Contexto.dalvatec_cadastro_tora.FirstOrDefault(p => p.codi_tora == codigoTora);

            if (MessageBoxResult.Yes == MessageBox.Show("Confirma a exclusão da Tora Selecionada ?", "Saída", MessageBoxButton.YesNo))
            {
                var listaOutrasSaidasToras = (View.CurrentItem as dalvatec_outra_saida_tora);
                var itemSelecionado = gridListaItensOutraSaidaTora.CurrentCell.Item as dalvatec_outra_saida_tora_item;
                // Removing the item from the exit's collection only breaks the relationship, so
                // the tracked entity is also fetched by key and marked deleted. First throws if no
                // tracked item has that key.
                listaOutrasSaidasToras.dalvatec_outra_saida_tora_item.Remove(itemSelecionado);

                var codigoOutraSaidaItem = itemSelecionado.codi_outra_saida_tora_item;
                Contexto.dalvatec_outra_saida_tora_item.DeleteObject(Contexto.dalvatec_outra_saida_tora_item.First(p => p.codi_outra_saida_tora_item == codigoOutraSaidaItem));

                if (toraEncontradaNoCadastroDeToras != null)
                {
                    // The released log record is unlinked from the exit, has its status set to "P"
                    // and has its exit date cleared.
                    toraEncontradaNoCadastroDeToras.codi_outra_saida_tora = null;
                    toraEncontradaNoCadastroDeToras.stat_tora = "P";
                    toraEncontradaNoCadastroDeToras.data_baixa_tora = null;
                }

                // The totals are recomputed after removal so the saved exit carries the new count
                // and volumes.
                atualizaTotaisOutraSaida();
                try
                {
                    this.TryFindParent<DetalheBase>().GravaRegistro(true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + ex.Message);
                }

                try
                {
                    Contexto.SaveChanges();
                    Window.GetWindow(this).Owner.FindChildren<ListaOutrasSaidasToras>().First().atualizaTotaisFiltro();
                    // After saving, the items are reloaded from the store with StoreWins.
                    Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, Contexto.dalvatec_outra_saida_tora_item);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Erro no SaveChanges exclusão do Item:" + ex.Message);
                }
            }

            gridListaItensOutraSaidaTora.Focus();
        }

        /// <summary>
        /// Recomputes the item count and the arithmetic and geometric volume sums for the current
        /// exit, writes them to the exit's total fields, and shows them in the text boxes. It does
        /// nothing when there is no current exit.
        /// </summary>
        private void atualizaTotaisOutraSaida()
        {
            if (View.CurrentItem as dalvatec_outra_saida_tora == null)
                return;

            var outra = View.CurrentItem as dalvatec_outra_saida_tora;
            var qtde = outra.dalvatec_outra_saida_tora_item.Count();
            // With numbering, volumes come from the linked log record, so every item must have
            // dalvatec_cadastro_tora set or the sum throws.
            var mCub = ListaOutrasSaidasToras.UtilizaNumeracaoDeToras ? outra.dalvatec_outra_saida_tora_item.Sum(p => p.dalvatec_cadastro_tora.metr_cubico_aritmetico)
                                                                           : outra.dalvatec_outra_saida_tora_item.Sum(p => p.metr_cubico_aritmetico);
            var cubG = ListaOutrasSaidasToras.UtilizaNumeracaoDeToras ? outra.dalvatec_outra_saida_tora_item.Sum(p => p.dalvatec_cadastro_tora.metr_cubico_geometrico)
                                                                           : outra.dalvatec_outra_saida_tora_item.Sum(p => p.metr_cubico_geometrico);

            outra.qtde_tora_outra_saida = qtde;
            outra.metr_cubico_aritmetico_outra_saida = mCub;
            outra.metr_cubico_geometrico_outra_saida = cubG;

            // n0 shows the count with no decimals, and n4 shows the volumes with four, so 1.5
            // appears as 1.5000 with the current culture's separators.
            totalToraTextBox.Text = $"{qtde:n0}";
            totalMCubAritTextBox.Text = $"{mCub:n4}";
            totalMCubGeomTextBox.Text = $"{cubG:n4}";
        }

        #endregion Eventos
    }
}
