using System;
using System.Windows.Data;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// A phone number as the lists show it (TrataString.FormataTelefone).
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class ConversorNumTelefone : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value == null ? "" : value.ToString().FormataTelefone();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// A CPF as the lists show it (TrataString.FormataCpf).
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class ConversorCpf : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value == null ? "" : value.ToString().FormataCpf();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// A CNPJ as the lists show it (TrataString.FormataCnpj).
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class ConversorCnpj : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value == null ? "" : value.ToString().FormataCnpj();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// The document of a relationship: its CNPJ when it has one, otherwise its CPF.
    /// </summary>
    [ValueConversion(typeof(geral_relacionamento), typeof(string))]
    public class ConversorCpfOuCnpjRelacionamento : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var relacionamento = value as geral_relacionamento;
            if (relacionamento == null) return "";
            return !string.IsNullOrWhiteSpace(relacionamento.nume_cnpj) ? relacionamento.nume_cnpj.FormataCnpj()
                 : string.IsNullOrWhiteSpace(relacionamento.nume_cpf) ? "" : relacionamento.nume_cpf.FormataCpf();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
