using System.ComponentModel;

namespace Cash.Utilitarios
{
    /// <summary>
    /// Meio de pagamento de uma parcela (nume_modalidade, tipo_meio_pagamento, codi_modalidade_venda).
    /// Os números são gravados no banco e comparados literalmente pelo código.
    /// </summary>
    public enum TipoMeioDePagamento
    {
        [Description("Dinheiro")] DINHEIRO = 1,
        [Description("Cartão de Débito")] CARTAO_DEBITO = 2,
        [Description("Cartão de Crédito")] CARTAO_CREDITO = 3,
        [Description("Cheque a Vista")] CHEQUE_A_VISTA = 4,
        [Description("Cheque a Prazo")] CHEQUE_A_PRAZO = 5,
        [Description("Crediário Loja")] CarneLoja = 6,
        [Description("Vale Haver")] TROCO_COM_VALE_HAVER = 7,
        [Description("Vale Alimentação")] VALE_ALIMENTACAO = 8,
        [Description("Devolução de Vendas")] DEVOLUCAO_DE_VENDAS = 9,
        [Description("Vale Presente")] VALE_PRESENTE = 10,
        [Description("Vale Combustível")] ValeCombustivel = 11,
        [Description("Pré-Pago")] PRE_PAGO = 12,
        [Description("Crédito em Conta")] CREDITO_EM_CONTA = 13,
        [Description("Crédito de Cliente")] CREDITO_DE_CLIENTE = 14,
        [Description("Pix Manual")] PIX = 15,
        [Description("Cartão de Crédito Recorrente")] CARTAO_CREDITO_RECORRENTE = 16,
        [Description("Boleto Liquidado")] BOLETO_LIQUIDADO = 17,
        [Description("Boleto")] Boleto = 18,
        [Description("Cart. Débito TEF")] CARTAO_DEBITO_TEF = 19,
        [Description("Cart. Crédito TEF")] CARTAO_CREDITO_TEF = 20,
        [Description("Pix QrCode")] PIX_QRCODE = 21,
        [Description("Pgto. Eletrônico não Integrado")] PAGAMENTO_ELETRONICO_NAO_INTEGRADO = 22,
        [Description("TEF")] Tef = 23,
        [Description("Carteira Digital")] CARTEIRA_DIGITAL = 24,
        [Description("CashBack")] CASHBACK = 25,
        [Description("Pré-Autorizado")] PreAutorizado = 26,
        [Description("Andamento do Processamento da Venda")] AndamentoProcessamentoVenda = 27,
        [Description("Pix Transferência")] PixTransferencia = 28,
        [Description("Pix Dinâmico")] PixDinamico = 29,
        [Description("Pix Carnê")] PixCarne = 30,
        [Description("Sem Pagamento")] SEM_PAGAMENTO = 90,
        [Description("Outros")] OUTROS = 99
    }
}
