/*
 * Declares an empty RegraExclusao whose behaviour comes entirely from RegraExclusaoCreator.
 */
using Titanium;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.AlteracaoCadastroToras
{
    public class RegraExclusao : RegraExclusaoCreator
    {
    }
}
