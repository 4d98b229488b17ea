/*
 * Holds one record of summary values as plain data: twelve private fields, each exposed by a
 * public property whose getter and setter only read or write that field. Nothing is computed,
 * checked or formatted here. Whatever fills the object decides the values and keeps them
 * consistent with each other.
 */
namespace Ralritor.Movimento.OrdemServicoOficina.Relatorios
{
    public class OrdemServicoOficinaItem
    {
        private int _codigoLancamento;
        private string _numeroOsAnual;
        private string _numeroOsAnac;
        /// <summary>
        /// The date and time is kept as text, so its format is set entirely by the code that
        /// assigns it, and no date arithmetic happens in this class.
        /// </summary>
        private string _dataHoraOS;
        private string _nomeCliente;
        private string _formaPagamento;
        /// <summary>
        /// The four amounts are independent fields. Setting the gross value or the discount does
        /// not recompute the percentage or the net value, so a caller that changes one amount must
        /// set the related ones itself.
        /// </summary>
        private decimal _valorBrutoOS;
        private decimal _valorDescontoOS;
        private decimal _percentualDescontoOS;
        private decimal _valorLiquidoOS;
        private string _observacaoOS;
        private string _situacaoOS;

        /// <summary>
        /// The fields have no initializers, so an unset number reads as 0 and an unset string reads
        /// as null.
        /// </summary>
        public int codigoLancamento
        {
            get { return _codigoLancamento; }
            set { _codigoLancamento = value; }
        }

        public string numeroOsAnual
        {
            get { return _numeroOsAnual; }
            set { _numeroOsAnual = value; }
        }

        public string numeroOsAnac
        {
            get { return _numeroOsAnac; }
            set { _numeroOsAnac = value; }
        }

        public string dataHoraOS
        {
            get { return _dataHoraOS; }
            set { _dataHoraOS = value; }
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

        public decimal valorBrutoOS
        {
            get { return _valorBrutoOS; }
            set { _valorBrutoOS = value; }
        }

        public decimal valorDescontoOS
        {
            get { return _valorDescontoOS; }
            set { _valorDescontoOS = value; }
        }

        public decimal percentualDescontoOS
        {
            get { return _percentualDescontoOS; }
            set { _percentualDescontoOS = value; }
        }

        public decimal valorLiquidoOS
        {
            get { return _valorLiquidoOS; }
            set { _valorLiquidoOS = value; }
        }

        public string observacaoOS
        {
            get { return _observacaoOS; }
            set { _observacaoOS = value; }
        }

        public string situacaoOS
        {
            get { return _situacaoOS; }
            set { _situacaoOS = value; }
        }
    }
}
