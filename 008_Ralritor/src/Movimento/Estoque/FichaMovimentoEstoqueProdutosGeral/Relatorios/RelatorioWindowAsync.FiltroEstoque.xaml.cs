using System.Windows;

namespace Ralritor.Movimento.Estoque.FichaMovimentoEstoqueProdutosGeral.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindowAsync.xaml
    /// </summary>
    public partial class RelatorioWindowAsync : Window
    {
        private void filtroTodosRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // Skips the clearing while filtroNegativoRadioButton is still null, as when this
            // handler fires before the other buttons exist; without the check, the assignments
            // below would throw NullReferenceException.
            if (filtroNegativoRadioButton == null)
                return;
            filtroNegativoRadioButton.IsChecked = false;
            filtroZeroRadioButton.IsChecked = false;
            filtroPositivoRadioButton.IsChecked = false;
        }

        private void filtroNegativoRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            filtroTodosRadioButton.IsChecked = false;
            filtroZeroRadioButton.IsChecked = false;
            filtroPositivoRadioButton.IsChecked = false;
        }

        private void filtroZeroRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            filtroTodosRadioButton.IsChecked = false;
            filtroNegativoRadioButton.IsChecked = false;
            filtroPositivoRadioButton.IsChecked = false;
        }

        private void filtroPositivoRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            filtroTodosRadioButton.IsChecked = false;
            filtroNegativoRadioButton.IsChecked = false;
            filtroZeroRadioButton.IsChecked = false;
        }
    }
}
