namespace Ralritor.Movimento.MDFe.Relatorios
{
    /// <summary>
    /// The one row of the printed manifest companion (DAMDFE): the manifest, its issuer, vehicles,
    /// drivers, insurance and the documents it carries, as text ready for the layout.
    /// </summary>
    public class DamdfeCompleto
    {
        public string RntrcCarreta1 { get; set; }
        public string RntrcCarreta2 { get; set; }
        public string RntrcCarreta3 { get; set; }
        public string bairroemitente { get; set; }
        public string cepemitente { get; set; }
        public string chaveacesso { get; set; }
        public string cidadeemitente { get; set; }
        public string cnpjSeguradora { get; set; }
        public string cnpjemitente { get; set; }
        public string codigoRNTRC { get; set; }
        public string complementoEmitente { get; set; }
        public string cpfCnpjCIOT { get; set; }
        public string cpfMotorista1 { get; set; }
        public string cpfMotorista2 { get; set; }
        public string cpfMotorista3 { get; set; }
        public string dtemissao { get; set; }
        public string enderecoemitente { get; set; }
        public string fantasiaemitente { get; set; }
        public string foneemitente { get; set; }
        public string hremissao { get; set; }
        public string identreg { get; set; }
        public string ieemitente { get; set; }
        public string informacoesCteNfe { get; set; }
        public string informacoescmpl01 { get; set; }
        public string municipioDescarga { get; set; }
        public string nomeMotorista1 { get; set; }
        public string nomeMotorista2 { get; set; }
        public string nomeMotorista3 { get; set; }
        public string nomeSeguradora { get; set; }
        public string nomeemitente { get; set; }
        public string numeroApolice { get; set; }
        public string numeroAverbacao { get; set; }
        public string numeroCIOT { get; set; }
        public string numeroemitente { get; set; }
        public string numeromdfe { get; set; }
        public string numeroprotocolo { get; set; }
        public string pesoTotalKg { get; set; }
        public string placaCarreta1 { get; set; }
        public string placaCarreta2 { get; set; }
        public string placaCarreta3 { get; set; }
        public string placaVeiculo { get; set; }
        public string qtdeCte { get; set; }
        public string qtdeNFe { get; set; }
        public string renavamCarreta1 { get; set; }
        public string renavamCarreta2 { get; set; }
        public string renavamCarreta3 { get; set; }
        public string renavamVeiculo { get; set; }
        public string seriemdfe { get; set; }
        public string ufCarregamento { get; set; }
        public string ufDescarregamento { get; set; }
        public string ufemitente { get; set; }
    }
}
