using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    #region Entidades
    /// <summary>
    /// No Meta Data documentation available.
    /// </summary>
    [Serializable()]
    [EdmEntityType(NamespaceName="DalvatecModelo", Name="dalvatec_cadastro_tora")]
    [DataContract(IsReference=true)]
    public class dalvatec_cadastro_tora : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new dalvatec_cadastro_tora object.
        /// </summary>
        /// <param name="codi_tora">Initial value of the codi_tora property.</param>
        /// <param name="metr_cubico_geometrico">Initial value of the metr_cubico_geometrico property.</param>
        /// <param name="metr_cubico_aritmetico">Initial value of the metr_cubico_aritmetico property.</param>
        /// <param name="metr_cubico_geometrico_amb">Initial value of the metr_cubico_geometrico_amb property.</param>
        public static dalvatec_cadastro_tora Createsawer_cadastro_tora(global::System.Int32 codi_tora, global::System.Decimal metr_cubico_geometrico, global::System.Decimal metr_cubico_aritmetico, global::System.Decimal metr_cubico_geometrico_amb)
        {
            dalvatec_cadastro_tora dalvatec_cadastro_tora = new dalvatec_cadastro_tora();
            dalvatec_cadastro_tora.codi_tora = codi_tora;
            dalvatec_cadastro_tora.metr_cubico_geometrico = metr_cubico_geometrico;
            dalvatec_cadastro_tora.metr_cubico_aritmetico = metr_cubico_aritmetico;
            dalvatec_cadastro_tora.metr_cubico_geometrico_amb = metr_cubico_geometrico_amb;
            return dalvatec_cadastro_tora;
        }
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 codi_tora
        {
            get
            {
                return _codi_tora;
            }
            set
            {
                if (_codi_tora != value)
                {
                    ReportPropertyChanging("codi_tora");
                    _codi_tora = StructuralObject.SetValidValue(value, "codi_tora");
                    ReportPropertyChanged("codi_tora");
                }
            }
        }
        private global::System.Int32 _codi_tora;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> data_cadastro_tora
        {
            get
            {
                return _data_cadastro_tora;
            }
            set
            {
                ReportPropertyChanging("data_cadastro_tora");
                _data_cadastro_tora = StructuralObject.SetValidValue(value, "data_cadastro_tora");
                ReportPropertyChanged("data_cadastro_tora");
            }
        }
        private Nullable<global::System.DateTime> _data_cadastro_tora;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> nume_tora
        {
            get
            {
                return _nume_tora;
            }
            set
            {
                ReportPropertyChanging("nume_tora");
                _nume_tora = StructuralObject.SetValidValue(value, "nume_tora");
                ReportPropertyChanged("nume_tora");
            }
        }
        private Nullable<global::System.Int32> _nume_tora;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String nume_arvore
        {
            get
            {
                return _nume_arvore;
            }
            set
            {
                ReportPropertyChanging("nume_arvore");
                _nume_arvore = StructuralObject.SetValidValue(value, true, "nume_arvore");
                ReportPropertyChanged("nume_arvore");
            }
        }
        private global::System.String _nume_arvore;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_especie_madeira
        {
            get
            {
                return _codi_especie_madeira;
            }
            set
            {
                ReportPropertyChanging("codi_especie_madeira");
                _codi_especie_madeira = StructuralObject.SetValidValue(value, "codi_especie_madeira");
                ReportPropertyChanged("codi_especie_madeira");
            }
        }
        private Nullable<global::System.Int16> _codi_especie_madeira;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> altu_tora_metro
        {
            get
            {
                return _altu_tora_metro;
            }
            set
            {
                ReportPropertyChanging("altu_tora_metro");
                _altu_tora_metro = StructuralObject.SetValidValue(value, "altu_tora_metro");
                ReportPropertyChanged("altu_tora_metro");
            }
        }
        private Nullable<global::System.Decimal> _altu_tora_metro;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> larg_tora_metro
        {
            get
            {
                return _larg_tora_metro;
            }
            set
            {
                ReportPropertyChanging("larg_tora_metro");
                _larg_tora_metro = StructuralObject.SetValidValue(value, "larg_tora_metro");
                ReportPropertyChanged("larg_tora_metro");
            }
        }
        private Nullable<global::System.Decimal> _larg_tora_metro;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> comp_tora_metro
        {
            get
            {
                return _comp_tora_metro;
            }
            set
            {
                ReportPropertyChanging("comp_tora_metro");
                _comp_tora_metro = StructuralObject.SetValidValue(value, "comp_tora_metro");
                ReportPropertyChanged("comp_tora_metro");
            }
        }
        private Nullable<global::System.Decimal> _comp_tora_metro;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> raio_tora_metro
        {
            get
            {
                return _raio_tora_metro;
            }
            set
            {
                ReportPropertyChanging("raio_tora_metro");
                _raio_tora_metro = StructuralObject.SetValidValue(value, "raio_tora_metro");
                ReportPropertyChanged("raio_tora_metro");
            }
        }
        private Nullable<global::System.Decimal> _raio_tora_metro;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal metr_cubico_geometrico
        {
            get
            {
                return _metr_cubico_geometrico;
            }
            set
            {
                ReportPropertyChanging("metr_cubico_geometrico");
                _metr_cubico_geometrico = StructuralObject.SetValidValue(value, "metr_cubico_geometrico");
                ReportPropertyChanged("metr_cubico_geometrico");
            }
        }
        private global::System.Decimal _metr_cubico_geometrico;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal metr_cubico_aritmetico
        {
            get
            {
                return _metr_cubico_aritmetico;
            }
            set
            {
                ReportPropertyChanging("metr_cubico_aritmetico");
                _metr_cubico_aritmetico = StructuralObject.SetValidValue(value, "metr_cubico_aritmetico");
                ReportPropertyChanged("metr_cubico_aritmetico");
            }
        }
        private global::System.Decimal _metr_cubico_aritmetico;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String tipo_origem_tora
        {
            get
            {
                return _tipo_origem_tora;
            }
            set
            {
                ReportPropertyChanging("tipo_origem_tora");
                _tipo_origem_tora = StructuralObject.SetValidValue(value, true, "tipo_origem_tora");
                ReportPropertyChanged("tipo_origem_tora");
            }
        }
        private global::System.String _tipo_origem_tora;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String tipo_baixa_tora
        {
            get
            {
                return _tipo_baixa_tora;
            }
            set
            {
                ReportPropertyChanging("tipo_baixa_tora");
                _tipo_baixa_tora = StructuralObject.SetValidValue(value, true, "tipo_baixa_tora");
                ReportPropertyChanged("tipo_baixa_tora");
            }
        }
        private global::System.String _tipo_baixa_tora;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String stat_tora
        {
            get
            {
                return _stat_tora;
            }
            set
            {
                ReportPropertyChanging("stat_tora");
                _stat_tora = StructuralObject.SetValidValue(value, true, "stat_tora");
                ReportPropertyChanged("stat_tora");
            }
        }
        private global::System.String _stat_tora;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_extracao_tora
        {
            get
            {
                return _codi_extracao_tora;
            }
            set
            {
                ReportPropertyChanging("codi_extracao_tora");
                _codi_extracao_tora = StructuralObject.SetValidValue(value, "codi_extracao_tora");
                ReportPropertyChanged("codi_extracao_tora");
            }
        }
        private Nullable<global::System.Int32> _codi_extracao_tora;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_mato_extracao
        {
            get
            {
                return _codi_mato_extracao;
            }
            set
            {
                ReportPropertyChanging("codi_mato_extracao");
                _codi_mato_extracao = StructuralObject.SetValidValue(value, "codi_mato_extracao");
                ReportPropertyChanged("codi_mato_extracao");
            }
        }
        private Nullable<global::System.Int16> _codi_mato_extracao;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_patio_estoque_tora
        {
            get
            {
                return _codi_patio_estoque_tora;
            }
            set
            {
                ReportPropertyChanging("codi_patio_estoque_tora");
                _codi_patio_estoque_tora = StructuralObject.SetValidValue(value, "codi_patio_estoque_tora");
                ReportPropertyChanged("codi_patio_estoque_tora");
            }
        }
        private Nullable<global::System.Int16> _codi_patio_estoque_tora;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_transporte_tora
        {
            get
            {
                return _codi_transporte_tora;
            }
            set
            {
                ReportPropertyChanging("codi_transporte_tora");
                _codi_transporte_tora = StructuralObject.SetValidValue(value, "codi_transporte_tora");
                ReportPropertyChanged("codi_transporte_tora");
            }
        }
        private Nullable<global::System.Int32> _codi_transporte_tora;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_entrada_tora
        {
            get
            {
                return _codi_entrada_tora;
            }
            set
            {
                ReportPropertyChanging("codi_entrada_tora");
                _codi_entrada_tora = StructuralObject.SetValidValue(value, "codi_entrada_tora");
                ReportPropertyChanged("codi_entrada_tora");
            }
        }
        private Nullable<global::System.Int32> _codi_entrada_tora;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_lote_extracao
        {
            get
            {
                return _codi_lote_extracao;
            }
            set
            {
                ReportPropertyChanging("codi_lote_extracao");
                _codi_lote_extracao = StructuralObject.SetValidValue(value, "codi_lote_extracao");
                ReportPropertyChanged("codi_lote_extracao");
            }
        }
        private Nullable<global::System.Int16> _codi_lote_extracao;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_cortador_tora
        {
            get
            {
                return _codi_cortador_tora;
            }
            set
            {
                ReportPropertyChanging("codi_cortador_tora");
                _codi_cortador_tora = StructuralObject.SetValidValue(value, "codi_cortador_tora");
                ReportPropertyChanged("codi_cortador_tora");
            }
        }
        private Nullable<global::System.Int16> _codi_cortador_tora;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> data_baixa_tora
        {
            get
            {
                return _data_baixa_tora;
            }
            set
            {
                ReportPropertyChanging("data_baixa_tora");
                _data_baixa_tora = StructuralObject.SetValidValue(value, "data_baixa_tora");
                ReportPropertyChanged("data_baixa_tora");
            }
        }
        private Nullable<global::System.DateTime> _data_baixa_tora;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_serragem_tora
        {
            get
            {
                return _codi_serragem_tora;
            }
            set
            {
                ReportPropertyChanging("codi_serragem_tora");
                _codi_serragem_tora = StructuralObject.SetValidValue(value, "codi_serragem_tora");
                ReportPropertyChanged("codi_serragem_tora");
            }
        }
        private Nullable<global::System.Int32> _codi_serragem_tora;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_outra_saida_tora
        {
            get
            {
                return _codi_outra_saida_tora;
            }
            set
            {
                ReportPropertyChanging("codi_outra_saida_tora");
                _codi_outra_saida_tora = StructuralObject.SetValidValue(value, "codi_outra_saida_tora");
                ReportPropertyChanged("codi_outra_saida_tora");
            }
        }
        private Nullable<global::System.Int32> _codi_outra_saida_tora;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_confirmacao_tora_patio
        {
            get
            {
                return _codi_confirmacao_tora_patio;
            }
            set
            {
                ReportPropertyChanging("codi_confirmacao_tora_patio");
                _codi_confirmacao_tora_patio = StructuralObject.SetValidValue(value, "codi_confirmacao_tora_patio");
                ReportPropertyChanged("codi_confirmacao_tora_patio");
            }
        }
        private Nullable<global::System.Int32> _codi_confirmacao_tora_patio;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> altu_base_tora_metro
        {
            get
            {
                return _altu_base_tora_metro;
            }
            set
            {
                ReportPropertyChanging("altu_base_tora_metro");
                _altu_base_tora_metro = StructuralObject.SetValidValue(value, "altu_base_tora_metro");
                ReportPropertyChanged("altu_base_tora_metro");
            }
        }
        private Nullable<global::System.Decimal> _altu_base_tora_metro;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> larg_base_tora_metro
        {
            get
            {
                return _larg_base_tora_metro;
            }
            set
            {
                ReportPropertyChanging("larg_base_tora_metro");
                _larg_base_tora_metro = StructuralObject.SetValidValue(value, "larg_base_tora_metro");
                ReportPropertyChanged("larg_base_tora_metro");
            }
        }
        private Nullable<global::System.Decimal> _larg_base_tora_metro;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal metr_cubico_geometrico_amb
        {
            get
            {
                return _metr_cubico_geometrico_amb;
            }
            set
            {
                ReportPropertyChanging("metr_cubico_geometrico_amb");
                _metr_cubico_geometrico_amb = StructuralObject.SetValidValue(value, "metr_cubico_geometrico_amb");
                ReportPropertyChanged("metr_cubico_geometrico_amb");
            }
        }
        private global::System.Decimal _metr_cubico_geometrico_amb;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> comp_tora_metro_amb
        {
            get
            {
                return _comp_tora_metro_amb;
            }
            set
            {
                ReportPropertyChanging("comp_tora_metro_amb");
                _comp_tora_metro_amb = StructuralObject.SetValidValue(value, "comp_tora_metro_amb");
                ReportPropertyChanged("comp_tora_metro_amb");
            }
        }
        private Nullable<global::System.Decimal> _comp_tora_metro_amb;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> altu_tora_metro_amb
        {
            get
            {
                return _altu_tora_metro_amb;
            }
            set
            {
                ReportPropertyChanging("altu_tora_metro_amb");
                _altu_tora_metro_amb = StructuralObject.SetValidValue(value, "altu_tora_metro_amb");
                ReportPropertyChanged("altu_tora_metro_amb");
            }
        }
        private Nullable<global::System.Decimal> _altu_tora_metro_amb;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> larg_tora_metro_amb
        {
            get
            {
                return _larg_tora_metro_amb;
            }
            set
            {
                ReportPropertyChanging("larg_tora_metro_amb");
                _larg_tora_metro_amb = StructuralObject.SetValidValue(value, "larg_tora_metro_amb");
                ReportPropertyChanged("larg_tora_metro_amb");
            }
        }
        private Nullable<global::System.Decimal> _larg_tora_metro_amb;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_venda_tora
        {
            get
            {
                return _codi_venda_tora;
            }
            set
            {
                ReportPropertyChanging("codi_venda_tora");
                _codi_venda_tora = StructuralObject.SetValidValue(value, "codi_venda_tora");
                ReportPropertyChanged("codi_venda_tora");
            }
        }
        private Nullable<global::System.Int32> _codi_venda_tora;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("DalvatecModelo", "dalvatec_especie_madeirasawer_cadastro_tora", "dalvatec_especie_madeira")]
        public dalvatec_especie_madeira dalvatec_especie_madeira
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_cadastro_tora", "dalvatec_especie_madeira").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_cadastro_tora", "dalvatec_especie_madeira").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_especie_madeira> dalvatec_especie_madeiraReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_cadastro_tora", "dalvatec_especie_madeira");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_cadastro_tora", "dalvatec_especie_madeira", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("DalvatecModelo", "dalvatec_mato_extracaosawer_cadastro_tora", "dalvatec_mato_extracao")]
        public dalvatec_mato_extracao dalvatec_mato_extracao
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_mato_extracao>("DalvatecModelo.dalvatec_mato_extracaosawer_cadastro_tora", "dalvatec_mato_extracao").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_mato_extracao>("DalvatecModelo.dalvatec_mato_extracaosawer_cadastro_tora", "dalvatec_mato_extracao").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_mato_extracao> dalvatec_mato_extracaoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_mato_extracao>("DalvatecModelo.dalvatec_mato_extracaosawer_cadastro_tora", "dalvatec_mato_extracao");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_mato_extracao>("DalvatecModelo.dalvatec_mato_extracaosawer_cadastro_tora", "dalvatec_mato_extracao", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("DalvatecModelo", "dalvatec_extracao_torasawer_cadastro_tora1", "dalvatec_extracao_tora")]
        public dalvatec_extracao_tora dalvatec_extracao_tora
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_extracao_tora>("DalvatecModelo.dalvatec_extracao_torasawer_cadastro_tora1", "dalvatec_extracao_tora").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_extracao_tora>("DalvatecModelo.dalvatec_extracao_torasawer_cadastro_tora1", "dalvatec_extracao_tora").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_extracao_tora> dalvatec_extracao_toraReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_extracao_tora>("DalvatecModelo.dalvatec_extracao_torasawer_cadastro_tora1", "dalvatec_extracao_tora");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_extracao_tora>("DalvatecModelo.dalvatec_extracao_torasawer_cadastro_tora1", "dalvatec_extracao_tora", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("DalvatecModelo", "dalvatec_entrada_tora_itemsawer_cadastro_tora", "dalvatec_entrada_tora_item")]
        public EntityCollection<dalvatec_entrada_tora_item> dalvatec_entrada_tora_item
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<dalvatec_entrada_tora_item>("DalvatecModelo.dalvatec_entrada_tora_itemsawer_cadastro_tora", "dalvatec_entrada_tora_item");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<dalvatec_entrada_tora_item>("DalvatecModelo.dalvatec_entrada_tora_itemsawer_cadastro_tora", "dalvatec_entrada_tora_item", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("DalvatecModelo", "dalvatec_cadastro_torasawer_lote_extracao", "dalvatec_lote_extracao")]
        public dalvatec_lote_extracao dalvatec_lote_extracao
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_lote_extracao>("DalvatecModelo.dalvatec_cadastro_torasawer_lote_extracao", "dalvatec_lote_extracao").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_lote_extracao>("DalvatecModelo.dalvatec_cadastro_torasawer_lote_extracao", "dalvatec_lote_extracao").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_lote_extracao> dalvatec_lote_extracaoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_lote_extracao>("DalvatecModelo.dalvatec_cadastro_torasawer_lote_extracao", "dalvatec_lote_extracao");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_lote_extracao>("DalvatecModelo.dalvatec_cadastro_torasawer_lote_extracao", "dalvatec_lote_extracao", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("DalvatecModelo", "dalvatec_cadastro_torasawer_cortador_tora", "dalvatec_cortador_tora")]
        public dalvatec_cortador_tora dalvatec_cortador_tora
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_cortador_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_cortador_tora", "dalvatec_cortador_tora").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_cortador_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_cortador_tora", "dalvatec_cortador_tora").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_cortador_tora> dalvatec_cortador_toraReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_cortador_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_cortador_tora", "dalvatec_cortador_tora");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_cortador_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_cortador_tora", "dalvatec_cortador_tora", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("DalvatecModelo", "dalvatec_transporte_tora_itemsawer_cadastro_tora", "dalvatec_transporte_tora_item")]
        public EntityCollection<dalvatec_transporte_tora_item> dalvatec_transporte_tora_item
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<dalvatec_transporte_tora_item>("DalvatecModelo.dalvatec_transporte_tora_itemsawer_cadastro_tora", "dalvatec_transporte_tora_item");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<dalvatec_transporte_tora_item>("DalvatecModelo.dalvatec_transporte_tora_itemsawer_cadastro_tora", "dalvatec_transporte_tora_item", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("DalvatecModelo", "dalvatec_cadastro_torasawer_patio_estoque_tora", "dalvatec_patio_estoque_tora")]
        public dalvatec_patio_estoque_tora dalvatec_patio_estoque_tora
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_patio_estoque_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_patio_estoque_tora", "dalvatec_patio_estoque_tora").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_patio_estoque_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_patio_estoque_tora", "dalvatec_patio_estoque_tora").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_patio_estoque_tora> dalvatec_patio_estoque_toraReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_patio_estoque_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_patio_estoque_tora", "dalvatec_patio_estoque_tora");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_patio_estoque_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_patio_estoque_tora", "dalvatec_patio_estoque_tora", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("DalvatecModelo", "dalvatec_cadastro_torasawer_outra_saida_tora_item", "dalvatec_outra_saida_tora_item")]
        public EntityCollection<dalvatec_outra_saida_tora_item> dalvatec_outra_saida_tora_item
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<dalvatec_outra_saida_tora_item>("DalvatecModelo.dalvatec_cadastro_torasawer_outra_saida_tora_item", "dalvatec_outra_saida_tora_item");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<dalvatec_outra_saida_tora_item>("DalvatecModelo.dalvatec_cadastro_torasawer_outra_saida_tora_item", "dalvatec_outra_saida_tora_item", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("DalvatecModelo", "dalvatec_cadastro_torasawer_confirmacao_tora_patio_item", "dalvatec_confirmacao_tora_patio_item")]
        public EntityCollection<dalvatec_confirmacao_tora_patio_item> dalvatec_confirmacao_tora_patio_item
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<dalvatec_confirmacao_tora_patio_item>("DalvatecModelo.dalvatec_cadastro_torasawer_confirmacao_tora_patio_item", "dalvatec_confirmacao_tora_patio_item");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<dalvatec_confirmacao_tora_patio_item>("DalvatecModelo.dalvatec_cadastro_torasawer_confirmacao_tora_patio_item", "dalvatec_confirmacao_tora_patio_item", value);
                }
            }
        }

        #endregion

    }

    #endregion
}
