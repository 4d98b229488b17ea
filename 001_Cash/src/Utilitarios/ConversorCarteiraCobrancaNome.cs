namespace Cash.Utilitarios
{
    using System;
    using System.Linq;
    using System.Windows.Data;
    using Cash;
    using Titanium;
    using Titanium.Utilitarios;

    /// <summary>
    /// Classe utilizada para conversao 
    /// </summary>
	[ValueConversion(typeof(short), typeof(string))]
    public class ConversorCarteiraCobrancaNome : IValueConverter
    {
        /// <summary>
        /// Metodo para converter o valor em nome
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Shows the portfolio as abbreviation, a hyphen, then description, e.g. "CS-Simples".
            if (value == null)
                return "";

            string nome = "";

            short codigoCarteiraCobranca = 0;

            // Text that is not a valid short, or is out of its range, leaves zero, so no query
            // runs and an empty name returns.
            short.TryParse(value.ToString(), out codigoCarteiraCobranca);

            if (codigoCarteiraCobranca > 0)
            {
                using (CashEntidades contexto = new CashEntidades(Login.ConexaoStringCash))
                {
                    cash_carteira_cobranca carteiraCobranca = contexto.cash_carteira_cobranca.FirstOrDefault(p => p.codi_carteira_cobranca == codigoCarteiraCobranca);

                    // An unknown code also returns an empty name.
                    if (carteiraCobranca != null)
                        nome = carteiraCobranca.abre_carteira_cobranca + "-" + carteiraCobranca.desc_carteira_cobranca;
                }
            }

            return nome;
        }

        /// <summary>
        /// Metodo para converter o valor ao reverso
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
