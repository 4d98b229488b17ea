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
    public class ConversorNomeRelacionamentoContaReceber : IValueConverter
    {
        /// <summary>
        /// Metodo para converter o valor em nome do relacionamento
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Shows the name of the relationship linked to the receivable with this code.
            if (value == null)
                return "";


            int codigoContaReceber = 0;

            // Text that does not parse leaves zero, which returns an empty string.
            int.TryParse(value.ToString(), out codigoContaReceber);

            if (codigoContaReceber == 0)
                return "";


            string nome = "";

            // The relationship is read inside the using block, so the navigation load happens
            // before the context is disposed.
            using (CashEntidades contexto = new CashEntidades(Login.ConexaoStringCash))
            {
                cash_conta_receber contaReceber = contexto.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == codigoContaReceber);

                if (contaReceber != null)
                {
                    // A receivable with no relationship shows an empty name, as does a missing
                    // receivable.
                    nome = (contaReceber.geral_relacionamento != null ? contaReceber.geral_relacionamento.nome_razao_social : "");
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
