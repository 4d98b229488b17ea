using System;
using System.Windows.Data;

namespace Titanium.Utilitarios
{
    [ValueConversion(typeof(cash_conta_operacional), typeof(String))]
    public class ConversorCodigoExtendidoContaOperacional : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return "";
            else
            {
                cash_conta_operacional conta = value as cash_conta_operacional;
                string retorno = conta.nume_nivel_primeiro.ToString();
                if (GerenciadorObjetos.EstaNuloOuZero(conta.nume_nivel_segundo) == false)
                    retorno += "." + conta.nume_nivel_segundo;
                if (GerenciadorObjetos.EstaNuloOuZero(conta.nume_nivel_terceiro) == false)
                    retorno += "." + conta.nume_nivel_terceiro.ToString().PadLeft(2, '0');
                if (conta.nume_nivel_quarto != 0)
                    retorno += "." + conta.nume_nivel_quarto.ToString().PadLeft(4, '0');

                return retorno;
            }

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

    }
}
