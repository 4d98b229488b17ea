namespace Titanium.Utilitarios
{
    /// <summary>
    /// Reads the nullable flags of the entities and of the check boxes: only true is true.
    /// </summary>
    public static class TrataBooleano
    {
        public static bool EhVerdadeiro(this bool? valor)
        {
            return valor == true;
        }
    }
}
