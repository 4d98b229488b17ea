/*
 * Holds one row of figures for a general stock report: codes and names for a piece and for its
 * marca, departamento, secao, grupo and combinacao de grade, plus stock quantities, costs and
 * entry and exit amounts. Each member is a private field behind a public property that reads and
 * writes it directly, with no checks and no derived values, so whatever fills an instance must set
 * every figure itself. An unset instance reports zero for numbers, false for the flag and null for
 * text.
 */
using System;

namespace Frota.Movimento.Almoxarifado.Estoques.FichaEstoqueAlmoxarifadoGeral.Relatorios
{
    public class ItemEstoqueAlmoxarifadoGeral
    {
        #region Inicialização do Objeto

        /// <summary>
        /// Only this field is Int32; the other codes below are Int16.
        /// </summary>
        private Int32 _codigoPeca;
        /// <summary>
        /// Int16 codes hold -32768 to 32767, so a caller narrowing a larger Int32 must cast, and in
        /// an unchecked context 40000 would arrive as -25536.
        /// </summary>
        private Int16 _codigoMarcaFabricante;
        /// <summary>
        /// Only stored; nothing in this class rounds or rejects a quantity when this flag is false.
        /// </summary>
        private Boolean _qtdeFracionavel;
        /// <summary>
        /// Text fields start as null, not empty, so readers that concatenate or measure them must
        /// allow for null.
        /// </summary>
        private String _nomeMarcaFabricante;
        private Int16 _codigoDepartamento;
        private String _nomeDepartamento;
        private Int16 _codigoSecao;
        private String _nomeSecao;
        private Int16 _codigoGrupo;
        private String _nomeGrupo;
        private Int16 _codigoCombinacaoGrade;
        private String _nomeCombinacaoGrade;
        private String _numeCodigoBarras;
        private String _nomePeca;
        /// <summary>
        /// Decimal keeps base-10 values exact, so adding 0.1 and 0.2 stays 0.3 when quantities and
        /// money are summed for the report.
        /// </summary>
        private Decimal _qtdeEstoqueAnterior;
        private Decimal _qtdeEstoqueAtual;
        /// <summary>
        /// Final quantity and value are stored separately and never computed from the anterior and
        /// atual fields or from entries and exits.
        /// </summary>
        private Decimal _qtdeEstoqueFinal;
        private Decimal _valorEstoqueFinal;
        private Decimal _custoMedio;
        private Decimal _custoEstoque;
        /// <summary>
        /// Entry and exit figures are independent fields: for 3 pieces at 2.50, the class does not
        /// fill valorTotalEntrada with 7.50; the caller must store it.
        /// </summary>
        private Decimal _qtdePecaEntrada;
        private Decimal _precoUnitarioEntrada;
        private Decimal _valorTotalEntrada;
        private Decimal _qtdePecaSaida;
        private Decimal _precoUnitarioSaida;
        private Decimal _valorTotalSaida;

        /// <summary>
        /// Properties use the same lowercase names as the fields minus the underscore, and any code
        /// that binds by name depends on this spelling.
        /// </summary>
        public Int32 codigoPeca
        {
            get { return this._codigoPeca; }
            set { this._codigoPeca = value; }
        }

        public Int16 codigoMarcaFabricante
        {
            get { return this._codigoMarcaFabricante; }
            set { this._codigoMarcaFabricante = value; }
        }

        /// <summary>
        /// A plain pass-through like the rest; setting it changes no other member.
        /// </summary>
        public Boolean qtdeFracionavel
        {
            get { return this._qtdeFracionavel; }
            set { this._qtdeFracionavel = value; }
        }

        public String nomeMarcaFabricante
        {
            get { return this._nomeMarcaFabricante; }
            set { this._nomeMarcaFabricante = value; }
        }

        public Int16 codigoDepartamento
        {
            get { return this._codigoDepartamento; }
            set { this._codigoDepartamento = value; }
        }

        public String nomeDepartamento
        {
            get { return this._nomeDepartamento; }
            set { this._nomeDepartamento = value; }
        }

        public Int16 codigoSecao
        {
            get { return this._codigoSecao; }
            set { this._codigoSecao = value; }
        }

        public String nomeSecao
        {
            get { return this._nomeSecao; }
            set { this._nomeSecao = value; }
        }

        public Int16 codigoGrupo
        {
            get { return this._codigoGrupo; }
            set { this._codigoGrupo = value; }
        }

        public String nomeGrupo
        {
            get { return this._nomeGrupo; }
            set { this._nomeGrupo = value; }
        }

        public Int16 codigoCombinacaoGrade
        {
            get { return this._codigoCombinacaoGrade; }
            set { this._codigoCombinacaoGrade = value; }
        }

        public String nomeCombinacaoGrade
        {
            get { return this._nomeCombinacaoGrade; }
            set { this._nomeCombinacaoGrade = value; }
        }

        public String numeCodigoBarras
        {
            get { return this._numeCodigoBarras; }
            set { this._numeCodigoBarras = value; }
        }

        public String nomePeca
        {
            get { return this._nomePeca; }
            set { this._nomePeca = value; }
        }

        public Decimal qtdeEstoqueAnterior
        {
            get { return this._qtdeEstoqueAnterior; }
            set { this._qtdeEstoqueAnterior = value; }
        }

        public Decimal qtdeEstoqueAtual
        {
            get { return this._qtdeEstoqueAtual; }
            set { this._qtdeEstoqueAtual = value; }
        }

        public Decimal qtdeEstoqueFinal
        {
            get { return this._qtdeEstoqueFinal; }
            set { this._qtdeEstoqueFinal = value; }
        }

        public Decimal valorEstoqueFinal
        {
            get { return this._valorEstoqueFinal; }
            set { this._valorEstoqueFinal = value; }
        }

        public Decimal custoMedio
        {
            get { return this._custoMedio; }
            set { this._custoMedio = value; }
        }

        public Decimal custoEstoque
        {
            get { return this._custoEstoque; }
            set { this._custoEstoque = value; }
        }

        public Decimal qtdePecaEntrada
        {
            get { return this._qtdePecaEntrada; }
            set { this._qtdePecaEntrada = value; }
        }

        public Decimal precoUnitarioEntrada
        {
            get { return this._precoUnitarioEntrada; }
            set { this._precoUnitarioEntrada = value; }
        }

        public Decimal valorTotalEntrada
        {
            get { return this._valorTotalEntrada; }
            set { this._valorTotalEntrada = value; }
        }

        public Decimal qtdePecaSaida
        {
            get { return this._qtdePecaSaida; }
            set { this._qtdePecaSaida = value; }
        }

        public Decimal precoUnitarioSaida
        {
            get { return this._precoUnitarioSaida; }
            set { this._precoUnitarioSaida = value; }
        }

        /// <summary>
        /// Last member; the region groups all fields and properties, and the class has no methods
        /// or constructor beyond the default.
        /// </summary>
        public Decimal valorTotalSaida
        {
            get { return this._valorTotalSaida; }
            set { this._valorTotalSaida = value; }
        }

        #endregion Inicialização do Objeto
    }
}
