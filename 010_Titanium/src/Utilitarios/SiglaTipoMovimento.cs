namespace Titanium.Utilitarios
{
    /// <summary>
    /// The codes of a cash movement's direction (tipo_movimento): E for an entry, S for an exit.
    /// </summary>
    public static class SiglaTipoMovimento
    {
        public const string ENTRADA = "E";
        public const string SAIDA = "S";
    }
}
