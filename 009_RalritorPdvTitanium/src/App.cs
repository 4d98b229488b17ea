#pragma warning disable 1591

using System;
using System.Windows;

namespace RalritorPdvTitanium {
    
    
    /// <summary>
    /// App
    /// </summary>
    public class App : System.Windows.Application {
        
        private Titanium.Login login;

        public static System.ComponentModel.BackgroundWorker EstruturaWorker;
        
        public static System.Windows.Input.Cursor AraraCursor;
        
        public App () {
            System.AppDomain.CurrentDomain.UnhandledException += new System.UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            // On the UI thread a not-implemented feature shows its notice and is marked handled, so the application goes on.
            DispatcherUnhandledException += (s, e) => { if (e.Exception is NotImplementedException) { CurrentDomain_UnhandledException(s, new UnhandledExceptionEventArgs(e.Exception, false)); e.Handled = true; } };
            Titanium.Settings.Default.Sistema = "RalritorPdv";
            Titanium.Settings.Default.CodigoSoftware = 2;

            Titanium.GerenciadorAtualizacao.VerificaDataHoraVersao();

            bool entraAutomaticamente = !System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftCtrl) && !System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.RightCtrl);
            login = new LoginRalritorPdvTitanium(entraAutomaticamente);

            Titanium.Login.AdicionaPermissoes(typeof(Titanium.Permissoes));
            Titanium.Login.AdicionaPermissoes(typeof(Cash.Permissoes));
            Titanium.Login.AdicionaPermissoes(typeof(Ralritor.Permissoes));

            Titanium.Login.AdicionaParametros(typeof(Titanium.Parametros));
            Titanium.Login.AdicionaParametros(typeof(Cash.Parametros));
            Titanium.Login.AdicionaParametros(typeof(Ralritor.Parametros));
            
            Titanium.Login.UsuarioValidacao += new System.EventHandler(login_UsuarioValidado);

            System.Windows.FrameworkElement.LanguageProperty.OverrideMetadata(
                    typeof(System.Windows.FrameworkElement),
                    new System.Windows.FrameworkPropertyMetadata(System.Windows.Markup.XmlLanguage.GetLanguage(System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag)));

            // Obtém um cursor Vivo a partir do arquivo .ani
            System.Windows.Resources.StreamResourceInfo sri = System.Windows.Application.GetResourceStream(new System.Uri("pack://application:,,,/Titanium;component/Images/arara.ani", System.UriKind.RelativeOrAbsolute));
            App.AraraCursor = new System.Windows.Input.Cursor(sri.Stream);

            this.login.Show();
        }
        
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e) {
            // desenvolvimento
            if (e.ExceptionObject is NotImplementedException) 
                Titanium.Controles.MensagemAlerta.Exibe("Esta função está em desenvolvimento. Caso necessite utilizá-la, solicite contato com o Suporte Técnico Valrazo Sistemas através do telefone (00) 0000 0000.", Titanium.Controles.CorFundo.Vermelho);
            else if ((e.ExceptionObject as Exception).StackTrace.Contains("SAPBusinessObjects"))
                return;
            else if ((e.ExceptionObject as Exception).Message == "The underlying provider failed on Open.") {
                MessageBox.Show("A conexão com o banco de dados no servidor foi perdida. Será necessário carregar o Sistema novamente.\n\n\nPor favor, verifique sua conexão de rede e efetue novo Login. Em caso de dúvidas, por favor entre em contato com o Suporte Técnico Valrazo Sistemas através do telefone (00) 0000 0000.");
                System.Windows.Application.Current.Shutdown();
            } else {
                
                Titanium.Utilitarios.ExcecaoValrazo.mostrarMensagem("Ocorreu uma falha que impede a continuidade do Sistema. O programa será finalizado.", null, e.ExceptionObject as Exception);
                System.Windows.Application.Current.Shutdown();
            }
        }
        
        private void login_UsuarioValidado(object sender, EventArgs e) {
            Titanium.App.TelaPrincipal = new PrincipalRalritorPdvTitanium();
            Titanium.App.TelaPrincipal.Show();
            Titanium.App.TelaPrincipal.Focus();

            System.Windows.Input.Mouse.OverrideCursor = null;
        }
        
        /// <summary>
        /// Ponto de entrada da aplicação.
        /// </summary>
        [System.STAThreadAttribute()]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public static void Main() {
            RalritorPdvTitanium.App app = new RalritorPdvTitanium.App();
            app.Run();
        }
    }
}

#pragma warning restore 1591
