/*
 * Provides the fields and piece list for one retail load manifest, plugged into a DetalheBase
 * frame through the IDetalheGrid members. A new record gets today's date, the registered company's
 * code and the next number, and AntesDeGravar checks date and yard before saving or adding pieces.
 * Pieces are added through a selection dialog whose success handler adds the piece, calls
 * GravaRegistro and reopens the dialog; removal deletes the piece from the context after
 * confirmation. After each change the header totals are recomputed from the items and the owner
 * window's list refreshes its filter totals. Contexto and OrdemCor are static, so the last
 * instance built sets them for all.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Dalvatec.Cadastro.PatiosEstoques;
using Dalvatec.Movimento.RomaneioDeCargaVarejo.Relatorios;
using Dalvatec.Utilitarios;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using Forms = System.Windows.Forms;

#endregion

namespace Dalvatec.Movimento.RomaneioDeCargaVarejo
{
    /// <summary>
    ///     Interaction logic for RomaneioDeCargaVarejo.xaml
    /// </summary>
    public partial class GridDetalheRomaneioDeCargaVarejo : IDetalheGrid
    {
        /// <summary>
        /// Set by each constructor to 0, 1 or 2, since the upper bound of Random.Next is exclusive;
        /// being static, the last instance built decides it.
        /// </summary>
        public static int OrdemCor;

        /// <summary>
        /// Per instance, copied from DetalheRomaneioDeCargaVarejo.View: that constructor must set
        /// View before building this control, or _View would be null here.
        /// </summary>
        private BindingListCollectionView _View;

        /// <summary>
        /// Each constructor overwrites this with its own context, and every query, delete and save
        /// below goes through it.
        /// </summary>
        public static DalvatecEntidades Contexto;

        public GridDetalheRomaneioDeCargaVarejo(DalvatecEntidades contexto)
        {
            Contexto = contexto;
            DataContext = Contexto.dalvatec_romaneio_carga_varejo;
            OrdemCor = new Random().Next(0, 3);
            ErrosValidacao = new List<string>();
            InitializeComponent();

            _View = DetalheRomaneioDeCargaVarejo.View;
            // Fills the total boxes from the current manifest's items on open; with no current
            // manifest the method returns without touching them.
            atualizaTotaisRomaneio();
        }

        #region Overrides do IDetalheGrid

        public System.Enum PermissaoTela
        {
            get { return Permissoes.Dalvatec_Movimento_Romaneio_Carga_VarejoTL; }
        }

        public List<string> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual
        {
            get { return _View; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        public UIElement PrimeiroCampo
        {
            get { return dataRomaneioDeCargaVarejoTextBox; }
        }

        /// <summary>
        /// Creates the record through the view and fills date, company and number. When itemPrevio
        /// is given, only its yard is carried into the combo box.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            var itemBase = (dalvatec_romaneio_carga_varejo) _View.AddNew();
            itemBase.data_romaneio_carga_varejo = DateTime.Today;
            itemBase.codi_empresa = EmpresaRegistrada.codi_empresa;

            if (itemPrevio != null)
            {
                var itemAuxiliar = itemPrevio as dalvatec_romaneio_carga_varejo;
                patioEstoqueComboBox.SelectedValue = itemAuxiliar.codi_patio_estoque_madeira_serrada;
            }

            // Stays 0 when the company has no manifests, so its first number becomes "1".
            var nr = 0;

            // Next number comes from the manifest of this company with the highest number.
            var listaRomaneioDeCargaVarejo = (Contexto.dalvatec_romaneio_carga_varejo.Where(p => p.codi_empresa == EmpresaRegistrada.codi_empresa)).ToList();

            if (listaRomaneioDeCargaVarejo.Any())
            {
                // Numbers are stored as text, so they are ordered by their parsed value, and text
                // that does not parse counts as 0. Example: "9", "10" and "x" order as x, 9, 10;
                // the last is "10" and the new number is "11".
                var ultimoRomaneioDeCargaVarejo = listaRomaneioDeCargaVarejo.OrderBy(p => { int n; int.TryParse(p.nume_romaneio_carga_varejo, out n); return n; }).Last();
                int.TryParse(ultimoRomaneioDeCargaVarejo.nume_romaneio_carga_varejo, out nr);
            }

            itemBase.nume_romaneio_carga_varejo = (nr + 1).ToString();

            // Focus is given when the first field's visibility changes rather than at once.
            PrimeiroCampo.IsVisibleChanged += delegate { PrimeiroCampo.Focus(); };
        }

        /// <summary>
        /// On the first failed check it shows a warning, focuses the offending field and returns
        /// false. The add-piece handler also calls it, so pieces cannot be added under an invalid
        /// header.
        /// </summary>
        public bool AntesDeGravar()
        {
            // Dates after today or before 2014 are refused, as is text that cannot be parsed as a
            // date.
            DateTime dataRomaneio;
            if (!DateTime.TryParse(dataRomaneioDeCargaVarejoTextBox.Text, out dataRomaneio) ||
                (dataRomaneio > DateTime.Today) || (dataRomaneio.Year < 2014))
            {
                MensagemAlerta.Exibe("Data da Produção RECUSADA !");
                dataRomaneioDeCargaVarejoTextBox.Focus();
                return false;
            }

            if (patioEstoqueComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe("Opa! Patio/Estoque de Madeira Serrada NÃO informado Corretamente !");
                patioEstoqueComboBox.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// DepoisDeGravar, AoCancelar and AoAlterarOuIncluir do no work and return true;
        /// AlteracaoEncerrada is empty.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            if (isInsercao)
            {
            }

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

        #endregion
        #region Metodos e eventos do Grid

        /// <summary>
        /// Runs as a preview, so these keys reach this code before the grid's own handling, and
        /// setting Handled keeps the grid from acting on them. Insert and Delete only act while
        /// itensRomaneioButton is visible.
        /// </summary>
        private void gridListaItensRomaneioDeCargaVarejo_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Key == Key.Insert) && (itensRomaneioButton.Visibility == Visibility.Visible))
            {
                e.Handled = true;

                incluirItemButton_OnClick(sender, null);
            }
            else if ((e.Key == Key.Delete) && (itensRomaneioButton.Visibility == Visibility.Visible))
            {
                e.Handled = true;

                excluirItemButton_Click(null, null);
            }

            // Escape cancels an edit in progress, or with none leaves the list for the date field;
            // the selection is cleared either way.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;

                var celulaAtual = ListaEditavel.CelulaSelecionada(gridListaItensRomaneioDeCargaVarejo);

                if ((celulaAtual != null) && celulaAtual.IsEditing) gridListaItensRomaneioDeCargaVarejo.CancelEdit();
                else dataRomaneioDeCargaVarejoTextBox.Focus();

                gridListaItensRomaneioDeCargaVarejo.SelectedCells.Clear();
            }
            else if (e.Key == Key.PageUp)
            {
                // PageUp on the first row leaves the list for the previous focusable element
                // instead of paging.
                if (ListaEditavel.LinhaSelecionada(gridListaItensRomaneioDeCargaVarejo) == 0)
                {
                    e.Handled = true;

                    gridListaItensRomaneioDeCargaVarejo.Focus();
                    gridListaItensRomaneioDeCargaVarejo.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                    gridListaItensRomaneioDeCargaVarejo.SelectedCells.Clear();
                }
            }
            else if (e.Key == Key.Enter)
            {
                // Enter on the last row leaves the list by clearing the selection and sending
                // simulated End and Tab key presses.
                if (ListaEditavel.LinhaSelecionada(gridListaItensRomaneioDeCargaVarejo) == ListaEditavel.UltimaLinha(gridListaItensRomaneioDeCargaVarejo))
                {
                    e.Handled = true;

                    gridListaItensRomaneioDeCargaVarejo.SelectedCells.Clear();

                    KeyboardSimulator.KeyPress(Forms.Keys.End);

                    KeyboardSimulator.KeyPress(Forms.Keys.Tab);
                }
            }
        }

        /// <summary>
        /// Opens the selection dialog only after the frame's validity check and AntesDeGravar pass.
        /// The success handler calls this method again while the dialog is still inside ShowDialog,
        /// so dialogs nest. The code after ShowDialog then runs once per level as the chain
        /// unwinds, each level using its own pecasGravadas.
        /// </summary>
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (!this.TryFindParent<DetalheBase>().VerificaValidade() || !AntesDeGravar()) return;

            var romaneioAtual = _View.CurrentItem as dalvatec_romaneio_carga_varejo;

            // A list copy of the current pieces is given to the dialog along with the manifest and
            // context.
            var listaPecasMadeiraRomaneioDeCargaVarejo = (_View.CurrentItem as dalvatec_romaneio_carga_varejo).dalvatec_romaneio_carga_varejo_item.ToList();

            var selecaoMadeiraSerrada = new SelecaoMadeiraSerradaRomaneioDeCargaVarejo(Window.GetWindow(this), listaPecasMadeiraRomaneioDeCargaVarejo, romaneioAtual,
                                                                                       Contexto);
            // Becomes true only inside the success handler, so it tells whether this level added
            // and recorded a piece.
            var pecasGravadas = false;

            selecaoMadeiraSerrada.SelecaoSucesso +=
                delegate
                    {
                        if (selecaoMadeiraSerrada.ItemRomaneioDeCargaVarejo != null)
                        {
                            (_View.CurrentItem as dalvatec_romaneio_carga_varejo).dalvatec_romaneio_carga_varejo_item.Add(selecaoMadeiraSerrada.ItemRomaneioDeCargaVarejo);

                            this.TryFindParent<DetalheBase>().GravaRegistro(true);
                            pecasGravadas = true;
                        }

                        selecaoMadeiraSerrada.Close();

                        incluirItemButton_OnClick(null, null);
                    };

            selecaoMadeiraSerrada.ShowDialog();

            atualizaTotaisRomaneio();

            // First needs the owner window to contain a ListaRomaneioDeCargaVarejo; it throws when
            // there is none.
            Window.GetWindow(this).Owner.FindChildren<ListaRomaneioDeCargaVarejo>().First().atualizaTotaisFiltro();

            // Only a manifest that got pieces was saved, and so shows Alterar in place of Gravar.
            if (pecasGravadas)
            {
                this.TryFindParent<DetalheBase>().gravarButton.Visibility = Visibility.Hidden;

                this.TryFindParent<DetalheBase>().alterarButton.Visibility = Visibility.Visible;
            }

            gridListaItensRomaneioDeCargaVarejo.Focus();

            KeyboardSimulator.KeyPress(Forms.Keys.Tab);
        }

        private void gridListaItensRomaneioDeCargaVarejo_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Headers show 1-based positions, so row index 0 shows "1". They are set as each row
            // loads.
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }

        /// <summary>
        /// Enters the piece list. When the list is empty and the frame's Gravar button is visible,
        /// it goes straight to adding a piece; when rows exist it tabs into the grid. Both piece
        /// buttons then get defineEditavel(true).
        /// </summary>
        private void itensRomaneioButton_Click(object sender, RoutedEventArgs e)
        {
            incluirItemButton.IsEnabled = true;

            if ((gridListaItensRomaneioDeCargaVarejo.Items.Count < 1) && (this.TryFindParent<DetalheBase>().gravarButton.Visibility == Visibility.Visible)) incluirItemButton_OnClick(null, null);
            else if (gridListaItensRomaneioDeCargaVarejo.Items.Count > 0)
            {
                KeyboardSimulator.KeyPress(Forms.Keys.Tab);

                gridListaItensRomaneioDeCargaVarejo.Focus();
            }

            incluirItemButton.defineEditavel(true);
            excluirItemButton.defineEditavel(true);
        }

        /// <summary>
        /// Reselects the current cell and sets a tooltip telling how to leave the list: PgUp on the
        /// first row, Enter on the last. With a single row both apply, and the Enter text wins
        /// because it is set last.
        /// </summary>
        private void gridListaItensRomaneioDeCargaVarejo_GotFocus(object sender, RoutedEventArgs e)
        {
            if (ListaEditavel.CelulaSelecionada(gridListaItensRomaneioDeCargaVarejo) != null) ListaEditavel.CelulaSelecionada(gridListaItensRomaneioDeCargaVarejo).IsSelected = true;

            if (gridListaItensRomaneioDeCargaVarejo.SelectedCells.Any() && (gridListaItensRomaneioDeCargaVarejo.CurrentCell.Item is dalvatec_romaneio_carga_varejo_item))
            {
                if (ListaEditavel.LinhaSelecionada(gridListaItensRomaneioDeCargaVarejo) == 0) ListaEditavel.CelulaSelecionada(gridListaItensRomaneioDeCargaVarejo).ToolTip = "Pressione PgUp se quiser sair da Lista de Peças...";
                if (ListaEditavel.LinhaSelecionada(gridListaItensRomaneioDeCargaVarejo) == ListaEditavel.UltimaLinha(gridListaItensRomaneioDeCargaVarejo))
                    ListaEditavel.CelulaSelecionada(gridListaItensRomaneioDeCargaVarejo).ToolTip = "Pressione ENTER se quiser sair da Lista de Peças...";
            }
        }

        private void excluirItemButton_Click(object sender, RoutedEventArgs e)
        {
            // Without a selected cell the user is warned and nothing is removed; a selected cell
            // whose item is not a piece also returns quietly.
            if (!gridListaItensRomaneioDeCargaVarejo.SelectedCells.Any())
            {
                MensagemAlerta.Exibe("Para EXCLUIR é necessário SELECIONAR uma Peça.", CorFundo.Amarelo);
                return;
            }

            var itemExclusao = gridListaItensRomaneioDeCargaVarejo.CurrentCell.Item as dalvatec_romaneio_carga_varejo_item;

            //Confirma exclusao do Item

            if (itemExclusao == null) return;

            // The prompt quotes quantity and wood name, e.g. 12 pieces of a wood called Pinus read
            // "Confirma a exclusão de 12 de Pinus ?".
            if (MessageBoxResult.Yes == MessageBox.Show("Confirma a exclusão de " + itemExclusao.qtde_pecas_carga.ToString() + " de " + itemExclusao.dalvatec_madeira_serrada.nome_madeira_serrada + " ?",
                                                        "Confirmação", MessageBoxButton.YesNo))
            {
                (_View.CurrentItem as dalvatec_romaneio_carga_varejo).dalvatec_romaneio_carga_varejo_item.Remove(itemExclusao);

                // Read from the item confirmed for deletion, which was taken before Remove.
                var codigoRomaneioItem = itemExclusao.codi_romaneio_carga_varejo_item;
                // The stored entity is looked up again by key in the context before DeleteObject
                // marks it for deletion.
                Contexto.dalvatec_romaneio_carga_varejo_item.DeleteObject(Contexto.dalvatec_romaneio_carga_varejo_item.First(p => p.codi_romaneio_carga_varejo_item == codigoRomaneioItem));
                
                atualizaTotaisRomaneio();

                // GravaRegistro and SaveChanges are tried separately, so a failure in one is shown
                // in a message box and the other still runs.
                try
                {
                  this.TryFindParent<DetalheBase>().GravaRegistro(true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show( "Erro no TryFind<DetalheBase> exclusão do Item:" + ex.Message);
                }

                try
                {
                    Contexto.SaveChanges();
                  
                    Window.GetWindow(this).Owner.FindChildren<ListaRomaneioDeCargaVarejo>().First().atualizaTotaisFiltro();

                    // StoreWins reloads the piece set from the database after the save, replacing
                    // local values with stored ones.
                    Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, Contexto.dalvatec_romaneio_carga_varejo_item);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Erro no SaveChanges exclusão do Item:" + ex.Message);
                }
            }

            gridListaItensRomaneioDeCargaVarejo.Focus();

            KeyboardSimulator.KeyPress(Forms.Keys.Tab);
        }

        #endregion

        /// <summary>
        /// Sums pieces and cubic metres over the current manifest's items and writes them into the
        /// header. It shows pieces with no decimals and volume with four, using culture grouping.
        /// Example: items of 10 pcs/0.5 and 5 pcs/0.25 give 15 and 0.7500.
        /// </summary>
        private void atualizaTotaisRomaneio()
        {
            if ((_View.CurrentItem as dalvatec_romaneio_carga_varejo) == null) return;

            var romaneioAtual = _View.CurrentItem as dalvatec_romaneio_carga_varejo;

            // A nullable Sum skips null values and gives 0 for an empty list, so a manifest
            // without pieces totals 0 rather than null.
            var totalPecasRomaneio = romaneioAtual.dalvatec_romaneio_carga_varejo_item.Sum(p => p.qtde_pecas_carga).Value;
            var totalMCubicoRomaneio = romaneioAtual.dalvatec_romaneio_carga_varejo_item.Sum(p => p.metr_cubico_total_peca).Value;

            // SaveChanges runs only when a stored total differs from the new sum; matching totals
            // leave the context unsaved here.
            var gravar = (romaneioAtual.qtde_pecas_total != totalPecasRomaneio) || (romaneioAtual.metr_cubico_total != totalMCubicoRomaneio);

            romaneioAtual.qtde_pecas_total = totalPecasRomaneio;
            romaneioAtual.metr_cubico_total = totalMCubicoRomaneio;

            if (gravar)
            {
                Contexto.SaveChanges();

            }

            totaPecaTextBox.Text = string.Format("{0:n0}", totalPecasRomaneio);
            totalMCubicoTextBox.Text = string.Format("{0:n4}", totalMCubicoRomaneio);
        }

        private void patioEstoquePesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // The yard list opens as a modal popup configured with patioEstoqueComboBox as its
            // return combo and PatioEstoqueMadeiraSerradaItem as the item type.
            var detalhe = new ListaPatioEstoqueMadeiraSerrada
                              {
                                  ListaBaseTela =
                                      {
                                          AbertaComoPopup = true,
                                          ComboBoxRetornoPesquisa = patioEstoqueComboBox,
                                          TipoComboBoxItem = typeof (PatioEstoqueMadeiraSerradaItem)
                                      }
                              };

            new Popup(detalhe, Window.GetWindow(this)).ShowDialog();
        }

        private void patioEstoqueComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Moving focus from the yard combo to any TitaniumButton enters the piece list as if
            // itensRomaneioButton were clicked.
            if (e.NewFocus is TitaniumButton)
                itensRomaneioButton_Click(null, null);
        }

        /// <summary>
        /// Reloads the current manifest by key from the context and wraps it in a one-element
        /// EspelhoRomaneioDeCargaVarejo list. Report table 0 is bound to that list and table 1 to
        /// its piece list before the report is passed to Report.
        /// </summary>
        private void imprimirRomaneioButton_Click(object sender, RoutedEventArgs e)
        {
            var codigoRomaneioAtual = (_View.CurrentItem as dalvatec_romaneio_carga_varejo).codi_romaneio_carga_varejo;

            var romaneioImprimir = Contexto.dalvatec_romaneio_carga_varejo.First(p => p.codi_romaneio_carga_varejo == codigoRomaneioAtual);

            var impressao = new RelatorioBase("Romaneio de Carga", "", new RomaneioDeCargaVarejoEspelho(), false) { FonteDeDadosLocal = true };

            var listaRomaneioDeCargaVarejo = new List<EspelhoRomaneioDeCargaVarejo>
                                        {
                                            new EspelhoRomaneioDeCargaVarejo(Contexto, romaneioImprimir)
                                        };

            impressao.ClasseRelatorio.Database.Tables[0].SetDataSource(listaRomaneioDeCargaVarejo);
            impressao.ClasseRelatorio.Database.Tables[1].SetDataSource(listaRomaneioDeCargaVarejo[0].EspelhoRomaneioDeCargaVarejoItemLista);

            new Report(impressao);
        }
    }
}
