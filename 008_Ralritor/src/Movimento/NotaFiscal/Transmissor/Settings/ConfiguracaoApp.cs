namespace Ralritor.Movimento.NotaFiscal.Transmissor.Settings
{
    /// <summary>
    /// The transmission settings shared by every company: the layout versions of the events, of the
    /// distribution request and of the CT-e, and the address where the documents are looked up.
    /// </summary>
    public static class ConfiguracaoApp
    {
        public static string VersaoXMLEvento = "1.00";
        public static string VersaoXMLEnvDownload = "1.01";
        public static string VersaoXMLCTe = "4.00";

        /// <summary>
        /// The address of the national portal where an electronic fiscal document is looked up by its
        /// access key; the states' documents are all found there, so the state does not change it.
        /// </summary>
        public static string CarregarURLConsultaDFe(string uf)
        {
            return "https://www.nfe.fazenda.gov.br/portal/consultaRecaptcha.aspx";
        }
    }
}
