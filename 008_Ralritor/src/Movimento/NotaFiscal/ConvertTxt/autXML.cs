/*
 * Holds CNPJ and CPF strings, each exposed as a property over its own private backing field.
 */
namespace Ralritor.Movimento.NotaFiscal.ConvertTxt
{
    public class autXML
    {
        private string _CNPJ;
        private string _CPF;
        public string CNPJ { get => _CNPJ; set => _CNPJ = value; }
        public string CPF { get => _CPF; set => _CPF = value; }
    }

}
