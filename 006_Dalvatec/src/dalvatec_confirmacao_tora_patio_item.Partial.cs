/*
 * Maps one row of DalvatecModelo.dalvatec_confirmacao_tora_patio_item. It has an Int32 key,
 * nullable codi_confirmacao_tora_patio and codi_tora codes, and navigation references to a
 * dalvatec_cadastro_tora and to a parent dalvatec_confirmacao_tora_patio. Scalar setters call the
 * partial Changing hook, ReportPropertyChanging, SetValidValue, ReportPropertyChanged and the
 * Changed hook in that order. Only the key setter skips all of this when the value is unchanged.
 * The parent reference uses the same relationship name as the parent class's item collection, so
 * both are two ends of one association held by the RelationshipManager.
 */
namespace Dalvatec {
	using System;
	using System.ComponentModel;
	using System.Data.Objects.DataClasses;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	
	
	/// <summary>
    /// Table de registro do Item da confirmação do pátio
    /// </summary>
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_confirmacao_tora_patio_item")]
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class dalvatec_confirmacao_tora_patio_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Fábrica

        /// <summary>
        /// Criar um novo objeto dalvatec_confirmacao_tora_patio_item.
        /// </summary>
        /// <param name="codi_confirmacao_tora_patio_item">Valor inicial da propriedade codi_confirmacao_tora_patio_item.</param>
        public static dalvatec_confirmacao_tora_patio_item Createsawer_confirmacao_tora_patio_item(global::System.Int32 codi_confirmacao_tora_patio_item)
        {
            // A new item has only its key set; both codes are null and neither reference is
            // linked.
            dalvatec_confirmacao_tora_patio_item dalvatec_confirmacao_tora_patio_item = new dalvatec_confirmacao_tora_patio_item();
            // Routed through the property so hooks and notifications run; a key of 0 equals the
            // default field value and triggers none of them.
            dalvatec_confirmacao_tora_patio_item.codi_confirmacao_tora_patio_item = codi_confirmacao_tora_patio_item;
            return dalvatec_confirmacao_tora_patio_item;
        }

        #endregion

        #region Propriedades primitivas

        /// <summary>
        /// Código do Item de Confirmação do Pátio da Tora
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_confirmacao_tora_patio_item
        {
            get
            {
                return _codi_confirmacao_tora_patio_item;
            }
            set
            {
                // The inequality guard means reassigning the same key is a no-op. Changing the key
                // of an entity already attached to a context is rejected by Entity Framework, so
                // assign it before attaching.
                if (_codi_confirmacao_tora_patio_item != value)
                {
                    // The hook sees the new value before tracking is notified; throwing here
                    // leaves the old key in place.
                    Oncodiconfirmacaotorapatioitem_Changing(value);
                    ReportPropertyChanging("codi_confirmacao_tora_patio_item");
                    _codi_confirmacao_tora_patio_item = StructuralObject.SetValidValue(value, "codi_confirmacao_tora_patio_item");
                    ReportPropertyChanged("codi_confirmacao_tora_patio_item");
                    Oncodiconfirmacaotorapatioitem_Changed();
                }
            }
        }
        /// <summary>
        /// Key backing field; 0 until assigned.
        /// </summary>
        private global::System.Int32 _codi_confirmacao_tora_patio_item;
        partial void Oncodiconfirmacaotorapatioitem_Changing(global::System.Int32 value);
        partial void Oncodiconfirmacaotorapatioitem_Changed();

        /// <summary>
        /// Código da Confirmação do Pátio
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_confirmacao_tora_patio
        {
            get
            {
                // This foreign-key value and the dalvatec_confirmacao_tora_patio navigation property
                // describe the same link; set one consistently with the other.
                return _codi_confirmacao_tora_patio;
            }
            set
            {
                // Null is accepted and stored; this setter does not check that a confirmation with
                // the given code exists.
                Oncodiconfirmacaotorapatio_Changing(value);
                ReportPropertyChanging("codi_confirmacao_tora_patio");
                _codi_confirmacao_tora_patio = StructuralObject.SetValidValue(value, "codi_confirmacao_tora_patio");
                ReportPropertyChanged("codi_confirmacao_tora_patio");
                Oncodiconfirmacaotorapatio_Changed();
            }
        }
        /// <summary>
        /// Nullable backing field; null stands for an item with no parent code stored.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _codi_confirmacao_tora_patio;
        partial void Oncodiconfirmacaotorapatio_Changing(global::System.Nullable<global::System.Int32> value);
        partial void Oncodiconfirmacaotorapatio_Changed();

