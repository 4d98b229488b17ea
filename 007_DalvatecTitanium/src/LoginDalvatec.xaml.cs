using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using MessageBox = System.Windows.MessageBox;
using sistema_permissao = Titanium.sistema_permissao;
using Ralritor;
using Dalvatec;
using Frota;
using Cash;
using Titanium.Utilitarios;
using Keyboard = System.Windows.Input.Keyboard;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using System.IO;

namespace DalvatecTitanium
{
    public partial class LoginDalvatecTitanium : Login
    {
        public static sistema_permissao permissoesUsuario;

        private bool EntraAutomaticamente;

        public LoginDalvatecTitanium(bool entraAutomaticamente)
        {
            EntraAutomaticamente = entraAutomaticamente;
            InitializeComponent();
            // o evento StatusAtual estou usando nas classes herdadas dessa. Como essa classe Login esta como dll no Projeto Titanium. Hoje em dia
            // Em projetos que vao ser distribuidos como dll, é bom ter cuidado com o dispatcher e fazer como mostro abaixo
            StatusAtualAlterado += (param0, param1) => Dispatcher.Invoke(new Action(() => {statusLabel.Content = StatusAtual;}));
            label4.Content = "Valrazo Sistemas (2011-" + DateTime.Today.Year + ")";
            telaBoasVindas();
            loginTextBox.Focus();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            StatusAtual = "Carregando Configurações do Sistema...";
            AtualizaConexaoDalvatecTitanium();
            if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
            {
                EstruturaButton_Click(null, null);
            }
            else
            {
                StatusAtual = "Seja bem vindo! Digite o Login e a Senha...";
                labelVersao.Content = VersaoSistema;
                if (EntraAutomaticamente && !VersaoSistema.Contains("."))
                {
                    StatusAtual = "Autenticando Suporte Técnico...";
                    loginTextBox.Text = "TPS";
                    buttonEntrar.Focus();
                    var automationPeer = new ButtonAutomationPeer(buttonEntrar);
                    var invokeProv = automationPeer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
                    invokeProv.Invoke();
                }
            }
        }

        private void entraNoSistema()
        {
            // Depois de verificar que a estação está atualizada e o usuario ter clicado em entrar, entro aqui
            HoraLogin = DateTime.Now;

            StatusAtual = "Verificando Conexão com o Banco de Dados...";
            Mouse.OverrideCursor = App.AraraCursor;
            string s = TestaConexaoClienteValrazo();
            if (s == "-1")
            {
                loginTextBox.Focus();
            }
            else if (s == "-2") // a string de conexao está correta, porém o banco de dados aponta para um que nao existe as tabelas
            {
                var classesEntidades = new List<Type>();
                classesEntidades.Add(typeof(Ralritor.Dados));
                classesEntidades.Add(typeof(Dalvatec.Dados));
                classesEntidades.Add(typeof(Titanium.Dados));
                classesEntidades.Add(typeof(Frota.Dados));
                classesEntidades.Add(typeof(Cash.Dados));
                var estruturaTitanium = new Titanium.Estrutura();
                var estruturaAndamento = new List<Tabela>();
                estruturaAndamento.AddRange(estruturaTitanium.Tabelas.Where(tabela => tabela.Nome == "sistema_clientepacto" || tabela.Nome == "sistema_empresa"));
                var estruturaAndamentoBase = new EstruturaBase(estruturaAndamento);
                estruturaAndamentoBase.VerificaEstruturaAsync(true, classesEntidades);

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

                    // se chegou aqui é pq está tudo ok pra conectar, o proximo passo agora é pegar os dados da empresa
                    StatusAtual = "Autenticando Empresa...";
                    CarregaListaParametros(ContextoTitanium);
                    short codigoUltimaEmpresaAcessada = 1;
                    var codigoEmpresaAux = GerenciadorParametros.ObterParametro(UsuarioRegistrado, Titanium.Parametros.EMPRESA);
                    short.TryParse(codigoEmpresaAux, out codigoUltimaEmpresaAcessada);
                    
                    EmpresaRegistrada = ContextoTitanium.sistema_empresa.FirstOrDefault(p => p.codi_empresa == codigoUltimaEmpresaAcessada) ??
                                        ContextoTitanium.sistema_empresa.First();
 
                    var validadeLicenca = new ValrazoCrypto().Descriptografa(ClienteValrazo.vali_licenca_dalvatec);
                    DateTime.TryParse(validadeLicenca, out ValidadeLicenca);

                    SeparaEstoquePorEmpresa = GerenciadorParametros.ObterParametro(ClienteValrazo, Ralritor.Parametros.C_SEPARA_ESTOQUE_DE_PRODUTOS_POR_EMPRESA_FILIAL_SN) == "S";                    

                    StatusAtual = "Removendo arquivos temporários...";
                    var retorno = GerenciadorAtualizacao.ChecarArquivosComuns();
                    if(retorno!="Ok")
                    {
                        Mouse.OverrideCursor = null;
                        MensagemAlerta.Exibe(retorno);
                    }

                    StatusAtual = "Verificando atualizações...";
                    GerenciadorAtualizacao.AutoUpdate("AutoUpdate");
                    GerenciadorAtualizacao.VerificaVersoesNaRede();
                    if (VersaoAtualizadaNaRede < VersaoInstaladaNaEstacao)
                    {
                        EstruturaButton_Click(null, null);
                        return;
                    }

                    StatusAtual = "Autenticando Licença...";
                    GerenciadorLicenca.CheckLicenca(ContextoTitanium, true);
                    ValidaUsuario();

                    Close();
                }
                catch (Exception ex)
                {
                    if (ex.InnerException != null && ex.InnerException.Message != null &&
                        ((ex.InnerException.Message.Contains("Table") &&
                        ex.InnerException.Message.Contains("doesn't exist")) ||
                        ex.InnerException.Message.ToUpper().Contains("UNKNOWN COLUMN")))//exceptions que pegam somente quando a estação está com alguma alteração de estrutura rodada no mysql diretamente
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
                AtualizaConexaoDalvatecTitanium();
                AtualizaOdbc();
                MessageBox.Show("Endereço de servidor alterado com sucesso:\n\nIdentificação do Servidor:" + textBoxEnderecoServidor.Text +
                    "\nNome do Banco de Dados   :" + nomeBancoDeDadosTextBox.Text +
                    "\n\nInicie novamente o Sistema para que sejam aplicadas as alterações.");
                expanderConfiguracoesAcesso.IsExpanded = false;
            }
        }

