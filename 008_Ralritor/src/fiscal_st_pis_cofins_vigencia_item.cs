/*
 * Maps the fiscal_st_pis_cofins_vigencia_item entity for Entity Framework: an Int32 key, nullable
 * Int32 values codi_st_pis_cofins_vigencia and codi_produto, and the many side of the relationship
 * to fiscal_st_pis_cofins_vigencia. The parent is reachable in two ways, as the entity itself and
 * as its EntityReference. Both read the same RelationshipManager entry, so a change made through
 * one is seen through the other. The factory sets only the key; the parent link and the other
 * numbers are assigned afterwards.
 */
namespace Ralritor
{
    #region Contextos
    
    using System;
    using System.ComponentModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_st_pis_cofins_vigencia_item")]
    public class fiscal_st_pis_cofins_vigencia_item : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new fiscal_st_pis_cofins_vigencia_item object.
        /// </summary>
        /// <param name="codi_st_pis_cofins_vigencia_item">Initial value of the codi_st_pis_cofins_vigencia_item property.</param>
        public static fiscal_st_pis_cofins_vigencia_item Createfiscal_st_pis_cofins_vigencia_item(global::System.Int32 codi_st_pis_cofins_vigencia_item)
        {
            // Createfiscal_st_pis_cofins_vigencia_item(100) gives an unattached item with key 100,
            // null scalars and no parent.
            fiscal_st_pis_cofins_vigencia_item fiscal_st_pis_cofins_vigencia_item = new fiscal_st_pis_cofins_vigencia_item();
            fiscal_st_pis_cofins_vigencia_item.codi_st_pis_cofins_vigencia_item = codi_st_pis_cofins_vigencia_item;
            return fiscal_st_pis_cofins_vigencia_item;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_st_pis_cofins_vigencia_item
        {
            get
            {
                return _codi_st_pis_cofins_vigencia_item;
            }
            set
            {
                // Equal key values are skipped, so re-writing the key of a tracked item raises no
                // events.
                if (_codi_st_pis_cofins_vigencia_item != value)
                {
                    ReportPropertyChanging("codi_st_pis_cofins_vigencia_item");
                    _codi_st_pis_cofins_vigencia_item = StructuralObject.SetValidValue(value, "codi_st_pis_cofins_vigencia_item");
                    ReportPropertyChanged("codi_st_pis_cofins_vigencia_item");
                }
            }
        }
        private global::System.Int32 _codi_st_pis_cofins_vigencia_item;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_st_pis_cofins_vigencia
        {
            get
            {
                return _codi_st_pis_cofins_vigencia;
            }
            set
            {
                ReportPropertyChanging("codi_st_pis_cofins_vigencia");
                // This scalar and the navigation reference below are separate members, and neither
                // setter shown here writes the other.
                _codi_st_pis_cofins_vigencia = StructuralObject.SetValidValue(value, "codi_st_pis_cofins_vigencia");
                ReportPropertyChanged("codi_st_pis_cofins_vigencia");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_st_pis_cofins_vigencia;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                ReportPropertyChanging("codi_produto");
                // Null is allowed for codi_produto, as for the other Nullable<int> member, and
                // SetValidValue stores it unchanged.
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_produto;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_st_pis_cofins_vigenciafiscal_st_pis_cofins_vigencia_item", "fiscal_st_pis_cofins_vigencia")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        public fiscal_st_pis_cofins_vigencia fiscal_st_pis_cofins_vigencia
        {
            get
            {
                // Value is null when no parent is attached or loaded for this role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_st_pis_cofins_vigencia>("RalritorModelo.fiscal_st_pis_cofins_vigenciafiscal_st_pis_cofins_vigencia_item", "fiscal_st_pis_cofins_vigencia").Value;
            }
            // Assigning a parent sets the reference's Value, and Entity Framework fixes up the
            // other end by adding this item to that parent's fiscal_st_pis_cofins_vigencia_item
            // collection. Assigning null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_st_pis_cofins_vigencia>("RalritorModelo.fiscal_st_pis_cofins_vigenciafiscal_st_pis_cofins_vigencia_item", "fiscal_st_pis_cofins_vigencia").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<fiscal_st_pis_cofins_vigencia> fiscal_st_pis_cofins_vigenciaReference
        {
            get
            {
                // Returns the EntityReference object itself, which exposes members such as Load
                // and EntityKey. Browsable(false) hides it from designer property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_st_pis_cofins_vigencia>("RalritorModelo.fiscal_st_pis_cofins_vigenciafiscal_st_pis_cofins_vigencia_item", "fiscal_st_pis_cofins_vigencia");
            }
            set
            {
                // Null is ignored. A non-null reference goes to InitializeRelatedReference, the
                // path used to attach a deserialized reference to this item.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<fiscal_st_pis_cofins_vigencia>("RalritorModelo.fiscal_st_pis_cofins_vigenciafiscal_st_pis_cofins_vigencia_item", "fiscal_st_pis_cofins_vigencia", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
}
