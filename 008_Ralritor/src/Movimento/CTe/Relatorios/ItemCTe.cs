/*
 * Holds one CT-e's printable data as plain values: emission date, number, status and CFOP text,
 * the sender, recipient and payer details, the tax and charge amounts, and the volume and weight
 * data. Every property is a read/write wrapper over the matching underscore field, with no checks,
 * defaults or conversions, so a reader gets back exactly what a caller assigned. Amounts are
 * stored, not computed, so the code that fills an item must keep them consistent with one another.
 */
namespace Ralritor.Movimento.CTe.Relatorios
{
    /// <summary>
    /// Classe modelo para impressão do CTe
    /// </summary>
    public class ItemCTe
    {
        /// <summary>
        /// Nothing sets these fields at construction, so until they are assigned the numbers read
        /// as zero, the date as DateTime.MinValue and every string as null; consumers must cope
        /// with a partly filled item.
        /// </summary>
        private int _codigoLancamento;
        /// <summary>
        /// The full DateTime is kept, time of day included; nothing here truncates it to a date.
        /// </summary>
        private System.DateTime _dataEmissao;
        private int _numeroCTe;
        /// <summary>
        /// The status is free text rather than an enum, so any value a caller assigns is accepted.
        /// </summary>
        private string _situacaoCTe;
        /// <summary>
        /// The CFOP code is kept as text, so leading zeros or punctuation survive exactly as
        /// assigned.
        /// </summary>
        private string _codigoCfop;
        private string _descricaoCfop;
        private string _nomeDestinatario;
        /// <summary>
        /// Document numbers are stored as text with no format check, so any masking or punctuation
        /// must come from the caller.
        /// </summary>
        private string _cpfCnpjDestinatario;
        private string _inscricaoEstadualDestinatario;
        private string _ufDestinatario;
        private string _nomeRemetente;
        private string _cpfCnpjRemetente;
        private string _inscricaoEstadualRemetente;
        private string _ufRemetente;
        private string _nomeTomador;
        /// <summary>
        /// Amounts use decimal, so values such as 0.10 are held exactly and sums don't pick up
        /// binary floating-point error.
        /// </summary>
        private decimal _valorProduto;
        /// <summary>
        /// Nothing here subtracts the discount from any other amount or enforces its sign.
        /// </summary>
        private decimal _valorDesconto;
        private decimal _baseCalcIcms;
        private decimal _valorIcms;
        private decimal _baseCalcIcmsSubst;
        private decimal _valorIcmsSubst;
        private decimal _valorIpi;
        private decimal _valorSeguros;
        private decimal _valorOutras;
        private decimal _valorFrete;
        /// <summary>
        /// The total is independent of the other amounts: setting valorProduto to 100 and
        /// valorFrete to 20 leaves valorTotal at 0 until it is assigned.
        /// </summary>
        private decimal _valorTotal;
        /// <summary>
        /// The volume quantity is text, not a number, so it must be parsed before it can be summed
        /// or compared numerically.
        /// </summary>
        private string _quantidadeVolumes;
        private string _descricaoVolumes;
        /// <summary>
        /// The weight is stored as given, with no unit conversion in this class.
        /// </summary>
        private decimal _pesoLiquidoTon;
        /// <summary>
        /// Property names start in lower case, so any code that looks them up by a name string must
        /// use this exact spelling.
        /// </summary>
        public int codigoLancamento
        {
            get => this._codigoLancamento;
            set => this._codigoLancamento = value;
        }

        public System.DateTime dataEmissao
        {
            get => this._dataEmissao;
            set => this._dataEmissao = value;
        }

        public int numeroCTe
        {
            get => this._numeroCTe;
            set => this._numeroCTe = value;
        }

        public string situacaoCTe
        {
            get => this._situacaoCTe;
            set => this._situacaoCTe = value;
        }

        public string codigoCfop
        {
            get => this._codigoCfop;
            set => this._codigoCfop = value;
        }

        public string descricaoCfop
        {
            get => this._descricaoCfop;
            set => this._descricaoCfop = value;
        }

        public string nomeDestinatario
        {
            get => this._nomeDestinatario;
            set => this._nomeDestinatario = value;
        }

        public string cpfCnpjDestinatario
        {
            get => this._cpfCnpjDestinatario;
            set => this._cpfCnpjDestinatario = value;
        }

        public string inscricaoEstadualDestinatario
        {
            get => this._inscricaoEstadualDestinatario;
            set => this._inscricaoEstadualDestinatario = value;
        }

        public string ufDestinatario
        {
            get => this._ufDestinatario;
            set => this._ufDestinatario = value;
        }

        public string nomeRemetente
        {
            get => this._nomeRemetente;
            set => this._nomeRemetente = value;
        }

        public string cpfCnpjRemetente
        {
            get => this._cpfCnpjRemetente;
            set => this._cpfCnpjRemetente = value;
        }

        public string inscricaoEstadualRemetente
        {
            get => this._inscricaoEstadualRemetente;
            set => this._inscricaoEstadualRemetente = value;
        }

        public string ufRemetente
        {
            get => this._ufRemetente;
            set => this._ufRemetente = value;
        }

        public string nomeTomador
        {
            get => this._nomeTomador;
            set => this._nomeTomador = value;
        }

        public decimal valorProduto
        {
            get => this._valorProduto;
            set => this._valorProduto = value;
        }

        public decimal valorDesconto
        {
            get => this._valorDesconto;
            set => this._valorDesconto = value;
        }
        /// <summary>
        /// Base de Calculo
        /// </summary>
        public decimal baseCalcIcms
        {
            get => this._baseCalcIcms;
            set => this._baseCalcIcms = value;
        }

        public decimal valorIcms
        {
            get => this._valorIcms;
            set => this._valorIcms = value;
        }
        /// <summary>
        /// Base de Calculo com Imposto de Substituição
        /// </summary>
        public decimal baseCalcIcmsSubst
        {
            get => this._baseCalcIcmsSubst;
            set => this._baseCalcIcmsSubst = value;
        }

        public decimal valorIcmsSubst
        {
            get => this._valorIcmsSubst;
            set => this._valorIcmsSubst = value;
        }

        public decimal valorIpi
        {
            get => this._valorIpi;
            set => this._valorIpi = value;
        }

        public decimal valorSeguros
        {
            get => this._valorSeguros;
            set => this._valorSeguros = value;
        }

        public decimal valorOutras
        {
            get => this._valorOutras;
            set => this._valorOutras = value;
        }

        public decimal valorFrete
        {
            get => this._valorFrete;
            set => this._valorFrete = value;
        }

        public decimal valorTotal
        {
            get => this._valorTotal;
            set => this._valorTotal = value;
        }

        public string quantidadeVolumes
        {
            get => this._quantidadeVolumes;
            set => this._quantidadeVolumes = value;
        }

        public string descricaoVolumes
        {
            get => this._descricaoVolumes;
            set => this._descricaoVolumes = value;
        }

        public decimal pesoLiquidoTon
        {
            get => this._pesoLiquidoTon;
            set => this._pesoLiquidoTon = value;
        }
    }
}
