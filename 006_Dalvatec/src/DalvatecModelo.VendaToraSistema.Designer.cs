namespace Dalvatec
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadoc XML available for the model item DalvatecModelo.dalvatec_venda_tora.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_venda_tora")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class dalvatec_venda_tora : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new dalvatec_venda_tora object.
        /// </summary>
        /// <param name="codi_venda_tora">Initial value of the codi_venda_tora property.</param>
        public static dalvatec_venda_tora Createsawer_venda_tora(global::System.Int32 codi_venda_tora)
        {
            dalvatec_venda_tora dalvatec_venda_tora = new dalvatec_venda_tora();
            dalvatec_venda_tora.codi_venda_tora = codi_venda_tora;
            return dalvatec_venda_tora;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.dalvatec_venda_tora.codi_venda_tora.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_venda_tora
        {
            get
            {
                return _codi_venda_tora;
            }
            set
            {
                if (_codi_venda_tora != value)
                {
                    this.ReportPropertyChanging("codi_venda_tora");
                    _codi_venda_tora = StructuralObject.SetValidValue(value, "codi_venda_tora");
                    this.ReportPropertyChanged("codi_venda_tora");
                }
            }
        }
        private global::System.Int32 _codi_venda_tora;
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.dalvatec_venda_tora.data_venda_tora.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_venda_tora
        {
            get
            {
                return _data_venda_tora;
            }
            set
            {
                this.ReportPropertyChanging("data_venda_tora");
                _data_venda_tora = StructuralObject.SetValidValue(value, "data_venda_tora");
                this.ReportPropertyChanged("data_venda_tora");
            }
        }
        private Nullable<global::System.DateTime> _data_venda_tora;
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.dalvatec_venda_tora.codi_mato_extracao.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_mato_extracao
        {
            get
            {
                return _codi_mato_extracao;
            }
            set
            {
                this.ReportPropertyChanging("codi_mato_extracao");
                _codi_mato_extracao = StructuralObject.SetValidValue(value, "codi_mato_extracao");
                this.ReportPropertyChanged("codi_mato_extracao");
            }
        }
        private Nullable<global::System.Int16> _codi_mato_extracao;
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.dalvatec_venda_tora.codi_relacionamento.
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
                this.ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                this.ReportPropertyChanged("codi_relacionamento");
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.dalvatec_venda_tora.qtde_tora_carga.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> qtde_tora_carga
        {
            get
            {
                return _qtde_tora_carga;
            }
            set
            {
                this.ReportPropertyChanging("qtde_tora_carga");
                _qtde_tora_carga = StructuralObject.SetValidValue(value, "qtde_tora_carga");
                this.ReportPropertyChanged("qtde_tora_carga");
            }
        }
        private Nullable<global::System.Int32> _qtde_tora_carga;
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.dalvatec_venda_tora.metr_cubico_aritmetico_carga.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_cubico_aritmetico_carga
        {
            get
            {
                return _metr_cubico_aritmetico_carga;
            }
            set
            {
                this.ReportPropertyChanging("metr_cubico_aritmetico_carga");
                _metr_cubico_aritmetico_carga = StructuralObject.SetValidValue(value, "metr_cubico_aritmetico_carga");
                this.ReportPropertyChanged("metr_cubico_aritmetico_carga");
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_aritmetico_carga;
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.dalvatec_venda_tora.metr_cubico_geometrico_carga.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_cubico_geometrico_carga
        {
            get
            {
                return _metr_cubico_geometrico_carga;
            }
            set
            {
                this.ReportPropertyChanging("metr_cubico_geometrico_carga");
                _metr_cubico_geometrico_carga = StructuralObject.SetValidValue(value, "metr_cubico_geometrico_carga");
                this.ReportPropertyChanged("metr_cubico_geometrico_carga");
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_geometrico_carga;
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.dalvatec_venda_tora.prec_por_metro_cubico.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> prec_por_metro_cubico
        {
            get
            {
                return _prec_por_metro_cubico;
            }
            set
            {
                this.ReportPropertyChanging("prec_por_metro_cubico");
                _prec_por_metro_cubico = StructuralObject.SetValidValue(value, "prec_por_metro_cubico");
                this.ReportPropertyChanged("prec_por_metro_cubico");
            }
        }
        private Nullable<global::System.Decimal> _prec_por_metro_cubico;
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.dalvatec_venda_tora.prec_total.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> prec_total
        {
            get
            {
                return _prec_total;
            }
            set
            {
                this.ReportPropertyChanging("prec_total");
                _prec_total = StructuralObject.SetValidValue(value, "prec_total");
                this.ReportPropertyChanged("prec_total");
            }
        }
        private Nullable<global::System.Decimal> _prec_total;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.dalvatec_mato_extracaosawer_venda_tora.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_mato_extracaosawer_venda_tora", "dalvatec_mato_extracao")]
        public dalvatec_mato_extracao dalvatec_mato_extracao
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_mato_extracao>("DalvatecModelo.dalvatec_mato_extracaosawer_venda_tora", "dalvatec_mato_extracao").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_mato_extracao>("DalvatecModelo.dalvatec_mato_extracaosawer_venda_tora", "dalvatec_mato_extracao").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.dalvatec_mato_extracaosawer_venda_tora.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_mato_extracao> dalvatec_mato_extracaoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_mato_extracao>("DalvatecModelo.dalvatec_mato_extracaosawer_venda_tora", "dalvatec_mato_extracao");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_mato_extracao>("DalvatecModelo.dalvatec_mato_extracaosawer_venda_tora", "dalvatec_mato_extracao", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.geral_relacionamentosawer_venda_tora.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "geral_relacionamentosawer_venda_tora", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("DalvatecModelo.geral_relacionamentosawer_venda_tora", "geral_relacionamento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("DalvatecModelo.geral_relacionamentosawer_venda_tora", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.geral_relacionamentosawer_venda_tora.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("DalvatecModelo.geral_relacionamentosawer_venda_tora", "geral_relacionamento");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("DalvatecModelo.geral_relacionamentosawer_venda_tora", "geral_relacionamento", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.dalvatec_venda_torasawer_venda_tora_item.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_venda_torasawer_venda_tora_item", "dalvatec_venda_tora_item")]
        public EntityCollection<dalvatec_venda_tora_item> dalvatec_venda_tora_item
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<dalvatec_venda_tora_item>("DalvatecModelo.dalvatec_venda_torasawer_venda_tora_item", "dalvatec_venda_tora_item");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<dalvatec_venda_tora_item>("DalvatecModelo.dalvatec_venda_torasawer_venda_tora_item", "dalvatec_venda_tora_item", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadoc XML available for the model item DalvatecModelo.dalvatec_venda_tora_item.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_venda_tora_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class dalvatec_venda_tora_item : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new dalvatec_venda_tora_item object.
        /// </summary>
        /// <param name="codi_venda_tora_item">Initial value of the codi_venda_tora_item property.</param>
        public static dalvatec_venda_tora_item Createsawer_venda_tora_item(global::System.Int32 codi_venda_tora_item)
        {
            dalvatec_venda_tora_item dalvatec_venda_tora_item = new dalvatec_venda_tora_item();
            dalvatec_venda_tora_item.codi_venda_tora_item = codi_venda_tora_item;
            return dalvatec_venda_tora_item;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.dalvatec_venda_tora_item.codi_venda_tora_item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_venda_tora_item
        {
            get
            {
                return _codi_venda_tora_item;
            }
            set
            {
                if (_codi_venda_tora_item != value)
                {
                    this.ReportPropertyChanging("codi_venda_tora_item");
                    _codi_venda_tora_item = StructuralObject.SetValidValue(value, "codi_venda_tora_item");
                    this.ReportPropertyChanged("codi_venda_tora_item");
                }
            }
        }
        private global::System.Int32 _codi_venda_tora_item;
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.dalvatec_venda_tora_item.codi_venda_tora.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_venda_tora
        {
            get
            {
                return _codi_venda_tora;
            }
            set
            {
                this.ReportPropertyChanging("codi_venda_tora");
                _codi_venda_tora = StructuralObject.SetValidValue(value, "codi_venda_tora");
                this.ReportPropertyChanged("codi_venda_tora");
            }
        }
        private Nullable<global::System.Int32> _codi_venda_tora;
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.dalvatec_venda_tora_item.codi_tora.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_tora
        {
            get
            {
                return _codi_tora;
            }
            set
            {
                this.ReportPropertyChanging("codi_tora");
                _codi_tora = StructuralObject.SetValidValue(value, "codi_tora");
                this.ReportPropertyChanged("codi_tora");
            }
        }
        private Nullable<global::System.Int32> _codi_tora;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.dalvatec_venda_torasawer_venda_tora_item.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_venda_torasawer_venda_tora_item", "dalvatec_venda_tora")]
        public dalvatec_venda_tora dalvatec_venda_tora
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_venda_tora>("DalvatecModelo.dalvatec_venda_torasawer_venda_tora_item", "dalvatec_venda_tora").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_venda_tora>("DalvatecModelo.dalvatec_venda_torasawer_venda_tora_item", "dalvatec_venda_tora").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.dalvatec_venda_torasawer_venda_tora_item.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_venda_tora> dalvatec_venda_toraReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_venda_tora>("DalvatecModelo.dalvatec_venda_torasawer_venda_tora_item", "dalvatec_venda_tora");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_venda_tora>("DalvatecModelo.dalvatec_venda_torasawer_venda_tora_item", "dalvatec_venda_tora", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.dalvatec_cadastro_torasawer_venda_tora_item.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_cadastro_torasawer_venda_tora_item", "dalvatec_cadastro_tora")]
        public dalvatec_cadastro_tora dalvatec_cadastro_tora
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_venda_tora_item", "dalvatec_cadastro_tora").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_venda_tora_item", "dalvatec_cadastro_tora").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.dalvatec_cadastro_torasawer_venda_tora_item.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_cadastro_tora> dalvatec_cadastro_toraReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_venda_tora_item", "dalvatec_cadastro_tora");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_venda_tora_item", "dalvatec_cadastro_tora", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadoc XML available for the model item DalvatecModelo.sistema_ambiente.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="sistema_ambiente")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class sistema_ambiente : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new sistema_ambiente object.
        /// </summary>
        /// <param name="codi_parametro">Initial value of the codi_parametro property.</param>
        public static sistema_ambiente Createsistema_ambiente(global::System.Int16 codi_parametro)
        {
            sistema_ambiente sistema_ambiente = new sistema_ambiente();
            sistema_ambiente.codi_parametro = codi_parametro;
            return sistema_ambiente;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.sistema_ambiente.codi_parametro.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_parametro
        {
            get
            {
                return _codi_parametro;
            }
            set
            {
                if (_codi_parametro != value)
                {
                    this.ReportPropertyChanging("codi_parametro");
                    _codi_parametro = StructuralObject.SetValidValue(value, "codi_parametro");
                    this.ReportPropertyChanged("codi_parametro");
                }
            }
        }
        private global::System.Int16 _codi_parametro;
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.sistema_ambiente.codi_empresa.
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
                this.ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.sistema_ambiente.codi_usuario.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_usuario
        {
            get
            {
                return _codi_usuario;
            }
            set
            {
                this.ReportPropertyChanging("codi_usuario");
                _codi_usuario = StructuralObject.SetValidValue(value, "codi_usuario");
                this.ReportPropertyChanged("codi_usuario");
            }
        }
        private Nullable<global::System.Int16> _codi_usuario;
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.sistema_ambiente.codi_clientepacto.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_clientepacto
        {
            get
            {
                return _codi_clientepacto;
            }
            set
            {
                this.ReportPropertyChanging("codi_clientepacto");
                _codi_clientepacto = StructuralObject.SetValidValue(value, "codi_clientepacto");
                this.ReportPropertyChanged("codi_clientepacto");
            }
        }
        private Nullable<global::System.Int16> _codi_clientepacto;
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.sistema_ambiente.tipo_parametro.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_parametro
        {
            get
            {
                return _tipo_parametro;
            }
            set
            {
                this.ReportPropertyChanging("tipo_parametro");
                _tipo_parametro = StructuralObject.SetValidValue(value, true, "tipo_parametro");
                this.ReportPropertyChanged("tipo_parametro");
            }
        }
        private global::System.String _tipo_parametro;
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.sistema_ambiente.nome_parametro.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_parametro
        {
            get
            {
                return _nome_parametro;
            }
            set
            {
                this.ReportPropertyChanging("nome_parametro");
                _nome_parametro = StructuralObject.SetValidValue(value, true, "nome_parametro");
                this.ReportPropertyChanged("nome_parametro");
            }
        }
        private global::System.String _nome_parametro;
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.sistema_ambiente.tipo_sistema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_sistema
        {
            get
            {
                return _tipo_sistema;
            }
            set
            {
                this.ReportPropertyChanging("tipo_sistema");
                _tipo_sistema = StructuralObject.SetValidValue(value, true, "tipo_sistema");
                this.ReportPropertyChanged("tipo_sistema");
            }
        }
        private global::System.String _tipo_sistema;
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.sistema_ambiente.desc_parametro.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_parametro
        {
            get
            {
                return _desc_parametro;
            }
            set
            {
                this.ReportPropertyChanging("desc_parametro");
                _desc_parametro = StructuralObject.SetValidValue(value, true, "desc_parametro");
                this.ReportPropertyChanged("desc_parametro");
            }
        }
        private global::System.String _desc_parametro;
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.sistema_ambiente.codi_ponto_de_acesso.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_ponto_de_acesso
        {
            get
            {
                return _codi_ponto_de_acesso;
            }
            set
            {
                this.ReportPropertyChanging("codi_ponto_de_acesso");
                _codi_ponto_de_acesso = StructuralObject.SetValidValue(value, "codi_ponto_de_acesso");
                this.ReportPropertyChanged("codi_ponto_de_acesso");
            }
        }
        private Nullable<global::System.Int16> _codi_ponto_de_acesso;

        #endregion

    }
    
    /// <summary>
    /// No Metadoc XML available for the model item DalvatecModelo.sistema_banco.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="sistema_banco")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class sistema_banco : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new sistema_banco object.
        /// </summary>
        /// <param name="codi_banco">Initial value of the codi_banco property.</param>
        public static sistema_banco Createsistema_banco(global::System.Int16 codi_banco)
        {
            sistema_banco sistema_banco = new sistema_banco();
            sistema_banco.codi_banco = codi_banco;
            return sistema_banco;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.sistema_banco.codi_banco.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_banco
        {
            get
            {
                return _codi_banco;
            }
            set
            {
                if (_codi_banco != value)
                {
                    this.ReportPropertyChanging("codi_banco");
                    _codi_banco = StructuralObject.SetValidValue(value, "codi_banco");
                    this.ReportPropertyChanged("codi_banco");
                }
            }
        }
        private global::System.Int16 _codi_banco;
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.sistema_banco.nume_codigo_compensacao.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_codigo_compensacao
        {
            get
            {
                return _nume_codigo_compensacao;
            }
            set
            {
                this.ReportPropertyChanging("nume_codigo_compensacao");
                _nume_codigo_compensacao = StructuralObject.SetValidValue(value, true, "nume_codigo_compensacao");
                this.ReportPropertyChanged("nume_codigo_compensacao");
            }
        }
        private global::System.String _nume_codigo_compensacao;
    
        /// <summary>
        /// No Metadoc XML available for the model item DalvatecModelo.sistema_banco.nome_banco.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_banco
        {
            get
            {
                return _nome_banco;
            }
            set
            {
                this.ReportPropertyChanging("nome_banco");
                _nome_banco = StructuralObject.SetValidValue(value, true, "nome_banco");
                this.ReportPropertyChanged("nome_banco");
            }
        }
        private global::System.String _nome_banco;

        #endregion

    }

}
