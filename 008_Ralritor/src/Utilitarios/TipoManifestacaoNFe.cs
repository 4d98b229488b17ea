/*
 * Manifestation states, each with display text in a Description attribute; values 0 to 4 are
 * single states, while 8 and 9 name combined choices.
 */
namespace Ralritor.Utilitarios
{
    public enum TipoManifestacaoNFe
    {
        [System.ComponentModel.Description("Sem Manifestação")]
        Nenhuma = 0,
        [System.ComponentModel.Description("Ciência da Operação")]
        Ciencia = 1,
        [System.ComponentModel.Description("Confirmação da Operação")]
        Confirmacao = 2,
        [System.ComponentModel.Description("Desconhecimento da Operação")]
        Desconhecimento = 3,
        [System.ComponentModel.Description("Operação não Realizada")]
        Recusa = 4,
        /// <summary>
        /// Numbering jumps to 8, so casting 5, 6 or 7 gives an unnamed value.
        /// </summary>
        [System.ComponentModel.Description("Sem Manif. ou Ciência")]
        NenhumaOuCiencia = 8,
        [System.ComponentModel.Description("Todos")]
        Todos = 9
    }
}
