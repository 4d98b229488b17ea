using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_agrupamento_conta_receber_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_agrupamento_conta_receber_item : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new cash_agrupamento_conta_receber_item object.
        /// </summary>
        /// <param name="codi_agrupamento_conta_receber_item">Initial value of the codi_agrupamento_conta_receber_item property.</param>
        /// <param name="valo_acrescimo">Initial value of the valo_acrescimo property.</param>
        /// <param name="valo_deducao">Initial value of the valo_deducao property.</param>
        /// <param name="valo_aberto">Initial value of the valo_aberto property.</param>
        /// <param name="valo_liquidado">Initial value of the valo_liquidado property.</param>
        public static cash_agrupamento_conta_receber_item Createcash_agrupamento_conta_receber_item(global::System.Int32 codi_agrupamento_conta_receber_item, global::System.Decimal valo_acrescimo, global::System.Decimal valo_deducao, global::System.Decimal valo_aberto, global::System.Decimal valo_liquidado)
        {
            // The factory sets only the key and the non-nullable amounts.
            // codi_agrupamento_conta_receber and codi_conta_receber are left null, and no
            // relationship is created. For example, the call with key 5 and amounts 10, 0, 10, 0
            // yields an item with no group and no receivable.
            cash_agrupamento_conta_receber_item cash_agrupamento_conta_receber_item = new cash_agrupamento_conta_receber_item();
            cash_agrupamento_conta_receber_item.codi_agrupamento_conta_receber_item = codi_agrupamento_conta_receber_item;
            cash_agrupamento_conta_receber_item.valo_acrescimo = valo_acrescimo;
            cash_agrupamento_conta_receber_item.valo_deducao = valo_deducao;
            cash_agrupamento_conta_receber_item.valo_aberto = valo_aberto;
            cash_agrupamento_conta_receber_item.valo_liquidado = valo_liquidado;
            return cash_agrupamento_conta_receber_item;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_agrupamento_conta_receber_item
        {
            get
            {
                return _codi_agrupamento_conta_receber_item;
            }
            set
            {
                // The key setter is the only one that skips unchanged values. Assigning the same
                // key again raises no notification, so the state manager never sees a key change
                // on a tracked entity. Every other setter below reports a change even when the new
                // value equals the old one.
                if (_codi_agrupamento_conta_receber_item != value)
                {
                    // The order is fixed: partial hook, then ReportPropertyChanging, assignment,
                    // ReportPropertyChanged and the second hook. ReportPropertyChanging must run
                    // while the field still holds the old value, because the change tracker
                    // captures the original from it. Moving the assignment earlier would lose the
                    // original value.
                    Oncodi_agrupamento_conta_receber_itemChanging(value);
                    ReportPropertyChanging("codi_agrupamento_conta_receber_item");
                    // SetValidValue for a non-nullable value type returns the value as given. The
                    // Changing hook runs before this line, so a hook that throws leaves the field
                    // untouched and no change reported.
                    _codi_agrupamento_conta_receber_item = StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber_item");
                    ReportPropertyChanged("codi_agrupamento_conta_receber_item");
                    Oncodi_agrupamento_conta_receber_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_agrupamento_conta_receber_item;
        partial void Oncodi_agrupamento_conta_receber_itemChanging(global::System.Int32 value);
        partial void Oncodi_agrupamento_conta_receber_itemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_agrupamento_conta_receber
        {
            get
            {
                return _codi_agrupamento_conta_receber;
            }
            set
            {
                // This setter has no equality check. Assigning an unchanged value still reports
                // the property as changed, so a later save may include it. A caller that wants to
                // avoid that must compare before assigning.
                Oncodi_agrupamento_conta_receberChanging(value);
                ReportPropertyChanging("codi_agrupamento_conta_receber");
                // Null is allowed here because the property is declared nullable. An item with no
                // group id is a valid state for this record.
                _codi_agrupamento_conta_receber = StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber");
                ReportPropertyChanged("codi_agrupamento_conta_receber");
                Oncodi_agrupamento_conta_receberChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_agrupamento_conta_receber;
        partial void Oncodi_agrupamento_conta_receberChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_agrupamento_conta_receberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_receber
        {
            get
            {
                return _codi_conta_receber;
            }
            set
            {
                Oncodi_conta_receberChanging(value);
                ReportPropertyChanging("codi_conta_receber");
                _codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                ReportPropertyChanged("codi_conta_receber");
                Oncodi_conta_receberChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_receber;
        partial void Oncodi_conta_receberChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_conta_receberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_acrescimo
        {
            get
            {
                return _valo_acrescimo;
            }
            set
            {
                // The amounts are stored as given, with no sign or range check. Negative or zero
                // values reach the database unless a partial hook or the caller rejects them. Any
                // link between added charges, deductions, open and settled amounts is kept outside
                // this class.
                Onvalo_acrescimoChanging(value);
                ReportPropertyChanging("valo_acrescimo");
                _valo_acrescimo = StructuralObject.SetValidValue(value, "valo_acrescimo");
                ReportPropertyChanged("valo_acrescimo");
                Onvalo_acrescimoChanged();
            }
        }
        private global::System.Decimal _valo_acrescimo;
        partial void Onvalo_acrescimoChanging(global::System.Decimal value);
        partial void Onvalo_acrescimoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_deducao
        {
            get
            {
                return _valo_deducao;
            }
            set
            {
                Onvalo_deducaoChanging(value);
                ReportPropertyChanging("valo_deducao");
                _valo_deducao = StructuralObject.SetValidValue(value, "valo_deducao");
                ReportPropertyChanged("valo_deducao");
                Onvalo_deducaoChanged();
            }
        }
        private global::System.Decimal _valo_deducao;
        partial void Onvalo_deducaoChanging(global::System.Decimal value);
        partial void Onvalo_deducaoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_aberto
        {
            get
            {
                return _valo_aberto;
            }
            set
            {
                Onvalo_abertoChanging(value);
                ReportPropertyChanging("valo_aberto");
                _valo_aberto = StructuralObject.SetValidValue(value, "valo_aberto");
                ReportPropertyChanged("valo_aberto");
                Onvalo_abertoChanged();
            }
        }
        private global::System.Decimal _valo_aberto;
        partial void Onvalo_abertoChanging(global::System.Decimal value);
        partial void Onvalo_abertoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_liquidado
        {
            get
            {
                return _valo_liquidado;
            }
            set
            {
                Onvalo_liquidadoChanging(value);
                ReportPropertyChanging("valo_liquidado");
                _valo_liquidado = StructuralObject.SetValidValue(value, "valo_liquidado");
                ReportPropertyChanged("valo_liquidado");
                Onvalo_liquidadoChanged();
            }
        }
        private global::System.Decimal _valo_liquidado;
        partial void Onvalo_liquidadoChanging(global::System.Decimal value);
        partial void Onvalo_liquidadoChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_agrupamento_conta_recebercash_agrupamento_conta_receber_item", "cash_agrupamento_conta_receber")]
        public cash_agrupamento_conta_receber cash_agrupamento_conta_receber
        {
            get
            {
                // Value stays null until the related group is loaded or attached. A null here does
                // not by itself mean the item has no group, because codi_agrupamento_conta_receber
                // may still hold an id.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_agrupamento_conta_receber>("DalvatecModelo.cash_agrupamento_conta_recebercash_agrupamento_conta_receber_item", "cash_agrupamento_conta_receber").Value;
            }
            // Setting the navigation property changes the relationship through the relationship
            // manager. Assigning null removes the link, unlike the Reference setter below.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_agrupamento_conta_receber>("DalvatecModelo.cash_agrupamento_conta_recebercash_agrupamento_conta_receber_item", "cash_agrupamento_conta_receber").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_agrupamento_conta_receber> cash_agrupamento_conta_receberReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_agrupamento_conta_receber>("DalvatecModelo.cash_agrupamento_conta_recebercash_agrupamento_conta_receber_item", "cash_agrupamento_conta_receber");
            }
            set
            {
                // Assigning null to the Reference property is ignored, so it cannot be used to
                // clear the link. To remove the group, set the cash_agrupamento_conta_receber
                // navigation property to null instead. Any non-null EntityReference passed here is
                // handed to InitializeRelatedReference. That is normally only valid while the
                // entity is not yet tracked, as during deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_agrupamento_conta_receber>("DalvatecModelo.cash_agrupamento_conta_recebercash_agrupamento_conta_receber_item", "cash_agrupamento_conta_receber", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_agrupamento_conta_receber_itemcash_conta_receber", "cash_conta_receber")]
        public cash_conta_receber cash_conta_receber
        {
            get
            {
                // Null until the receivable is loaded or attached. The scalar codi_conta_receber
                // may hold an id even while this is null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("DalvatecModelo.cash_agrupamento_conta_receber_itemcash_conta_receber", "cash_conta_receber").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("DalvatecModelo.cash_agrupamento_conta_receber_itemcash_conta_receber", "cash_conta_receber").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_conta_receber> cash_conta_receberReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("DalvatecModelo.cash_agrupamento_conta_receber_itemcash_conta_receber", "cash_conta_receber");
            }
            set
            {
                // As with the group reference, a null assignment is ignored and cannot clear the
                // link to the receivable.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_receber>("DalvatecModelo.cash_agrupamento_conta_receber_itemcash_conta_receber", "cash_conta_receber", value);
                }
            }
        }

        #endregion

    }
}
