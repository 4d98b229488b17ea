/*
 * Handles offline activation of a license with a release code typed by the user. Confirmar
 * compares part of the code with a value built from the software code, the length of the database
 * name and today's date. It reads a number of validity days from the other positions. If that
 * gives a later expiry than the current license, it stores the date encrypted on
 * Login.ClienteValrazo for the running system and saves through Login.ContextoTitanium. F9
 * confirms and Escape closes.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;

namespace Titanium.Ambiente.LicensaSoftware
{
    /// <summary>
    /// Interaction logic for LiberacaoLicencaOffLine.xaml
    /// </summary>
    public partial class LiberacaoLicencaOffLine : INotifyPropertyChanged
    {
        public TitaniumEntidades Contexto;

        public event EventHandler SelecaoSucesso;

        public event PropertyChangedEventHandler PropertyChanged;

        public LiberacaoLicencaOffLine()
        {
            InitializeComponent();
            softwareTextBox.Text = new Utilitarios.ConversorNomeSoftware().Convert(Settings.Default.CodigoSoftware, null, null, null).ToString();
            nomeSoftwareLabel.Content = "Sistema Instalado  (" + Login.CodigoSoftware + ")";
            nomeBancoTextBox.Text = Settings.Default.nomeBanco.ToUpper();
            // The label shows the length of the database name because that length also feeds the
            // check value in ConfirmarButton_OnClick.
            nomeBancoLicencaLabel.Content = "Banco de Dados para Licenciar (" + Settings.Default.nomeBanco.Length + ")";
            // Focus goes back to the code box every time the window is activated.
            Activated += (sender, args) => codigoLiberacaoTextBox.Focus();
        }

        private void ConfirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Hyphens and outer spaces are removed. Codes shorter than 9 characters are rejected
            // before any Substring, since index 8 is read.
            string codigoCompleto = codigoLiberacaoTextBox.Text.Replace("-", "").Trim();

            if (codigoCompleto.Length < 9)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Código de Liberação não foi preenchido corretamente.", CorFundo.VERMELHO, 0);
                codigoLiberacaoTextBox.Focus();
                return;
            }

            // The value is (software code + database name length) multiplied by (month + day +
            // year of today), so a code matches only on the day it was built for.
            int codigoCompara = (Settings.Default.CodigoSoftware + Settings.Default.nomeBanco.Length) * (DateTime.Today.Month + DateTime.Today.Day + DateTime.Today.Year);

            // For a code "ab12cd3e4", positions 2-3, 6 and 8 give "1234" days. Characters past
            // index 8 are ignored, and a non-digit in these positions makes int.Parse throw.
            string codigoDias = codigoCompleto.Substring(2, 2) + codigoCompleto.Substring(6, 1) + codigoCompleto.Substring(8, 1);

            // For the same code, positions 0-1, 4-5 and 7 give "abcde". This must equal
            // codigoCompara as text, so only a five-digit product can match.
            if ((codigoCompleto.Substring(0, 2) + codigoCompleto.Substring(4, 2) + codigoCompleto.Substring(7, 1)) != codigoCompara.ToString())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Código de Liberação informado não é válido.", CorFundo.LARANJA, 0);
                codigoLiberacaoTextBox.Focus();
            }
            else
            {
                // A new expiry equal to or earlier than the current one is refused.
                if (Login.ValidadeLicenca >= DateTime.Today.AddDays(int.Parse(codigoDias)))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Código de Liberação informado não será registrado, pois indica uma Licença com Validade  ANTERIOR à Licença Ativa.", CorFundo.AZUL, 0);
                    return;
                }

                Login.ValidadeLicenca = DateTime.Today.AddDays(int.Parse(codigoDias));

                // ToShortDateString follows the current culture, so the stored text depends on the
                // machine's date format.
                string validadeLicencaCriptografada = new Utilitarios.ValrazoCrypto().Criptografa(Login.ValidadeLicenca.ToShortDateString());

                // The field is chosen by Login.NomeSistema. For an unlisted name the client record
                // stays unchanged, yet Login.ValidadeLicenca is already updated and SaveChanges
                // still runs.
                switch (Login.NomeSistema)
                {
                    case "Ralritor":
                        Login.ClienteValrazo.vali_licenca_ralritor = validadeLicencaCriptografada;
                        break;
                    case "Dalvatec":
                        Login.ClienteValrazo.vali_licenca_dalvatec = validadeLicencaCriptografada;
                        break;
                    case "RalritorPdv":
                        Login.ClienteValrazo.vali_licenca_suprapdv = validadeLicencaCriptografada;
                        break;
                    case "G-Doc":
                        Login.ClienteValrazo.vali_licenca_gdoc = validadeLicencaCriptografada;
                        break;
                    case "Farm-S":
                        Login.ClienteValrazo.vali_licenca_farms = validadeLicencaCriptografada;
                        break;
                    case "Gourmet":
                        Login.ClienteValrazo.vali_licenca_gourmet = validadeLicencaCriptografada;
                        break;
                    case "Cash":
                        Login.ClienteValrazo.vali_licenca_cash = validadeLicencaCriptografada;
                        break;
                    case "Frota":
                        Login.ClienteValrazo.vali_licenca_frota = validadeLicencaCriptografada;
                        break;
                    case "Personal":
                        Login.ClienteValrazo.vali_licenca_personal = validadeLicencaCriptografada;
                        break;
                    case "MultiTaxi":
                        Login.ClienteValrazo.vali_licenca_multitaxi = validadeLicencaCriptografada;
                        break;
                    case "e-Park":
                        Login.ClienteValrazo.vali_licenca_epark = validadeLicencaCriptografada;
                        break;
                    case "ContaCerta":
                        Login.ClienteValrazo.vali_licenca_contacerta = validadeLicencaCriptografada;
                        break;
                }
                // The change is saved only if Login.ClienteValrazo is tracked by
                // Login.ContextoTitanium.
                Login.ContextoTitanium.SaveChanges();
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Licença válida até " + Login.ValidadeLicenca.ToShortDateString() + " foi registrada.\nVocê já pode usar o " + softwareTextBox.Text + " normalmente.", CorFundo.VERDE, 0);
                Close();
            }
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }

            if (e.Key == Key.F9)
            {
                e.Handled = true;
                // F9 confirms only while the Confirmar button is visible.
                if (confirmarButton.Visibility == Visibility.Visible) ConfirmarButton_OnClick(null, null);
            }
        }
    }
}
