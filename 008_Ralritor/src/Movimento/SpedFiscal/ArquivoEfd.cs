using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Ralritor.Movimento.SpedFiscal
{
    /// <summary>
    /// The lines of an EFD file (ICMS/IPI or Contribuições), as GeradorEfdIcmsIpi and
    /// GeradorEfdContribuicoes write them: each line is |REG|field|...|, values in the layout's
    /// form (dates ddMMyyyy, numbers with a decimal comma and no thousands separator), each block
    /// closed by its X990 line with the block's count, and block 9 counting every register.
    /// </summary>
    public class ArquivoEfd
    {
        private readonly List<string> linhas = new List<string>();
        private readonly Dictionary<string, int> totalPorRegistro = new Dictionary<string, int>();
        private int inicioBloco;

        public IList<string> Linhas { get { return linhas.AsReadOnly(); } }

        /// <summary>
        /// Adds one line of the register named by its first field. A decimal takes two places, or
        /// the places given as a (valor, casas) pair; a null value is an empty field; a '|' in a
        /// text would split the field and is dropped.
        /// </summary>
        public string Adiciona(string registro, params object[] campos)
        {
            if (string.IsNullOrEmpty(registro) || registro.Length != 4)
                throw new ArgumentException("Registro do Sped deve ter 4 caracteres: " + registro);
            if (linhas.Count == 0 && registro != "0000")
                throw new InvalidOperationException("O arquivo do Sped começa pelo registro 0000.");

            var linha = "|" + registro + "|" + string.Join("|", campos.Select(Formata)) + "|";
            linhas.Add(linha);
            int total;
            totalPorRegistro.TryGetValue(registro, out total);
            totalPorRegistro[registro] = total + 1;
            return linha;
        }

        /// <summary>
        /// Opens block X with its X001 line (indicador 0 with data, 1 without) and closes it with
        /// X990, which counts the block's lines, X001 and X990 included (block 0 counts 0000 too).
        /// </summary>
        public void AbreBloco(string bloco, bool comDados)
        {
            inicioBloco = linhas.Count;
            Adiciona(bloco + "001", comDados ? "0" : "1");
        }

        public void FechaBloco(string bloco)
        {
            if (!linhas[inicioBloco].StartsWith("|" + bloco + "001|"))
                throw new InvalidOperationException("O bloco " + bloco + " não foi aberto.");
            Adiciona(bloco + "990", linhas.Count - (bloco == "0" ? 0 : inicioBloco) + 1);
        }

        /// <summary>
        /// Block 9: 9001, one 9900 per register (9900, 9990 and 9999 included), 9990 with the
        /// block's lines and 9999 with every line of the file.
        /// </summary>
        public void Encerra()
        {
            AbreBloco("9", true);
            var registros = totalPorRegistro.Keys.Concat(new[] { "9900", "9990", "9999" }).Distinct().OrderBy(r => r, StringComparer.Ordinal).ToList();
            foreach (var registro in registros)
            {
                int total;
                totalPorRegistro.TryGetValue(registro, out total);
                if (registro == "9900") total = registros.Count;
                if (registro == "9990" || registro == "9999") total = 1;
                Adiciona("9900", registro, total);
            }
            Adiciona("9990", linhas.Count - inicioBloco + 2);
            Adiciona("9999", linhas.Count + 1);
        }

        public void Grava(string arquivo)
        {
            File.WriteAllLines(arquivo, linhas, Encoding.GetEncoding("ISO-8859-1"));
        }

        public static string Formata(object valor)
        {
            if (valor == null) return "";
            if (valor is DateTime) return ((DateTime)valor).ToString("ddMMyyyy");
            if (valor is decimal) return ((decimal)valor).ToString("0.00", CultureInfo.InvariantCulture).Replace('.', ',');
            if (valor is Tuple<decimal, int>)
            {
                var par = (Tuple<decimal, int>)valor;
                return par.Item1.ToString("0." + new string('0', par.Item2), CultureInfo.InvariantCulture).Replace('.', ',');
            }
            return Convert.ToString(valor, CultureInfo.InvariantCulture).Replace("|", "").Trim();
        }
    }
}
