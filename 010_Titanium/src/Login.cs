using System;
using System.Collections.Generic;
using System.Configuration;
using System.Deployment.Application;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Data.Entity;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using Titanium.Controles;
using Titanium.Utilitarios;
using Titanium.Utilitarios.TefPayGo.PayGoWebLib;

namespace Titanium
{
    public class Login : Window
    {
        /// <summary>
        /// Códigos da impressora de ticket do ponto de acesso (mode_impressora_ticket e
        /// port_impressora_ticket), como a tela do ponto de acesso os grava.
        /// </summary>
        public static class AcessoIF
        {
            public enum ModeloImpressoraTicketIF { NENHUMAMODELO = 0, BEMATECHMP4200 = 1, BEMATECHMP2100 = 2, SWEDASI300 = 3 }
            public enum PortaIF { NENHUMAPORTA = 0, USB = 1, LPT = 2, REDE = 3 }
        }

        public static string NomeSistema = Settings.Default.Sistema;
        public static short CodigoSoftware = 0;
        public static short DiasBloqueioAposAtraso = 6;
        public static String VersaoSistema = "Versão Dev0 de " + DateTime.Today.ToShortDateString();
        public static double VersaoAtualizadaNaRede = 0;        
        public static double VersaoInstaladaNaEstacao = 0;
        public static string VersaoTabelaNcmAtiva = "24.2.B";
        public static bool Versao64Bits = Environment.Is64BitProcess;
        public static string VersaoOs = "";
        public static bool PlataformaWin32 = Environment.OSVersion.Platform == PlatformID.Win32NT;
        public static bool SeparaEstoquePorEmpresa = false;
        public static bool SeparaProdutoPorEmpresa = false;
        public static sistema_ponto_de_acesso PontoDeAcesso;
        public static sistema_usuario UsuarioRegistrado;
        public static sistema_empresa EmpresaRegistrada;
        public static sistema_clientepacto ClienteValrazo;
        public static DateTime HoraLogin;
        public static DateTime ValidadeLicenca;
        public static short QuantidadeLicencas;
        public static short QuantidadeEmpresasFiliais;        
        public static List<String> NomePermissoesRegistradas;
        public static List<String> NomeParametrosRegistrados;
        public static List<ItemParametros> ListaParametros;
        public static String PastaArquivosComunsValrazo = "";
        public static String PastaArquivoImagemLogotipo = "";
        public static TitaniumEntidades ContextoTitanium;
        public static String ConexaoStringTitanium = "";
        public static String ConexaoStringRalritor = "";
        public static String ConexaoStringRalritorPdv = "";
        public static String ConexaoStringCash = "";
        public static String ConexaoStringDalvatec = "";
        public static String ConexaoStringFrota = "";
        public static String ConexaoStringGourmet = "";
        public static String ConexaoStringFarms = "";
        public static String ConexaoStringPersonal = "";
        public static String ConexaoStringMultiTaxi = "";
        public static String ConexaoStringePark = "";
        public static String ConexaoStringContaCerta = "";
        public static String ConexaoStringTradeBot = "";
        public static String ServidorFtpValrazo = "servidorftp";
        public static String UsuarioFtpValrazo = "userftp";
        public static String SenhaFtpValrazo = "pswftp";
        public static String PortaFtpValrazo = "2121";
        public static String ParametroEmpInterna = "";
        public static String UserBanco = "user";
        public static String PasswordBanco = "password";
        public static String PortaMySqlServer = "3306";
        public static Boolean AtividadeImobiliariaCompraVenda;
        public static Boolean AtividadePostoCombustivel;
        public static Boolean AtividadeAtacadistaDistribuidor;
        public static Boolean AtividadeSementeira;
        public static Boolean UtilizaContabilidade;
        public static String TokenPermanenteApiMeta;
        public static DateTime ValidadeTokenApiMeta;
        public static bool BancoAdmValrazo;
        public static int TempoAguardarRetornoSefaz = 3; //segundos


        public static event EventHandler UsuarioValidacao;

        private string _statusAtual;
        public event EventHandler StatusAtualAlterado;

        public string StatusAtual
        {
            get => _statusAtual;
            set
            {
                _statusAtual = value;
                StatusAtualAlterado(null, null);
            }
        }

        public Login()
        {
            String arquivoDataPublicacao = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "datapublicacao.txt");

            if (!arquivoDataPublicacao.ToUpper().Contains("DEBUG"))
            {
                DateTime dataPublicacao = new DateTime();
                if (File.Exists(arquivoDataPublicacao))
                {
                    String dataPublicacaoStr = "";
                    StreamReader sr = new StreamReader(arquivoDataPublicacao);
                    dataPublicacaoStr = sr.ReadLine();
                    sr.Close();
                    DateTime dt;
                    if (DateTime.TryParse(dataPublicacaoStr, out dt))
                        dataPublicacao = dt;
                    else
                        MensagemAlerta.Exibe("Data da Publicação não informada ou inválida.\nPor gentileza, informe a Equipe de Desenvolvimento.", CorFundo.VERMELHO);
                }
                else
                    dataPublicacao = new FileInfo(Assembly.GetExecutingAssembly().Location).LastWriteTime;
                try
                {
                    var vrs = ApplicationDeployment.CurrentDeployment.CurrentVersion;
                    if (vrs.ToString().Contains("."))
                    {
                        VersaoSistema = "Versão " + vrs.Major + "." + vrs.Minor + "." + vrs.Build + "." + vrs.Revision + " de " + dataPublicacao.ToString();
                        if ((int) dataPublicacao.Subtract(DateTime.Today).TotalDays > 0)
                        {
                            System.Windows.MessageBox.Show("A data do Computador/Ponto de Acesso (" + DateTime.Today.ToShortDateString() + ") está anterior à Data da Publicação do Sistema que é " +
                                dataPublicacao.ToShortDateString() + ". É necessário corrigir a Data desse Computador/Ponto de Acesso.");
                            System.Windows.Application.Current.Shutdown();
                        }
                        if (dataPublicacao.AddDays(365) < DateTime.Today)
                            System.Windows.MessageBox.Show("Aparentemente essa versão do sistema foi atualizada a mais de 1 ano, em " + dataPublicacao.ToShortDateString() + ". " +
                                    "Pode ser que a data do Computador/Ponto de Acesso esteja errada." +
                                    DateTime.Today.ToShortDateString());
                    }                    
                }
                catch (Exception) { /*Se for instalado pelo Zip não funciona.*/ }
            }
            double versao;
            if (VersaoSistema.Contains("."))
            {
                double.TryParse(VersaoSistema.Split(' ')[1].Replace(".", ""), out versao);
                if (versao > 0)
                    VersaoInstaladaNaEstacao = versao;                                                            
            }
            ServidorFtpValrazo = "ftp.servidor.example";
            UsuarioFtpValrazo = "usuarioftp";
            SenhaFtpValrazo = "<FTP_PASSWORD>";
        }

