/*
 * Defines the entity that links a CT-e record to one NF-e, holding the NF-e key string, number and
 * series, along with nullable ids for both sides. Scalar setters run
 * StructuralObject.SetValidValue between ReportPropertyChanging and ReportPropertyChanged so the
 * change tracker records each write. The fiscal_cte navigation property reads and writes the
 * parent through the RelationshipManager and the "fiscal_ctefiscal_cte_nfe" relationship, and
 * nothing is stored in the object itself.
 */
namespace Ralritor
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_cte_nfe")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class fiscal_cte_nfe : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new fiscal_cte_nfe object.
        /// </summary>
        /// <param name="codi_cte_nfe">Initial value of the codi_cte_nfe property.</param>
        /// <param name="nume_nfe">Initial value of the nume_nfe property.</param>
        public static fiscal_cte_nfe Createfiscal_cte_nfe(global::System.Int32 codi_cte_nfe, global::System.Int32 nume_nfe)
        {
            // The factory takes both non-nullable scalars, the key codi_cte_nfe and nume_nfe. The
            // nullable ids and the strings are left null.
            fiscal_cte_nfe fiscal_cte_nfe = new fiscal_cte_nfe();
            fiscal_cte_nfe.codi_cte_nfe = codi_cte_nfe;
            fiscal_cte_nfe.nume_nfe = nume_nfe;
            return fiscal_cte_nfe;
        }

        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_cte_nfe
        {
            get
            {
                return _codi_cte_nfe;
            }
            set
            {
                // Equal values skip notification, so reassigning the current key does not reach
                // the change tracker.
                if (_codi_cte_nfe != value)
                {
                    ReportPropertyChanging("codi_cte_nfe");
                    _codi_cte_nfe = StructuralObject.SetValidValue(value, "codi_cte_nfe");
                    ReportPropertyChanged("codi_cte_nfe");
                }
            }
        }
        private global::System.Int32 _codi_cte_nfe;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_cte
        {
            get
            {
                return _codi_cte;
            }
            set
            {
                ReportPropertyChanging("codi_cte");
                _codi_cte = StructuralObject.SetValidValue(value, "codi_cte");
                ReportPropertyChanged("codi_cte");
            }
        }
        private Nullable<global::System.Int32> _codi_cte;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_nfe
        {
            get
            {
                return _codi_nfe;
            }
            set
            {
                ReportPropertyChanging("codi_nfe");
                // codi_nfe is a plain nullable id with no navigation property in this class. No
                // related NF-e object is reachable from here.
                _codi_nfe = StructuralObject.SetValidValue(value, "codi_nfe");
                ReportPropertyChanged("codi_nfe");
            }
        }
        private Nullable<global::System.Int32> _codi_nfe;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String chav_nfe
        {
            get
            {
                return _chav_nfe;
            }
            set
            {
                ReportPropertyChanging("chav_nfe");
                // The true argument lets the key string be null. seri_nfe follows the same rule.
                _chav_nfe = StructuralObject.SetValidValue(value, true, "chav_nfe");
                ReportPropertyChanged("chav_nfe");
            }
        }
        private global::System.String _chav_nfe;
    
        /// <summary>
        /// nume_nfe is declared non-nullable, and as an Int32 it can never be null. A new object
        /// holds 0 until the factory or a caller sets it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_nfe
        {
            get
            {
                return _nume_nfe;
            }
            set
            {
                ReportPropertyChanging("nume_nfe");
                _nume_nfe = StructuralObject.SetValidValue(value, "nume_nfe");
                ReportPropertyChanged("nume_nfe");
            }
        }
        private global::System.Int32 _nume_nfe;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String seri_nfe
        {
            get
            {
                return _seri_nfe;
            }
            set
            {
                ReportPropertyChanging("seri_nfe");
                _seri_nfe = StructuralObject.SetValidValue(value, true, "seri_nfe");
                ReportPropertyChanged("seri_nfe");
            }
        }
        private global::System.String _seri_nfe;

        #endregion

    
        #region Navigation Properties
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_ctefiscal_cte_nfe", "fiscal_cte")]
        public fiscal_cte fiscal_cte
        {
            get
            {
                // This returns the parent fiscal_cte from the reference, or null when none is
                // present. Assigning through this property attaches the parent or detaches it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_cte>("RalritorModelo.fiscal_ctefiscal_cte_nfe", "fiscal_cte").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_cte>("RalritorModelo.fiscal_ctefiscal_cte_nfe", "fiscal_cte").Value = value;
            }
        }
        /// <summary>
        /// This gives access to the EntityReference itself for Load or IsLoaded checks. It is
        /// hidden from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<fiscal_cte> fiscal_cteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_cte>("RalritorModelo.fiscal_ctefiscal_cte_nfe", "fiscal_cte");
            }
            set
            {
                // Assigning null is ignored and leaves the existing reference in place. Any other
                // value is attached through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<fiscal_cte>("RalritorModelo.fiscal_ctefiscal_cte_nfe", "fiscal_cte", value);
                }
            }
        }

        #endregion

    }
}
