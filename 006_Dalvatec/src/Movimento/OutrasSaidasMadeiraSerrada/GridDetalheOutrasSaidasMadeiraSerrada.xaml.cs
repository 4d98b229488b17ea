/*
 * Edits one other-exit record of sawn timber and its list of pieces inside a DetalheBase frame,
 * implementing the IDetalheGrid members the frame uses. The record comes from the static View set
 * by DetalheOutrasSaidasMadeiraSerrada, and reads and saves go through the static Contexto stored
 * by the latest constructor. Adding pieces opens a selection dialog and deleting them removes the
 * entity from the context. Both paths save through the frame, recompute the piece and cubic-metre
 * totals and refresh the totals of the list screen in the owner window. Keyboard handlers let the
 * user move into, through and out of the piece grid without the mouse.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Dalvatec.Cadastro.PatiosEstoques;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using MouseKeyboardLibrary;
using System.Data.Metadata.Edm;


namespace Dalvatec.Movimento.OutrasSaidasMadeiraSerrada
{
    // Interaction logic for OutrasSaidasMadeiraSerrada.xaml
    public partial class GridDetalheOutrasSaidasMadeiraSerrada : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Fixed permission enum member reported through IDetalheGrid for this screen.
        /// </summary>
        public Enum PermissaoTela
        {
            get { return Permissoes.Dalvatec_Movimento_Outras_Saidas_Madeira_SerradaTL; }
        }
        public List<string> ErrosValidacao { get; set; }

        public static int OrdemCor;

        /// <summary>
        /// Per-instance copy of the owner's static view; it is only valid after
        /// DetalheOutrasSaidasMadeiraSerrada has set its View, which happens before this
        /// constructor runs.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Static, so every new instance replaces the context seen by all others; the handlers
        /// below query and save through it.
        /// </summary>
        public static DalvatecEntidades Contexto;

        /// <summary>
        /// ViewAtual, ContainerCampos and PrimeiroCampo expose this control's view, field panel and
        /// first field (the date box) through IDetalheGrid.
        /// </summary>
        public BindingListCollectionView ViewAtual
        {
            get
            {
                return View;
            }
        }

        public Panel ContainerCampos
        {
            get
            {
                return camposGrid;
            }
        }

        public UIElement PrimeiroCampo
        {
            get
            {
                return dataOutrasSaidasMadeiraSerradaTextBox;
            }
        }

        public GridDetalheOutrasSaidasMadeiraSerrada(DalvatecEntidades contexto)
        {
            Contexto = contexto;

            // Bindings resolve against the whole entity set rather than a single record.
            DataContext = Contexto.dalvatec_outra_saida_madeira_serrada;

            // Static and shared by all instances; Random.Next has an exclusive upper bound, so
            // each constructor stores 0, 1 or 2.
            OrdemCor = new Random().Next(0, 3);
            ErrosValidacao = new List<string>();

            InitializeComponent();

            View = DetalheOutrasSaidasMadeiraSerrada.View;

            // Totals the record the owner positioned the View on; when the View has no current
            // item this returns at once.
            atualizaTotais();
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew creates the new entity through the view; the lines below fill in its
            // defaults.
            var novo = (dalvatec_outra_saida_madeira_serrada)View.AddNew();

            novo.data_outra_saida = DateTime.Today;
            // Irei pegar o Código da Empresa que está no Login
            novo.codi_empresa = Titanium.Login.EmpresaRegistrada.codi_empresa;


            // When the frame passes the previous record, its stock yard is preselected for the new
            // one.
            if (itemPrevio != null)
            {
                var itemPatio = itemPrevio as dalvatec_outra_saida_madeira_serrada;
                // Pegando Patio
                patioEstoqueComboBox.SelectedValue = itemPatio.codi_patio_estoque_madeira_serrada;
            }

            // The new code is the last loaded record's code plus one, in the order the query
            // returns records; e.g. a last code of 41 gives 42. With no records the code keeps its
            // default.
            var ultimooOutraSaidaMadeiraSerrada = Contexto.dalvatec_outra_saida_madeira_serrada.ToList().LastOrDefault();
            if (ultimooOutraSaidaMadeiraSerrada != null)
            {
                // Somar 1 ao último Código de Outra Saída
                novo.codi_outra_saida_madeira_serrada = ultimooOutraSaidaMadeiraSerrada.codi_outra_saida_madeira_serrada + 1;
            }

            // Each call adds another handler that focuses the date box whenever its visibility
            // changes.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        /// <summary>
        /// Rejects dates after today or before 2014, then a missing stock yard; returning false
        /// stops the save and focuses the offending field. Date text that does not parse is
        /// rejected too.
        /// </summary>
        public Boolean AntesDeGravar()
        {
            DateTime dataSaida;
            // TryParse reads the text in the current culture; a date of tomorrow or any date in
            // 2013 fails just as unparsable text does.
            if (!DateTime.TryParse(dataOutrasSaidasMadeiraSerradaTextBox.Text, out dataSaida) || dataSaida > DateTime.Today || dataSaida.Year < 2014)
            {
                MensagemAlerta.Exibe("Data da Produção RECUSADA !", CorFundo.Vermelha);
                dataOutrasSaidasMadeiraSerradaTextBox.Focus();
                return false;
            }
            else
                if (patioEstoqueComboBox.SelectedValue == null)
                {
                    MensagemAlerta.Exibe("Opa! Patio/Estoque de Madeira Serrada NÃO informado Corretamente !", CorFundo.Vermelha);
                    patioEstoqueComboBox.Focus();
                    return false;
                }
            return true;
        }

        /// <summary>
        /// These IDetalheGrid hooks never veto: each returns true, and AlteracaoEncerrada does
        /// nothing.
        /// </summary>
        public Boolean DepoisDeGravar(Boolean isInsercao, Object item)
        {
            return true;
        }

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
        /// Insert and Delete add or remove a piece only while the items button is visible. The
        /// second chain handles leaving the grid: Escape cancels a cell edit or returns to the date
        /// box, and Page Up on the first row or Enter on the last row move focus out.
        /// </summary>
        private void gridListaItensOutrasSaidasMadeiraSerrada_PreviewKeyDown(object sender, KeyEventArgs e)
        {

            if (e.Key == Key.Insert && this.itensOutraSaidaButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                this.incluirItemButton_OnClick(sender, null);
            }

            else
                if (e.Key == Key.Delete && this.itensOutraSaidaButton.Visibility == Visibility.Visible)
                {
                    e.Handled = true;
                    this.excluirItemButton_Click(null, null);
                }

            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                var cel = ListaEditavel.CelulaSelecionada(gridListaItensOutrasSaidasMadeiraSerrada);
                if (cel != null && cel.IsEditing)
                    this.gridListaItensOutrasSaidasMadeiraSerrada.CancelEdit();
                else
                    this.dataOutrasSaidasMadeiraSerradaTextBox.Focus();
                // Escape always clears the selection afterwards, whether it cancelled an edit or
                // left the grid.
                this.gridListaItensOutrasSaidasMadeiraSerrada.SelectedCells.Clear();
            }
            else if (e.Key == Key.Prior)
            {
                // Page Up
                if (ListaEditavel.LinhaSelecionada(this.gridListaItensOutrasSaidasMadeiraSerrada) == 0)
                {
                    e.Handled = true;
                    this.gridListaItensOutrasSaidasMadeiraSerrada.Focus();
                    // The grid is focused first so the Previous traversal starts from it.
                    this.gridListaItensOutrasSaidasMadeiraSerrada.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                    this.gridListaItensOutrasSaidasMadeiraSerrada.SelectedCells.Clear();
                }
            }
            else if (e.Key == Key.Return)
            {
                if (ListaEditavel.LinhaSelecionada(this.gridListaItensOutrasSaidasMadeiraSerrada) == ListaEditavel.UltimaLinha(this.gridListaItensOutrasSaidasMadeiraSerrada))
                {
                    e.Handled = true;
                    this.gridListaItensOutrasSaidasMadeiraSerrada.SelectedCells.Clear();
                    // End and Tab are sent as simulated key presses rather than raised as WPF
                    // events, moving focus on from the last row.
                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.End);
                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                }
            }
        }

        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Returns early unless both the frame's validation and AntesDeGravar pass, so pieces
            // are added only to a record with an accepted date and yard.
            if (!TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade() || !this.AntesDeGravar()) return;

            //Pega a saída atual
            dalvatec_outra_saida_madeira_serrada itemOutraSaida = View.CurrentItem as dalvatec_outra_saida_madeira_serrada;

            //Inicializa tela de seleção
            List<dalvatec_outra_saida_madeira_serrada_item> saidaSelecionada = (View.CurrentItem as dalvatec_outra_saida_madeira_serrada).dalvatec_outra_saida_madeira_serrada_item.ToList();
            // The dialog receives the pieces already on the exit, the exit itself and the shared
            // context.
            SelecaoMadeiraSerradaOutrasSaidasMadeiraSerrada selecaoMadeiraSerrada = new SelecaoMadeiraSerradaOutrasSaidasMadeiraSerrada(Window.GetWindow(this), saidaSelecionada, itemOutraSaida, Contexto);
            var pecasGravadas = false;
            // On success, a chosen piece is added to the current exit and saved through the frame
            // with GravaRegistro(true). The dialog then closes and this method calls itself,
            // reopening selection so pieces can be added one after another. Each nested call
            // finishes its own totals and focus steps before control returns here.
            selecaoMadeiraSerrada.SelecaoSucesso += (p, o) =>
            {
                if (selecaoMadeiraSerrada.ItemOutrasSaidasMadeiraSerrada != null)
                {
                    (View.CurrentItem as dalvatec_outra_saida_madeira_serrada).dalvatec_outra_saida_madeira_serrada_item.Add(selecaoMadeiraSerrada.ItemOutrasSaidasMadeiraSerrada);
                    TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                    pecasGravadas = true;
                }

                selecaoMadeiraSerrada.Close();
                this.incluirItemButton_OnClick(null, null);
            };
            // Returns only after the dialog and any selection reopened by the handler have closed.
            selecaoMadeiraSerrada.ShowDialog();
            atualizaTotais();
            // Recomputes the filter totals of the first ListaOutrasSaidasMadeiraSerrada found
            // under the owner window.
            TreeHelper.FindChildren<ListaOutrasSaidasMadeiraSerrada>(Window.GetWindow(this).Owner).First().atualizaTotaisFiltro();
            // Only an exit that got pieces was saved, and so shows Alterar in place of Gravar.
            if (pecasGravadas)
            {
                TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Collapsed;
                TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Visible;
            }
            this.gridListaItensOutrasSaidasMadeiraSerrada.Focus();
            MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        private void gridListaItensOutrasSaidasMadeiraSerrada_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are 1-based: index 0 shows "1".
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }

        private void itensOutraSaidaButton_Click(object sender, RoutedEventArgs e)
        {
            // With no pieces yet and Gravar still visible, selection opens at once. With pieces,
            // focus moves into the grid. Either way the include and delete buttons end up enabled.
            this.incluirItemButton.IsEnabled = true;
            //Verifica se não há itens declarados na saída
            if (gridListaItensOutrasSaidasMadeiraSerrada.Items.Count < 1 && TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility == Visibility.Visible)
                this.incluirItemButton_OnClick(null, null);
            else
                if (this.gridListaItensOutrasSaidasMadeiraSerrada.Items.Count > 0)
                {
                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                    this.gridListaItensOutrasSaidasMadeiraSerrada.Focus();
                }

            this.incluirItemButton.defineEditavel(true);
            this.excluirItemButton.defineEditavel(true);
        }

        private void gridListaItensOutrasSaidasMadeiraSerrada_GotFocus(object sender, RoutedEventArgs e)
        {
            // Selects the current cell when focus arrives, then sets the hint tooltip for the
            // first or last row. With a single row, row 0 is also the last row, so the Enter hint
            // replaces the PgUp hint.
            if (ListaEditavel.CelulaSelecionada(gridListaItensOutrasSaidasMadeiraSerrada) != null)
                ListaEditavel.CelulaSelecionada(gridListaItensOutrasSaidasMadeiraSerrada).IsSelected = true;

            if (gridListaItensOutrasSaidasMadeiraSerrada.SelectedCells.Any() && gridListaItensOutrasSaidasMadeiraSerrada.CurrentCell.Item is dalvatec_outra_saida_madeira_serrada_item)
            {
                if (ListaEditavel.LinhaSelecionada(gridListaItensOutrasSaidasMadeiraSerrada) == 0)
                    ListaEditavel.CelulaSelecionada(gridListaItensOutrasSaidasMadeiraSerrada).ToolTip = "Pressione PgUp se quiser sair da Lista de Peças...";
                if (ListaEditavel.LinhaSelecionada(gridListaItensOutrasSaidasMadeiraSerrada) == ListaEditavel.UltimaLinha(gridListaItensOutrasSaidasMadeiraSerrada))
                    ListaEditavel.CelulaSelecionada(gridListaItensOutrasSaidasMadeiraSerrada).ToolTip = "Pressione ENTER se quiser sair da Lista de Peças...";
            }
        }

        private void excluirItemButton_Click(object sender, RoutedEventArgs e)
        {

            // If the current cell's item is not a piece row, the method returns without asking.
            if (!gridListaItensOutrasSaidasMadeiraSerrada.SelectedCells.Any())
            {
                MensagemAlerta.Exibe("Para EXCLUIR é necessário SELECIONAR uma Peça.", CorFundo.Amarela);
            }
            else
            {
                var outrasSaidasItem = gridListaItensOutrasSaidasMadeiraSerrada.CurrentCell.Item as dalvatec_outra_saida_madeira_serrada_item;
                if (outrasSaidasItem == null) return;

                // The prompt combines the piece count and the timber name; e.g. 12 pieces of a
                // wood named Cedro gives "Confirma a exclusão de 12 de Cedro ?".
                if (MessageBox.Show("Confirma a exclusão de " + outrasSaidasItem.qtde_pecas.ToString() + " de " + outrasSaidasItem.dalvatec_madeira_serrada.nome_madeira_serrada + " ?", "Confirmação", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    (View.CurrentItem as dalvatec_outra_saida_madeira_serrada).dalvatec_outra_saida_madeira_serrada_item.Remove(outrasSaidasItem);

                    // Read after Remove, from the row object taken before the confirmation.
                    var codigoOutraSaidaItem = outrasSaidasItem.codi_outra_saida_madeira_serrada_item;
                    // Besides leaving the exit's collection, the entity is marked deleted in the
                    // context, found again by the code read above.
                    Contexto.dalvatec_outra_saida_madeira_serrada_item.DeleteObject(Contexto.dalvatec_outra_saida_madeira_serrada_item.First(p => p.codi_outra_saida_madeira_serrada_item == codigoOutraSaidaItem));
                    // Totals are recomputed before saving, so the exit's stored totals drop along
                    // with the piece.
                    atualizaTotais();

                    // Failures in either block are shown in a message box and not rethrown; the
                    // second block runs even if the first failed.
                    try
                    {
                        TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                    }
                    catch (Exception excp)
                    {
                        MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + excp.Message);
                    }

                    try
                    {
                        Contexto.SaveChanges();

                        TreeHelper.FindChildren<ListaOutrasSaidasMadeiraSerrada>(Window.GetWindow(this).Owner).First().atualizaTotaisFiltro();

                        // StoreWins reloads the piece entities from the database, replacing their
                        // local values.
                        Contexto.Refresh(RefreshMode.StoreWins, Contexto.dalvatec_outra_saida_madeira_serrada_item);
                    }
                    catch (Exception excp)
                    {
                        MessageBox.Show("Erro no SaveChanges exclusão do Item:" + excp.Message);
                    }
                }

                // Focus returns to the grid whether or not the deletion was confirmed.
                this.gridListaItensOutrasSaidasMadeiraSerrada.Focus();
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            }
        }

        /// <summary>
        /// Sum over nullable values skips nulls and gives 0 for an empty list, so .Value does not
        /// fail when there are no items. E.g. items of 10 and 5 pieces with 0.5 and 0.25 m³ give 15
        /// and 0.75, shown as 15 and 0.7500 with a dot decimal separator.
        /// </summary>
        private void atualizaTotais()
        {
            if ((View.CurrentItem as dalvatec_outra_saida_madeira_serrada) == null)
                return;

            var itemOutraSaida = View.CurrentItem as dalvatec_outra_saida_madeira_serrada;

            //Calcula quantidade de peças Total
            var qtdeItem = itemOutraSaida.dalvatec_outra_saida_madeira_serrada_item.Sum(p => p.qtde_pecas).Value;
            var metrCubicoTotal = itemOutraSaida.dalvatec_outra_saida_madeira_serrada_item.Sum(p => p.metr_cubico_total_peca).Value;

            // Saves only when a total actually changed, so repeated calls with the same totals
            // write nothing.
            var houveAlteracao = itemOutraSaida.qtde_pecas_total != qtdeItem || itemOutraSaida.metr_cubico_total != metrCubicoTotal;

            itemOutraSaida.qtde_pecas_total = qtdeItem;
            itemOutraSaida.metr_cubico_total = metrCubicoTotal;

            if (houveAlteracao)
            {
                Contexto.SaveChanges();
            }

            //Atualiza quatidade total
            totaPecaTextBox.Text = String.Format("{0:n0}", qtdeItem);
            totalMCubicoTextBox.Text = String.Format("{0:n4}", metrCubicoTotal);
        }

        private void patioEstoquePesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the stock yard list as a modal popup that writes the chosen yard back into
            // patioEstoqueComboBox, as items of the given type.
            var popupTipoSerradoEmpresa = new Titanium.Controles.Popup(new ListaPatioEstoqueMadeiraSerrada
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = patioEstoqueComboBox,
                    TipoComboBoxItem = typeof(Dalvatec.Utilitarios.PatioEstoqueMadeiraSerradaItem)
                }
            }, Window.GetWindow(this));

            popupTipoSerradoEmpresa.ShowDialog();
        }

        private void patioEstoqueComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Leaving the yard combo for a TitaniumButton runs the items button logic.
            if (e.NewFocus is TitaniumButton)
                this.itensOutraSaidaButton_Click(null, null);
        } 

        private void imprimirRomaneioButton_Click(object sender, RoutedEventArgs e)
        {
            var itemOutraSaidaMadeiraSerrada = View.CurrentItem as dalvatec_outra_saida_madeira_serrada;

            if (itemOutraSaidaMadeiraSerrada == null)
            {
                MensagemAlerta.Exibe("Opa ! Selecione um Romaneio de Carga para Imprimir.", CorFundo.Vermelha);
                return;
            }

            int codigoOutraSaidaAtual = itemOutraSaidaMadeiraSerrada.codi_outra_saida_madeira_serrada;
            // Reloads the exit by its code from the context before building the report mirror.
            var romaneioAtual = Contexto.dalvatec_outra_saida_madeira_serrada.First(p => p.codi_outra_saida_madeira_serrada == codigoOutraSaidaAtual);

            var relatorio = new Titanium.Controles.RelatorioBase("Romaneio de Outras Saídas Madeira Serrada", "", new Dalvatec.Movimento.OutrasSaidasMadeiraSerrada.Relatorios.RomaneioOutrasSaidasMadeiraSerrada(), false) { FonteDeDadosLocal = true };
            var espelho = new List<Dalvatec.Movimento.OutrasSaidasMadeiraSerrada.Relatorios.EspelhoOutrasSaidasMadeiraSerrada>
                        {
                                new Dalvatec.Movimento.OutrasSaidasMadeiraSerrada.Relatorios.EspelhoOutrasSaidasMadeiraSerrada(Contexto,
                                romaneioAtual)
                            };

            // Table 0 takes the one-element header list, and table 1 takes the mirror's item list.
            relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(espelho);
            relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(espelho[0].EspelhoOutrasSaidasMadeiraSerradaItemLista);

            new Report(relatorio, true, false);
        }
    }
}
