namespace Ralritor.Cadastro.Produto.Relatorios
{
    /// <summary>
    /// One product line: the row handed to the product and property reports' SetDataSource, and
    /// one entry of the label list that SelecaoEtiquetaProduto prints (qtdeEtiquetas labels each).
    /// </summary>
    public class ItemProdutos
    {
        public int codigoProduto { get; set; }
        public string nomeProduto { get; set; }
        public string numeroCodigoBarras { get; set; }
        public int codigoGrade { get; set; }
        public string nomeGrade { get; set; }
        public decimal qtdeEtiquetas { get; set; }
        public string referenciaFabricante { get; set; }
        public string marcaFabricante { get; set; }
        public string unidadeMedida { get; set; }
        public string nomeDepartamento { get; set; }
        public string codigoNcm { get; set; }
        public string combinacaoTributaria { get; set; }
        public decimal precoTotalCompra { get; set; }
        public decimal custoMedio { get; set; }
        public decimal custoMedioUnitario { get; set; }
        public decimal precoUnitario { get; set; }
        public decimal precoUnitario2 { get; set; }
        public decimal precoUnitarioVenda { get; set; }
        public decimal margemLucroUnitario { get; set; }
    }
}
