/*
 * One flat report row per sold item, where the sale's header fields (code, date, recipient,
 * document, note, sale total) repeat on every row beside that item's part name, quantity, costs
 * and prices.
 */
using System;


namespace Frota.Movimento.Almoxarifado.VendasAlmoxarifado.Relatorios
{
    public class ItemVendasAlmoxarifado
    {
        public int codigoLancamento { get; set; }
        public DateTime dataLancamento { get; set; }
        public string nomeDestinatario { get; set; }
        public string numeroDocumento { get; set; }
        public string observacaoLancamento { get; set; }
        public decimal valorTotalVenda { get; set; }

        public string nomePecaReposicao { get; set; }
        public decimal quantidadePeca { get; set; }
        public decimal custoUnitario { get; set; }
        public decimal custoTotal { get; set; }
        public decimal valorUnitario { get; set; }
        public decimal valorTotalPeca { get; set; }
    }
}
