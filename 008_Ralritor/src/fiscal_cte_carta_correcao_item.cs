/*
 * Defines the entity for a single entry of a correction letter. It holds three text values
 * (grup_alterado, camp_alterado, valo_alterado) plus a nullable id of the owning letter. Scalar
 * setters notify the change tracker before and after writing their backing field. The
 * fiscal_cte_carta_correcao navigation property is the item's end of the same relationship that
 * the letter exposes as its item collection, so links made from either side refer to one
 * association.
 */
namespace Ralritor
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Maps the class to the conceptual entity of the same name. The serialization attributes match
    /// the letter class, so both can take part in one object graph.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_cte_carta_correcao_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class fiscal_cte_carta_correcao_item : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new fiscal_cte_carta_correcao_item object.
        /// </summary>
        /// <param name="codi_cte_carta_correcao_item">Initial value of the codi_cte_carta_correcao_item property.</param>
        public static fiscal_cte_carta_correcao_item Createfiscal_cte_carta_correcao_item(global::System.Int32 codi_cte_carta_correcao_item)
        {
            // Only the key is assigned. The owning letter id, the three text fields and the
            // navigation reference all start empty or null.
            fiscal_cte_carta_correcao_item fiscal_cte_carta_correcao_item = new fiscal_cte_carta_correcao_item();
            fiscal_cte_carta_correcao_item.codi_cte_carta_correcao_item = codi_cte_carta_correcao_item;
            return fiscal_cte_carta_correcao_item;
        }

        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_cte_carta_correcao_item
        {
            get
            {
                return _codi_cte_carta_correcao_item;
            }
            set
            {
                // Equal values skip both notifications, so assigning the current key again does
                // not reach the change tracker.
                if (_codi_cte_carta_correcao_item != value)
                {
                    ReportPropertyChanging("codi_cte_carta_correcao_item");
                    _codi_cte_carta_correcao_item = StructuralObject.SetValidValue(value, "codi_cte_carta_correcao_item");
                    ReportPropertyChanged("codi_cte_carta_correcao_item");
                }
            }
        }
        private global::System.Int32 _codi_cte_carta_correcao_item;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_cte_carta_correcao
        {
            get
            {
                return _codi_cte_carta_correcao;
            }
            set
            {
                // This scalar is kept apart from the navigation reference below. Nothing in this
                // class copies one into the other, so setting one does not change the other within
                // this code.
                ReportPropertyChanging("codi_cte_carta_correcao");
                _codi_cte_carta_correcao = StructuralObject.SetValidValue(value, "codi_cte_carta_correcao");
                ReportPropertyChanged("codi_cte_carta_correcao");
            }
        }
        private Nullable<global::System.Int32> _codi_cte_carta_correcao;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String grup_alterado
        {
            get
            {
                return _grup_alterado;
            }
            set
            {
                ReportPropertyChanging("grup_alterado");
                // The true argument accepts null, and the same applies to camp_alterado and
                // valo_alterado. Each assignment notifies the tracker even when the value is
                // unchanged.
                _grup_alterado = StructuralObject.SetValidValue(value, true, "grup_alterado");
                ReportPropertyChanged("grup_alterado");
            }
        }
        private global::System.String _grup_alterado;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String camp_alterado
        {
            get
            {
                return _camp_alterado;
            }
            set
            {
                ReportPropertyChanging("camp_alterado");
                _camp_alterado = StructuralObject.SetValidValue(value, true, "camp_alterado");
                ReportPropertyChanged("camp_alterado");
            }
        }
        private global::System.String _camp_alterado;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String valo_alterado
        {
            get
            {
                return _valo_alterado;
            }
            set
            {
                ReportPropertyChanging("valo_alterado");
                _valo_alterado = StructuralObject.SetValidValue(value, true, "valo_alterado");
                ReportPropertyChanged("valo_alterado");
            }
        }
        private global::System.String _valo_alterado;

        #endregion

    
        #region Navigation Properties
        
        /// <summary>
        /// Left out of XML and SOAP output, but included for the data contract serializer. The role
        /// name "fiscal_cte_carta_correcao" is the opposite end of the letter's item collection.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_cte_carta_correcaofiscal_cte_carta_correcao_item", "fiscal_cte_carta_correcao")]
        public fiscal_cte_carta_correcao fiscal_cte_carta_correcao
        {
            get
            {
                // This returns the owning letter held in the reference, or null when none is
                // attached. Assigning a letter here also places this item in that letter's item
                // collection through the shared relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_cte_carta_correcao>("RalritorModelo.fiscal_cte_carta_correcaofiscal_cte_carta_correcao_item", "fiscal_cte_carta_correcao").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_cte_carta_correcao>("RalritorModelo.fiscal_cte_carta_correcaofiscal_cte_carta_correcao_item", "fiscal_cte_carta_correcao").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<fiscal_cte_carta_correcao> fiscal_cte_carta_correcaoReference
        {
            get
            {
                // This exposes the EntityReference object itself, so callers can check IsLoaded or
                // call Load rather than only reading Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_cte_carta_correcao>("RalritorModelo.fiscal_cte_carta_correcaofiscal_cte_carta_correcao_item", "fiscal_cte_carta_correcao");
            }
            set
            {
                // A null assignment does nothing. A non-null reference is attached through
                // InitializeRelatedReference rather than having its Value copied.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<fiscal_cte_carta_correcao>("RalritorModelo.fiscal_cte_carta_correcaofiscal_cte_carta_correcao_item", "fiscal_cte_carta_correcao", value);
                }
            }
        }

        #endregion

    }
}
