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
    public class ConversorVenctoBoleto : IValueConverter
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
            // Due date of the slip: from its receivable when it has one, otherwise from its
            // receivable group.
            string data = "";


            int codigoBoleto = 0;

            // Null, text that is not an int, and codes of zero or less all show an empty string.
            if (value == null || !int.TryParse(value.ToString(), out codigoBoleto))
                return "";

            if (codigoBoleto <= 0)
                return "";


            using (CashEntidades contexto = new CashEntidades(Login.ConexaoStringCash))
            {
                var boleto = contexto.cash_boleto_cobranca.FirstOrDefault(p => p.codi_boleto_cobranca == codigoBoleto);

                if (boleto != null)
                {
                    // The receivable link is checked first; the group is used only when the slip
                    // has no receivable code above zero.
                    if (boleto.codi_conta_receber > 0)
                    {
                        var contaReceber = contexto.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == boleto.codi_conta_receber);

                        // A receivable that is found but has a null due date yields an empty string.
                        if (contaReceber != null && contaReceber.data_vencimento.HasValue)
                            data = contaReceber.data_vencimento.Value.ToShortDateString();     
                    }
                    else if(boleto.codi_agrupamento_conta_receber > 0)
                    {
                        // The group's due date is not nullable, so any group that is found yields
                        // a date.
                        var agrupamento = contexto.cash_agrupamento_conta_receber.FirstOrDefault(p => p.codi_agrupamento_conta_receber == boleto.codi_agrupamento_conta_receber);

                        if (agrupamento != null)
                            data = agrupamento.data_vencimento.ToShortDateString();    
                    }
                }
            }

            // A missing slip, receivable or group returns an empty string.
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
