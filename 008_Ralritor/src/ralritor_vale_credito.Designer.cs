namespace Ralritor {
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadoc available
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_vale_credito")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public partial class ralritor_vale_credito : EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new ralritor_vale_credito object.
        /// </summary>
        /// <param name="codi_ralritor_vale_credito">Initial value of the codi_ralritor_vale_credito property.</param>
        /// <param name="valo_vale_credito">Initial value of the valo_vale_credito property.</param>
        public static ralritor_vale_credito Createsupra_vale_credito(global::System.Int32 codi_ralritor_vale_credito, global::System.Decimal valo_vale_credito) {
            ralritor_vale_credito ralritor_vale_credito = new ralritor_vale_credito();
            ralritor_vale_credito.codi_ralritor_vale_credito = codi_ralritor_vale_credito;
            ralritor_vale_credito.valo_vale_credito = valo_vale_credito;
            return ralritor_vale_credito;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Property codi_ralritor_vale_credito in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 codi_ralritor_vale_credito
        {
            get
            {
                return _codi_ralritor_vale_credito;
            }
            set
            {
                if (_codi_ralritor_vale_credito != value)
                {
                    OncodigooChanging(value);
                    ReportPropertyChanging("codi_ralritor_vale_credito");
                    _codi_ralritor_vale_credito = StructuralObject.SetValidValue(value, "codi_ralritor_vale_credito");
                    ReportPropertyChanged("codi_ralritor_vale_credito");
                    OncodigooChanged();
                }
            }
        }
        private global::System.Int32 _codi_ralritor_vale_credito;
        partial void OncodigooChanging(global::System.Int32 value);
        partial void OncodigooChanged();
        /// <summary>
        /// There are no comments for Property codi_empresa in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                try
                {
                    OncodigoempresaChanging(value);
                    ReportPropertyChanging("codi_empresa");
                    _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                    ReportPropertyChanged("codi_empresa");
                    OncodigoempresaChanged();
                }
                finally
                {
                    OncodigoempresaEnd();
                }
            }
        }
        private Nullable<global::System.Int32> _codi_empresa;
        partial void OncodigoempresaChanging(Nullable<global::System.Int32> value);
        partial void OncodigoempresaChanged();
        partial void OncodigoempresaEnd();
        /// <summary>
        /// There are no comments for Property codi_venda in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_venda
        {
            get
            {
                return _codi_venda;
            }
            set
            {
                try
                {
                    Oncodigo_vendaChanging(value);
                    ReportPropertyChanging("codi_venda");
                    _codi_venda = StructuralObject.SetValidValue(value, "codi_venda");
                    ReportPropertyChanged("codi_venda");
                    Oncodigo_vendaChanged();
                }
                finally
                {
                    Oncodigo_vendaEnd();
                }
            }
        }
        private Nullable<global::System.Int32> _codi_venda;
        partial void Oncodigo_vendaChanging(Nullable<global::System.Int32> value);
        partial void Oncodigo_vendaChanged();
        partial void Oncodigo_vendaEnd();
        /// <summary>
        /// There are no comments for Property codi_conta_receber in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_conta_receber
        {
            get
            {
                return _codi_conta_receber;
            }
            set
            {
                try
                {
                    Oncodigocontareceber1Changing(value);
                    ReportPropertyChanging("codi_conta_receber");
                    _codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                    ReportPropertyChanged("codi_conta_receber");
                    Oncodigocontareceber1Changed();
                }
                finally
                {
                    Oncodigocontareceber1End();
                }
            }
        }
        private Nullable<global::System.Int32> _codi_conta_receber;
        partial void Oncodigocontareceber1Changing(Nullable<global::System.Int32> value);
        partial void Oncodigocontareceber1Changed();
        partial void Oncodigocontareceber1End();
        /// <summary>
        /// There are no comments for Property data_baixa in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> data_baixa
        {
            get
            {
                return _data_baixa;
            }
            set
            {
                try
                {
                    Ondata_baixaChanging(value);
                    ReportPropertyChanging("data_baixa");
                    _data_baixa = StructuralObject.SetValidValue(value, "data_baixa");
                    ReportPropertyChanged("data_baixa");
                    Ondata_baixaChanged();
                }
                finally
                {
                    Ondata_baixaEnd();
                }
            }
        }
        private Nullable<global::System.DateTime> _data_baixa;
        partial void Ondata_baixaChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_baixaChanged();
        partial void Ondata_baixaEnd();
        /// <summary>
        /// There are no comments for Property codi_venda_baixa in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_venda_baixa
        {
            get
            {
                return _codi_venda_baixa;
            }
            set
            {
                try
                {
                    Oncodigovendabaixa1Changing(value);
                    ReportPropertyChanging("codi_venda_baixa");
                    _codi_venda_baixa = StructuralObject.SetValidValue(value, "codi_venda_baixa");
                    ReportPropertyChanged("codi_venda_baixa");
                    Oncodigovendabaixa1Changed();
                }
                finally
                {
                    Oncodigovendabaixa1End();
                }
            }
        }
        private Nullable<global::System.Int32> _codi_venda_baixa;
        partial void Oncodigovendabaixa1Changing(Nullable<global::System.Int32> value);
        partial void Oncodigovendabaixa1Changed();
        partial void Oncodigovendabaixa1End();
        /// <summary>
        /// There are no comments for Property codi_conta_receber_baixa in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_conta_receber_baixa
        {
            get
            {
                return _codi_conta_receber_baixa;
            }
            set
            {
                try
                {
                    Oncodigocontareceber2Changing(value);
                    ReportPropertyChanging("codi_conta_receber_baixa");
                    _codi_conta_receber_baixa = StructuralObject.SetValidValue(value, "codi_conta_receber_baixa");
                    ReportPropertyChanged("codi_conta_receber_baixa");
                    Oncodigocontareceber2Changed();
                }
                finally
                {
                    Oncodigocontareceber2End();
                }
            }
        }
        private Nullable<global::System.Int32> _codi_conta_receber_baixa;
        partial void Oncodigocontareceber2Changing(Nullable<global::System.Int32> value);
        partial void Oncodigocontareceber2Changed();
        partial void Oncodigocontareceber2End();
        /// <summary>
        /// There are no comments for Property codi_caixa_diario in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_caixa_diario
        {
            get
            {
                return _codi_caixa_diario;
            }
            set
            {
                try
                {
                    Oncodigocaixadiario1Changing(value);
                    ReportPropertyChanging("codi_caixa_diario");
                    _codi_caixa_diario = StructuralObject.SetValidValue(value, "codi_caixa_diario");
                    ReportPropertyChanged("codi_caixa_diario");
                    Oncodigocaixadiario1Changed();
                }
                finally
                {
                    Oncodigocaixadiario1End();
                }
            }
        }
        private Nullable<global::System.Int32> _codi_caixa_diario;
        partial void Oncodigocaixadiario1Changing(Nullable<global::System.Int32> value);
        partial void Oncodigocaixadiario1Changed();
        partial void Oncodigocaixadiario1End();
        /// <summary>
        /// There are no comments for Property codi_usuario_baixa in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_usuario_baixa
        {
            get
            {
                return _codi_usuario_baixa;
            }
            set
            {
                try
                {
                    Oncodigousuariobaixa1Changing(value);
                    ReportPropertyChanging("codi_usuario_baixa");
                    _codi_usuario_baixa = StructuralObject.SetValidValue(value, "codi_usuario_baixa");
                    ReportPropertyChanged("codi_usuario_baixa");
                    Oncodigousuariobaixa1Changed();
                }
                finally
                {
                    Oncodigousuariobaixa1End();
                }
            }
        }
        private Nullable<global::System.Int16> _codi_usuario_baixa;
        partial void Oncodigousuariobaixa1Changing(Nullable<global::System.Int16> value);
        partial void Oncodigousuariobaixa1Changed();
        partial void Oncodigousuariobaixa1End();
        /// <summary>
        /// There are no comments for Property valo_vale_credito in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal valo_vale_credito
        {
            get
            {
                return _valo_vale_credito;
            }
            set
            {
                Onvalo_vale_creditoChanging(value);
                ReportPropertyChanging("valo_vale_credito");
                _valo_vale_credito = StructuralObject.SetValidValue(value, "valo_vale_credito");
                ReportPropertyChanged("valo_vale_credito");
                Onvalo_vale_creditoChanged();
            }
        }
        private global::System.Decimal _valo_vale_credito;
        partial void Onvalo_vale_creditoChanging(global::System.Decimal value);
        partial void Onvalo_vale_creditoChanged();
        #endregion
        #region Navigation Properties
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_vendasupra_vale_credito", "ralritor_venda")]
        public ralritor_venda ralritor_venda {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_vale_credito", "ralritor_venda").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_vale_credito", "ralritor_venda").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<ralritor_venda> ralritor_vendaReference {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_vale_credito", "ralritor_venda");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_vale_credito", "ralritor_venda", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_caixa_diariosupra_vale_credito", "cash_caixa_diario")]
        public cash_caixa_diario cash_caixa_diario {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("RalritorModelo.cash_caixa_diariosupra_vale_credito", "cash_caixa_diario").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("RalritorModelo.cash_caixa_diariosupra_vale_credito", "cash_caixa_diario").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<cash_caixa_diario> cash_caixa_diarioReference {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("RalritorModelo.cash_caixa_diariosupra_vale_credito", "cash_caixa_diario");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_caixa_diario>("RalritorModelo.cash_caixa_diariosupra_vale_credito", "cash_caixa_diario", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_conta_recebersupra_vale_credito", "cash_conta_receber")]
        public cash_conta_receber cash_conta_receber {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("RalritorModelo.cash_conta_recebersupra_vale_credito", "cash_conta_receber").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("RalritorModelo.cash_conta_recebersupra_vale_credito", "cash_conta_receber").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<cash_conta_receber> cash_conta_receberReference {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("RalritorModelo.cash_conta_recebersupra_vale_credito", "cash_conta_receber");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_receber>("RalritorModelo.cash_conta_recebersupra_vale_credito", "cash_conta_receber", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_vendasupra_vale_credito1", "ralritor_venda")]
        public ralritor_venda ralritor_venda1 {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_vale_credito1", "ralritor_venda").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_vale_credito1", "ralritor_venda").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<ralritor_venda> ralritor_venda1Reference {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_vale_credito1", "ralritor_venda");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_vale_credito1", "ralritor_venda", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_conta_recebersupra_vale_credito1", "cash_conta_receber")]
        public cash_conta_receber cash_conta_receber1 {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("RalritorModelo.cash_conta_recebersupra_vale_credito1", "cash_conta_receber").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("RalritorModelo.cash_conta_recebersupra_vale_credito1", "cash_conta_receber").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<cash_conta_receber> cash_conta_receber1Reference {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("RalritorModelo.cash_conta_recebersupra_vale_credito1", "cash_conta_receber");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_receber>("RalritorModelo.cash_conta_recebersupra_vale_credito1", "cash_conta_receber", value);
                }
            }
        }
        #endregion
    }
}
