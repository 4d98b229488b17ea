/*
 * Plain data holder with an integer code and two unvalidated string values.
 */
namespace Ralritor.Movimento.Venda
{
    public class SelecaoOrcamentoItem
    {
        public int Codigo { get; set; }

        public string Data { get; set; }

        public string Dados { get; set; }
    }
}
