using System;

namespace Ralritor.Movimento.Estoque
{
    /// <summary>
    /// Linha do estoque agrupado de um produto (e da sua combinação de grade), montada pelo GerenciadorEstoqueProdutos
    /// no zeramento e no reprocessamento do estoque
    /// </summary>
    public class ItemEstoqueProdutoAgrupado
    {
        public Int32 codigoProduto { get; set; }
        public Int16 codigoCombinacaoGrade { get; set; }
        public String nomeCombinacaoGrade { get; set; }
        public Int64 numeCodigoBarras { get; set; }
        public String nomeProduto { get; set; }
        public DateTime dataCadastroProduto { get; set; }
        public String nomeDepartamento { get; set; }
        public String nomeGrupo { get; set; }
        public String nomeMarcaFabricante { get; set; }
        public String nomeSecao { get; set; }
        public Int16 codigoUnidadeMedida { get; set; }
        public String unidadeMedida { get; set; }
        public Boolean qtdeFracionavel { get; set; }
        public Boolean produtoPossuiGrade { get; set; }
        public Decimal qtdeEstoqueAnterior { get; set; }
        public Decimal qtdeProdutoEntrada { get; set; }
        public Decimal qtdeProdutoSaida { get; set; }
        public Decimal qtdeEstoqueFinal { get; set; }
        public Decimal qtdeEstoqueAtual { get; set; }
        public Decimal valorTotalEntrada { get; set; }
        public Decimal valorTotalSaida { get; set; }
        public Decimal valorEstoqueFinal { get; set; }
    }
}
