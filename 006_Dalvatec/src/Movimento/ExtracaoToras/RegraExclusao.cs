/*
 * Subclasses RegraExclusaoCreator without adding any behaviour of its own.
 */
using Titanium;
using Titanium.Utilitarios;
namespace Dalvatec.Movimento.ExtracaoToras
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        /// <summary>
        /// Only the base class's parameterless constructor runs here.
        /// </summary>
        public RegraExclusao()
        {

        }
        
    }
}
