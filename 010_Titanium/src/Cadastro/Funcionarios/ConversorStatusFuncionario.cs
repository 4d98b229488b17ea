using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.Funcionarios
{
    /// <summary>
    /// Nome do status do funcionário (StatusFuncionarioItem) e das escolhas do filtro ("T" todos, "N" não desligados)
    /// </summary>
    public class ConversorStatusFuncionario : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var status = value as string;
            if (status == "T") return "TODOS";
            if (status == "N") return "NÃO DESLIGADOS";
            var item = new StatusFuncionarioItem().ListaItens.FirstOrDefault(p => p.chaveCaractere == status);
            return item == null ? "" : item.texto;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
