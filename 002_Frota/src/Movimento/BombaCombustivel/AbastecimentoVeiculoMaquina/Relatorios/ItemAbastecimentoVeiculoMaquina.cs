using System;

namespace Frota.Movimento.BombaCombustivel.AbastecimentoVeiculoMaquina.Relatorios
{
    /// <summary>
    /// Plain carrier for one fuelling row of the report; no member checks or derives anything, so
    /// every value is taken as the filler set it.
    /// </summary>
    public class ItemAbastecimentoVeiculoMaquina
    {
        private Int32 _codigoLancamento;
        private DateTime _dataLancamento;
        private Int16 _codigoBombaCombustivel;
        private String _nomeBombaCombustivel;
        private String _veiculoMaquina;
        /// <summary>
        /// Holds either an odometer reading or machine hours, depending on the item, so it carries
        /// no single unit.
        /// </summary>
        private Decimal _horaKmAtual;
        private String _numeroDocumento;
        private Decimal _quantidadeLitros;
        private Decimal _precoUnitario;
        /// <summary>
        /// Not computed here from the unit price and the litres; nothing keeps it equal to their
        /// product, so it can disagree if set separately.
        /// </summary>
        private Decimal _valorTotal;

        /// <summary>
        /// Get/Set Codigo sequencial do registro
        /// </summary>
        public Int32 codigoLancamento
        {
            get { return _codigoLancamento; }
            set { _codigoLancamento = value; }
        }

        /// <summary>
        /// Data do lançamento do abastecimento
        /// </summary>
        public DateTime dataLancamento
        {
            get { return _dataLancamento; }
            set { _dataLancamento = value; }
        }

        /// <summary>
        /// Bomba de origem do abastecimento
        /// </summary>
        public Int16 codigoBombaCombustivel
        {
            get { return _codigoBombaCombustivel; }
            set { _codigoBombaCombustivel = value; }
        }

        /// <summary>
        /// Nome da bomba de combustivel de origem do abastecimento
        /// </summary>
        public String nomeBombaCombustivel
        {
            get { return _nomeBombaCombustivel; }
            set { _nomeBombaCombustivel = value; }
        }

        /// <summary>
        /// Nome do Veiculo onde realizou-se o abastecimento
        /// </summary>
        public String veiculoMaquina
        {
            get { return _veiculoMaquina; }
            set { _veiculoMaquina = value; }
        }

        /// <summary>
        /// Odometro no inicio ou hora máquina 
        /// </summary>
        public Decimal horaKmAtual
        {
            get { return _horaKmAtual; }
            set { _horaKmAtual = value; }
        }

        /// <summary>
        /// O número do Ticket/Nota Fiscal dado pelo fornecedor do combustivel
        /// </summary>
        public String numeroDocumento
        {
            get { return _numeroDocumento; }
            set { _numeroDocumento = value; }
        }

        /// <summary>
        /// Quantidade de litros retirados da bomba
        /// </summary>
        public Decimal quantidadeLitros
        {
            get { return _quantidadeLitros; }
            set { _quantidadeLitros = value; }
        }

        /// <summary>
        /// O preço do combustivel na data do abastecimento
        /// </summary>
        public Decimal precoUnitario
        {
            get { return _precoUnitario; }
            set { _precoUnitario = value; }
        }

        /// <summary>
        /// Preco unitário multiplicado pela quantidade de litros colocados no veículo em dinheiro.
        /// </summary>
        public Decimal valorTotal
        {
            get { return _valorTotal; }
            set { _valorTotal = value; }
        }
    }
}
