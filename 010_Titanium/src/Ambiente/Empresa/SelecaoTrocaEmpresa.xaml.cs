using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Ambiente.Empresa
{
    /// <summary>
    /// Escolha da Empresa/Filial em que o usuário passa a trabalhar: registra a escolhida em
    /// Login.EmpresaRegistrada e avisa com SelecaoSucesso; quem abriu refaz permissões e parâmetros
    /// </summary>
    public partial class SelecaoTrocaEmpresa : Window
    {
        public event EventHandler SelecaoSucesso;

        public SelecaoTrocaEmpresa(short codigoEmpresaAtual)
        {
            InitializeComponent();
            using (var contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                var ativas = contexto.sistema_empresa.Where(p => p.stat_ativa).Select(p => p.codi_empresa).ToList();
                empresasListBox.ItemsSource = new EmpresasItem().ListaItens.Where(p => ativas.Contains(p.chaveNumerica)).ToList();
            }
            empresasListBox.SelectedValue = codigoEmpresaAtual;
            Activated += (sender, args) => empresasListBox.Focus();
        }

        private void ConfirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (empresasListBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione a Empresa/Filial.", CorFundo.CINZA);
                return;
            }
            var codigoEmpresa = (short)empresasListBox.SelectedValue;
            if (codigoEmpresa == Login.EmpresaRegistrada.codi_empresa)
            {
                Close();
                return;
            }
            Login.EmpresaRegistrada = Login.ContextoTitanium.sistema_empresa.First(p => p.codi_empresa == codigoEmpresa);
            if (SelecaoSucesso != null)
                SelecaoSucesso(this, EventArgs.Empty);
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
            if (e.Key == Key.F9 || (e.Key == Key.Return && empresasListBox.IsKeyboardFocusWithin))
            {
                e.Handled = true;
                ConfirmarButton_OnClick(null, null);
            }
        }
    }
}
