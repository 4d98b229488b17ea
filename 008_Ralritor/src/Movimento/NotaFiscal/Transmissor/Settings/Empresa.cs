using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace Ralritor.Movimento.NotaFiscal.Transmissor.Settings
{
    /// <summary>
    /// The issuing company's settings for a transmission (NF-e, NFC-e, CT-e, MDF-e): its CNPJ, state,
    /// environment, emission type, CSC token and the folders where the documents go. The transmission
    /// windows fill one and keep it as the only entry of Configuracoes.
    /// </summary>
    public class Empresa
    {
        public static List<Empresa> Configuracoes = new List<Empresa>();

        public string CNPJ;
        public string nome_fantasia;
        public int UnidadeFederativaCodigo;
        public int tpAmb;
        public int AmbienteCodigo;
        public int tpEmis;
        public bool IndSinc;
        public bool UsaCertificado;
        public string TokenCSC;
        public string IdentificadorCSC;
        public string URLConsultaDFe;
        public string PastaEmpresa;
        public string PastaEnvio;
        public string PastaValidar;
        public string PastaErro;
        public string PastaRetorno;
        public string PastaEnviado;
        public string PastaBackup;
        public string PastaDownloadNFeDest;
        public X509Certificate2 X509Certificado;

        /// <summary>The state's abbreviation for its IBGE code (35 gives "SP"); empty for an unknown code.</summary>
        public static string GetUF(int codigoUf)
        {
            string uf;
            return Ufs.TryGetValue(codigoUf, out uf) ? uf : "";
        }

        private static readonly Dictionary<int, string> Ufs = new Dictionary<int, string>
        {
            {11, "RO"}, {12, "AC"}, {13, "AM"}, {14, "RR"}, {15, "PA"}, {16, "AP"}, {17, "TO"},
            {21, "MA"}, {22, "PI"}, {23, "CE"}, {24, "RN"}, {25, "PB"}, {26, "PE"}, {27, "AL"}, {28, "SE"}, {29, "BA"},
            {31, "MG"}, {32, "ES"}, {33, "RJ"}, {35, "SP"},
            {41, "PR"}, {42, "SC"}, {43, "RS"},
            {50, "MS"}, {51, "MT"}, {52, "GO"}, {53, "DF"}
        };
    }
}
