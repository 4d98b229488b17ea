namespace Ralritor.Movimento.NotaFiscal.Transmissor.Components
{
    /// <summary>The environment of a transmission, as the tpAmb field of the NF-e layout numbers it.</summary>
    public enum TpAmb
    {
        Producao = 1,
        Homologacao = 2
    }

    /// <summary>The kind of fiscal document whose submitted batch a ReciboCons queries.</summary>
    public enum TipoAplicativo
    {
        Nfe,
        NFCe,
        Cte,
        MDFe
    }
}
