/*
 * Holds one printable line as plain data, putting per-product values and values about the whole
 * order, its client and seller into a single flat object. Every property only reads or writes its
 * own private field; nothing is derived, validated or formatted here. Product figures such as
 * quantity, prices and discounts are strings, while the order totals are decimals, so no code in
 * this class ties the two sets together.
 */
using System;

namespace Ralritor.Movimento.OrdemServicoOficina.Relatorios
{
    public class TicketOrdemServicoOficinaItem
    {
        /// <summary>
        /// The product fields are text rather than numbers, so they arrive already formatted for
        /// display and cannot be summed or compared numerically without parsing. An unset one reads
        /// as null.
        /// </summary>
        private string _numeroProduto;
        private string _codigoProduto;
        private string _nomeProduto;
        private string _quantidade;
        private string _valorUnitario;
        private string _valorDesconto;
        private string _percDesconto;
        private string _valorTotal;
        private string _unidadeMedida;
        /// <summary>
        /// The item's net value is stored apart from its total and discount, and nothing here
        /// checks that the three agree.
        /// </summary>
        private string _valorLiquido;
        private int _codiVenda;
        private int _codigoLancamento;
        /// <summary>
        /// DateTime is a value type, so a date that is never assigned reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        private DateTime _dataLancamento;
        /// <summary>
        /// A short holds only values from -32768 to 32767, so an int identifier needs an explicit
        /// cast to be stored here, and values outside that range must be dealt with before
        /// assignment.
        /// </summary>
        private short _codiCliente;
        private string _nomeCliente;
        private string _formaPagamento;
        private string _nomeVendedor;
        /// <summary>
        /// These order-level amounts are decimals and independent of each other and of the item
        /// strings. For example, setting the discount does not change the net value.
        /// </summary>
        private decimal _valorBrutoOrdemServicoOficina;
        private decimal _valorDescontoOrdemServicoOficina;
        private decimal _percentualDescontoOrdemServicoOficina;
        private decimal _valorLiquidoOrdemServicoOficina;
        private string _nomeDepartamento;
        private string _marcaFabricante;

        /// <summary>
        /// Property names mix PascalCase and camelCase. Renaming one to even out the casing changes
        /// the member name that every caller or name-based lookup uses.
        /// </summary>
        public string NumeroProduto
        {
            get { return _numeroProduto; }
            set { _numeroProduto = value; }
        }

        public string CodigoProduto
        {
            get { return _codigoProduto; }
            set { _codigoProduto = value; }
        }

        public string NomeProduto
        {
            get { return _nomeProduto; }
            set { _nomeProduto = value; }
        }

        public string Quantidade
        {
            get { return _quantidade; }
            set { _quantidade = value; }
        }

        public string ValorUnitario
        {
            get { return _valorUnitario; }
            set { _valorUnitario = value; }
        }

        public string ValorDesconto
        {
            get { return _valorDesconto; }
            set { _valorDesconto = value; }
        }

        public string PercDesconto
        {
            get { return _percDesconto; }
            set { _percDesconto = value; }
        }

        public string ValorTotal
        {
            get { return _valorTotal; }
            set { _valorTotal = value; }
        }

        public string UnidadeMedida
        {
            get { return _unidadeMedida; }
            set { _unidadeMedida = value; }
        }

        public string ValorLiquido
        {
            get { return _valorLiquido; }
            set { _valorLiquido = value; }
        }

        public int codiVenda
        {
            get { return _codiVenda; }
            set { _codiVenda = value; }
        }

        public int codigoLancamento
        {
            get { return _codigoLancamento; }
            set { _codigoLancamento = value; }
        }

        public DateTime dataLancamento
        {
            get { return _dataLancamento; }
            set { _dataLancamento = value; }
        }

        /// <summary>
        /// The setter accepts any short, including 0 and negative values, without checks.
        /// </summary>
        public short codiCliente
        {
            get { return _codiCliente; }
            set { _codiCliente = value; }
        }

        public string nomeCliente
        {
            get { return _nomeCliente; }
            set { _nomeCliente = value; }
        }

        public string formaPagamento
        {
            get { return _formaPagamento; }
            set { _formaPagamento = value; }
        }

        public string nomeVendedor
        {
            get { return _nomeVendedor; }
            set { _nomeVendedor = value; }
        }

        public decimal valorBrutoOrdemServicoOficina
        {
            get { return _valorBrutoOrdemServicoOficina; }
            set { _valorBrutoOrdemServicoOficina = value; }
        }

        public decimal valorDescontoOrdemServicoOficina
        {
            get { return _valorDescontoOrdemServicoOficina; }
            set { _valorDescontoOrdemServicoOficina = value; }
        }

        public decimal percentualDescontoOrdemServicoOficina
        {
            get { return _percentualDescontoOrdemServicoOficina; }
            set { _percentualDescontoOrdemServicoOficina = value; }
        }

        public decimal valorLiquidoOrdemServicoOficina
        {
            get { return _valorLiquidoOrdemServicoOficina; }
            set { _valorLiquidoOrdemServicoOficina = value; }
        }

        public string nomeDepartamento
        {
            get { return _nomeDepartamento; }
            set { _nomeDepartamento = value; }
        }

        public string marcaFabricante
        {
            get { return _marcaFabricante; }
            set { _marcaFabricante = value; }
        }
    }
}
