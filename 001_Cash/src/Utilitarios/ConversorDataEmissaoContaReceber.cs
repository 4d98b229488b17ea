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
	[ValueConversion(typeof(int), typeof(string))]
    public class ConversorDataEmissaoContaReceber : IValueConverter
    {
        /// <summary>
        /// Metodo para converter o valor em data de emissao da conta a receber
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Shows the issue date of the receivable with this code in short date format for the
            // current culture.
            if (value == null)
                return "";


            int codigoContaReceber = 0;

            // Text that does not parse leaves zero, which returns an empty string.
            int.TryParse(value.ToString(), out codigoContaReceber);

            if (codigoContaReceber == 0)
                return "";


            string data = "";

            using (CashEntidades contexto = new CashEntidades(Login.ConexaoStringCash))
            {
                cash_conta_receber contaReceber = contexto.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == codigoContaReceber);

                // A missing receivable returns an empty string.
                if (contaReceber != null && contaReceber.data_emissao.HasValue)
                {
                    // A receivable that is found but has a null issue date returns an empty string.
                    data = contaReceber.data_emissao.Value.ToShortDateString();
                }
            }

            return data;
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