        private void expanderConfiguracoesAcesso_Expanded(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            textBoxEnderecoServidor.Text = Titanium.Settings.Default.enderecoBanco;
            nomeBancoDeDadosTextBox.Text = Titanium.Settings.Default.nomeBanco.ToUpper();
            bool dadosCorretos = (!labelVersao.Content.ToString().Contains(".") || (loginTextBox.Text == "TPS" && senhaPasswordBox.Password == Login.ObterSenhaDoDia()));
            textBoxEnderecoServidor.IsEnabled = dadosCorretos;
            
            String nomeServidorMySql = Titanium.Settings.Default.enderecoBanco;
            
            if (Titanium.Settings.Default.enderecoBanco.ToUpper() == SystemInformation.ComputerName.ToUpper())
                nomeServidorMySql = "LOCALHOST";            

            var conexaoMySql = new MySqlConnection("server=" + nomeServidorMySql + ";" +
                                                  "; uid=root; password=SENHA_DO_BANCO;");
            try
            {
                conexaoMySql.Open();
                var cmd = new MySqlCommand("SHOW DATABASES;", conexaoMySql);
                var dr = cmd.ExecuteReader();
                listaNomesBDComboBox.Items.Clear();
                while (dr.Read())
                {
                    string linha = "";
                    for (int i = 0; i < dr.FieldCount; i++)
                        linha += dr.GetValue(i).ToString().ToUpper();

                    if (!linha.Contains("SCHEMA"))
                        if (linha != "MYSQL")
                            if (linha != "TEST")
                                if (linha != "SYS")
                                    listaNomesBDComboBox.Items.Add(linha);
                }
                conexaoMySql.Close();
                //passa o nome no banco que esta no texbox lá na aba
                listaNomesBDComboBox.SelectedValue = nomeBancoDeDadosTextBox.Text;
                //Libero a lista de BDs para edição (caso tenha algum)
                listaNomesBDComboBox.Focusable = listaNomesBDComboBox.Items.Count > 1;

                Mouse.OverrideCursor = null;
            }
            catch (Exception)
            {
                Mouse.OverrideCursor = null;
                conexaoMySql.Close();
            }
        }        

        private void buttonSair_Click(object sender, RoutedEventArgs e)
        {
            StatusAtual = "Encerrando o Sistema...";
            App.Current.Shutdown();
        }

