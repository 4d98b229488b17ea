/*
 * Modal window that lets the user pick a warehouse from a combo box. The chosen code lives in a
 * static property, so it outlives the window and is shared by every instance. DataContext is the
 * window itself, and setting CodigoAlmoxarifado raises PropertyChanged. Confirming with a
 * selection raises SelecaoSucesso and closes, while Cancel or Escape close without raising it.
 */
using Frota.Utilitarios;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;

namespace Ralritor.Movimento.NotaFiscal
{
    public partial class SelecaoAlmoxarifado : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Static, so the last chosen code stays readable after the window closes and without an
        /// instance.
        /// </summary>
        public static short AlmoxarifadoAtual { get; set; }
        /// <summary>
        /// Both events start with empty delegates, so invoking them without subscribers does not
        /// throw.
        /// </summary>
        public event EventHandler SelecaoSucesso = delegate { };
        public event PropertyChangedEventHandler PropertyChanged = (sender, e) => { };

        public short CodigoAlmoxarifado
        {
            get { return AlmoxarifadoAtual; }
            set
            {
                AlmoxarifadoAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(CodigoAlmoxarifado)));
            }
        }

        public SelecaoAlmoxarifado()
        {
            // Clears any override cursor left by the caller so the dialog shows the normal
            // pointer.
            Mouse.OverrideCursor = null;
            // Set before InitializeComponent so bindings declared in the markup resolve against
            // this window from the start.
            DataContext = this;
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var lstAlmoxarifados = new AlmoxarifadoItem();
            almoxarifadoComboBox.ItemsSource = lstAlmoxarifados.ListaItens;
            // Preselects the first warehouse so F9 can confirm immediately.
            almoxarifadoComboBox.SelectedIndex = 0;
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_Click(null, null);
            }
            else if (e.Key == Key.F9)
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // Confirm is refused while nothing is selected; the alert names the logged-in user and
            // focus returns to the combo box.
            if (almoxarifadoComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", selecione o Almoxarifado corretamente.", CorFundo.Vermelha);
                almoxarifadoComboBox.Focus();
                return;
            }

            // The event passes null sender and args, so handlers must read the choice elsewhere,
            // such as from the static property.
            SelecaoSucesso(null, null);
            Close();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            almoxarifadoComboBox.Focus();
        }
    }
}
