using System;
using System.Runtime.InteropServices;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// Sends text as it is (printer commands included) to a printer installed in Windows,
    /// through the spooler, with no driver formatting.
    /// </summary>
    public static class RawPrinterHelper
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class DocInfo
        {
            [MarshalAs(UnmanagedType.LPStr)] public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)] public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)] public string pDataType;
        }

        [DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);

        [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In, MarshalAs(UnmanagedType.LPStruct)] DocInfo di);

        [DllImport("winspool.Drv", EntryPoint = "EndDocPrinter", SetLastError = true)]
        private static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", SetLastError = true)]
        private static extern bool StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", SetLastError = true)]
        private static extern bool EndPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "WritePrinter", SetLastError = true)]
        private static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, int dwCount, out int dwWritten);

        public static bool SendStringToPrinter(string nomeImpressora, string texto)
        {
            var tamanho = texto.Length;
            // The text goes out as single-byte ANSI characters, as the printers' commands expect.
            var bytes = Marshal.StringToCoTaskMemAnsi(texto);
            try
            {
                return SendBytesToPrinter(nomeImpressora, bytes, tamanho);
            }
            finally
            {
                Marshal.FreeCoTaskMem(bytes);
            }
        }

        private static bool SendBytesToPrinter(string nomeImpressora, IntPtr bytes, int tamanho)
        {
            IntPtr impressora;
            var enviado = false;
            if (!OpenPrinter(nomeImpressora.Normalize(), out impressora, IntPtr.Zero)) return false;
            var documento = new DocInfo { pDocName = "Titanium", pDataType = "RAW" };
            if (StartDocPrinter(impressora, 1, documento))
            {
                if (StartPagePrinter(impressora))
                {
                    int escritos;
                    enviado = WritePrinter(impressora, bytes, tamanho, out escritos);
                    EndPagePrinter(impressora);
                }
                EndDocPrinter(impressora);
            }
            ClosePrinter(impressora);
            return enviado;
        }
    }
}
