namespace Cash.Utilitarios
{
    /// <summary>
    /// Modalidade da forma de pagamento (cash_forma_pagamento.codi_modalidade_venda). O valor é
    /// copiado para nume_modalidade das parcelas, por isso segue a numeração de TipoMeioDePagamento.
    /// </summary>
    public enum ModalidadeVenda
    {
        Dinheiro = TipoMeioDePagamento.DINHEIRO,
        CartaoDebito = TipoMeioDePagamento.CARTAO_DEBITO,
        Cartao = TipoMeioDePagamento.CARTAO_CREDITO,
        Cheque = TipoMeioDePagamento.CHEQUE_A_VISTA,
        Crediario = TipoMeioDePagamento.CarneLoja,
        CreditoLC = TipoMeioDePagamento.CREDITO_EM_CONTA,
        PIX = TipoMeioDePagamento.PIX,
        Boleto = TipoMeioDePagamento.Boleto,
        Recibo = 31,
        DebitoEmCC = 32,
        TransferenciaBancaria = 33,
        TransferenciaInterbancaria = 34,
        CartaoCreditoParaCC = 35,
        CarteiraCobranca = 36,
        DebitoConvenio = 37,
        CreditoLCVenCtasRecMod = 38,
        Deposito = 39
    }

    /// <summary>
    /// Tabela de preço da forma de pagamento (cash_forma_pagamento.nume_preco_base): 1 é o preço de venda.
    /// </summary>
    public enum PrecoBase
    {
        PrecoVenda = 1
    }
}
