using System;

namespace Frota.Movimento.BombaCombustivel.FichaMovimentoEstoqueCombustivel
{
    /// <summary>
    /// One movement of a fuel pump's stock card (A = prior balance, E = entry, S = withdrawal),
    /// as the stock card list, its report and GerenciadorEstoqueCombustivel fill it.
    /// </summary>
    public class ItemEstoqueCombustivel
    {
        public Int32 codigoBombaCombustivel { get; set; }
        public String nomeBombaCombustivel { get; set; }
        public DateTime dataLancamento { get; set; }
        public String tipoLancamento { get; set; }
        public String descricaoLancamento { get; set; }
        public String numeroDocumento { get; set; }
        public Decimal qtdeLitros { get; set; }
        public Decimal qtdeLitrosEntrada { get; set; }
        public Decimal qtdeLitrosSaida { get; set; }
        public Decimal precoUnitario { get; set; }
        public Decimal precoUnitarioEntrada { get; set; }
        public Decimal precoUnitarioSaida { get; set; }
        public Decimal valorTotal { get; set; }
        public Decimal valorTotalEntrada { get; set; }
        public Decimal valorTotalSaida { get; set; }
        public Decimal estoqueLitros { get; set; }
        public Decimal custoMedio { get; set; }
        public Decimal custoEstoque { get; set; }
    }
}
