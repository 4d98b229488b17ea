using Titanium;

namespace Cash
{
    /// <summary>
    /// What the financial module reads about the program it runs in.
    /// </summary>
    public static class Constantes
    {
        /// <summary>
        /// True in the programs that carry the Ralritor sales module (Ralritor's PDV and Dalvatec's
        /// program), whose sales the management reports add to the cash flow.
        /// </summary>
        public static bool Ralritor_DalvatecAtivo
        {
            get { return Login.NomeSistema == "Ralritor" || Login.NomeSistema == "Dalvatec"; }
        }
    }
}
