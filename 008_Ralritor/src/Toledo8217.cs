using System.Runtime.InteropServices;

namespace Balancas
{
    /// <summary>
    /// The Toledo 8217 checkout scale, through its driver P05.dll (on this machine the stand-in in
    /// stubs/P05): the PDV opens the port, asks for the weight, which the driver writes to a file in
    /// the given folder, and closes the port. Declared as 005_LeitorBalancaX86 declares them.
    /// </summary>
    public static class Toledo8217
    {
        [DllImport("P05.dll")]
        public static extern int AbrePorta(int porta, int rate, int databit, int Paridade);

        [DllImport("P05.dll")]
        public static extern int FechaPorta(int porta);

        [DllImport("P05.dll")]
        public static extern int PegaPeso(int opcaoEscrita, string peso, string localArquivo);
    }
}
