using System;

namespace Frota.Movimento.DefensivoFertilizante.Estoque.FichaIndividualEstoqueDefensivoFertilizante
{
    /// <summary>
    /// One movement of a pesticide/fertilizer stock card (A = prior balance, E = entry,
    /// S = withdrawal), also used as the row of the entry and purchase order reports.
    /// </summary>
    public class ItemEstoqueDefensivoFertilizante
    {
        public Int32 codigoLancamento { get; set; }
        public Int32 codigoDefensivoFertilizante { get; set; }
        public String nomeDefensivoFertilizante { get; set; }
        public DateTime dataLancamento { get; set; }
        public String tipoLancamento { get; set; }
        public String descricaoLancamento { get; set; }
        public String numeroDocumento { get; set; }
        public String nomeFornecedor { get; set; }
        public Decimal quantidade { get; set; }
        public Decimal qtdeEntrada { get; set; }
        public Decimal qtdeSaida { get; set; }
        public Decimal qtdeTotalTon { get; set; }
        public Decimal precoUnitario { get; set; }
        public Decimal valorProduto { get; set; }
        public Decimal valorFrete { get; set; }
        public Decimal valorTotal { get; set; }
        public Decimal valorTotalEntrada { get; set; }
        public Decimal valorTotalSaida { get; set; }
        public Decimal estoqueAtual { get; set; }
        public Decimal custoMedio { get; set; }
        public Decimal custoEstoque { get; set; }
    }
}
