/*
 * Turns a one-letter reason code from a view into a WPF BitmapImage and loads the icon from a pack
 * URI in the Titanium assembly. A value whose text is not one of the listed letters yields no
 * image.
 */
using System;
using System.Windows.Data;

namespace Cash.Utilitarios
{
    [ValueConversion(typeof(string), typeof(System.Windows.Media.ImageSource))]
    public class ConversorAcrescimoDescontoImagem : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
        System.Globalization.CultureInfo culture)
        {

            var motivoOperacao = value.ToString();

            System.Windows.Media.Imaging.BitmapImage src = new System.Windows.Media.Imaging.BitmapImage();

            // UriSource can only be set between BeginInit and EndInit. The default branch returns
            // null before EndInit, so that bitmap is dropped unfinished.
            src.BeginInit(); // a partir daqui

            switch (motivoOperacao)
            {
                case "A":
                case "J":
                case "M":
                case "S":
                    src.UriSource = new Uri("pack://application:,,,/Titanium;component/Images/acrescimo_icone.png");
                    break;

                case "D":
                case "U":
                    src.UriSource = new Uri("pack://application:,,,/Titanium;component/Images/acrescimo_icone.png");
                    break;

                default:
                    return null;
            }

            src.EndInit();
            return src;
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

    }


}
