/*
 * Converts between a CFOP's internal code (codi_cfop) and one of its three numbers held in
 * fiscal_cfop. The converter parameter picks which number Convert shows. ConvertBack accepts a
 * number from any of the three columns and returns the internal code. Each call opens and disposes
 * its own RalritorEntidades context.
 */
using System;
using System.Linq;
using System.Windows.Data;
using Ralritor;
using Titanium;

namespace Ralritor.Utilitarios
{
    [ValueConversion(typeof(string), typeof(short))]
    public class ConversorCfopNumero : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return "";

            // The binding must supply ConverterParameter, because it is read as text here; only
            // "E", "I" and "N" pick a column.
            var esferaInfluencia = parameter.ToString();
            short codigoCfop = 0;
            // TryParse leaves codigoCfop at 0 for text that is not numeric, so that text and a
            // real 0 both return the integer 0 without querying.
            short.TryParse(value.ToString(), out codigoCfop);

            if (codigoCfop == 0)
                return 0;

            using (var entidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
            {
                var cfop = entidades.fiscal_cfop.FirstOrDefault(p => p.codi_cfop == codigoCfop);
                if (cfop != null)
                {
                    switch (esferaInfluencia)
                    {
                        case "E":
                            return cfop.cfop_estadual;
                        case "I":
                            return cfop.cfop_interestadual;
                        case "N":
                            return cfop.cfop_internacional;
                    }
                }
            }
            return "";
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            if (string.IsNullOrWhiteSpace(value.ToString()))
                return null;
            else
            {

                var numeroCfop = value.ToString();
                // "0" goes back as integer 0, matching what Convert gives for code 0.
                if (numeroCfop == "0")
                    return 0;
                using (var entidades = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
                {
                    // The parameter is ignored here: text equal to a row's cfop_interestadual
                    // returns that row's codi_cfop even when the binding asked for "E". The first
                    // matching row wins.
                    var cfop = entidades.fiscal_cfop.FirstOrDefault(p => p.cfop_estadual == numeroCfop
                    || p.cfop_interestadual == numeroCfop || p.cfop_internacional == numeroCfop);
                    if (cfop != null) return cfop.codi_cfop;
                }
                return null;
            }
        }
    }
}
