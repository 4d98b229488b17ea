/*
 * Supervisor authorization dialog for the point of sale. Confirming requires at least 13
 * characters. The first 11 are parsed as a number, encrypted with ValrazoCrypto and looked up in
 * senh_supervisor_caixa. A match whose user has no dismissal date sets AutorizadoPeloSupervisor
 * and closes the window, so callers read that flag after the dialog closes. A shared timer wipes
 * any text still in the box 200 ms after it last changed.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Timers;
using System.Data.Objects;
using System.Windows.Interop;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Data.SqlClient;
using System.Data.Common.CommandTrees.ExpressionBuilder;
using System.Windows.Threading;

namespace Ralritor.Movimento.VendaPdv
{
    /// <summary>
    /// Interaction logic for AutorizacaoSupervisorDeCaixa.xaml
    /// </summary>
    public partial class AutorizacaoSupervisorDeCaixa : Window
    {
        /// <summary>
        /// Created in Window_Loaded and replaced on every focus loss, which also drops the Elapsed
        /// handlers added while typing.
        /// </summary>
        public System.Timers.Timer Temporizador;
        /// <summary>
        /// False unless an active supervisor matched. Escape, cancel and every refusal leave it
        /// false.
        /// </summary>
        public bool AutorizadoPeloSupervisor;
       
        public AutorizacaoSupervisorDeCaixa()
        {
           
            InitializeComponent();

            AutorizadoPeloSupervisor = false;

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Temporizador = new System.Timers.Timer();
            senhaPassword.Focus();
        }

        
       

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                this.Close();

            }
        }


      
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
             // Shorter input is rejected; longer input is accepted, and only the first 11
             // characters are used below.
             if (senhaPassword.Password.Length < 13)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Senha não possui 13 dígitos.", CorFundo.Amarelo, 0);
                    senhaPassword.Focus();
                    return;
                }

             var cpf = 0.0;
             // A failed parse leaves cpf at 0. Leading zeros are lost, e.g. "01234567890" becomes
             // 1234567890 and is encrypted as "1234567890".
             double.TryParse(senhaPassword.Password.Substring(0, 11), out cpf);

             var Sistema = new ValrazoCrypto(3637, 4515);
             string senhaCriptografada = Sistema.Criptografa(cpf.ToString());

             // The Titanium context is opened per attempt and disposed right after the lookup.
             using (var TabTitanium = new TitaniumEntidades(Login.ConexaoStringTitanium))
             {
                 // First user whose stored supervisor password equals the encrypted text.
                 var Senha_supervisorLicencaTitanium = TabTitanium.sistema_usuario.FirstOrDefault(p => p.senh_supervisor_caixa == senhaCriptografada);

                 if (Senha_supervisorLicencaTitanium != null)
                 {
                     // A dismissal date that is neither null nor MinValue marks a dismissed
                     // supervisor, who is refused even with a correct password.
                     if (!Senha_supervisorLicencaTitanium.data_desligamento.EstaNullOuMinValue())
                     {
                            AutorizadoPeloSupervisor = false;
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Supervisor DESLIGADO não tem permissão de acesso.", CorFundo.Verde, 0);
                            senhaPassword.Focus();
                            return;
                     }
                     
                     AutorizadoPeloSupervisor = true;
                     this.Close();
                 }
                 else
                 {
                     MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Senha foi recusada.", CorFundo.Vermelho, 0);
                     senhaPassword.Focus();
                 }
                
             }

        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        

        private void senhaPassword_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down move focus to the previous or next control. Return confirms at once,
            // before the timer can wipe the box.
            var elementoOrigem = e.OriginalSource as UIElement;

            if (e.Key == Key.Up)
            {
                elementoOrigem.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                e.Handled = true;
            }
            else if (e.Key == Key.Down)
            {
                elementoOrigem.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                e.Handled = true;
            }
            else if (e.Key == Key.Return)
            {
                e.Handled = true;
                confirmarButton_OnClick(null, null);
            }
        }
        
            private void senhaPassword_OnGotFocus(object sender, RoutedEventArgs e)
        {
            // Each time the box receives focus it starts empty.
            senhaPassword.Clear();
        }

        private void senhaPassword_TextChanged(object sender, RoutedEventArgs e)
        {
            // Setting Interval restarts a running timer, so the 200 ms count starts again after
            // each change. A new Elapsed handler is added on every change.
            this.Temporizador.Interval = 200;
            this.Temporizador.Elapsed += (o, args) =>
            {
                // Only the first firing after a change sees 200. It switches the interval to 10
                // inside the synchronous Invoke, so the other accumulated handlers and later ticks
                // do nothing.
                if (this.Temporizador.Interval == 200)
                    this.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)(() =>
                    {
                        this.Temporizador.Interval = 10;

                        // Text still present 200 ms after the last change is cleared with a
                        // warning.
                        if (!string.IsNullOrEmpty(senhaPassword.Password))
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Digitação NÃO PERMITIDA.", Titanium.Controles.CorFundo.Branco);
                            senhaPassword.Password = "";
                            senhaPassword.Focus();
                        }
                    }));
            };
            // Depends on Window_Loaded having created the timer before any text arrives.
            this.Temporizador.Start();
        }

        private void senhaPassword_LosFocus(object sender, RoutedEventArgs e)
        {
            // Stopping and replacing the timer keeps later firings and stacked handlers from
            // clearing the box after focus has left.
            if (this.Temporizador != null)
            {
                this.Temporizador.Enabled = false;
                this.Temporizador.Close();
                this.Temporizador = new System.Timers.Timer();
            }
        }

    }
}
