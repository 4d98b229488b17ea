/*
 * Hosts a detail view inside a dialog window that dims its owner while open. The constructor
 * checks whether the view, if it is an ILista, may be viewed by the current user; if not, the
 * window shrinks to nothing, hides, and closes itself when next activated. Otherwise the owner is
 * dimmed to 0.7 opacity, the view is added to the content panel, and Closing restores the owner.
 */
#region using

using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium.Utilitarios;

#endregion

namespace Titanium.Controles
{
    public partial class Popup
    {
        #region Construtor

        /// <summary>
        /// Static, so it is shared by every Popup and holds the view passed to the most recent
        /// constructor.
        /// </summary>
        public static object DetalheView = null;

        public Popup(System.Windows.UIElement detalhe, Window owner)
        {
            DetalheView = detalhe;
            
            InitializeComponent();


            // The permission check runs only when the view implements ILista; any other view is
            // always shown.
            if (detalhe is ILista && !GerenciadorPermissoes.UsuarioAtualPossui((detalhe as ILista).PermissaoTela, TipoPermissao.Visualizar,owner,false,false))
            {
                Mouse.OverrideCursor = null;
                Height = 0;
                Width = 0;

                Hide();

                // The window may not close cleanly from inside its own constructor, so closing
                // waits until it is first activated.
                Activated += delegate
                {
                    this.Close();
                };
                return;
            }

            if (owner != null)
            {
                Owner = owner;
                Owner.Opacity = 0.7;
            }

            // The name is the last dot-separated segment of the view's ToString(). The margin is
            // set to zero when that name is DetalheVendaPdv or either screen width is 1024 or
            // less; for example, a 1024-wide screen always gets zero margin.
            var nomeTela = DetalheView.ToString().Split('.').Last();
            if (!(nomeTela != "DetalheVendaPdv" && System.Windows.Forms.SystemInformation.VirtualScreen.Width > 1024 && SystemParameters.PrimaryScreenWidth > 1024))
                conteudoStackPanel.Margin = new Thickness(0);
            

            conteudoStackPanel.Children.Add(detalhe);

            Closing += delegate
            {
                if (Owner != null)
                    Owner.Opacity = 1;
            };

            Loaded += delegate
            {
                Mouse.OverrideCursor = null;
            };
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Focuses the first IControleValrazo in the tree, if there is one.
            if (TreeHelper.FindChildren<UIElement>(this).Any(p => p is IControleValrazo))
                TreeHelper.FindChildren<UIElement>(this).First(p => p is IControleValrazo).Focus();
        }

        private void PopupDetalhe_OnActivated(object sender, System.EventArgs e)
        {
            this.conteudoStackPanel.Opacity = 1;
        }

        private void PopupDetalhe_OnDeactivated(object sender, System.EventArgs e)
        {
            this.conteudoStackPanel.Opacity = 0.9;
        }

        #endregion
    }
}
