/*
 * Enumerates three MDFe actions: TRANSMITIR, CANCELAR and ENCERRAR, with no CARTA_CORRECAO.
 */
namespace Ralritor.Movimento.MDFe
{
    public enum AcaoMDFe
    {
        TRANSMITIR,
        CANCELAR,
        ENCERRAR
    }
}
