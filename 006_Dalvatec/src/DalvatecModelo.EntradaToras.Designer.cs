namespace Dalvatec
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_entrada_tora")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class dalvatec_entrada_tora : EntityObject
    {
        public static dalvatec_entrada_tora Createsawer_entrada_tora(global::System.Int32 codi_entrada_tora, global::System.Decimal metr_cubico_geometrico_amb)
        {
            dalvatec_entrada_tora dalvatec_entrada_tora = new dalvatec_entrada_tora();
            dalvatec_entrada_tora.codi_entrada_tora = codi_entrada_tora;
            dalvatec_entrada_tora.metr_cubico_geometrico_amb = metr_cubico_geometrico_amb;
            return dalvatec_entrada_tora;
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_entrada_tora
        {
            get
            {
                return _codi_entrada_tora;
            }
            set
            {
                if (_codi_entrada_tora != value)
                {
                    ReportPropertyChanging("codi_entrada_tora");
                    _codi_entrada_tora = StructuralObject.SetValidValue(value, "codi_entrada_tora");
                    ReportPropertyChanged("codi_entrada_tora");
                }
            }
        }
        private global::System.Int32 _codi_entrada_tora;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_entrada_tora
        {
            get
            {
                return _data_entrada_tora;
            }
            set
            {
                ReportPropertyChanging("data_entrada_tora");
                _data_entrada_tora = StructuralObject.SetValidValue(value, "data_entrada_tora");
                ReportPropertyChanged("data_entrada_tora");
            }
        }
        private Nullable<global::System.DateTime> _data_entrada_tora;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_transporte_tora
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("codi_veiculo_maquina");
                _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                ReportPropertyChanged("codi_veiculo_maquina");
            }
        }
        private Nullable<global::System.Int16> _codi_veiculo_maquina;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_veiculo_maquina_carreta
        {
            get
            {
                return _codi_veiculo_maquina_carreta;
            }
            set
            {
                ReportPropertyChanging("codi_veiculo_maquina_carreta");
                _codi_veiculo_maquina_carreta = StructuralObject.SetValidValue(value, "codi_veiculo_maquina_carreta");
                ReportPropertyChanged("codi_veiculo_maquina_carreta");
            }
        }
        private Nullable<global::System.Int16> _codi_veiculo_maquina_carreta;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_motorista
        {
            get
            {
                return _nome_motorista;
            }
            set
            {
                ReportPropertyChanging("nome_motorista");
                _nome_motorista = StructuralObject.SetValidValue(value, true, "nome_motorista");
                ReportPropertyChanged("nome_motorista");
            }
        }
        private global::System.String _nome_motorista;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> qtde_tora_carga
        {
            get
            {
                return _qtde_tora_carga;
            }
            set
            {
                ReportPropertyChanging("qtde_tora_carga");
                _qtde_tora_carga = StructuralObject.SetValidValue(value, "qtde_tora_carga");
                ReportPropertyChanged("qtde_tora_carga");
            }
        }
        private Nullable<global::System.Int32> _qtde_tora_carga;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> fret_por_metro_cubico
        {
            get
            {
                return _fret_por_metro_cubico;
            }
            set
            {
                ReportPropertyChanging("fret_por_metro_cubico");
                _fret_por_metro_cubico = StructuralObject.SetValidValue(value, "fret_por_metro_cubico");
                ReportPropertyChanged("fret_por_metro_cubico");
            }
        }
        private Nullable<global::System.Decimal> _fret_por_metro_cubico;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_mato_extracao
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_patio_estoque_tora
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> metr_cubico_aritmetico_carga
        {
            get
            {
                return _metr_cubico_aritmetico_carga;
            }
            set
            {
                ReportPropertyChanging("metr_cubico_aritmetico_carga");
                _metr_cubico_aritmetico_carga = StructuralObject.SetValidValue(value, "metr_cubico_aritmetico_carga");
                ReportPropertyChanged("metr_cubico_aritmetico_carga");
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_aritmetico_carga;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> metr_cubico_geometrico_carga
        {
            get
            {
                return _metr_cubico_geometrico_carga;
            }
            set
            {
                ReportPropertyChanging("metr_cubico_geometrico_carga");
                _metr_cubico_geometrico_carga = StructuralObject.SetValidValue(value, "metr_cubico_geometrico_carga");
                ReportPropertyChanged("metr_cubico_geometrico_carga");
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_geometrico_carga;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> fret_total
        {
            get
            {
                return _fret_total;
            }
            set
            {
                ReportPropertyChanging("fret_total");
                _fret_total = StructuralObject.SetValidValue(value, "fret_total");
                ReportPropertyChanged("fret_total");
            }
        }
        private Nullable<global::System.Decimal> _fret_total;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> prec_total
        {
            get
            {
                return _prec_total;
            }
            set
            {
                ReportPropertyChanging("prec_total");
                _prec_total = StructuralObject.SetValidValue(value, "prec_total");
                ReportPropertyChanged("prec_total");
            }
        }
        private Nullable<global::System.Decimal> _prec_total;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> prec_por_metro_cubico
        {
            get
            {
                return _prec_por_metro_cubico;
            }
            set
            {
                ReportPropertyChanging("prec_por_metro_cubico");
                _prec_por_metro_cubico = StructuralObject.SetValidValue(value, "prec_por_metro_cubico");
                ReportPropertyChanged("prec_por_metro_cubico");
            }
        }
        private Nullable<global::System.Decimal> _prec_por_metro_cubico;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_entrada_torasawer_entrada_tora_item", "dalvatec_entrada_tora_item")]
        public EntityCollection<dalvatec_entrada_tora_item> dalvatec_entrada_tora_item
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<dalvatec_entrada_tora_item>("DalvatecModelo.dalvatec_entrada_torasawer_entrada_tora_item", "dalvatec_entrada_tora_item");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<dalvatec_entrada_tora_item>("DalvatecModelo.dalvatec_entrada_torasawer_entrada_tora_item", "dalvatec_entrada_tora_item", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_entrada_torageral_relacionamento", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("DalvatecModelo.dalvatec_entrada_torageral_relacionamento", "geral_relacionamento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("DalvatecModelo.dalvatec_entrada_torageral_relacionamento", "geral_relacionamento").Value = value;
            }
        }
    
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("DalvatecModelo.dalvatec_entrada_torageral_relacionamento", "geral_relacionamento");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("DalvatecModelo.dalvatec_entrada_torageral_relacionamento", "geral_relacionamento", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_entrada_torageral_veiculo_maquina", "geral_veiculo_maquina")]
        public geral_veiculo_maquina geral_veiculo_maquina
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("DalvatecModelo.dalvatec_entrada_torageral_veiculo_maquina", "geral_veiculo_maquina").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("DalvatecModelo.dalvatec_entrada_torageral_veiculo_maquina", "geral_veiculo_maquina").Value = value;
            }
        }
    
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_veiculo_maquina> geral_veiculo_maquinaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("DalvatecModelo.dalvatec_entrada_torageral_veiculo_maquina", "geral_veiculo_maquina");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_veiculo_maquina>("DalvatecModelo.dalvatec_entrada_torageral_veiculo_maquina", "geral_veiculo_maquina", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_entrada_torageral_veiculo_maquina1", "geral_veiculo_maquina")]
        public geral_veiculo_maquina geral_veiculo_maquina_carreta
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("DalvatecModelo.dalvatec_entrada_torageral_veiculo_maquina1", "geral_veiculo_maquina").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("DalvatecModelo.dalvatec_entrada_torageral_veiculo_maquina1", "geral_veiculo_maquina").Value = value;
            }
        }
    
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_veiculo_maquina> geral_veiculo_maquina_carretaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("DalvatecModelo.dalvatec_entrada_torageral_veiculo_maquina1", "geral_veiculo_maquina");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_veiculo_maquina>("DalvatecModelo.dalvatec_entrada_torageral_veiculo_maquina1", "geral_veiculo_maquina", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_entrada_torasawer_mato_extracao", "dalvatec_mato_extracao")]
        public dalvatec_mato_extracao dalvatec_mato_extracao
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_mato_extracao>("DalvatecModelo.dalvatec_entrada_torasawer_mato_extracao", "dalvatec_mato_extracao").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_mato_extracao>("DalvatecModelo.dalvatec_entrada_torasawer_mato_extracao", "dalvatec_mato_extracao").Value = value;
            }
        }
    
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_mato_extracao> dalvatec_mato_extracaoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_mato_extracao>("DalvatecModelo.dalvatec_entrada_torasawer_mato_extracao", "dalvatec_mato_extracao");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_mato_extracao>("DalvatecModelo.dalvatec_entrada_torasawer_mato_extracao", "dalvatec_mato_extracao", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_entrada_torasawer_patio_estoque_tora", "dalvatec_patio_estoque_tora")]
        public dalvatec_patio_estoque_tora dalvatec_patio_estoque_tora
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_patio_estoque_tora>("DalvatecModelo.dalvatec_entrada_torasawer_patio_estoque_tora", "dalvatec_patio_estoque_tora").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_patio_estoque_tora>("DalvatecModelo.dalvatec_entrada_torasawer_patio_estoque_tora", "dalvatec_patio_estoque_tora").Value = value;
            }
        }
    
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_patio_estoque_tora> dalvatec_patio_estoque_toraReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_patio_estoque_tora>("DalvatecModelo.dalvatec_entrada_torasawer_patio_estoque_tora", "dalvatec_patio_estoque_tora");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_patio_estoque_tora>("DalvatecModelo.dalvatec_entrada_torasawer_patio_estoque_tora", "dalvatec_patio_estoque_tora", value);
                }
            }
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_entrada_tora_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class dalvatec_entrada_tora_item : EntityObject
    {
        public static dalvatec_entrada_tora_item Createsawer_entrada_tora_item(global::System.Int32 codi_entrada_tora_item)
        {
            dalvatec_entrada_tora_item dalvatec_entrada_tora_item = new dalvatec_entrada_tora_item();
            dalvatec_entrada_tora_item.codi_entrada_tora_item = codi_entrada_tora_item;
            return dalvatec_entrada_tora_item;
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_entrada_tora_item
        {
            get
            {
                return _codi_entrada_tora_item;
            }
            set
            {
                if (_codi_entrada_tora_item != value)
                {
                    ReportPropertyChanging("codi_entrada_tora_item");
                    _codi_entrada_tora_item = StructuralObject.SetValidValue(value, "codi_entrada_tora_item");
                    ReportPropertyChanged("codi_entrada_tora_item");
                }
            }
        }
        private global::System.Int32 _codi_entrada_tora_item;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_entrada_tora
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_tora
        {
            get
            {
                return _codi_tora;
            }
            set
            {
                ReportPropertyChanging("codi_tora");
                _codi_tora = StructuralObject.SetValidValue(value, "codi_tora");
                ReportPropertyChanged("codi_tora");
            }
        }
        private Nullable<global::System.Int32> _codi_tora;
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_entrada_tora_itemsawer_cadastro_tora", "dalvatec_cadastro_tora")]
        public dalvatec_cadastro_tora dalvatec_cadastro_tora
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_entrada_tora_itemsawer_cadastro_tora", "dalvatec_cadastro_tora").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_entrada_tora_itemsawer_cadastro_tora", "dalvatec_cadastro_tora").Value = value;
            }
        }
    
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_cadastro_tora> dalvatec_cadastro_toraReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_entrada_tora_itemsawer_cadastro_tora", "dalvatec_cadastro_tora");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_entrada_tora_itemsawer_cadastro_tora", "dalvatec_cadastro_tora", value);
                }
            }
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_especie_madeira")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class dalvatec_especie_madeira : EntityObject
    {
        public static dalvatec_especie_madeira Createsawer_especie_madeira(global::System.Int16 codi_especie_madeira)
        {
            dalvatec_especie_madeira dalvatec_especie_madeira = new dalvatec_especie_madeira();
            dalvatec_especie_madeira.codi_especie_madeira = codi_especie_madeira;
            return dalvatec_especie_madeira;
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_especie_madeira
        {
            get
            {
                return _codi_especie_madeira;
            }
            set
            {
                if (_codi_especie_madeira != value)
                {
                    ReportPropertyChanging("codi_especie_madeira");
                    _codi_especie_madeira = StructuralObject.SetValidValue(value, "codi_especie_madeira");
                    ReportPropertyChanged("codi_especie_madeira");
                }
            }
        }
        private global::System.Int16 _codi_especie_madeira;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_especie_madeira
        {
            get
            {
                return _nome_especie_madeira;
            }
            set
            {
                ReportPropertyChanging("nome_especie_madeira");
                _nome_especie_madeira = StructuralObject.SetValidValue(value, true, "nome_especie_madeira");
                ReportPropertyChanged("nome_especie_madeira");
            }
        }
        private global::System.String _nome_especie_madeira;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_cientifico_madeira
        {
            get
            {
                return _nome_cientifico_madeira;
            }
            set
            {
                ReportPropertyChanging("nome_cientifico_madeira");
                _nome_cientifico_madeira = StructuralObject.SetValidValue(value, true, "nome_cientifico_madeira");
                ReportPropertyChanged("nome_cientifico_madeira");
            }
        }
        private global::System.String _nome_cientifico_madeira;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_inicio_extracao
        {
            get
            {
                return _data_inicio_extracao;
            }
            set
            {
                ReportPropertyChanging("data_inicio_extracao");
                _data_inicio_extracao = StructuralObject.SetValidValue(value, "data_inicio_extracao");
                ReportPropertyChanged("data_inicio_extracao");
            }
        }
        private Nullable<global::System.DateTime> _data_inicio_extracao;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_final_extracao
        {
            get
            {
                return _data_final_extracao;
            }
            set
            {
                ReportPropertyChanging("data_final_extracao");
                _data_final_extracao = StructuralObject.SetValidValue(value, "data_final_extracao");
                ReportPropertyChanged("data_final_extracao");
            }
        }
        private Nullable<global::System.DateTime> _data_final_extracao;
    }
}
