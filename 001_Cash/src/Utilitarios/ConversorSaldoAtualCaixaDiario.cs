/*
 * Computes the running balance of the cash register after a given daily entry, for WPF display. It
 * adds or subtracts every earlier entry of the same control, taken in id order, then adds that
 * control's opening balance, and finally applies the current entry. ConvertBack returns the value
 * unchanged.
 */
namespace Cash.Utilitarios
{
    using System;
    using System.Linq;
    using System.Windows.Data;
    using Cash;
    using Titanium;
    using Titanium.Utilitarios;
    using System.Data.Entity;

    /// <summary>
    /// Classe utilizada para conversao
    /// </summary>
	[ValueConversion(typeof(cash_caixa_diario), typeof(decimal))]
    public class ConversorSaldoAtualCaixaDiario : IValueConverter
    {
        /// <summary>
        /// Metodo para converter o valor em saldo atual do controle de caixa diário
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any value that is not a daily entry, including null, gives a boxed int 0 rather than
            // a decimal.
            cash_caixa_diario caixaDiarioAtual = value as cash_caixa_diario;

            if (caixaDiarioAtual == null)
                return 0;

            int? codigoControle = caixaDiarioAtual.codi_caixa_diario_controle;
            int codigoAtual = caixaDiarioAtual.codi_caixa_diario;

            decimal saldo = 0;

            using (CashEntidades contexto = new CashEntidades(Login.ConexaoStringCash))
            {
                // Only entries with a lower id count as earlier. The current entry is left out
                // here and applied later from the in-memory object, so its own values are used
                // instead of its stored row.
                var caixasDiarios = from p in contexto.cash_caixa_diario.AsNoTracking()
                                    where p.codi_caixa_diario_controle == codigoControle
                                    && p.codi_caixa_diario < codigoAtual
                                    orderby p.codi_caixa_diario
                                    select new
                                    {
                                        p.tipo_movimento,
                                        p.valo_movimento,
                                        p.stat_nao_altera_saldo,
                                    };

                decimal valorMovimento;

                foreach (var item in caixasDiarios)
                {
                    // Entries flagged as not changing the balance are skipped entirely.
                    if(item.stat_nao_altera_saldo)
                        continue;

                    valorMovimento = item.valo_movimento ?? 0;

                    // For earlier entries, any type other than "E" subtracts. For the current
                    // entry only "S" subtracts, and other types leave the balance as it is.
                    if(item.tipo_movimento == "E")
                        saldo += valorMovimento;
                    else
                        saldo -= valorMovimento;
                }

                // A missing control or a null opening balance adds 0. Example: opening 100,
                // earlier E 50 and S 20, current E 10 gives 100 + 50 - 20 + 10 = 140.
                saldo = saldo + (contexto.cash_caixa_diario_controle.AsNoTracking().Where(p => p.codi_caixa_diario_controle == codigoControle).Select(p => p.saldo_inicial).FirstOrDefault() ?? 0);

                if(!caixaDiarioAtual.stat_nao_altera_saldo)
                {
                    valorMovimento = caixaDiarioAtual.valo_movimento ?? 0;

                    if(caixaDiarioAtual.tipo_movimento == "E")
                        saldo += valorMovimento;
                    else if (caixaDiarioAtual.tipo_movimento == "S")
                        saldo -= valorMovimento;
                }
            }

            return saldo;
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
