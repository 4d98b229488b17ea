using System;
using System.IO;
using System.Linq;
using Titanium.Cadastra.Relacionamentos;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// Verificação da licença de uso. A validade de cada sistema fica gravada criptografada no cadastro
    /// do cliente (vali_licenca_* de sistema_clientepacto, gravada pela liberação da licença); o login a lê
    /// para Login.ValidadeLicenca. Vencida, o sistema ainda abre as telas por Login.DiasBloqueioAposAtraso
    /// dias, com aviso; passados esses dias, fica bloqueado até que uma nova licença seja liberada.
    /// </summary>
    public static class GerenciadorLicenca
    {
        /// <summary>
        /// Lê a validade da licença do sistema em uso e, se pedido, avisa quando ela já venceu; verdadeiro com a licença em vigor
        /// </summary>
        public static bool CheckLicenca(TitaniumEntidades contexto, bool exibeAviso)
        {
            var cliente = Login.ClienteValrazo ?? contexto.sistema_clientepacto.First();
            Login.ValidadeLicenca = LeValidade(cliente, Login.NomeSistema);

            if (Login.ValidadeLicenca >= DateTime.Today)
                return true;
            if (!exibeAviso)
                return false;
            if (LicencaBloqueada(Login.ValidadeLicenca, DateTime.Today, Login.DiasBloqueioAposAtraso))
                AvisaBloqueio();
            else
                MensagemAlerta.Exibe("A Licença de uso do " + Login.NomeSistema + " venceu em " + Login.ValidadeLicenca.ToShortDateString() +
                    ".\nO sistema será bloqueado em " + Login.ValidadeLicenca.AddDays(Login.DiasBloqueioAposAtraso + 1).ToShortDateString() +
                    ". Solicite a liberação da nova Licença.", CorFundo.LARANJA, 0);
            return false;
        }

        /// <summary>
        /// Verdadeiro, com aviso, quando a licença venceu há mais de Login.DiasBloqueioAposAtraso dias
        /// </summary>
        public static bool SistemaBloqueado()
        {
            if (!LicencaBloqueada(Login.ValidadeLicenca, DateTime.Today, Login.DiasBloqueioAposAtraso))
                return false;
            AvisaBloqueio();
            return true;
        }

        public static bool LicencaBloqueada(DateTime validade, DateTime hoje, short diasBloqueioAposAtraso)
        {
            return validade.AddDays(diasBloqueioAposAtraso) < hoje;
        }

        /// <summary>
        /// A validade gravada para o sistema; sem licença gravada, ou ilegível, DateTime.MinValue (bloqueado)
        /// </summary>
        public static DateTime LeValidade(sistema_clientepacto cliente, string nomeSistema)
        {
            string gravada;
            switch (nomeSistema)
            {
                case "Ralritor": gravada = cliente.vali_licenca_ralritor; break;
                case "Dalvatec": gravada = cliente.vali_licenca_dalvatec; break;
                case "RalritorPdv": gravada = cliente.vali_licenca_suprapdv; break;
                case "G-Doc": gravada = cliente.vali_licenca_gdoc; break;
                case "Farm-S": gravada = cliente.vali_licenca_farms; break;
                case "Gourmet": gravada = cliente.vali_licenca_gourmet; break;
                case "Cash": gravada = cliente.vali_licenca_cash; break;
                case "Frota": gravada = cliente.vali_licenca_frota; break;
                case "Personal": gravada = cliente.vali_licenca_personal; break;
                case "MultiTaxi": gravada = cliente.vali_licenca_multitaxi; break;
                case "e-Park": gravada = cliente.vali_licenca_epark; break;
                case "ContaCerta": gravada = cliente.vali_licenca_contacerta; break;
                default: gravada = null; break;
            }
            DateTime validade;
            try
            {
                return DateTime.TryParse(new ValrazoCrypto().Descriptografa(gravada), out validade) ? validade : DateTime.MinValue;
            }
            catch (FormatException)
            {
                return DateTime.MinValue;
            }
            catch (OverflowException)
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Sends a licence released in the client's register (SelecaoLicencaSoftwareItem) to the
        /// licence server: a file named after the licensed database, with the release's
        /// authentication key and monitoring code, in the server's LICENCAS folder. Throws when the
        /// server does not take it.
        /// </summary>
        public static void GravaLicencaFTP(SelecaoLicencaSoftwareItem licencaLiberada, string codigoMonitoramento)
        {
            var arquivo = Path.Combine(Path.GetTempPath(), licencaLiberada.Licenca.ToUpper() + ".LIC");
            File.WriteAllLines(arquivo, new[] { licencaLiberada.ChaveAutenticacao, codigoMonitoramento });
            try
            {
                var resultado = FtpWeb.UploadArquivo(Login.ServidorFtpValrazo, Login.PortaFtpValrazo, Login.UsuarioFtpValrazo, Login.SenhaFtpValrazo, "LICENCAS", arquivo);
                if (resultado != "Sucesso") throw new Exception(resultado);
            }
            finally
            {
                GerenciadorArquivos.DeletarArquivo(arquivo);
            }
        }

        private static void AvisaBloqueio()
        {
            MensagemAlerta.Exibe("A Licença de uso do " + Login.NomeSistema + " venceu em " + Login.ValidadeLicenca.ToShortDateString() +
                " e o sistema está bloqueado.\nSolicite a liberação da nova Licença.", CorFundo.VERMELHO, 0);
        }
    }
}
