/*
 * Lists the logged-in company's weighing tickets in a searchable grid, and runs the detail, report
 * and delete actions from that grid. The constructor dims the owner window and creates one entity
 * context, Contexto, which the detail popups and the delete both use. Closing the window restores
 * the owner's look. Typing in the search box sets AplicaFiltro on the current view, which matches
 * either an exact ticket number or text in the load origin. Keyboard shortcuts and grid keys call
 * the same button handlers as the buttons, and a delete reloads the list from the database and
 * builds a new view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Frota.Movimento.Pesagem.Relatorios;
using Titanium.Controles;
using Titanium.Utilitarios;


namespace Frota.Movimento.Pesagem
{
    public partial class SelecaoPesagem
    {
        /// <summary>
        /// Holds the owner's original background so Window_OnClosing can put it back after the
        /// constructor paints it black.
        /// </summary>
        private readonly Brush TelaFundo;
        public object ItemSelecionado { get; set; }
        public ICollectionView View;

        /// <summary>
        /// One context lives as long as the window, so the DetalhePesagem popups and
        /// excluirButton_OnClick all work on the same tracked set of entities.
        /// </summary>
        private FrotaEntidades Contexto;

        public SelecaoPesagem(Window owner)
        {
            InitializeComponent();

            // While another window is on top, this one fades to 0.3 opacity; Activated restores
            // full opacity but leaves the black mask in place.
            Deactivated += (o, args) =>
                {
                    OpacityMask = Brushes.Black;
                    Opacity     = 0.3;
                };
            Activated += (o, args) => {Opacity = 1;};

            Owner = owner;

            if (Owner != null)
            {
                Owner.Opacity = 0.3;

                // The background must be saved before the next lines replace it with black, or the
                // original would be lost for the restore on closing.
                TelaFundo = owner.Background;

                Window ownerAtual = Owner;
                Window ownerAtual1 = Owner;
                Brush background = ownerAtual1.Background = Brushes.Black;

                ownerAtual.OpacityMask = background;
            }

            Contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota);
            
            // The view is built over an in-memory list of the logged-in company's weighings, so
            // Filter works on it; the grid shows it from the start, unfiltered until the first
            // keystroke.
            View = CollectionViewSource.GetDefaultView(Contexto.frota_pesagem.Where(p => p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa).ToList());

       
            // Each column binds to a frota_pesagem property by name. A misspelled or renamed
            // property gives an empty column at run time, not a build error.
            var listaColunas = new List<DataGridColumn>{
                new ColunaTexto("Nº Ticket",      new Binding("codi_pesagem"), 0.15, AlinhamentoColuna.Centralizado),
                new ColunaTexto("Entrada",        new Binding("data_hora_entrada"), 0.25, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Saída",          new Binding("data_hora_saida"), 0.25, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Operação",  new Binding("desc_operacao"), 0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Origem",   new Binding("orig_carga"), 0.4, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Destino",      new Binding("dest_carga"), 0.4, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Tipo da Carga/Produto",  new Binding("desc_produto"), 0.3, AlinhamentoColuna.Esquerda)
                
            };

            foreach (DataGridColumn col in listaColunas)
                DatagridPesquisa.Columns.Add(col);

            DatagridPesquisa.DataContext = View;
        }

        /// <summary>
        /// Runs in the preview phase, so the shortcuts fire before the focused control sees the
        /// key. The four checks are independent, and each one marks its key as handled.
        /// </summary>
        private void Window_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            if (e.Key == Key.F10)
            {
                e.Handled = true;
                TextoPesquisaTextBox.Focus();
            }
            if (e.Key == Key.P && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                // ... Control+P is pressed. mostra relatorio
                e.Handled = true;
                relatorioButton_OnClick(null, null);
            }
            if (e.Key == Key.Insert)
            {
                e.Handled = true;
                incluirButton_OnClick(null, null);
            }

        }

        private void DatagridPesquisa_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
                  visualizarButton_OnClick(null, null);
        }

        /// <summary>
        /// Delete and Return act on the selected row, the same as the delete and view buttons.
        /// </summary>
        private void DatagridPesquisa_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                excluirButton_OnClick(null, null);
                e.Handled = true;
            }
            if (e.Key == Key.Return)
            {
                visualizarButton_OnClick(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_OnClosing(object sender, CancelEventArgs e)
        {
            if (Owner != null)
            {
                Owner.Opacity = 1;
                Owner.Background = TelaFundo;
                Owner.OpacityMask = null;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            TextoPesquisaTextBox.Focus();
        }

        private void TextBoxTextoPesquisa_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            View.Filter = AplicaFiltro;

            // The grid is set to the view again here, since a delete replaces View with a new one.
            DatagridPesquisa.ItemsSource = View;
        }

        /// <summary>
        /// Runs once per item each time the view refreshes, and setting Filter causes that refresh.
        /// Empty search text lets every item through.
        /// </summary>
        private bool AplicaFiltro(object o)
        {
            if (String.IsNullOrEmpty(TextoPesquisaTextBox.Text))
                return true;
             
            var item = o as frota_pesagem;
            var codigo = 0;
            
            // Numeric text matches the ticket number exactly: "42" keeps ticket 42 but not 142 or
            // 420.
            if (int.TryParse(TextoPesquisaTextBox.Text, out codigo))   
                return item.codi_pesagem==codigo;
            else
            {
                // Any other text is searched in the origin only. Contains is ordinal and
                // case-sensitive, so the typed case must match the stored case.
                var conteudoDigitado = TrataString.RemoveAcentos(TextoPesquisaTextBox.Text);
                var conteudoGrade = TrataString.RemoveAcentos(item.orig_carga);
                return conteudoGrade.Contains(conteudoDigitado);
            }
        }

        private void TextoPesquisaTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Return or Down moves the selection and focus from the search box to the first grid
            // row.
            if (e.Key == Key.Return || e.Key == Key.Down)
            {
                // On an empty grid Items[0] throws, and a first row without a generated container
                // leaves row null, so MoveFocus throws. In either case the catch returns focus to
                // the search box with its text selected.
                try
                {
                    var row = new DataGridRow();
                    row = (DataGridRow)DatagridPesquisa.ItemContainerGenerator.ContainerFromIndex(0);
                    var mycell = DatagridPesquisa.Items[0];
                    DatagridPesquisa.SelectedItem = mycell;
                    DatagridPesquisa.ScrollIntoView(mycell);
                    row.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }
                catch (Exception)
                {
                    TextoPesquisaTextBox.Focus();
                    TextoPesquisaTextBox.SelectAll();
                }
                e.Handled = true;
            }
        }


        private void incluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Passing null instead of a grid entity is the only difference from
            // visualizarButton_OnClick, which passes the selected row.
            var detalhePesagem = new DetalhePesagem(Contexto, null);

            var janela =  new Popup(detalhePesagem, Window.GetWindow(this));
            // While the popup is behind another window it fades to 0.6; when it becomes active
            // again, focus returns to this window's search box.
            janela.Deactivated += (o, args) =>
                {
                    janela.OpacityMask = Brushes.Black;
                    janela.Opacity     = 0.6;
                };
            janela.Activated += (o, args) =>
                {
                    janela.Opacity = 1;
                    TextoPesquisaTextBox.Focus();
                };
            janela.ShowDialog();
        }

        private void visualizarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Exactly one selected row is required; zero or several rows show an alert addressed
            // to the logged-in user and stop.
            if (DatagridPesquisa.SelectedItems.Count == 0)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", é necessário selecionar um item da grade para edição.");
                return;
            }
            if (DatagridPesquisa.SelectedItems.Count > 1)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", é necessário selecionar apenas um item da grade para edição.");
                return;
            }

            var detalhePesagem = new DetalhePesagem(Contexto, DatagridPesquisa.SelectedItem as frota_pesagem);

            var popout = new Popup(detalhePesagem, Window.GetWindow(this));
            popout.ShowDialog();
        }

        private void relatorioButton_OnClick(object sender, RoutedEventArgs e)
        {
            var relatorioWindow = new RelatorioWindow
            {
                Owner = this
            };

            relatorioWindow.ShowDialog();
        }
        
        private void excluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            // With nothing selected the delete ends without a message. The selected index is kept
            // so the cursor can go back to the same position after the reload.
            if (DatagridPesquisa.SelectedItem == null) return;
            var indexAnterior = DatagridPesquisa.SelectedIndex;
            if (DatagridPesquisa.SelectedItems.Count > 1)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", não é possível selecionar mais de um item da grade em uma operação de exclusão.");
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("a Pesagem selecionada "))
                return;

            // The row at the saved index is selected again and scrolled into view before the
            // delete, so the SelectedItem cast below refers to that row.
            DatagridPesquisa.Focus();
            var row = (DataGridRow)DatagridPesquisa.ItemContainerGenerator.ContainerFromIndex(indexAnterior);
            var mycell = DatagridPesquisa.Items[indexAnterior];
            DatagridPesquisa.SelectedItem = mycell;
            DatagridPesquisa.ScrollIntoView(mycell);
            // A row virtualized off-screen has no container yet, so the focus move is skipped.
            row?.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                
            try
            {
                // A failed delete or save only shows a message; the refresh and reload below run
                // in both cases.
                Contexto.frota_pesagem.DeleteObject((frota_pesagem)DatagridPesquisa.SelectedItem);
                Contexto.SaveChanges();
            }
            catch (Exception ex)
            {
                ExcecaoValrazo.mostrarMensagem("Não foi possível excluir o registro.", null, ex);
            }

            // StoreWins reloads the tracked pesagem entities from the database, so the context
            // matches what was actually saved whether or not SaveChanges succeeded.
            Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, Contexto.frota_pesagem);
            // After a delete the list comes from a query limited to the logged-in company, as in
            // the constructor, and ordered newest ticket first.
            View = CollectionViewSource.GetDefaultView(Contexto.frota_pesagem.Where(p => p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa).OrderByDescending(p => p.codi_pesagem).ToList());

            DatagridPesquisa.ItemsSource = View;
            DatagridPesquisa.UpdateLayout();
            // Clearing the search text raises TextChanged, which sets the filter on the new view;
            // with empty text every row passes.
            TextoPesquisaTextBox.Text = "";
            // Focus moves to whatever row is now at the old index. Deleting the last of five rows
            // (index 4) leaves four, so Items[4] throws and the catch focuses the search box
            // instead.
            try
            {
                row = (DataGridRow)DatagridPesquisa.ItemContainerGenerator.ContainerFromIndex(indexAnterior);
                mycell = DatagridPesquisa.Items[indexAnterior];
                DatagridPesquisa.ScrollIntoView(mycell);
                row.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
            catch (Exception)
            {
                TextoPesquisaTextBox.Focus();
                TextoPesquisaTextBox.SelectAll();
            }
        }
    }
}
