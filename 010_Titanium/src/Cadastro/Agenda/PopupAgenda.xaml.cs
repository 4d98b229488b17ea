/*
 * Shows a modal contact picker over its owner window. It loads every geral_contato row, sorted by
 * nome_contato, from one TitaniumEntidades context kept for the window's life, and lists them in a
 * grid that the search box filters as the user types. From the grid the user can pick a contact
 * into ItemSelecionado, open detail editors that receive the same context, delete a contact,
 * export all contacts to a vCard file, or open the report and group windows. Insert and delete
 * re-query the context and build a new collection view, which then replaces the grid's
 * ItemsSource. The owner is dimmed on open and restored while this window closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Titanium.Controles;
using Titanium.Utilitarios;
using MensagemAlerta = Titanium.Controles.MensagemAlerta;

namespace Titanium.Cadastro.Agenda
{
    public partial class PopupAgenda
    {
        /// <summary>
        /// Default view over a freshly queried sorted list. Insert and delete replace it with a new
        /// view, and each new view starts without a filter until Filter is assigned again.
        /// </summary>
        public ICollectionView View;
        public object ItemSelecionado { get; set; }

        /// <summary>
        /// The owner's original Background, saved by the constructor and put back in
        /// PopupAgenda_OnClosing.
        /// </summary>
        private Brush TelaFundo;
        /// <summary>
        /// One context is used for loading, deleting and exporting, and it is handed to each
        /// DetalheAgenda editor, so all of them query and save through the same instance.
        /// </summary>
        private TitaniumEntidades Contexto;

        public PopupAgenda(Window owner)
        {
            InitializeComponent();

            // While another window is active this popup fades to 0.3 opacity, and Activated sets
            // it back to 1.
            this.Deactivated += (o, args) =>
            {
                OpacityMask = Brushes.Black;
                Opacity = 0.3;
            };

            this.Activated += (o, args) =>
            {
                Opacity = 1;
            };

            Owner = owner;
            // Dims the owner and swaps its background for a black brush, keeping the old
            // background in TelaFundo so closing can restore it. With a null owner nothing is
            // changed here, and the closing handler skips the restore too.
            if (Owner != null)
            {
                Owner.Opacity = 0.3;
                TelaFundo = owner.Background;
                Window proprietario = Owner;
                Owner.OpacityMask = Brushes.Black;
                proprietario.Background = Owner.OpacityMask;
            }

            Contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);
            // The view wraps its own list instance, separate from the list given to the grid's
            // DataContext below. The grid's ItemsSource becomes this view when the search text
            // changes or after an insert or delete.
            View = CollectionViewSource.GetDefaultView(Contexto.geral_contato.OrderBy(p => p.nome_contato).ToList());

            // The Grupo column shows the group name and takes its background from hexa_cor_grupo
            // through ConversorGrupoCor.
            List<DataGridColumn> colunas = new List<DataGridColumn>()
            {
                new ColunaTexto("Nome", new Binding("nome_contato"), 0.4, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Telefone 1", new Binding("fone_primario"), 0.15, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Telefone 2", new Binding("fone_secundario"), 0.15, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Celular", new Binding("fone_celular"), 0.15, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("e-mail", new Binding("mail_contato"), 0.3, AlinhamentoColuna.ESQUERDA),
                new ColunaComposta("Grupo", "geral_contato_grupo.nome_contato_grupo", 0.2, AlinhamentoColuna.DIREITA)
                {
                    BindingTexto = new Binding("geral_contato_grupo.nome_contato_grupo"),
                    BindingFundo = new Binding("geral_contato_grupo.hexa_cor_grupo")
                    { Converter = new ConversorGrupoCor() }
                }
            };

            foreach (DataGridColumn coluna in colunas)
                DatagridPesquisa.Columns.Add(coluna);

            DatagridPesquisa.DataContext = Contexto.geral_contato.OrderBy(p => p.nome_contato).ToList();

        }

        private void PopupAgenda_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            // Modifiers are tested with a mask, so a shortcut also fires when Shift or Alt is held
            // along with Ctrl; for example, Ctrl+Shift+L still focuses the search box.
            if (e.Key == Key.L && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                e.Handled = true;
                TextoPesquisaTextBox.Focus();
            }
            else if (e.Key == Key.P && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                e.Handled = true;
                relatorioButton_OnClick(null, null);
            }
            else if (e.Key == Key.G && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                e.Handled = true;
                GruposButton_OnClick(null, null);
            }
            else if (e.Key == Key.E && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                e.Handled = true;
                ExportarButton_OnClick(null, null);
            }
            else if (e.Key == Key.Insert)
            {
                e.Handled = true;
                incluirButton_OnClick(null, null);
            }
        }

        private void DatagridPesquisa_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            visualizarButton_OnClick(null, null);
        }

        private void DatagridPesquisa_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Marking Delete and Return as handled keeps the DataGrid from its own handling of
            // these keys, such as moving to the next row on Enter.
            if (e.Key == Key.Delete)
            {
                excluirButton_OnClick(null, null);
                e.Handled = true;
            }
            else if (e.Key == Key.Return)
            {
                visualizarButton_OnClick(null, null);
                e.Handled = true;
            }
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // ItemSelecionado is set only here, so it stays null when the popup is closed by
            // cancel, Escape or the close button.
            if (DatagridPesquisa.SelectedItem == null)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, é necessário selecionar um item da lista.",
                    CorFundo.CINZA, 0);
                TextoPesquisaTextBox.Focus();
                return;
            }

            ItemSelecionado = DatagridPesquisa.SelectedItem;
            Close();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void PopupAgenda_OnClosing(object sender, CancelEventArgs e)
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
            // The filter is reassigned on every keystroke because an insert or delete may have
            // replaced the view. Assigning Filter makes the view run AplicaFiltro again over every
            // item.
            View.Filter = AplicaFiltro;
            DatagridPesquisa.ItemsSource = View;
        }

        /// <summary>
        /// The search text and every field are upper-cased before comparing, so matching ignores
        /// case. For example, "ana" becomes "ANA", which matches a stored "Ana Silva".
        /// </summary>
        private bool AplicaFiltro(object o)
        {
            var texto = TextoPesquisaTextBox.Text.Trim().ToUpper();
            // Empty or all-space search text lets every contact through.
            if (texto.Length == 0)
                return true;
            var lista = (geral_contato)o;
            // A contact matches when the text occurs anywhere in any of these fields, including
            // the group name. Null fields are skipped.
            return
                (lista.nome_contato.ToUpper().Contains(texto)) ||
                (lista.fone_primario != null && lista.fone_primario.ToUpper().Contains(texto)) ||
                (lista.fone_secundario != null && lista.fone_secundario.ToUpper().Contains(texto)) ||
                (lista.nome_pessoa_contato != null && lista.nome_pessoa_contato.ToUpper().Contains(texto)) ||
                (lista.obse_contato != null && lista.obse_contato.ToUpper().Contains(texto)) ||
                (lista.fone_celular != null && lista.fone_celular.ToUpper().Contains(texto)) ||
                (lista.mail_contato != null && lista.mail_contato.ToUpper().Contains(texto)) ||
                (lista.geral_contato_grupo != null && lista.geral_contato_grupo.nome_contato_grupo.ToUpper().Contains(texto));
        }

        private void TextoPesquisaTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter or Down moves from the search box into the first grid row.
            if (e.Key == Key.Return || e.Key == Key.Down)
            {
                try
                {
                    var row1 = new DataGridRow();
                    row1 = (DataGridRow)DatagridPesquisa.ItemContainerGenerator.ContainerFromIndex(0);
                    // When filtering leaves no rows, Items[0] throws. A row that has not been
                    // generated leaves row1 null, so MoveFocus throws. Both cases land in the
                    // catch, which keeps focus in the search box with its text selected.
                    var item = DatagridPesquisa.Items[0];
                    DatagridPesquisa.SelectedItem = item;
                    DatagridPesquisa.ScrollIntoView(item);
                    row1.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));

                }
                catch (Exception)
                {
                    TextoPesquisaTextBox.Focus();
                    TextoPesquisaTextBox.SelectAll();
                }

                // Marking the key as handled stops Enter or Down from also acting on the text box.
                e.Handled = true;

            }
        }

        /// <summary>
        /// Opens a blank detail editor on the shared context. The grid list and filter view are
        /// rebuilt after the editor closes.
        /// </summary>
        private void incluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            var conteudo = new DetalheAgenda(Contexto, null);
            Window janela = new Window
            {
                Content = conteudo,
                WindowStartupLocation = WindowStartupLocation.CenterScreen
            };

            // The editor fades while inactive. When it is reactivated, it returns to full opacity
            // and the popup's search box is given focus.
            janela.Deactivated += (o, args) =>
            {
                janela.OpacityMask = Brushes.Black;
                janela.Opacity = 0.6;
            };

            janela.Activated += (o, args) =>
            {
                janela.Opacity = 1;
                TextoPesquisaTextBox.Focus();
            };

            // ShowDialog blocks until the editor closes, so the re-query below sees whatever the
            // editor saved through the shared context.
            janela.ShowDialog();
            View = CollectionViewSource.GetDefaultView(Contexto.geral_contato.OrderBy(p => p.nome_contato).ToList());
            View.Filter = AplicaFiltro;
            DatagridPesquisa.ItemsSource = View;
        }

        private void visualizarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Editing needs exactly one selected row. Zero or several selected rows only show a
            // message.
            if (DatagridPesquisa.SelectedItems.Count == 0)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, é necessário selecionar um item da grade para edição.",
                    CorFundo.CINZA, 0);
            }
            else if (DatagridPesquisa.SelectedItems.Count > 1)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, é necessário selecionar apenas um item da grade para edição.",
                    CorFundo.CINZA, 0);
            }
            else
            {
                var conteudo = new DetalheAgenda(Contexto, DatagridPesquisa.SelectedItem as geral_contato);
                Window janela = new Window
                {
                    Content = conteudo,
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                };

                janela.ShowDialog();
            }
        }

        private void relatorioButton_OnClick(object sender, RoutedEventArgs e)
        {
            Relatorios.RelatorioWindow janela = new Relatorios.RelatorioWindow
            {
                Owner = this
            };
            janela.ShowDialog();
        }

        private void excluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Without a selection, the Delete key or button does nothing.
            if (DatagridPesquisa.SelectedItem == null)
                return;
            // The index is kept so that, after the list is reloaded, the row now at the same
            // position can be focused.
            var indiceAtual = DatagridPesquisa.SelectedIndex;
            if (DatagridPesquisa.SelectedItems.Count > 1)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, não é possível selecionar mais de um item da grade em uma operação de exclusão.",
                    CorFundo.CINZA, 0);
            }
            else
            {
                if (!MensagemAlerta.ConfirmaExclusao("o Contato selecionado "))
                    return;
                DatagridPesquisa.Focus();
                var row1 = new DataGridRow();
                // ContainerFromIndex returns null when the row has not been generated, for example
                // when it is virtualized off-screen. In that case the focus move below is skipped.
                row1 = (DataGridRow)DatagridPesquisa.ItemContainerGenerator.ContainerFromIndex(indiceAtual);
                var item = DatagridPesquisa.Items[indiceAtual];
                DatagridPesquisa.SelectedItem = item;
                DatagridPesquisa.ScrollIntoView(item);
                row1?.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));

                // A failed delete or save only shows a message, and the reload below still runs.
                try
                {
                    Contexto.geral_contato.DeleteObject((geral_contato)DatagridPesquisa.SelectedItem);
                    Contexto.SaveChanges();
                }
                catch (Exception ex)
                {
                    ExcecaoValrazo.mostrarMensagem("Não foi possível excluir o registro.", null, ex, false);
                }

                // StoreWins reloads the contact entities from the database, overwriting in-memory
                // values with the stored ones.
                Contexto.Refresh(RefreshMode.StoreWins, Contexto.geral_contato);
                View = CollectionViewSource.GetDefaultView(Contexto.geral_contato.OrderBy(p => p.nome_contato).ToList());
                DatagridPesquisa.ItemsSource = View;
                // UpdateLayout generates the row containers now, so ContainerFromIndex below can
                // find the row.
                DatagridPesquisa.UpdateLayout();

                // Clearing the search raises TextChanged, which attaches AplicaFiltro to the new
                // view. If the text was already empty no event fires, but an empty search lets
                // every row through anyway.
                TextoPesquisaTextBox.Text = "";
                try
                {
                    // The old index now holds the next contact. For example, deleting index 3 of
                    // 10 rows focuses the contact that was at index 4. When the last row was
                    // deleted, the index equals Count, Items throws, and focus returns to the
                    // search box.
                    row1 = (DataGridRow)DatagridPesquisa.ItemContainerGenerator.ContainerFromIndex(indiceAtual);
                    item = DatagridPesquisa.Items[indiceAtual];
                    DatagridPesquisa.ScrollIntoView(item);
                    row1.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }
                catch (Exception)
                {
                    TextoPesquisaTextBox.Focus();
                    TextoPesquisaTextBox.SelectAll();
                    return;
                }
            }
        }

        private void GruposButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The group list opens as a 1000 by 600 modal window owned by this popup.
            Window janela = new Window
            {
                Content = new ListaGruposContatos(),
                Width = 1000,
                Height = 600,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                Owner = this
            };
            janela.ShowDialog();
        }

        private void Button_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void ExportarButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The file goes to the user's Personal folder and is named with a 14-digit
                // timestamp running from year to second. StreamWriter creates the file, or
                // overwrites one with the same name.
                string local = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\titanium_contatos" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".vcf";
                StreamWriter arquivo = new StreamWriter(local);
                List<geral_contato> contatos = Contexto.geral_contato.OrderBy(p => p.nome_contato).ToList();
                foreach (geral_contato contato in contatos)
                {
                    // Each contact becomes one vCard 3.0 block. FN is always written, and the
                    // other properties only when their field is neither null nor empty.
                    arquivo.WriteLine("BEGIN:VCARD");
                    arquivo.WriteLine("VERSION:3.0");
                    arquivo.WriteLine("FN:" + contato.nome_contato);
                    if (!String.IsNullOrEmpty(contato.nome_pessoa_contato))
                        arquivo.WriteLine("NICKNAME:" + contato.nome_pessoa_contato);
                    if (!String.IsNullOrEmpty(contato.mail_contato))
                        arquivo.WriteLine("EMAIL;TYPE=INTERNET:" + contato.mail_contato);
                    if (!String.IsNullOrEmpty(contato.obse_contato))
                        arquivo.WriteLine("NOTE:" + contato.obse_contato);
                    if (!String.IsNullOrEmpty(contato.fone_primario))
                        arquivo.WriteLine("TEL;TYPE=MAIN:" + contato.fone_primario);
                    // fone_secundario is exported typed as both work and fax.
                    if (!String.IsNullOrEmpty(contato.fone_secundario))
                        arquivo.WriteLine("TEL;TYPE=WORK;TYPE=FAX:" + contato.fone_secundario);
                    if (!String.IsNullOrEmpty(contato.fone_celular))
                        arquivo.WriteLine("TEL;TYPE=CELL:" + contato.fone_celular);
                    // ADR takes seven semicolon-separated parts: an empty first part, ende_bairro,
                    // ende_contato, city name, state, ende_cep and an empty last part. Without a
                    // sistema_municipio, the city and state parts stay empty so the part count is
                    // kept.
                    var endereco = ";" + contato.ende_bairro;
                    endereco += ";" + contato.ende_contato;
                    endereco += contato.sistema_municipio != null ? (";" + contato.sistema_municipio.nome_municipio + ";" + contato.sistema_municipio.esta_municipio) : ";;";
                    endereco += ";" + contato.ende_cep + ";";
                    // The address is written only when ende_contato has text, even if the other
                    // parts are filled.
                    if (!String.IsNullOrEmpty(contato.ende_contato))
                        arquivo.WriteLine("ADR;TYPE=HOME:" + endereco);
                    if (contato.data_nascimento.HasValue)
                        arquivo.WriteLine("BDAY:" + contato.data_nascimento.Value.ToString("yyyy-MM-dd"));
                    arquivo.WriteLine("END:VCARD");
                }
                // The file is closed before the success message, which shows the full path.
                arquivo.Close();

                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a lista de contatos foi exportada com sucesso para " + local + ".",
                    CorFundo.CINZA, 0);
            }
            catch (Exception ex)
            {
                ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao exportar os contatos", null, ex, false);
            }
        }
    }
}
