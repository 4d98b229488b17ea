/*
 * Runs the form and item grid for one log-sawing record, inside the DetalheBase frame that calls
 * its IDetalheGrid hooks. The constructor takes the view that DetalheSerragemToras set. It chooses
 * between item columns bound through the linked log record and columns bound to the item itself,
 * then loads the geometric cubing constant and fills the totals. Items are added through selection
 * dialogs that reopen after each success. Items are deleted after a confirmation, which also
 * releases their log. Each change recalculates the record's count and cubic-meter sums and saves
 * the context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;
using Dalvatec.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Keys = System.Windows.Forms.Keys;

namespace Dalvatec.Movimento.SerragemToras
{
    public partial class GridDetalheSerragemToras : IDetalheGrid
    {
        /// <summary>
        /// The static fields are shared by every open instance of this screen, so opening a second
        /// detail overwrites the context and constant used by the first. The view is per instance,
        /// so each grid keeps the view set by its own constructor.
        /// </summary>
        public static int OrdemCor;
        private BindingListCollectionView View;
        public static DalvatecEntidades Contexto;
        public static decimal ConstanteParaCubicagemGeometrica;

        #region Definição de sistema de permissões

        public Enum PermissaoTela
        {
            get { return Permissoes.Dalvatec_Movimento_Serragem_TorasTL; }
        }

        #endregion Definição de sistema de permissões

        #region Definição de sistema de validação de formulário

        public List<string> ErrosValidacao { get; set; }

        #endregion Definição de sistema de validação de formulário

        /// <summary>
        /// Copies DetalheSerragemToras.View, so it must be called only after that static has been
        /// set.
        /// </summary>
        public GridDetalheSerragemToras(DalvatecEntidades contexto)
        {
            View = DetalheSerragemToras.View;
            Contexto = contexto;
            DataContext = Contexto.dalvatec_serragem_tora;
            // Random.Next(0, 3) excludes its upper bound, so OrdemCor is 0, 1 or 2.
            OrdemCor = new Random().Next(0, 3);

            ErrosValidacao = new List<string>();

            InitializeComponent();

            // This is null when the record is new. With numbering on, the log-number and status
            // columns are then kept. All() on an empty item list is true, so an existing record
            // with no items loses those columns.
            var dalvatecSerragemTora = View.CurrentItem as dalvatec_serragem_tora;

            // Verifica se utiliza numeração de Toras e se possui Itens relacionados pra manter todas as infos na Grid
            if (!ListaSerragemToras.UtilizaNumeracaoDeToras || dalvatecSerragemTora != null && dalvatecSerragemTora.dalvatec_serragem_tora_item.All(p => p.dalvatec_cadastro_tora == null))
            {
                // Remove coluna de número da tora
                gridListaItensSerragemTora.Columns.RemoveAt(0);
                // Remove coluna de status da tora
                gridListaItensSerragemTora.Columns.RemoveAt(6);

                // Adiciona binds
                especieColumn.Binding = new Binding("dalvatec_especie_madeira.nome_especie_madeira");
                // Without numbering, or when no item has a log record, values are read from the
                // item itself instead of through dalvatec_cadastro_tora.
                alturaColumn.Binding = new Binding("altu_tora_metro");
                larguraColumn.Binding = new Binding("larg_tora_metro");
                comprimentoColumn.Binding = new Binding("comp_tora_metro");
                mCubAriColumn.Binding = new Binding("metr_cubico_aritmetico");
                mCubGeoColumn.Binding = new Binding("metr_cubico_geometrico");

                // Altera as larguras
                especieColumn.Width = 380;
            }

            // Coleta o valor que será usado na cubagem geomerica sem pi
            ConstanteParaCubicagemGeometrica = new decimal();
            // Dots are turned into commas before the current-culture parse, so "1.5" becomes
            // "1,5". If the parse fails, TryParse leaves the constant at 0.
            Decimal.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_CONSTANTE_PARA_CUBICAGEM_GEOMETRICA_SEM_USAR_O_PI).Replace(".", ","), out ConstanteParaCubicagemGeometrica);
            // Fills the total boxes for the record that is current when the screen opens.
            atualizaTotaisSerragem();
        }

        #region Definição de Componentes da Tela

        /// <summary>
        /// Exposes the grid's own controls and view to the DetalheBase frame.
        /// </summary>
        public Panel ContainerCampos { get { return camposGrid; } }
        public BindingListCollectionView ViewAtual { get { return View; } }
        public UIElement PrimeiroCampo { get { return dataSerragemToraTextBox; } }

        #endregion Definição de Componentes da Tela

        public void InicializaNovo(object itemPrevio)
        {
            // Usado para inseriro os campos do grid na inserção, pra não afetar as default values do banco.
            var dalvatecSerragemTora = (dalvatec_serragem_tora) View.AddNew();

            dalvatecSerragemTora.data_serragem_tora = DateTime.Today;

            // Pega o registro mais recente pra repetir a combo default
            if (itemPrevio == null)
                itemPrevio = Contexto.dalvatec_serragem_tora.OrderByDescending(p => p.codi_serragem_tora).FirstOrDefault();

            if (itemPrevio != null)
            {
                var itemAntigo = itemPrevio as dalvatec_serragem_tora;

                serrariaProducaoComboBox.SelectedValue = itemAntigo.codi_serraria_producao;
                turnoComboBox.SelectedValue     = itemAntigo.codi_turno_producao;
            }

            // Each call attaches one more handler. Every handler puts focus on the date box each
            // time that box's visibility changes.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        public bool AntesDeGravar()
        {
            // Dates after today or before 2014 are refused, as is text that is not a valid
            // date.
            if (!DateTime.TryParse(dataSerragemToraTextBox.Text, out var dataSerragem) || dataSerragem > DateTime.Today || dataSerragem.Year < 2014)
            {
                MensagemAlerta.Exibe("Data do Serragem RECUSADA !", CorFundo.Vermelho);
                dataSerragemToraTextBox.Focus();
                return false;
            }

            // Only the serraria is required here, and the shift combo is not checked. Returning
            // false keeps the record from being written and puts focus on the field that failed.
            if (serrariaProducaoComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe("Opa! Serraria NÃO informada Corretamente !", CorFundo.Vermelho);
                serrariaProducaoComboBox.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true whether or not the save was an insertion.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            if (isInsercao)
            {
            }

            return true;
        }

        /// <summary>
        /// AoCancelar and AoAlterarOuIncluir return true in every case.
        /// </summary>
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

        private void serrariaProducaoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the serraria list as a modal popup. It writes the chosen entry into
            // serrariaProducaoComboBox as a SerrariaProducaoItem.
            var dlg = new Dalvatec.Cadastro.SerrariasProducao.ListaSerrariasProducao
                      {
                          ListaBaseTela =
                          {
                              AbertaComoPopup        = true,
                              ComboBoxRetornoPesquisa = serrariaProducaoComboBox,
                              TipoComboBoxItem       = typeof(SerrariaProducaoItem)
                          }
                      };

            new Popup(dlg, Window.GetWindow(this)).ShowDialog();

            // Only while a new record is being added are the combo's items rebuilt from a fresh
            // SerrariaProducaoItem list.
            if (View.IsAddingNew)
                serrariaProducaoComboBox.ItemsSource = new SerrariaProducaoItem().ListaItens;
        }

        #region Custon BindingList

        /// <summary>
        /// Insert and Delete act only while itensCargaButton is visible. Escape, PageUp and Enter
        /// are checked in a separate chain, so they work whether or not that button is shown.
        /// </summary>
        private void gridListaItensSerragemTora_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Insert && itensCargaButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                incluirItemButton_OnClick(sender,null);
            }
            else if (e.Key == Key.Delete && itensCargaButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                excluirItemButton_Click(null,null);
            }

            if (e.Key == Key.Escape)
            {
                // Escape first cancels an open cell edit. If no cell is being edited, focus goes
                // back to the date box. In both cases the cell selection is cleared.
                e.Handled = true;
                var celula = ListaEditavel.CelulaSelecionada(gridListaItensSerragemTora);
                if (celula != null && celula.IsEditing)
                    gridListaItensSerragemTora.CancelEdit();
                else
                    dataSerragemToraTextBox.Focus();

                gridListaItensSerragemTora.SelectedCells.Clear();
            }
            else if (e.Key == Key.PageUp)
            {
                // For the first row, go back to previous control
                if (ListaEditavel.LinhaSelecionada(gridListaItensSerragemTora) == 0)
                {
                    e.Handled = true;
                    gridListaItensSerragemTora.Focus();
                    gridListaItensSerragemTora.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                    gridListaItensSerragemTora.SelectedCells.Clear();
                }
            }
            else if (e.Key == Key.Enter)
            {
                // Enter on the last row sends End and then Tab as simulated key presses, so focus
                // leaves the grid. On any other row Enter is left to the grid.
                if (ListaEditavel.LinhaSelecionada(gridListaItensSerragemTora) == ListaEditavel.UltimaLinha(gridListaItensSerragemTora))
                {
                    e.Handled = true;
                    gridListaItensSerragemTora.SelectedCells.Clear();
                    // Agora o Enter/Next handler vai pular pro próximo componente
                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(Keys.End);
                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(Keys.Tab);
                }
            }
        }

        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Nothing is added unless DetalheBase reports its fields as valid.
            bool camposValidos = TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade();
            if (!camposValidos) return;

            var serragemAtual = View.CurrentItem as dalvatec_serragem_tora;
            // ToList hands the dialog a snapshot of the items as they were before this pick.
            var listaItensTora = serragemAtual.dalvatec_serragem_tora_item.ToList();

            if (ListaSerragemToras.UtilizaNumeracaoDeToras)
            {
                //# BLOCO TORAS COM NUMERAÇÃO
                var selecaoToraNumerada = new SelecaoToraSerragem(Window.GetWindow(this), listaItensTora, serragemAtual, Contexto);

                // On each success, the handler saves and then calls this method again, which opens
                // another dialog. The loop ends when a dialog closes without a success. Every
                // nested call then runs the totals, save and button steps below as it returns.
                selecaoToraNumerada.SelecaoSucesso += (o, args) =>
                {
                    // A pick with no linked log record is not added, but the dialog still reopens.
                    if (selecaoToraNumerada.ItemSerragemTora.dalvatec_cadastro_tora != null)
                    {
                        serragemAtual.dalvatec_serragem_tora_item.Add(selecaoToraNumerada.ItemSerragemTora);
                        TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);

                        // Faz o vínculo da Serragem de tora no cadastro de toras
                        if (serragemAtual.dalvatec_serragem_tora_item.Count() == 1)
                        {
                            serragemAtual.dalvatec_serragem_tora_item.First().dalvatec_cadastro_tora.codi_serragem_tora = serragemAtual.codi_serragem_tora;
                            Contexto.SaveChanges();
                        }
                    }
                    // Recursividade, chama o mesmo método pra sempre abrir outro popup quando incluir
                    incluirItemButton_OnClick(null, null);
                };
                selecaoToraNumerada.ShowDialog();
            }
            else
            {
                //# BLOCO TORAS SEM NUMERAÇÃO
                var selecaoToraSemNumero = new SelecaoToraSemNumeroSerragem(Window.GetWindow(this), listaItensTora);

                selecaoToraSemNumero.SelecaoSucesso += (o, args) =>
                {
                    serragemAtual.dalvatec_serragem_tora_item.Add(selecaoToraSemNumero.ItemSerragemTora);

                    TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);

                    // Recursividade, chama o mesmo método pra sempre abrir outro popup quando incluir
                    incluirItemButton_OnClick(null, null);
                };
                selecaoToraSemNumero.ShowDialog();
            }

            // Recalcula a totalização da grid
            atualizaTotaisSerragem();

            // Da save em todas as modificações
            Contexto.SaveChanges();

            // Atualiza os totais de serragem na listagem de serragens
            TreeHelper.FindChildren<ListaSerragemToras>(Window.GetWindow(this).Owner).First().atualizaTotaisFiltro();

            // After the items change, the record is left in view mode: Save is hidden, and Edit is
            // shown and focused.
            TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Hidden;
            TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Visible;
            TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Focus();
        }

        private void gridListaItensSerragemTora_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are 1-based, so index 0 shows "1". Invariant culture keeps the digits
            // the same in any locale.
            e.Row.Header = (e.Row.GetIndex() + 1).ToString(CultureInfo.InvariantCulture);
        }

        private void itensCargaButton_Click(object sender, RoutedEventArgs e)
        {
            // On an empty grid while Save is visible, it starts adding items. On a non-empty grid,
            // it sends Tab and then focuses the grid. On an empty grid with Save hidden, it does
            // nothing.
            if (gridListaItensSerragemTora.Items.Count < 1 && TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility == Visibility.Visible)
                incluirItemButton_OnClick(null, null);
            else if (gridListaItensSerragemTora.Items.Count > 0)
            {
                // Ao clicar em Itens de Carga, clica tambem no Next para que o foco va ao primeiro item da Grid
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(Keys.Tab);
                gridListaItensSerragemTora.Focus();
            }
        }

        private void gridListaItensSerragemTora_GotFocus(object sender, RoutedEventArgs e)
        {
            // Reselects the current cell. On row 0 the tooltip hints at PgUp, and on the last row
            // at Enter. In a one-row grid both apply and the Enter hint is written last.
            if (ListaEditavel.CelulaSelecionada(gridListaItensSerragemTora) != null) ListaEditavel.CelulaSelecionada(gridListaItensSerragemTora).IsSelected = true;
            if (gridListaItensSerragemTora.SelectedCells.Any() && gridListaItensSerragemTora.CurrentCell.Item is dalvatec_serragem_tora_item)
            {
                if (ListaEditavel.LinhaSelecionada(gridListaItensSerragemTora) == 0)
                    ListaEditavel.CelulaSelecionada(gridListaItensSerragemTora).ToolTip = "Pressione PgUp se quiser sair da Lista de Toras...";

                if (ListaEditavel.LinhaSelecionada(gridListaItensSerragemTora) == ListaEditavel.UltimaLinha(gridListaItensSerragemTora))
                    ListaEditavel.CelulaSelecionada(gridListaItensSerragemTora).ToolTip = "Pressione ENTER se quiser sair da Lista de Toras...";
            }
        }

        private void excluirItemButton_Click(object sender, RoutedEventArgs e)
        {
            // Without a current item, only a warning is shown and nothing is deleted.
            if (gridListaItensSerragemTora.CurrentItem == null)
            {
                MensagemAlerta.Exibe("Para EXCLUIR é necessário SELECIONAR uma Tora.", CorFundo.Amarelo);
                return;
            }

            var itemListaSerragem = gridListaItensSerragemTora.CurrentItem as dalvatec_serragem_tora_item;

            // Por causa de um bug do EF deve ser utilizado o cod tora pra conseguir fazer a referência a tora deletada e
            // Colocar o status da tora pra "P" novamente
            int codigoTora = 0;

            // This instance is replaced only when the context holds a log whose codi_tora equals
            // codigoTora. codigoTora stays 0 for items without a linked log record.
            var torinha = new dalvatec_cadastro_tora();
            if (itemListaSerragem.dalvatec_cadastro_tora != null)
            {
                codigoTora = (gridListaItensSerragemTora.CurrentCell.Item as dalvatec_serragem_tora_item).dalvatec_cadastro_tora.codi_tora;
            }
            if (Contexto.dalvatec_cadastro_tora.Any(p => p.codi_tora == codigoTora))
                torinha = Contexto.dalvatec_cadastro_tora.First(p => p.codi_tora == codigoTora);

            // Nothing is removed unless the user answers Yes. Focus returns to the grid in either
            // case.
            if (MessageBoxResult.Yes == MessageBox.Show("Confirma a exclusão da Tora Selecionada ?", "Confirmação", MessageBoxButton.YesNo))
            {
                (View.CurrentItem as dalvatec_serragem_tora).dalvatec_serragem_tora_item.Remove(itemListaSerragem);

                // Removing the item from the parent's collection and also calling DeleteObject
                // marks it for deletion in the context.
                Contexto.dalvatec_serragem_tora_item.DeleteObject(itemListaSerragem);

                if (torinha != null)
                {
                    // Gives the released log status "P" again and clears its sawing link and its
                    // write-off date.
                    torinha.stat_tora = "P";
                    torinha.codi_serragem_tora = null;
                    torinha.data_baixa_tora = null;
                }

                // Recalcula a totalização da grid
                atualizaTotaisSerragem();

                // Da save em todas as modificações
                try
                {
                    // Each save has its own try, so a failure in GravaRegistro still lets
                    // SaveChanges run. Errors are shown in a message box and not rethrown.
                    TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + ex.Message);

                }
                try
                {
                    Contexto.SaveChanges();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Erro no SaveChanges exclusão do Item:" + ex.Message);

                }
            }
            gridListaItensSerragemTora.Focus();
        }

        #endregion Custon BindingList

        /// <summary>
        /// Does nothing when no record is current. Otherwise it writes the item count and both
        /// cubic-meter sums into the record and into the total boxes.
        /// </summary>
        private void atualizaTotaisSerragem()
        {
            if (!(View.CurrentItem is dalvatec_serragem_tora dalvatecToraAtual)) return;

            // Faz a contagem dos itens inclusos na Serragem
            int qtdeTorasBind = dalvatecToraAtual.dalvatec_serragem_tora_item.Count();

            decimal totalMCubAritBind = 0;
            decimal totalMCubGeomBind = 0;

            foreach (var i in dalvatecToraAtual.dalvatec_serragem_tora_item.ToList())
            {
                // A log's volume comes from its log record only when numbering is on and the item
                // has one. Otherwise the item's own fields are used. For example, items of 0.5 and
                // 0.25 arithmetic m³ give 0.75.
                if (ListaSerragemToras.UtilizaNumeracaoDeToras && i.dalvatec_cadastro_tora != null)
                {
                    totalMCubAritBind += i.dalvatec_cadastro_tora.metr_cubico_aritmetico;
                    totalMCubGeomBind += i.dalvatec_cadastro_tora.metr_cubico_geometrico;
                }
                else
                {
                    totalMCubAritBind += i.metr_cubico_aritmetico;
                    totalMCubGeomBind += i.metr_cubico_geometrico;
                }
            }

            dalvatecToraAtual.qtde_tora_serragem = qtdeTorasBind;
            dalvatecToraAtual.metr_cubico_aritmetico_serragem = totalMCubAritBind;
            dalvatecToraAtual.metr_cubico_geometrico_serragem = totalMCubGeomBind;

            // n0 shows the count with no decimals. n4 shows the volumes with four decimals in the
            // current culture, so 0.75 appears as 0.7500 with the local separator.
            totalToraTextBox.Text = $"{qtdeTorasBind:n0}";
            totalMCubAritTextBox.Text = $"{totalMCubAritBind:n4}";
            totalMCubGeomTextBox.Text = $"{totalMCubGeomBind:n4}";
        }

        private void turnoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // Works like the serraria search. It fills turnoComboBox with a TurnoProducaoItem, but
            // the combo's items are not rebuilt afterward.
            var dlg = new Dalvatec.Cadastro.TurnosProducao.ListaTurnosProducao
                      {
                          ListaBaseTela =
                          { AbertaComoPopup = true, ComboBoxRetornoPesquisa = turnoComboBox, TipoComboBoxItem = typeof(TurnoProducaoItem) }
                      };

            new Popup(dlg, Window.GetWindow(this)).ShowDialog();
        }

        private void turnoComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Leaving the shift combo for a TitaniumButton acts like a click on itensCargaButton.
            // The next step is then adding items or entering the grid.
            if (e.NewFocus is TitaniumButton) itensCargaButton_Click(null, null);
        }
    }
}
