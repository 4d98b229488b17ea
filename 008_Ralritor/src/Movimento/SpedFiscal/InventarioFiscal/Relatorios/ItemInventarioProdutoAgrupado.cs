using System;

namespace Ralritor.Movimento.SpedFiscal.InventarioFiscal.Relatorios
{
    /// <summary>
    /// Linha do inventário fiscal de um produto (fiscal_inventario com os dados do cadastro), montada pelo
    /// RelatorioWindowAsync do inventário e entregue ao relatório
    /// </summary>
    public class ItemInventarioProdutoAgrupado
    {
        public Int32 codigoProduto { get; set; }
        public String numeCodigoBarras { get; set; }
        public String nomeProduto { get; set; }
        public DateTime dataCadastroProduto { get; set; }
        public String nomeUnidadeMedida { get; set; }
        public String nomeDepartamento { get; set; }
        public String nomeGrupo { get; set; }
        public String nomeMarcaFabricante { get; set; }
        public String nomeSecao { get; set; }
        public String nomeCombinacaoTributaria { get; set; }
        public String numeNCM { get; set; }
        public Boolean qtdeFracionavel { get; set; }
        public Decimal qtdeEstoqueFinal { get; set; }
        public Decimal valorUnitEstoqueFinal { get; set; }
        public Decimal valorEstoqueFinal { get; set; }
        public Decimal valorEstoqueEstadual { get; set; }
        public Decimal valorEstoqueInterEst { get; set; }
    }
}
