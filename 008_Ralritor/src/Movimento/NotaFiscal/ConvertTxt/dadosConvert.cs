namespace Ralritor.Movimento.NotaFiscal.ConvertTxt
{
}
