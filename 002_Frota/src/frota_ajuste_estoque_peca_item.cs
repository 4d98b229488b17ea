/*
 * Defines the frota_ajuste_estoque_peca_item entity of the FrotaModelo Entity Framework model: one
 * line with an Int32 key, two nullable Int32 codes, three nullable decimals and two navigation
 * properties. Scalar setters follow the pattern in which the partial Changing hook and
 * ReportPropertyChanging come before the value is stored through SetValidValue, and
 * ReportPropertyChanged and the partial Changed hook come after. The key setter skips all of this
 * when the value is unchanged. Each navigation target is exposed twice, once as the related object
 * via the reference's Value and once as the EntityReference itself, both read from the
 * RelationshipManager by association and role name. One reference points to the owning
 * frota_ajuste_estoque_peca through the association whose collection side that class exposes. The
 * other points to a frota_peca_reposicao.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Frota
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_ajuste_estoque_peca_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_ajuste_estoque_peca_item : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new frota_ajuste_estoque_peca_item object.
        /// </summary>
        /// <param name="codi_ajuste_estoque_peca_item">Initial value of the codi_ajuste_estoque_peca_item property.</param>
        public static frota_ajuste_estoque_peca_item Createfrota_ajuste_estoque_peca_item(global::System.Int32 codi_ajuste_estoque_peca_item)
        {
            // Only the key is assigned; the codes, quantity and costs stay null and neither
            // reference is set. For example, Createfrota_ajuste_estoque_peca_item(12) gives an
            // item with key 12 that belongs to no header yet.
            frota_ajuste_estoque_peca_item frota_ajuste_estoque_peca_item = new frota_ajuste_estoque_peca_item();
            frota_ajuste_estoque_peca_item.codi_ajuste_estoque_peca_item = codi_ajuste_estoque_peca_item;
            return frota_ajuste_estoque_peca_item;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_ajuste_estoque_peca_item
        {
            get
            {
                return _codi_ajuste_estoque_peca_item;
            }
            set
            {
                // Re-assigning the current key is a no-op with no notifications. This keeps
                // unchanged writes from reaching the change tracker, which rejects key changes on
                // an attached entity.
                if (_codi_ajuste_estoque_peca_item != value)
                {
                    // The hook runs first, so an exception thrown from it leaves the old key in
                    // place and nothing reported.
                    Oncodi_ajuste_estoque_peca_itemChanging(value);
                    ReportPropertyChanging("codi_ajuste_estoque_peca_item");
                    _codi_ajuste_estoque_peca_item = StructuralObject.SetValidValue(value, "codi_ajuste_estoque_peca_item");
                    ReportPropertyChanged("codi_ajuste_estoque_peca_item");
                    Oncodi_ajuste_estoque_peca_itemChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key; it is 0 on a new instance until the factory or setter writes
        /// it.
        /// </summary>
        private global::System.Int32 _codi_ajuste_estoque_peca_item;
        /// <summary>
        /// These hook calls do nothing unless another part of this partial class implements them.
        /// </summary>
        partial void Oncodi_ajuste_estoque_peca_itemChanging(global::System.Int32 value);
        partial void Oncodi_ajuste_estoque_peca_itemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_ajuste_estoque_peca
        {
            get
            {
                return _codi_ajuste_estoque_peca;
            }
            set
            {
                // Setting this number and setting the frota_ajuste_estoque_peca navigation
                // property are separate paths in this class; neither setter here writes the other,
                // and no equality check stops a repeated value from raising notifications.
                Oncodi_ajuste_estoque_pecaChanging(value);
                ReportPropertyChanging("codi_ajuste_estoque_peca");
                _codi_ajuste_estoque_peca = StructuralObject.SetValidValue(value, "codi_ajuste_estoque_peca");
                ReportPropertyChanged("codi_ajuste_estoque_peca");
                Oncodi_ajuste_estoque_pecaChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_ajuste_estoque_peca;
        partial void Oncodi_ajuste_estoque_pecaChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_ajuste_estoque_pecaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_peca_reposicao
        {
            get
            {
                return _codi_peca_reposicao;
            }
            set
            {
                // Like codi_ajuste_estoque_peca, this code is stored on its own; the
                // frota_peca_reposicao navigation property below does not read or write it.
                Oncodi_peca_reposicaoChanging(value);
                ReportPropertyChanging("codi_peca_reposicao");
                _codi_peca_reposicao = StructuralObject.SetValidValue(value, "codi_peca_reposicao");
                ReportPropertyChanged("codi_peca_reposicao");
                Oncodi_peca_reposicaoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_peca_reposicao;
        partial void Oncodi_peca_reposicaoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_peca_reposicaoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_peca
        {
            get
            {
                return _qtde_peca;
            }
            set
            {
                // The quantity is a nullable decimal stored as given; zero, negative and
                // fractional values such as 0.5 are all accepted here.
                Onqtde_pecaChanging(value);
                ReportPropertyChanging("qtde_peca");
                _qtde_peca = StructuralObject.SetValidValue(value, "qtde_peca");
                ReportPropertyChanged("qtde_peca");
                Onqtde_pecaChanged();
            }
        }
        private Nullable<global::System.Decimal> _qtde_peca;
        partial void Onqtde_pecaChanging(Nullable<global::System.Decimal> value);
        partial void Onqtde_pecaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
                // The unit cost is stored as given, with no sign or rounding check.
                Oncust_unitarioChanging(value);
                ReportPropertyChanging("cust_unitario");
                _cust_unitario = StructuralObject.SetValidValue(value, "cust_unitario");
                ReportPropertyChanged("cust_unitario");
                Oncust_unitarioChanged();
            }
        }
        private Nullable<global::System.Decimal> _cust_unitario;
        partial void Oncust_unitarioChanging(Nullable<global::System.Decimal> value);
        partial void Oncust_unitarioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
                // cust_total is not computed from qtde_peca and cust_unitario anywhere in this
                // class. With qtde_peca 3 and cust_unitario 2.50, cust_total stays null until a
                // caller assigns 7.50.
                Oncust_totalChanging(value);
                ReportPropertyChanging("cust_total");
                _cust_total = StructuralObject.SetValidValue(value, "cust_total");
                ReportPropertyChanged("cust_total");
                Oncust_totalChanged();
            }
        }
        private Nullable<global::System.Decimal> _cust_total;
        partial void Oncust_totalChanging(Nullable<global::System.Decimal> value);
        partial void Oncust_totalChanged();
    
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_ajuste_estoque_pecafrota_ajuste_estoque_peca_item", "frota_ajuste_estoque_peca")]
        public frota_ajuste_estoque_peca frota_ajuste_estoque_peca
        {
            get
            {
                // Reads the Value of the EntityReference for the header role; it is null when no
                // header is related or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_ajuste_estoque_peca>("FrotaModelo.frota_ajuste_estoque_pecafrota_ajuste_estoque_peca_item", "frota_ajuste_estoque_peca").Value;
            }
            // Assigning through the reference lets the RelationshipManager update both ends, so
            // the item moves into the new header's item collection and leaves any previous one.
            // Assigning null clears the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_ajuste_estoque_peca>("FrotaModelo.frota_ajuste_estoque_pecafrota_ajuste_estoque_peca_item", "frota_ajuste_estoque_peca").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<frota_ajuste_estoque_peca> frota_ajuste_estoque_pecaReference
        {
            get
            {
                // Exposes the EntityReference itself, which callers use for operations that the
                // plain object property cannot offer, such as Load or reading the related
                // EntityKey. Browsable false keeps it out of designer property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_ajuste_estoque_peca>("FrotaModelo.frota_ajuste_estoque_pecafrota_ajuste_estoque_peca_item", "frota_ajuste_estoque_peca");
            }
            set
            {
                // Null is ignored, leaving the current reference in place. A non-null reference is
                // attached with InitializeRelatedReference, the path for wiring a reference built
                // elsewhere, as during deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_ajuste_estoque_peca>("FrotaModelo.frota_ajuste_estoque_pecafrota_ajuste_estoque_peca_item", "frota_ajuste_estoque_peca", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_peca_reposicaofrota_ajuste_estoque_peca_item", "frota_peca_reposicao")]
        public frota_peca_reposicao frota_peca_reposicao
        {
            get
            {
                // Works like the header reference above, but under the frota_peca_reposicao
                // association; it yields null when no part is related or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_peca_reposicao>("FrotaModelo.frota_peca_reposicaofrota_ajuste_estoque_peca_item", "frota_peca_reposicao").Value;
            }
            // Setting the object updates the relationship through the RelationshipManager; null
            // clears it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_peca_reposicao>("FrotaModelo.frota_peca_reposicaofrota_ajuste_estoque_peca_item", "frota_peca_reposicao").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<frota_peca_reposicao> frota_peca_reposicaoReference
        {
            get
            {
                // Returns the EntityReference for the frota_peca_reposicao role, for use with Load
                // or EntityKey.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_peca_reposicao>("FrotaModelo.frota_peca_reposicaofrota_ajuste_estoque_peca_item", "frota_peca_reposicao");
            }
            set
            {
                // A null assignment is ignored; otherwise the given reference is wired in with
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_peca_reposicao>("FrotaModelo.frota_peca_reposicaofrota_ajuste_estoque_peca_item", "frota_peca_reposicao", value);
                }
            }
        }

        #endregion

    }
}
