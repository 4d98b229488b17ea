/*
 * WPF value converters that turn stored numeric codes into display text by looking each code up in
 * the Titanium database, and in several cases turn typed text back into a code. Each Convert or
 * ConvertBack that queries opens its own TitaniumEntidades context with the static
 * Login.ConexaoStringTitanium, runs a single FirstOrDefault lookup and disposes the context before
 * returning. Nothing is shared between calls beyond that connection string, so each binding update
 * that reaches a querying method costs one database round trip. ConversorDesmascara needs no
 * database: it formats dates and strips mask characters from typed text.
 */
#pragma warning disable CS0108
#pragma warning disable CS0168 // A variável é declarada, mas nunca usada

using System;
using System.Windows.Data;
using System.Globalization;
using MahApps.Metro.Controls;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Linq;
using Titanium;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// Maps a unit-of-measure code to its name and back. Convert returns "??" for null and "!!"
    /// when no row has the code, so the screen can tell an unset value from a missing record.
    /// </summary>
    [ValueConversion(typeof(Int16), typeof(string))]
    public class ConversorUnidadeMedidaNome : System.Windows.Data.IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            if (value == null) return "??";
            // The context is created per call and disposed by the using block before the converted
            // value is returned.
            using (TitaniumEntidades tites = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                geral_unidade_medida un_med;
                short codigo;
                // The TryParse result is ignored: non-numeric or out-of-range text such as "40000"
                // leaves codigo at 0, and the lookup still runs for code 0.
                short.TryParse(value.ToString(), out codigo);

                un_med = tites.geral_unidade_medida.FirstOrDefault(p => p.codi_unidade_medida == codigo);
                return un_med != null ? un_med.unid_medida : "!!";
            }
        }

        /// <summary>
        /// Matches the typed text exactly against unid_medida and returns that row's code. Null
        /// input and unmatched text both give 0.
        /// </summary>
        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            if (value == null) return 0;

            using (TitaniumEntidades tites = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                var textoDigitado = new { textoDigitado = value.ToString() };

                var unMedida = tites.geral_unidade_medida
                    .FirstOrDefault(p => p.unid_medida == textoDigitado.textoDigitado);

                return unMedida == null ? 0 : unMedida.codi_unidade_medida;
            }
        }
    }
   
    /// <summary>
    /// Translates between the internal codi_relacionamento and the shorter nume_codigo_reduzido
    /// shown to the user. Both directions return 0 for null, unparseable, zero or unmatched input.
    /// </summary>
    [ValueConversion(typeof(Int16), typeof(string))]
    public class ConversorRelacionamentoCodigoReduzido : System.Windows.Data.IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            if (value == null) return 0;
            short codigo;
            short.TryParse(value.ToString(), out codigo);
            // A zero code returns before any context is opened, so an unset field never queries
            // the database.
            if (codigo == 0) return 0;

            using (TitaniumEntidades tites = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                geral_relacionamento pessoa = tites.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == codigo);
                return pessoa != null ? pessoa.nume_codigo_reduzido : 0;
            }
        }

        /// <summary>
        /// Reverse lookup: typed "15" finds the row whose nume_codigo_reduzido is 15 and returns
        /// its codi_relacionamento.
        /// </summary>
        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            if (value == null) return 0;
            short codigo;
            short.TryParse(value.ToString(), out codigo);
            if (codigo == 0) return 0;

            using (TitaniumEntidades tites = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                geral_relacionamento pessoa = tites.geral_relacionamento.FirstOrDefault(p => p.nume_codigo_reduzido == codigo);
                return pessoa == null ? 0 : pessoa.codi_relacionamento;
            }
        }
    }
    /// <summary>
    /// Shows a relationship's legal name, with its trade name added when that adds information.
    /// Null or zero codes give an empty string.
    /// </summary>
    [ValueConversion(typeof(Int16), typeof(string))]
    public class ConversorRelacionamentoRazaoSocial : System.Windows.Data.IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            short codigo;
            if (value == null) return "";
            short.TryParse(value.ToString(), out codigo);
            if (codigo == 0) return "";
            // "????" is what remains when the code is non-zero but no row matches.
            string nomeSaida = "????";
            using (TitaniumEntidades tites = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                geral_relacionamento pessoa = tites.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == codigo);

                if (pessoa != null)
                {
                    nomeSaida = pessoa.nome_razao_social;
                    // The trade name is appended only when it is non-empty and not already inside
                    // the legal name. With "Alfa Comércio Ltda" and "Alfa" the text stays as is;
                    // with "Beta" it becomes "Alfa Comércio Ltda / Beta". Contains here is
                    // case-sensitive.
                    if (!string.IsNullOrEmpty(pessoa.nome_fantasia) && !nomeSaida.Contains(pessoa.nome_fantasia)) nomeSaida += " / " + pessoa.nome_fantasia;
                }
                return nomeSaida;
            }
        }

        /// <summary>
        /// The displayed name is not mapped back to a code; the value passes through unchanged.
        /// </summary>
        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            return value;
        }
    }
    /// <summary>
    /// Shows a municipality as name and state, parsing the code as int rather than short.
    /// </summary>
    [ValueConversion(typeof(Int16), typeof(string))]
    public class ConversorMunicipioCodigoNome : System.Windows.Data.IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            if (value == null) return "";
            int codigoMunicipio;
            int.TryParse(value.ToString(), out codigoMunicipio);
            // Null, unparseable and zero codes all give an empty string without querying.
            if (codigoMunicipio == 0) return "";

            using (TitaniumEntidades tites = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                sistema_municipio municipio = tites.sistema_municipio.FirstOrDefault(p => p.codi_municipio == codigoMunicipio);

                // Produces, for example, "Curitiba - PR"; an unmatched code gives an empty string.
                return municipio != null ? municipio.nome_municipio + " - " + municipio.esta_municipio : "";
            }
        }
        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {

            return value;
        }

    }
    
    
    /// <summary>
    /// Shows a company's legal name for its code, or "???" when none matches.
    /// </summary>
    [ValueConversion(typeof(Int32), typeof(string))]
    public class ConversorNomeEmpresa : System.Windows.Data.IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            if (value == null) return "";
            using (TitaniumEntidades tites = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // short.Parse throws for non-numeric text or values outside -32768..32767, unlike
                // the TryParse used by the converters above.
                short codigo = short.Parse(value.ToString());
                sistema_empresa empresa;
                empresa = tites.sistema_empresa.FirstOrDefault(p => p.codi_empresa == codigo);
                return empresa == null ? "???" : empresa.nome_razao_social;
            }
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Convert shows a DateTime as dd/MM/yyyy and shows the default DateTime (01/01/0001) as an
    /// empty field. Any non-DateTime value passes through.
    /// </summary>
    [ValueConversion(typeof(DateTime), typeof(string))]
    public class ConversorDesmascara : System.Windows.Data.IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            if (value is DateTime)
            {
                return ((DateTime)value) == new DateTime() ? "" : ((DateTime)value).ToString("dd/MM/yyyy");
            }
            else
            {
                return value;
            }

        }

        /// <summary>
        /// Removes mask characters from typed text. A null value throws inside the try and ends in
        /// the empty string returned at the end.
        /// </summary>
        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            try
            {
                string valorRetorno = value.ToString();
                // Blank text is returned unchanged, so an empty field stays empty.
                if (string.IsNullOrWhiteSpace(valorRetorno)) return valorRetorno;
                // Slashes survive only in 10-character input, the length of a full dd/MM/yyyy
                // date. "123.456.789-00" becomes "12345678900", while "25/12/2024" keeps its
                // slashes.
                if (valorRetorno.Length != 10) valorRetorno = valorRetorno.Replace("/", "");
                valorRetorno = valorRetorno.Replace(".", "");
                valorRetorno = valorRetorno.Replace("-", "");
                valorRetorno = valorRetorno.Replace("(", "");
                valorRetorno = valorRetorno.Replace(")", "");
                valorRetorno = valorRetorno.Replace(" ", "");
                valorRetorno = valorRetorno.Replace("_", "");
                // An unfilled date mask "__/__/____" is 10 characters long, so it keeps its
                // slashes, loses its underscores and becomes "//". That is mapped to "01/01/0001",
                // the same default DateTime that Convert shows as empty.
                valorRetorno = valorRetorno == "//" ? "01/01/0001" : valorRetorno;
                return valorRetorno;
            }
            catch (Exception)
            {

            }
            return "";
        }

    }

    /// <summary>
    /// Shows a CNAE code's number formatted by TrataString.FormataCnae. ConvertBack compares the
    /// raw typed text with the stored nume_cnae, not with the formatted form.
    /// </summary>
    [ValueConversion(typeof(Int32), typeof(string))]
    public class ConversorNumeroCnae : System.Windows.Data.IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            if (value == null) return "";
            using (TitaniumEntidades tites = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // As in ConversorNomeEmpresa, short.Parse throws on non-numeric or out-of-range
                // input.
                short codigo = short.Parse(value.ToString());
                var cnae = tites.fiscal_cnae.FirstOrDefault(p => p.codi_cnae == codigo);
                return cnae != null ? TrataString.FormataCnae(cnae.nume_cnae) : "";

            }
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            // Null gives null here, while unmatched text gives 0.
            if (value == null) return null;
            using (TitaniumEntidades tites = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                var c = new { codigo = value.ToString() };
                var cnae = tites.fiscal_cnae.FirstOrDefault(p => p.nume_cnae == c.codigo);
                return cnae != null ? cnae.codi_cnae : 0;
            }
        }
    }

    /// <summary>
    /// Shows a CNAE description for its code. ConvertBack looks the row up by nume_cnae, so it
    /// expects a CNAE number rather than a description.
    /// </summary>
    [ValueConversion(typeof(Int32), typeof(string))]
    public class ConversorDescricaoCnae : System.Windows.Data.IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            if (value == null) return "";
            using (TitaniumEntidades tites = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                short codigo = short.Parse(value.ToString());
                var cnae = tites.fiscal_cnae.FirstOrDefault(p => p.codi_cnae == codigo);
                return cnae == null ? "" : cnae.desc_cnae;
            }
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            if (value == null) return null;
            using (TitaniumEntidades tites = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                var codigo = new { codigo = value.ToString() };
                // FirstOrDefault gives null when no row matches, so the null check below yields 0
                // for unknown text.
                var cnae = tites.fiscal_cnae.FirstOrDefault(p => p.nume_cnae == codigo.codigo);
                return cnae != null ? cnae.codi_cnae : 0;
            }
        }
    }
    /// <summary>
    /// Maps an operational account code to its nume_codigo_extendido text and back. ConvertBack
    /// needs an exact text match and returns 0 otherwise.
    /// </summary>
    [ValueConversion(typeof(Int16), typeof(string))]
    public class ConversorContaOperacionalCodigoExtendido : System.Windows.Data.IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            if (value == null) return "";
            using (TitaniumEntidades tites = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // Throws on non-numeric input; an unmatched code shows as an empty string.
                short codigo = short.Parse(value.ToString());
                var conta = tites.cash_conta_operacional.FirstOrDefault(p => p.codi_conta_operacional == codigo);
                return conta != null ? conta.nume_codigo_extendido : "";

            }
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            // Null gives null, while unmatched text gives 0.
            if (value == null) return null;
            using (TitaniumEntidades tites = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                var textoDigitado = new { textoDigitado = value.ToString() };
                var conta = tites.cash_conta_operacional.FirstOrDefault(p => p.nume_codigo_extendido == textoDigitado.textoDigitado);
                return conta == null ? 0 : conta.codi_conta_operacional;
            }
        }
    }

    /// <summary>
    /// One-way display of a cost center's name. An unmatched code shows empty, and ConvertBack
    /// returns the text unchanged.
    /// </summary>
    [ValueConversion(typeof(Int16), typeof(string))]
    public class ConversorCentroDeCustoCodigoNome : System.Windows.Data.IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            if (value == null) return "";
            using (TitaniumEntidades tites = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                short codigo = short.Parse(value.ToString());
                var centroCusto = tites.cash_centro_custo.FirstOrDefault(p => p.codi_centro_custo == codigo);
                return centroCusto != null ? centroCusto.nome_centro_custo : "";

            }
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            return value;
        }
    }
    /// <summary>
    /// One-way display of a carrier's name. An unmatched code shows empty, and ConvertBack passes
    /// the value through.
    /// </summary>
    [ValueConversion(typeof(Int16), typeof(string))]
    public class ConversorTransportadorCodigo : System.Windows.Data.IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            if (value == null) return "";
            using (TitaniumEntidades tites = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                short codigo = short.Parse(value.ToString());
                var transportador = tites.geral_transportador.FirstOrDefault(p => p.codi_transportador == codigo);
                return transportador != null ? transportador.nome_transportador : "";

            }
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
