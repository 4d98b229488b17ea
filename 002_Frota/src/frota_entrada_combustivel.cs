namespace Frota
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_entrada_combustivel")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_entrada_combustivel : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new frota_entrada_combustivel object.
        /// </summary>
        /// <param name="codi_entrada_combustivel">Initial value of the codi_entrada_combustivel property.</param>
        public static frota_entrada_combustivel Createfrota_entrada_combustivel(global::System.Int32 codi_entrada_combustivel)
        {
            frota_entrada_combustivel frota_entrada_combustivel = new frota_entrada_combustivel();
            frota_entrada_combustivel.codi_entrada_combustivel = codi_entrada_combustivel;
            return frota_entrada_combustivel;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_entrada_combustivel
        {
            get
            {
                return _codi_entrada_combustivel;
            }
            set
            {
                if (_codi_entrada_combustivel != value)
                {
                    Oncodi_entrada_combustivelChanging(value);
                    ReportPropertyChanging("codi_entrada_combustivel");
                    _codi_entrada_combustivel = StructuralObject.SetValidValue(value, "codi_entrada_combustivel");
                    ReportPropertyChanged("codi_entrada_combustivel");
                    Oncodi_entrada_combustivelChanged();
                }
            }
        }
        private global::System.Int32 _codi_entrada_combustivel;
        partial void Oncodi_entrada_combustivelChanging(global::System.Int32 value);
        partial void Oncodi_entrada_combustivelChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_bomba_combustivel
        {
            get
            {
                return _codi_bomba_combustivel;
            }
            set
            {
                Oncodi_bomba_combustivelChanging(value);
                ReportPropertyChanging("codi_bomba_combustivel");
                _codi_bomba_combustivel = StructuralObject.SetValidValue(value, "codi_bomba_combustivel");
                ReportPropertyChanged("codi_bomba_combustivel");
                Oncodi_bomba_combustivelChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_bomba_combustivel;
        partial void Oncodi_bomba_combustivelChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_bomba_combustivelChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_entrada_combustivel
        {
            get
            {
                return _data_entrada_combustivel;
            }
            set
            {
                Ondata_entrada_combustivelChanging(value);
                ReportPropertyChanging("data_entrada_combustivel");
                _data_entrada_combustivel = StructuralObject.SetValidValue(value, "data_entrada_combustivel");
                ReportPropertyChanged("data_entrada_combustivel");
                Ondata_entrada_combustivelChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_entrada_combustivel;
        partial void Ondata_entrada_combustivelChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_entrada_combustivelChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_fornecedor
        {
            get
            {
                return _codi_fornecedor;
            }
            set
            {
                Oncodi_fornecedorChanging(value);
                ReportPropertyChanging("codi_fornecedor");
                _codi_fornecedor = StructuralObject.SetValidValue(value, "codi_fornecedor");
                ReportPropertyChanged("codi_fornecedor");
                Oncodi_fornecedorChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_fornecedor;
        partial void Oncodi_fornecedorChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_fornecedorChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_entrada_combustivel
        {
            get
            {
                return _qtde_entrada_combustivel;
            }
            set
            {
                Onqtde_entrada_combustivelChanging(value);
                ReportPropertyChanging("qtde_entrada_combustivel");
                _qtde_entrada_combustivel = StructuralObject.SetValidValue(value, "qtde_entrada_combustivel");
                ReportPropertyChanged("qtde_entrada_combustivel");
                Onqtde_entrada_combustivelChanged();
            }
        }
        private Nullable<global::System.Decimal> _qtde_entrada_combustivel;
        partial void Onqtde_entrada_combustivelChanging(Nullable<global::System.Decimal> value);
        partial void Onqtde_entrada_combustivelChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> prec_unitario
        {
            get
            {
                return _prec_unitario;
            }
            set
            {
                Onprec_unitarioChanging(value);
                ReportPropertyChanging("prec_unitario");
                _prec_unitario = StructuralObject.SetValidValue(value, "prec_unitario");
                ReportPropertyChanged("prec_unitario");
                Onprec_unitarioChanged();
            }
        }
        private Nullable<global::System.Decimal> _prec_unitario;
        partial void Onprec_unitarioChanging(Nullable<global::System.Decimal> value);
        partial void Onprec_unitarioChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_total_entrada
        {
            get
            {
                return _valo_total_entrada;
            }
            set
            {
                Onvalo_total_entradaChanging(value);
                ReportPropertyChanging("valo_total_entrada");
                _valo_total_entrada = StructuralObject.SetValidValue(value, "valo_total_entrada");
                ReportPropertyChanged("valo_total_entrada");
                Onvalo_total_entradaChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_total_entrada;
        partial void Onvalo_total_entradaChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_total_entradaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_entrada_combustivel
        {
            get
            {
                return _obse_entrada_combustivel;
            }
            set
            {
                Onobse_entrada_combustivelChanging(value);
                ReportPropertyChanging("obse_entrada_combustivel");
                _obse_entrada_combustivel = StructuralObject.SetValidValue(value, true, "obse_entrada_combustivel");
                ReportPropertyChanged("obse_entrada_combustivel");
                Onobse_entrada_combustivelChanged();
            }
        }
        private global::System.String _obse_entrada_combustivel;
        partial void Onobse_entrada_combustivelChanging(global::System.String value);
        partial void Onobse_entrada_combustivelChanged();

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

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_bomba_combustivelfrota_entrada_combustivel", "frota_bomba_combustivel")]
        public frota_bomba_combustivel frota_bomba_combustivel
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_bomba_combustivel>("FrotaModelo.frota_bomba_combustivelfrota_entrada_combustivel", "frota_bomba_combustivel").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_bomba_combustivel>("FrotaModelo.frota_bomba_combustivelfrota_entrada_combustivel", "frota_bomba_combustivel").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<frota_bomba_combustivel> frota_bomba_combustivelReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_bomba_combustivel>("FrotaModelo.frota_bomba_combustivelfrota_entrada_combustivel", "frota_bomba_combustivel");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_bomba_combustivel>("FrotaModelo.frota_bomba_combustivelfrota_entrada_combustivel", "frota_bomba_combustivel", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_entrada_combustivelgeral_relacionamento", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.frota_entrada_combustivelgeral_relacionamento", "geral_relacionamento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.frota_entrada_combustivelgeral_relacionamento", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.frota_entrada_combustivelgeral_relacionamento", "geral_relacionamento");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("FrotaModelo.frota_entrada_combustivelgeral_relacionamento", "geral_relacionamento", value);
                }
            }
        }

        #endregion

    }
}
