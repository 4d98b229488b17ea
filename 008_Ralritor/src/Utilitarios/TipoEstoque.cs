/*
 * Stock kinds start at 1, so the default value zero matches no member.
 */
using System.ComponentModel;

namespace Ralritor.Utilitarios
{
    public enum TipoEstoque
    {
        [Description("Fisico")]
        Fisico = 1,

        [Description("Fiscal")]
        Fiscal = 2,
    }
}
