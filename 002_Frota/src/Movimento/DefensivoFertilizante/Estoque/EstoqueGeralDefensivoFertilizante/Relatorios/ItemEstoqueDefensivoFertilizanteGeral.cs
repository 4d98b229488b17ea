/*
 * Holds one row of a general stock report for pesticide and fertilizer products as a plain data
 * object. The object stores product identification read from the database, such as codes and names
 * of brand, department, section, group and grade combination, barcodes and unit of measure,
 * together with quantities and money values computed elsewhere. Nothing here queries data,
 * calculates or validates. Every member is a private field exposed through a public get/set
 * property, so whoever builds the report must assign each value before the object is handed on.
 */
using System.Web;
using CrystalDecisions.CrystalReports.Engine;

namespace Frota.Movimento.DefensivoFertilizante.Estoque.EstoqueGeralDefensivoFertilizante.Relatorios
{
    /// <summary>
    /// No constructor is declared, so a new instance starts with every int and short code at 0,
    /// every string null, the bool false and every decimal 0 until its setter is called.
    /// </summary>
    public class ItemEstoqueDefensivoFertilizanteGeral
    {
        // Informacoes do Produto
        #region VARIÁVEIS PARA SEREM CARREGADAS DO BD

        /// <summary>
        /// código
        /// </summary>
        int codigoProdutoVar;
        /// <summary>
        /// código
        /// </summary>
        short codigoMarcaFabricanteVar;
        /// <summary>
        /// sN
        /// </summary>
        bool qtdeFracionavelVar;
        /// <summary>
        /// marcFabNome
        /// </summary>
        string nomeMarcaFabricanteVar;
        /// <summary>
        /// código
        /// </summary>
        short codigoDepartamentoVar;
        /// <summary>
        /// deptNome
        /// </summary>
        string nomeDepartamentoVar;
        /// <summary>
        /// código
        /// </summary>
        short codigoSecaoVar;
        /// <summary>
        /// seciNome
        /// </summary>
        string nomeSecaoVar;
        /// <summary>
        /// código
        /// </summary>
        short codigoGrupoVar;
        /// <summary>
        /// grupNome
        /// </summary>
        string nomeGrupoVar;
        /// <summary>
        /// código
        /// </summary>
        short codigoCombinacaoGradeVar;
        /// <summary>
        /// commbDescricao
        /// </summary>
        string nomeCombinacaoGradeVar;
        /// <summary>
        /// números do codigo de barras do produto ( caso tenha mais de um número é concatenado )
        /// </summary>
        string numeCodigoBarrasVar;
        /// <summary>
        /// pecaDescricao
        /// </summary>
        string nomeProdutoVar;
        /// <summary>
        /// untmSigla
        /// </summary>
        string nomeUnidadeMedidaVar;
        #endregion
        
        #region VARIÁVEIS PARA SEREM CALCULADAS
        /// <summary>
        /// The stock quantity and cost fields are only ever written through their setters. A row
        /// left unfilled shows 0, not a missing value, so a zero here cannot be told apart from a
        /// product with genuinely empty stock.
        /// </summary>
        decimal qtdeEstoqueAnteriorVar;
        decimal qtdeEstoqueAtualVar;
        decimal qtdeEstoqueFinalVar;
        decimal valorEstoqueFinalVar;
        decimal custoMedioVar;
        decimal custoEstoqueVar;
        /// <summary>
        /// The entry quantity, unit price and total are kept as three independent values. For
        /// example, setting quantity 10 and unit price 2.5 leaves the total at 0 until it is
        /// assigned separately.
        /// </summary>
        decimal qtdePecaEntradaVar;
        decimal precoUnitarioEntradaVar;
        decimal valorTotalEntradaVar;
        /// <summary>
        /// The exit quantity, unit price and total follow the same rule as the entry values:
        /// nothing links the three.
        /// </summary>
        decimal qtdePecaSaidaVar;
        decimal precoUnitarioSaidaVar;
        decimal valorTotalSaidaVar;

        #endregion

        #region PROPRIEDADES
        /// <summary>
        /// Every property in this region is a direct pass-through: the getter returns its backing
        /// field and the setter overwrites it, with no range, null or consistency checks.
        /// </summary>
        public int codigoProduto
        {
            get { return codigoProdutoVar; }
            set { codigoProdutoVar = value; }
        }

        public short codigoMarcaFabricante
        {
            get { return codigoMarcaFabricanteVar; }
            set { codigoMarcaFabricanteVar = value; }
        }

