namespace Ralritor.Movimento.Estoque.FichaIndividualEstoqueProduto
{
    /// <summary>
    /// Positions of the columns of the physical stock card (ListaFichaEstoqueProdutos), in the order the list adds them.
    /// </summary>
    public enum ColunasGridFichaIndividualEstoqueProduto
    {
        CustoMedio = 6,
        EstoqueBalcao = 7,
        EstoqueDeposito = 8,
        EstoqueTotal = 9,
        CustoEstoque = 10
    }
}
