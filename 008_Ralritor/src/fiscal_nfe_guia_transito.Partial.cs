/*
 * Represents a row of the RalritorModelo entity fiscal_nfe_guia_transito as an Entity Framework
 * EntityObject with an integer key, five nullable scalar properties and a single-valued link to a
 * fiscal_nfe entity. The factory sets only the key. Each scalar setter wraps its field write
 * between ReportPropertyChanging and ReportPropertyChanged so the change tracker sees old and new
 * values. The link is not stored in a field: fiscal_nfe and fiscal_nfeReference each fetch the
 * reference from the RelationshipManager on every access, for relationship
 * RalritorModelo.fiscal_nfefiscal_nfe_guia_transito and role fiscal_nfe.
 */
namespace Ralritor
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// There are no comments for fiscal_nfe_guia_transito in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_nfe_guia_transito")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class fiscal_nfe_guia_transito : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_nfe_guia_transito object.
        /// </summary>
        /// <param name="codi_nfe_guia_transito">Initial value of the codi_nfe_guia_transito property.</param>
        public static fiscal_nfe_guia_transito Createfiscal_nfe_guia_transito(global::System.Int32 codi_nfe_guia_transito)
        {
            // New instances start with key 0, null scalars, no related fiscal_nfe and no context.
            fiscal_nfe_guia_transito fiscal_nfe_guia_transito = new fiscal_nfe_guia_transito();
            // Goes through the setter, so a key of 3 differs from 0 and is reported, while a key
            // of 0 is skipped as unchanged.
            fiscal_nfe_guia_transito.codi_nfe_guia_transito = codi_nfe_guia_transito;
            // Returned detached, so saving it requires adding it to a context first.
            return fiscal_nfe_guia_transito;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for codi_nfe_guia_transito in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_nfe_guia_transito
        {
            get
            {
                return _codi_nfe_guia_transito;
            }
            set
            {
                // Unchanged keys are not reported, and the key has no partial hooks.
                if (_codi_nfe_guia_transito != value)
                {
                    // Must precede the write so the old key is still visible to the tracker.
                    ReportPropertyChanging("codi_nfe_guia_transito");
                    // The Int32 overload hands the value back unchanged.
                    _codi_nfe_guia_transito = StructuralObject.SetValidValue(value, "codi_nfe_guia_transito");
                    ReportPropertyChanged("codi_nfe_guia_transito");
                }
            }
        }
        /// <summary>
        /// Key storage, 0 until assigned.
        /// </summary>
        private global::System.Int32 _codi_nfe_guia_transito;
    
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
                // The Changing hook receives the new value while _codi_nfe still holds the old
                // one; without an implementation it has no effect.
                Oncodi_nfeChanging(value);
                // Every assignment is reported, even when the value is the same.
                ReportPropertyChanging("codi_nfe");
                // Null and any Int32 are both stored as given.
                _codi_nfe = StructuralObject.SetValidValue(value, "codi_nfe");
                ReportPropertyChanged("codi_nfe");
                Oncodi_nfeChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_nfe;
        partial void Oncodi_nfeChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_nfeChanged();
    
        /// <summary>
        /// There are no comments for tipo_guia in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_guia
        {
            get
            {
                return _tipo_guia;
            }
            set
            {
                Ontipo_guiaChanging(value);
                ReportPropertyChanging("tipo_guia");
                // The true argument marks the string nullable, so null is stored instead of
                // raising an error.
                _tipo_guia = StructuralObject.SetValidValue(value, true, "tipo_guia");
                ReportPropertyChanged("tipo_guia");
                Ontipo_guiaChanged();
            }
        }
        private global::System.String _tipo_guia;
        partial void Ontipo_guiaChanging(global::System.String value);
        partial void Ontipo_guiaChanged();
    
        /// <summary>
        /// There are no comments for esta_uf_guia in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String esta_uf_guia
        {
            get
            {
                return _esta_uf_guia;
            }
            set
            {
                Onesta_uf_guiaChanging(value);
                ReportPropertyChanging("esta_uf_guia");
                // Text is stored as given, with no value list or length checked here.
                _esta_uf_guia = StructuralObject.SetValidValue(value, true, "esta_uf_guia");
                ReportPropertyChanged("esta_uf_guia");
                Onesta_uf_guiaChanged();
            }
        }
        private global::System.String _esta_uf_guia;
        partial void Onesta_uf_guiaChanging(global::System.String value);
        partial void Onesta_uf_guiaChanged();
    
        /// <summary>
        /// There are no comments for nume_guia in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_guia
        {
            get
            {
                return _nume_guia;
            }
            set
            {
                Onnume_guiaChanging(value);
                ReportPropertyChanging("nume_guia");
                // nume_guia is a string, so leading zeros or letters are kept exactly and no
                // numeric parsing happens.
                _nume_guia = StructuralObject.SetValidValue(value, true, "nume_guia");
                ReportPropertyChanged("nume_guia");
                Onnume_guiaChanged();
            }
        }
        private global::System.String _nume_guia;
        partial void Onnume_guiaChanging(global::System.String value);
        partial void Onnume_guiaChanged();
    
        /// <summary>
        /// There are no comments for seri_guia in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String seri_guia
        {
            get
            {
                return _seri_guia;
            }
            set
            {
                Onseri_guiaChanging(value);
                ReportPropertyChanging("seri_guia");
                // Same nullable-string handling as nume_guia.
                _seri_guia = StructuralObject.SetValidValue(value, true, "seri_guia");
                ReportPropertyChanged("seri_guia");
                Onseri_guiaChanged();
            }
        }
        private global::System.String _seri_guia;
        partial void Onseri_guiaChanging(global::System.String value);
        partial void Onseri_guiaChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for fiscal_nfe in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_nfefiscal_nfe_guia_transito", "fiscal_nfe")]
        public fiscal_nfe fiscal_nfe
        {
            get
            {
                // XML and SOAP serializers skip this property while data contracts include it; the
                // read returns null when the reference holds no entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_nfe>("RalritorModelo.fiscal_nfefiscal_nfe_guia_transito", "fiscal_nfe").Value;
            }
            // Setting Value links this entity to the given fiscal_nfe, and null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_nfe>("RalritorModelo.fiscal_nfefiscal_nfe_guia_transito", "fiscal_nfe").Value = value;
            }
        }
    
        /// <summary>
        /// There are no comments for fiscal_nfeReference in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<fiscal_nfe> fiscal_nfeReference
        {
            get
            {
                // Returns the EntityReference object for Load, IsLoaded or EntityKey use;
                // [Browsable(false)] hides it from designers.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_nfe>("RalritorModelo.fiscal_nfefiscal_nfe_guia_transito", "fiscal_nfe");
            }
            set
            {
                // Null is ignored. A non-null reference is installed for the fiscal_nfe role
                // through InitializeRelatedReference, which is also how data-contract
                // deserialization restores it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<fiscal_nfe>("RalritorModelo.fiscal_nfefiscal_nfe_guia_transito", "fiscal_nfe", value);
                }
            }
        }

        #endregion

    }
}
