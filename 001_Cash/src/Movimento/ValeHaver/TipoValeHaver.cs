namespace Cash.Movimento.ValeHaver
{
    /// <summary>
    /// How a vale haver was issued (tipo_origem_vale_haver): the codes the vale haver screen and
    /// the sale store, and the change of a grouped receipt.
    /// </summary>
    public enum TipoOrigemValeHaver : sbyte
    {
        TROCO_VENDA = 1,
        CREDITO_CONTA_CORRENTE = 2,
        CHEQUE_RECEBIDO = 4,
        CAIXA_DIARIO = 5,
        CARTAO_DEBITO = 6,
        CARTAO_CREDITO = 7,
        REQUISICAO = 8,
        TROCO_RECEBIMENTO_AGRUPADO = 9
    }

    /// <summary>
    /// How a vale haver was redeemed (tipo_baixa_vale_haver): 0 not redeemed, 2 by hand at the
    /// vale haver screen, and in the receipt of a grouping of receivables.
    /// </summary>
    public enum TipoBaixaValeHaver : sbyte
    {
        NENHUMA = 0,
        MANUAL = 2,
        AGRUPAMENTO_SEM_NFE = 3
    }
}
