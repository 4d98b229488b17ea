/*
 * Holds, as plain strings, every value one report header needs: the emitente, destinatario, local
 * de entrega and transportador blocks, tax bases and totals, volume data, dates, footer text and
 * two image paths. Each property only reads or writes its private field, with no parsing,
 * formatting, validation or cross-checks, so whoever fills an instance decides every value and its
 * format, and the report reads them back unchanged. DanfeItem and DanfeFaturas rows carry an
 * identregcabecalho string that pairs by name with identreg here, but nothing in these classes
 * ties the two together or checks that they match.
 */
namespace Ralritor.Movimento.NotaFiscal.Relatorios
{
    /// <summary>
    /// No constructor is declared, so the default one is used and every field starts out null; a
    /// report reading a property that nobody set gets null, not an empty string.
    /// </summary>
    public class DanfeCabecalho
    {
        /// <summary>
        /// identreg is the only header value with a counterpart in the other two classes; no code
        /// here assigns or compares them, so keeping a header and its rows in step is up to the
        /// code that creates them.
        /// </summary>
        private string _identreg;
        /// <summary>
        /// The emitente values are kept as separate strings (name, fantasia, street, number,
        /// bairro, CEP, city, UF, phone, with IE, substitute IE and CNPJ further down), so nothing
        /// here joins them into one address line or checks a CNPJ's digits.
        /// </summary>
        private string _nomeemitente;
        private string _fantasiaemitente;
        private string _enderecoemitente;
        private string _numeroemitente;
        private string _bairroemitente;
        private string _cepemitente;
        private string _cidadeemitente;
        private string _ufemitente;
        private string _foneemitente;
        /// <summary>
        /// Any string is accepted for this flag-like value; no list of allowed codes is enforced,
        /// so a consumer that compares it with fixed codes must also cope with other text and with
        /// null.
        /// </summary>
        private string _flentradasaida;
        /// <summary>
        /// The number, series, access key and protocol are text, which keeps leading zeros and any
        /// grouping exactly as set: "000123" stays "000123" instead of becoming 123.
        /// </summary>
        private string _numeronfe;
        private string _serienfe;
        private string _chaveacesso;
        private string _numeroprotocolo;
        /// <summary>
        /// statusCancelada is a string, not a bool, so what counts as cancelled depends only on the
        /// text the caller writes and the text the report tests for.
        /// </summary>
        private string _statusCancelada;
        private string _naturezaoperacao;
        private string _ieemitente;
        private string _iesubstitutotrib;
        private string _cnpjemitente;
        /// <summary>
        /// The destinatario block has the same shape as the emitente block but no fantasia field.
        /// </summary>
        private string _nomedestinatario;
        private string _cnpjdestinatario;
        private string _enderecodestinatario;
        private string _numerodestinatario;
        private string _bairrodestinatario;
        private string _cepdestinatario;
        private string _cidadedestinatario;
        private string _ufdestinatario;
        private string _fonedestinatario;
        private string _iedestinatario;
        /// <summary>
        /// The local de entrega fields repeat the destinatario shape; they are never copied from
        /// the destinatario values, so unless set they stay null even when a destinatario is filled
        /// in.
        /// </summary>
        private string _nomeLocalEntrega;
        private string _cnpjLocalEntrega;
        private string _enderecoLocalEntrega;
        private string _numeroLocalEntrega;
        private string _bairroLocalEntrega;
        private string _cepLocalEntrega;
        private string _cidadeLocalEntrega;
        private string _ufLocalEntrega;
        private string _foneLocalEntrega;
        private string _ieLocalEntrega;
        /// <summary>
        /// Dates and the time are strings with no DateTime behind them, so no format is imposed and
        /// no check is made that the saida date comes on or after the emissao date.
        /// </summary>
        private string _dtemissao;
        private string _dtsaida;
        private string _hrsaida;
        /// <summary>
        /// Amounts are text, not decimals, and nothing here adds them up: setting
        /// valortotalprodutos to "10,00" and valorfrete to "5,00" leaves valortotalnfe null until
        /// it is set too, and DanfeItem values are never summed into these fields.
        /// </summary>
        private string _basecalculoicms;
        private string _valoricms;
        private string _basecalculoicmsst;
        private string _valoricmsst;
        private string _valortotalprodutos;
        private string _valorfrete;
        private string _valorseguro;
        private string _desconto;
        private string _outrasdespesasacessorias;
        private string _valortotalipi;
        private string _valortotalnfe;
        /// <summary>
        /// The transportador block, with its own flag-like frete value, accepts any text for each
        /// part, including a plate or UF that does not match any expected pattern.
        /// </summary>
        private string _nometransportador;
        private string _flfrete;
        private string _codigoantt;
        private string _placaveiculo;
        private string _ufplacaveiculo;
        private string _cnpjtransportador;
        private string _enderecotransportador;
        private string _numerotransportador;
        private string _cidadetransportador;
        private string _uftransportador;
        private string _ietransportador;
        /// <summary>
        /// These are volume values; _numero here is a field of its own and is unrelated to
        /// _numeronfe or to the address number fields.
        /// </summary>
        private string _quantidade;
        private string _especie;
        private string _marca;
        private string _numero;
        /// <summary>
        /// Both weights are text, so no check is made that the liquido weight does not exceed the
        /// bruto weight.
        /// </summary>
        private string _pesobruto;
        private string _pesoliquido;
        /// <summary>
        /// Only one complementary-information slot exists despite the 01 suffix, so any extra text
        /// has to fit in this one string.
        /// </summary>
        private string _informacoescmpl01;
        private string _rodape;
        /// <summary>
        /// The two path fields only hold text; this class never opens, loads or checks the files
        /// they name, and a relative path is not made absolute here.
        /// </summary>
        private string _pathlogotipo;
        private string _pathbarras;
        /// <summary>
        /// ambiente has no default and no allowed set of values; it stays null until the caller
        /// sets it.
        /// </summary>
        private string _ambiente;

