/*
 * Enumerates four CTe actions: TRANSMITIR, CANCELAR, ENCERRAR and CARTA_CORRECAO.
 */
using System.Data.Entity;
using System.Windows;
using System.Windows.Controls;

namespace Ralritor.Movimento.CTe
{
    public enum AcaoCTe
    {
        TRANSMITIR,
        CANCELAR,
        ENCERRAR,
        CARTA_CORRECAO
    }
}
