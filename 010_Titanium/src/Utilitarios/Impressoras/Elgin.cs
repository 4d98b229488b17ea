/*
 * Declares P/Invoke entry points into the native E1_Impressora01.dll for opening, initialising and
 * closing a printer connection, printing text, images and QR codes, feeding and cutting paper, and
 * opening the cash drawer. Each native function returns an int status. A managed wrapper prints
 * text with accents removed.
 */
using System.Runtime.InteropServices;

namespace Titanium.Utilitarios.Impressoras
{
    public class Elgin
    {
        //E1_Impressora01.dll Comandos
        [DllImport("E1_Impressora01.dll")]
        public static extern int AbreConexaoImpressora(int tipo, [In] string modelo, [In]string conexao, int parametro);
        [DllImport("E1_Impressora01.dll")]
        public static extern int InicializaImpressora();
        [DllImport("E1_Impressora01.dll")]
        public static extern int FechaConexaoImpressora();
        [DllImport("E1_Impressora01.dll")]
        public static extern int Corte(int avanco);
        [DllImport("E1_Impressora01.dll")]
        public static extern int AvancaPapel(int linhas);
        [DllImport("E1_Impressora01.dll")]
        public static extern int ImpressaoTexto([In] string dados, int posicao, int stilo, int tamanho);
        [DllImport("E1_Impressora01.dll")]
        public static extern int AbreGavetaElgin();
        [DllImport("E1_Impressora01.dll")]
        public static extern int ImprimeImagem([In] string path);
        [DllImport("E1_Impressora01.dll")]
        public static extern int ImpressaoQRCode([In] string dados, int tamanho, int nivelCorrecao);
        
        /// <summary>
        /// Strips accents through TrataString.RemoveAcentos (second argument "\n") and appends a
        /// newline, so each call ends its own line; the position, style and size arguments pass
        /// through to ImpressaoTexto unchanged.
        /// </summary>
        public static int ImpressaoSemAcentos(string dados, int posicao, int stilo, int tamanho)
        {
            return ImpressaoTexto(TrataString.RemoveAcentos(dados, "\n") + "\n", posicao, stilo, tamanho);
        }
    }
}
