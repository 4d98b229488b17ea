/*
 * Shows one sistema_ambiente parameter as a row with a title, a value editor and Alterar, Cancelar
 * and Gravar buttons. Parameters whose name ends in "_SN" are edited with a checkbox that stores
 * "S" or "N", and all others with a text box. Alterar unlocks the editor and narrows the text box
 * by 72 to make room for the two buttons. Cancelar and Gravar widen it by 72 again and bring back
 * Alterar, so each edit must end through one of them to keep the width balanced. Gravar writes the
 * value into the shared Parametro object, inserts or updates its row, reloads Login's parameter
 * list and replaces Login.ContextoTitanium.
 */
using MouseKeyboardLibrary;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Titanium.Ambiente.DefineParametros
{
    /// <summary>
    /// Interaction logic for ParametroItem.xaml
    /// </summary>
    public partial class ParametroItem : StackPanel
    {
        private readonly sistema_ambiente Parametro;
        /// <summary>
        /// Written only when Gravar inserts a new row: it goes into codi_empresa, codi_clientepacto
        /// or codi_usuario, depending on the first letter of nome_parametro.
        /// </summary>
        private readonly Int16 CodigoEmpresaUsuarioClienteValrazo;

        public ParametroItem(sistema_ambiente parametro, Int16 codigoEmpresaUsuarioClienteValrazo)
        {
            Parametro = parametro;
            CodigoEmpresaUsuarioClienteValrazo = codigoEmpresaUsuarioClienteValrazo;
            InitializeComponent();

            // The title goes through ConversorNomeParametro, for example "E_VALOR_MINIMO_SN"
            // becomes "VALOR MINIMO". It is wrapped in a TextBlock so the Label shows the text as
            // it is.
            tituloParametroLabel.Content = new TextBlock() { Text = new ConversorNomeParametro().Convert(Parametro.nome_parametro, null, null, null).ToString() };

            if (Parametro.nome_parametro.EndsWith("_SN"))
            {
                // The box is ticked only when desc_parametro is exactly "S". A null, blank or any
                // other value shows unticked.
                valorParametroCheckBox.IsChecked = Parametro.desc_parametro != null && !string.IsNullOrWhiteSpace(Parametro.desc_parametro) && Parametro.desc_parametro == "S";
                valorParametroTextBox.Visibility = Visibility.Collapsed;
            }
            else
            {
                valorParametroTextBox.Text = Parametro.desc_parametro;
                valorParametroCheckBox.Visibility = Visibility.Collapsed;
            }

            // Save and cancel stay hidden until Alterar starts an edit.
            cancelarButton.Visibility = gravarButton.Visibility = Visibility.Collapsed;
        }

        private void AlterarButton_OnClick(object sender, RoutedEventArgs e)
        {
            edicaoParametroPanel.IsEnabled = true;
            valorParametroTextBox.Width -= 72;
            cancelarButton.Visibility = gravarButton.Visibility = Visibility.Visible;
            alterarButton.Visibility = Visibility.Collapsed;
            // The editor that is still visible is the one chosen in the constructor, so this picks
            // the text box or the checkbox.
            if (valorParametroTextBox.IsVisible)
            {
                valorParametroTextBox.defineEditavel(true);
                valorParametroTextBox.Focus();
            }
            else
            {
                valorParametroCheckBox.defineEditavel(true);
                valorParametroCheckBox.Focus();
            }
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Parametro holds the last value written by Gravar, so the editor goes back to that
            // value.
            if (Parametro.nome_parametro.EndsWith("_SN"))
            {
                valorParametroCheckBox.IsChecked = Parametro.desc_parametro != null && !string.IsNullOrWhiteSpace(Parametro.desc_parametro) && Parametro.desc_parametro == "S";
                valorParametroCheckBox.defineEditavel(false);
            }
            else
            {
                valorParametroTextBox.Text = Parametro.desc_parametro;
                valorParametroTextBox.defineEditavel(false);
            }
            valorParametroTextBox.Width += 72;
            cancelarButton.Visibility = gravarButton.Visibility = Visibility.Collapsed;
            alterarButton.Visibility = Visibility.Visible;
            alterarButton.Focus();

            // A simulated Tab key press moves focus on from the Alterar button that was just
            // focused.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        private void GravarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // For "_SN" parameters the checkbox becomes "S" or "N". For the others the text is
            // stored as typed.
            string novoValor = Parametro.nome_parametro.EndsWith("_SN") ? valorParametroCheckBox.IsChecked.Value ? "S" : "N" : valorParametroTextBox.Text;
            // Parametro is changed before the database write, so a later Cancelar restores this
            // value.
            Parametro.desc_parametro = novoValor;
            using (TitaniumEntidades contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // A short-lived context looks the row up by codi_parametro.
                sistema_ambiente parametro = contexto.sistema_ambiente.FirstOrDefault(p => p.codi_parametro == Parametro.codi_parametro);
                // When no row exists, Parametro itself is inserted. A first letter of 'E', 'C' or
                // 'U' picks the owner column, and any other letter leaves all three unset.
                if (parametro == null)
                {
                    parametro = Parametro;
                    switch (parametro.nome_parametro[0])
                    {
                        case 'E':
                            parametro.codi_empresa = CodigoEmpresaUsuarioClienteValrazo;
                            break;
                        case 'C':
                            parametro.codi_clientepacto = CodigoEmpresaUsuarioClienteValrazo;
                            break;
                        case 'U':
                            parametro.codi_usuario = CodigoEmpresaUsuarioClienteValrazo;
                            break;
                    }
                    contexto.sistema_ambiente.AddObject(parametro);
                }
                else
                {
                    // When the row exists, only the value is copied onto the entity this context
                    // tracks.
                    parametro.desc_parametro = Parametro.desc_parametro;
                }
                contexto.SaveChanges();
                // The shared list is reloaded while this context is still open.
                Login.CarregaListaParametros(contexto);
            }

            // A new context has no entities loaded before the save, so later reads through
            // Login.ContextoTitanium see the new values.
            Login.ContextoTitanium = new TitaniumEntidades(Login.ConexaoStringTitanium);

            valorParametroTextBox.Width += 72;
            // Both editors are locked, whichever one was used.
            valorParametroTextBox.defineEditavel(false);
            valorParametroCheckBox.defineEditavel(false);
            cancelarButton.Visibility = gravarButton.Visibility = Visibility.Collapsed;
            alterarButton.Visibility = Visibility.Visible;
            alterarButton.Focus();
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        private void ParametroItem_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The shortcuts work only while an edit is open. The handlers get null arguments,
            // which they never read.
            if (e.Key == Key.F9 && gravarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                GravarButton_OnClick(null, null);
            }

            if (e.Key == Key.Escape && cancelarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                CancelarButton_OnClick(null, null);
            }
        }
    }

    public class ConversorNomeParametro : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string retorno = value.ToString();
            // "_SN" is removed anywhere in the text and then the first two characters are dropped.
            // This needs at least two characters left, or Substring throws.
            retorno = retorno.Replace("_SN", "").Substring(2);
            retorno = retorno.Replace("_", " ");
            return retorno;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => throw new NotSupportedException();
    }

    public class ConversorVisibilidadeParametroSN : IValueConverter
    {
        /// <summary>
        /// This matches "SN" anywhere in the text, while ParametroItem itself tests
        /// EndsWith("_SN").
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => value.ToString().Contains("SN") ? Visibility.Visible : Visibility.Collapsed;

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => throw new NotSupportedException();
    }

    public class ConversorVisibilidadeParametroTexto : IValueConverter
    {
        /// <summary>
        /// This is the exact complement of ConversorVisibilidadeParametroSN.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => !value.ToString().Contains("SN") ? Visibility.Visible : Visibility.Collapsed;

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => throw new NotSupportedException();
    }
}
