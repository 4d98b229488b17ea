namespace Cash.Utilitarios
{
    using System;
    using System.Linq;
    using System.Windows.Data;
    using Cash;
    using Titanium;

    /// <summary>
    /// Classe utilizada para conversao
    /// </summary>
    [ValueConversion(typeof(short), typeof(string))]
    public class ConversorBancoCaixaCodigoReduzido : IValueConverter
    {
        /// <summary>
        /// Metodo para converter o valor em codigo reduzido
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Shows the bank account's reduced code for its id; if no account matches, the id
            // itself is returned.
            if (value == null)
                return "";

            // Unlike the other converters this uses Parse, so text that is not a valid short
            // throws instead of giving a default.
            short codigo = short.Parse(value.ToString());

            var banco = new CashEntidades(Login.ConexaoStringCash).cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == codigo);

            if (banco != null)
                return banco.nume_codigo_reduzido;

            return codigo;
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
            // Maps typed reduced-code text back to the account id; null or an unmatched code gives
            // zero.
            if (value == null)
                return 0;

            string textoDigitado = value.ToString();

            // The text is compared as typed, so surrounding spaces or different formatting find no
            // account.
            var banco = new CashEntidades(Login.ConexaoStringCash).cash_banco_caixa.FirstOrDefault(p => p.nume_codigo_reduzido == textoDigitado);

            if (banco != null)
                return banco.codi_banco_caixa;

            return 0;
        }
    }
}
