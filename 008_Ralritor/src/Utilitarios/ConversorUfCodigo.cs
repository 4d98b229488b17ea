using System;
using System.Globalization;
using System.Windows.Data;
using Ralritor.Movimento.NotaFiscal.Transmissor.Settings;

namespace Ralritor.Utilitarios
{
    /// <summary>
    /// Sigla da UF para o seu código IBGE ("SP" dá 35), como o cUF da NF-e, CT-e e MDF-e o pede;
    /// uma sigla desconhecida dá texto vazio. ConvertBack faz o caminho inverso.
    /// </summary>
    [ValueConversion(typeof(string), typeof(int))]
    public class ConversorUfCodigo : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var sigla = value == null ? "" : value.ToString().Trim().ToUpper();
            for (var codigo = 11; codigo <= 53; codigo++)
                if (sigla != "" && Empresa.GetUF(codigo) == sigla)
                    return codigo;
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int codigo;
            return value != null && int.TryParse(value.ToString(), out codigo) ? Empresa.GetUF(codigo) : "";
        }
    }
}
