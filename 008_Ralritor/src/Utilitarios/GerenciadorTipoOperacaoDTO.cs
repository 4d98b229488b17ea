namespace Ralritor.Utilitarios
{
    /// <summary>
    /// Codes of the operation a pre-sale records in ralritor_prevenda.tipo_operacao (the pre-sale ticket prints the
    /// table/tab of a pre-sale of that operation).
    /// </summary>
    public static class GerenciadorTipoOperacaoDTO
    {
        public const string codigoTipoOperacaoId_PreVenda = "P";
    }
}
