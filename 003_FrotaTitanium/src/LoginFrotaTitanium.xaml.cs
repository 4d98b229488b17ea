using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Input;
using MySql.Data.MySqlClient;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace FrotaTitanium
{
    /// <summary>
    /// The fleet program's login, as the other programs' logins are for theirs: it points the
    /// Titanium, Cash and Frota connections at the configured server, checks the access point, the
    /// user, the company and the licence, and on success raises Login.UsuarioValidacao, on which
    /// App opens PrincipalFrotaTitanium. The bool lets the support user enter on its own in a
    /// development build.
    /// </summary>
    public partial class LoginFrotaTitanium : Login
    {
        private readonly bool EntraAutomaticamente;

        public LoginFrotaTitanium(bool entraAutomaticamente)
        {
            EntraAutomaticamente = entraAutomaticamente;
            InitializeComponent();
            StatusAtualAlterado += (o, e) => Dispatcher.Invoke(new Action(() => { statusLabel.Content = StatusAtual; }));
            label4.Content = "Valrazo Sistemas (2011-" + DateTime.Today.Year + ")";
            telaBoasVindas();
            loginTextBox.Focus();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            StatusAtual = "Carregando Configurações do Sistema...";
            AtualizaConexaoFrotaTitanium();
            if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
            {
                EstruturaButton_Click(null, null);
                return;
            }
            StatusAtual = "Seja bem vindo! Digite o Login e a Senha...";
            labelVersao.Content = VersaoSistema;
            if (EntraAutomaticamente && !VersaoSistema.Contains("."))
            {
                StatusAtual = "Autenticando Suporte Técnico...";
                loginTextBox.Text = "TPS";
                buttonEntrar.Focus();
                (new ButtonAutomationPeer(buttonEntrar).GetPattern(PatternInterface.Invoke) as IInvokeProvider).Invoke();
            }
        }

        private void entraNoSistema()
        {
            HoraLogin = DateTime.Now;

            StatusAtual = "Verificando Conexão com o Banco de Dados...";
            Mouse.OverrideCursor = App.AraraCursor;
            string s = TestaConexaoClienteValrazo();
            if (s == "-1")
            {
                loginTextBox.Focus();
            }
            else if (s == "-2") // the connection works but the database has no tables yet
            {
                var tabelas = new List<Tabela>();
                tabelas.AddRange(new Titanium.Estrutura().Tabelas.Where(tabela => tabela.Nome == "sistema_clientepacto" || tabela.Nome == "sistema_empresa"));
                new EstruturaBase(tabelas).VerificaEstruturaAsync(true, new List<Type> { typeof(Titanium.Dados) });
                loginTextBox.Focus();
            }
            else
            {
                try
                {
                    StatusAtual = "Autenticando o Ponto de Acesso...";
                    if (!ValidaPontoDeAcesso())
                    {
                        loginTextBox.Focus();
                        return;
                    }

                    StatusAtual = "Autenticando Usuário...";
                    var usuario = loginTextBox.Text.Trim();
                    var senha = senhaPasswordBox.Password.Trim();
                    if (!VersaoSistema.Contains(".") && (string.IsNullOrEmpty(usuario) || usuario == "TPS"))
                    {
                        usuario = "TPS";
                        senha = ObterSenhaDoDia();
                    }
                    if (!ValidaUsuario(usuario, senha))
                    {
                        loginTextBox.Focus();
                        return;
                    }

                    StatusAtual = "Autenticando Empresa...";
                    CarregaListaParametros(ContextoTitanium);
                    if (!ValidaEmpresaRegistrada())
                    {
                        loginTextBox.Focus();
                        return;
                    }

                    StatusAtual = "Removendo arquivos temporários...";
                    var retorno = GerenciadorAtualizacao.ChecarArquivosComuns();
                    if (retorno != "Ok")
                    {
                        Mouse.OverrideCursor = null;
                        MensagemAlerta.Exibe(retorno);
                    }

                    StatusAtual = "Verificando atualizações...";
                    GerenciadorAtualizacao.ExecutaAtualizacaoLocal(false);

                    StatusAtual = "Autenticando Licença...";
                    GerenciadorLicenca.CheckLicenca(ContextoTitanium, true);
                    ValidaUsuario();

                    Close();
                }
                catch (Exception ex)
                {
                    // Only a workstation whose database is behind the program's structure gets here
                    // with these messages: the structure is brought up to date.
                    if (ex.InnerException != null && ex.InnerException.Message != null &&
                        ((ex.InnerException.Message.Contains("Table") && ex.InnerException.Message.Contains("doesn't exist")) ||
                         ex.InnerException.Message.ToUpper().Contains("UNKNOWN COLUMN")))
                    {
                        EstruturaButton_Click(null, null);
                        return;
                    }
                    ExcecaoValrazo.mostrarMensagem("", null, ex);
                }
            }
        }

        private void GravarButton_Click(object sender, RoutedEventArgs e)
        {
            if (textBoxEnderecoServidor.Text.Trim().Length == 0)
            {
                MessageBox.Show("Nenhum endereço de servidor foi especificado.");
                textBoxEnderecoServidor.Focus();
            }
            else if (nomeBancoDeDadosTextBox.Text.Trim().Length == 0)
            {
                MessageBox.Show("Nenhum banco de dados foi especificado.");
                nomeBancoDeDadosTextBox.Focus();
            }
            else
            {
                Titanium.Settings.Default.enderecoBanco = textBoxEnderecoServidor.Text;
                Titanium.Settings.Default.nomeBanco = nomeBancoDeDadosTextBox.Text.ToLower();
                Titanium.Settings.Default.Save();
                AtualizaConexaoFrotaTitanium();
                AtualizaOdbc();
                MessageBox.Show("Endereço de servidor alterado com sucesso:\n\nIdentificação do Servidor:" + textBoxEnderecoServidor.Text +
                    "\nNome do Banco de Dados   :" + nomeBancoDeDadosTextBox.Text +
                    "\n\nInicie novamente o Sistema para que sejam aplicadas as alterações.");
                expanderConfiguracoesAcesso.IsExpanded = false;
            }
        }

        /// <summary>
        /// Shows the configured server and database and lists the server's databases; only the
        /// support user (or a development build) may change the server.
        /// </summary>
        private void expanderConfiguracoesAcesso_Expanded(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            textBoxEnderecoServidor.Text = Titanium.Settings.Default.enderecoBanco;
            nomeBancoDeDadosTextBox.Text = Titanium.Settings.Default.nomeBanco.ToUpper();
            textBoxEnderecoServidor.IsEnabled = !VersaoSistema.Contains(".") || (loginTextBox.Text == "TPS" && senhaPasswordBox.Password == ObterSenhaDoDia());

            var conexaoMySql = new MySqlConnection("server=" + Titanium.Settings.Default.enderecoBanco + "; uid=" + UserBanco + "; password=" + PasswordBanco + "; port=" + PortaMySqlServer + ";");
            try
            {
                conexaoMySql.Open();
                var leitor = new MySqlCommand("SHOW DATABASES;", conexaoMySql).ExecuteReader();
                listaNomesBDComboBox.Items.Clear();
                while (leitor.Read())
                {
                    var nome = leitor.GetValue(0).ToString().ToUpper();
                    if (!nome.Contains("SCHEMA") && nome != "MYSQL" && nome != "TEST" && nome != "SYS")
                        listaNomesBDComboBox.Items.Add(nome);
                }
                conexaoMySql.Close();
                listaNomesBDComboBox.SelectedValue = nomeBancoDeDadosTextBox.Text;
                listaNomesBDComboBox.Focusable = listaNomesBDComboBox.Items.Count > 1;
            }
            catch (Exception)
            {
                conexaoMySql.Close();
            }
            Mouse.OverrideCursor = null;
        }

        private void listaNomesBD_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (listaNomesBDComboBox != null && listaNomesBDComboBox.SelectedValue != null)
                nomeBancoDeDadosTextBox.Text = listaNomesBDComboBox.SelectedValue.ToString().ToUpper();
        }

        private void buttonSair_Click(object sender, RoutedEventArgs e)
        {
            StatusAtual = "Encerrando o Sistema...";
            Application.Current.Shutdown();
        }

        private void buttonEntrar_Click(object sender, RoutedEventArgs e)
        {
            StatusAtual = "Verificando Dados do Usuário...";
            if (string.IsNullOrEmpty(loginTextBox.Text) && VersaoSistema.Contains("."))
            {
                MensagemAlerta.Exibe("Por favor, informe o Login do Usuário...", CorFundo.AZUL);
                loginTextBox.Focus();
            }
            else if (string.IsNullOrEmpty(senhaPasswordBox.Password) && VersaoSistema.Contains("."))
            {
                MensagemAlerta.Exibe("Por gentileza, informe a Senha do Usuário...", CorFundo.AZUL);
                senhaPasswordBox.Focus();
            }
            else
            {
                StatusAtual = "Entrando no Sistema. Aguarde...";
                entraNoSistema();
                StatusAtual = "Seja bem vindo! Digite o Login e a Senha...";
            }
        }

        /// <summary>
        /// Brings the tables of Titanium, Cash and Frota up to date and gives every user of every
        /// company the permissions of the three modules.
        /// </summary>
        private void EstruturaButton_Click(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = null;
            if (ClienteValrazo == null)
                TestaConexaoClienteValrazo();

            AtualizaOdbc();

            var tabelas = new List<Tabela>();
            tabelas.AddRange(new Titanium.Estrutura().Tabelas);
            tabelas.AddRange(new Cash.Estrutura().Tabelas);
            tabelas.AddRange(new Frota.Estrutura().Tabelas);
            new EstruturaBase(tabelas).VerificaEstruturaAsync(true, new List<Type> { typeof(Titanium.Dados), typeof(Cash.Dados), typeof(Frota.Dados) });

            try
            {
                foreach (var empresa in ContextoTitanium.sistema_empresa.ToList())
                {
                    EmpresaRegistrada = empresa;
                    foreach (var usuario in ContextoTitanium.sistema_usuario.ToList())
                    {
                        GerenciadorPermissoes.InicializaPermissoes(empresa.codi_empresa, usuario, typeof(Titanium.Permissoes));
                        GerenciadorPermissoes.InicializaPermissoes(empresa.codi_empresa, usuario, typeof(Cash.Permissoes));
                        GerenciadorPermissoes.InicializaPermissoes(empresa.codi_empresa, usuario, typeof(Frota.Permissoes));
                    }
                }
            }
            catch
            { }
            Mouse.OverrideCursor = null;
        }

        private void senhaPasswordBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                StatusAtual = "Autenticando Usuário...";
                buttonEntrar_Click(null, null);
            }
        }

        private void senhaPasswordBox_GotFocus(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = null;
            senhaPasswordBox.Background = System.Windows.Media.Brushes.LimeGreen;
            senhaPasswordBox.SelectAll();
        }

        private void senhaPasswordBox_LostFocus(object sender, RoutedEventArgs e)
        {
            senhaPasswordBox.Background = System.Windows.Media.Brushes.White;
            expanderConfiguracoesAcesso_Expanded(null, null);
        }

        private void loginTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = null;
            StatusAtual = "Seja bem vindo! Digite o Login e a Senha...";
        }

        private void Window_Preview_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                buttonSair_Click(null, null);
        }

        private void AtualizaConexaoFrotaTitanium()
        {
            AtualizaConexao("TitaniumEntidades");
            AtualizaConexao("CashEntidades");
            AtualizaConexao("FrotaEntidades");
        }
    }
}
