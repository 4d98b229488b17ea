namespace Cash.Utilitarios
{
    using System;
    using System.Linq;
    using System.Windows.Data;
    using Titanium;
    using System.Data.Entity;
    using System.Collections.Generic;

    /// <summary>
    /// Classe utilizada para conversao
    /// </summary>
	[ValueConversion(typeof(cash_cartao_prepago), typeof(decimal))]
    public class ConversorSaldoAtualCartaoPrePago : IValueConverter
    {
        /// <summary>
        /// Contexto da aplicacao
        /// </summary>
        private CashEntidades contexto = new CashEntidades(Login.ConexaoStringCash);

        /// <summary>
        /// Metodo para converter o valor em saldo atual do cartao pre pago
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Balance after this card movement: all earlier movements of the same relationship in
            // list order, plus this one. Credits ("C") add and debits subtract.
            cash_cartao_prepago movimentoAtual = value as cash_cartao_prepago;
            if (movimentoAtual == null)
                return Binding.DoNothing;

            // The list carries no explicit order, so "earlier" means the order in which the
            // database returns the rows.
            List<cash_cartao_prepago> listaMovimentos = contexto.cash_cartao_prepago.Where(p => p.codi_relacionamento == movimentoAtual.codi_relacionamento).AsNoTracking().ToList();

            decimal saldoInicial = 0;


            // The current movement counts only when it is "C" or "D"; any other type leaves it
            // out.
            if (movimentoAtual.tipo_movimento == "C")
                saldoInicial += (movimentoAtual.valo_movimento ?? 0);
            else if (movimentoAtual.tipo_movimento == "D")
                saldoInicial -= (movimentoAtual.valo_movimento ?? 0);

            // Summing stops at the current movement; if it is not in the list, every movement of
            // the relationship is added.
            foreach (var item in listaMovimentos.TakeWhile(p => p.codi_cartao_prepago != movimentoAtual.codi_cartao_prepago))
            {
                // Inside the loop every type other than "C" is subtracted.
                if (item.tipo_movimento == "C")
                    saldoInicial += (item.valo_movimento ?? 0);
                else
                    saldoInicial -= (item.valo_movimento ?? 0);
            }

            return saldoInicial;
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
