namespace Cash
{
    /// <summary>
    /// Payroll events that the code posts by number. Dados seeds events 1 to 14 (11 left free);
    /// the sales commission that receivables post for a contract's employee is the next one.
    /// </summary>
    public enum Eventos : short
    {
        COMISSAO_SOBRE_VENDAS = 15
    }
}
