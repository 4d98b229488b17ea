/*
 * Defines an Entity Framework entity for one entry record linked to a fiscal_lmc. It holds an
 * integer key, an optional parent id, tank number and invoice date, plus a required entered
 * quantity and invoice number. Scalar setters call a partial Changing hook, notify the change
 * tracker, store the value through SetValidValue, notify again and call a partial Changed hook.
 * The key setter alone skips all of this when the value is unchanged. The parent is reachable
 * either as the entity itself or through its EntityReference, both backed by the same association
 * as fiscal_lmc's fiscal_lmc_entrada_tanque collection.
 */
namespace Ralritor
{
    #region Contextos

    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadoc comments were found for type 'fiscal_lmc_entrada_tanque'
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_lmc_entrada_tanque")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_lmc_entrada_tanque : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new fiscal_lmc_entrada_tanque object
        /// </summary>
        /// <param name="qtde_entrada">Initial value of the qtde_entrada property</param>
        /// <param name="nume_nf_entrada">Initial value of the nume_nf_entrada property</param>
        /// <param name="codi_lmc_entrada_tanque">Initial value of the codi_lmc_entrada_tanque property</param>
        public static fiscal_lmc_entrada_tanque Createfiscal_lmc_entrada_tanque(global::System.Int32 codi_lmc_entrada_tanque, global::System.Decimal qtde_entrada, global::System.Int32 nume_nf_entrada)
        {
            // Only the key, qtde_entrada and nume_nf_entrada are set. The parent link, codi_lmc,
            // nume_tanque and data_nf_entrada start out null, and the object is not attached to
            // any context.
            fiscal_lmc_entrada_tanque fiscal_lmc_entrada_tanque = new fiscal_lmc_entrada_tanque();
            fiscal_lmc_entrada_tanque.codi_lmc_entrada_tanque = codi_lmc_entrada_tanque;
            fiscal_lmc_entrada_tanque.qtde_entrada = qtde_entrada;
            fiscal_lmc_entrada_tanque.nume_nf_entrada = nume_nf_entrada;
            return fiscal_lmc_entrada_tanque;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadoc comments were found for property 'codi_lmc_entrada_tanque' on type 'fiscal_lmc_entrada_tanque'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_lmc_entrada_tanque
        {
            get
            {
                return _codi_lmc_entrada_tanque;
            }
            set
            {
                // With the guard, assigning the current key raises no events. A new object's key
                // starts at 0, so the factory called with key 0 never fires the key hooks.
                if (_codi_lmc_entrada_tanque != value)
                {
                    Oncodi_lmc_entrada_tanqueChanging(value);
                    ReportPropertyChanging("codi_lmc_entrada_tanque");
                    _codi_lmc_entrada_tanque = StructuralObject.SetValidValue(value, "codi_lmc_entrada_tanque");
                    ReportPropertyChanged("codi_lmc_entrada_tanque");
                    Oncodi_lmc_entrada_tanqueChanged();
                }
            }
        }
        private global::System.Int32 _codi_lmc_entrada_tanque;
        partial void Oncodi_lmc_entrada_tanqueChanging(global::System.Int32 value);
        partial void Oncodi_lmc_entrada_tanqueChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'codi_lmc' on type 'fiscal_lmc_entrada_tanque'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_lmc
        {
            get
            {
                return _codi_lmc;
            }
            set
            {
                // codi_lmc is a plain nullable integer with its own notifications. Assigning it
                // here does not itself set or clear the fiscal_lmc navigation property below.
                Oncodi_lmcChanging(value);
                ReportPropertyChanging("codi_lmc");
                _codi_lmc = StructuralObject.SetValidValue(value, "codi_lmc");
                ReportPropertyChanged("codi_lmc");
                Oncodi_lmcChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_lmc;
        partial void Oncodi_lmcChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_lmcChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'nume_tanque' on type 'fiscal_lmc_entrada_tanque'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_tanque
        {
            get
            {
                return _nume_tanque;
            }
            set
            {
                // nume_tanque is a nullable Int16, so tank numbers above 32767 cannot be stored.
                Onnume_tanqueChanging(value);
                ReportPropertyChanging("nume_tanque");
                _nume_tanque = StructuralObject.SetValidValue(value, "nume_tanque");
                ReportPropertyChanged("nume_tanque");
                Onnume_tanqueChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_tanque;
        partial void Onnume_tanqueChanging(Nullable<global::System.Int16> value);
        partial void Onnume_tanqueChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'qtde_entrada' on type 'fiscal_lmc_entrada_tanque'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_entrada
        {
            get
            {
                return _qtde_entrada;
            }
            set
            {
                // Required decimal; it defaults to 0 when set neither by the factory nor by a
                // caller.
                Onqtde_entradaChanging(value);
                ReportPropertyChanging("qtde_entrada");
                _qtde_entrada = StructuralObject.SetValidValue(value, "qtde_entrada");
                ReportPropertyChanged("qtde_entrada");
                Onqtde_entradaChanged();
            }
        }
        private global::System.Decimal _qtde_entrada;
        partial void Onqtde_entradaChanging(global::System.Decimal value);
        partial void Onqtde_entradaChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'nume_nf_entrada' on type 'fiscal_lmc_entrada_tanque'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_nf_entrada
        {
            get
            {
                return _nume_nf_entrada;
            }
            set
            {
                // nume_nf_entrada is non-nullable, so an entry always carries an invoice number, 0
                // if never set. The setter accepts any Int32.
                Onnume_nf_entradaChanging(value);
                ReportPropertyChanging("nume_nf_entrada");
                _nume_nf_entrada = StructuralObject.SetValidValue(value, "nume_nf_entrada");
                ReportPropertyChanged("nume_nf_entrada");
                Onnume_nf_entradaChanged();
            }
        }
        private global::System.Int32 _nume_nf_entrada;
        partial void Onnume_nf_entradaChanging(global::System.Int32 value);
        partial void Onnume_nf_entradaChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'data_nf_entrada' on type 'fiscal_lmc_entrada_tanque'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_nf_entrada
        {
            get
            {
                return _data_nf_entrada;
            }
            set
            {
                // Null is stored as is and means the invoice date is unknown.
                Ondata_nf_entradaChanging(value);
                ReportPropertyChanging("data_nf_entrada");
                _data_nf_entrada = StructuralObject.SetValidValue(value, "data_nf_entrada");
                ReportPropertyChanged("data_nf_entrada");
                Ondata_nf_entradaChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_nf_entrada;
        partial void Ondata_nf_entradaChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_nf_entradaChanged();
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadoc comments were found for property 'fiscal_lmc' on type 'fiscal_lmc_entrada_tanque'.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_lmcfiscal_lmc_entrada_tanque", "fiscal_lmc")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public fiscal_lmc fiscal_lmc
        {
            get
            {
                // Returns the Value of the related EntityReference. The result is null when no
                // parent is linked, or when the parent has not been loaded into the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_lmc>("RalritorModelo.fiscal_lmcfiscal_lmc_entrada_tanque", "fiscal_lmc").Value;
            }
            // Assigning a fiscal_lmc sets the reference's Value, which also adds this entry to
            // that parent's fiscal_lmc_entrada_tanque collection in the relationship manager.
            // Assigning null clears the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_lmc>("RalritorModelo.fiscal_lmcfiscal_lmc_entrada_tanque", "fiscal_lmc").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc comments were found for property 'fiscal_lmcReference' on type 'fiscal_lmc_entrada_tanque'.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<fiscal_lmc> fiscal_lmcReference
        {
            get
            {
                // Exposes the EntityReference object itself, which gives callers Load and IsLoaded
                // for the parent. BrowsableAttribute(false) hides it from designer property lists.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_lmc>("RalritorModelo.fiscal_lmcfiscal_lmc_entrada_tanque", "fiscal_lmc");
            }
            set
            {
                // A null reference is ignored. Only a non-null one is passed to
                // InitializeRelatedReference, for example after deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<fiscal_lmc>("RalritorModelo.fiscal_lmcfiscal_lmc_entrada_tanque", "fiscal_lmc", value);
                }
            }
        }
        #endregion
    }

    #endregion
    
}
