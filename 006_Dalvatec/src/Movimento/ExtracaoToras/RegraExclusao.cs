using Titanium;
using Titanium.Database;
using Titanium.Utilitarios;
using Dalvatec.Administrativo.Embarcacao;
using Titanium.Seguranca;
namespace Dalvatec.Movimento.ExtracaoToras
{
    /// <summary>
    /// Adds no checks, so extraction records use the inherited default deletion rule.
    /// </summary>
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {

        }
        
    }
}
