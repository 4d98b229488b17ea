/*
 * WPF binding converter that maps a numeric printer-model code to the model name shown on screen.
 * Converting back returns the value unchanged, so a binding never turns a name back into a code.
 */
using System;
using System.Windows.Data;
namespace Titanium.Utilitarios
{
    [ValueConversion(typeof(short), typeof(String))]
    public class ConversorModeloImpressora : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
          if (value == null)
                return "";
            else
            {
                short ret = 0;
                // The value is parsed from its text form, so a short, an int or a numeric string
                // all work. Text that fails to parse leaves ret at 0, which falls to the default
                // empty name.
                short.TryParse(value.ToString(), out ret);
                switch (ret)
                {
                    case 1:
                        return "BEMATECH MP-4200";
                    case 2:
                        return "ELGIN I9";
                    case 3:
                        return "SWEDA    SI-300S";
                    case 4:
                        return "INSTALADA NO WINDOWS";
                    case 5:
                        return "ELGIN MP-4200 ADV";
                    // Cases match by value, not position, so listing 9 before 6 changes nothing;
                    // code 9 gives the HS model.
                    case 9:
                        return "ELGIN MP-4200 HS";
                    case 6:
                        return "ELGIN TM-T20X";
                    case 7:
                        return "SOMENTE TEXTO";
                    case 8:
                        return "BEMATECH MP-2500";
                    // Unknown codes such as 0 or 10 display as an empty string, the same as a null
                    // value.
                    default:
                        return "";

                }
            }


        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

    }

}
