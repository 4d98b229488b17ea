/*
 * Internal class with no members beyond an empty parameterless constructor.
 */
namespace Ralritor.Utilitarios
{
    class Estilos
    {
        public Estilos()
        {
            
        }
    }
}
