/*
 * Loads two native printer libraries into the process with kernel32 LoadLibrary: SiUSBXp.dll from
 * Utilitarios\Impressoras under the current directory, then MP2064.DLL from C:\WINDOWS\SYSTEM32,
 * after a red alert if that second file is absent.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Titanium.Utilitarios.Impressoras
{
    public static class MP2064DllLoader
    {
        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern IntPtr LoadLibrary(string libraryName);

        public static void LoadDll()
        {
            string MP2064Path = Path.Combine(@"C:\", @"WINDOWS", @"SYSTEM32");
            // The folder comes from the current working directory, so it moves if the process
            // starts elsewhere.
            string dllPath = Path.Combine(Directory.GetCurrentDirectory(), "Utilitarios", "Impressoras");
            // The check only warns the user; both load calls still run afterwards.
            if (!File.Exists(Path.Combine(MP2064Path, "MP2064.DLL")))
            {
                Controles.MensagemAlerta.Exibe($"Não foi localizado o arquivo {MP2064Path}\\MP2064.DLL", Controles.CorFundo.VERMELHO);
            }

            LoadLibrary(Path.Combine(dllPath, "SiUSBXp.dll"));
            LoadLibrary(Path.Combine(MP2064Path, "MP2064.DLL"));
        }
    }
}