        /// <summary>
        /// Every property below is a plain pass-through to the field with the same name plus a
        /// leading underscore: setting a value and reading it back returns that same string, null
        /// included.
        /// </summary>
        public string identreg
        {
            get { return this._identreg; }
            set { this._identreg = value; }
        }
        public string nomeemitente
        {
            get { return this._nomeemitente; }
            set { this._nomeemitente = value; }
        }
        public string fantasiaemitente
        {
            get { return this._fantasiaemitente; }
            set { this._fantasiaemitente = value; }
        }
        public string enderecoemitente
        {
            get { return this._enderecoemitente; }
            set { this._enderecoemitente = value; }
        }
        public string numeroemitente
        {
            get { return this._numeroemitente; }
            set { this._numeroemitente = value; }
        }
        public string bairroemitente
        {
            get { return this._bairroemitente; }
            set { this._bairroemitente = value; }
        }
        public string cepemitente
        {
            get { return this._cepemitente; }
            set { this._cepemitente = value; }
        }
        public string cidadeemitente
        {
            get { return this._cidadeemitente; }
            set { this._cidadeemitente = value; }
        }
        public string ufemitente
        {
            get { return this._ufemitente; }
            set { this._ufemitente = value; }
        }
        public string foneemitente
        {
            get { return this._foneemitente; }
            set { this._foneemitente = value; }
        }
        public string flentradasaida
        {
            get { return this._flentradasaida; }
            set { this._flentradasaida = value; }
        }
        public string numeronfe
        {
            get { return this._numeronfe; }
            set { this._numeronfe = value; }
        }
        public string serienfe
        {
            get { return this._serienfe; }
            set { this._serienfe = value; }
        }
        public string chaveacesso
        {
            get { return this._chaveacesso; }
            set { this._chaveacesso = value; }
        }
        public string numeroprotocolo
        {
            get { return this._numeroprotocolo; }
            set { this._numeroprotocolo = value; }
        }
        /// <summary>
        /// Written on one line, statusCancelada has the same get and set as the block-bodied
        /// properties around it.
        /// </summary>
        public string statusCancelada { get { return this._statusCancelada; } set { this._statusCancelada = value; } }
        public string naturezaoperacao
        {
            get { return this._naturezaoperacao; }
            set { this._naturezaoperacao = value; }
        }
        public string ieemitente
        {
            get { return this._ieemitente; }
            set { this._ieemitente = value; }
        }
        public string iesubstitutotrib
        {
            get { return this._iesubstitutotrib; }
            set { this._iesubstitutotrib = value; }
        }
        public string cnpjemitente
        {
            get { return this._cnpjemitente; }
            set { this._cnpjemitente = value; }
        }
        public string nomedestinatario
        {
            get { return this._nomedestinatario; }
            set { this._nomedestinatario = value; }
        }
        public string cnpjdestinatario
        {
            get { return this._cnpjdestinatario; }
            set { this._cnpjdestinatario = value; }
        }
        public string enderecodestinatario
        {
            get { return this._enderecodestinatario; }
            set { this._enderecodestinatario = value; }
        }
        public string numerodestinatario
        {
            get { return this._numerodestinatario; }
            set { this._numerodestinatario = value; }
        }
        public string bairrodestinatario
        {
            get { return this._bairrodestinatario; }
            set { this._bairrodestinatario = value; }
        }
        public string cepdestinatario
        {
            get { return this._cepdestinatario; }
            set { this._cepdestinatario = value; }
        }
        public string cidadedestinatario
        {
            get { return this._cidadedestinatario; }
            set { this._cidadedestinatario = value; }
        }
        public string ufdestinatario
        {
            get { return this._ufdestinatario; }
            set { this._ufdestinatario = value; }
        }
        public string fonedestinatario
        {
            get { return this._fonedestinatario; }
            set { this._fonedestinatario = value; }
        }
        public string iedestinatario
        {
            get { return this._iedestinatario; }
            set { this._iedestinatario = value; }
        }
        /// <summary>
        /// The expression-bodied form used for the local de entrega group and for ambiente reads
        /// and writes its field exactly as the block form does.
        /// </summary>
        public string nomeLocalEntrega { get => this._nomeLocalEntrega; set => this._nomeLocalEntrega = value; }
        public string cnpjLocalEntrega { get => this._cnpjLocalEntrega; set => this._cnpjLocalEntrega = value; }
        public string enderecoLocalEntrega { get => this._enderecoLocalEntrega; set => this._enderecoLocalEntrega = value; }
        public string numeroLocalEntrega { get => this._numeroLocalEntrega; set => this._numeroLocalEntrega = value; }
        public string bairroLocalEntrega { get => this._bairroLocalEntrega; set => this._bairroLocalEntrega = value; }
        public string cepLocalEntrega { get => this._cepLocalEntrega; set => this._cepLocalEntrega = value; }
        public string cidadeLocalEntrega { get => this._cidadeLocalEntrega; set => this._cidadeLocalEntrega = value; }
        public string ufLocalEntrega { get => this._ufLocalEntrega; set => this._ufLocalEntrega = value; }
        public string foneLocalEntrega { get => this._foneLocalEntrega; set => this._foneLocalEntrega = value; }
        public string ieLocalEntrega { get => this._ieLocalEntrega; set => this._ieLocalEntrega = value; }
        /// <summary>
        /// A date property returns the exact text it was given, so any formatting for display must
        /// happen before it is set.
        /// </summary>
        public string dtemissao
        {
            get { return this._dtemissao; }
            set { this._dtemissao = value; }
        }
        public string dtsaida
        {
            get { return this._dtsaida; }
            set { this._dtsaida = value; }
        }
        public string hrsaida
        {
            get { return this._hrsaida; }
            set { this._hrsaida = value; }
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
        public string valortotalprodutos
        {
            get { return this._valortotalprodutos; }
            set { this._valortotalprodutos = value; }
        }
        public string valorfrete
        {
            get { return this._valorfrete; }
            set { this._valorfrete = value; }
        }
        public string valorseguro
        {
            get { return this._valorseguro; }
            set { this._valorseguro = value; }
        }
        public string desconto
        {
            get { return this._desconto; }
            set { this._desconto = value; }
        }
        public string outrasdespesasacessorias
        {
            get { return this._outrasdespesasacessorias; }
            set { this._outrasdespesasacessorias = value; }
        }
        public string valortotalipi
        {
            get { return this._valortotalipi; }
            set { this._valortotalipi = value; }
        }
        /// <summary>
        /// The getter returns only the last value set; it never recalculates the total from the
        /// other amount properties.
        /// </summary>
        public string valortotalnfe
        {
            get { return this._valortotalnfe; }
            set { this._valortotalnfe = value; }
        }
        public string nometransportador
        {
            get { return this._nometransportador; }
            set { this._nometransportador = value; }
        }
        /// <summary>
        /// frete is returned as stored; if it is never set the report sees null here.
        /// </summary>
        public string flfrete
        {
            get { return this._flfrete; }
            set { this._flfrete = value; }
        }
        public string codigoantt
        {
            get { return this._codigoantt; }
            set { this._codigoantt = value; }
        }
        public string placaveiculo
        {
            get { return this._placaveiculo; }
            set { this._placaveiculo = value; }
        }
        public string ufplacaveiculo
        {
            get { return this._ufplacaveiculo; }
            set { this._ufplacaveiculo = value; }
        }
        public string cnpjtransportador
        {
            get { return this._cnpjtransportador; }
            set { this._cnpjtransportador = value; }
        }
        public string enderecotransportador
        {
            get { return this._enderecotransportador; }
            set { this._enderecotransportador = value; }
        }
        public string numerotransportador
        {
            get { return this._numerotransportador; }
            set { this._numerotransportador = value; }
        }
        public string cidadetransportador
        {
            get { return this._cidadetransportador; }
            set { this._cidadetransportador = value; }
        }
        public string uftransportador
        {
            get { return this._uftransportador; }
            set { this._uftransportador = value; }
        }
        public string ietransportador
        {
            get { return this._ietransportador; }
            set { this._ietransportador = value; }
        }
        public string quantidade
        {
            get { return this._quantidade; }
            set { this._quantidade = value; }
        }
        public string especie
        {
            get { return this._especie; }
            set { this._especie = value; }
        }
        public string marca
        {
            get { return this._marca; }
            set { this._marca = value; }
        }
        public string numero
        {
            get { return this._numero; }
            set { this._numero = value; }
        }
        public string pesobruto
        {
            get { return this._pesobruto; }
            set { this._pesobruto = value; }
        }
        public string pesoliquido
        {
            get { return this._pesoliquido; }
            set { this._pesoliquido = value; }
        }
        public string informacoescmpl01
        {
            get { return this._informacoescmpl01; }
            set { this._informacoescmpl01 = value; }
        }
        public string rodape
        {
            get { return this._rodape; }
            set { this._rodape = value; }
        }
        /// <summary>
        /// Setting this path does not load the image; a missing or wrong file only shows up when
        /// whatever reads the path tries to open it.
        /// </summary>
        public string pathlogotipo
        {
            get { return this._pathlogotipo; }
            set { this._pathlogotipo = value; }
        }
        public string pathbarras
        {
            get { return this._pathbarras; }
            set { this._pathbarras = value; }
        }
        /// <summary>
        /// Like every other header property, ambiente only stores text and returns it unchanged.
        /// </summary>
        public string ambiente { get => this._ambiente; set => this._ambiente = value; }
    }
}
