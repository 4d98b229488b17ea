using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Ralritor.Utilitarios
{
    /// <summary>
    /// Status of an equipment service order (situ_ordem_servico) as SituacaoOrdemServicoEquipamentoItem names it.
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class ConversorStatusOs : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return "";
            var item = new SituacaoOrdemServicoEquipamentoItem().ListaItens.FirstOrDefault(p => p.chaveCaractere == value.ToString());
            return item != null ? item.texto : value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Type of pet care (tipo_atendimento) as TipoAtendimentoPetVetItem names it; "T" is every type.
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class ConversorTipoAtendimentoAnimal : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return "";
            if (value.ToString() == "T") return "TODOS";
            var item = new TipoAtendimentoPetVetItem().ListaItens.FirstOrDefault(p => p.chaveCaractere == value.ToString());
            return item != null ? item.texto : value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// A quantity shown blank when it is zero (or missing).
    /// </summary>
    [ValueConversion(typeof(decimal), typeof(string))]
    public class ConversorOcultaSeZero : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || System.Convert.ToDecimal(value) == 0) return "";
            return System.Convert.ToDecimal(value).ToString("n0", culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// A flag (bool, or 0/1) shown as SIM or NÃO.
    /// </summary>
    [ValueConversion(typeof(bool), typeof(string))]
    public class ConversorIntSimNao : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return "";
            return value is bool ? ((bool)value ? "SIM" : "NÃO") : (System.Convert.ToInt32(value) != 0 ? "SIM" : "NÃO");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Recurrence of a contract (tipo_recorrencia): "M" monthly, any other annual, as the recurrence generation reads it.
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class ConversorMensalAnual : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return "";
            return value.ToString() == "M" ? "MENSAL" : "ANUAL";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
