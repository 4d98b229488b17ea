// Stand-in for Unimake.DFe (the tax authority's NF-e/NFC-e/CT-e/MDF-e web services, which can't be had here):
// the configuration and the enumerations that the fiscal screens set. Written from the callers.
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;

namespace Unimake.Business.DFe.Servicos
{
    public enum TipoDFe
    {
        NFe,
        NFCe,
        CTe,
        MDFe
    }

    public enum TipoEmissao
    {
        [XmlEnum("1")] Normal = 1,
        [XmlEnum("2")] ContingenciaFSIA = 2,
        [XmlEnum("4")] ContingenciaEPEC = 4,
        [XmlEnum("5")] ContingenciaFSDA = 5,
        [XmlEnum("6")] ContingenciaSVCAN = 6,
        [XmlEnum("7")] ContingenciaSVCRS = 7,
        [XmlEnum("9")] ContingenciaOffLine = 9
    }

    public enum TipoAmbiente
    {
        [XmlEnum("1")] Producao = 1,
        [XmlEnum("2")] Homologacao = 2
    }

    /// <summary>The states by their IBGE codes, and 91 for the national environment.</summary>
    public enum UFBrasil
    {
        [XmlEnum("11")] RO = 11, [XmlEnum("12")] AC = 12, [XmlEnum("13")] AM = 13, [XmlEnum("14")] RR = 14,
        [XmlEnum("15")] PA = 15, [XmlEnum("16")] AP = 16, [XmlEnum("17")] TO = 17, [XmlEnum("21")] MA = 21,
        [XmlEnum("22")] PI = 22, [XmlEnum("23")] CE = 23, [XmlEnum("24")] RN = 24, [XmlEnum("25")] PB = 25,
        [XmlEnum("26")] PE = 26, [XmlEnum("27")] AL = 27, [XmlEnum("28")] SE = 28, [XmlEnum("29")] BA = 29,
        [XmlEnum("31")] MG = 31, [XmlEnum("32")] ES = 32, [XmlEnum("33")] RJ = 33, [XmlEnum("35")] SP = 35,
        [XmlEnum("41")] PR = 41, [XmlEnum("42")] SC = 42, [XmlEnum("43")] RS = 43, [XmlEnum("50")] MS = 50,
        [XmlEnum("51")] MT = 51, [XmlEnum("52")] GO = 52, [XmlEnum("53")] DF = 53, [XmlEnum("91")] AN = 91
    }

    /// <summary>The event types, numbered as the events' tpEvento.</summary>
    public enum TipoEventoNFe
    {
        [XmlEnum("110110")] CartaCorrecao = 110110,
        [XmlEnum("110111")] Cancelamento = 110111,
        [XmlEnum("110112")] Encerramento = 110112,
        [XmlEnum("210200")] ManifestacaoConfirmacaoOperacao = 210200,
        [XmlEnum("210210")] ManifestacaoCienciaOperacao = 210210,
        [XmlEnum("210220")] ManifestacaoDesconhecimentoOperacao = 210220,
        [XmlEnum("210240")] ManifestacaoOperacaoNaoRealizada = 210240
    }

    /// <summary>What a service needs to reach the authority: the document kind, the emission type, the
    /// client certificate of the connection and, for NFC-e, the CSC.</summary>
    public class Configuracao
    {
        public TipoDFe TipoDFe { get; set; }
        public TipoEmissao TipoEmissao { get; set; } = TipoEmissao.Normal;
        public X509Certificate2 CertificadoDigital { get; set; }
        public string CSC { get; set; }
        public int CSCIDToken { get; set; }
        public int CodigoUF { get; set; }
    }
}
