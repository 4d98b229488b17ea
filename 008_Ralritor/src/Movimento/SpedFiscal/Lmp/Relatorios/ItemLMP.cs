/*
 * A plain data record with no behaviour of its own; it groups stock quantities, a movement date
 * and type, and the number, series, date, party and quantity of one purchase invoice and one sale
 * invoice.
 */
using System;

namespace Ralritor.Movimento.SpedFiscal.Lmp.Relatorios
{
    /// <summary>
    /// No property here is derived from another, so values such as estoqueDisponivel or totalSaidas
    /// hold only what the code filling the object assigns. An unset DateTime property stays at
    /// DateTime.MinValue, and an unset string stays null.
    /// </summary>
    public class ItemLMP
    {
        public string nomeProduto { get; set; }
        public DateTime dataMovimento { get; set; }
        public string tipoMovimento { get; set; }
        public decimal estoqueInicial { get; set; }
        public decimal totalCompras { get; set; }
        public decimal outrasEntradas { get; set; }
        public decimal estoqueDisponivel { get; set; }
        public decimal totalVendas { get; set; }
        public decimal outrasSaidas { get; set; }
        public decimal totalSaidas { get; set; }
        public decimal estoqueContabil { get; set; }
        public decimal estoqueFinal { get; set; }
        public decimal qtdeVariacao { get; set; }
        public string numeroNfCompra { get; set; }
        public string serieNfCompra { get; set; }
        public DateTime dataNfCompra { get; set; }
        public string fornecedorNfCompra { get; set; }
        public decimal qtdeEntrada { get; set; }
        public string numeroNfVenda { get; set; }
        public string serieNfVenda { get; set; }
        public DateTime dataNfVenda { get; set; }
        public string clienteNfVenda { get; set; }
        public decimal qtdeVenda { get; set; }
        public string observacao { get; set; }
    }
}
