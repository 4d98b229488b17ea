/*
 * Turns a daily cash control id into a one-line text for WPF display: it loads the matching
 * control record from a new CashEntidades context and joins its number, movement date, opening and
 * closing time stamps and users. Zero, negative, non-numeric or unknown ids show as an empty
 * string, and ConvertBack returns null.
 */
namespace Cash.Utilitarios
{
    using System;
    using System.Linq;
    using System.Windows.Data;
    using Cash;
    using Titanium;
    using Titanium.Utilitarios;

    /// <summary>
    /// Classe utilizada para conversao abertura e fechamento controle caixa diario.
    /// </summary>
	[ValueConversion(typeof(int), typeof(string))]
    public class ConversorCaixaDiarioAberturaFechamento : IValueConverter
    {
        /// <summary>
        /// Metodo para converter
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return "";

            int codigoCaixaDiarioControle = 0;

            // If parsing fails the id stays 0, so text that is not a number ends in the
            // empty-string return below.
            int.TryParse(value.ToString(),out codigoCaixaDiarioControle);

            if (codigoCaixaDiarioControle <= 0)
                return "";

            var item = new CashEntidades(Login.ConexaoStringCash).cash_caixa_diario_controle.FirstOrDefault(p => p.codi_caixa_diario_controle == codigoCaixaDiarioControle);

            if (item == null)
                return "";

            var abertura = "Nº " + item.nume_caixa_diario_controle;
            var linha1 = " Abertura: ";
            var linha2 = " Fechamento: ";

            // When the helper flags the movement date, "?" is shown; otherwise the date is written
            // in the current culture's short format.
            if (Titanium.Utilitarios.GerenciadorObjetos.EstaNullOuMinValue(item.data_movimento))
                abertura += " de ? ";
            else
                abertura += " de " + item.data_movimento.Value.ToShortDateString();
            

            if (item.data_hora_abertura.HasValue)
            {
                // Only the text before the first space of the user value is kept, so "user one"
                // becomes "user".
                linha1 += item.data_hora_abertura.ToString() + "-" + item.usua_abertura.Split(' ')[0];

                // The closing part is filled only when an opening exists; an open control leaves "
                // Fechamento: " with nothing after it.
                if (item.data_hora_fechamento.HasValue)
                    linha2 += item.data_hora_fechamento.ToString() + "-" + item.usua_fechamento.Split(' ')[0];
            }
            else
            {
                linha1 += "PENDENTE";
            }

            // The three parts are joined with spaces, giving text such as "Nº 12 de <date>
            // Abertura: <time>-user  Fechamento: ".
            return abertura + " " + linha1 + " " + linha2;
        }

        /// <summary>
        /// Metodo para converter o valor de volta
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
