/*
 * Maps one dalvatec_transporte_tora_item row onto an Entity Framework EntityObject with an Int32
 * key, two nullable Int32 columns and a navigation reference to dalvatec_cadastro_tora. Scalar
 * setters report each write to the change tracker before and after it happens, and the navigation
 * members read and write through the RelationshipManager instead of a field. codi_transporte_tora
 * here has the parent's key type, Int32, but as a nullable, so an item can exist with no parent
 * number set.
 */
namespace Dalvatec {
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_transporte_tora_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class dalvatec_transporte_tora_item : EntityObject {
        /// <summary>
        /// Create a new dalvatec_transporte_tora_item object.
        /// </summary>
        /// <param name="codi_transporte_tora_item">Initial value of the codi_transporte_tora_item property.</param>
        public static dalvatec_transporte_tora_item Createsawer_transporte_tora_item(global::System.Int32 codi_transporte_tora_item) {
            // Created detached, with only the key set; codi_transporte_tora and codi_tora start as
            // null.
            dalvatec_transporte_tora_item dalvatec_transporte_tora_item = new dalvatec_transporte_tora_item();
            // Passing 0 skips the setter's notifications because the field already holds 0; any
            // other number raises one pair.
            dalvatec_transporte_tora_item.codi_transporte_tora_item = codi_transporte_tora_item;
            return dalvatec_transporte_tora_item;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_transporte_tora_item {
            get {
                return _codi_transporte_tora_item;
            }
            set {
                // Keeps a re-assignment of the same key from reaching ReportPropertyChanging,
                // where a changed key on a tracked entity is rejected.
                if (_codi_transporte_tora_item != value) {
                    ReportPropertyChanging("codi_transporte_tora_item");
                    _codi_transporte_tora_item = StructuralObject.SetValidValue(value, "codi_transporte_tora_item");
                    ReportPropertyChanged("codi_transporte_tora_item");
                }
            }
        }
        private global::System.Int32 _codi_transporte_tora_item;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_transporte_tora {
            get {
                return _codi_transporte_tora;
            }
            set {
                // No equality guard, so assigning the current parent number again still notifies;
                // null is allowed because the column is nullable.
                ReportPropertyChanging("codi_transporte_tora");
                _codi_transporte_tora = StructuralObject.SetValidValue(value, "codi_transporte_tora");
                ReportPropertyChanged("codi_transporte_tora");
            }
        }
        private Nullable<global::System.Int32> _codi_transporte_tora;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_tora {
            get {
                return _codi_tora;
            }
            set {
                // Holds the log key also carried by dalvatec_cadastro_tora; the two are not
                // synchronized on a detached item.
                ReportPropertyChanging("codi_tora");
                // Accepts any Int32 or null; no range check is made.
                _codi_tora = StructuralObject.SetValidValue(value, "codi_tora");
                ReportPropertyChanged("codi_tora");
            }
        }
        private Nullable<global::System.Int32> _codi_tora;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_transporte_tora_itemsawer_cadastro_tora", "dalvatec_cadastro_tora")]
        public dalvatec_cadastro_tora dalvatec_cadastro_tora {
            get {
                // Null when no dalvatec_cadastro_tora is related or the reference has not been
                // loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_transporte_tora_itemsawer_cadastro_tora", "dalvatec_cadastro_tora").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_transporte_tora_itemsawer_cadastro_tora", "dalvatec_cadastro_tora").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_cadastro_tora> dalvatec_cadastro_toraReference {
            // Returns the EntityReference itself, for Load, IsLoaded or EntityKey access.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_transporte_tora_itemsawer_cadastro_tora", "dalvatec_cadastro_tora");
            }
            set {
                // A null assignment is ignored, so the existing reference object stays in place.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_transporte_tora_itemsawer_cadastro_tora", "dalvatec_cadastro_tora", value);
                }
            }
        }
    }
}
