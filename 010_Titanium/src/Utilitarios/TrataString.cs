/*
 * Extension and helper methods that clean, check and format text: date checks, truncation, digit
 * and hex extraction, accent stripping, Brazilian document and phone masks, case conversion,
 * fiscal decimal display, EAN check digits and a word-pair similarity score. All state is the
 * Sem_Acentos lookup table, built once by TiraAcentos when the class initializes and read by
 * RemoveAcentos. FormataTelefone reuses RemoveNaoNumeros and Trunca, and ComparaSemelhanca builds
 * on WordLetterPairs, which uses LetterPairs. The methods keep no other state, so they can be
 * called in any order.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Titanium.Utilitarios
{
    public static class TrataString
    {
        public static bool EhDataValida(this string value, bool aceitaVazio = false, bool aceitaDataFutura = true)
        {
            // Only this exact mask literal counts as empty; null, "" or spaces still go to
            // TryParse and fail.
            if (aceitaVazio && value == "__/__/____")
                return true;

            // TryParse uses the current culture, so the same text can pass or fail depending on
            // the machine's date format.
            if (DateTime.TryParse(value, out DateTime dtx))
            {
                // DateTime.Today is midnight, so a value for today with a time after midnight
                // counts as future and is rejected.
                if (!aceitaDataFutura && dtx > DateTime.Today)
                    return false;

                return true;
            }

            return false;
        }

        public static string Trunca(this string value, int maxChars)
        {
            // Null and empty inputs are returned as they are. maxChars must not be negative, or
            // Substring throws. Example: "Titanium".Trunca(3) gives "Tit".
            return string.IsNullOrEmpty(value) || value.Length <= maxChars ? value : value.Substring(0, maxChars);
        }

        /// <summary>
        /// Built once during static initialization. RemoveAcentos indexes it directly by character
        /// code, so it must cover codes 0 to 254.
        /// </summary>
        private static readonly char[] Sem_Acentos = TiraAcentos();

        public static string Chr(int CharCode)
        {
            if (CharCode > 255)
                throw new ArgumentOutOfRangeException("CharCode", CharCode, "CharCode must be between 0 and 255.");

            // Values above 255 are rejected. The single byte is decoded with Encoding.Default, so
            // the character returned depends on that encoding.
            return Encoding.Default.GetString(new[] { (byte)CharCode });
        }

        /// <summary>
        /// Remove tudo que não é número da string - Arquivo XLS
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string RemoveNaoNumeros(this string input)
        {
            if (string.IsNullOrEmpty(input))
                return "";

            // Input is trimmed first, but inner characters are filtered one by one, so "(65)
            // 3321-1234" gives "6533211234".
            input = input.Trim();

            var res = "";
            var i = 0;

            foreach (var c in input)
            {
                if (char.IsDigit(c))
                    res = res + input.Substring(i, 1);
                i += 1;
            }

            return res;
        }

        public static string ParaHexa(this string input)
        {
            if (string.IsNullOrEmpty(input))
                return "";

            var array = input.ToCharArray();
            var hex = "";
            foreach (var item in array)
            {
                // Each character becomes its code in uppercase hex with no padding or separator,
                // so "AB" gives "4142" and codes below 16 add only one digit.
                var h = Convert.ToInt32(item);
                var hr = string.Format("{0:X}", h);
                hex = hex + hr;
            }

            return hex;
        }

        /// <summary>
        /// Retira os acentos da string passada e troca caracteres X00 por espaco - Arquivo XLS
        /// </summary>
        public static string RemoveAcentos(this string input, string caracterExcecao = null)
        {
            if (string.IsNullOrEmpty(input))
                return "";

            input = input.Trim();

            // FormD splits accented letters into a base letter plus combining marks, the loop
            // drops the marks, and FormC recombines what is left. For example, "Ação" becomes
            // "Acao" before the table pass.
            var normalizedString = input.Normalize(NormalizationForm.FormD);
            var n = normalizedString.Length;
            var res = new StringBuilder();
            for (var i = 0; i < n; i++)
            {
                var uc = CharUnicodeInfo.GetUnicodeCategory(normalizedString[i]);
                if (uc != UnicodeCategory.NonSpacingMark)
                {
                    res.Append(normalizedString[i]);
                }
            }

            input = res.ToString().Normalize(NormalizationForm.FormC).Trim();

            // The text can become empty here if it held only combining marks and spaces.
            if (string.IsNullOrEmpty(input))
                return input;

            // Null characters are removed outright, not turned into spaces.
            input = input.Replace("\0", "");
            // With any other non-empty exception character, each newline becomes two spaces. With
            // "\n" as the exception, newlines survive to the loop below. With no exception, they
            // reach the loop and become spaces there, because their code is below 36.
            if (!string.IsNullOrEmpty(caracterExcecao) && caracterExcecao != "\n")
                input = input.Replace("\n", "  ").Trim();

            var resTemp = new StringBuilder();

            for (var i = 0; i < input.Length; i++)
            {
                // Codes below 36 and code 39 become a space, codes 127 to 160 are dropped, and
                // codes up to 254 go through the Sem_Acentos table. For example, "A&B?" becomes
                // "AeB" plus a trailing space, which the final Trim removes.
                var ascN = Convert.ToInt32(input[i]);

                if (!string.IsNullOrEmpty(caracterExcecao) && caracterExcecao == "\n" && ascN == 10)
                    resTemp.Append('\n');
                else if (ascN < 36 || ascN == 39)
                    resTemp.Append(' ');
                else if (ascN > 126 && ascN < 161)
                    resTemp.Append("");
                else if (ascN < 255)
                    resTemp.Append(Sem_Acentos[input[i]]);
                else if (ascN > 254)
                {
                    // Codes of 255 and above are checked against short literal sets, each mapped
                    // to one fixed letter. Anything not found becomes a space.
                    if ("‡€".Contains(input[i].ToString())) resTemp.Append('C');
                    else
                    if ("ã".Contains(input[i].ToString())) resTemp.Append('A');
                    else
                    if ("�".Contains(input[i].ToString())) resTemp.Append('a');
                    else
                    if ("å".Contains(input[i].ToString())) resTemp.Append('O');
                    else
                    if ("ø¢".Contains(input[i].ToString())) resTemp.Append('o');
                    else
                        resTemp.Append(' ');
                }
            }

            // The final Trim removes spaces that the mapping produced at either end.
            return resTemp.ToString().Trim();
        }

        /// <summary>
        /// Troca caracteres X00 por espaco - Arquivo XLS
        /// </summary>
        private static char[] TiraAcentos()
        {
            // Starts as an identity table, so any code not overwritten below passes through
            // RemoveAcentos unchanged. Later assignments override earlier ones for the same index.
            var charList = new char[256];
            for (var i = 0; i < 256; i++)
                charList[i] = (char)i;

            charList[225] = charList[224] = charList[227] = charList[226] = charList[228] = 'a'; // 97
            charList[193] = charList[192] = charList[195] = charList[194] = charList[196] = 'A'; // 65

            charList[233] = charList[232] = charList[234] = charList[235] = charList[38] = 'e'; // 101
            charList[201] = charList[200] = charList[202] = charList[203] = 'E'; // 69

            charList[237] = charList[236] = charList[238] = charList[239] = 'i'; // 105
            charList[205] = charList[204] = charList[206] = charList[207] = 'I'; // 73

            charList[243] = charList[242] = charList[244] = charList[245] = charList[246] = 'o'; // 111
            charList[211] = charList[210] = charList[212] = charList[213] = charList[214] = 'O'; // 79

            charList[250] = charList[249] = charList[251] = charList[252] = 'u'; // 117
            charList[218] = charList[217] = charList[219] = charList[220] = 'U'; // 85

            charList[231] = 'c'; // 99
            charList[199] = 'C'; // 67

            charList[241] = 'n'; // 110
            charList[209] = 'N'; // 78

            charList[255] = charList[253] = 'y'; // 121
            charList[221] = 'Y'; // 89

            // The entries from here on map some symbols to letters or digits and blank a set of
            // ASCII punctuation marks to spaces.
            charList[38] = 'e';   // &
            charList[186] = charList[176] = charList[248] = 'o'; // º,°,ø
            charList[170] = charList[166] = 'a';   // ª,¦
            charList[185] = '2';
            charList[178] = '2';
            charList[179] = '3';

            charList[62] = ' ';     // >
            charList[60] = ' ';     // <
            charList[124] = ' ';    // |
            charList[93] = ' ';     // ]
            charList[91] = ' ';     // [
            charList[95] = ' ';     // _
            charList[39] = ' ';     // '
            charList[180] = ' ';    // ´
            charList[96] = ' ';     // `
            charList[126] = ' ';    // ~
            charList[94] = ' ';     // ^
            charList[63] = ' ';     // ?
            charList[167] = ' ';    // §
            charList[163] = ' ';    // £
            charList[162] = ' ';    // ¢
            return charList;
        }

        /// <summary>
        /// Adiciona espaços em strings formatadas em Pascal Case, Camel Case, Title Case etc.
        /// Exemplo: "HelloUsers".AddSpaces() para "Hello Users"
        /// </summary>
        /// <param name="text">String a ser formatada</param>
        /// <param name="preserveAcronyms">Caso true, manterá siglas maisculas contidas juntas na string, Ex: HelloUSER -> Hello USER</param>
        /// <returns></returns>
        public static string AdicionaEspacos(this string text, bool preserveAcronyms = true)
        {
            // Null and empty both return string.Empty.
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            var newText = new StringBuilder(text.Length * 2);
            newText.Append(text[0]);
            for (int i = 1; i < text.Length; i++)
            {
                // A space goes before an uppercase letter that follows a non-space lowercase
                // character. With preserveAcronyms, a space also goes before the last capital of a
                // run when a lowercase letter follows it. Example: "HelloUSERName" gives "Hello
                // USER Name". With preserveAcronyms false it gives "HelloUSERName" split only as
                // "Hello USERName".
                if (char.IsUpper(text[i]))
                    if ((text[i - 1] != ' ' && !char.IsUpper(text[i - 1])) ||
                        (preserveAcronyms && char.IsUpper(text[i - 1]) &&
                         i < text.Length - 1 && !char.IsUpper(text[i + 1])))
                        newText.Append(' ');
                newText.Append(text[i]);
            }
            return newText.ToString();
        }

        public static string FormataCnpj(this string input, bool validar = false)
        {
            // ReSharper disable once InvertIf
            if (!validar && string.IsNullOrEmpty(input))
                return "";

            // A length other than 14 after trimming comes back trimmed but unmasked, and is not
            // validated even when validar is true.
            input = input.Trim();

            if (input.Count() != 14)
                return input;

            if (validar)
            {
                var vldCnpj = new ValidaCNPJ();
                // ValidaCNPJ is a WPF ValidationRule. Any result other than ValidResult becomes a
                // FormatException.
                var isCnpj = vldCnpj.Validate(input, CultureInfo.CurrentCulture);
                if (isCnpj != ValidationResult.ValidResult)
                    throw new FormatException("CNPJ Inválido.");
            }

            // Example: "12345678000195" gives "12.345.678/0001-95".
            return
                input.Substring(0, 2) + "." +
                input.Substring(2, 3) + "." +
                input.Substring(5, 3) + "/" +
                input.Substring(8, 4) + "-" +
                input.Substring(12, 2);

        }

        public static string FormataChaveDeAcesso(this string input)
        {
            // Inputs shorter than 44 characters come back unchanged. Longer ones keep only the
            // first 44 characters, in eleven groups of four. The length check uses the trimmed
            // text, so surrounding spaces do not count toward the 44.
            if (string.IsNullOrEmpty(input) || input.Trim().Length < 44)
                return input;

            input = input.Trim();

            return
                input.Substring(0, 4) + "." +
                input.Substring(4, 4) + "." +
                input.Substring(8, 4) + "." +
                input.Substring(12, 4) + "." +
                input.Substring(16, 4) + "." +
                input.Substring(20, 4) + "." +
                input.Substring(24, 4) + "." +
                input.Substring(28, 4) + "." +
                input.Substring(32, 4) + "." +
                input.Substring(36, 4) + "." +
                input.Substring(40, 4);
        }

        public static string FormataCpf(this string input, bool validar = false)
        {
            if (!validar && string.IsNullOrEmpty(input))
                return "";

            input = input.Trim();
            input = input.Trim();

            // A length other than 11 comes back trimmed and unmasked, and skips validation.
            if (input.Count() != 11)
                return input;

            if (validar)
            {
                var vldCpf = new ValidaCPF();
                var isCpf = vldCpf.Validate(input, CultureInfo.CurrentCulture);
                if (isCpf != ValidationResult.ValidResult)
                    throw new FormatException("CPF Inválido.");
            }

            // Example: "12345678901" gives "123.456.789-01".
            return
                input.Substring(0, 3) + "." +
                input.Substring(3, 3) + "." +
                input.Substring(6, 3) + "-" +
                input.Substring(9, 2);
        }

        public static string FormataCnae(this string input)
        {
            if (string.IsNullOrEmpty(input))
                return "";

            // Shorter codes are left-padded with zeros, and characters past the seventh are
            // dropped. Example: "123456" becomes "0123456", then "0123-4/56".
            input = input.Trim().PadLeft(7, '0');

            return
                input.Substring(0, 4) + "-" +
                input.Substring(4, 1) + "/" +
                input.Substring(5, 2);
        }

        public static string FormataCep(this string input)
        {
            if (string.IsNullOrEmpty(input))
                return "";

            input = input.Trim();

            // This needs at least 2 characters, or Substring throws. Parts are added only when
            // enough length exists. A 4-character input keeps its last two characters after the dot.
            var res = input.Substring(0, 2) + ".";
            // Example: "12345678" gives "12.345-678". "123456" gives "12.345-", because the last
            // part needs more than seven characters.
            if (input.Length > 3)
                res = res + input.Substring(2, Math.Min(3, input.Length - 2)) + "-";
            if (input.Length > 7)
                res = res + input.Substring(5, 3);

            return res;
        }

        public static string FormataPlacaVeiculo(this string input)
        {
            if (string.IsNullOrEmpty(input))
                return "";

            input = input.Trim();

            // The trimmed input needs at least three characters, or Substring throws. Example:
            // "ABC1234" gives "ABC-1234", and "ABC" gives "ABC-".
            var res = input.Substring(0, 3) + "-";
            if (input.Length > 3)
                res = res + input.Substring(3, input.Length - 3);
            return res;
        }

        public static string FormataTelefone(this string input)
        {
            if (string.IsNullOrEmpty(input))
                return "";

            string res = input;

            // Digits are extracted, leading zeros removed, and the rest capped at 11. Example:
            // "065 3321-1234" gives "6533211234" (ten digits), which formats as "(65)3321-1234".
            var numeros = RemoveNaoNumeros(input);
            while (numeros.StartsWith("0"))
                numeros = numeros.Remove(0, 1);

            numeros = Trunca(numeros, 11);

            // When fewer than 8 digits remain, the original untouched input is returned, not the
            // digits.
            if (numeros.Length < 8)
                return input;

            // Eight digits give "1234-5678". None of the branches below match length 8, so this
            // result stands.
            if (numeros.Length == 8)
                res = numeros.Substring(0, 4) + "-" + numeros.Substring(4, 4);

            // Nine digits format only when they start with 9, as "91234-5678". Other nine-digit
            // values keep the original input. Eleven digits use a five-digit block when the third
            // digit is 9.
            if (numeros.Length == 9 && numeros.Substring(0, 1) == "9")
                res = numeros.Substring(0, 5) + "-" + numeros.Substring(5, 4);
            else
                if (numeros.Length == 10)
                res = "(" + numeros.Substring(0, 2) + ")" + numeros.Substring(2, 4) + "-" + numeros.Substring(6, 4);
            else
                if (numeros.Length == 11 && numeros.Substring(2, 1) == "9")
                res = "(" + numeros.Substring(0, 2) + ")" + numeros.Substring(2, 5) + "-" + numeros.Substring(7, 4);
            else
                if (numeros.Length == 11)
                res = "(" + numeros.Substring(0, 2) + ")" + numeros.Substring(2, 4) + "-" + numeros.Substring(6, 4);

            return res;
        }

        public static string FormataIeMt(this string input, bool validar = false)
        {
            if (string.IsNullOrEmpty(input))
                return "";

            // Dots, commas, hyphens and spaces are stripped before the length decides the mask.
            input = input.Replace(".", "").Replace(",", "").Replace("-", "").Replace(" ", "").Trim();

            if (validar)
            {
                throw new FormatException("IE-MT Inválida.");
            }

            // Nine digits: "131234567" gives "13.123.456-7". Ten digits: "1312345678" gives
            // "131.234.567-8". Any other length returns the stripped text.
            return
                input.Length == 9 ?
                    string.Concat(input.Substring(0, 2), ".", input.Substring(2, 3), ".", input.Substring(5, 3), "-", input.Substring(8, 1)) :
                    input.Length == 10 ?
                    string.Concat(input.Substring(0, 3), ".", input.Substring(3, 3), ".", input.Substring(6, 3), "-", input.Substring(9, 1)) :
                     input;
        }
        /// <summary>
        /// Passar Case -> TrataString.ConverterCaixa("c# - Campos_Sao_Divertidos!", TrataString.Caixa.PascalCase);
        /// </summary>
        /// <param name="phrase"></param>
        /// <param name="cases"></param>
        /// <returns></returns>
        public static string ConverterCaixa(string phrase, Caixa cases)
        {
            // Only space, hyphen and dot separate words. Underscores and other symbols stay inside
            // a word, and consecutive separators produce empty pieces that add nothing.
            var splittedPhrase = phrase.Split(new char[] { ' ', '-', '.' });
            var sb = new StringBuilder();

            // For CamelCase, the first piece is lowercased whole and then emptied, so the loop
            // below does not capitalize it again.
            if (cases == Caixa.CamelCase)
            {
                sb.Append(splittedPhrase[0].ToLower());
                splittedPhrase[0] = string.Empty;
            }
            else if (cases == Caixa.PascalCase)
                sb = new StringBuilder();
            foreach (String s in splittedPhrase)
            {
                char[] splittedPhraseCharArray = s.ToCharArray();
                if (splittedPhraseCharArray.Length > 0)
                {
                    // Only the first character of each piece is uppercased. The rest keep their
                    // case. Example: "c# - Campos_Sao_Divertidos!" in PascalCase gives
                    // "C#Campos_Sao_Divertidos!".
                    splittedPhraseCharArray[0] = ((new String(splittedPhraseCharArray[0], 1)).ToUpper().ToCharArray())[0];
                }
                sb.Append(new String(splittedPhraseCharArray));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Formata o número de acordo com regras fiscais:
        /// Se a casa decimal for diferente de "0"
        /// O número suprimido será exibido
        /// Utilizar 0 nas casas complementares para exibir zero.
        /// Exemplo:
        /// decimal a = 10,55m;
        /// decimal b = 12.0001m;
        /// decimal c = 8m;
        /// string val1 = a.FormataDecimais();       => "10,55"
        /// string val2 = b.FormataDecimais();       => "12,0001"
        /// string val3 = c.FormataDecimais();       => "8"
        /// string val4 = c.FormataDecimais(9,2);    => "8,00"
        /// string val5 = c.FormataDecimais(3,2);    => "8,000"
        /// </summary>
        /// <param name="valor">Número a ser exibido</param>
        /// <param name="casasMax">Casas máximas a serem exibidas - 0 a 99. Valor 9 - Casas não especificadas serão preenchidas com "0"</param>
        /// <param name="casasMin">Casas mínimas a serem exibidas - 0 a  9. Utilizar "9" em casasMax</param>
        /// <returns>String</returns>
        public static string FormataDecimais(this decimal valor, int casasMax = 9, int casasMin = 9)
        {
            // The custom patterns take their group and decimal separators from the current
            // culture, and they round to the shown number of places.
            string val = string.Format("{0:###,###,###,##0}", valor);

            // casasMax 0 always gives a whole number, whatever casasMin is.
            if (casasMax == 0)
                return val;

            // Above 9, the standard "n" format shows exactly casasMax places. With the default 9,
            // the chain below shows the fewest places, up to seven, that keep the value unchanged.
            // Example: 12.0001 differs from Math.Round(12.0001, 3), so four places give "12,0001".
            // A casasMax from 1 to 7 forces that many places.
            if (casasMax > 9)
            {
                val = string.Format("{0:n" + casasMax + "}", valor);
            }
            else if ((valor - Math.Round(valor, 6) != 0 && casasMax == 9) || casasMax == 7)
                val = string.Format("{0:###,###,###,##0.0000000}", valor);
            else
            if ((valor - Math.Round(valor, 5) != 0 && casasMax == 9) || casasMax == 6)
                val = string.Format("{0:###,###,###,##0.000000}", valor);
            else
            if ((valor - Math.Round(valor, 4) != 0 && casasMax == 9) || casasMax == 5)
                val = string.Format("{0:###,###,###,##0.00000}", valor);
            else
            if ((valor - Math.Round(valor, 3) != 0 && casasMax == 9) || casasMax == 4)
                val = string.Format("{0:###,###,###,##0.0000}", valor);
            else
            if ((valor - Math.Round(valor, 2) != 0 && casasMax == 9) || casasMax == 3)
                val = string.Format("{0:###,###,###,##0.000}", valor);
            else
            if ((valor - Math.Round(valor, 1) != 0 && casasMax == 9) || casasMax == 2)
                val = string.Format("{0:###,###,###,##0.00}", valor);
            else
            if ((valor - Math.Round(valor, 0) != 0 && casasMax == 9) || casasMax == 1)
            {
                // One place is shown, or two when casasMin is 2. Example: 8m with casasMax 1 and
                // casasMin 2 gives "8,00".
                val = string.Format("{0:###,###,###,##0.0}", valor);
                if (casasMin == 2) val = string.Format("{0:###,###,###,##0.00}", valor);
            }
            else
            if ((valor - Math.Round(valor, 0) == 0 && casasMax == 9))
            {
                // Whole values with casasMax 9 show no decimals unless casasMin asks for one or
                // two. Example: 8m.FormataDecimais(9, 2) gives "8,00".
                val = string.Format("{0:###,###,###,##0}", valor);
                if (casasMin == 2) val = string.Format("{0:###,###,###,##0.00}", valor);
                else
                if (casasMin == 1) val = string.Format("{0:###,###,###,##0.0}", valor);
            }
            else
            {
                // Reached only for casasMax values outside 0 to 9 that were not handled above,
                // such as 8 or a negative number. Here casasMin alone sets the places, and a
                // casasMin outside 0 to 7 keeps the whole-number text from the start.
                if (casasMin == 7)
                    val = string.Format("{0:###,###,###,##0.0000000}", valor);
                else
                if (casasMin == 6)
                    val = string.Format("{0:###,###,###,##0.000000}", valor);
                else
                if (casasMin == 5)
                    val = string.Format("{0:###,###,###,##0.00000}", valor);
                else
                if (casasMin == 4)
                    val = string.Format("{0:###,###,###,##0.0000}", valor);
                else
                if (casasMin == 3)
                    val = string.Format("{0:###,###,###,##0.000}", valor);
                else
                if (casasMin == 2)
                    val = string.Format("{0:###,###,###,##0.00}", valor);
                else
                if (casasMin == 1)
                    val = string.Format("{0:###,###,###,##0.0}", valor);
                else
                if (casasMin == 0)
                    val = string.Format("{0:###,###,###,##0}", valor);
            }
            return val;
        }

        /// <summary>
        /// Retorna True se o código passado for um EAN válido
        /// </summary>
        /// <param name="codigoBarras"></param>
        /// <returns></returns>
        public static bool VerificaDigitoEan(this string codigoBarras)
        {
            if (string.IsNullOrEmpty(codigoBarras))
                return false;

            var codativo = codigoBarras;
            // Length is counted on the raw string, so only 8, 12 or 13 characters are checked, and
            // surrounding spaces count.
            bool ok =
                codativo.Count() == 8 ||
                codativo.Count() == 12 ||
                codativo.Count() == 13;

            var retorno = false;

            if (ok)
            {
                // Left-padding with zeros puts 8- and 12-digit codes on the same 13-digit layout,
                // so the check digit is always at index 12. A non-digit character makes the method
                // return false.
                var descarte = codativo.PadLeft(13, '0');
                var somatoria = 0;

                for (var i = 1; i < 13; i++)
                {
                    int digito;
                    if (!int.TryParse(descarte.Substring(i - 1, 1), out digito))
                        return false;
                    // The first twelve padded digits are weighted 1, 3, 1, 3 and so on, weight 3
                    // on even positions.
                    var somatoriatemp = digito * (i == 1 ? 1 : i % 2 == 0 ? 3 : 1);
                    somatoria = somatoria + somatoriatemp;
                }

                // Padding to five characters makes index 4 the last digit of the sum. The sum is
                // at most 216, so it always fits.
                var somatoriatxt = somatoria.ToString().PadLeft(5, '0');
                var finaltemp = 10 - int.Parse(somatoriatxt.Substring(4, 1));
                if (finaltemp == 10)
                    finaltemp = 0;

                // Example: "4006381333931" gives a weighted sum of 89. Its last digit is 9, and 10
                // - 9 = 1 matches the final digit, so the method returns true.
                retorno = finaltemp.ToString() == descarte.Substring(12, 1);
            }

            return retorno;
        }

        public static double ComparaSemelhanca(string str1, string str2)
        {
            if (string.IsNullOrEmpty(str1) || string.IsNullOrEmpty(str2))
                return 0;

            // Both strings are uppercased, so the comparison ignores case. The score is twice the
            // shared adjacent-letter pairs over the total pairs, times 100.
            var pairs1 = WordLetterPairs(str1.ToUpper());
            var pairs2 = WordLetterPairs(str2.ToUpper());

            var intersection = 0;
            var union = pairs1.Count + pairs2.Count;

            for (int i = 0; i < pairs1.Count; i++)
            {
                for (int j = 0; j < pairs2.Count; j++)
                {
                    if (pairs1[i] != pairs2[j])
                        continue;

                    intersection++;
                    // Each matched pair is removed from the second list, so a repeated pair in
                    // str1 matches only as many copies as str2 has. Example: "FRANCE" and "FRENCH"
                    // share FR and NC out of 5 + 5 pairs, giving 40.
                    pairs2.RemoveAt(j);

                    break;
                }
            }

            return (2.0 * intersection) / union * 100;
        }

        private static List<string> WordLetterPairs(string str)
        {
            var allPairs = new List<string>();
            // The split is on single whitespace characters, so runs of spaces leave empty words.
            // The check below skips them.
            var words = Regex.Split(str, @"\s");

            for (int w = 0; w < words.Length; w++)
            {
                if (!string.IsNullOrEmpty(words[w]))
                {
                    String[] pairsInWord = LetterPairs(words[w]);

                    for (int p = 0; p < pairsInWord.Length; p++)
                    {
                        allPairs.Add(pairsInWord[p]);
                    }
                }
            }

            return allPairs;
        }

        private static string[] LetterPairs(string str)
        {
            // A one-letter word gives zero pairs. An empty string would give a negative size,
            // which WordLetterPairs avoids by skipping empty words.
            var numPairs = str.Length - 1;
            var pairs = new string[numPairs];

            for (int i = 0; i < numPairs; i++)
            {
                pairs[i] = str.Substring(i, 2);
            }

            return pairs;
        }
        /// <summary>
        /// Selects the mode for ConverterCaixa. PascalCase capitalizes every piece, and CamelCase
        /// lowercases the whole first piece.
        /// </summary>
        public enum Caixa
        {
            PascalCase,
            CamelCase
        }
    }
}
