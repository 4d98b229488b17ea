using Titanium;
using Titanium.Contratos;
using Titanium.Utilitarios;
using Titanium.Utilitarios.Estrutura;

namespace Dalvatec.Movimento.AlteracaoCadastroToras
{
    /// <summary>
    /// Deletion rule for this screen, relying entirely on the base creator's behaviour.
    /// </summary>
    public class RegraExclusao : RegraExclusaoCreator
    {
    }
}
