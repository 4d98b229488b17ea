/*
 * Declares RegraExclusaoEmissorNf as a RegraExclusaoCreator subclass whose constructor is empty.
 */
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.NotasFiscaisSaida
{
    public class RegraExclusaoEmissorNf : RegraExclusaoCreator
    {

        public RegraExclusaoEmissorNf()
        { 
        }

    }
}
