namespace Cash.Utilitarios
{
    /// <summary>
    /// The state of a daily cash session (cash_caixa_diario_controle) as GerenciadorCaixaDiario
    /// reports it: pending until opened, open until closed, then closed.
    /// </summary>
    public static class SiglaStatusCaixaDiario
    {
        public const string PENDENTE = "P";
        public const string ABERTO = "A";
        public const string FECHADO = "F";
    }
}