        /// <summary>
        /// Código da Tora
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_tora
        {
            get
            {
                return _codi_tora;
            }
            set
            {
                // Runs on every assignment, even when the value is unchanged, since this setter
                // has no equality check.
                Oncoditora_Changing(value);
                ReportPropertyChanging("codi_tora");
                // Any Int32 or null is stored as given; no range or existence check is made here.
                _codi_tora = StructuralObject.SetValidValue(value, "codi_tora");
                ReportPropertyChanged("codi_tora");
                Oncoditora_Changed();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_tora;
        partial void Oncoditora_Changing(global::System.Nullable<global::System.Int32> value);
        partial void Oncoditora_Changed();
    
        #endregion

        #region Propriedades de navegação

        /// <summary>
        /// Propriedade de navegação do dalvatec_confirmacao_tora_patio_item
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_cadastro_torasawer_confirmacao_tora_patio_item", "dalvatec_cadastro_tora")]
        public dalvatec_cadastro_tora dalvatec_cadastro_tora
        {
            // XmlIgnore and SoapIgnore drop this reference from XML and SOAP output, while
            // DataMember keeps it for data-contract serialization.
            get
            {
                // Value is null when no log is linked or the linked one has not been loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_confirmacao_tora_patio_item", "dalvatec_cadastro_tora").Value;
            }
            // Assigning replaces the link to the log; assigning null removes it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_confirmacao_tora_patio_item", "dalvatec_cadastro_tora").Value = value;
            }
        }
        /// <summary>
        /// Referência ao EntityReference da dalvatec_cadastro_toraReference
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<dalvatec_cadastro_tora> dalvatec_cadastro_toraReference
        {
            get
            {
                // Returns the EntityReference so callers can test IsLoaded, call Load, or read
                // EntityKey before dereferencing dalvatec_cadastro_tora.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_confirmacao_tora_patio_item", "dalvatec_cadastro_tora");
            }
            set
            {
                // A null assignment does nothing; otherwise InitializeRelatedReference installs
                // the given reference under the getter's names.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_confirmacao_tora_patio_item", "dalvatec_cadastro_tora", value);
                }
            }
        }

        /// <summary>
        /// Propriedade de navegação do dalvatec_confirmacao_tora_patio_item
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_confirmacao_tora_patiosawer_confirmacao_tora_patio_item", "dalvatec_confirmacao_tora_patio")]
        public dalvatec_confirmacao_tora_patio dalvatec_confirmacao_tora_patio
        {
            get
            {
                // Setting this on the item adds it to the parent's
                // dalvatec_confirmacao_tora_patio_item collection through the shared relationship.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_confirmacao_tora_patio>("DalvatecModelo.dalvatec_confirmacao_tora_patiosawer_confirmacao_tora_patio_item", "dalvatec_confirmacao_tora_patio").Value;
            }
            // Assigning null detaches the item from its current parent, which also takes it out of
            // that parent's item collection.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_confirmacao_tora_patio>("DalvatecModelo.dalvatec_confirmacao_tora_patiosawer_confirmacao_tora_patio_item", "dalvatec_confirmacao_tora_patio").Value = value;
            }
        }
        /// <summary>
        /// Referência ao EntityReference da dalvatec_confirmacao_tora_patioReference
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<dalvatec_confirmacao_tora_patio> dalvatec_confirmacao_tora_patioReference
        {
            get
            {
                // Same EntityReference that the dalvatec_confirmacao_tora_patio property reads and
                // writes, exposed so it can be loaded explicitly.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_confirmacao_tora_patio>("DalvatecModelo.dalvatec_confirmacao_tora_patiosawer_confirmacao_tora_patio_item", "dalvatec_confirmacao_tora_patio");
            }
            set
            {
                // Null is ignored; a non-null reference is installed through
                // InitializeRelatedReference with the parent relationship's names.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_confirmacao_tora_patio>("DalvatecModelo.dalvatec_confirmacao_tora_patiosawer_confirmacao_tora_patio_item", "dalvatec_confirmacao_tora_patio", value);
                }
            }
        }
    
        #endregion

    }
}
