using Titanium.Utilitarios;
using System.Data.Objects;
using System.Linq.Expressions;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// Classe para configurar e gerar regra de exclusão para os cadastros solicitados, validando se não será permitido excluir
    /// um registro caso ele esteja sendo utilizado em outra tela de acesso.
    /// </summary>
    public class RegraExclusaoCreator
    {       
        /// <summary>
        /// Construtor padrão da classe RegraExclusao
        /// </summary>
        public RegraExclusaoCreator()
        {          

        }
    }
}