        /// <summary>
        /// Defaults to false when never assigned, so a product whose flag was not loaded reads as
        /// not fractionable.
        /// </summary>
        public bool qtdeFracionavel
        {
            get { return qtdeFracionavelVar; }
            set { qtdeFracionavelVar = value; }
        }

        public string nomeMarcaFabricante
        {
            get { return nomeMarcaFabricanteVar; }
            set { nomeMarcaFabricanteVar = value; }
        }

        public short codigoDepartamento
        {
            get { return codigoDepartamentoVar; }
            set { codigoDepartamentoVar = value; }
        }

        public string nomeDepartamento
        {
            get { return nomeDepartamentoVar; }
            set { nomeDepartamentoVar = value; }
        }

        public short codigoSecao
        {
            get { return codigoSecaoVar; }
            set { codigoSecaoVar = value; }
        }

        public string nomeSecao
        {
            get { return nomeSecaoVar; }
            set { nomeSecaoVar = value; }
        }

        public short codigoGrupo
        {
            get { return codigoGrupoVar; }
            set { codigoGrupoVar = value; }
        }

        public string nomeGrupo
        {
            get { return nomeGrupoVar; }
            set { nomeGrupoVar = value; }
        }

        public short codigoCombinacaoGrade
        {
            get { return codigoCombinacaoGradeVar; }
            set { codigoCombinacaoGradeVar = value; }
        }

        public string nomeCombinacaoGrade
        {
            get { return nomeCombinacaoGradeVar; }
            set { nomeCombinacaoGradeVar = value; }
        }

        /// <summary>
        /// Stays null, not empty, if no barcode was assigned, so code that concatenates or prints
        /// it must handle null.
        /// </summary>
        public string numeCodigoBarras
        {
            get { return numeCodigoBarrasVar; }
            set { numeCodigoBarrasVar = value; }
        }

        public string nomeProduto
        {
            get { return nomeProdutoVar; }
            set { nomeProdutoVar = value; }
        }

        public string nomeUnidadeMedida
        {
            get { return nomeUnidadeMedidaVar; }
            set { nomeUnidadeMedidaVar = value; }
        }

        /// <summary>
        /// The previous, current and final stock quantities are stored as given. The class does not
        /// check that the final quantity equals the previous quantity plus entries minus exits.
        /// </summary>
        public decimal qtdeEstoqueAnterior
        {
            get { return qtdeEstoqueAnteriorVar; }
            set { qtdeEstoqueAnteriorVar = value; }
        }

        public decimal qtdeEstoqueAtual
        {
            get { return qtdeEstoqueAtualVar; }
            set { qtdeEstoqueAtualVar = value; }
        }

        public decimal qtdeEstoqueFinal
        {
            get { return qtdeEstoqueFinalVar; }
            set { qtdeEstoqueFinalVar = value; }
        }

        public decimal valorEstoqueFinal
        {
            get { return valorEstoqueFinalVar; }
            set { valorEstoqueFinalVar = value; }
        }

        /// <summary>
        /// Average cost is stored without rounding or recalculation. A change to the entry values
        /// does not update it.
        /// </summary>
        public decimal custoMedio
        {
            get { return custoMedioVar; }
            set { custoMedioVar = value; }
        }

        public decimal custoEstoque
        {
            get { return custoEstoqueVar; }
            set { custoEstoqueVar = value; }
        }

        public decimal qtdePecaEntrada
        {
            get { return qtdePecaEntradaVar; }
            set { qtdePecaEntradaVar = value; }
        }

        public decimal precoUnitarioEntrada
        {
            get { return precoUnitarioEntradaVar; }
            set { precoUnitarioEntradaVar = value; }
        }

        /// <summary>
        /// Returns exactly what was assigned. It is not derived from qtdePecaEntrada and
        /// precoUnitarioEntrada.
        /// </summary>
        public decimal valorTotalEntrada
        {
            get { return valorTotalEntradaVar; }
            set { valorTotalEntradaVar = value; }
        }

        public decimal qtdePecaSaida
        {
            get { return qtdePecaSaidaVar; }
            set { qtdePecaSaidaVar = value; }
        }

        public decimal precoUnitarioSaida
        {
            get { return precoUnitarioSaidaVar; }
            set { precoUnitarioSaidaVar = value; }
        }

        /// <summary>
        /// Like valorTotalEntrada, this exit total is never recomputed from qtdePecaSaida and
        /// precoUnitarioSaida. Its only source is its setter.
        /// </summary>
        public decimal valorTotalSaida
        {
            get { return valorTotalSaidaVar; }
            set { valorTotalSaidaVar = value; }
        }
        #endregion
    }
}
