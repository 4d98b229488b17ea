using System;
using System.IO;
using System.Linq;
using Titanium.Cadastra.Relacionamentos;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// The licence check. Each program's licence validity is kept encrypted in the client's
    /// record (sistema_clientepacto.vali_licenca_*, written by the licence release). Past the
    /// validity the user is warned; DiasBloqueioAposAtraso days later the system is blocked and
    /// the screens no longer open. A missing licence counts as expired.
    /// </summary>
    public static class GerenciadorLicenca
    {
        /// <summary>
        /// Reads the program's licence validity into Login.ValidadeLicenca and, with exibeAviso,
        /// tells the user when it has expired and when the system blocks. Answers whether the
        /// licence is in force.
        /// </summary>
        public static bool CheckLicenca(TitaniumEntidades contexto, bool exibeAviso)
        {
            var cliente = contexto.sistema_clientepacto.FirstOrDefault();
            var validade = DateTime.MinValue;
            if (cliente != null)
            {
                var validadeCriptografada = ValidadeCriptografada(cliente);
                if (!string.IsNullOrEmpty(validadeCriptografada))
                    DateTime.TryParse(new ValrazoCrypto().Descriptografa(validadeCriptografada), out validade);
            }
            Login.ValidadeLicenca = validade;

            if (validade >= DateTime.Today) return true;

            if (exibeAviso)
            {
                var nomeUsuario = Login.UsuarioRegistrado != null ? Login.UsuarioRegistrado.nome_usuario + ", a" : "A";
                if (SistemaBloqueadoEm(validade))
                    MensagemAlerta.Exibe(nomeUsuario + " Licença do " + Login.NomeSistema + (validade == DateTime.MinValue ? " não foi registrada" : " venceu em " + validade.ToShortDateString()) +
                                         " e o sistema está BLOQUEADO.\nInforme o Código de Liberação da Licença.", CorFundo.VERMELHO);
                else
                    MensagemAlerta.Exibe(nomeUsuario + " Licença do " + Login.NomeSistema + " venceu em " + validade.ToShortDateString() +
                                         ".\nO sistema será BLOQUEADO em " + validade.AddDays(Login.DiasBloqueioAposAtraso).ToShortDateString() + ".", CorFundo.LARANJA);
            }
            return false;
        }

        /// <summary>
        /// True once the licence is more than DiasBloqueioAposAtraso days past its validity (or
        /// was never registered); the user is told so.
        /// </summary>
        public static bool SistemaBloqueado()
        {
            if (!SistemaBloqueadoEm(Login.ValidadeLicenca)) return false;

            MensagemAlerta.Exibe((Login.UsuarioRegistrado != null ? Login.UsuarioRegistrado.nome_usuario + ", o " : "O ") + Login.NomeSistema +
                                 " está BLOQUEADO: a Licença " + (Login.ValidadeLicenca == DateTime.MinValue ? "não foi registrada" : "venceu em " + Login.ValidadeLicenca.ToShortDateString()) +
                                 ".\nInforme o Código de Liberação da Licença.", CorFundo.VERMELHO);
            return true;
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

        private static bool SistemaBloqueadoEm(DateTime validade)
        {
            return validade == DateTime.MinValue || DateTime.Today > validade.AddDays(Login.DiasBloqueioAposAtraso);
        }

        /// <summary>
        /// The client's licence field of the running program, as the offline release writes it.
        /// </summary>
        private static string ValidadeCriptografada(sistema_clientepacto cliente)
        {
            switch (Login.NomeSistema)
            {
                case "Ralritor": return cliente.vali_licenca_ralritor;
                case "Dalvatec": return cliente.vali_licenca_dalvatec;
                case "RalritorPdv": return cliente.vali_licenca_suprapdv;
                case "G-Doc": return cliente.vali_licenca_gdoc;
                case "Farm-S": return cliente.vali_licenca_farms;
                case "Gourmet": return cliente.vali_licenca_gourmet;
                case "Cash": return cliente.vali_licenca_cash;
                case "Frota": return cliente.vali_licenca_frota;
                case "Personal": return cliente.vali_licenca_personal;
                case "MultiTaxi": return cliente.vali_licenca_multitaxi;
                case "e-Park": return cliente.vali_licenca_epark;
                case "ContaCerta": return cliente.vali_licenca_contacerta;
                default: return null;
            }
        }
    }
}
