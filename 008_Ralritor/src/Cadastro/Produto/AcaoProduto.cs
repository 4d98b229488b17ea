/*
 * Enumerates three product actions: INATIVAR, EXCLUIR and REATIVAR.
 */
namespace Ralritor.Cadastro.Produto
{
    public enum AcaoProduto
    {
        INATIVAR,
        EXCLUIR,
        REATIVAR
    }
}
