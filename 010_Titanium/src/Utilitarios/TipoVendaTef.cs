namespace Titanium.Utilitarios
{
    /// <summary>
    /// Modalidade da venda pedida ao gerenciador de TEF (GerenciadorTef.GravaReqVendaElgin)
    /// </summary>
    public enum TipoVendaTef
    {
        AVista,
        Parcelado,
        Credito,
        CreditoAVista,
        CreditoParcelado,
        Debito,
        DebitoAVista,
        Pix
    }
}
