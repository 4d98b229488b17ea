/*
 * Identifies nozzle, pump and tank by int and keeps the start and end readings as strings; it is
 * embedded in Comb.
 */
namespace Ralritor.Movimento.NotaFiscal.ConvertTxt
{
    public struct Encerrante
    {
        public int nBico; // Numeração dos bicos
        public int nBomba; // Numeração das bombas
        public int nTanque; // Numeração dos tanques
        public string vEncIni; // Valor do Encerrante Inicial
        public string vEncFin; // Valor do Encerrante Final
    }
}
