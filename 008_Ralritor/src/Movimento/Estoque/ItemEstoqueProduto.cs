using System;

namespace Ralritor.Movimento.Estoque
{
    /// <summary>
    /// Lançamento da ficha de estoque de um produto (estoque anterior, entrada, venda, saída, devolução ...),
    /// com o saldo e o custo médio após o lançamento
    /// </summary>
    public class ItemEstoqueProduto
    {
        public Int32 codigoLancamento { get; set; }
        public Int32 codigoProduto { get; set; }
        public String numeCodigoBarras { get; set; }
        public String nomeProduto { get; set; }
        public DateTime dataLancamento { get; set; }
        public String tipoLancamento { get; set; }
        public String descricaoLancamento { get; set; }
        public String numeroDocumento { get; set; }
        public Decimal qtdeProduto { get; set; }
        public Decimal qtdeProdutoEntrada { get; set; }
        public Decimal qtdeProdutoSaida { get; set; }
        public Decimal precoUnitario { get; set; }
        public Decimal precoUnitarioEntrada { get; set; }
        public Decimal precoUnitarioSaida { get; set; }
        public Decimal valorTotal { get; set; }
        public Decimal valorTotalEntrada { get; set; }
        public Decimal valorTotalSaida { get; set; }
        public Decimal estoqueAtualBalcao { get; set; }
        public Decimal estoqueAtualDeposito { get; set; }
        public Decimal estoqueAtualTotal { get; set; }
        public Decimal custoMedio { get; set; }
        public Decimal custoEstoque { get; set; }
        public String balcaoOuDeposito { get; set; }
    }
}
