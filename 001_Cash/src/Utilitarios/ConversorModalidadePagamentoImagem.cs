/*
 * Chooses an icon for a one-letter payment-modality code and returns a BitmapImage from a pack URI
 * in the Titanium assembly for "D", "H" and "C". Only string values are handled, so any other
 * type, including null, gives no image, as does any other letter.
 */
using System;
using System.Windows.Data;

namespace Cash.Utilitarios
{
    [ValueConversion(typeof(object), typeof(System.Windows.Media.ImageSource))]
    public class ConversorModalidadePagamentoImagem : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
        System.Globalization.CultureInfo culture)
        {

            if (value is string)
            {
                System.Windows.Media.Imaging.BitmapImage src = new System.Windows.Media.Imaging.BitmapImage();

                // BeginInit defers loading until EndInit, so the URI is set between the two calls.
                // An unmatched letter returns null before EndInit is reached.
                src.BeginInit(); // a partir daqui

                switch (value.ToString())
                {
                    case "D":
                        src.UriSource = new Uri("pack://application:,,,/Titanium;component/Images/dinheiro_icone.png");
                        break;
                    case "H":
                        src.UriSource = new Uri("pack://application:,,,/Titanium;component/Images/chequevista_icone.png");
                        break;
                    case "C":
                        src.UriSource = new Uri("pack://application:,,,/Titanium;component/Images/transferencia_icone.png");
                        break;
                    default:
                        return null;
                }

                src.EndInit();
                return src;
            }

            else
                return null;
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

    }


}
