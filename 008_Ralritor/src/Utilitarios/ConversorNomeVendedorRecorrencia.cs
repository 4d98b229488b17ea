/*
 * Resolves the salesperson name for a ralritor_contrato_recorrencia. It reloads the stored rows
 * with the same codi_contrato_recorrencia from a new context. It returns the nome_funcionario of
 * the first row whose positive codi_funcionario matches a geral_funcionario. A null value gives
 * "", and no match gives "Nenhum".
 */
using System;
using System.Linq;
using System.Windows.Data;
using Ralritor;
using Titanium;

namespace Ralritor.Utilitarios
{
    [ValueConversion(typeof(ralritor_contrato_recorrencia), typeof(string))]
    public class ConversorNomeVendedorRecorrencia : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return "";

            ralritor_contrato_recorrencia recorrencia = value as ralritor_contrato_recorrencia;

            string nomeVendedor = "Nenhum";

            using (RalritorEntidades contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // Reads from the database rather than the bound object, so the name reflects the
                // stored codi_funcionario for that contract code.
                var itens = contexto.ralritor_contrato_recorrencia.Where(p => p.codi_contrato_recorrencia == recorrencia.codi_contrato_recorrencia).ToList();

                foreach (var itemRecorrencia in itens)
                {
                    if (itemRecorrencia.codi_funcionario > 0)
                    {
                        geral_funcionario vendedor = contexto.geral_funcionario.FirstOrDefault(p => p.codi_funcionario == itemRecorrencia.codi_funcionario);

                        // The first resolvable employee wins; rows whose code matches no
                        // geral_funcionario are skipped and the loop continues.
                        if (vendedor != null) return vendedor.nome_funcionario;
                    }
                }
            }

            return nomeVendedor;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
