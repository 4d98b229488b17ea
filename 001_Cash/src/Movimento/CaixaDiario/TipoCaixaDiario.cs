namespace Cash.Movimento.CaixaDiario
{
    /// <summary>
    /// The origin of a daily cash entry (tipo_origem_movimento), by the codes that
    /// ConversorOrigemCaixaDiario names.
    /// </summary>
    public enum TipoCaixaDiario : short
    {
        TROCO_ABERTURA_CAIXA = 1,
        SANGRIA = 2,
        PAGAMENTO_SEM_PROVISAO = 3,
        VENDA = 4,
        TROCO_VENDA = 5,
        DEVOLUCAO_VENDA = 6,
        DIFERENCA_TROCA = 7,
        RECEBIMENTO_PARCIAL_CR = 8,
        RECEBIMENTO_TOTAL_CR = 9,
        /// <summary>Change given in cash on a receipt of accounts.</summary>
        TROCO_EM_DINHEIRO = 10,
        PAGAMENTO_PARCIAL_CP = 11,
        PAGAMENTO_TOTAL_CP = 12,
        TRANSFERENCIA = 13,
        ESTORNO = 14,
        SUPRIMENTO = 15,
        CREDITO_CLIENTE = 16,
        /// <summary>A client's credit used up in a receipt.</summary>
        CONSUMO_RECEBIMENTO = 17,
        BAIXA_CHEQUE_RECEBIDO = 18,
        /// <summary>A vale haver taken in payment.</summary>
        ABERTURA_VALE_HAVER = 19,
        /// <summary>Change given as a new vale haver.</summary>
        TROCO_VALE_HAVER = 20,
        BAIXA_MANUAL_VALE_HAVER = 22,
        LANCAMENTO_MANUAL = 23
    }
}
