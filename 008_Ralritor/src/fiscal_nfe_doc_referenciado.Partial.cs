/*
 * Represents a row of the RalritorModelo entity fiscal_nfe_doc_referenciado as an Entity Framework
 * EntityObject. It has an integer key filled by the static factory, twelve nullable scalar
 * properties and a single-valued link to a fiscal_nfe entity. Scalar setters report each write to
 * the change tracker around the field store, and every non-key property also calls partial hooks
 * before and after. The link holds no field of its own: fiscal_nfe and fiscal_nfeReference both
 * resolve it on every access through the RelationshipManager, using relationship
 * RalritorModelo.fiscal_nfefiscal_nfe_doc_referenciado and role fiscal_nfe. Attributes decide
 * which members XML, SOAP and data-contract serialization include.
 */
namespace Ralritor
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// There are no comments for fiscal_nfe_doc_referenciado in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_nfe_doc_referenciado")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class fiscal_nfe_doc_referenciado : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_nfe_doc_referenciado object.
        /// </summary>
        /// <param name="codi_nfe_doc_referenciado">Initial value of the codi_nfe_doc_referenciado property.</param>
        public static fiscal_nfe_doc_referenciado Createfiscal_nfe_doc_referenciado(global::System.Int32 codi_nfe_doc_referenciado)
        {
            // Starts from the parameterless constructor, which gives key 0, all scalars null, no
            // related fiscal_nfe and no context.
            fiscal_nfe_doc_referenciado fiscal_nfe_doc_referenciado = new fiscal_nfe_doc_referenciado();
            // Set through the property, so Createfiscal_nfe_doc_referenciado(40) reports the
            // change from 0 to 40, while 0 matches the default and skips reporting.
            fiscal_nfe_doc_referenciado.codi_nfe_doc_referenciado = codi_nfe_doc_referenciado;
            // The entity is returned detached; adding it to a context is left to the caller.
            return fiscal_nfe_doc_referenciado;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for codi_nfe_doc_referenciado in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_nfe_doc_referenciado
        {
            get
            {
                // Direct read of the stored key.
                return _codi_nfe_doc_referenciado;
            }
            set
            {
                // Key setter guard: assigning the same value again produces no notification, and
                // the key has no partial hooks.
                if (_codi_nfe_doc_referenciado != value)
                {
                    // Reported before the write, so the tracker can still read the original key.
                    ReportPropertyChanging("codi_nfe_doc_referenciado");
                    // The Int32 overload returns the value unchanged.
                    _codi_nfe_doc_referenciado = StructuralObject.SetValidValue(value, "codi_nfe_doc_referenciado");
                    ReportPropertyChanged("codi_nfe_doc_referenciado");
                }
            }
        }
        /// <summary>
        /// Entity key storage, default 0.
        /// </summary>
        private global::System.Int32 _codi_nfe_doc_referenciado;
    
        /// <summary>
        /// There are no comments for codi_nfe in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_nfe
        {
            get
            {
                return _codi_nfe;
            }
            set
            {
                // Partial hook called with the new value before anything is reported or stored; it
                // does nothing unless implemented elsewhere in the class.
                Oncodi_nfeChanging(value);
                // There is no comparison with the current value, so every assignment is reported,
                // even of an identical number.
                ReportPropertyChanging("codi_nfe");
                // Null and any Int32 are both accepted.
                _codi_nfe = StructuralObject.SetValidValue(value, "codi_nfe");
                ReportPropertyChanged("codi_nfe");
                Oncodi_nfeChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_nfe;
        partial void Oncodi_nfeChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_nfeChanged();
    
        /// <summary>
        /// There are no comments for nume_chave_nfe_referenciada in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_chave_nfe_referenciada
        {
            get
            {
                // Returns whatever text was last stored, including null.
                return _nume_chave_nfe_referenciada;
            }
            set
            {
                Onnume_chave_nfe_referenciadaChanging(value);
                ReportPropertyChanging("nume_chave_nfe_referenciada");
                // The nullable flag is true, so null is stored, and no length or format check is
                // made on the text.
                _nume_chave_nfe_referenciada = StructuralObject.SetValidValue(value, true, "nume_chave_nfe_referenciada");
                ReportPropertyChanged("nume_chave_nfe_referenciada");
                Onnume_chave_nfe_referenciadaChanged();
            }
        }
        private global::System.String _nume_chave_nfe_referenciada;
        partial void Onnume_chave_nfe_referenciadaChanging(global::System.String value);
        partial void Onnume_chave_nfe_referenciadaChanged();
    
        /// <summary>
        /// There are no comments for nume_nfe_referenciada in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> nume_nfe_referenciada
        {
            get
            {
                return _nume_nfe_referenciada;
            }
            set
            {
                // Same order as every non-key property here (Changing hook, report, store, report,
                // Changed hook); new properties need the same sequence to be tracked correctly.
                Onnume_nfe_referenciadaChanging(value);
                ReportPropertyChanging("nume_nfe_referenciada");
                // Nullable<Int32> passes through unchanged.
                _nume_nfe_referenciada = StructuralObject.SetValidValue(value, "nume_nfe_referenciada");
                ReportPropertyChanged("nume_nfe_referenciada");
                Onnume_nfe_referenciadaChanged();
            }
        }
        private Nullable<global::System.Int32> _nume_nfe_referenciada;
        partial void Onnume_nfe_referenciadaChanging(Nullable<global::System.Int32> value);
        partial void Onnume_nfe_referenciadaChanged();
    
        /// <summary>
        /// There are no comments for nume_nf_ref in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> nume_nf_ref
        {
            get
            {
                return _nume_nf_ref;
            }
            set
            {
                Onnume_nf_refChanging(value);
                ReportPropertyChanging("nume_nf_ref");
                // nume_nf_ref is independent of nume_nfe_referenciada; setting one does not touch
                // the other.
                _nume_nf_ref = StructuralObject.SetValidValue(value, "nume_nf_ref");
                ReportPropertyChanged("nume_nf_ref");
                Onnume_nf_refChanged();
            }
        }
        private Nullable<global::System.Int32> _nume_nf_ref;
        partial void Onnume_nf_refChanging(Nullable<global::System.Int32> value);
        partial void Onnume_nf_refChanged();
    
        /// <summary>
        /// There are no comments for seri_nf_ref in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String seri_nf_ref
        {
            get
            {
                return _seri_nf_ref;
            }
            set
            {
                Onseri_nf_refChanging(value);
                ReportPropertyChanging("seri_nf_ref");
                // Null is allowed, and the text is stored exactly as given.
                _seri_nf_ref = StructuralObject.SetValidValue(value, true, "seri_nf_ref");
                ReportPropertyChanged("seri_nf_ref");
                Onseri_nf_refChanged();
            }
        }
        private global::System.String _seri_nf_ref;
        partial void Onseri_nf_refChanging(global::System.String value);
        partial void Onseri_nf_refChanged();
    
        /// <summary>
        /// There are no comments for emit_nf_ref_cnpj in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String emit_nf_ref_cnpj
        {
            get
            {
                return _emit_nf_ref_cnpj;
            }
            set
            {
                Onemit_nf_ref_cnpjChanging(value);
                ReportPropertyChanging("emit_nf_ref_cnpj");
                // Stored as given; this setter does no validation of the content.
                _emit_nf_ref_cnpj = StructuralObject.SetValidValue(value, true, "emit_nf_ref_cnpj");
                ReportPropertyChanged("emit_nf_ref_cnpj");
                Onemit_nf_ref_cnpjChanged();
            }
        }
        private global::System.String _emit_nf_ref_cnpj;
        partial void Onemit_nf_ref_cnpjChanging(global::System.String value);
        partial void Onemit_nf_ref_cnpjChanged();
    
        /// <summary>
        /// There are no comments for emit_nf_ref_uf in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String emit_nf_ref_uf
        {
            get
            {
                return _emit_nf_ref_uf;
            }
            set
            {
                Onemit_nf_ref_ufChanging(value);
                ReportPropertyChanging("emit_nf_ref_uf");
                // No check restricts the text to any set of values here.
                _emit_nf_ref_uf = StructuralObject.SetValidValue(value, true, "emit_nf_ref_uf");
                ReportPropertyChanged("emit_nf_ref_uf");
                Onemit_nf_ref_ufChanged();
            }
        }
        private global::System.String _emit_nf_ref_uf;
        partial void Onemit_nf_ref_ufChanging(global::System.String value);
        partial void Onemit_nf_ref_ufChanged();
    
        /// <summary>
        /// There are no comments for emit_nf_ref_cpf in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String emit_nf_ref_cpf
        {
            get
            {
                return _emit_nf_ref_cpf;
            }
            set
            {
                Onemit_nf_ref_cpfChanging(value);
                ReportPropertyChanging("emit_nf_ref_cpf");
                // Independent of emit_nf_ref_cnpj, so nothing here prevents both being set or both
                // being null.
                _emit_nf_ref_cpf = StructuralObject.SetValidValue(value, true, "emit_nf_ref_cpf");
                ReportPropertyChanged("emit_nf_ref_cpf");
                Onemit_nf_ref_cpfChanged();
            }
        }
        private global::System.String _emit_nf_ref_cpf;
        partial void Onemit_nf_ref_cpfChanging(global::System.String value);
        partial void Onemit_nf_ref_cpfChanged();
    
        /// <summary>
        /// There are no comments for emit_nf_ref_ie in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String emit_nf_ref_ie
        {
            get
            {
                return _emit_nf_ref_ie;
            }
            set
            {
                Onemit_nf_ref_ieChanging(value);
                ReportPropertyChanging("emit_nf_ref_ie");
                // Same nullable-string handling as the other emit_nf_ref properties.
                _emit_nf_ref_ie = StructuralObject.SetValidValue(value, true, "emit_nf_ref_ie");
                ReportPropertyChanged("emit_nf_ref_ie");
                Onemit_nf_ref_ieChanged();
            }
        }
        private global::System.String _emit_nf_ref_ie;
        partial void Onemit_nf_ref_ieChanging(global::System.String value);
        partial void Onemit_nf_ref_ieChanged();
    
        /// <summary>
        /// There are no comments for mode_doc_ref in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String mode_doc_ref
        {
            get
            {
                return _mode_doc_ref;
            }
            set
            {
                Onmode_doc_refChanging(value);
                ReportPropertyChanging("mode_doc_ref");
                // mode_doc_ref is a free string, so code reading it must cope with null.
                _mode_doc_ref = StructuralObject.SetValidValue(value, true, "mode_doc_ref");
                ReportPropertyChanged("mode_doc_ref");
                Onmode_doc_refChanged();
            }
        }
        private global::System.String _mode_doc_ref;
        partial void Onmode_doc_refChanging(global::System.String value);
        partial void Onmode_doc_refChanged();
    
        /// <summary>
        /// There are no comments for nume_chave_cte_referenciado in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_chave_cte_referenciado
        {
            get
            {
                return _nume_chave_cte_referenciado;
            }
            set
            {
                Onnume_chave_cte_referenciadoChanging(value);
                ReportPropertyChanging("nume_chave_cte_referenciado");
                // Nullable string, so null is stored when no value is supplied.
                _nume_chave_cte_referenciado = StructuralObject.SetValidValue(value, true, "nume_chave_cte_referenciado");
                ReportPropertyChanged("nume_chave_cte_referenciado");
                Onnume_chave_cte_referenciadoChanged();
            }
        }
        private global::System.String _nume_chave_cte_referenciado;
        partial void Onnume_chave_cte_referenciadoChanging(global::System.String value);
        partial void Onnume_chave_cte_referenciadoChanged();
    
        /// <summary>
        /// There are no comments for emis_nf_ref_mes_ano in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String emis_nf_ref_mes_ano
        {
            get
            {
                return _emis_nf_ref_mes_ano;
            }
            set
            {
                Onemis_nf_ref_mes_anoChanging(value);
                ReportPropertyChanging("emis_nf_ref_mes_ano");
                // Kept as a string, so no date parsing or range check happens on assignment.
                _emis_nf_ref_mes_ano = StructuralObject.SetValidValue(value, true, "emis_nf_ref_mes_ano");
                ReportPropertyChanged("emis_nf_ref_mes_ano");
                Onemis_nf_ref_mes_anoChanged();
            }
        }
        private global::System.String _emis_nf_ref_mes_ano;
        partial void Onemis_nf_ref_mes_anoChanging(global::System.String value);
        partial void Onemis_nf_ref_mes_anoChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for fiscal_nfe in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_nfefiscal_nfe_doc_referenciado", "fiscal_nfe")]
        public fiscal_nfe fiscal_nfe
        {
            // [XmlIgnore] and [SoapIgnore] keep XML and SOAP serializers from following this link
            // into the related entity. [DataMember] keeps it in data-contract output, where
            // IsReference=true on the class lets shared or cyclic objects be written once.
            get
            {
                // Looks the reference up on each read; Value is null when the reference currently
                // holds no entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_nfe>("RalritorModelo.fiscal_nfefiscal_nfe_doc_referenciado", "fiscal_nfe").Value;
            }
            // Assigning sets the reference's Value, which the relationship manager records as an
            // added link or, for null, as removal of the existing one.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_nfe>("RalritorModelo.fiscal_nfefiscal_nfe_doc_referenciado", "fiscal_nfe").Value = value;
            }
        }
    
        /// <summary>
        /// There are no comments for fiscal_nfeReference in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<fiscal_nfe> fiscal_nfeReference
        {
            // [Browsable(false)] hides the reference object from designer property grids, and
            // [DataMember] lets it, with its EntityKey, travel through data-contract
            // serialization.
            get
            {
                // Returns the EntityReference itself, giving access to Load, IsLoaded and
                // EntityKey without going through the related object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_nfe>("RalritorModelo.fiscal_nfefiscal_nfe_doc_referenciado", "fiscal_nfe");
            }
            set
            {
                // A null assignment is ignored and the existing reference stays. A non-null one
                // goes to InitializeRelatedReference for the fiscal_nfe role, which is also the
                // path a data-contract deserializer takes when it sets this property.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<fiscal_nfe>("RalritorModelo.fiscal_nfefiscal_nfe_doc_referenciado", "fiscal_nfe", value);
                }
            }
        }

        #endregion

    }
}
