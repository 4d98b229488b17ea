/*
 * Builds a comma-separated list of the financial institutions linked to a payment-method key,
 * taken from cash_meio_pagamento_item rows with that codi_meio_pagamento. Each institution is
 * followed by its bank/cash account name in parentheses, or by a placeholder when no account is
 * set. A key that parses to 0 or less, or that matches no rows, yields only the placeholder.
 */
using System;
using System.Linq;
using System.Windows.Data;

namespace Cash.Utilitarios
{
    [ValueConversion(typeof(short), typeof(string))]
    public class ConversorInstituicoesMeioPagamento : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
        System.Globalization.CultureInfo culture)
        {
            int codigoMeioPagamento = 0;
            int.TryParse(value.ToString(), out codigoMeioPagamento);

            string nomeInstituicoesFinanceiras = "";

            if (codigoMeioPagamento > 0)
            {
                using (CashEntidades entidades = new CashEntidades(Titanium.Login.ConexaoStringCash))
                {
                    entidades.cash_meio_pagamento_item.Where(p => p.codi_meio_pagamento == codigoMeioPagamento).ToList().ForEach(p =>
                    {
                        if (p.cash_instituicao_financeira != null)
                            nomeInstituicoesFinanceiras += (string.IsNullOrEmpty(nomeInstituicoesFinanceiras) ? "" : ", ") + p.cash_instituicao_financeira.nome_instituicao_financeira;
                        // This suffix is appended for every row, even one whose institution is
                        // null, and such a row adds no comma. For example, rows (Inst A, Conta 1)
                        // and (null, null) give "Inst A (Conta 1) (?? falta informar a
                        // Conta/Banco)".
                        nomeInstituicoesFinanceiras += p.cash_banco_caixa != null ? " (" + p.cash_banco_caixa.nome_banco_caixa + ")" : " (?? falta informar a Conta/Banco)";
                    });
                }
            }

            if (string.IsNullOrEmpty(nomeInstituicoesFinanceiras))
                nomeInstituicoesFinanceiras += "(?? falta informar a Conta/Banco)";

            return nomeInstituicoesFinanceiras;

        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

    }
}
