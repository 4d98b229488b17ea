using System.Windows;
using PayGoWebLib.Enums;

namespace Titanium.Utilitarios.TefPayGo.PayGoWebLib
{
    /// <summary>
    /// Asks the operator whether a pending TEF transaction is confirmed or undone. The choice
    /// comes back in the ref argument only when the operator presses OK.
    /// </summary>
    public partial class ConfirmationWindow : Window
    {
        public ConfirmationWindow()
        {
            InitializeComponent();
        }

        public bool? ShowDialog(ref E_PWCNF confirmacao)
        {
            confirmarRadioButton.IsChecked = confirmacao == E_PWCNF.PWCNF_CNF_MANU_AUT;
            desfazerRadioButton.IsChecked = !confirmarRadioButton.IsChecked;
            var resultado = ShowDialog();
            if (resultado == true)
                confirmacao = confirmarRadioButton.IsChecked == true ? E_PWCNF.PWCNF_CNF_MANU_AUT : E_PWCNF.PWCNF_REV_MANU_AUT;
            return resultado;
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
