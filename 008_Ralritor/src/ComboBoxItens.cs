namespace Ralritor
{
    /// <summary>
    /// Codes of the situations that the lists and their combo boxes compare with (romaneio, pre-sale, sale).
    /// </summary>
    public static class ComboBoxItens
    {
        public static class SituacaoRomaneios
        {
            public const string Aberto = "A";
            public const string Fechado = "F";
        }

        public static class SituacaoPreVenda
        {
            public const string Finalizado = "F";
        }

        public static class SituacaoVenda
        {
            public const string Finalizado = "F";
        }
    }
}
