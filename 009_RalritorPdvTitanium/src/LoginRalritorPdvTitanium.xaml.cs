using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using Titanium;
using System.IO;
using MySql.Data.MySqlClient;
using System.Windows.Threading;
using Titanium.Utilitarios;
using Titanium.Controles;
using System.Windows.Input;
using Ralritor;
using Cash;
using System.Data;
using System.Windows.Markup;
using System.Collections.Generic;
using System.Linq;
using sistema_empresa = Titanium.sistema_empresa;
using sistema_usuario = Titanium.sistema_usuario;

namespace RalritorPdvTitanium {
    public partial class LoginRalritorPdvTitanium : Login {

        public static sistema_permissao permissoesUsuario;
        private readonly Boolean EntraAutomaticamente;

        public LoginRalritorPdvTitanium(Boolean entraAutomaticamente) {
            this.EntraAutomaticamente = entraAutomaticamente;
            InitializeComponent();
            this.label4.Content = "Valrazo Sistemas (2011-" + DateTime.Today.Year + ")";
            this.loginTextBox.Focus();
        }
        
        void entraNoSistema() {
            Login.HoraLogin = DateTime.Now;

            this.statusLabel.Content = "Verificando Conexão com o Banco de Dados...";
            Mouse.OverrideCursor = App.AraraCursor;
            String validacao = Login.TestaConexaoClienteValrazo();

            if (validacao == "-1")                 // banco nao aberto
                this.loginTextBox.Focus();
            else if (validacao == "-2") {          // tabelas nao existem
                // estrutura necessaria para Titanium
                List<Type> usings = new List<Type>();

                List<Tabela> tabelas = new List<Tabela>();
                tabelas.AddRange(new Titanium.Estrutura().Tabelas.Where(tabela => tabela.Nome == "sistema_clientepacto" || tabela.Nome == "sistema_empresa"));

                new EstruturaBase(tabelas).VerificaEstruturaAsync(true, usings);

                this.loginTextBox.Focus();
            } else {                              // chamada com sucesso
                this.statusLabel.Content = "Autenticando Usuário...";

                try {
                    this.statusLabel.Content = "Autenticando o Ponto de Acesso...";
                    if (!ValidaPontoDeAcesso()) {
                        this.loginTextBox.Focus();
                        return;
                    }

                    if (Login.PontoDeAcesso.prov_tef == 1) {
                        String executablePath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

                        String origem = Path.Combine(executablePath, "config_tefHub.json");
                        String destino = "C:\\Elgin\\TEF\\config_tef.json";
                        if (!GerenciadorArquivos.CopiarArquivo(origem, destino, true)) {
                            origem = Path.Combine(executablePath, "config_tefPassivo.json");
                            destino = "C:\\Elgin\\TEFPassivo\\config_tef.json";
                            GerenciadorArquivos.CopiarArquivo(origem, destino, true);
                        }
                        origem = Path.Combine(executablePath, "LogoValrazoSISTEMAS.png");
                        destino = "C:\\Elgin\\TEF\\LogoValrazoSISTEMAS.png";
                        if (!GerenciadorArquivos.CopiarArquivo(origem, destino, true)) {
                            destino = "C:\\Elgin\\TEFPassivo\\LogoValrazoSISTEMAS.png";
                            GerenciadorArquivos.CopiarArquivo(origem, destino, true);
                        }
                        origem = Path.Combine(executablePath, "e1_tef_configs.json");
                        destino = "C:\\Elgin\\TEF\\e1_tef_configs.json";
                        GerenciadorArquivos.CopiarArquivo(origem, destino, true);
                    }


                    this.statusLabel.Content = "Autenticando Usuário...";
                    String nome = this.loginTextBox.Text.Trim();
                    String senha = this.senhaPasswordBox.Password.Trim();

                    if (!Login.VersaoSistema.Contains('.') && (String.IsNullOrEmpty(nome) || nome == "TPS")) {
                        nome = "TPS";
                        senha = ObterSenhaDoDia();
                    }

                    if (!ValidaUsuario(nome, senha)) {
                        this.loginTextBox.Focus();
                        return;
                    }

                    CarregaListaParametros(Login.ContextoTitanium);

                    if (!base.ValidaEmpresaRegistrada()) {
                        this.loginTextBox.Focus();
                        return;
                    }

                    Login.SeparaProdutoPorEmpresa = GerenciadorParametros.ObterParametro(Login.ClienteValrazo, Ralritor.Parametros.C_SEPARA_CADASTRO_DE_PRODUTOS_POR_EMPRESA_FILIAL_SN) == "S";

                    String validaCommonApp = GerenciadorAtualizacao.ChecarArquivosComuns();
                    if (validaCommonApp != "Ok") {
                        Mouse.OverrideCursor = null;
                        MensagemAlerta.Exibe(validaCommonApp);
                    }

                    // verifica se existem atualizacoes na pasta Update
                    GerenciadorAtualizacao.ExecutaAtualizacaoLocal(false);

                    GerenciadorLicenca.CheckLicenca(Login.ContextoTitanium, true);
                    ValidaUsuario();
                    this.Close();
                } catch (Exception excecao) {
                    if (excecao.Message == "A sequência não contém elementos") {
                        MessageBox.Show("O usuário ou senha informados são inválidos.");
                        this.loginTextBox.Focus();
                    } else
                        ExcecaoValrazo.mostrarMensagem(null, null, excecao);
                }
            }
        }

