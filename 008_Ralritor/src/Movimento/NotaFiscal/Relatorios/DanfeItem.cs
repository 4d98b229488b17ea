/*
 * Holds one report line as plain strings: product code and description, classification codes,
 * unit, quantity and price, ICMS, ICMS ST and IPI bases, rates and values, and a discount. Each
 * property only returns or replaces its field, and nothing computes one value from another. The
 * identregcabecalho string pairs a row with a header by value, but no check keeps that pairing
 * valid.
 */
namespace Ralritor.Movimento.NotaFiscal.Relatorios
{
    /// <summary>
    /// No constructor is declared, so every field starts out null and stays null until set.
    /// </summary>
    public class DanfeItem
    {
        private string _identreg;
        /// <summary>
        /// Several rows may carry the same identregcabecalho; nothing here stops duplicate or
        /// unmatched values.
        /// </summary>
        private string _identregcabecalho;
        private string _codigo;
        private string _descricao;
        private string _ncmsh;
        private string _csticms;
        private string _cfop;
        private string _un;
        /// <summary>
        /// Quantity, unit price and total are separate strings: setting quantidade to "2" and
        /// valorunitario to "5" leaves valortotal null until it is set, and no check makes the
        /// total equal their product.
        /// </summary>
        private string _quantidade;
        private string _valorunitario;
        private string _valortotal;
        /// <summary>
        /// The ICMS base, rate and value are not tied together here, so a valoricms that does not
        /// match base times rate is stored just as given.
        /// </summary>
        private string _basecalculoicms;
        private string _valoricms;
        private string _aliquotaicms;
        private string _aliquotaipi;
        private string _valoripi;
        private string _basecalculoicmsst;
        private string _valoricmsst;
        /// <summary>
        /// This per-line discount is unrelated to the header's desconto; line discounts are never
        /// summed into the header here.
        /// </summary>
        private string _desconto;
        /// <summary>
        /// Every property below is a plain pass-through to its field, returning exactly the string
        /// last set, or null if none was.
        /// </summary>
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
        public string codigo
        {
            get { return this._codigo; }
            set { this._codigo = value; }
        }
        public string descricao
        {
            get { return this._descricao; }
            set { this._descricao = value; }
        }
        public string ncmsh
        {
            get { return this._ncmsh; }
            set { this._ncmsh = value; }
        }
        public string csticms
        {
            get { return this._csticms; }
            set { this._csticms = value; }
        }
        public string cfop
        {
            get { return this._cfop; }
            set { this._cfop = value; }
        }
        public string un
        {
            get { return this._un; }
            set { this._un = value; }
        }
        public string quantidade
        {
            get { return this._quantidade; }
            set { this._quantidade = value; }
        }
        public string valorunitario
        {
            get { return this._valorunitario; }
            set { this._valorunitario = value; }
        }
        public string valortotal
        {
            get { return this._valortotal; }
            set { this._valortotal = value; }
        }
        public string basecalculoicms
        {
            get { return this._basecalculoicms; }
            set { this._basecalculoicms = value; }
        }
        public string valoricms
        {
            get { return this._valoricms; }
            set { this._valoricms = value; }
        }
        public string aliquotaicms
        {
            get { return this._aliquotaicms; }
            set { this._aliquotaicms = value; }
        }
        public string aliquotaipi
        {
            get { return this._aliquotaipi; }
            set { this._aliquotaipi = value; }
        }
        public string valoripi
        {
            get { return this._valoripi; }
            set { this._valoripi = value; }
        }
        public string basecalculoicmsst
        {
            get { return this._basecalculoicmsst; }
            set { this._basecalculoicmsst = value; }
        }
        public string valoricmsst
        {
            get { return this._valoricmsst; }
            set { this._valoricmsst = value; }
        }
        public string desconto
        {
            get { return this._desconto; }
            set { this._desconto = value; }
        }
    }
}
