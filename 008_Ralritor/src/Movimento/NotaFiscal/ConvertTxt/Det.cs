/*
 * Groups Prod, Imposto and impostoDevol, all created in the constructor so none starts null;
 * infAdProd starts null.
 */
namespace Ralritor.Movimento.NotaFiscal.ConvertTxt
{
    public class Det
    {
        public Prod Prod;
        public Imposto Imposto;
        public impostoDevol impostoDevol;
        public string infAdProd;

        public Det()
        {
            Prod = new Prod();
            Imposto = new Imposto();
            impostoDevol = new impostoDevol();
        }
    }
}
