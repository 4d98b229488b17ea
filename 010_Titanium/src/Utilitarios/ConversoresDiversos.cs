/*
 * WPF value converters that turn stored codes into display text for bindings. Two of them map
 * fixed codes through a switch, one gives a DataGridRow its 1-based position, and two look up
 * names through a new TitaniumEntidades context on Login.ConexaoStringTitanium at each conversion.
 * Only the order-status converter maps text back to codes; the others return the bound value
 * unchanged from ConvertBack.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Titanium.Utilitarios
{
    [ValueConversion(typeof(short), typeof(string))]
    public class ConversorNomeSoftware : IValueConverter
    {
        /// <summary>
        /// Accepts any value whose text parses as a short and compares it with the TipoSistema
        /// members. Null, text that does not parse, and codes with no case all give an empty
        /// string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return "";

            short codigoInterno = 0;
            if (!short.TryParse(value.ToString(), out codigoInterno)) return "";

            switch (codigoInterno)
            {
                case (short)TipoSistema.Ralritor:
                    return "Ralritor Titanium";

                case (short)TipoSistema.RalritorPDV:
                    return "Ralritor PDV Titanium";

                case (short)TipoSistema.Dalvatec:
                    return "Dalvatec Titanium";

                case (short)TipoSistema.GDoc:
                    return "G-Doc Titanium";

                case (short)TipoSistema.Cash:
                    return "Cash Titanium";

                case (short)TipoSistema.Gourmet:
                    return "Gourmet Titanium";

                case (short)TipoSistema.FarmS:
                    return "Farm-S Titanium";

                case (short)TipoSistema.Personal:
                    return "Personal Titanium";

                case (short)TipoSistema.MultiTaxi:
                    return "MultiTaxi Titanium";

                case (short)TipoSistema.Frota:
                    return "Frota Titanium";

                case (short)TipoSistema.RalritorPlus:
                    return "Ralritor Plus";

                case (short)TipoSistema.SuperDalvatecDOS:
                    return "Dalvatec DOS";

                case (short)TipoSistema.SuperCashDOS:
                    return "Cash DOS";

                case (short)TipoSistema.PersonalDOS:
                    return "Personal DOS";

                case (short)TipoSistema.ePark:
                    return "e-Park Titanium";
                case (short)TipoSistema.ContaCerta:
                    return "ContaCerta Titanium";

                case (short)TipoSistema.Gpsfacil:
                    return "GpsFacil";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns the display text as is, so no name is turned back into a code.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Being a MarkupExtension, it can be written inline in XAML without a resource entry.
    /// </summary>
    public class ConversorIndiceLinha : System.Windows.Markup.MarkupExtension, IValueConverter
    {
        private static ConversorIndiceLinha converter;

        /// <summary>
        /// GetIndex is zero-based, so the first row shows 1. Any value that is not a DataGridRow
        /// gives -1.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var item = value as DataGridRow;
            return item != null
                ? item.GetIndex() + 1
                : -1;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            return value;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Every XAML use shares one static instance, created lazily on first use.
            return converter ?? (converter = new ConversorIndiceLinha());
        }
    }

    [ValueConversion(typeof(short), typeof(string))]
    public class ConversorFuncionarioCodigoNome : IValueConverter
    {
        /// <summary>
        /// Each call opens a database context and runs one query, so every bound cell costs one
        /// round trip.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return "????";

            using (var ent = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                short codigo = 0;
                short.TryParse(value.ToString(), out codigo);

                // TryParse leaves 0 when the text is not a number, so unparseable values also get
                // this fixed support label. An unknown code gives "???", and null gives "????".
                if (codigo == 0) return "SUPORTE VALRAZO SISTEMAS";

                var func = ent.geral_funcionario.FirstOrDefault(p => p.codi_funcionario == codigo);
                return func != null ? func.nome_funcionario : "???";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }

    [ValueConversion(typeof(short), typeof(string))]
    public class ConversorCategoriaImobilizado : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return "???";

            using (var ent = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // int.Parse throws if the text is not numeric. Note that the placeholders here are
                // the reverse of the employee converter's: null gives "???" and a missing category
                // gives "????".
                var codigoCategoria = int.Parse(value.ToString());
                var func =
                    ent.geral_categoria_imobilizado
                        .FirstOrDefault(p => p.codi_categoria_imobilizado == codigoCategoria);
                return func == null ? "????" : func.nome_categoria_imobilizado;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }

    [ValueConversion(typeof(string), typeof(short))]
    public class ConversorStatusPedidoERomaneio : IValueConverter
    {
        /// <summary>
        /// Maps a single-letter status to its label; for example, "Z" becomes "COMPRA AUTORIZADA".
        /// Matching is exact and case-sensitive, and an unknown code gives an empty string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return "";
            switch (value.ToString())
            {
                case "N":
                    return "NOVO";
                case "D":
                    return "EM DIGITAÇÃO";
                case "G":
                    return "AGUARDANDO AUTORIZAÇÃO";
                case "Z":
                    return "COMPRA AUTORIZADA";
                case "A":
                    return "AGUARDANDO ENTREGA";
                case "E":
                    return "ENTREGUE";
                case "P":
                    return "ENTREGA PARCIAL";
                case "C":
                    return "CANCELADO";
                case "F":
                    return "FINALIZADO";
                case "T":
                    return "TODOS";
            }

            return "";
        }

        /// <summary>
        /// The exact inverse of Convert for all ten labels, so a two-way binding returns the
        /// original letter. Any other text gives an empty string.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            if (value == null) return "";
            switch (value.ToString())
            {
                case "NOVO":
                    return "N";
                case "EM DIGITAÇÃO":
                    return "D";
                case "AGUARDANDO ENTREGA":
                    return "A";
                case "AGUARDANDO AUTORIZAÇÃO":
                    return "G";
                case "COMPRA AUTORIZADA":
                    return "Z";
                case "CANCELADO":
                    return "C";
                case "ENTREGUE":
                    return "E";
                case "FINALIZADO":
                    return "F";
                case "ENTREGA PARCIAL":
                    return "P";
                case "TODOS":
                    return "T";
            }

            return "";
        }
    }
}
