/*
 * Holds the customer's purchase references as three free-text string fields, each null by default.
 */
namespace Ralritor.Movimento.NotaFiscal.ConvertTxt
{
    public struct Compra
    {
        public string xNEmp; // Nota de empenho de compras governamentais.
        public string xPed;  // Pedido do Cliente
        public string xCont; // informações de contrato do cliente
    }
}
