/*
 * Stores the fatura text for one report header in twelve fixed string slots, plus its own identreg
 * and an identregcabecalho string. Every property only returns or replaces its field, with no
 * parsing, ordering or validation. Slots that are never set stay null.
 */
namespace Ralritor.Movimento.NotaFiscal.Relatorios
{
    /// <summary>
    /// Because the slots are twelve separate properties rather than a list, one instance holds at
    /// most twelve entries; a thirteenth needs another instance or a new property, and gaps between
    /// filled slots are allowed.
    /// </summary>
    public class DanfeFaturas
    {
        private string _identreg;
        /// <summary>
        /// Nothing here checks that identregcabecalho matches the identreg of any DanfeCabecalho;
        /// the pairing is kept only by the code that fills both.
        /// </summary>
        private string _identregcabecalho;
        private string _fatura01;
        private string _fatura02;
        private string _fatura03;
        private string _fatura04;
        private string _fatura05;
        private string _fatura06;
        private string _fatura07;
        private string _fatura08;
        private string _fatura09;
        private string _fatura10;
        private string _fatura11;
        private string _fatura12;
        public string identreg
        {
            get { return this._identreg; }
            set { this._identreg = value; }
        }
        public string identregcabecalho
        {
            get { return this._identregcabecalho; }
            set { this._identregcabecalho = value; }
        }
        /// <summary>
        /// Slots are independent: setting fatura03 without fatura01 or fatura02 is accepted, and
        /// the report sees null in the skipped slots.
        /// </summary>
        public string fatura01
        {
            get { return this._fatura01; }
            set { this._fatura01 = value; }
        }
        public string fatura02
        {
            get { return this._fatura02; }
            set { this._fatura02 = value; }
        }
        public string fatura03
        {
            get { return this._fatura03; }
            set { this._fatura03 = value; }
        }
        public string fatura04
        {
            get { return this._fatura04; }
            set { this._fatura04 = value; }
        }
        public string fatura05
        {
            get { return this._fatura05; }
            set { this._fatura05 = value; }
        }
        public string fatura06
        {
            get { return this._fatura06; }
            set { this._fatura06 = value; }
        }
        public string fatura07
        {
            get { return this._fatura07; }
            set { this._fatura07 = value; }
        }
        public string fatura08
        {
            get { return this._fatura08; }
            set { this._fatura08 = value; }
        }
        public string fatura09
        {
            get { return this._fatura09; }
            set { this._fatura09 = value; }
        }
        public string fatura10
        {
            get { return this._fatura10; }
            set { this._fatura10 = value; }
        }

        /// <summary>
        /// fatura11 and fatura12 drop the this. prefix but read and write their fields exactly like
        /// the slots above.
        /// </summary>
        public string fatura11
        {
            get
            {
                return _fatura11;
            }

            set
            {
                _fatura11 = value;
            }
        }

        public string fatura12
        {
            get
            {
                return _fatura12;
            }

            set
            {
                _fatura12 = value;
            }
        }
    }
}
