using Cash.Utilitarios;

namespace Ralritor.Movimento.Venda
{
    /// <summary>
    /// The payment methods (nume_modalidade) as the sale's instalment screen names them, on the
    /// numbers of this version's payment list (TipoMeioDePagamento). The methods that list does not
    /// hold take numbers above it, so no instalment of this version is one of them.
    /// </summary>
    public enum EModalidade : short
    {
        CartaoDebito = (short)TipoMeioDePagamento.CARTAO_DEBITO,
        CartaoCredito = (short)TipoMeioDePagamento.CARTAO_CREDITO,
        DuplicataEletronica = (short)TipoMeioDePagamento.CarneLoja,
        ValeHaver = (short)TipoMeioDePagamento.TROCO_COM_VALE_HAVER,
        DepositoConta = (short)TipoMeioDePagamento.CREDITO_EM_CONTA,
        Cnab240 = (short)TipoMeioDePagamento.Boleto,
        PixCobranca = (short)TipoMeioDePagamento.PixCarne,
        Duplicada = 31,
        Cnab240Banrisul,
        Cnab240Bancredi,
        PixBoleto,
        PixBoletoCNAB,
        EntradaDinheiroOuCartao,
        SaidaDinheiroOuCartao,
        InformacaoCartao,
        SenhaOuReceptor,
        CartaoCreditoComConciliacaoMaquinaLoja,
        CartaoDebitoSemConciliacaoMaquinaLoja
    }
}
