/*
 * WPF value converters that bindings use to turn stored codes into display text, labels or
 * brushes, and to compute running balances for payroll, thirteenth-salary, advance and
 * client-account rows. The lookup and balance converters open a new CashEntidades context on the
 * connection string in Titanium.Login.ConexaoStringCash, so every conversion queries the database.
 * Balance converters load entries of the same employee or relationship, sort them, and add up
 * amounts up to the row being shown. Code converters map single letters through switch statements,
 * and ConvertBack either reverses the lookup or passes the value through unchanged.
 */
using System;
using System.Linq;
using System.Windows.Data;
using System.Globalization;
using System.Linq.Expressions;
using System.Windows.Media;
using Titanium;
using Cash.FolhaPagamento.Adiantamento;
using Modelo = Cash;
namespace Cash.Utilitarios
{
    /// <summary>
    /// Classe contém conversão entre o código real da conta caixa e o Código Reduzido, parte do Plano de Contas.
    /// </summary>
    [ValueConversion(typeof(Int16), typeof(String))]
    public class ConversorCodigoReduzidoContaCaixa : IValueConverter
    {
        /// <summary>
        /// Converte o código da conta caixa passado através do parâmetro value para o código reduzido que foi cadastrado no Plano de Contas, que pode ser de até 20 caracteres.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // An empty string is returned both for a null value and for a code with no matching
            // cash account.
            String retorno = "";
            if (value != null)
            {
                // Int16.Parse throws FormatException or OverflowException when the bound value is
                // not a whole number between -32768 and 32767.
                var modelo = new
                {
                    codigoConta = Int16.Parse(value.ToString()),
                };
                using (var entidades = new Modelo.CashEntidades(Titanium.Login.ConexaoStringCash))
                {
                    var escC = entidades.cash_banco_caixa;
                    // Only rows whose tipo_banco_caixa is "C" are searched, and the first with the
                    // same codi_banco_caixa supplies the reduced code.
                    var objetoEncontrado = escC.Where(p => p.tipo_banco_caixa == "C")
                                               .FirstOrDefault(p => p.codi_banco_caixa == modelo.codigoConta);
                    if (objetoEncontrado != null)
                        retorno = objetoEncontrado.nume_codigo_reduzido;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Converte o código reduzido passado através do parâmetro value, cadastrado no Plano de Contas, para o código da conta caixa.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                var modelo = new
                {
                    textoDigitado = value.ToString()
                };

                //pesquisa requisição da linha
                using (var entidades = new Modelo.CashEntidades(Titanium.Login.ConexaoStringCash))
                {
                    // Reverse lookup: the typed text must match nume_codigo_reduzido exactly,
                    // among rows of type "C"; the first match's codi_banco_caixa goes back to the
                    // source.
                    var objetoEncontrado = (from p in entidades.cash_banco_caixa
                                            where p.tipo_banco_caixa == "C"
                                           && p.nume_codigo_reduzido == modelo.textoDigitado
                                            select p).FirstOrDefault();

                    if (objetoEncontrado != null)
                        return objetoEncontrado.codi_banco_caixa;
                }
            }
            // A null value or unknown reduced code yields null as the source value.
            return null;
        }
    }

    /// <summary>
    /// Maps an operational account code to the extended code from the chart of accounts, searching
    /// only accounts whose tipo_natureza_conta is "D".
    /// </summary>
    [ValueConversion(typeof(Int16), typeof(String))]
    public class ConversorContaOperacionalSaidaCodigoExtendido : IValueConverter
    {
        /// <summary>
        /// Converte o código da conta operacional passado através do parâmetro value para o código que foi cadastrado no Plano de Contas, que pode ser de até 20 caracteres.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return "";

            var modelo = new
            {
                codigo = Int16.Parse(value.ToString())
            };
           