        private void GravarButton_Click(object sender, RoutedEventArgs e) {
            if (this.enderecoServidorTextBox.Text.Trim().Length == 0) {
                MessageBox.Show("Nenhum endereço de servidor foi especificado.");
                this.enderecoServidorTextBox.Focus();
            } else if (this.nomeBancoDeDadosTextBox.Text.Trim().Length == 0) {
                MessageBox.Show("Nenhum banco de dados foi especificado.");
                this.nomeBancoDeDadosTextBox.Focus();
            } else {
                Titanium.Settings.Default.enderecoBanco = this.enderecoServidorTextBox.Text;
                Titanium.Settings.Default.nomeBanco = this.nomeBancoDeDadosTextBox.Text.ToLower();
                Titanium.Settings.Default.Save();

                Login.AtualizaConexao("TitaniumEntidades");
                Login.AtualizaConexao("CashEntidades");
                Login.AtualizaConexao("RalritorEntidades");
                Login.AtualizaConexao("RalritorPdvEntidades");
                Login.AtualizaConexao("FrotaEntidades");
                Login.AtualizaConexao("GourmetEntidades");
                base.AtualizaOdbc();

                System.Windows.MessageBox.Show("Endereço de servidor alterado com sucesso:\n\nIdentificação do Servidor:" + this.enderecoServidorTextBox.Text + "\nNome do Banco de Dados   :" + this.nomeBancoDeDadosTextBox.Text + "\n\nInicie novamente o Sistema para que sejam aplicadas as alterações.");
                expanderConfiguracoesAcesso.IsExpanded = false;
            }
        }
        
        private void expanderConfiguracoesAcesso_Expanded(object sender, RoutedEventArgs e) {
            Mouse.OverrideCursor = App.AraraCursor;

            // nao permite mexer em servidor quando usuario esta entrando (nao conectado)
            this.enderecoServidorTextBox.Text = Titanium.Settings.Default.enderecoBanco;
            this.nomeBancoDeDadosTextBox.Text = Titanium.Settings.Default.nomeBanco.ToUpper();
            Boolean isTPS = (this.loginTextBox.Text == "TPS" && this.senhaPasswordBox.Password == Login.ObterSenhaDoDia()) || !Login.VersaoSistema.Contains(".");
            this.enderecoServidorTextBox.Focusable = isTPS;
            this.nomeBancoDeDadosTextBox.Focusable = isTPS;
            this.GravarButton.Focusable = isTPS;

            #region Preenche ComboBox do Banco de Dados
            Login.UserBanco = "root";
            Login.PasswordBanco = "SENHA_DO_BANCO";

            String connectionString = "server=" + Titanium.Settings.Default.enderecoBanco + "; uid=" + Login.UserBanco + "; password=" + Login.PasswordBanco + ";";

            MySqlConnection connection = new MySqlConnection(connectionString);
            try {                
                connection.Open();
                MySqlCommand command = new MySqlCommand("SHOW DATABASES;", connection);
                MySqlDataReader reader = command.ExecuteReader();
                this.listaNomesBD.Items.Clear();
                while (reader.Read()) {
                    String valor = "";

                    for (int i = 0; i < reader.FieldCount; i++)
                        valor += reader.GetValue(i).ToString().ToUpper();

                    if (!valor.Contains("SCHEMA") && valor != "MYSQL" && valor != "TEST" && valor != "SYS")
                        this.listaNomesBD.Items.Add(valor);
                }

                connection.Close();
                this.listaNomesBD.SelectedValue = this.nomeBancoDeDadosTextBox.Text;
                this.listaNomesBD.Focusable = this.listaNomesBD.Items.Count > 1;
                Mouse.OverrideCursor = null;
            } catch (Exception) {
                Mouse.OverrideCursor = null;
                connection.Close();
                return;
            } 
            #endregion
        }

        private void listaNomesBD_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (listaNomesBD != null && listaNomesBD.SelectedValue != null)
                this.nomeBancoDeDadosTextBox.Text = listaNomesBD.SelectedValue.ToString().ToUpper();
        }

        private void buttonSair_Click(object sender, RoutedEventArgs e) {
            this.statusLabel.Content = "Encerrando o Sistema...";
            System.Windows.Application.Current.Shutdown();
        }

