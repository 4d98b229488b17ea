using System;

namespace Cash.Movimento.ChequesRecebidos.Relatorios
{
    /// <summary>
    /// One received cheque in the statement of received cheques (RelatorioWindowAsync), the row
    /// handed to the report's SetDataSource.
    /// </summary>
    public class ItemChequeRecebido
    {
        public int codigoChequeEmitido { get; set; }
        public string origem { get; set; }
        public string nomeCliente { get; set; }
        public string nomeEmitente { get; set; }
        public string numeroCheque { get; set; }
        public string destinoBaixa { get; set; }
        public DateTime dataEmissao { get; set; }
        public DateTime dataVencimento { get; set; }
        public DateTime dataCompensacao { get; set; }
        public decimal valorCheque { get; set; }
        public string historico { get; set; }
    }
}
