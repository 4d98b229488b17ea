/*
 * Holds a weapon's type plus three strings: nSerie, nCano and descr.
 */
namespace Ralritor.Movimento.NotaFiscal.ConvertTxt
{
    public class Arma
    {
        public TpcnTipoArma tpArma;
        public string nSerie;
        public string nCano;
        public string descr; 
    }
}
