using System.Data.Objects;
using System.Linq;

namespace Titanium
{
    /// <summary>
    /// Query helpers for the entity sets (used with "using static Titanium.Funcoes").
    /// </summary>
    public static class Funcoes
    {
        /// <summary>
        /// The same query with its results left out of the context's tracking, for lists that
        /// are only read. The set itself keeps tracking.
        /// </summary>
        public static IQueryable<T> AsNoTracking<T>(this ObjectQuery<T> consulta)
        {
            var copia = (ObjectQuery<T>)consulta.Select(p => p);
            copia.MergeOption = MergeOption.NoTracking;
            return copia;
        }

        /// <summary>
        /// Hands the value to the function and returns its result, so a value can be carried on
        /// in one expression.
        /// </summary>
        public static R Let<T, R>(this T valor, System.Func<T, R> funcao)
        {
            return funcao(valor);
        }
    }
}
