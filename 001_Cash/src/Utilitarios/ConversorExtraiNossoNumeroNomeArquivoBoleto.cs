namespace Cash.Utilitarios
{
    using System;
    using System.Linq;
    using System.Windows.Data;

    /// <summary>
    /// Classe utilizada para conversao 
    /// </summary>
	[ValueConversion(typeof(short), typeof(string))]
    public class ConversorExtraiNossoNumeroNomeArquivoBoleto : IValueConverter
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
            // From a file path, takes the file name's part before the first underscore, e.g.
            // "C:\boletos\12345_01.pdf" gives "12345".
            try
            {
                // Only backslashes separate folders here; a name with no underscore is returned
                // whole.
                string[] tudo = value.ToString().Split('\\');

                string[] pontos = tudo.Last().Split('_');

                return pontos.First();
            }
            catch (Exception)
            {

                // A null value makes ToString throw, and the empty string is shown instead.
                return "";
            }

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
            return new NotImplementedException();
        }
    }
}
