/*
 * Holds one row of report data as private fields, each exposed by a get/set property that stores
 * and returns the value unchanged, with no validation, defaults or derived values. Callers fill an
 * instance by setting properties and read them back later, and nothing in the type links one
 * property to another.
 */
using Titanium;

namespace Cash.Movimento.RelatoriosGerenciais
{
    /// <summary>
    /// A plain mutable class: a new instance starts with null strings, zero numbers and
    /// DateTime.MinValue dates until its properties are set.
    /// </summary>
    public class BDRItem
    {
        private string _balancoDre;
        private string _ativoPassivo;
        private short _grupo;
        private short _subGrupo;
        private int _codigoProduto;
        private int _codigoCliente;
        private short _item;
        private string _titulo;
        private string _descricaoItem;
        private System.DateTime _emissao;
        /// <summary>
        /// The emission and due dates are independent values, and nothing checks that vencimento
        /// falls on or after emissao.
        /// </summary>
        private System.DateTime _vencimento;
        private string _documento;
        /// <summary>
        /// valor is stored as given and is not computed from quantidade and precoUnitario, so a row
        /// can carry a total that differs from their product, for example quantity 2 at 10.50 with
        /// valor 20.
        /// </summary>
        private decimal _valor;
        private decimal _quantidade;
        private string _unidadeMedida;
        private decimal _precoUnitario;

        public string balancoDre
        {
            get { return this._balancoDre; }
            set { this._balancoDre = value; }
        }

        public string ativoPassivo
        {
            get { return this._ativoPassivo; }
            set { this._ativoPassivo = value; }
        }

        public short grupo
        {
            get { return this._grupo; }
            set { this._grupo = value; }
        }

        public short subGrupo
        {
            get { return this._subGrupo; }
            set { this._subGrupo = value; }
        }

        public int codigoProduto
        {
            get { return this._codigoProduto; }
            set { this._codigoProduto = value; }
        }

        public int codigoCliente
        {
            get { return this._codigoCliente; }
            set { this._codigoCliente = value; }
        }

        public short item
        {
            get { return this._item; }
            set { this._item = value; }
        }

        public string titulo
        {
            get { return this._titulo; }
            set { this._titulo = value; }
        }

        public string descricaoItem
        {
            get { return this._descricaoItem; }
            set { this._descricaoItem = value; }
        }

        public System.DateTime emissao
        {
            get { return this._emissao; }
            set { this._emissao = value; }
        }

        public System.DateTime vencimento
        {
            get { return this._vencimento; }
            set { this._vencimento = value; }
        }

        public string documento
        {
            get { return this._documento; }
            set { this._documento = value; }
        }

        public decimal valor
        {
            get { return this._valor; }
            set { this._valor = value; }
        }

        public decimal quantidade
        {
            get { return this._quantidade; }
            set { this._quantidade = value; }
        }

        public string unidadeMedida
        {
            get { return this._unidadeMedida; }
            set { this._unidadeMedida = value; }
        }

        /// <summary>
        /// Like every property here, the setter accepts any decimal, including zero or negative
        /// values.
        /// </summary>
        public decimal precoUnitario
        {
            get { return this._precoUnitario; }
            set { this._precoUnitario = value; }
        }
    }
}
