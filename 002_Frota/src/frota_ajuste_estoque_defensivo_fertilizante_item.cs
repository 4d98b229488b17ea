/*
 * Maps one frota_ajuste_estoque_defensivo_fertilizante_item row in the FrotaModelo model as an
 * Entity Framework entity. Each item carries a quantity and costs, a scalar code for its header
 * and one for its product, and navigation references to the header and to
 * frota_defensivo_fertilizante. Its reference to the header shares an association with the
 * header's item collection, so both sides describe the same link. Scalar setters report each write
 * to the change tracker.
 */
namespace Frota
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_ajuste_estoque_defensivo_fertilizante_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class frota_ajuste_estoque_defensivo_fertilizante_item : EntityObject
    {
        /// <summary>
        /// Returns an item with only its key set. Quantity, costs, codes and both references stay
        /// null until assigned or loaded.
        /// </summary>
        public static frota_ajuste_estoque_defensivo_fertilizante_item Createfrota_ajuste_estoque_defensivo_fertilizante_item(global::System.Int32 codi_ajuste_estoque_defensivo_fertilizante_item)
        {
            frota_ajuste_estoque_defensivo_fertilizante_item frota_ajuste_estoque_defensivo_fertilizante_item = new frota_ajuste_estoque_defensivo_fertilizante_item();
            frota_ajuste_estoque_defensivo_fertilizante_item.codi_ajuste_estoque_defensivo_fertilizante_item = codi_ajuste_estoque_defensivo_fertilizante_item;
            return frota_ajuste_estoque_defensivo_fertilizante_item;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_ajuste_estoque_defensivo_fertilizante_item
        {
            get
            {
                return _codi_ajuste_estoque_defensivo_fertilizante_item;
            }
            set
            {
                // Only a different key value triggers the notifications and the write. With a
                // current key of 5, assigning 5 changes nothing, while assigning 6 reports and
                // stores 6.
                if (_codi_ajuste_estoque_defensivo_fertilizante_item != value)
                {
                    ReportPropertyChanging("codi_ajuste_estoque_defensivo_fertilizante_item");
                    _codi_ajuste_estoque_defensivo_fertilizante_item = StructuralObject.SetValidValue(value, "codi_ajuste_estoque_defensivo_fertilizante_item");
                    ReportPropertyChanged("codi_ajuste_estoque_defensivo_fertilizante_item");
                }
            }
        }
        private global::System.Int32 _codi_ajuste_estoque_defensivo_fertilizante_item;

        /// <summary>
        /// Nullable Int32 that holds the header's code as a plain number. This class does not copy
        /// it to or from the frota_ajuste_estoque_defensivo_fertilizante navigation property.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_ajuste_estoque_defensivo_fertilizante
        {
            get
            {
                return _codi_ajuste_estoque_defensivo_fertilizante;
            }
            set
            {
                ReportPropertyChanging("codi_ajuste_estoque_defensivo_fertilizante");
                _codi_ajuste_estoque_defensivo_fertilizante = StructuralObject.SetValidValue(value, "codi_ajuste_estoque_defensivo_fertilizante");
                ReportPropertyChanged("codi_ajuste_estoque_defensivo_fertilizante");
            }
        }
        private Nullable<global::System.Int32> _codi_ajuste_estoque_defensivo_fertilizante;

        /// <summary>
        /// Nullable code for the product. It is kept apart from the frota_defensivo_fertilizante
        /// reference, and this class does nothing to keep the two in step.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_defensivo_fertilizante
        {
            get
            {
                return _codi_defensivo_fertilizante;
            }
            set
            {
                ReportPropertyChanging("codi_defensivo_fertilizante");
                _codi_defensivo_fertilizante = StructuralObject.SetValidValue(value, "codi_defensivo_fertilizante");
                ReportPropertyChanged("codi_defensivo_fertilizante");
            }
        }
        private Nullable<global::System.Int32> _codi_defensivo_fertilizante;

        /// <summary>
        /// No sign or range check, so zero and negative quantities are stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_ajuste
        {
            get
            {
                return _qtde_ajuste;
            }
            set
            {
                ReportPropertyChanging("qtde_ajuste");
                _qtde_ajuste = StructuralObject.SetValidValue(value, "qtde_ajuste");
                ReportPropertyChanged("qtde_ajuste");
            }
        }
        private Nullable<global::System.Decimal> _qtde_ajuste;

        /// <summary>
        /// Nullable decimal. Every assignment raises both notifications, even when the value is the
        /// same.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> cust_unitario
        {
            get
            {
                return _cust_unitario;
            }
            set
            {
                ReportPropertyChanging("cust_unitario");
                _cust_unitario = StructuralObject.SetValidValue(value, "cust_unitario");
                ReportPropertyChanged("cust_unitario");
            }
        }
        private Nullable<global::System.Decimal> _cust_unitario;

        /// <summary>
        /// Not computed from qtde_ajuste and cust_unitario. A quantity of 3 at 12.50 gives 37.50
        /// here only if a caller assigns it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> cust_total
        {
            get
            {
                return _cust_total;
            }
            set
            {
                ReportPropertyChanging("cust_total");
                _cust_total = StructuralObject.SetValidValue(value, "cust_total");
                ReportPropertyChanged("cust_total");
            }
        }
        private Nullable<global::System.Decimal> _cust_total;

        /// <summary>
        /// Both ends of this association are declared on the header and the item, so setting this
        /// reference to a header also places the item in that header's
        /// frota_ajuste_estoque_defensivo_fertilizante_item collection.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_ajuste_estoque_defensivo_fertilizantefrota_ajuste_estoque_defensivo_fertilizante_item", "frota_ajuste_estoque_defensivo_fertilizante")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public frota_ajuste_estoque_defensivo_fertilizante frota_ajuste_estoque_defensivo_fertilizante
        {
            get
            {
                // Fetches the reference by association name and role on each get. The result is
                // null when no header is linked or the link has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_ajuste_estoque_defensivo_fertilizante>("FrotaModelo.frota_ajuste_estoque_defensivo_fertilizantefrota_ajuste_estoque_defensivo_fertilizante_item", "frota_ajuste_estoque_defensivo_fertilizante").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_ajuste_estoque_defensivo_fertilizante>("FrotaModelo.frota_ajuste_estoque_defensivo_fertilizantefrota_ajuste_estoque_defensivo_fertilizante_item", "frota_ajuste_estoque_defensivo_fertilizante").Value = value;
            }
        }
        /// <summary>
        /// Gives callers the EntityReference, with members such as Load and IsLoaded, for the
        /// header link. It is hidden from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<frota_ajuste_estoque_defensivo_fertilizante> frota_ajuste_estoque_defensivo_fertilizanteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_ajuste_estoque_defensivo_fertilizante>("FrotaModelo.frota_ajuste_estoque_defensivo_fertilizantefrota_ajuste_estoque_defensivo_fertilizante_item", "frota_ajuste_estoque_defensivo_fertilizante");
            }
            set
            {
                // Null is ignored, so the header link is cleared by setting the navigation
                // property's Value to null, not by this setter.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_ajuste_estoque_defensivo_fertilizante>("FrotaModelo.frota_ajuste_estoque_defensivo_fertilizantefrota_ajuste_estoque_defensivo_fertilizante_item", "frota_ajuste_estoque_defensivo_fertilizante", value);
                }
            }
        }

        /// <summary>
        /// Navigation to the product through its own association. XmlIgnore and SoapIgnore leave it
        /// out of XML and SOAP output, while DataContract serialization still includes it.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_defensivo_fertilizantefrota_ajuste_estoque_defensivo_fertilizante_item", "frota_defensivo_fertilizante")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public frota_defensivo_fertilizante frota_defensivo_fertilizante
        {
            get
            {
                // Null until a product is linked or loaded. The association and role strings must
                // match the model, because they are looked up at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_defensivo_fertilizante>("FrotaModelo.frota_defensivo_fertilizantefrota_ajuste_estoque_defensivo_fertilizante_item", "frota_defensivo_fertilizante").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_defensivo_fertilizante>("FrotaModelo.frota_defensivo_fertilizantefrota_ajuste_estoque_defensivo_fertilizante_item", "frota_defensivo_fertilizante").Value = value;
            }
        }
        /// <summary>
        /// EntityReference for the product link, exposed for explicit loading and hidden from
        /// designers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<frota_defensivo_fertilizante> frota_defensivo_fertilizanteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_defensivo_fertilizante>("FrotaModelo.frota_defensivo_fertilizantefrota_ajuste_estoque_defensivo_fertilizante_item", "frota_defensivo_fertilizante");
            }
            set
            {
                // A null value is discarded without effect. Unlinking the product goes through
                // frota_defensivo_fertilizante instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_defensivo_fertilizante>("FrotaModelo.frota_defensivo_fertilizantefrota_ajuste_estoque_defensivo_fertilizante_item", "frota_defensivo_fertilizante", value);
                }
            }
        }
    }
}
