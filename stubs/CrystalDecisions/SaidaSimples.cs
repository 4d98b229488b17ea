// Stand-in for the Crystal Reports renderer: with no .rpt layout, a report is written out plainly, as its name, its
// parameters and the rows of each table that the code handed it (text, CSV for the spreadsheet formats, or a PDF of
// the same text lines), and printed as those text lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions
{
    public static class SaidaSimples
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding(1252);

        public static byte[] Exporta(ReportDocument relatorio, ExportFormatType formato)
        {
            switch (formato)
            {
                case ExportFormatType.PortableDocFormat:
                    return Pdf(Linhas(relatorio, "  "), relatorio.PrintOptions.PaperOrientation == PaperOrientation.Landscape);
                case ExportFormatType.Excel:
                case ExportFormatType.ExcelRecord:
                case ExportFormatType.ExcelWorkbook:
                case ExportFormatType.CharacterSeparatedValues:
                    return Encoding.UTF8.GetBytes(string.Join("\r\n", Linhas(relatorio, ";")) + "\r\n");
                case ExportFormatType.TabSeperatedText:
                    return Encoding.UTF8.GetBytes(string.Join("\r\n", Linhas(relatorio, "\t")) + "\r\n");
                default:
                    return Encoding.UTF8.GetBytes(Texto(relatorio));
            }
        }

        public static string Texto(ReportDocument relatorio)
        {
            return string.Join(Environment.NewLine, Linhas(relatorio, "  ")) + Environment.NewLine;
        }

        /// <summary>The report's name, its parameters (name = values) and, for each table, a header line of column names and one line per row.</summary>
        public static List<string> Linhas(ReportDocument relatorio, string separador)
        {
            var linhas = new List<string> { relatorio.GetType().Name };
            foreach (var campo in relatorio.DataDefinition.ParameterFields)
                linhas.Add(campo.Name + " = " + string.Join(", ", campo.CurrentValues.OfType<ParameterDiscreteValue>().Select(v => Formata(v.Value))));
            foreach (var tabela in relatorio.Database.Tables.Where(t => t.FonteDados != null))
            {
                linhas.Add("");
                linhas.Add(tabela.Name);
                linhas.AddRange(LinhasTabela(tabela.FonteDados, separador));
            }
            return linhas;
        }

        private static IEnumerable<string> LinhasTabela(object fonte, string separador)
        {
            if (fonte is DataView view) fonte = view.ToTable();
            if (fonte is DataTable dataTable)
            {
                var colunas = dataTable.Columns.Cast<DataColumn>().ToList();
                yield return string.Join(separador, colunas.Select(c => c.ColumnName));
                foreach (DataRow linha in dataTable.Rows)
                    yield return string.Join(separador, colunas.Select(c => Formata(linha[c])));
                yield break;
            }

            var itens = fonte is IEnumerable lista && !(fonte is string) ? lista.Cast<object>().ToList() : new List<object> { fonte };
            var tipo = itens.FirstOrDefault(i => i != null)?.GetType();
            if (tipo == null) yield break;
            var propriedades = tipo.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.GetIndexParameters().Length == 0 && Simples(p.PropertyType)).ToList();
            if (propriedades.Count == 0)
            {
                foreach (var item in itens) yield return Formata(item);
                yield break;
            }
            yield return string.Join(separador, propriedades.Select(p => p.Name));
            foreach (var item in itens.Where(i => i != null))
                yield return string.Join(separador, propriedades.Select(p => Formata(Le(p, item))));
        }

        private static object Le(PropertyInfo propriedade, object item)
        {
            try
            {
                return propriedade.GetValue(item, null);
            }
            catch (TargetInvocationException)
            {
                return null;
            }
        }

        private static bool Simples(Type tipo)
        {
            tipo = Nullable.GetUnderlyingType(tipo) ?? tipo;
            return tipo.IsPrimitive || tipo.IsEnum || tipo == typeof(string) || tipo == typeof(decimal) || tipo == typeof(DateTime) || tipo == typeof(TimeSpan) || tipo == typeof(Guid);
        }

        private static string Formata(object valor)
        {
            if (valor == null || valor is DBNull) return "";
            if (valor is byte[]) return "";
            if (valor is IFormattable formatavel) return formatavel.ToString(null, CultureInfo.CurrentCulture);
            return valor.ToString().Replace("\r", " ").Replace("\n", " ");
        }

        /// <summary>A PDF of the text lines in Courier, paged to A4 (portrait or landscape).</summary>
        public static byte[] Pdf(List<string> linhas, bool paisagem)
        {
            int largura = paisagem ? 842 : 595, altura = paisagem ? 595 : 842;
            const int fonte = 8, entrelinha = 10, margem = 36;
            var porPagina = (altura - 2 * margem) / entrelinha;
            var paginas = new List<List<string>>();
            for (var i = 0; i < Math.Max(linhas.Count, 1); i += porPagina)
                paginas.Add(linhas.Skip(i).Take(porPagina).ToList());

            var objetos = new List<byte[]>();
            var kids = string.Join(" ", paginas.Select((p, i) => (4 + 2 * i) + " 0 R"));
            objetos.Add(Latin1.GetBytes("<< /Type /Catalog /Pages 2 0 R >>"));
            objetos.Add(Latin1.GetBytes("<< /Type /Pages /Kids [" + kids + "] /Count " + paginas.Count + " >>"));
            objetos.Add(Latin1.GetBytes("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>"));
            for (var i = 0; i < paginas.Count; i++)
            {
                var conteudo = new StringBuilder("BT /F1 " + fonte + " Tf " + entrelinha + " TL " + margem + " " + (altura - margem) + " Td\n");
                foreach (var linha in paginas[i])
                    conteudo.Append('(').Append(linha.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\t", "    ")).Append(") Tj T*\n");
                conteudo.Append("ET");
                var fluxo = Latin1.GetBytes(conteudo.ToString());
                objetos.Add(Latin1.GetBytes("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + largura + " " + altura + "] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>"));
                objetos.Add(Latin1.GetBytes("<< /Length " + fluxo.Length + " >>\nstream\n").Concat(fluxo).Concat(Latin1.GetBytes("\nendstream")).ToArray());
            }

            using (var saida = new MemoryStream())
            {
                void Escreve(string texto) { var b = Latin1.GetBytes(texto); saida.Write(b, 0, b.Length); }
                Escreve("%PDF-1.4\n");
                var posicoes = new List<long>();
                for (var i = 0; i < objetos.Count; i++)
                {
                    posicoes.Add(saida.Position);
                    Escreve((i + 1) + " 0 obj\n");
                    saida.Write(objetos[i], 0, objetos[i].Length);
                    Escreve("\nendobj\n");
                }
                var xref = saida.Position;
                Escreve("xref\n0 " + (objetos.Count + 1) + "\n0000000000 65535 f \n");
                foreach (var posicao in posicoes) Escreve(posicao.ToString("D10") + " 00000 n \n");
                Escreve("trailer\n<< /Size " + (objetos.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                return saida.ToArray();
            }
        }

        /// <summary>Prints the text lines on PrintOptions.PrinterName (the default printer when empty).</summary>
        public static void Imprime(ReportDocument relatorio, int numeroCopias, bool agrupar, int paginaInicial, int paginaFinal)
        {
            var linhas = Linhas(relatorio, "  ");
            using (var documento = new PrintDocument())
            using (var fonte = new Font(FontFamily.GenericMonospace, 8))
            {
                if (!string.IsNullOrEmpty(relatorio.PrintOptions.PrinterName))
                    documento.PrinterSettings.PrinterName = relatorio.PrintOptions.PrinterName;
                documento.PrinterSettings.Copies = (short)Math.Max(1, numeroCopias);
                documento.PrinterSettings.Collate = agrupar;
                documento.DefaultPageSettings.Landscape = relatorio.PrintOptions.PaperOrientation == PaperOrientation.Landscape;
                documento.DocumentName = relatorio.GetType().Name;
                var proxima = 0;
                var pagina = 1;
                documento.PrintPage += (s, e) =>
                {
                    var altura = fonte.GetHeight(e.Graphics);
                    var porPagina = Math.Max(1, (int)(e.MarginBounds.Height / altura));
                    // Pages before paginaInicial are skipped; printing stops after paginaFinal.
                    while (pagina < paginaInicial && proxima < linhas.Count) { proxima += porPagina; pagina++; }
                    float y = e.MarginBounds.Top;
                    for (var n = 0; n < porPagina && proxima < linhas.Count; n++, proxima++, y += altura)
                        e.Graphics.DrawString(linhas[proxima], fonte, Brushes.Black, e.MarginBounds.Left, y);
                    e.HasMorePages = proxima < linhas.Count && pagina++ < paginaFinal;
                };
                documento.Print();
            }
        }
    }
}
