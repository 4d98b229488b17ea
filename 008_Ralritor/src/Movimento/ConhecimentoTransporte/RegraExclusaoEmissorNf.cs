/*
 * Declares a subclass of RegraExclusaoCreator that adds no members.
 */
using Titanium.Utilitarios;

namespace Ralritor.Movimento.ConhecimentoTransporte
{
    public class RegraExclusaoEmissorNf : RegraExclusaoCreator
    {
    }
}
