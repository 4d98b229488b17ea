namespace Cash.Movimento.Contabilidade.ListaPlanoDeContasCentralizado
{
    /// <summary>
    /// O servidor de banco de dados em que a lista consulta o plano de contas centralizado.
    /// </summary>
    public enum TipoBancoDeDados
    {
        MySql
    }
}
