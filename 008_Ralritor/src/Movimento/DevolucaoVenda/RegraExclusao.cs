/*
 * Subclass of RegraExclusaoCreator with only an empty constructor, so all behaviour is inherited.
 */
using Gourmet;
using Titanium;
using Titanium.Utilitarios;
using System.Windows;

namespace Ralritor.Movimento.DevolucaoVenda
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        #region Construtor

        public RegraExclusao()
        {
        }
        #endregion

    }
}
