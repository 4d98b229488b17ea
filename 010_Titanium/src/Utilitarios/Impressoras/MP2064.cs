using System.Runtime.InteropServices;

namespace Titanium.Utilitarios.Impressoras
{
    /// <summary>
    /// The Bematech thermal printer library MP2064.DLL (the printer driver, installed with the
    /// printer on Windows; loaded by MP2064DllLoader in a 64-bit process): the functions the printing code calls.
    /// Each returns the library's status code (1 when the command was accepted).
    /// </summary>
    public static class MP2064
    {
        private const string Biblioteca = "MP2064.dll";

        [DllImport(Biblioteca, CharSet = CharSet.Ansi)]
        public static extern int ConfiguraModeloImpressora(int modeloImpressora);

        [DllImport(Biblioteca, CharSet = CharSet.Ansi)]
        public static extern int IniciaPorta(string porta);

        [DllImport(Biblioteca, CharSet = CharSet.Ansi)]
        public static extern int FechaPorta();

        [DllImport(Biblioteca, CharSet = CharSet.Ansi)]
        public static extern int BematechTX(string texto);

        [DllImport(Biblioteca, CharSet = CharSet.Ansi)]
        public static extern int ComandoTX(string comando, int tamanho);

        [DllImport(Biblioteca, CharSet = CharSet.Ansi)]
        public static extern int FormataTX(string texto, int tipoLetra, int italico, int sublinhado, int expandido, int enfatizado);

        [DllImport(Biblioteca, CharSet = CharSet.Ansi)]
        public static extern int AcionaGuilhotina(int modo);

        [DllImport(Biblioteca, CharSet = CharSet.Ansi)]
        public static extern int ConfiguraCodigoBarras(int altura, int largura, int posicaoCaracteres, int fonte, int margem);

        [DllImport(Biblioteca, CharSet = CharSet.Ansi)]
        public static extern int ImprimeBmpEspecial(string arquivo, int xMm, int yMm, int angulo);

        [DllImport(Biblioteca, CharSet = CharSet.Ansi)]
        public static extern int ImprimeCodigoQRCODE(int correcaoErro, int tamanhoModulo, int tipoCodificacao, int versaoQrCode, int modoEncoding, string codigo);
    }

    /// <summary>
    /// The model numbers ConfiguraModeloImpressora takes: the MP 20 and MP 2000 variants and the
    /// MP-2100 are 0, the MP 4000 5, the MP-4200 7 and the MP-2500 8.
    /// </summary>
    public enum ModeloImpressoraMP2064
    {
        MP20CI = 0,
        MP20TH = 0,
        MP2000CI = 0,
        MP2000TH = 0,
        MP2100TH = 0,
        MP4000 = 5,
        MP4200TH = 7,
        MP2500TH = 8
    }
}
