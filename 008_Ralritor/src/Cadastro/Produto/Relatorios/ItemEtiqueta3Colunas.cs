namespace Ralritor.Cadastro.Produto.Relatorios
{
    /// <summary>
    /// One row of the 70x30 label sheet (three labels side by side) that SelecaoEtiquetaProduto hands to the report.
    /// </summary>
    public class ItemEtiqueta3Colunas
    {
        public string numeroCodigoBarras1aCol { get; set; }
        public string numeroCodigoBarras2aCol { get; set; }
        public string numeroCodigoBarras3aCol { get; set; }
        public string nomeProduto1aCol { get; set; }
        public string nomeProduto2aCol { get; set; }
        public string nomeProduto3aCol { get; set; }
        public string marcaFabricante1aCol { get; set; }
        public string marcaFabricante2aCol { get; set; }
        public string marcaFabricante3aCol { get; set; }
        public string referenciaFabricante1aCol { get; set; }
        public string referenciaFabricante2aCol { get; set; }
        public string referenciaFabricante3aCol { get; set; }
        public decimal precoUnitarioVenda1aCol { get; set; }
        public decimal precoUnitarioVenda2aCol { get; set; }
        public decimal precoUnitarioVenda3aCol { get; set; }
    }
}
