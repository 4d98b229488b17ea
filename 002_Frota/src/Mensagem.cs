namespace Frota
{
    /// <summary>
    /// Texts of the messages that the registers show after an operation, read as
    /// Mensagem.Geral.Excluir.SUCESSO.
    /// </summary>
    public static class Mensagem
    {
        public static class Geral
        {
            public static class Excluir
            {
                public const string SUCESSO = "registro excluído com sucesso.";
            }
        }
    }
}
