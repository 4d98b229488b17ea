using System;
using System.Deployment.Application;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using MouseKeyboardLibrary;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Controles
{
    /// <summary>
    /// Lógica interna para AutorizacaoEspecial.xaml
    /// </summary>
    public class AutorizacaoEspecial : Window, System.Windows.Markup.IComponentConnector
    {

        public event EventHandler SelecaoSucesso;
        public Permissoes PermissaoSolicitada;

        public AutorizacaoEspecial(string tituloAutorizacao, Permissoes permissaoSolicitada)
        {
            InitializeComponent();
            mensagemLabel.Content = @"É necessário obter Autorização para " + tituloAutorizacao + @".";

            PermissaoSolicitada = permissaoSolicitada;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            loginTextBox.Focus();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(loginTextBox.Text))
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario + @", O LOGIN deve ser preeenchido.",
                    CorFundo.VERMELHO);
                loginTextBox.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(senhaTextBox.Password))
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario + @", a SENHA deve ser preenchida.",
                    CorFundo.VERMELHO);
                senhaTextBox.Focus();
                return;
            }

            var login = loginTextBox.Text.Trim();
            var senha = senhaTextBox.Password.Trim().ToUpper();
            var cripto = new ValrazoCrypto(3637, 4515);
            senha = cripto.Criptografa(senha.ToUpper());

            var usuarioBanco = new TitaniumEntidades(Login.ConexaoStringTitanium).sistema_usuario
                .FirstOrDefault(p => p.logi_usuario == login && p.senh_usuario == senha);
            if (usuarioBanco != null)
            {
                if (GerenciadorPermissoes.UsuarioPossui(Login.EmpresaRegistrada.codi_empresa, usuarioBanco, PermissaoSolicitada, TipoPermissao.Sim))
                    SelecaoSucesso(null, null);
                Close();
            }
            else
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + @", Login e/ou senha inválidos.",
                    CorFundo.VERMELHO);
                loginTextBox.Focus();
            }
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void senhaPasswordBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                confirmarButton_OnClick(null, null);
            }
            else if (e.Key == Key.Tab)
            {
                e.Handled = true;
                confirmarButton.Focus();
            }
        }
        
        internal System.Windows.Controls.Image ImagemTextBox;
        internal System.Windows.Controls.Label mensagemLabel;
        internal System.Windows.Controls.StackPanel painelGeral;
        internal TextBox loginTextBox;
        internal System.Windows.Controls.PasswordBox senhaTextBox;
        internal TitaniumButton confirmarButton;
        internal TitaniumButton cancelarButton;
        private bool _contentLoaded;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            var resourceLocater = new System.Uri("/Titanium;component/controles/autorizacaoespecial.xaml", System.UriKind.Relative);

#line 1 "..\..\Controles\AutorizacaoEspecial.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);

#line default
#line hidden
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        internal System.Delegate _CreateDelegate(System.Type delegateType, string handler)
        {
            return System.Delegate.CreateDelegate(delegateType, this, handler);
        }

        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), System.Diagnostics.DebuggerNonUserCode]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    ((AutorizacaoEspecial)(target)).PreviewKeyDown += new System.Windows.Input.KeyEventHandler(Window_PreviewKeyDown);
                    ((AutorizacaoEspecial)(target)).Loaded += new System.Windows.RoutedEventHandler(this.Window_Loaded);
                    break;
                case 2:
                    ImagemTextBox = ((System.Windows.Controls.Image)(target));
                    break;
                case 3:
                    mensagemLabel = ((System.Windows.Controls.Label)(target));
                    break;
                case 4:
                    painelGeral = ((System.Windows.Controls.StackPanel)(target));
                    break;
                case 5:
                    loginTextBox = ((TextBox)(target));
                    break;
                case 6:
                    senhaTextBox = ((System.Windows.Controls.PasswordBox)(target));
                    senhaTextBox.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.senhaPasswordBox_PreviewKeyDown);
                    break;
                case 7:
                    confirmarButton = ((TitaniumButton)(target));
                    return;
                case 8:
                    cancelarButton = ((TitaniumButton)(target));
                    return;
                default:
                    _contentLoaded = true;
                    return;
            }
        }
    }
}
