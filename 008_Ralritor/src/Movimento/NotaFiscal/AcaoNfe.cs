/*
 * Enumerates six NFe actions; the members take the implicit values 0 to 5 in declaration order.
 */
namespace Ralritor.Movimento.NotaFiscal
{
    public enum AcaoNfe
    {
        TRANSMITIR,
        CANCELAR,
        DOWNLOAD,
        CARTA_CORRECAO,
        INUTILIZAR,
        MANIFESTACAODFE
    }
}
