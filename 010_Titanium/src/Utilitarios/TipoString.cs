namespace Titanium.Utilitarios
{
    /// <summary>
    /// Characters the text treatments (TrataString.RemoveAcentos) are told to keep.
    /// </summary>
    public static class TipoString
    {
        public const string SPACE = " ";
    }
}
