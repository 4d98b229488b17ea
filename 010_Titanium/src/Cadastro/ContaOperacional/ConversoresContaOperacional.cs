using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.ContaOperacional
{
    /// <summary>
    /// Nome da conta recuado pelo seu nível no plano de contas (o título do primeiro nível sem recuo)
    /// </summary>
    [ValueConversion(typeof(cash_conta_operacional), typeof(string))]
    public class ConversorTabulacaoNomeContaOperacional : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var conta = value as cash_conta_operacional;
            if (conta == null) return "";
            var nivel = conta.nume_nivel_quarto != 0 ? 3
                : !conta.nume_nivel_terceiro.EstaNuloOuZero() ? 2
                : !conta.nume_nivel_segundo.EstaNuloOuZero() ? 1 : 0;
            return new string(' ', nivel * 4) + conta.nome_conta_operacional;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Natureza da conta pelo seu código ("D" débito, "C" crédito)
    /// </summary>
    public class ConversorNaturezaContaOperacionalNome : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var item = new DebitoCreditoItem().ListaItens.FirstOrDefault(p => p.chaveCaractere == value as string);
            return item == null ? "" : item.texto;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Fundo da natureza na lista: débito em vermelho, crédito em verde
    /// </summary>
    public class ConversorNaturezaContaOperacionalCor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value as string)
            {
                case "D": return Brushes.LightCoral;
                case "C": return Brushes.LightGreen;
                default: return Brushes.Transparent;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Fixa ou variável, só nas contas de detalhe (quarto nível); o que não é "F" é variável
    /// </summary>
    [ValueConversion(typeof(cash_conta_operacional), typeof(string))]
    public class ConversorFixaVariavelContaOperacional : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var conta = value as cash_conta_operacional;
            if (conta == null || conta.nume_nivel_quarto == 0) return "";
            return conta.tipo_fixa_variavel == "F" ? "FIXA" : "VARIÁVEL";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
