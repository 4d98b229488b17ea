namespace Ralritor.Cadastro.Produto.Relatorios
{
    /// <summary>
    /// One row of the Pimaco 31x17 label sheet (six labels side by side) that SelecaoEtiquetaProduto hands to the report.
    /// </summary>
    public class ItemEtiqueta6Colunas
    {
        public string codigoBarrasProduto1aCol { get; set; }
        public string codigoBarrasProduto2aCol { get; set; }
        public string codigoBarrasProduto3aCol { get; set; }
        public string codigoBarrasProduto4aCol { get; set; }
        public string codigoBarrasProduto5aCol { get; set; }
        public string codigoBarrasProduto6aCol { get; set; }
        public string codigoBarrasZeroEsq1aCol { get; set; }
        public string codigoBarrasZeroEsq2aCol { get; set; }
        public string codigoBarrasZeroEsq3aCol { get; set; }
        public string codigoBarrasZeroEsq4aCol { get; set; }
        public string codigoBarrasZeroEsq5aCol { get; set; }
        public string codigoBarrasZeroEsq6aCol { get; set; }
        public string nomeProduto1aCol { get; set; }
        public string nomeProduto2aCol { get; set; }
        public string nomeProduto3aCol { get; set; }
        public string nomeProduto4aCol { get; set; }
        public string nomeProduto5aCol { get; set; }
        public string nomeProduto6aCol { get; set; }
        public string marcaFabricante1aCol { get; set; }
        public string marcaFabricante2aCol { get; set; }
        public string marcaFabricante3aCol { get; set; }
        public string marcaFabricante4aCol { get; set; }
        public string marcaFabricante5aCol { get; set; }
        public string marcaFabricante6aCol { get; set; }
        public string referenciaFabricante1aCol { get; set; }
        public string referenciaFabricante2aCol { get; set; }
        public string referenciaFabricante3aCol { get; set; }
        public string referenciaFabricante4aCol { get; set; }
        public string referenciaFabricante5aCol { get; set; }
        public string referenciaFabricante6aCol { get; set; }
        public decimal precoUnitarioVenda1aCol { get; set; }
        public decimal precoUnitarioVenda2aCol { get; set; }
        public decimal precoUnitarioVenda3aCol { get; set; }
        public decimal precoUnitarioVenda4aCol { get; set; }
        public decimal precoUnitarioVenda5aCol { get; set; }
        public decimal precoUnitarioVenda6aCol { get; set; }
    }
}
