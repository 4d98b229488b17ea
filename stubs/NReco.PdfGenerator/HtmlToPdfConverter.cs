// Stand-in for NReco.PdfGenerator's HtmlToPdfConverter, a renderer: GeneratePdf keeps the HTML's text (tags
// dropped, line breaks at <br>, rows and paragraphs) and writes it as the lines of a plain A4 PDF.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace NReco.PdfGenerator
{
    public class HtmlToPdfConverter
    {
        private const int LinhasPorPagina = 60;

        public byte[] GeneratePdf(string htmlContent)
        {
            var texto = Regex.Replace(htmlContent ?? "", @"<(script|style|head)[^>]*>.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            texto = Regex.Replace(texto, @"<(br|/tr|/p|/h\d|/div|/table)[^>]*>", "\n", RegexOptions.IgnoreCase);
            texto = Regex.Replace(texto, @"</td>", "  ", RegexOptions.IgnoreCase);
            texto = WebUtility.HtmlDecode(Regex.Replace(texto, "<[^>]*>", ""));
            var linhas = new List<string>();
            foreach (var linha in texto.Replace("\r", "").Split('\n'))
                if (linha.Trim().Length > 0) linhas.Add(linha.Trim());
            if (linhas.Count == 0) linhas.Add("");

            var paginas = new List<List<string>>();
            for (int i = 0; i < linhas.Count; i += LinhasPorPagina)
                paginas.Add(linhas.GetRange(i, Math.Min(LinhasPorPagina, linhas.Count - i)));

            // Objects: 1 catalog, 2 page tree, 3 font, then a page and its content for each page.
            var objetos = new List<string>();
            var filhos = new StringBuilder();
            for (int p = 0; p < paginas.Count; p++) filhos.Append((4 + 2 * p) + " 0 R ");
            objetos.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objetos.Add("<< /Type /Pages /Kids [" + filhos + "] /Count " + paginas.Count + " >>");
            objetos.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            foreach (var pagina in paginas)
            {
                var conteudo = new StringBuilder("BT /F1 10 Tf 40 800 Td 13 TL\n");
                foreach (var linha in pagina) conteudo.Append("(" + Escapa(linha) + ") '\n");
                conteudo.Append("ET");
                objetos.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objetos.Count + 2) + " 0 R >>");
                objetos.Add("<< /Length " + Latin1.GetByteCount(conteudo.ToString()) + " >>\nstream\n" + conteudo + "\nendstream");
            }

            using (var saida = new MemoryStream())
            {
                var deslocamentos = new List<long>();
                Escreve(saida, "%PDF-1.4\n");
                for (int i = 0; i < objetos.Count; i++)
                {
                    deslocamentos.Add(saida.Position);
                    Escreve(saida, (i + 1) + " 0 obj\n" + objetos[i] + "\nendobj\n");
                }
                var inicioXref = saida.Position;
                var xref = new StringBuilder("xref\n0 " + (objetos.Count + 1) + "\n0000000000 65535 f \n");
                foreach (var d in deslocamentos) xref.Append(d.ToString("0000000000") + " 00000 n \n");
                xref.Append("trailer\n<< /Size " + (objetos.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + inicioXref + "\n%%EOF\n");
                Escreve(saida, xref.ToString());
                return saida.ToArray();
            }
        }

        private static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");

        private static string Escapa(string linha)
        {
            return linha.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
        }

        private static void Escreve(Stream saida, string texto)
        {
            var bytes = Latin1.GetBytes(texto);
            saida.Write(bytes, 0, bytes.Length);
        }
    }
}