            using (var entidades = new Modelo.CashEntidades(Titanium.Login.ConexaoStringCash))
            {
                var objetoEncontrado = (from p in entidades.cash_conta_operacional
                                        where p.tipo_natureza_conta == "D"
                                        && p.codi_conta_operacional == modelo.codigo
                                        select p).FirstOrDefault();

                if (objetoEncontrado != null)
                    return objetoEncontrado.nume_codigo_extendido;
            }
            // With no matching "D" account, the parsed Int16 itself is returned, so the display
            // falls back to the raw number; for example, value "15" with no row shows 15.
            return modelo.codigo;
        }
        /// <summary>
        /// Converte o código extendido passado através do parâmetro value, cadastrado no Plano de Contas, para o código da conta operacional.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                var modelo = new
                {
                    textoDigitado = value.ToString()
                };

                //pesquisa requisição da linha
                using (var entidades = new Modelo.CashEntidades(Titanium.Login.ConexaoStringCash))
                {
                    // Exact match of the typed text against nume_codigo_extendido among "D"
                    // accounts; the first match's codi_conta_operacional is returned, otherwise
                    // null.
                    var objetoEncontrado = (from p in entidades.cash_conta_operacional
                                            where p.tipo_natureza_conta == "D"
                                            && p.nume_codigo_extendido == modelo.textoDigitado
                                            select p).FirstOrDefault();

                    if (objetoEncontrado != null)
                        return objetoEncontrado.codi_conta_operacional;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Turns a one-letter credit origin code into its label.
    /// </summary>
    [ValueConversion(typeof(Char), typeof(String))]
    public class ConversorOrigemCreditoCliente : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value becomes an empty string, which matches no case and shows "???".
            value = value ?? "";
            var retorno = value.ToString();
            switch (retorno)
            {
                case "M":
                    return "Lançto Manual";
                case "P":
                    return "Ctas. a Pagar";
                case "R":
                    return "Ctas.Receber";
                case "V":
                    return "Venda";
                case "E":
                    return "Estorno";
            }
            return "???";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
    /// <summary>
    /// Turns a one-letter property status into its label: null shows "?", and any unlisted letter
    /// shows an empty string.
    /// </summary>
    [ValueConversion(typeof(string), typeof(Int16))]
    public class ConversorStatusImovel : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return "?";
            var retorno = value.ToString();

            switch (retorno)
            {
                case "D":
                    return "DISPONÍVEL";
                case "V":
                    return "VENDIDO";
                case "R":
                    return "RESERVADO";
            }

            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Picks a brush by movement type letter; value must be non-null because ToString is called on
    /// it directly.
    /// </summary>
    [ValueConversion(typeof(Char), typeof(Brush))]
    public class ConversorTipoEntradaSaidaCor: IValueConverter
    {
          public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var entrada = value.ToString();

            switch (entrada)
            {
                // "E" and "V" share the green brush by falling through to the same return.
                case "E":
                case "V":
                    return Brushes.ForestGreen;
                case "S":
                    return Brushes.OrangeRed;
                case "A":
                    return Brushes.DeepSkyBlue;
            }

            // P - provento
            // D - desconto
            // M - lançamento Manual contas a Cliente
            return Brushes.Blue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Shades a row grey when the bound value is true; any non-null value is unboxed as bool, so it
    /// must be a boxed bool.
    /// </summary>
    [ValueConversion(typeof(Char), typeof(Brush))]
    public class ConversorEstornoCor: IValueConverter
    {
          public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
              if (value != null && (bool) value == true)
                return Brushes.DarkGray;

            return Brushes.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Computes an employee's payroll balance within one month, up to and including the displayed
    /// entry.
    /// </summary>
    [ValueConversion(typeof(Modelo.cash_folha_pagamento), typeof(decimal))]
    public class ConversorSaldoAtualFuncionario : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a cash_folha_pagamento, or one without a launch date, gives the
            // boxed int 0 rather than a decimal.
            var movimentoAtual = value as Modelo.cash_folha_pagamento;

            if(movimentoAtual == null)
                return 0;

            if(!movimentoAtual.data_lancamento.HasValue)
                return 0;

            using (var entidades = new Modelo.CashEntidades(Titanium.Login.ConexaoStringCash))
            {
                var modelResultado = new
                {
                    mes = movimentoAtual.data_lancamento.Value.Month,
                    ano = movimentoAtual.data_lancamento.Value.Year,
                    codFuncionario = movimentoAtual.codi_funcionario,
                    codFolhaAtual = movimentoAtual.codi_folha_pagamento
                };


                // Fetches the employee's other entries in the same month and year, leaving out the
                // current row by id so the in-memory object can stand in for it.
                var listaPropria = (from p in entidades.cash_folha_pagamento.AsNoTracking()
                                    where p.data_lancamento.HasValue
                                   && p.data_lancamento.Value.Month == modelResultado.mes
                                   && p.data_lancamento.Value.Year == modelResultado.ano
                                   && p.codi_funcionario == modelResultado.codFuncionario
                                   && p.codi_folha_pagamento != modelResultado.codFolhaAtual
                                    orderby p.data_lancamento, p.tipo_provento_desconto descending, p.codi_folha_pagamento
                                    select p).ToList();

                // Adding the bound object means unsaved edits to its amount are included in the
                // balance.
                listaPropria.Add(movimentoAtual);

                // Sorting again puts the appended row in place: by date, then
                // tipo_provento_desconto descending so "P" comes before "D" on the same date, then
                // by id.
                listaPropria = (from p in listaPropria
                                orderby p.data_lancamento, p.tipo_provento_desconto descending, p.codi_folha_pagamento
                                select p).ToList();


                decimal retorno = 0;

                // Adds "P" amounts and subtracts every other type, with null amounts counted as 0,
                // stopping after the current row; for example, P 1000 (id 5) then D 200 (id 7,
                // current) gives 800, and later entries are ignored.
                foreach (var item in listaPropria)
                {
                    decimal resultado = item.valo_lancamento ?? 0;
                    retorno += item.tipo_provento_desconto == "P" ? resultado : (resultado * -1);

                    if (item.codi_folha_pagamento == modelResultado.codFolhaAtual)
                        break;
                }

                return retorno;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
    [ValueConversion(typeof(Modelo.cash_folha_pagamento), typeof(decimal))]
    public class ConversorSaldoDecimoTerceiroFuncionario : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bound value is read as cash_folha_decimo_terceiro and must have a launch date,
            // because its month and year are read unconditionally.
            var movimentoAtual = value as Modelo.cash_folha_decimo_terceiro;

            decimal saldo = 0;
            using (var entidades = new Modelo.CashEntidades(Titanium.Login.ConexaoStringCash))
            {
                // The whole table is loaded with ToList before filtering, so the month, year and
                // employee filter and the ordering run in memory.
                var listaPropria = entidades.cash_folha_decimo_terceiro.AsNoTracking()
                                    .ToList()
                                    .Where<Modelo.cash_folha_decimo_terceiro>(p => p.data_lancamento.HasValue && p.data_lancamento.Value.Month == movimentoAtual.data_lancamento.Value.Month
                                   && p.data_lancamento.Value.Year == movimentoAtual.data_lancamento.Value.Year
                                   && p.codi_funcionario == movimentoAtual.codi_funcionario)
                                    .OrderBy(p => p.data_lancamento)
                                    .ThenByDescending(p => p.tipo_provento_desconto)
                                    .ThenBy(p => p.codi_decimo_terceiro);



                // The balance starts with the current row's signed amount: positive for "P",
                // negative otherwise, 0 when the amount is null.
                saldo = movimentoAtual.tipo_provento_desconto == "P" ? movimentoAtual.valo_lancamento ?? 0 : (movimentoAtual.valo_lancamento * -1) ?? 0;

                // TakeWhile adds only entries ordered before the current id, since the current row
                // is already counted; if its id is absent from the list, every entry of the month
                // is added.
                foreach (var item in listaPropria.TakeWhile(p => p.codi_decimo_terceiro != movimentoAtual.codi_decimo_terceiro))
                {
                    if (item.tipo_provento_desconto == "P")
                    {
                        saldo = saldo + (item.valo_lancamento ?? 0);
                    }
                    else
                    {
                        saldo = saldo + (item.valo_lancamento ?? 0) * -1;
                    }
                }

                return saldo;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    [ValueConversion(typeof(Modelo.cash_folha_pagamento), typeof(decimal))]
    public class ConversorSaldoAdiantamentoFuncionario : IValueConverter
    {
        /// <summary>
        /// Sums an employee's advances of one type within a month, up to and including the
        /// displayed advance.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var movimentoAtual = value as Modelo.cash_folha_adiantamento;

            decimal? saldo = 0;
            var entidades = new Modelo.CashEntidades(Titanium.Login.ConexaoStringCash);

            // Filters on the static ListaAdiantamentos.TipoAdiantamento, so the result depends on
            // which advance type that class holds when the binding is evaluated.
            var listaPropria = entidades.cash_folha_adiantamento.AsNoTracking()
                                .ToList()
                                .Where<Modelo.cash_folha_adiantamento>(p => p.tipo_adiantamento == ListaAdiantamentos.TipoAdiantamento 
                               && p.data_lancamento.HasValue && p.data_lancamento.Value.Month == movimentoAtual.data_lancamento.Value.Month
                               && p.data_lancamento.Value.Year == movimentoAtual.data_lancamento.Value.Year
                               && p.codi_funcionario == movimentoAtual.codi_funcionario)
                                .OrderBy(p => p.data_lancamento);
                                

            // saldo is nullable: if the current amount is null, adding to null keeps it null and
            // the converter returns null.
            saldo = movimentoAtual.valo_lancamento;

            // Amounts are all added with no sign check, in launch date order only, stopping before
            // the current advance's id.
            foreach (var item in listaPropria.TakeWhile(p => p.codi_adiantamento != movimentoAtual.codi_adiantamento))
            {
                saldo = saldo + (item.valo_lancamento ?? 0);
            }

            return saldo;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Computes a client account's running balance over all dates of the same relationship, up to
    /// and including the displayed movement.
    /// </summary>
    [ValueConversion(typeof(Modelo.cash_conta_cliente), typeof(decimal))]
    public class ConversorSaldoAtualContaCliente : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var movimentoAtual = value as Modelo.cash_conta_cliente;            

            using (var entidades = new Modelo.CashEntidades(Titanium.Login.ConexaoStringCash))
            {
                // Entries are ordered by movement date and then id, so the id order decides
                // position on equal dates.
                var listaPropria = (from p in entidades.cash_conta_cliente.AsNoTracking()
                                    where p.codi_relacionamento == movimentoAtual.codi_relacionamento
                                    orderby p.data_movimento, p.codi_conta_cliente
                                    select p).ToList();

                decimal retorno = 0;
                // The current movement starts the total: credit "C" adds, any other type
                // subtracts; for example, C 500 current after an earlier D 120 gives 380.
                retorno = movimentoAtual.tipo_movimento == "C" ? movimentoAtual.valo_movimento : (movimentoAtual.valo_movimento * -1);

                foreach (var item in listaPropria.TakeWhile(p => p.codi_conta_cliente != movimentoAtual.codi_conta_cliente))
                {
                    if (item.tipo_movimento == "C")
                        retorno = retorno + item.valo_movimento;
                    else
                        retorno = retorno - item.valo_movimento;

                    // After each earlier entry, the running total is written into the bound
                    // object's valo_saldo; the last write equals the returned value, and no write
                    // happens when there is no earlier entry.
                    movimentoAtual.valo_saldo = retorno;
                }

                return retorno;
            }
        }

        /// <summary>
        /// Pass-through: the displayed balance is sent back to the source unchanged.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
