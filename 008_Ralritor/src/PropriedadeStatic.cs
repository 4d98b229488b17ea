namespace Ralritor
{
    /// <summary>
    /// Shared accessors of the Ralritor model (the pet-care deletion rules read the database through it).
    /// </summary>
    public static class PropriedadeStatic
    {
        /// <summary>
        /// A new context on the Ralritor database of the current login.
        /// </summary>
        public static RalritorEntidades EntidadeRalritor()
        {
            return new RalritorEntidades(Titanium.Login.ConexaoStringRalritor);
        }
    }
}
