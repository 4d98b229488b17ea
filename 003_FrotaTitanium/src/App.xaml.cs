/*
 * Starts the fleet application: it sets the system name and code, builds a version label from the
 * deployment version and a publication date, and checks the computer clock against that date. It
 * then creates the login window, registers the permission and parameter types of three modules,
 * sets the UI language from the current culture, loads an animated cursor and shows the login.
 * When the login raises its validation event, the main window is opened. Exceptions not caught
 * elsewhere go to one handler, which treats not-implemented features, lost database connections
 * and report-component errors as separate cases.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Controls;
using System.ComponentModel;
using Titanium;
using MySql.Data.MySqlClient;
using Titanium.Utilitarios;

namespace FrotaTitanium
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public static BackgroundWorker EstruturaWorker;

        /// <summary>
        /// Shared cursor, loaded from a resource of the Titanium assembly when the application is
        /// constructed.
        /// </summary>
        public static Cursor AraraCursor;
        private Login login;

        public App()
        {
            // Registered before any other startup step, so exceptions thrown and not caught later
            // in startup also reach the handler.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            // On the UI thread a not-implemented feature shows its notice and is marked handled, so the application goes on.
            DispatcherUnhandledException += (s, e) => { if (e.Exception is NotImplementedException) { CurrentDomain_UnhandledException(s, new UnhandledExceptionEventArgs(e.Exception, false)); e.Handled = true; } };
            Settings.Default.Sistema = "Frota";
            Settings.Default.CodigoSoftware = 10;

            try
            {
                // CurrentDeployment throws when the program is not running as a network
                // deployment; the empty catch then skips the version label and both date checks.
                Version oVersion = System.Deployment.Application.ApplicationDeployment.CurrentDeployment.CurrentVersion;
                // The executable's last write time is the default publication date; the first line
                // of datapublicacao.txt replaces it only if that line parses as a date.
                DateTime oDate = new FileInfo(Assembly.GetExecutingAssembly().Location).LastWriteTime;

                String path = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "datapublicacao.txt");
                if (File.Exists(path))
                {
                    String s = "";
                    StreamReader reader = new StreamReader(path);
                    s = reader.ReadLine();
                    reader.Close();

                    DateTime dt;

                    if (DateTime.TryParse(s, out dt))
                        oDate = dt;
                }

                Login.VersaoSistema = string.Format("Versão {0}.{1}.{2}.{3} de {4}", oVersion.Major, oVersion.Minor, oVersion.Build, oVersion.Revision, oDate.ToString());

                // Whole days from today to the publication date, truncated: published on day 10 at
                // 14:00 while the clock says day 8 gives 2 and stops the application, while a date
                // later today gives 0 and passes.
                if ((int)oDate.Subtract(DateTime.Today).TotalDays > 0)
                {
                    MessageBox.Show("A data do Computador/Ponto de Acesso (" + DateTime.Today.ToShortDateString() + ") está anterior à Data da Publicação do Sistema que é " + oDate.ToShortDateString() + ". É necessário corrigir a Data desse Computador/Ponto de Acesso.");
                    Shutdown();
                }

                // A publication date over a year old only shows a warning, and startup goes on.
                if (oDate.AddDays(365) < DateTime.Today)
                {
                    MessageBox.Show("Aparentemente essa versão do sistema foi atualizada a mais de 1 ano, em " + oDate.ToShortDateString() + ". Pode ser que a data do Computador/Ponto de Acesso esteja errada." + DateTime.Today.ToShortDateString());
                }
            }
            catch
            {

            }

            // Holding either Ctrl key during startup passes false to the login window.
            Boolean bEncerraCaixa = !Keyboard.IsKeyDown(Key.LeftCtrl) && !Keyboard.IsKeyDown(Key.RightCtrl);

            login = new LoginFrotaTitanium(bEncerraCaixa);

            // All module permissions and parameters are registered before the login is shown.
            Login.AdicionaPermissoes(typeof(Titanium.Permissoes));
            Login.AdicionaPermissoes(typeof(Cash.Permissoes));
            Login.AdicionaPermissoes(typeof(Frota.Permissoes));

            Login.AdicionaParametros(typeof(Titanium.Parametros));
            Login.AdicionaParametros(typeof(Cash.Parametros));
            Login.AdicionaParametros(typeof(Frota.Parametros));

            Login.UsuarioValidacao += new EventHandler(login_UsuarioValidado);

            // Overriding the default language makes WPF format dates and numbers with the current
            // culture rather than en-US; this may be done only once per process.
            FrameworkElement.LanguageProperty.OverrideMetadata(
                typeof(FrameworkElement),
                new FrameworkPropertyMetadata(
                    XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag)));

            System.Windows.Resources.StreamResourceInfo oCursor = Application.GetResourceStream(new Uri("pack://application:,,,/Titanium;component/Images/arara.ani", UriKind.RelativeOrAbsolute));
            AraraCursor = new Cursor(oCursor.Stream);

            login.Show();
        }

        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // A not-implemented feature only shows a notice; the UI-thread handler routes those
            // exceptions here and then marks them handled.
            if (e.ExceptionObject is System.NotImplementedException)
            {
                Microsoft.Windows.Controls.MessageBox.Show("Atenção:" + e.ExceptionObject?.ToString());

                return;
            }

            // A lost database connection is recognised by its exact message text and ends the
            // application after the notice.
            if ((e.ExceptionObject as System.Exception).Message == "The underlying provider failed on Open.")
            {
                MessageBox.Show("A conexão com o banco de dados no servidor foi perdida. Será necessário carregar o Sistema novamente.\n\n\n" +
                "Por favor, verifique sua conexão de rede e efetue novo Login. Em caso de dúvidas, por favor entre em contato com o Suporte Técnico Vertex Soluções através do telefone (99) 5555 0100.");
                Application.Current.Shutdown();
                return;
            }

            // Bug no component do relatório
            if ((e.ExceptionObject as System.Exception).StackTrace.Contains("SAPBusinessObjects")) return;

            ExcecaoValrazo.mostrarMensagem(null, null, e.ExceptionObject as System.Exception, false);
        }

        void login_UsuarioValidado(object sender, EventArgs e)
        {
            // The main window is kept in Titanium.App.TelaPrincipal, and clearing the cursor
            // override restores the normal cursor.
            Titanium.App.TelaPrincipal = new PrincipalFrotaTitanium();
            Titanium.App.TelaPrincipal.Show();
            Titanium.App.TelaPrincipal.Focus();
            Mouse.OverrideCursor = null;
        }

    }
}