        private void buttonEntrar_Click(object sender, RoutedEventArgs e) {
            this.statusLabel.Content = "Verificando Dados do Usuário...";
            if (string.IsNullOrEmpty(this.loginTextBox.Text) && Login.VersaoSistema.Contains(".")) {
                MensagemAlerta.Exibe("Por favor, informe o Login do Usuário...");
                this.loginTextBox.Focus();
            } else if (string.IsNullOrEmpty(this.senhaPasswordBox.Password) && Login.VersaoSistema.Contains(".")) {
                MensagemAlerta.Exibe("Por gentileza, informe a Senha do Usuário...");
                this.senhaPasswordBox.Focus();
            } else {
                this.statusLabel.Content = "Entrando no Sistema. Aguarde...";
                this.entraNoSistema();
                this.statusLabel.Content = "Seja bem vindo! Digite o Login e a Senha...";
            }
        }

        private void senhaPasswordBox_GotFocus(object sender, RoutedEventArgs e) {
            Mouse.OverrideCursor = null;
            this.senhaPasswordBox.Background = System.Windows.Media.Brushes.LimeGreen;
            this.senhaPasswordBox.SelectAll();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            this.statusLabel.Content = "Carregando Configurações do Sistema...";

            Login.AtualizaConexao("TitaniumEntidades");
            Login.AtualizaConexao("CashEntidades");
            Login.AtualizaConexao("RalritorEntidades");
            Login.AtualizaConexao("RalritorPdvEntidades");
            Login.AtualizaConexao("FrotaEntidades");
            Login.AtualizaConexao("GourmetEntidades");
            this.statusLabel.Content = "Atualizando Fonte de Dados...";

            this.statusLabel.Content = "Seja bem vindo! Digite o Login e a Senha...";
            labelVersao.Content = Login.VersaoSistema;

            if (this.EntraAutomaticamente && !Login.VersaoSistema.Contains(".")) {
                this.statusLabel.Content = "Autenticando Suporte Técnico...";
                this.loginTextBox.Text = "TPS";
                this.buttonEntrar.Focus();
                (new System.Windows.Automation.Peers.ButtonAutomationPeer(this.buttonEntrar).GetPattern(System.Windows.Automation.Peers.PatternInterface.Invoke) as System.Windows.Automation.Provider.IInvokeProvider).Invoke();
            }
        }

        private void EstruturaButton_Click(object sender, RoutedEventArgs e) {
            if (Titanium.Login.ClienteValrazo == null)
                Login.TestaConexaoClienteValrazo();
            if (Login.VersaoSistema.Contains('.')) {
                MensagemAlerta.Exibe("Opa! A atualização de Estruturas só pode ser feita pelo Ralritor Titanium.");
            } else {
                // estruturas necessarias
                List<Type> usings = new List<Type>();
                usings.Add(typeof(Titanium.Dados));
                usings.Add(typeof(Cash.Dados));
                usings.Add(typeof(Ralritor.Dados));

                List<Tabela> tabelas = new List<Tabela>();
                tabelas.AddRange(new Titanium.Estrutura().Tabelas);
                tabelas.AddRange(new Cash.Estrutura().Tabelas);
                tabelas.AddRange(new Ralritor.Estrutura().Tabelas);
                tabelas.AddRange(new Gourmet.Estrutura().Tabelas);

                new EstruturaBase(tabelas).VerificaEstruturaAsync(true, usings);

                // atualiza permissoes
                try {
                    foreach (sistema_empresa empresa in Login.ContextoTitanium.sistema_empresa.ToList()) {
                        Login.EmpresaRegistrada = empresa;
                        Int16 codiEmpresa = empresa.codi_empresa;

                        foreach (sistema_usuario usuario in Login.ContextoTitanium.sistema_usuario.ToList()) {
                            GerenciadorPermissoes.InicializaPermissoes(codiEmpresa, usuario, typeof(Titanium.Permissoes));
                            GerenciadorPermissoes.InicializaPermissoes(codiEmpresa, usuario, typeof(Cash.Permissoes));
                            GerenciadorPermissoes.InicializaPermissoes(codiEmpresa, usuario, typeof(Ralritor.Permissoes));
                        }
                    }
                } catch {
                }
            }
           
        }

        private void senhaPasswordBox_PreviewKeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Return) {
                this.statusLabel.Content = "Autenticando Usuário...";
                buttonEntrar_Click(null, null);
            }
        }

        private void loginTextBox_GotFocus(object sender, RoutedEventArgs e) {
            Mouse.OverrideCursor = null;
            this.statusLabel.Content = "Seja bem vindo! Digite o Login e a Senha...";
        }

        private void Window_Preview_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Escape)
                buttonSair_Click(null, null);
        }

        private void senhaPasswordBox_LostFocus(object sender, RoutedEventArgs e) {
            this.senhaPasswordBox.Background = System.Windows.Media.Brushes.White;
            expanderConfiguracoesAcesso_Expanded(null, null);
        }
    }
}
