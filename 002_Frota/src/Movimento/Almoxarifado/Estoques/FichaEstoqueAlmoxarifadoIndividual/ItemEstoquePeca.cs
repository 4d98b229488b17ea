using System;

namespace Frota.Movimento.Almoxarifado.Estoques.FichaEstoqueAlmoxarifadoIndividual
{
    /// <summary>
    /// One movement of a spare part's stock card in a warehouse (A = prior balance, E = entry,
    /// S = withdrawal), as the stock card report and GerenciadorEstoqueAlmoxarifado fill it.
    /// </summary>
    public class ItemEstoquePeca
    {
        public Int32 codigoLancamento { get; set; }
        public Int16 codigoAlmoxarifado { get; set; }
        public Int32 codigoPeca { get; set; }
        public String nomePeca { get; set; }
        public DateTime dataLancamento { get; set; }
        public String tipoLancamento { get; set; }
        public String descricaoLancamento { get; set; }
        public String numeroDocumento { get; set; }
        public Decimal qtdePeca { get; set; }
        public Decimal qtdePecaEntrada { get; set; }
        public Decimal qtdePecaSaida { get; set; }
        public Decimal precoUnitario { get; set; }
        public Decimal valorTotal { get; set; }
        public Decimal valorTotalEntrada { get; set; }
        public Decimal valorTotalSaida { get; set; }
        public Decimal estoqueAtualPeca { get; set; }
        public Decimal custoMedio { get; set; }
        public Decimal custoEstoque { get; set; }
    }
}
