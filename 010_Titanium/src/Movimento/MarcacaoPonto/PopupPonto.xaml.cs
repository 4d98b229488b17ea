/*
 * Lets an employee punch the clock by typing a login and password into a dialog that dims its
 * owner window. After checking the credentials, the register handler finds the employee linked to
 * that user and today's marking, then fills the next empty slot. The slots are entry, lunch exit,
 * lunch return and end of day, and the hour decides which one or asks for confirmation. The
 * observation is appended, everything is saved in a short-lived context, and the fields are
 * cleared for the next person. Escape and Enter route to the close and register handlers.
 */
using System;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Movimento.MarcacaoPonto
{
    public partial class PopupPonto : Window
    {
        public PopupPonto(Window owner)
        {
       
            InitializeComponent();
            Owner = owner;
            // The owner stays dimmed while the popup is open and is restored to full opacity only
            // in FecharButton_OnClick.
            Owner.Opacity = 0.3;
            LoginTextBox.Focus();

      
        }

        public UIElement PrimeiroCampo { get { return LoginTextBox; } }

        #region Eventos

   

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
    
            // Focus goes to the first descendant that implements IControleValrazo; First throws if
            // there is none.
            TreeHelper.FindChildren<UIElement>(this).First(p => p is IControleValrazo).Focus();

            
        }

        private void PopupDetalhe_OnActivated(object sender, EventArgs e)
        {
            // The popup is shown at full opacity whenever it is activated.
            Opacity = 1;

        }

        private void PopupDetalhe_OnDeactivated(object sender, EventArgs e)
        {

        }

        private void FecharButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The owner check allows this handler to run even when no owner is set.
            if (Owner != null) Owner.Opacity = 1;
            Close();

        }


        #endregion

        private void PopupPonto_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape is marked handled so it goes no further, and the popup closes through the
            // same path as the close button, which also restores the owner.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
               FecharButton_OnClick(null,null);
            }
        }






    
        private void RegistrarButton_OnClick(object sender, RoutedEventArgs e)
        {

          
            var login = LoginTextBox.Text;
            // The password is upper-cased and then encrypted, because it is compared with the
            // stored senh_usuario in encrypted form.
            var senha = senhaPasswordBox.Password.ToUpper();
            using (var contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {

                var listaUsuarios = contexto.sistema_usuario.ToList();
                bool corrigiDataHoraServidor = DateTime.Today<new DateTime(2019,2,16);
                // The server clock is used when it returns a value, otherwise the local clock; the
                // one-hour shift applies only while corrigiDataHoraServidor is true. The time of
                // day and the date are both taken from this single reading.
                var agora = (GerenciadorData.ObterDataHoraServidor() ?? DateTime.Now).AddHours(corrigiDataHoraServidor ? -1 : 0);
                var horaAgora = agora.TimeOfDay;
                var dataHoje = agora.Date;

                var d = new ValrazoCrypto(3637, 4515);
                senha = d.Criptografa(senha);
                // The whole user table is loaded and matched in memory on the exact login and
                // encrypted password.
                if (listaUsuarios.Exists(p => p.logi_usuario == login && p.senh_usuario == senha))
                {
                    var usuarioAtual =
                        listaUsuarios.First(
                            p => p.logi_usuario == login && p.senh_usuario == senha);
                    // Employees are matched to the user through codi_usuario; a user with no
                    // employee cannot punch and gets a message without saving.
                    var funcionarioAtual =
                        contexto.geral_funcionario.ToList()
                            .FirstOrDefault(p => p.codi_usuario == usuarioAtual.codi_usuario);
                    if (funcionarioAtual == null)
                    {
                        MensagemAlerta.Exibe("Para registrar o Ponto, o usuário deve estar associado a um Funcionário cadastrado.",CorFundo.CINZA);
                        return;
                    }
                    // Today's marking for the employee decides which slot to fill; without one, a
                    // new record holding the entry time is created further down.
                    var marcacao =
                        contexto.geral_marcacao_ponto.FirstOrDefault(
                            p => p.codi_funcionario == funcionarioAtual.codi_funcionario && p.data_ponto == DateTime.Today);
                    if (marcacao != null)
                    {
                        #region Entrada/Saída Almoço
                        // No lunch exit recorded yet: this step decides, by weekday and hour,
                        // between refusing, recording lunch exit, or closing the day.
                        if (!marcacao.hora_saida_almoco.HasValue)
                        {
                            var parUsuario =
                           contexto.sistema_usuario.FirstOrDefault(p => p.logi_usuario == login && p.senh_usuario == senha);
                            // When the typed login belongs to the logged-in user, the current
                            // user's permissions are checked; otherwise that user's permissions
                            // are looked up for the registered company.
                            var mesmoUsuarioLogado = parUsuario.logi_usuario == Login.UsuarioRegistrado.logi_usuario;
                            var temPermissaoPonto2 =
                                mesmoUsuarioLogado
                                    ? GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Titanium_Movimento_MarcacaoPonto_Utiliza_horario2_SN)
                                    : GerenciadorPermissoes.UsuarioPossui(Login.EmpresaRegistrada.codi_empresa,
                                        parUsuario,Permissoes.Titanium_Movimento_MarcacaoPonto_Utiliza_horario2_SN);

                            // On Saturday the lunch exit slot always gets the current time,
                            // whether or not the permission is held.
                            if (dataHoje.DayOfWeek.Equals(DayOfWeek.Saturday))
                            {
                                if (temPermissaoPonto2)
                                    marcacao.hora_saida_almoco = horaAgora;
                                else
                                    marcacao.hora_saida_almoco = horaAgora;
                            }

                            else
                            {
                                // Weekday example: at 10:30 the entry already exists, so the
                                // employee is told and nothing is saved; at 12:15 the hour is 12,
                                // so lunch exit is recorded.
                                if (horaAgora.Hours < 11)
                                {
                                    MensagemAlerta.Exibe(
                                        string.Format(
                                            "{0}, seu horario DE ENTRADA já foi REGISTRADO.",
                                            Login.UsuarioRegistrado.nome_usuario),corFundo:CorFundo.CINZA);

                                    return;
                                }


                                else if (horaAgora.Hours < 14)
                                    // se esta entre 11 e 14hs, entao saiu para almoco.
                                {
                                    marcacao.hora_saida_almoco = horaAgora;
                                }
                                else
                                {
                                    // From 14:00 on, confirming records the current time as end of
                                    // day and fills lunch exit and return with fixed times, so the
                                    // day is complete.
                                    if (MessageBox.Show(
                              ("Já passou seu horário de almoço.Deseja REALMENTE registrar FINAL DE EXPEDIENTE?"), "Confirmação",
                              MessageBoxButton.YesNo) != MessageBoxResult.Yes) return;

                                    marcacao.hora_saida = TimeSpan.Parse(horaAgora.ToString());
                                    marcacao.hora_saida_almoco = TimeSpan.Parse("11:20:00");
                                    marcacao.hora_retorno_almoco = TimeSpan.Parse("13:00:00");
                                }

                              
                            }
                        }
                        else if(marcacao.hora_saida_almoco .HasValue && horaAgora.Hours<12)
                        {
                            // With lunch exit recorded, a punch before 12:00 is refused so a
                            // second tap does not move on to the lunch return.
                            MensagemAlerta.Exibe(
                                        Login.UsuarioRegistrado.nome_usuario +
                                        ", seu horário de saída para almoço já foi registrado", corFundo: CorFundo.CINZA);
                                    return;
                        }
                        #endregion

                        else if (marcacao.hora_retorno_almoco == null)
                        {

                            // Hours > 14 is true from 15:00, so 14:45 records the return directly.
                            // At 15:10 the user may record the return or, instead, end of day with
                            // a fixed return time.
                            if (horaAgora.Hours > 14)
                            {
                                if (MessageBox.Show(
                              ("Já passou seu horário de almoço.Deseja REALMENTE registrar seu RETORNO DO ALMOÇO?")
                              , "Confirmação", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                                {
                                    marcacao.hora_retorno_almoco = horaAgora;
                                }
                                else if (MessageBox.Show("Deseja registrar FINAL DE EXPEDIENTE?", "Confirmação",
                             MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                                {

                                    marcacao.hora_saida = TimeSpan.Parse(horaAgora.ToString());
                                    marcacao.hora_retorno_almoco = TimeSpan.Parse("13:00:00");
                                }




                            }
                            else
                                marcacao.hora_retorno_almoco = horaAgora;


                            
                            
                            
                        }



                        else if (marcacao.hora_saida == null)
                        {
                            // With every earlier slot filled, end of day is recorded only after
                            // confirmation, and a later punch leaves the record unchanged.
                            if (MessageBox.Show(("Deseja REALMENTE registrar FINAL DE EXPEDIENTE?"), "Confirmação", MessageBoxButton.YesNo) != MessageBoxResult.Yes) return;
                            marcacao.hora_saida = horaAgora;

                            

                        }
                    }

                    else
                    {

                        // The first punch of the day creates the record, with an empty observation
                        // so that later appends start from an empty string.
                        marcacao = new geral_marcacao_ponto
                        {
                            codi_funcionario = funcionarioAtual.codi_funcionario,
                            data_ponto = dataHoje,
                            hora_entrada = horaAgora,
                            obse_marcacao = ""
                        };
                        contexto.geral_marcacao_ponto.AddObject(marcacao);
                    }





                    #region Observação



                            
                    // Each non-empty observation is appended after a "/" and the result is cut to
                    // 200 characters, so an empty note plus "late" becomes "/late".
                    if (!string.IsNullOrEmpty(observacaoTextBox.Text))
                        {
                            marcacao.obse_marcacao =
                                TrataString.Trunca(marcacao.obse_marcacao + "/" + observacaoTextBox.Text.Trim(), 200);

                        }
        #endregion
                    // One save writes both new records and changes to an existing one.
                    contexto.SaveChanges();
    MensagemAlerta.Exibe(
                        string.Format("{0}, a Marcação do Ponto foi registrada com Sucesso.",
                        Login.UsuarioRegistrado.nome_usuario), corFundo: CorFundo.VERDE);
                    
                    // The fields are cleared and focus returns to the login box, ready for the
                    // next employee.
                    LoginTextBox.Text = senhaPasswordBox.Password = "";
                    LoginTextBox.Focus();

                }
                else
                {
                    // A wrong login and a wrong password give the same message, and both fields
                    // are cleared.
                    MensagemAlerta.Exibe("Login e/ou Senha inválido.",CorFundo.AMARELO);
                    LoginTextBox.Text = senhaPasswordBox.Password = "";
                    LoginTextBox.Focus();
                }
            }




        }

        private void senhaPasswordBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the password box is handled here and starts the register handler directly.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                RegistrarButton_OnClick(null,null);
            }
        }
    }
}
