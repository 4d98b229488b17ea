using System;
using System.Globalization;
using System.Windows.Data;

namespace Titanium.Cadastro.Funcionarios
{
    /// <summary>
    /// Marca o botão do sexo do funcionário cuja letra (parâmetro: "M" ou "F") está em sexo_masc_fem, e grava a letra do botão marcado
    /// </summary>
    public class ConversorSexoFuncionario : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Equals(value, parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Equals(value, true) ? parameter : Binding.DoNothing;
        }
    }
}
