/*
 * Frees memory on demand. ColetaLixo forces a full garbage collection and waits for finalizers,
 * then on Windows NT asks the system to trim the process working set.
 */
using System;
using System.Runtime.InteropServices;

namespace Titanium.Utilitarios
{
    public class GerenciadorMemoria
    {
        public static void LimpaLixo()
        {
         
        }

        /// <summary>
        /// Método da API do Windows
        /// </summary>
        /// <param name="process">Identificador do processo</param>
        /// <param name="minimumWorkingSetSize">Tamanho inicial da memória alocada para o processo</param>
        /// <param name="maximumWorkingSetSize">Tamanho máximo de memória alocada para o processo</param>
        [DllImport("KERNEL32.DLL", EntryPoint = "SetProcessWorkingSetSize", CallingConvention = CallingConvention.StdCall)]
        private static extern int SetProcessWorkingSetSize(IntPtr process, int minimumWorkingSetSize, int maximumWorkingSetSize);


        /// <summary>
        /// Libera memória durante a execução do programa
        /// </summary>
        public static void ColetaLixo()
        {
            GC.Collect();
            // Waiting lets pending finalizers finish before the working set is trimmed.
            GC.WaitForPendingFinalizers();

            // Passing -1 for both sizes asks Windows to remove as many pages as it can from the
            // working set.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
        }
    }
}
