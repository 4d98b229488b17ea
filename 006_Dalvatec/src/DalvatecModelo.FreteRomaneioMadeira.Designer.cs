using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

[assembly: global::System.Data.Objects.DataClasses.EdmSchemaAttribute()]

namespace Dalvatec
{
	#region Entidades

    #region frota_receita_frete_servico
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_receita_frete_servico")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_receita_frete_servico : EntityObject
    {
        /// <summary>
        /// Create a new frota_receita_frete_servico object.
        /// </summary>
        /// <param name="codi_receita_frete_servico">Initial value of the codi_receita_frete_servico property.</param>
        public static frota_receita_frete_servico Createfrota_receita_frete_servico(global::System.Int32 codi_receita_frete_servico)
        {
            frota_receita_frete_servico frota_receita_frete_servico = new frota_receita_frete_servico();
            frota_receita_frete_servico.codi_receita_frete_servico = codi_receita_frete_servico;
            return frota_receita_frete_servico;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_receita_frete_servico
        {
            get
            {
                return _codi_receita_frete_servico;
            }
            set
            {
                if (_codi_receita_frete_servico != value)
                {
                    Oncodi_receita_frete_servicoChanging(value);
                    ReportPropertyChanging("codi_receita_frete_servico");
                    _codi_receita_frete_servico = StructuralObject.SetValidValue(value, "codi_receita_frete_servico");
                    ReportPropertyChanged("codi_receita_frete_servico");
                    Oncodi_receita_frete_servicoChanged();
                }
            }
        }
        private global::System.Int32 _codi_receita_frete_servico;
        partial void Oncodi_receita_frete_servicoChanging(global::System.Int32 value);
        partial void Oncodi_receita_frete_servicoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                Oncodi_veiculo_maquinaChanging(value);
                ReportPropertyChanging("codi_veiculo_maquina");
                _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                ReportPropertyChanged("codi_veiculo_maquina");
                Oncodi_veiculo_maquinaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_veiculo_maquina;
        partial void Oncodi_veiculo_maquinaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_veiculo_maquinaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_receita
        {
            get
            {
                return _nume_receita;
            }
            set
            {
                Onume_receitaChanging(value);
                ReportPropertyChanging("nume_receita");
                _nume_receita = StructuralObject.SetValidValue(value, true, "nume_receita");
                ReportPropertyChanged("nume_receita");
                Onume_receitaChanged();
            }
        }
        private global::System.String _nume_receita;
        partial void Onume_receitaChanging(global::System.String value);
        partial void Onume_receitaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_receita
        {
            get
            {
                return _data_receita;
            }
            set
            {
                Ondata_receitaChanging(value);
                ReportPropertyChanging("data_receita");
                _data_receita = StructuralObject.SetValidValue(value, "data_receita");
                ReportPropertyChanged("data_receita");
                Ondata_receitaChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_receita;
        partial void Ondata_receitaChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_receitaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_receita
        {
            get
            {
                return _valo_receita;
            }
            set
            {
                Onvalo_receitaChanging(value);
                ReportPropertyChanging("valo_receita");
                _valo_receita = StructuralObject.SetValidValue(value, "valo_receita");
                ReportPropertyChanged("valo_receita");
                Onvalo_receitaChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_receita;
        partial void Onvalo_receitaChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_receitaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_receita
        {
            get
            {
                return _obse_receita;
            }
            set
            {
                Onobse_receitaChanging(value);
                ReportPropertyChanging("obse_receita");
                _obse_receita = StructuralObject.SetValidValue(value, true, "obse_receita");
                ReportPropertyChanged("obse_receita");
                Onobse_receitaChanged();
            }
        }
        private global::System.String _obse_receita;
        partial void Onobse_receitaChanging(global::System.String value);
        partial void Onobse_receitaChanged();

        #endregion
    
    }
        #endregion

    #region frota_romaneio_carga_madeira
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_romaneio_carga_madeira")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_romaneio_carga_madeira : EntityObject
    {
        /// <summary>
        /// Create a new frota_romaneio_carga_madeira object.
        /// </summary>
        /// <param name="codi_romaneio_carga_madeira">Initial value of the codi_romaneio_carga_madeira property.</param>
        public static frota_romaneio_carga_madeira Createfrota_romaneio_carga_madeira(global::System.Int32 codi_romaneio_carga_madeira)
        {
            frota_romaneio_carga_madeira frota_romaneio_carga_madeira = new frota_romaneio_carga_madeira();
            frota_romaneio_carga_madeira.codi_romaneio_carga_madeira = codi_romaneio_carga_madeira;
            return frota_romaneio_carga_madeira;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_romaneio_carga_madeira
        {
            get
            {
                return _codi_romaneio_carga_madeira;
            }
            set
            {
                if (_codi_romaneio_carga_madeira != value)
                {
                    Oncodi_romaneio_carga_madeiraChanging(value);
                    ReportPropertyChanging("codi_romaneio_carga_madeira");
                    _codi_romaneio_carga_madeira = StructuralObject.SetValidValue(value, "codi_romaneio_carga_madeira");
                    ReportPropertyChanged("codi_romaneio_carga_madeira");
                    Oncodi_romaneio_carga_madeiraChanged();
                }
            }
        }
        private global::System.Int32 _codi_romaneio_carga_madeira;
        partial void Oncodi_romaneio_carga_madeiraChanging(global::System.Int32 value);
        partial void Oncodi_romaneio_carga_madeiraChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_pedido_venda_madeira
        {
            get
            {
                return _codi_pedido_venda_madeira;
            }
            set
            {
                Oncodi_pedido_venda_madeiraChanging(value);
                ReportPropertyChanging("codi_pedido_venda_madeira");
                _codi_pedido_venda_madeira = StructuralObject.SetValidValue(value, "codi_pedido_venda_madeira");
                ReportPropertyChanged("codi_pedido_venda_madeira");
                Oncodi_pedido_venda_madeiraChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_pedido_venda_madeira;
        partial void Oncodi_pedido_venda_madeiraChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_pedido_venda_madeiraChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_romaneio_carga_madeira
        {
            get
            {
                return _nume_romaneio_carga_madeira;
            }
            set
            {
                Onnume_romaneio_carga_madeiraChanging(value);
                ReportPropertyChanging("nume_romaneio_carga_madeira");
                _nume_romaneio_carga_madeira = StructuralObject.SetValidValue(value, true, "nume_romaneio_carga_madeira");
                ReportPropertyChanged("nume_romaneio_carga_madeira");
                Onnume_romaneio_carga_madeiraChanged();
            }
        }
        private global::System.String _nume_romaneio_carga_madeira;
        partial void Onnume_romaneio_carga_madeiraChanging(global::System.String value);
        partial void Onnume_romaneio_carga_madeiraChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                Oncodi_relacionamentoChanging(value);
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
                Oncodi_relacionamentoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_romaneio_carga_madeira
        {
            get
            {
                return _data_romaneio_carga_madeira;
            }
            set
            {
                Ondata_romaneio_carga_madeiraChanging(value);
                ReportPropertyChanging("data_romaneio_carga_madeira");
                _data_romaneio_carga_madeira = StructuralObject.SetValidValue(value, "data_romaneio_carga_madeira");
                ReportPropertyChanged("data_romaneio_carga_madeira");
                Ondata_romaneio_carga_madeiraChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_romaneio_carga_madeira;
        partial void Ondata_romaneio_carga_madeiraChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_romaneio_carga_madeiraChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_cubico_total
        {
            get
            {
                return _metr_cubico_total;
            }
            set
            {
                Onmetr_cubico_totalChanging(value);
                ReportPropertyChanging("metr_cubico_total");
                _metr_cubico_total = StructuralObject.SetValidValue(value, "metr_cubico_total");
                ReportPropertyChanged("metr_cubico_total");
                Onmetr_cubico_totalChanged();
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_total;
        partial void Onmetr_cubico_totalChanging(Nullable<global::System.Decimal> value);
        partial void Onmetr_cubico_totalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_linear_total
        {
            get
            {
                return _metr_linear_total;
            }
            set
            {
                Onmetr_linear_totalChanging(value);
                ReportPropertyChanging("metr_linear_total");
                _metr_linear_total = StructuralObject.SetValidValue(value, "metr_linear_total");
                ReportPropertyChanged("metr_linear_total");
                Onmetr_linear_totalChanged();
            }
        }
        private Nullable<global::System.Decimal> _metr_linear_total;
        partial void Onmetr_linear_totalChanging(Nullable<global::System.Decimal> value);
        partial void Onmetr_linear_totalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_pecas_total
        {
            get
            {
                return _qtde_pecas_total;
            }
            set
            {
                Onqtde_pecas_totalChanging(value);
                ReportPropertyChanging("qtde_pecas_total");
                _qtde_pecas_total = StructuralObject.SetValidValue(value, "qtde_pecas_total");
                ReportPropertyChanged("qtde_pecas_total");
                Onqtde_pecas_totalChanged();
            }
        }
        private Nullable<global::System.Decimal> _qtde_pecas_total;
        partial void Onqtde_pecas_totalChanging(Nullable<global::System.Decimal> value);
        partial void Onqtde_pecas_totalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> peso_carga
        {
            get
            {
                return _peso_carga;
            }
            set
            {
                Onpeso_cargaChanging(value);
                ReportPropertyChanging("peso_carga");
                _peso_carga = StructuralObject.SetValidValue(value, "peso_carga");
                ReportPropertyChanged("peso_carga");
                Onpeso_cargaChanged();
            }
        }
        private Nullable<global::System.Decimal> _peso_carga;
        partial void Onpeso_cargaChanging(Nullable<global::System.Decimal> value);
        partial void Onpeso_cargaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_romaneio_carga_madeira
        {
            get
            {
                return _obse_romaneio_carga_madeira;
            }
            set
            {
                Onobse_romaneio_carga_madeiraChanging(value);
                ReportPropertyChanging("obse_romaneio_carga_madeira");
                _obse_romaneio_carga_madeira = StructuralObject.SetValidValue(value, true, "obse_romaneio_carga_madeira");
                ReportPropertyChanged("obse_romaneio_carga_madeira");
                Onobse_romaneio_carga_madeiraChanged();
            }
        }
        private global::System.String _obse_romaneio_carga_madeira;
        partial void Onobse_romaneio_carga_madeiraChanging(global::System.String value);
        partial void Onobse_romaneio_carga_madeiraChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> nume_nota_fiscal
        {
            get
            {
                return _nume_nota_fiscal;
            }
            set
            {
                Onnume_nota_fiscalChanging(value);
                ReportPropertyChanging("nume_nota_fiscal");
                _nume_nota_fiscal = StructuralObject.SetValidValue(value, "nume_nota_fiscal");
                ReportPropertyChanged("nume_nota_fiscal");
                Onnume_nota_fiscalChanged();
            }
        }
        private Nullable<global::System.Int32> _nume_nota_fiscal;
        partial void Onnume_nota_fiscalChanging(Nullable<global::System.Int32> value);
        partial void Onnume_nota_fiscalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_transportador
        {
            get
            {
                return _codi_transportador;
            }
            set
            {
                Oncodi_transportadorChanging(value);
                ReportPropertyChanging("codi_transportador");
                _codi_transportador = StructuralObject.SetValidValue(value, "codi_transportador");
                ReportPropertyChanged("codi_transportador");
                Oncodi_transportadorChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_transportador;
        partial void Oncodi_transportadorChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_transportadorChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String plac_veiculo
        {
            get
            {
                return _plac_veiculo;
            }
            set
            {
                Onplac_veiculoChanging(value);
                ReportPropertyChanging("plac_veiculo");
                _plac_veiculo = StructuralObject.SetValidValue(value, true, "plac_veiculo");
                ReportPropertyChanged("plac_veiculo");
                Onplac_veiculoChanged();
            }
        }
        private global::System.String _plac_veiculo;
        partial void Onplac_veiculoChanging(global::System.String value);
        partial void Onplac_veiculoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String plac_carreta
        {
            get
            {
                return _plac_carreta;
            }
            set
            {
                Onplac_carretaChanging(value);
                ReportPropertyChanging("plac_carreta");
                _plac_carreta = StructuralObject.SetValidValue(value, true, "plac_carreta");
                ReportPropertyChanged("plac_carreta");
                Onplac_carretaChanged();
            }
        }
        private global::System.String _plac_carreta;
        partial void Onplac_carretaChanging(global::System.String value);
        partial void Onplac_carretaChanged();

        #endregion
    
    }
        #endregion

    #region frota_romaneio_carga_madeira_item
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_romaneio_carga_madeira_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_romaneio_carga_madeira_item : EntityObject
    {
        /// <summary>
        /// Create a new frota_romaneio_carga_madeira_item object.
        /// </summary>
        /// <param name="codi_romaneio_carga_madeira_item">Initial value of the codi_romaneio_carga_madeira_item property.</param>
        public static frota_romaneio_carga_madeira_item Createfrota_romaneio_carga_madeira_item(global::System.Int32 codi_romaneio_carga_madeira_item)
        {
            frota_romaneio_carga_madeira_item frota_romaneio_carga_madeira_item = new frota_romaneio_carga_madeira_item();
            frota_romaneio_carga_madeira_item.codi_romaneio_carga_madeira_item = codi_romaneio_carga_madeira_item;
            return frota_romaneio_carga_madeira_item;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_romaneio_carga_madeira_item
        {
            get
            {
                return _codi_romaneio_carga_madeira_item;
            }
            set
            {
                if (_codi_romaneio_carga_madeira_item != value)
                {
                    Oncodi_romaneio_carga_madeira_itemChanging(value);
                    ReportPropertyChanging("codi_romaneio_carga_madeira_item");
                    _codi_romaneio_carga_madeira_item = StructuralObject.SetValidValue(value, "codi_romaneio_carga_madeira_item");
                    ReportPropertyChanged("codi_romaneio_carga_madeira_item");
                    Oncodi_romaneio_carga_madeira_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_romaneio_carga_madeira_item;
        partial void Oncodi_romaneio_carga_madeira_itemChanging(global::System.Int32 value);
        partial void Oncodi_romaneio_carga_madeira_itemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_romaneio_carga_madeira
        {
            get
            {
                return _codi_romaneio_carga_madeira;
            }
            set
            {
                Oncodi_romaneio_carga_madeiraChanging(value);
                ReportPropertyChanging("codi_romaneio_carga_madeira");
                _codi_romaneio_carga_madeira = StructuralObject.SetValidValue(value, "codi_romaneio_carga_madeira");
                ReportPropertyChanged("codi_romaneio_carga_madeira");
                Oncodi_romaneio_carga_madeiraChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_romaneio_carga_madeira;
        partial void Oncodi_romaneio_carga_madeiraChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_romaneio_carga_madeiraChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_especie_madeira
        {
            get
            {
                return _codi_especie_madeira;
            }
            set
            {
                Oncodi_especie_madeiraChanging(value);
                ReportPropertyChanging("codi_especie_madeira");
                _codi_especie_madeira = StructuralObject.SetValidValue(value, "codi_especie_madeira");
                ReportPropertyChanged("codi_especie_madeira");
                Oncodi_especie_madeiraChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_especie_madeira;
        partial void Oncodi_especie_madeiraChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_especie_madeiraChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_madeira_serrada
        {
            get
            {
                return _codi_madeira_serrada;
            }
            set
            {
                Oncodi_madeira_serradaChanging(value);
                ReportPropertyChanging("codi_madeira_serrada");
                _codi_madeira_serrada = StructuralObject.SetValidValue(value, "codi_madeira_serrada");
                ReportPropertyChanged("codi_madeira_serrada");
                Oncodi_madeira_serradaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_madeira_serrada;
        partial void Oncodi_madeira_serradaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_madeira_serradaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> qtde_pecas_carga
        {
            get
            {
                return _qtde_pecas_carga;
            }
            set
            {
                Onqtde_pecas_cargaChanging(value);
                ReportPropertyChanging("qtde_pecas_carga");
                _qtde_pecas_carga = StructuralObject.SetValidValue(value, "qtde_pecas_carga");
                ReportPropertyChanged("qtde_pecas_carga");
                Onqtde_pecas_cargaChanged();
            }
        }
        private Nullable<global::System.Int32> _qtde_pecas_carga;
        partial void Onqtde_pecas_cargaChanging(Nullable<global::System.Int32> value);
        partial void Onqtde_pecas_cargaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> comp_peca_metro
        {
            get
            {
                return _comp_peca_metro;
            }
            set
            {
                Oncomp_peca_metroChanging(value);
                ReportPropertyChanging("comp_peca_metro");
                _comp_peca_metro = StructuralObject.SetValidValue(value, "comp_peca_metro");
                ReportPropertyChanged("comp_peca_metro");
                Oncomp_peca_metroChanged();
            }
        }
        private Nullable<global::System.Decimal> _comp_peca_metro;
        partial void Oncomp_peca_metroChanging(Nullable<global::System.Decimal> value);
        partial void Oncomp_peca_metroChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> cabe_peca_metro
        {
            get
            {
                return _cabe_peca_metro;
            }
            set
            {
                Oncabe_peca_metroChanging(value);
                ReportPropertyChanging("cabe_peca_metro");
                _cabe_peca_metro = StructuralObject.SetValidValue(value, "cabe_peca_metro");
                ReportPropertyChanged("cabe_peca_metro");
                Oncabe_peca_metroChanged();
            }
        }
        private Nullable<global::System.Decimal> _cabe_peca_metro;
        partial void Oncabe_peca_metroChanging(Nullable<global::System.Decimal> value);
        partial void Oncabe_peca_metroChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> larg_peca_cm
        {
            get
            {
                return _larg_peca_cm;
            }
            set
            {
                Onlarg_peca_cmChanging(value);
                ReportPropertyChanging("larg_peca_cm");
                _larg_peca_cm = StructuralObject.SetValidValue(value, "larg_peca_cm");
                ReportPropertyChanged("larg_peca_cm");
                Onlarg_peca_cmChanged();
            }
        }
        private Nullable<global::System.Decimal> _larg_peca_cm;
        partial void Onlarg_peca_cmChanging(Nullable<global::System.Decimal> value);
        partial void Onlarg_peca_cmChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> espe_peca_cm
        {
            get
            {
                return _espe_peca_cm;
            }
            set
            {
                Onespe_peca_cmChanging(value);
                ReportPropertyChanging("espe_peca_cm");
                _espe_peca_cm = StructuralObject.SetValidValue(value, "espe_peca_cm");
                ReportPropertyChanged("espe_peca_cm");
                Onespe_peca_cmChanged();
            }
        }
        private Nullable<global::System.Decimal> _espe_peca_cm;
        partial void Onespe_peca_cmChanging(Nullable<global::System.Decimal> value);
        partial void Onespe_peca_cmChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> reba_peca_cm
        {
            get
            {
                return _reba_peca_cm;
            }
            set
            {
                Onreba_peca_cmChanging(value);
                ReportPropertyChanging("reba_peca_cm");
                _reba_peca_cm = StructuralObject.SetValidValue(value, "reba_peca_cm");
                ReportPropertyChanged("reba_peca_cm");
                Onreba_peca_cmChanged();
            }
        }
        private Nullable<global::System.Decimal> _reba_peca_cm;
        partial void Onreba_peca_cmChanging(Nullable<global::System.Decimal> value);
        partial void Onreba_peca_cmChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_cubico_total_peca
        {
            get
            {
                return _metr_cubico_total_peca;
            }
            set
            {
                Onmetr_cubico_total_pecaChanging(value);
                ReportPropertyChanging("metr_cubico_total_peca");
                _metr_cubico_total_peca = StructuralObject.SetValidValue(value, "metr_cubico_total_peca");
                ReportPropertyChanged("metr_cubico_total_peca");
                Onmetr_cubico_total_pecaChanged();
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_total_peca;
        partial void Onmetr_cubico_total_pecaChanging(Nullable<global::System.Decimal> value);
        partial void Onmetr_cubico_total_pecaChanged();

        #endregion
    
    }
        #endregion

    #region frota_saida_defensivo_fertilizante
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_saida_defensivo_fertilizante")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_saida_defensivo_fertilizante : EntityObject
    {
        /// <summary>
        /// Create a new frota_saida_defensivo_fertilizante object.
        /// </summary>
        /// <param name="codi_saida_defensivo_fertilizante">Initial value of the codi_saida_defensivo_fertilizante property.</param>
        public static frota_saida_defensivo_fertilizante Createfrota_saida_defensivo_fertilizante(global::System.Int32 codi_saida_defensivo_fertilizante)
        {
            frota_saida_defensivo_fertilizante frota_saida_defensivo_fertilizante = new frota_saida_defensivo_fertilizante();
            frota_saida_defensivo_fertilizante.codi_saida_defensivo_fertilizante = codi_saida_defensivo_fertilizante;
            return frota_saida_defensivo_fertilizante;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_saida_defensivo_fertilizante
        {
            get
            {
                return _codi_saida_defensivo_fertilizante;
            }
            set
            {
                if (_codi_saida_defensivo_fertilizante != value)
                {
                    Oncodi_saida_defensivo_fertilizanteChanging(value);
                    ReportPropertyChanging("codi_saida_defensivo_fertilizante");
                    _codi_saida_defensivo_fertilizante = StructuralObject.SetValidValue(value, "codi_saida_defensivo_fertilizante");
                    ReportPropertyChanged("codi_saida_defensivo_fertilizante");
                    Oncodi_saida_defensivo_fertilizanteChanged();
                }
            }
        }
        private global::System.Int32 _codi_saida_defensivo_fertilizante;
        partial void Oncodi_saida_defensivo_fertilizanteChanging(global::System.Int32 value);
        partial void Oncodi_saida_defensivo_fertilizanteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_destinacao_saida
        {
            get
            {
                return _codi_destinacao_saida;
            }
            set
            {
                Oncodi_destinacao_saidaChanging(value);
                ReportPropertyChanging("codi_destinacao_saida");
                _codi_destinacao_saida = StructuralObject.SetValidValue(value, "codi_destinacao_saida");
                ReportPropertyChanged("codi_destinacao_saida");
                Oncodi_destinacao_saidaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_destinacao_saida;
        partial void Oncodi_destinacao_saidaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_destinacao_saidaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_documento
        {
            get
            {
                return _nume_documento;
            }
            set
            {
                Onnume_documentoChanging(value);
                ReportPropertyChanging("nume_documento");
                _nume_documento = StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
                Onnume_documentoChanged();
            }
        }
        private global::System.String _nume_documento;
        partial void Onnume_documentoChanging(global::System.String value);
        partial void Onnume_documentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_usuario_responsavel_entrega
        {
            get
            {
                return _codi_usuario_responsavel_entrega;
            }
            set
            {
                Oncodi_usuario_responsavel_entregaChanging(value);
                ReportPropertyChanging("codi_usuario_responsavel_entrega");
                _codi_usuario_responsavel_entrega = StructuralObject.SetValidValue(value, "codi_usuario_responsavel_entrega");
                ReportPropertyChanged("codi_usuario_responsavel_entrega");
                Oncodi_usuario_responsavel_entregaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_usuario_responsavel_entrega;
        partial void Oncodi_usuario_responsavel_entregaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_usuario_responsavel_entregaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_usuario_responsavel_recebimento
        {
            get
            {
                return _codi_usuario_responsavel_recebimento;
            }
            set
            {
                Oncodi_usuario_responsavel_recebimentoChanging(value);
                ReportPropertyChanging("codi_usuario_responsavel_recebimento");
                _codi_usuario_responsavel_recebimento = StructuralObject.SetValidValue(value, "codi_usuario_responsavel_recebimento");
                ReportPropertyChanged("codi_usuario_responsavel_recebimento");
                Oncodi_usuario_responsavel_recebimentoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_usuario_responsavel_recebimento;
        partial void Oncodi_usuario_responsavel_recebimentoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_usuario_responsavel_recebimentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_saida
        {
            get
            {
                return _data_saida;
            }
            set
            {
                Ondata_saidaChanging(value);
                ReportPropertyChanging("data_saida");
                _data_saida = StructuralObject.SetValidValue(value, "data_saida");
                ReportPropertyChanged("data_saida");
                Ondata_saidaChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_saida;
        partial void Ondata_saidaChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_saidaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_saida
        {
            get
            {
                return _valo_saida;
            }
            set
            {
                Onvalo_saidaChanging(value);
                ReportPropertyChanging("valo_saida");
                _valo_saida = StructuralObject.SetValidValue(value, "valo_saida");
                ReportPropertyChanged("valo_saida");
                Onvalo_saidaChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_saida;
        partial void Onvalo_saidaChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_saidaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_saida
        {
            get
            {
                return _obse_saida;
            }
            set
            {
                Onobse_saidaChanging(value);
                ReportPropertyChanging("obse_saida");
                _obse_saida = StructuralObject.SetValidValue(value, true, "obse_saida");
                ReportPropertyChanged("obse_saida");
                Onobse_saidaChanged();
            }
        }
        private global::System.String _obse_saida;
        partial void Onobse_saidaChanging(global::System.String value);
        partial void Onobse_saidaChanged();

        #endregion
    
    }
        #endregion

	#endregion
}
