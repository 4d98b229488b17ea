/*
 * Lets the logged-in user edit their own user record: photo, background image, menu header and
 * button colors, and password. The constructor points a collection view at the record whose code
 * matches Login.UsuarioRegistrado and loads its stored images. Every handler then works on
 * View.CurrentItem. Image and color changes only alter the tracked entity and the owner window's
 * visuals, and confirm's SaveChanges persists them. Password change and reset save at once. Picked
 * images are copied into an Imagens subfolder of the shared folder when that folder exists.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Ambiente.Usuarios
{
    public partial class MeuPerfil : Window
    {
        /// <summary>
        /// Shared by the XAML bindings and every handler, so its current item decides which user
        /// record the form edits.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// The same context the caller passed in, so entity edits stay tracked there until some
        /// SaveChanges call flushes them.
        /// </summary>
        private readonly TitaniumEntidades Contexto;

        public List<string> ErrosValidacao { get; set; }
        public UIElement PrimeiroCampo => nomeUsuarioTextBox;

        public MeuPerfil(TitaniumEntidades contexto)
        {
            // DataContext is set before InitializeComponent so the bindings find the user set when
            // they are created.
            DataContext = contexto.sistema_usuario;
            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<string>();

            // The cast throws if the default view is not a BindingListCollectionView.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
            // First throws if no row has the logged-in user's code.
            View.MoveCurrentTo(contexto.sistema_usuario.First(p => p.codi_usuario == Login.UsuarioRegistrado.codi_usuario));

            var sistema_usuario = View.CurrentItem as sistema_usuario;

            if (!string.IsNullOrEmpty(sistema_usuario.path_imagem))
            {
                // A missing file or a malformed path falls into the catch, so the window still
                // opens without the photo.
                try
                {
                    var bmi = new BitmapImage();
                    bmi.BeginInit();
                    // OnLoad reads the whole file during EndInit so the file is not held open.
                    // IgnoreImageCache forces a fresh read even when the same path was loaded
                    // earlier, e.g. after File.Copy overwrote it.
                    bmi.CacheOption = BitmapCacheOption.OnLoad;
                    bmi.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                    bmi.UriSource = new Uri(sistema_usuario.path_imagem);
                    bmi.EndInit();
                    imagemFotoUsuario_Image.Source = bmi;
                }
                catch
                {
                    MensagemAlerta.Exibe("Falha ao carregar a Foto do Usuário:\n" + Login.UsuarioRegistrado.path_imagem);
                }
            }

            if (!string.IsNullOrEmpty(sistema_usuario.path_fundo))
            {
                try
                {
                    var bmi = new BitmapImage();
                    bmi.BeginInit();
                    bmi.CacheOption = BitmapCacheOption.OnLoad;
                    bmi.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                    bmi.UriSource = new Uri(sistema_usuario.path_fundo);
                    bmi.EndInit();
                    imagemFundoTela_Imagem.Source = bmi;
                }
                catch
                {
                    MensagemAlerta.Exibe("Falha ao carregar a Tela de Fundo do Usuário:\n" + Login.UsuarioRegistrado.path_fundo, CorFundo.CINZA, 0);
                }
            }
        }

        private void MeuPerfil_OnActivated(object sender, EventArgs e) {
            // Para Forçar Efeito de Carregando Window
            Opacity = 1;
        }

        private void alterarImagemButton_OnClick(object sender, RoutedEventArgs e)
        {
            var arquivo = new Microsoft.Win32.OpenFileDialog();
            arquivo.Multiselect = true;
            arquivo.Title = "Selecione a nova imagem do usuário";
            arquivo.Filter = "Arquivos de Imagem|*.jpg; *.png; *.bmp";
            var arquivosComunsValrazo = Login.PastaArquivosComunsValrazo;

            // Starts the dialog at the stored photo path if that is a directory, otherwise at the
            // shared folder; if neither exists, the dialog's default folder applies.
            var pastaImagem = !string.IsNullOrWhiteSpace((View.CurrentItem as sistema_usuario).path_imagem) ? (View.CurrentItem as sistema_usuario).path_imagem : arquivosComunsValrazo;
            if (Directory.Exists(pastaImagem))
                arquivo.InitialDirectory = pastaImagem;

            var itemAtual = View.CurrentItem as sistema_usuario;
            // Runs only when a file is confirmed; cancelling leaves the entity unchanged.
            arquivo.FileOk += (o, args) =>
            {
                // Without the shared folder, the entity stores the picked file's own path instead
                // of a copy.
                if (Directory.Exists(arquivosComunsValrazo))
                {
                    if (!Directory.Exists(arquivosComunsValrazo + "\\Imagens"))
                        Directory.CreateDirectory(arquivosComunsValrazo + "\\Imagens");

                    // Prefixing a 12-digit yyMMddHHmmss stamp keeps copies apart: picking
                    // C:\Fotos\eu.png gives the stamp followed by eu.png. Only same-named files
                    // picked within the same second collide, and overwrite=true then replaces the
                    // earlier copy.
                    var novoNome = DateTime.Now.ToString("yyMMddHHmmss") + arquivo.FileName.Split('\\').Last();
                    File.Copy(arquivo.FileName, arquivosComunsValrazo + "\\Imagens\\" + novoNome, true);
                    itemAtual.path_imagem = arquivosComunsValrazo + "\\Imagens\\" + novoNome;
                }
                else
                    itemAtual.path_imagem = arquivo.FileName;

                // One bitmap is shown both in the owner window's usuarioImage element and in this
                // form's preview, before anything is saved.
                var bmi = new BitmapImage();
                bmi.BeginInit();
                bmi.CacheOption = BitmapCacheOption.OnLoad;
                bmi.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                bmi.UriSource = new Uri(itemAtual.path_imagem);
                bmi.EndInit();

                (Window.GetWindow(this).Owner.FindName("usuarioImage") as Image).Source = bmi;
                imagemFotoUsuario_Image.Source = bmi;
            };
            // ShowDialog blocks, so FileOk has already updated the entity when this returns.
            arquivo.ShowDialog(Window.GetWindow(this));
        }

        private void AlterarSenhaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as sistema_usuario;

            // Built with the same arguments as in the reset handler, so a password encrypted there
            // decrypts here.
            var decryptor = new ValrazoCrypto(3637, 4515);
            var senhaAtual = decryptor.Descriptografa(itemAtual.senh_usuario);

            var popupSenha = new PopupAlteraSenha(Window.GetWindow(this), senhaAtual);

            // Stores NovaSenha as the popup gives it and saves at once, which also flushes any
            // other pending edits in the shared context, such as image or color changes.
            popupSenha.SelecaoSucesso += (o, args) =>
            {
                itemAtual.senh_usuario = popupSenha.NovaSenha;
                Contexto.SaveChanges();
            };
            popupSenha.ShowDialog();
        }

        private void ReiniciarSenhaButton_OnClick(object sender, RoutedEventArgs e) {
            // Answering anything but Yes returns untouched. Otherwise the stored password becomes
            // the encrypted login and is saved immediately.
            if (System.Windows.MessageBox.Show("Ao confirmar, a senha do usuário se tornará igual a seu login. Deseja reiniciar a senha?", "Confirmação",
                    MessageBoxButton.YesNo) != MessageBoxResult.Yes) return;
            (View.CurrentItem as sistema_usuario).senh_usuario = new ValrazoCrypto(3637, 4515).Criptografa((View.CurrentItem as sistema_usuario).logi_usuario);
            Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", senha reiniciada com sucesso", CorFundo.VERDE);
        }

        private void AlterarFundoButton_OnClick(object sender, RoutedEventArgs e)
        {
            var arquivo = new Microsoft.Win32.OpenFileDialog();
            arquivo.Multiselect = true;
            arquivo.Title = "Selecione a nova imagem de fundo usuário";
            arquivo.Filter = "Arquivos de Imagem|*.jpg; *.png; *.bmp";
            var arquivosComunsValrazo = Login.PastaArquivosComunsValrazo;

            var itemAtual = View.CurrentItem as sistema_usuario;
            var pastaImagem = !string.IsNullOrWhiteSpace(itemAtual.path_imagem) ? itemAtual.path_imagem : arquivosComunsValrazo;
            if (Directory.Exists(pastaImagem))
                arquivo.InitialDirectory = pastaImagem;

            arquivo.FileOk += (o, args) =>
            {
                if (Directory.Exists(arquivosComunsValrazo))
                {
                    if (!Directory.Exists(arquivosComunsValrazo + "\\Imagens"))
                        Directory.CreateDirectory(arquivosComunsValrazo + "\\Imagens");

                    var novoNome = DateTime.Now.ToString("yyMMddHHmmss") + arquivo.FileName.Split('\\').Last();
                    File.Copy(arquivo.FileName, arquivosComunsValrazo + "\\Imagens\\" + novoNome, true);
                    itemAtual.path_fundo = arquivosComunsValrazo + "\\Imagens\\" + novoNome;
                }
                else
                    itemAtual.path_fundo = arquivo.FileName;

                // The owner's background brush and the preview change only when the edited record
                // is the logged-in user's. The path is set either way.
                if (itemAtual.codi_usuario == Login.UsuarioRegistrado.codi_usuario)
                {
                    var bmi = new BitmapImage();
                    bmi.BeginInit();
                    bmi.CacheOption = BitmapCacheOption.OnLoad;
                    bmi.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                    bmi.UriSource = new Uri(itemAtual.path_fundo);
                    bmi.EndInit();

                    ((Window.GetWindow(this).Owner.Background as System.Windows.Media.ImageBrush).ImageSource) = bmi;
                    imagemFundoTela_Imagem.Source = bmi;
                }
            };
            arquivo.ShowDialog(Window.GetWindow(this));
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Persists every edit pending in the context, then makes the saved entity the
            // session's registered user, so later reads of Login.UsuarioRegistrado see the new
            // paths and colors.
            Contexto.SaveChanges();
            Login.UsuarioRegistrado = View.CurrentItem as sistema_usuario;
            Close();
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Closes without SaveChanges: edits stay tracked in the caller's context, and images
            // already pushed to the owner window remain shown.
            Close();
        }

        /// <summary>
        /// The Preview event fires before focused controls handle the key. The handlers ignore
        /// their arguments, so passing nulls is enough.
        /// </summary>
        private void MeuPerfil_OnPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                CancelarButton_OnClick(null, null);
            }
            else if (e.Key == Key.F9)
                confirmarButton_OnClick(null, null);
        }

        private void corMenuCabecalhoButton_OnClick(object sender, RoutedEventArgs e)
        {
            var item = View.CurrentItem as sistema_usuario;

            var picker = new ColorDialog();
            picker.AllowFullOpen = true;
            if (picker.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Known colors store their name through Trunca(10). Others store the ARGB hex,
                // e.g. a Color.Name of ff3366cc becomes #FF3366CC.
                if (picker.Color.IsNamedColor)
                    item.hexa_cor_cabecalho_menu = picker.Color.Name.Trunca(10);
                else
                    item.hexa_cor_cabecalho_menu = "#" + picker.Color.Name.ToUpper();
            }
        }

        private void removerImagemButton_OnClick(object sender, RoutedEventArgs e)
        {
            var item = View.CurrentItem as sistema_usuario;
            // Not saved here. The owner's usuarioImage is cleared below, and confirm persists the
            // null path.
            item.path_imagem = null;

            imagemFotoUsuario_Image.Source = null;
            (Window.GetWindow(this).Owner.FindName("usuarioImage") as Image).Source = null;
        }

        private void RemoverFundoButton_OnClick(object sender, RoutedEventArgs e)
        {
            var item = View.CurrentItem as sistema_usuario;
            // Cleared in memory only, together with the owner's background brush image; confirm
            // persists it.
            item.path_fundo = null;

            imagemFundoTela_Imagem.Source = null;
            ((Window.GetWindow(this).Owner.Background as System.Windows.Media.ImageBrush).ImageSource) = null;
        }

        private void corBotoesButton_OnClick(object sender, RoutedEventArgs e)
        {
            var item = View.CurrentItem as sistema_usuario;

            var picker = new ColorDialog();
            picker.AllowFullOpen = true;
            if (picker.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Same naming rule as the menu header color.
                if (picker.Color.IsNamedColor)
                    item.hexa_cor_botao = picker.Color.Name.Trunca(10);
                else
                    item.hexa_cor_botao = "#" + picker.Color.Name.ToUpper();
            }
        }

        private void restaurarPadraoButton_OnClick(object sender, RoutedEventArgs e)
        {
            var item = View.CurrentItem as sistema_usuario;
            // Empty strings, not null, mark both colors as reset; they are persisted only on
            // confirm.
            item.hexa_cor_botao = "";
            item.hexa_cor_cabecalho_menu = "";
        }
    }
}
