/*
 * Defines an Entity Framework entity mapped to the FrotaModelo type frota_venda_almoxarifado_item,
 * with one integer key, nullable integer and decimal columns, and two single-valued links, to
 * frota_peca_reposicao and frota_venda_almoxarifado. Each scalar setter places the field write
 * between ReportPropertyChanging and ReportPropertyChanged, so the change tracking inherited from
 * EntityObject records the edit. The navigation properties keep no field of their own; they look
 * up the link in the RelationshipManager by relationship name and end role, so those strings must
 * match the model exactly.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Frota
{
    #region Entities
    /// <summary>
    /// The DataContract with IsReference=true serializes shared objects once and refers back to
    /// them, so an item and its linked entities can point at each other without endless recursion.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_venda_almoxarifado_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class frota_venda_almoxarifado_item : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new frota_venda_almoxarifado_item object.
        /// </summary>
        /// <param name="codi_venda_almoxarifado_item">Initial value of the codi_venda_almoxarifado_item property.</param>
        public static frota_venda_almoxarifado_item Createfrota_venda_almoxarifado_item(int codi_venda_almoxarifado_item)
        {
            // Every field starts at its default, so for example
            // Createfrota_venda_almoxarifado_item(42) yields an entity whose key is 42 and whose
            // other scalar properties are all null.
            frota_venda_almoxarifado_item frota_venda_almoxarifado_item = new frota_venda_almoxarifado_item();
            frota_venda_almoxarifado_item.codi_venda_almoxarifado_item = codi_venda_almoxarifado_item;
            return frota_venda_almoxarifado_item;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Entity key, the only column declared non-nullable here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_venda_almoxarifado_item
        {
            get
            {
                return _codi_venda_almoxarifado_item;
            }
            set
            {
                // Assigning the value the key already holds skips both notifications, so
                // re-setting an unchanged key raises no change event. A side effect: passing 0 to
                // the factory leaves the key at its default 0 with no notification at all.
                if (_codi_venda_almoxarifado_item != value)
                {
                    ReportPropertyChanging("codi_venda_almoxarifado_item");
                    // For a non-nullable int, SetValidValue has nothing to reject and hands the
                    // value back, so this is a plain assignment routed through the framework
                    // helper.
                    _codi_venda_almoxarifado_item = StructuralObject.SetValidValue(value, "codi_venda_almoxarifado_item");
                    ReportPropertyChanged("codi_venda_almoxarifado_item");
                }
            }
        }
        private int _codi_venda_almoxarifado_item;
    
        /// <summary>
        /// Unlike the key, this setter has no equality check, so it raises both notifications on
        /// every assignment, even when the value is unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_venda_almoxarifado
        {
            get
            {
                return _codi_venda_almoxarifado;
            }
            set
            {
                // Changing must come before the write and Changed after it; the tracker takes the
                // original value at the first call and the new one at the second.
                ReportPropertyChanging("codi_venda_almoxarifado");
                _codi_venda_almoxarifado = StructuralObject.SetValidValue(value, "codi_venda_almoxarifado");
                ReportPropertyChanged("codi_venda_almoxarifado");
            }
        }
        private Nullable<int> _codi_venda_almoxarifado;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_peca_reposicao
        {
            get
            {
                return _codi_peca_reposicao;
            }
            set
            {
                ReportPropertyChanging("codi_peca_reposicao");
                _codi_peca_reposicao = StructuralObject.SetValidValue(value, "codi_peca_reposicao");
                ReportPropertyChanged("codi_peca_reposicao");
            }
        }
        private Nullable<int> _codi_peca_reposicao;
    
        /// <summary>
        /// The decimal columns are independent of each other; nothing in this class computes one
        /// from another, so any totals must be set by the caller.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> qtde_peca
        {
            get
            {
                return _qtde_peca;
            }
            set
            {
                ReportPropertyChanging("qtde_peca");
                _qtde_peca = StructuralObject.SetValidValue(value, "qtde_peca");
                ReportPropertyChanged("qtde_peca");
            }
        }
        private Nullable<decimal> _qtde_peca;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
            }
        }
        private Nullable<decimal> _valo_unitario;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                ReportPropertyChanging("valo_total");
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
            }
        }
        private Nullable<decimal> _valo_total;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> cust_unitario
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
        private Nullable<decimal> _cust_unitario;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> cust_total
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
        private Nullable<decimal> _cust_total;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Excluded from XML and SOAP serialization but kept for DataContract serialization, which
        /// can follow the object graph by reference.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_venda_almoxarifado_itemfrota_peca_reposicao", "frota_peca_reposicao")]
        public frota_peca_reposicao frota_peca_reposicao
        {
            get
            {
                // Returns the entity currently attached at that end of the relationship, or null
                // when none is attached. Setting null detaches the current one.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_peca_reposicao>("FrotaModelo.frota_venda_almoxarifado_itemfrota_peca_reposicao", "frota_peca_reposicao").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_peca_reposicao>("FrotaModelo.frota_venda_almoxarifado_itemfrota_peca_reposicao", "frota_peca_reposicao").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, which is needed for operations on the link rather
        /// than on the related entity. It is hidden from property browsers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<frota_peca_reposicao> frota_peca_reposicaoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_peca_reposicao>("FrotaModelo.frota_venda_almoxarifado_itemfrota_peca_reposicao", "frota_peca_reposicao");
            }
            set
            {
                // A null assignment is ignored, so the existing reference stays in place rather
                // than being cleared.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_peca_reposicao>("FrotaModelo.frota_venda_almoxarifado_itemfrota_peca_reposicao", "frota_peca_reposicao", value);
                }
            }
        }
        /// <summary>
        /// Same pattern as frota_peca_reposicao, but through the relationship named
        /// frota_venda_almoxarifadofrota_venda_almoxarifado_item.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_venda_almoxarifadofrota_venda_almoxarifado_item", "frota_venda_almoxarifado")]
        public frota_venda_almoxarifado frota_venda_almoxarifado
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_venda_almoxarifado>("FrotaModelo.frota_venda_almoxarifadofrota_venda_almoxarifado_item", "frota_venda_almoxarifado").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_venda_almoxarifado>("FrotaModelo.frota_venda_almoxarifadofrota_venda_almoxarifado_item", "frota_venda_almoxarifado").Value = value;
            }
        }
        /// <summary>
        /// Its setter, like the other reference setter, ignores null and otherwise initializes the
        /// relationship from the given reference.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<frota_venda_almoxarifado> frota_venda_almoxarifadoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_venda_almoxarifado>("FrotaModelo.frota_venda_almoxarifadofrota_venda_almoxarifado_item", "frota_venda_almoxarifado");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_venda_almoxarifado>("FrotaModelo.frota_venda_almoxarifadofrota_venda_almoxarifado_item", "frota_venda_almoxarifado", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
