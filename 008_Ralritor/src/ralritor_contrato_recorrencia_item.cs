/*
 * Holds one ralritor_contrato_recorrencia_item row: a key, the nullable codi_contrato_recorrencia
 * and codi_produto, the non-nullable decimals valo_recorrencia and perc_comissao, and two optional
 * dates. Scalar setters pass each value through StructuralObject.SetValidValue between the two
 * change-tracking reports, and only the key setter skips the reports when the value is unchanged.
 * The single navigation, ralritor_produto, is resolved on every access from the
 * RelationshipManager under the name ralritor_contrato_recorrencia_itemsupra_produto. The
 * reference property repeats that name, so both must change together.
 */
namespace Ralritor {
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Entity mapped to ralritor_contrato_recorrencia_item. It has the same change-tracking and
    /// reference-preserving serialization setup as the parent contract.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_contrato_recorrencia_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_contrato_recorrencia_item : EntityObject {
        /// <summary>
        /// Create a new ralritor_contrato_recorrencia_item object.
        /// </summary>
        /// <param name="valo_recorrencia">Initial value of the valo_recorrencia property.</param>
        /// <param name="codi_contrato_recorrencia_item">Initial value of the codi_contrato_recorrencia_item property.</param>
        /// <param name="perc_comissao">Initial value of the perc_comissao property.</param>
        public static ralritor_contrato_recorrencia_item Createsupra_contrato_recorrencia_item(int codi_contrato_recorrencia_item, decimal valo_recorrencia, decimal perc_comissao) {
            // Only the key and the two non-nullable decimals are set, and
            // codi_contrato_recorrencia and codi_produto stay null. valo_recorrencia and
            // perc_comissao are both decimal, so swapping them still compiles. For example, (7,
            // 80m, 5m) gives key 7, valo_recorrencia 80 and perc_comissao 5.
            ralritor_contrato_recorrencia_item ralritor_contrato_recorrencia_item = new ralritor_contrato_recorrencia_item();
            ralritor_contrato_recorrencia_item.codi_contrato_recorrencia_item = codi_contrato_recorrencia_item;
            ralritor_contrato_recorrencia_item.valo_recorrencia = valo_recorrencia;
            ralritor_contrato_recorrencia_item.perc_comissao = perc_comissao;
            return ralritor_contrato_recorrencia_item;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_contrato_recorrencia_item {
            get {
                return _codi_contrato_recorrencia_item;
            }
            set {
                // Re-assigning the current key raises no change reports. A new item's key starts
                // at 0, so a factory call with 0 never runs this setter's body.
                if ((_codi_contrato_recorrencia_item != value)) {
                    this.ReportPropertyChanging("codi_contrato_recorrencia_item");
                    _codi_contrato_recorrencia_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_contrato_recorrencia_item");
                    this.ReportPropertyChanged("codi_contrato_recorrencia_item");
                }
            }
        }
        private int _codi_contrato_recorrencia_item;

        /// <summary>
        /// This is a Nullable&lt;int&gt;, while the parent's key is a non-nullable int, so null
        /// means no value is stored. This class has no navigation property back to the parent.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_contrato_recorrencia {
            get {
                return _codi_contrato_recorrencia;
            }
            set {
                this.ReportPropertyChanging("codi_contrato_recorrencia");
                _codi_contrato_recorrencia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_contrato_recorrencia");
                this.ReportPropertyChanged("codi_contrato_recorrencia");
            }
        }
        private Nullable<int> _codi_contrato_recorrencia;

        /// <summary>
        /// codi_produto is a plain nullable scalar kept beside the ralritor_produto navigation;
        /// nothing in this class copies one into the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_produto {
            get {
                return _codi_produto;
            }
            set {
                this.ReportPropertyChanging("codi_produto");
                _codi_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_produto");
                this.ReportPropertyChanged("codi_produto");
            }
        }
        private Nullable<int> _codi_produto;

        /// <summary>
        /// This is non-nullable, so a new item holds 0 until the factory or a caller assigns it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_recorrencia {
            get {
                return _valo_recorrencia;
            }
            set {
                this.ReportPropertyChanging("valo_recorrencia");
                _valo_recorrencia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_recorrencia");
                this.ReportPropertyChanged("valo_recorrencia");
            }
        }
        private decimal _valo_recorrencia;

        /// <summary>
        /// data_inicio_recorrencia and data_final_recorrencia are independent nullable values.
        /// Nothing in this class compares them, so either can be null and they are stored in
        /// whatever order they are given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_inicio_recorrencia {
            get {
                return _data_inicio_recorrencia;
            }
            set {
                this.ReportPropertyChanging("data_inicio_recorrencia");
                _data_inicio_recorrencia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_inicio_recorrencia");
                this.ReportPropertyChanged("data_inicio_recorrencia");
            }
        }
        private Nullable<global::System.DateTime> _data_inicio_recorrencia;

        /// <summary>
        /// This setter has no range check, so a value such as 150 or -5 is stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal perc_comissao {
            get {
                return _perc_comissao;
            }
            set {
                this.ReportPropertyChanging("perc_comissao");
                _perc_comissao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_comissao");
                this.ReportPropertyChanged("perc_comissao");
            }
        }
        private decimal _perc_comissao;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_final_recorrencia {
            get {
                return _data_final_recorrencia;
            }
            set {
                this.ReportPropertyChanging("data_final_recorrencia");
                _data_final_recorrencia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_final_recorrencia");
                this.ReportPropertyChanged("data_final_recorrencia");
            }
        }
        private Nullable<global::System.DateTime> _data_final_recorrencia;

        /// <summary>
        /// Navigation property to ralritor_produto. It returns null when the reference is not loaded,
        /// and it is excluded from XML and SOAP output.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_contrato_recorrencia_itemsupra_produto", "ralritor_produto")]
        public ralritor_produto ralritor_produto {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Ralritor.ralritor_produto>("RalritorModelo.ralritor_contrato_recorrencia_itemsupra_produto", "ralritor_produto").Value;
            }
            // Assigning a product through Value sets the item's relationship in the context; null
            // clears it.
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Ralritor.ralritor_produto>("RalritorModelo.ralritor_contrato_recorrencia_itemsupra_produto", "ralritor_produto").Value = value;
            }
        }

        /// <summary>
        /// Browsable(false) keeps the raw EntityReference out of property grids. Callers use it for
        /// Load or IsLoaded, or to work with the reference without reading Value.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_produto> ralritor_produtoReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Ralritor.ralritor_produto>("RalritorModelo.ralritor_contrato_recorrencia_itemsupra_produto", "ralritor_produto");
            }
            set {
                // Null is ignored, so the existing reference stays. A non-null reference is
                // installed through InitializeRelatedReference, the path a deserializer takes when
                // restoring this DataMember.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Ralritor.ralritor_produto>("RalritorModelo.ralritor_contrato_recorrencia_itemsupra_produto", "ralritor_produto", value);
                }
            }
        }
    }
}