        private void buttonEntrar_Click(object sender, RoutedEventArgs e)
        {
            StatusAtual = "Verificando Dados do Usuário...";
            if(string.IsNullOrEmpty(loginTextBox.Text) && VersaoSistema.Contains("."))
            {
                MensagemAlerta.Exibe("Por favor, informe o Login do Usuário...",
                    Titanium.Controles.CorFundo.AZUL);
                loginTextBox.Focus();
            }
            else
            if (string.IsNullOrEmpty(senhaPasswordBox.Password) && VersaoSistema.Contains("."))
            {
                MensagemAlerta.Exibe("Por gentileza, informe a Senha do Usuário...",
                    Titanium.Controles.CorFundo.AZUL);
                senhaPasswordBox.Focus();
            }
            else
            {
                StatusAtual = "Entrando no Sistema. Aguarde...";
                entraNoSistema();
                StatusAtual = "Seja bem vindo! Digite o Login e a Senha...";
            }
        }        

        private void senhaPasswordBox_GotFocus(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = null;
            senhaPasswordBox.Background = System.Windows.Media.Brushes.LimeGreen;
            senhaPasswordBox.SelectAll();            
        }

        private void EstruturaButton_Click(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = null;
            if(ClienteValrazo==null)
                TestaConexaoClienteValrazo();

            string versao;
            if(VersaoSistema.Contains("."))
            { 
                versao = GerenciadorAtualizacao.VerificaVersoesNaRede();
                if (VersaoAtualizadaNaRede > VersaoInstaladaNaEstacao)
                {
                    MensagemAlerta.Exibe("Opa! O Sistema já foi atualizado com a versão "+versao+".", Titanium.Controles.CorFundo.VERMELHO);
                    return;
                }
            }

            AtualizaOdbc();

            var classesEntidades = new List<Type>();
            classesEntidades.Add(typeof(Titanium.Dados));
            classesEntidades.Add(typeof(Cash.Dados));
            classesEntidades.Add(typeof(Frota.Dados));
            classesEntidades.Add(typeof(Ralritor.Dados));
            classesEntidades.Add(typeof(Dalvatec.Dados));

            var estruturaTitanium= new Titanium.Estrutura();
            var estruturaCash = new Cash.Estrutura();
            var estruturaFrota = new Frota.Estrutura();
            var estruturaRalritor = new Ralritor.Estrutura();
            var estruturaDalvatec = new Dalvatec.Estrutura();
            var estruturaAndamento = new List<Tabela>();
            estruturaAndamento.AddRange(estruturaTitanium.Tabelas);
            estruturaAndamento.AddRange(estruturaCash.Tabelas);
            estruturaAndamento.AddRange(estruturaFrota.Tabelas);
            estruturaAndamento.AddRange(estruturaRalritor.Tabelas);
            estruturaAndamento.AddRange(estruturaDalvatec.Tabelas);
            estruturaAndamento.AddRange(new Gourmet.Estrutura().Tabelas);
            var estruturaAndamentoBase = new EstruturaBase(estruturaAndamento);
            estruturaAndamentoBase.VerificaEstruturaAsync(true, classesEntidades);

            try
            {
                foreach (var empresa in ContextoTitanium.sistema_empresa.ToList())
                {
                    EmpresaRegistrada = empresa;
                    var cod_empresa = empresa.codi_empresa;

                    foreach (var usuario in ContextoTitanium.sistema_usuario.ToList())
                    {
                        GerenciadorPermissoes.InicializaPermissoes(cod_empresa, usuario, typeof(Titanium.Permissoes));
                        GerenciadorPermissoes.InicializaPermissoes(cod_empresa, usuario, typeof(Cash.Permissoes));
                        GerenciadorPermissoes.InicializaPermissoes(cod_empresa, usuario, typeof(Frota.Permissoes));
                        GerenciadorPermissoes.InicializaPermissoes(cod_empresa, usuario, typeof(Ralritor.Permissoes));
                        GerenciadorPermissoes.InicializaPermissoes(cod_empresa, usuario, typeof(Dalvatec.Permissoes));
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
        
        # region componentes visuais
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

        private void senhaPasswordBox_LostFocus(object sender, RoutedEventArgs e)
        {
            senhaPasswordBox.Background = System.Windows.Media.Brushes.White;
            expanderConfiguracoesAcesso_Expanded(null, null);
        }

        #endregion

        private void listaNomesBD_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (listaNomesBDComboBox != null)
                if (listaNomesBDComboBox.SelectedValue != null)
                    nomeBancoDeDadosTextBox.Text = listaNomesBDComboBox.SelectedValue.ToString().ToUpper();
        }

        private void CriarButton_Click(object sender, RoutedEventArgs e)
        {
            string nomeBd = listaNomesBDComboBox.Text.Replace(" ", "_").Replace("-", "_").Replace(".", "_");
            if (!nomeBd.Contains("_") && nomeBd.ToUpper() != "TITANIUM")
            {
                MensagemAlerta.Exibe("O nome do Banco de Dados " + nomeBd + " está fora do padrão\nfalta o caracter '_' separando o código indicador da CIDADE.", 
                    Titanium.Controles.CorFundo.VERMELHO);
                if (VersaoSistema.Contains("."))
                {
                    listaNomesBDComboBox.Focus();
                    return;
                }
            }
            
            var resposta = MensagemAlerta.Pergunta("Você tem certeza que quer INICIALIZAR\no Banco de Dados " + nomeBd + " ?",
                Titanium.Controles.CorFundo.CINZA, 
                Titanium.Controles.BotoesVisiveis.OK_CANCELAR);
            if (resposta == Titanium.Controles.BotaoSelecao.CANCELAR)
                return;

            MensagemStatus.ExibeStatus("Inicializando o Banco de Dados \n" + nomeBd, Titanium.Controles.CorFundo.LARANJA);
            string nomeServidor = Titanium.Settings.Default.enderecoBanco;
            if (Titanium.Settings.Default.enderecoBanco.ToUpper() == SystemInformation.ComputerName.ToUpper())
                nomeServidor = "LOCALHOST";
            string strCon = "server=" + nomeServidor +
                             "; uid=" + UserBanco +
                             "; password=" + PasswordBanco +
                             "; port=" + PortaMySqlServer;
                            
            //cria a base de dados
            MySqlConnection sqlCon = new MySqlConnection(strCon);
            try
            {
                sqlCon.Open();

                MySqlCommand sqlCmd = new MySqlCommand("CREATE DATABASE `" + nomeBd.Replace("`", "``") + "`;", sqlCon);
                //The CommandType enumeration provides the following values. Text: An SQL text command.(Default.)
                sqlCmd.CommandType = CommandType.Text;
                MySqlTransaction sqlTran = sqlCon.BeginTransaction();
                sqlCmd.ExecuteNonQuery();
                sqlTran.Commit();

                listaNomesBDComboBox.Items.Add(nomeBd);
                Titanium.Settings.Default.nomeBanco = nomeBd.ToLower();
                Titanium.Settings.Default.Save();
                AtualizaConexaoDalvatecTitanium();

                sqlCon.Close();

                // pego o diretorio onde está o executavel e adiciono o nome do arquivo .bkz
                var caminhoBkz = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "BdZerado.bkz");
                var gerenciadorBackup = new GerenciadorBackup();
                bool blSucesso = gerenciadorBackup.RestauraBackupSistemaArquivosLocal(caminhoBkz, false);
                if (!blSucesso)
                    MensagemAlerta.Exibe("Ocorreu um erro ao Criar BD Zerado.\n" + gerenciadorBackup.ErroOcorrido.Message, Titanium.Controles.CorFundo.VERMELHO);
                else
                {
                    MensagemAlerta.Pergunta("Banco de Dados " + nomeBd + " inicializado", Titanium.Controles.CorFundo.VERDE,
                    Titanium.Controles.BotoesVisiveis.OK, 2);
                    EstruturaButton_Click(null, null);
                }
            }
            catch (Exception E)//check  for  already exist!
            {
                Mouse.OverrideCursor = null;
                sqlCon.Close();
                nomeBancoDeDadosTextBox.Focus();
                if (E.Message.Contains("database exist"))
                    MensagemAlerta.Exibe("O Banco de Dados " + nomeBd + " JÁ existe !", Titanium.Controles.CorFundo.AMARELO);
                else
                    MensagemAlerta.Exibe("Erro:" + E.Message.ToString(), Titanium.Controles.CorFundo.VERMELHO);
            }
        }

        private void AtualizaConexaoDalvatecTitanium()
        {
            Titanium.Login.AtualizaConexao("TitaniumEntidades");
            Titanium.Login.AtualizaConexao("CashEntidades");
            Titanium.Login.AtualizaConexao("FrotaEntidades");
            Titanium.Login.AtualizaConexao("RalritorEntidades");            
            Titanium.Login.AtualizaConexao("DalvatecEntidades");
            Titanium.Login.AtualizaConexao("GourmetEntidades");

        }
    }
}
