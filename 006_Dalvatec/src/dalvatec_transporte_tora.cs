/*
 * Maps one dalvatec_transporte_tora row of the DalvatecModelo model onto an Entity Framework
 * EntityObject, so an ObjectContext can track, load and save it. Each scalar setter wraps its
 * field write between ReportPropertyChanging and ReportPropertyChanged, which is how the change
 * tracker learns what to update, and StructuralObject.SetValidValue checks the value against the
 * column's nullability in between. The navigation properties have no backing fields: each asks the
 * entity's RelationshipManager for the related end named by an association and a role. The Int16
 * code columns and the navigation objects are therefore stored apart, and no setter here updates
 * one from the other.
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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_transporte_tora")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class dalvatec_transporte_tora : EntityObject {
        /// <summary>
        /// Create a new dalvatec_transporte_tora object.
        /// </summary>
        /// <param name="codi_transporte_tora">Initial value of the codi_transporte_tora property.</param>
        public static dalvatec_transporte_tora Createsawer_transporte_tora(global::System.Int32 codi_transporte_tora) {
            // Builds the object outside any context, so it stays detached until a caller adds or
            // attaches it; every property but the key keeps its default, which is null for each
            // nullable number, the date and both strings.
            dalvatec_transporte_tora dalvatec_transporte_tora = new dalvatec_transporte_tora();
            // Goes through the property setter, so the notifications can run: for a key of 0 the
            // inequality guard skips them because the field already holds 0, while for 57 one
            // changing/changed pair is raised.
            dalvatec_transporte_tora.codi_transporte_tora = codi_transporte_tora;
            return dalvatec_transporte_tora;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_transporte_tora {
            get {
                return _codi_transporte_tora;
            }
            set {
                // The guard keeps a re-assignment of the current key from reaching
                // ReportPropertyChanging, where Entity Framework rejects a key change on a tracked
                // entity; a different value on a tracked entity still raises that error.
                if (_codi_transporte_tora != value) {
                    // Runs before the field is overwritten so the tracker can capture the original
                    // value; the Changed call after the write completes the pair.
                    ReportPropertyChanging("codi_transporte_tora");
                    // For a non-nullable Int32, SetValidValue returns the value unchanged, so any
                    // Int32 is accepted; the name argument only identifies the property.
                    _codi_transporte_tora = StructuralObject.SetValidValue(value, "codi_transporte_tora");
                    ReportPropertyChanged("codi_transporte_tora");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key, mapped with IsNullable=false, so it is never null and
        /// starts at 0.
        /// </summary>
        private global::System.Int32 _codi_transporte_tora;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_transporte_tora {
            get {
                return _data_transporte_tora;
            }
            // Unlike the key setter this one has no equality guard, so assigning the same date
            // again still raises both notifications; null clears the date because the column is
            // nullable.
            set {
                ReportPropertyChanging("data_transporte_tora");
                _data_transporte_tora = StructuralObject.SetValidValue(value, "data_transporte_tora");
                ReportPropertyChanged("data_transporte_tora");
            }
        }
        private Nullable<global::System.DateTime> _data_transporte_tora;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_veiculo_maquina {
            get {
                return _codi_veiculo_maquina;
            }
            // Stores the Int16 column by itself; the setter neither reads nor changes
            // geral_veiculo_maquina, which lives in the RelationshipManager.
            set {
                ReportPropertyChanging("codi_veiculo_maquina");
                // The value must already fit Int16, from -32768 to 32767; any narrowing from a
                // wider type happens in the caller before this assignment.
                _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                ReportPropertyChanged("codi_veiculo_maquina");
            }
        }
        private Nullable<global::System.Int16> _codi_veiculo_maquina;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_veiculo_maquina_carreta {
            get {
                return _codi_veiculo_maquina_carreta;
            }
            // Separate column from codi_veiculo_maquina with the same shape; writing one never
            // touches the other or either vehicle navigation property.
            set {
                ReportPropertyChanging("codi_veiculo_maquina_carreta");
                _codi_veiculo_maquina_carreta = StructuralObject.SetValidValue(value, "codi_veiculo_maquina_carreta");
                ReportPropertyChanged("codi_veiculo_maquina_carreta");
            }
        }
        private Nullable<global::System.Int16> _codi_veiculo_maquina_carreta;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_motorista {
            get {
                return _nome_motorista;
            }
            // The true argument tells SetValidValue the column accepts null, so null is stored as
            // given; with false it would throw on null instead.
            set {
                ReportPropertyChanging("nome_motorista");
                _nome_motorista = StructuralObject.SetValidValue(value, true, "nome_motorista");
                ReportPropertyChanged("nome_motorista");
            }
        }
        private global::System.String _nome_motorista;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_mato_extracao {
            get {
                return _codi_mato_extracao;
            }
            // Written on its own: changing this number leaves dalvatec_mato_extracao on the object
            // as it was, and vice versa.
            set {
                ReportPropertyChanging("codi_mato_extracao");
                _codi_mato_extracao = StructuralObject.SetValidValue(value, "codi_mato_extracao");
                ReportPropertyChanged("codi_mato_extracao");
            }
        }
        private Nullable<global::System.Int16> _codi_mato_extracao;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_patio_estoque_tora {
            get {
                return _codi_patio_estoque_tora;
            }
            // As with the other code columns, dalvatec_patio_estoque_tora is not updated when this
            // value changes.
            set {
                ReportPropertyChanging("codi_patio_estoque_tora");
                _codi_patio_estoque_tora = StructuralObject.SetValidValue(value, "codi_patio_estoque_tora");
                ReportPropertyChanged("codi_patio_estoque_tora");
            }
        }
        private Nullable<global::System.Int16> _codi_patio_estoque_tora;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> qtde_tora_carga {
            get {
                return _qtde_tora_carga;
            }
            set {
                // Fires on every assignment, equal value or not, since this setter has no guard
                // either.
                ReportPropertyChanging("qtde_tora_carga");
                // Log count is a plain nullable Int32; nothing here ties it to the number of items
                // in dalvatec_transporte_tora_item, so the two can disagree.
                _qtde_tora_carga = StructuralObject.SetValidValue(value, "qtde_tora_carga");
                ReportPropertyChanged("qtde_tora_carga");
            }
        }
        private Nullable<global::System.Int32> _qtde_tora_carga;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_cubico_aritmetico_carga {
            get {
                return _metr_cubico_aritmetico_carga;
            }
            // SetValidValue returns a decimal unchanged, so no rounding or scale limit applies
            // here; 12.3456 is stored exactly as 12.3456.
            set {
                ReportPropertyChanging("metr_cubico_aritmetico_carga");
                _metr_cubico_aritmetico_carga = StructuralObject.SetValidValue(value, "metr_cubico_aritmetico_carga");
                ReportPropertyChanged("metr_cubico_aritmetico_carga");
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_aritmetico_carga;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_cubico_geometrico_carga {
            get {
                return _metr_cubico_geometrico_carga;
            }
            // Held beside metr_cubico_aritmetico_carga with no link: neither setter computes,
            // compares or clears the other, so a caller sets both.
            set {
                ReportPropertyChanging("metr_cubico_geometrico_carga");
                _metr_cubico_geometrico_carga = StructuralObject.SetValidValue(value, "metr_cubico_geometrico_carga");
                ReportPropertyChanged("metr_cubico_geometrico_carga");
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_geometrico_carga;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> fret_por_metro_cubico {
            get {
                return _fret_por_metro_cubico;
            }
            // No setter combines this value with a volume property or with fret_total; setting it
            // to 15 leaves fret_total at whatever it held, which is null on a new object.
            set {
                ReportPropertyChanging("fret_por_metro_cubico");
                _fret_por_metro_cubico = StructuralObject.SetValidValue(value, "fret_por_metro_cubico");
                ReportPropertyChanged("fret_por_metro_cubico");
            }
        }
        private Nullable<global::System.Decimal> _fret_por_metro_cubico;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String stat_transporte_tora {
            get {
                return _stat_transporte_tora;
            }
            // Any string is accepted, including null and empty, because no set of allowed values
            // is checked here.
            set {
                ReportPropertyChanging("stat_transporte_tora");
                _stat_transporte_tora = StructuralObject.SetValidValue(value, true, "stat_transporte_tora");
                ReportPropertyChanged("stat_transporte_tora");
            }
        }
        private global::System.String _stat_transporte_tora;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> fret_total {
            get {
                return _fret_total;
            }
            // Stored as given, like the other decimals; it is not recomputed when
            // fret_por_metro_cubico or a volume property changes.
            set {
                ReportPropertyChanging("fret_total");
                _fret_total = StructuralObject.SetValidValue(value, "fret_total");
                ReportPropertyChanged("fret_total");
            }
        }
        private Nullable<global::System.Decimal> _fret_total;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_transporte_torasawer_transporte_tora_item", "dalvatec_transporte_tora_item")]
        public EntityCollection<dalvatec_transporte_tora_item> dalvatec_transporte_tora_item {
            get {
                // Returns the collection the RelationshipManager keeps for this association and
                // role, creating it on first request; it can be empty until loaded with Load or
                // filled by a query that includes it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<dalvatec_transporte_tora_item>("DalvatecModelo.dalvatec_transporte_torasawer_transporte_tora_item", "dalvatec_transporte_tora_item");
            }
            set {
                // A null assignment is ignored and the current collection kept; a non-null one
                // goes to InitializeRelatedCollection, which lets DataMember deserialization
                // supply the collection.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<dalvatec_transporte_tora_item>("DalvatecModelo.dalvatec_transporte_torasawer_transporte_tora_item", "dalvatec_transporte_tora_item", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "geral_veiculo_maquinasawer_transporte_tora", "geral_veiculo_maquina")]
        public geral_veiculo_maquina geral_veiculo_maquina {
            get {
                // Reads Value of the reference end, which is null when nothing is related or the
                // reference has not been loaded and lazy loading is off.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("DalvatecModelo.geral_veiculo_maquinasawer_transporte_tora", "geral_veiculo_maquina").Value;
            }
            // Assigning an entity relates it through the association without the 1 suffix;
            // assigning null removes that relationship.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("DalvatecModelo.geral_veiculo_maquinasawer_transporte_tora", "geral_veiculo_maquina").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_veiculo_maquina> geral_veiculo_maquinaReference {
            get {
                // Hands out the same EntityReference that geral_veiculo_maquina reads through,
                // giving access to Load, IsLoaded and EntityKey.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("DalvatecModelo.geral_veiculo_maquinasawer_transporte_tora", "geral_veiculo_maquina");
            }
            set {
                // Null is ignored here, so this setter cannot detach the reference; the
                // entity-typed property is the way to clear it.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_veiculo_maquina>("DalvatecModelo.geral_veiculo_maquinasawer_transporte_tora", "geral_veiculo_maquina", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "geral_veiculo_maquinasawer_transporte_tora1", "geral_veiculo_maquina")]
        public geral_veiculo_maquina geral_veiculo_maquina_carreta {
            get {
                // Uses the association whose name ends in tora1, so this and geral_veiculo_maquina
                // are two independent references to the same entity type; setting one never
                // changes the other.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("DalvatecModelo.geral_veiculo_maquinasawer_transporte_tora1", "geral_veiculo_maquina").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("DalvatecModelo.geral_veiculo_maquinasawer_transporte_tora1", "geral_veiculo_maquina").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_veiculo_maquina> geral_veiculo_maquina_carretaReference {
            get {
                // Same EntityReference as geral_veiculo_maquina_carreta, reached through the tora1
                // association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("DalvatecModelo.geral_veiculo_maquinasawer_transporte_tora1", "geral_veiculo_maquina");
            }
            set {
                // Skips null for the same reason as the other Reference setters.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_veiculo_maquina>("DalvatecModelo.geral_veiculo_maquinasawer_transporte_tora1", "geral_veiculo_maquina", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_mato_extracaosawer_transporte_tora", "dalvatec_mato_extracao")]
        public dalvatec_mato_extracao dalvatec_mato_extracao {
            get {
                // Null when no dalvatec_mato_extracao is related or it is not yet loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_mato_extracao>("DalvatecModelo.dalvatec_mato_extracaosawer_transporte_tora", "dalvatec_mato_extracao").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_mato_extracao>("DalvatecModelo.dalvatec_mato_extracaosawer_transporte_tora", "dalvatec_mato_extracao").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_mato_extracao> dalvatec_mato_extracaoReference {
            get {
                // Returns the reference object itself rather than its Value, so callers can test
                // IsLoaded or call Load.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_mato_extracao>("DalvatecModelo.dalvatec_mato_extracaosawer_transporte_tora", "dalvatec_mato_extracao");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_mato_extracao>("DalvatecModelo.dalvatec_mato_extracaosawer_transporte_tora", "dalvatec_mato_extracao", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_patio_estoque_torasawer_transporte_tora", "dalvatec_patio_estoque_tora")]
        public dalvatec_patio_estoque_tora dalvatec_patio_estoque_tora {
            get {
                // Same pattern as the other single-valued ends: Value is null when unrelated or
                // unloaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_patio_estoque_tora>("DalvatecModelo.dalvatec_patio_estoque_torasawer_transporte_tora", "dalvatec_patio_estoque_tora").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_patio_estoque_tora>("DalvatecModelo.dalvatec_patio_estoque_torasawer_transporte_tora", "dalvatec_patio_estoque_tora").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_patio_estoque_tora> dalvatec_patio_estoque_toraReference {
            get {
                // Exposes the dalvatec_patio_estoque_tora reference, and its setter ignores null
                // like the others.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_patio_estoque_tora>("DalvatecModelo.dalvatec_patio_estoque_torasawer_transporte_tora", "dalvatec_patio_estoque_tora");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_patio_estoque_tora>("DalvatecModelo.dalvatec_patio_estoque_torasawer_transporte_tora", "dalvatec_patio_estoque_tora", value);
                }
            }
        }
    }
}
