/*
 * Presence modes of an operation, each carrying Description text; values 0 to 5 run in sequence
 * and NaoPresencialOutros jumps to 9.
 */
namespace Ralritor.Utilitarios
{
    public enum TipoOperacaoPresencialNFe
    {
        /// <summary>
        /// Zero is the default for an unset field of this type, so an unset field reads as Não se
        /// Aplica.
        /// </summary>
        [System.ComponentModel.Description("Não se Aplica")]
        NaoSeAplica = 0,
        [System.ComponentModel.Description("Operação Presencial")]
        Presencial = 1,
        [System.ComponentModel.Description("Internet,Não Presencial")]
        NaoPresencialInternet = 2,
        [System.ComponentModel.Description("Teleatendimento,Não Presencial")]
        NaoPresencialTeleatendimento = 3,
        [System.ComponentModel.Description("NFC-e,Entrega Domicílio")]
        NaoPresencialNfceEntregaDomicilio = 4,
        [System.ComponentModel.Description("Presencial, Fora do Estabelecimento")]
        PresencialForaEstabelecimento = 5,
        [System.ComponentModel.Description("Não Presencial, Outros")]
        NaoPresencialOutros = 9
    }
}