        public static String InfoSistema()
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("cmd.exe", "/c ver");
            startInfo.CreateNoWindow = true;
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            Process processo = Process.Start(startInfo);
            processo.WaitForExit();
            String outp = processo.StandardOutput.ReadToEnd();
            processo.Close();
            VersaoOs = outp.Replace("Microsoft Windows", "").Replace("versÆo", "").Replace("[", "").Replace("]", "").Trim();
            return NomeSistema + " Titanium - " + VersaoSistema + " - " + QuantidadeLicencas.ToString() + " Licença" + (QuantidadeLicencas > 1 ? "s" : "")
                + "  /  " + QuantidadeEmpresasFiliais.ToString() + " Empresa" + (QuantidadeEmpresasFiliais > 1 ? "s/Filiais" : "") + "  -  Validade: " + ValidadeLicenca.ToShortDateString()
                + "  - Resolução:" + SystemInformation.VirtualScreen.Width.ToString() + "x" + SystemInformation.VirtualScreen.Height.ToString() + " Win " + VersaoOs;
        }

        public static void ValidaUsuario()
        {
            UsuarioValidacao(null, null);
        }

        public static void AdicionaPermissoes(Type tipoPermissoes)
        {
            if (NomePermissoesRegistradas == null) NomePermissoesRegistradas = new List<string>();
            String[] p = Enum.GetNames(tipoPermissoes);
            Array valores = Enum.GetValues(tipoPermissoes);
            if (valores.Length == 0) return;
            Type t = Enum.GetUnderlyingType(valores.GetValue(0).GetType());
            for (int i = 0; i < p.Count(); i++)
                NomePermissoesRegistradas.Add(p[i] + ";" + Convert.ChangeType(valores.GetValue(i),t) + ";" + GerenciadorPermissoes.ObterSistema((Enum)valores.GetValue(i)));
        }

        public static void AdicionaParametros(Type tipoParametros)
        {
            if (NomeParametrosRegistrados == null) NomeParametrosRegistrados = new List<string>();
            String[] p = Enum.GetNames(tipoParametros);
            if (!p.Any()) return;
            NomeParametrosRegistrados.AddRange(p);
        }

        public static void CarregaListaParametros(TitaniumEntidades contexto)
        {
            ListaParametros = new List<ItemParametros>();
            contexto.sistema_ambiente.AsNoTracking().ToList().ForEach(p =>
            {
                ListaParametros.Add(new ItemParametros
                {
                    codigoClienteValrazo = (Int16)(p.codi_clientepacto.HasValue ? p.codi_clientepacto : 0),
                    codigoEmpresa = (Int16)(p.codi_empresa.HasValue ? p.codi_empresa : 0),
                    codigoUsuario = (Int16)(p.codi_usuario.HasValue ? p.codi_usuario : 0),
                    codigoPontoDeAcesso = (Int16)(p.codi_ponto_de_acesso.HasValue ? p.codi_ponto_de_acesso : 0),
                    nomeParametro = p.nome_parametro,
                    tipoParametro = p.tipo_parametro,
                    valorParametro = p.desc_parametro
                });
                if (p.nome_parametro == "C_PASTA_ARQUIVOS_COMUNS_VALRAZO")
                    PastaArquivosComunsValrazo = p.desc_parametro;
                if (p.nome_parametro == "C_PORTA_PARA_ENVIAR_BACKUP_E_LOG_DO_CLIENTE_VALRAZO")
                    if (!String.IsNullOrEmpty(p.desc_parametro))
                        PortaFtpValrazo = p.desc_parametro;
            });
        }

        /// <summary>
        /// Retorna o número de Cliente Valrazo, -1 caso a conexão não seja bem sucedida ou -2 para falta de campos na tabela
        /// </summary>
        public static String TestaConexaoClienteValrazo()
        {
            String codiClienteValrazo = "-1";
            if (!String.IsNullOrEmpty(Settings.Default.nomeBanco))
            {
                if (!Regex.IsMatch(Settings.Default.nomeBanco, "^[a-zA-Z0-9_]+$") || Settings.Default.nomeBanco.Contains(" "))
                {
                    MensagemAlerta.Exibe("O Nome do Banco de Dados deve conter apenas Números, Letras e '_'", CorFundo.VERMELHO);
                }
                else
                {

                    try
                    {
                        ContextoTitanium = new TitaniumEntidades(ConexaoStringTitanium);
                        ContextoTitanium.CommandTimeout = 60 * 10;

                        if (ContextoTitanium.sistema_clientepacto == null)
                        {
                            MensagemAlerta.Exibe("Foi disparada uma exceção por ausência de componentes.\nTalvez o MySqlConnector.Net 6.6.5 não esteja instalado" +
                                "\nou o Runtime do Crystal Reports não seja versão 13.0.18.\nSuporte Técnico:(00)0000-0000 ou  (00)00000-0000 WhatsApp", CorFundo.CINZA);
                            return "-1";
                        }

                        codiClienteValrazo = ContextoTitanium.sistema_clientepacto.Count().ToString();
                        if (codiClienteValrazo == "0")
                        {                            
                            if (!ContextoTitanium.sistema_clientepacto.Any())
                            {
                                var nomeAuto = "CADASTRO AUTOMATICO -" + Settings.Default.Sistema;
                                sistema_clientepacto cliValrazo = new sistema_clientepacto {
                                    nome_razao_social = nomeAuto,
                                    nome_fantasia = nomeAuto,
                                    codi_clientepacto = 1                        
                                };
                                ContextoTitanium.sistema_clientepacto.AddObject(cliValrazo);
                                ContextoTitanium.SaveChanges();
                            }
                        }
                        
                        ClienteValrazo = ContextoTitanium.sistema_clientepacto.First();
                        if (ClienteValrazo.nome_fantasia.Contains("CADASTRO AUTOMATICO"))
                        {
                            ClienteValrazo.data_periodo_ativo = DateTime.Today;
                            ClienteValrazo.data_cadastro = DateTime.Now;
                            ClienteValrazo.vali_licenca_hospedare = 
                            ClienteValrazo.vali_licenca_contacerta = 
                            ClienteValrazo.vali_licenca_epark = 
                            ClienteValrazo.vali_licenca_personal =
                            ClienteValrazo.vali_licenca_multitaxi =
                            ClienteValrazo.vali_licenca_gdoc = 
                            ClienteValrazo.vali_licenca_dalvatec = 
                            ClienteValrazo.vali_licenca_farms =
                            ClienteValrazo.vali_licenca_cash = 
                            ClienteValrazo.vali_licenca_frota =
                            ClienteValrazo.vali_licenca_gourmet =                            
                            ClienteValrazo.vali_licenca_suprapdv =
                            ClienteValrazo.vali_licenca_ralritor = "";
                            ContextoTitanium.SaveChanges();

                        }
                        if (GerenciadorObjetos.EstaNullOuMinValue(ClienteValrazo.data_periodo_ativo))
                            ClienteValrazo.data_periodo_ativo = ClienteValrazo.data_cadastro;
                        if (!ContextoTitanium.sistema_empresa.Any())
                        {
                            sistema_empresa empresa = new sistema_empresa();
                            sistema_clientepacto cliValrazo = ContextoTitanium.sistema_clientepacto.First();
                            empresa.data_inicio = DateTime.Now;
                            empresa.codi_clientepacto = cliValrazo.codi_clientepacto;
                            empresa.nome_fantasia = "";
                            empresa.nome_razao_social = "";
                            empresa.nume_cnpj = "";
                            empresa.nume_inscricao_estadual = "";
                            empresa.nume_cpf = "";
                            empresa.nume_junta_comercial = "";
                            empresa.codi_cnae = 0;
                            empresa.nume_ultNSU = "";
                            empresa.nume_maxNSU = "";
                            empresa.tipo_tributacao_lucro = "";
                            empresa.codi_regime_tributario = "";
                            empresa.stat_ativa = true;
                            ContextoTitanium.sistema_empresa.AddObject(empresa);
                        }
                        else if (ClienteValrazo.nome_fantasia == "NOME DE FANTASIA DA EMPRESA")
                            ClienteValrazo.nome_fantasia = ContextoTitanium.sistema_empresa.First().nome_fantasia;
                        ContextoTitanium.SaveChanges();
                    }
                    catch (System.Data.EntityException ee)
                    {
                        if (ee.InnerException != null &&
                            (ee.InnerException.ToString().ToUpper().Contains("UNKNOWN COLUMN") ||                                
                            (ee.InnerException.ToString().Contains("Table") && ee.InnerException.ToString().Contains("doesn't exist"))))
                                codiClienteValrazo = "-2";
                        else ExcecaoValrazo.mostrarMensagem(null, null, ee);
                    }
                }
            }
            if (codiClienteValrazo == "-1")
            {                
                MensagemAlerta.Exibe("Não foi possível conectar ao banco de dados\n" + Settings.Default.nomeBanco.ToUpper() + " no endereço " +
                    Settings.Default.enderecoBanco.ToUpper() + ":" + PortaMySqlServer, CorFundo.LARANJA);                
            }
            return codiClienteValrazo;
        }

        public static Boolean ValidaUsuario(String nome, String senha)
        {
            String nomeUsuario = nome;
            String senhaUsuario = senha;
            UsuarioRegistrado = new sistema_usuario { logi_usuario = "BKP" };
            #region HardCoded
            if (nomeUsuario == "TPS" && senhaUsuario == ObterSenhaDoDia())
            {
                if (Settings.Default.nomeBanco.ToUpper().Contains("VALRAZO_SISTEMAS"))
                {
                    Controles.MensagemAlerta.Exibe("Login/Senha de Usuário inválidos.", CorFundo.VERMELHO);
                    return false;
                }
                sistema_usuario user = new sistema_usuario
                {
                    codi_usuario = 0,
                    nome_usuario = "Suporte Valrazo Sistemas",
                    logi_usuario = "TPS",
                    stat_usuario_registrado = false
                };
                UsuarioRegistrado = user;
            }
            else if (nomeUsuario == "BKP")
            {
                if (Settings.Default.nomeBanco.ToUpper().Contains("VALRAZO_SISTEMAS"))
                {
                    Controles.MensagemAlerta.Exibe("Login/Senha de Usuário inválidos.", CorFundo.VERMELHO);
                    return false;
                }
                sistema_usuario user = new sistema_usuario
                {
                    codi_usuario = 0,
                    nome_usuario = "Backup Titanium",
                    logi_usuario = "BKP",
                    stat_usuario_registrado = false
                };
                UsuarioRegistrado = user;
            }
            #endregion
            else
            {
                ValrazoCrypto cry = new ValrazoCrypto(3637, 4515);
                senhaUsuario = cry.Criptografa(senhaUsuario.ToUpper());
                UsuarioRegistrado = ContextoTitanium.sistema_usuario.FirstOrDefault(p =>
                                                    p.logi_usuario.Equals(nomeUsuario) &&
                                                    p.senh_usuario.Equals(senhaUsuario));
                if (UsuarioRegistrado == null)
                {
                    Controles.MensagemAlerta.Exibe("Login/Senha de Usuário inválidos.", CorFundo.VERMELHO);
                    return false;
                }
                else
                {
                    if (!GerenciadorObjetos.EstaNullOuMinValue(UsuarioRegistrado.data_desligamento))
                    {
                        Controles.MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Usuário DESLIGADO não tem permissão de acesso.", CorFundo.VERMELHO);
                        return false;
                    }
                    UsuarioRegistrado.nome_ponto_de_acesso_login = SystemInformation.ComputerName.Trunca(30);
                    UsuarioRegistrado.data_hora_login = DateTime.Now;
                    
                }
            }
            if (PontoDeAcesso != null)
            {
                if (!PontoDeAcesso.stat_ativo.EhVerdadeiro() && UsuarioRegistrado.logi_usuario != "TPS")
                    Controles.MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", este Ponto de Acesso (" + PontoDeAcesso.nome_ponto_de_acesso +
                        ")   está INATIVO desde " + (PontoDeAcesso.data_final_atividade ?? DateTime.MinValue).ToString(), CorFundo.VERMELHO);
                PontoDeAcesso.data_hora_login = DateTime.Now;
                PontoDeAcesso.nome_usuario_login = UsuarioRegistrado.nome_usuario.Trunca(25);
                if (String.IsNullOrEmpty(PontoDeAcesso.nome_usuario_cadastro))
                    PontoDeAcesso.nome_usuario_cadastro = UsuarioRegistrado.nome_usuario.Trunca(25);
            }            
            return true;
        }

        public static Boolean ValidaPontoDeAcesso()
        {
            //Trata data
            DateTime? dataServidor = GerenciadorData.ObterDataHoraServidor();
            if (!GerenciadorObjetos.EstaNullOuMinValue(dataServidor) && dataServidor.Value.Date != DateTime.Today)
            {
                Controles.MensagemAlerta.Exibe("ATENÇÃO! A data desse Ponto de Acesso está " + DateTime.Today.ToShortDateString() +
                    " e a data do SERVIDOR DE DADOS está " + dataServidor.Value.ToShortDateString() + "\nPor favor, corrija a data que estiver errada antes de acessar o sistema.",
                    CorFundo.VERMELHO);
                return false;
            }
            
            var listaMacAddress = GerenciadorHardware.MacAddressInfo();
            
            var macAddress = String.Join(" -o- ", listaMacAddress) + " -o- ";
            String nomePontoDeAcesso = SystemInformation.ComputerName;
            var pontosDeAcesso = ContextoTitanium.sistema_ponto_de_acesso.ToList();                        
            pontosDeAcesso.Where(p => p.stat_ativo == null).ToList().ForEach(q => q.stat_ativo = false);                        
            PontoDeAcesso = pontosDeAcesso.FirstOrDefault(p => p.stat_ativo == true &&
                                                         listaMacAddress.Any(mac => p.nume_mac_address != null && p.nume_mac_address.Contains(mac)));
            if (PontoDeAcesso == null)
                PontoDeAcesso = pontosDeAcesso.FirstOrDefault(p => listaMacAddress.Any(
                    mac => p.nume_mac_address != null && p.nume_mac_address.Contains(mac)));
            if (PontoDeAcesso == null)
            {
                //Busca por nomeMaquina:
                if (pontosDeAcesso.Any(p => p.nome_ponto_de_acesso == nomePontoDeAcesso))
                {
                    Controles.MensagemAlerta.Exibe("JÁ EXISTE um Ponto de Acesso com nome " + nomePontoDeAcesso + ".\n" +
                        "Altere o nome do computador, reinicie o Windows e " +
                        "depois acesse novamente o " + NomeSistema + " Titanium.", CorFundo.VERMELHO);
                    return false;
                }
                PontoDeAcesso = new sistema_ponto_de_acesso
                {
                    nome_ponto_de_acesso = nomePontoDeAcesso,
                    data_cadastro = DateTime.Now,
                    mode_impressora_ticket = 0, port_impressora_ticket = 0,
                    mode_impressora_nfce = 0, port_impressora_nfce = 0,
                    mode_impressora_cozinha = 0, port_impressora_cozinha = 0,
                    mode_impressora_bebida = 0, port_impressora_bebida = 0,
                    mode_impressora_caixa_diario = 0, port_impressora_caixa_diario = 0,
                    mode_impressora_tef = 0, port_impressora_tef = 0,
                    mode_balanca_checkout = "NENHUMA", port_balanca_checkout = "NENHUMA",
                    codi_caixa_diario = 0, codi_banco_caixa_conta = 0,
                    perc_escala_botao_menu = 100,
                    stat_ativo = true,
                    prov_tef = 0, nume_ponto_captura_tef = 0,
                    layo_danfce = 0, layo_ticket = 0,
                    layo_recibo = 0,
                    marg_esquerda_etiqueta_cod_barras = 0,
                    marg_esquerda_etiqueta_gondola = 0,
                    nume_mac_address = macAddress.Trunca(256)
                };
                ContextoTitanium.sistema_ponto_de_acesso.AddObject(PontoDeAcesso);
                ContextoTitanium.SaveChanges();
            }
            if (PontoDeAcesso.perc_escala_botao_menu == 0) PontoDeAcesso.perc_escala_botao_menu = 100;
            int codigoPonto = PontoDeAcesso.codi_ponto_de_acesso;
            listaMacAddress.ForEach(mac =>            
            {
                pontosDeAcesso.Where(p => p.nume_mac_address != null &&
                    p.nume_mac_address.Contains(mac) && p.codi_ponto_de_acesso != codigoPonto).ToList()                    
                    .ForEach(q => 
                    {
                        q.nume_mac_address = q.nume_mac_address.Replace(mac + " -o- * ", "");
                        if (q.nume_mac_address.Contains(mac)) q.nume_mac_address = q.nume_mac_address.Replace(mac, "");
                    });
            });
            //tenta resolver o erro de ponto de acesso inexistente:
            pontosDeAcesso.Where(p => p.nome_ponto_de_acesso == nomePontoDeAcesso && !(p.codi_ponto_de_acesso == codigoPonto)).ToList()
                .ForEach(p => p.nome_ponto_de_acesso = p.nome_ponto_de_acesso + "_" + p.codi_ponto_de_acesso.ToString().PadLeft(3, '0'));
            ContextoTitanium.SaveChanges();
            if (PontoDeAcesso.data_cadastro > DateTime.Now)
            {
                Controles.MensagemAlerta.Exibe("Este Ponto de Acesso parece estar com a data errada, " +
                        "pois foi cadastrado em " + PontoDeAcesso.data_cadastro + ".", CorFundo.CINZA);
                return false;
            }
            else
                if (!PontoDeAcesso.stat_ativo.EhVerdadeiro())
                    Controles.MensagemAlerta.Exibe("Este Ponto de Acesso está INATIVO desde " +
                        (PontoDeAcesso.data_final_atividade == null ? "(data não informada)" : PontoDeAcesso.data_final_atividade.ToString()) + ".", CorFundo.VERMELHO);
            if (PontoDeAcesso.prov_tef == 2)
            {
                PGWLib payGoLib = new PGWLib();
                var ms = " VALRAZO Sistemas \n (00)0000-0000  ";
                int resultado = payGoLib.DisplayOnPP(ms);
                if (resultado != 0)
                    MensagemAlerta.Exibe("Erro ao exibir mensagem no PINPAD", CorFundo.VERMELHO);
            }
            return true;
        }

        public Boolean ValidaEmpresaRegistrada()
        {
            String parametroEmpresa;

            parametroEmpresa = GerenciadorParametros.ObterParametro(UsuarioRegistrado, Parametros.U_ULTIMA_EMPRESA_ACESSADA);
            short codigoUltimaEmpresaAcessada = 0;
            Int16.TryParse(parametroEmpresa, out codigoUltimaEmpresaAcessada);

            EmpresaRegistrada = ContextoTitanium.sistema_empresa.FirstOrDefault(p => p.codi_empresa == codigoUltimaEmpresaAcessada)
                ?? ContextoTitanium.sistema_empresa.First();
            EmpresaRegistrada = ContextoTitanium.sistema_empresa.FirstOrDefault(p => p.codi_empresa == codigoUltimaEmpresaAcessada)
                ?? ContextoTitanium.sistema_empresa.First();
            AtividadeImobiliariaCompraVenda = GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_RAMO_DE_ATIVIDADE_IMOBILIARIA_COMPRA_E_VENDA_SN) == "S";
            AtividadePostoCombustivel = GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_RAMO_DE_ATIVIDADE_POSTO_DE_COMBUSTIVEL_SN) == "S";
            AtividadeAtacadistaDistribuidor = GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_RAMO_DE_ATIVIDADE_ATACADISTA_OU_DISTRIBUIDOR_SN) == "S";
            UtilizaContabilidade = GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_GERA_ARQUIVOS_DE_LANCAMENTOS_PARA_SISTEMA_CONTABIL_SN) == "S";
            TokenPermanenteApiMeta = GerenciadorParametros.ObterParametro(ClienteValrazo, Parametros.C_TOKEN_AUTORIZACAO_PERMANENTE_API_META_WHATSAPP);
            var validadePermanente = GerenciadorParametros.ObterParametro(ClienteValrazo, Parametros.C_VALIDADE_TOKEN_AUTORIZACAO_API_META_WHATSAPP);
            DateTime dt_valid;
            DateTime.TryParse(validadePermanente, out dt_valid);
            ValidadeTokenApiMeta = dt_valid;

            return true;
        }        

        
        public static void AtualizaConexao(String nomeConexao)
        {
            try
            {
                NomeSistema = Settings.Default.Sistema;
                CodigoSoftware = Settings.Default.CodigoSoftware;
                String nomeBanco = Settings.Default.nomeBanco;
                String ipBanco = Settings.Default.enderecoBanco;
                //Tratamento do .ini de acesso remoto:
                if (nomeBanco.ToUpper().Equals("TITANIUM") && VersaoSistema.Contains("."))
                {
                    var nomesist = Process.GetCurrentProcess().ProcessName;
                    var pathImg = Path.Combine(Environment.GetEnvironmentVariable("TMP"), nomesist.Split('.')[0] + ".ini");
                    if (File.Exists(pathImg))
                    {
                        StreamReader sr = new StreamReader(pathImg);
                        string linha = sr.ReadLine();
                        if (!String.IsNullOrEmpty(linha))
                            if (linha.Contains("|"))
                            {
                                nomeBanco = linha.Split('|')[0];
                                ipBanco = linha.Split('|')[1];
                                Settings.Default.nomeBanco = nomeBanco;
                                Settings.Default.enderecoBanco = ipBanco;
                            }
                        sr.Close();
                    }
                }

                BancoAdmValrazo = nomeBanco.ToUpper().Contains("VALRAZO_SISTEMAS") &&
                    ((ipBanco.ToUpper().Contains("SERVIDOR") || ipBanco.ToUpper().Contains(ServidorFtpValrazo.ToUpper())) || ipBanco.Contains("192.168.0.13"));
                UserBanco = BancoAdmValrazo ? "Valrazo" : "root";
                PasswordBanco = BancoAdmValrazo ? "<DB_ADMIN_PASSWORD>" : "<DB_PASSWORD>";
                PortaMySqlServer = BancoAdmValrazo ? "3307" : "3306";

                Configuration configurationFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                String connectionStr = configurationFile.ConnectionStrings.ConnectionStrings[nomeConexao].ConnectionString;

                String newStr = (connectionStr.Substring(0, connectionStr.IndexOf("server=") + 7) + ipBanco + connectionStr.Substring(connectionStr.ToUpper().IndexOf(";USER")));
                newStr = (newStr.Substring(0, newStr.IndexOf("user id=") + 8) + "user" + newStr.Substring(newStr.ToUpper().IndexOf(";PASSWORD")));
                newStr = (newStr.Substring(0, newStr.IndexOf("password=") + 9) + "password" + newStr.Substring(newStr.ToUpper().IndexOf(";PERSIST")));
                newStr = (newStr.Substring(0, newStr.IndexOf("database=") + 9) + nomeBanco + newStr.Substring(newStr.LastIndexOf("\"")));

                switch (nomeConexao)
                {
                    case "TitaniumEntidades":
                        ConexaoStringTitanium = connectionStr.Substring(0, connectionStr.IndexOf("server=") + 7) + ipBanco + connectionStr.Substring(connectionStr.ToUpper().IndexOf(";USER"));
                        ConexaoStringTitanium = (ConexaoStringTitanium.Substring(0, ConexaoStringTitanium.IndexOf("user id=") + 8) + UserBanco + ConexaoStringTitanium.Substring(ConexaoStringTitanium.ToUpper().IndexOf(";PASSWORD")));
                        ConexaoStringTitanium = (ConexaoStringTitanium.Substring(0, ConexaoStringTitanium.IndexOf("password=") + 9) + PasswordBanco + ConexaoStringTitanium.Substring(ConexaoStringTitanium.ToUpper().IndexOf(";PERSIST")));
                        ConexaoStringTitanium = (ConexaoStringTitanium.Substring(0, ConexaoStringTitanium.IndexOf("database=") + 9) + nomeBanco + ";port=" + PortaMySqlServer + ConexaoStringTitanium.Substring(ConexaoStringTitanium.LastIndexOf("\"")));
                        break;
                    case "RalritorEntidades":
                        ConexaoStringRalritor = connectionStr.Substring(0, connectionStr.IndexOf("server=") + 7) + ipBanco + connectionStr.Substring(connectionStr.ToUpper().IndexOf(";USER"));
                        ConexaoStringRalritor = (ConexaoStringRalritor.Substring(0, ConexaoStringRalritor.IndexOf("user id=") + 8) + UserBanco + ConexaoStringRalritor.Substring(ConexaoStringRalritor.ToUpper().IndexOf(";PASSWORD")));
                        ConexaoStringRalritor = (ConexaoStringRalritor.Substring(0, ConexaoStringRalritor.IndexOf("password=") + 9) + PasswordBanco + ConexaoStringRalritor.Substring(ConexaoStringRalritor.ToUpper().IndexOf(";PERSIST")));
                        ConexaoStringRalritor = (ConexaoStringRalritor.Substring(0, ConexaoStringRalritor.IndexOf("database=") + 9) + nomeBanco + ";port=" + PortaMySqlServer + ConexaoStringRalritor.Substring(ConexaoStringRalritor.LastIndexOf("\"")));
                        break;
                    case "CashEntidades":
                        ConexaoStringCash = connectionStr.Substring(0, connectionStr.IndexOf("server=") + 7) + ipBanco + connectionStr.Substring(connectionStr.ToUpper().IndexOf(";USER"));
                        ConexaoStringCash = (ConexaoStringCash.Substring(0, ConexaoStringCash.IndexOf("user id=") + 8) + UserBanco + ConexaoStringCash.Substring(ConexaoStringCash.ToUpper().IndexOf(";PASSWORD")));
                        ConexaoStringCash = (ConexaoStringCash.Substring(0, ConexaoStringCash.IndexOf("password=") + 9) + PasswordBanco + ConexaoStringCash.Substring(ConexaoStringCash.ToUpper().IndexOf(";PERSIST")));
                        ConexaoStringCash = (ConexaoStringCash.Substring(0, ConexaoStringCash.IndexOf("database=") + 9) + nomeBanco + ";port=" + PortaMySqlServer + ConexaoStringCash.Substring(ConexaoStringCash.LastIndexOf("\"")));
                        break;
                    case "RalritorPdvEntidades":
                        ConexaoStringRalritorPdv = connectionStr.Substring(0, connectionStr.IndexOf("server=") + 7) + ipBanco + connectionStr.Substring(connectionStr.ToUpper().IndexOf(";USER"));
                        ConexaoStringRalritorPdv = (ConexaoStringRalritorPdv.Substring(0, ConexaoStringRalritorPdv.IndexOf("user id=") + 8) + UserBanco + ConexaoStringRalritorPdv.Substring(ConexaoStringRalritorPdv.ToUpper().IndexOf(";PASSWORD")));
                        ConexaoStringRalritorPdv = (ConexaoStringRalritorPdv.Substring(0, ConexaoStringRalritorPdv.IndexOf("password=") + 9) + PasswordBanco + ConexaoStringRalritorPdv.Substring(ConexaoStringRalritorPdv.ToUpper().IndexOf(";PERSIST")));
                        ConexaoStringRalritorPdv = (ConexaoStringRalritorPdv.Substring(0, ConexaoStringRalritorPdv.IndexOf("database=") + 9) + nomeBanco + ";port=" + PortaMySqlServer + ConexaoStringRalritorPdv.Substring(ConexaoStringRalritorPdv.LastIndexOf("\"")));
                        break;
                    case "DalvatecEntidades":
                        ConexaoStringDalvatec = connectionStr.Substring(0, connectionStr.IndexOf("server=") + 7) + ipBanco + connectionStr.Substring(connectionStr.ToUpper().IndexOf(";USER"));
                        ConexaoStringDalvatec = (ConexaoStringDalvatec.Substring(0, ConexaoStringDalvatec.IndexOf("user id=") + 8) + UserBanco + ConexaoStringDalvatec.Substring(ConexaoStringDalvatec.ToUpper().IndexOf(";PASSWORD")));
                        ConexaoStringDalvatec = (ConexaoStringDalvatec.Substring(0, ConexaoStringDalvatec.IndexOf("password=") + 9) + PasswordBanco + ConexaoStringDalvatec.Substring(ConexaoStringDalvatec.ToUpper().IndexOf(";PERSIST")));
                        ConexaoStringDalvatec = (ConexaoStringDalvatec.Substring(0, ConexaoStringDalvatec.IndexOf("database=") + 9) + nomeBanco + ";port=" + PortaMySqlServer + ConexaoStringDalvatec.Substring(ConexaoStringDalvatec.LastIndexOf("\"")));
                        break;
                    case "GourmetEntidades":
                        ConexaoStringGourmet = connectionStr.Substring(0, connectionStr.IndexOf("server=") + 7) + ipBanco + connectionStr.Substring(connectionStr.ToUpper().IndexOf(";USER"));
                        ConexaoStringGourmet = (ConexaoStringGourmet.Substring(0, ConexaoStringGourmet.IndexOf("user id=") + 8) + UserBanco + ConexaoStringGourmet.Substring(ConexaoStringGourmet.ToUpper().IndexOf(";PASSWORD")));
                        ConexaoStringGourmet = (ConexaoStringGourmet.Substring(0, ConexaoStringGourmet.IndexOf("password=") + 9) + PasswordBanco + ConexaoStringGourmet.Substring(ConexaoStringGourmet.ToUpper().IndexOf(";PERSIST")));
                        ConexaoStringGourmet = (ConexaoStringGourmet.Substring(0, ConexaoStringGourmet.IndexOf("database=") + 9) + nomeBanco + ";port=" + PortaMySqlServer + ConexaoStringGourmet.Substring(ConexaoStringGourmet.LastIndexOf("\"")));
                        break;
                    case "FrotaEntidades":
                        ConexaoStringFrota = connectionStr.Substring(0, connectionStr.IndexOf("server=") + 7) + ipBanco + connectionStr.Substring(connectionStr.ToUpper().IndexOf(";USER"));
                        ConexaoStringFrota = (ConexaoStringFrota.Substring(0, ConexaoStringFrota.IndexOf("user id=") + 8) + UserBanco + ConexaoStringFrota.Substring(ConexaoStringFrota.ToUpper().IndexOf(";PASSWORD")));
                        ConexaoStringFrota = (ConexaoStringFrota.Substring(0, ConexaoStringFrota.IndexOf("password=") + 9) + PasswordBanco + ConexaoStringFrota.Substring(ConexaoStringFrota.ToUpper().IndexOf(";PERSIST")));
                        ConexaoStringFrota = (ConexaoStringFrota.Substring(0, ConexaoStringFrota.IndexOf("database=") + 9) + nomeBanco + ";port=" + PortaMySqlServer + ConexaoStringFrota.Substring(ConexaoStringFrota.LastIndexOf("\"")));
                        break;
                    case "FarmSEntidades":
                        ConexaoStringFarms = connectionStr.Substring(0, connectionStr.IndexOf("server=") + 7) + ipBanco + connectionStr.Substring(connectionStr.ToUpper().IndexOf(";USER"));
                        ConexaoStringFarms = (ConexaoStringFarms.Substring(0, ConexaoStringFarms.IndexOf("user id=") + 8) + UserBanco + ConexaoStringFarms.Substring(ConexaoStringFarms.ToUpper().IndexOf(";PASSWORD")));
                        ConexaoStringFarms = (ConexaoStringFarms.Substring(0, ConexaoStringFarms.IndexOf("password=") + 9) + PasswordBanco + ConexaoStringFarms.Substring(ConexaoStringFarms.ToUpper().IndexOf(";PERSIST")));
                        ConexaoStringFarms = (ConexaoStringFarms.Substring(0, ConexaoStringFarms.IndexOf("database=") + 9) + nomeBanco + ";port=" + PortaMySqlServer + ConexaoStringFarms.Substring(ConexaoStringFarms.LastIndexOf("\"")));
                        break;
                    case "PersonalEntidades":
                        ConexaoStringPersonal = connectionStr.Substring(0, connectionStr.IndexOf("server=") + 7) + ipBanco + connectionStr.Substring(connectionStr.ToUpper().IndexOf(";USER"));
                        ConexaoStringPersonal = (ConexaoStringPersonal.Substring(0, ConexaoStringPersonal.IndexOf("user id=") + 8) + UserBanco + ConexaoStringPersonal.Substring(ConexaoStringPersonal.ToUpper().IndexOf(";PASSWORD")));
                        ConexaoStringPersonal = (ConexaoStringPersonal.Substring(0, ConexaoStringPersonal.IndexOf("password=") + 9) + PasswordBanco + ConexaoStringPersonal.Substring(ConexaoStringPersonal.ToUpper().IndexOf(";PERSIST")));
                        ConexaoStringPersonal = (ConexaoStringPersonal.Substring(0, ConexaoStringPersonal.IndexOf("database=") + 9) + nomeBanco + ";port=" + PortaMySqlServer + ConexaoStringPersonal.Substring(ConexaoStringPersonal.LastIndexOf("\"")));
                        break;
                    case "MultiTaxiEntidades":
                        ConexaoStringMultiTaxi = connectionStr.Substring(0, connectionStr.IndexOf("server=") + 7) + ipBanco + connectionStr.Substring(connectionStr.ToUpper().IndexOf(";USER"));
                        ConexaoStringMultiTaxi = (ConexaoStringMultiTaxi.Substring(0, ConexaoStringMultiTaxi.IndexOf("user id=") + 8) + UserBanco + ConexaoStringMultiTaxi.Substring(ConexaoStringMultiTaxi.ToUpper().IndexOf(";PASSWORD")));
                        ConexaoStringMultiTaxi = (ConexaoStringMultiTaxi.Substring(0, ConexaoStringMultiTaxi.IndexOf("password=") + 9) + PasswordBanco + ConexaoStringMultiTaxi.Substring(ConexaoStringMultiTaxi.ToUpper().IndexOf(";PERSIST")));
                        ConexaoStringMultiTaxi = (ConexaoStringMultiTaxi.Substring(0, ConexaoStringMultiTaxi.IndexOf("database=") + 9) + nomeBanco + ";port=" + PortaMySqlServer + ConexaoStringMultiTaxi.Substring(ConexaoStringMultiTaxi.LastIndexOf("\"")));
                        break;
                    case "eParkEntidades":
                        ConexaoStringePark = connectionStr.Substring(0, connectionStr.IndexOf("server=") + 7) + ipBanco + connectionStr.Substring(connectionStr.ToUpper().IndexOf(";USER"));
                        ConexaoStringePark = (ConexaoStringePark.Substring(0, ConexaoStringePark.IndexOf("user id=") + 8) + UserBanco + ConexaoStringePark.Substring(ConexaoStringePark.ToUpper().IndexOf(";PASSWORD")));
                        ConexaoStringePark = (ConexaoStringePark.Substring(0, ConexaoStringePark.IndexOf("password=") + 9) + PasswordBanco + ConexaoStringePark.Substring(ConexaoStringePark.ToUpper().IndexOf(";PERSIST")));
                        ConexaoStringePark = (ConexaoStringePark.Substring(0, ConexaoStringePark.IndexOf("database=") + 9) + nomeBanco + ";port=" + PortaMySqlServer + ConexaoStringePark.Substring(ConexaoStringePark.LastIndexOf("\"")));
                        break;
                    case "ContaCertaEntidades":
                        ConexaoStringContaCerta = connectionStr.Substring(0, connectionStr.IndexOf("server=") + 7) + ipBanco + connectionStr.Substring(connectionStr.ToUpper().IndexOf(";USER"));
                        ConexaoStringContaCerta = (ConexaoStringContaCerta.Substring(0, ConexaoStringContaCerta.IndexOf("user id=") + 8) + UserBanco + ConexaoStringContaCerta.Substring(ConexaoStringContaCerta.ToUpper().IndexOf(";PASSWORD")));
                        ConexaoStringContaCerta = (ConexaoStringContaCerta.Substring(0, ConexaoStringContaCerta.IndexOf("password=") + 9) + PasswordBanco + ConexaoStringContaCerta.Substring(ConexaoStringContaCerta.ToUpper().IndexOf(";PERSIST")));
                        ConexaoStringContaCerta = (ConexaoStringContaCerta.Substring(0, ConexaoStringContaCerta.IndexOf("database=") + 9) + nomeBanco + ";port=" + PortaMySqlServer + ConexaoStringContaCerta.Substring(ConexaoStringContaCerta.LastIndexOf("\"")));
                        break;
                    case "TradeBotEntidades":
                        ConexaoStringTradeBot = connectionStr.Substring(0, connectionStr.IndexOf("server=") + 7) + ipBanco + connectionStr.Substring(connectionStr.ToUpper().IndexOf(";USER"));
                        ConexaoStringTradeBot = (ConexaoStringTradeBot.Substring(0, ConexaoStringTradeBot.IndexOf("user id=") + 8) + UserBanco + ConexaoStringTradeBot.Substring(ConexaoStringTradeBot.ToUpper().IndexOf(";PASSWORD")));
                        ConexaoStringTradeBot = (ConexaoStringTradeBot.Substring(0, ConexaoStringTradeBot.IndexOf("password=") + 9) + PasswordBanco + ConexaoStringTradeBot.Substring(ConexaoStringTradeBot.ToUpper().IndexOf(";PERSIST")));
                        ConexaoStringTradeBot = (ConexaoStringTradeBot.Substring(0, ConexaoStringTradeBot.IndexOf("database=") + 9) + nomeBanco + ";port=" + PortaMySqlServer + ConexaoStringTradeBot.Substring(ConexaoStringTradeBot.LastIndexOf("\"")));
                        break;
                    default:
                        System.Windows.MessageBox.Show("Falta definir a string de Conexão para " + nomeConexao);
                        break;
                }
                if (connectionStr == newStr) return;
                configurationFile.ConnectionStrings.ConnectionStrings[nomeConexao].ConnectionString = newStr;
                configurationFile.Save(ConfigurationSaveMode.Full);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("A Conexão " + nomeConexao + " não foi atualizada.\nVerifique se está registrada no App.config do " + NomeSistema + "Titanium");
                ExcecaoValrazo.mostrarMensagem("A Conexão " + nomeConexao + " não foi atualizada", null, ex);
            }
        }

        protected void AtualizaOdbc()
        {
            try
            {
                var odbcconfPath = Environment.Is64BitOperatingSystem ? @"C:\windows\sysWOW64\odbcconf.exe" : @"C:\windows\system32\odbcconf.exe";
                var parametros = "configsysdsn /S \"MySQL ODBC 5.3 ANSI Driver\" \"DSN=titaniumODBC;SERVER=" + (Settings.Default.enderecoBanco ?? "").Replace("\"", "") + ";UID=" +
                                  UserBanco + ";PWD=" + PasswordBanco + ";DATABASE=" + (Settings.Default.nomeBanco ?? "").Replace("\"", "") + ";PORT=" + PortaMySqlServer + "\"";
                ProcessStartInfo processStartInfo = new ProcessStartInfo(odbcconfPath)
                {
                    ErrorDialog = false,
                    Verb = "runas",
                    RedirectStandardOutput = false,
                    Arguments = parametros,
                    WindowStyle = ProcessWindowStyle.Hidden
                };
                Process.Start(processStartInfo);
            }
            catch (Exception internalEx)
            {
                ExcecaoValrazo.mostrarMensagem("As fontes de dados ODBC não foram atualizadas.", null, internalEx);
            }
        }

        public void telaBoasVindas()
        {
            DateTime natal = new DateTime(DateTime.Today.Year, 12, 15);
            DateTime dataInicioVirada = new DateTime(DateTime.Today.Year, 12, 25);
            String img = "";
            if (DateTime.Today > dataInicioVirada || (DateTime.Today.Day == 1 && DateTime.Today.Month == 1)) img = "ANONOVO";
            else
                if (DateTime.Today > natal) img = "NATAL";
            if (img != "")
            {
                TelaBoasVindas tbv = new TelaBoasVindas(img);
                tbv.ShowDialog();
            }
        }

        public static String ObterSenhaDoDia()
        {
            String senha = "0000" + Math.Pow(Double.Parse(DateTime.Today.ToString("MMdd")), 2);
            return senha.Substring(senha.Length - 4);
        }

        public class ItemParametros
        {
            public short codigoClienteValrazo;
            public short codigoEmpresa;
            public short codigoUsuario;
            public short codigoPontoDeAcesso;
            public String nomeParametro;
            public String tipoParametro;
            public String valorParametro;
        }
    }
}
