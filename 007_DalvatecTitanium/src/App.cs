/*
 * Sets up and starts the WPF application. The constructor fills shared settings and registers each
 * module's permission and parameter types with Login. It then hooks the exception handlers, sets
 * the UI language from the current culture, loads an animated cursor and shows the login window.
 * When Login raises UsuarioValidacao, login_UsuarioValidado opens the main window. Unhandled
 * exceptions all reach one handler, which picks a message by exception kind and ends the
 * application in most cases.
 */
using System;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using Titanium;
using System.Windows.Input;
using System.Windows.Threading;
using System.Xml.XPath;

namespace DalvatecTitanium {
    public class App : Application {
        public static BackgroundWorker EstruturaWorker;
        public static Cursor AraraCursor;
        Login login;

        public App() {
		    AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            // On the UI thread a not-implemented feature shows its notice and is marked handled, so the application goes on.
            DispatcherUnhandledException += (s, e) => { if (e.Exception is NotImplementedException) { CurrentDomain_UnhandledException(s, new UnhandledExceptionEventArgs(e.Exception, false)); e.Handled = true; } };

            Titanium.Settings.Default.Sistema = "Dalvatec";
            Titanium.Settings.Default.CodigoSoftware = 3;
            // Agarrado is true only when neither Ctrl key is held at startup; holding either Ctrl
            // key passes false to the login window.
            bool Agarrado = !System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftCtrl) && !System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.RightCtrl);
            login = new LoginDalvatecTitanium(Agarrado);
            // The same five modules supply both their Permissoes types here and their Parametros
            // types below, all before the login window is shown.
            Login.AdicionaPermissoes(typeof(Titanium.Permissoes));
            Login.AdicionaPermissoes(typeof(Cash.Permissoes));
            Login.AdicionaPermissoes(typeof(Frota.Permissoes));
            Login.AdicionaPermissoes(typeof(Ralritor.Permissoes));
            Login.AdicionaPermissoes(typeof(Dalvatec.Permissoes));

            Login.AdicionaParametros(typeof(Titanium.Parametros));
            Login.AdicionaParametros(typeof(Cash.Parametros));
            Login.AdicionaParametros(typeof(Frota.Parametros));
            Login.AdicionaParametros(typeof(Ralritor.Parametros));
            Login.AdicionaParametros(typeof(Dalvatec.Parametros));
            // Login.UsuarioValidacao is a static event, so this subscription does not depend on
            // the login instance created above.
            Login.UsuarioValidacao += new EventHandler(login_UsuarioValidado);

            // Without this override WPF formats bound dates and numbers as en-US whatever the
            // system culture. Metadata can be overridden only once per type, and it must happen
            // before any window is created.
            FrameworkElement.LanguageProperty.OverrideMetadata(
                typeof(FrameworkElement), 
                new FrameworkPropertyMetadata(System.Windows.Markup.XmlLanguage.GetLanguage(System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag)));

            // The cursor is loaded from the Titanium assembly's resources and kept in the static
            // AraraCursor for use elsewhere.
            var resourceStreamInfo = GetResourceStream(new Uri("pack://application:,,,/Titanium;component/Images/arara.ani", UriKind.RelativeOrAbsolute));
            AraraCursor = new Cursor(resourceStreamInfo.Stream);

            login.Show();
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e) {
            // Unfinished features show a notice; on the UI thread the Dispatcher handler above then keeps
            // the application running, on another thread the runtime still ends it.
            if (e.ExceptionObject is NotImplementedException) {
                // This notice comes before any cast, so a NotImplementedException never reaches
                // the Message checks below.
                Microsoft.Windows.Controls.MessageBox.Show("Esta função está em desenvolvimento. Caso necessite utilizá-la, solicite contato com o Suporte Técnico Vetra Soft através do telefone (00) 5555 0100.");
            } else if ((e.ExceptionObject as Exception).Message == "The underlying provider failed on Open.") {
                // A lost database connection is recognized only by an exact match on the
                // exception's message text.
                MessageBox.Show("A conexão com o banco de dados no servidor foi perdida. Será necessário carregar o Sistema novamente.\n\n\nPor favor, verifique sua conexão de rede e efetue novo Login. Em caso de dúvidas, por favor entre em contato com o Suporte Técnico Vetra Soft através do telefone (00) 5555 0100.");
                Application.Current.Shutdown();
            } else {
                // Exceptions whose stack trace mentions SAPBusinessObjects return here with no
                // message and no shutdown.
                if ((e.ExceptionObject as Exception).StackTrace.Contains("SAPBusinessObjects")) return;

                string mensagem = "Lamento, o " + Titanium.Settings.Default.Sistema + " disparou uma exceção e será finalizado.";
                Titanium.Utilitarios.ExcecaoValrazo.mostrarMensagem(mensagem, null, e.ExceptionObject as Exception, false);
                Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// WPF requires the UI thread to be single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main() {
            new App().Run();
        }

        void login_UsuarioValidado(object sender, EventArgs e) {
            // The main window is kept in the static Titanium.App.TelaPrincipal.
            Titanium.App.TelaPrincipal = new PrincipalDalvatecTitanium();
            Titanium.App.TelaPrincipal.Show();
            Titanium.App.TelaPrincipal.Focus();
            // Setting OverrideCursor to null lets each element show its own cursor again.
            System.Windows.Input.Mouse.OverrideCursor = null;
        }
    }
}
