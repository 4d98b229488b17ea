/*
 * Stores one ralritor_cubicagem_produto row: a key, a nullable codi_produto, three nullable
 * decimal dimensions and a nullable tota_peca_metro_cubico. Every setter passes its value through
 * StructuralObject.SetValidValue between the change-tracking reports, and only the key setter
 * skips them when the value is unchanged. The ralritor_produto navigation and its EntityReference
 * both look up the same relationship from the RelationshipManager, under the name
 * ralritor_produtosupra_cubicagem_produto.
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
    /// Entity mapped to ralritor_cubicagem_produto, holding a product's piece length, width and height
    /// and a total volume.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_cubicagem_produto")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_cubicagem_produto : EntityObject {
        /// <summary>
        /// Create a new ralritor_cubicagem_produto object.
        /// </summary>
        /// <param name="codi_cubicagem_produto">Initial value of the codi_cubicagem_produto property.</param>
        public static ralritor_cubicagem_produto Createsupra_cubicagem_produto(int codi_cubicagem_produto) {
            // Only the key is required, so codi_produto and every measurement start as null. For
            // example, Createsupra_cubicagem_produto(3) yields key 3 and nothing else set.
            ralritor_cubicagem_produto ralritor_cubicagem_produto = new ralritor_cubicagem_produto();
            ralritor_cubicagem_produto.codi_cubicagem_produto = codi_cubicagem_produto;
            return ralritor_cubicagem_produto;
        }
        /// <summary>
        /// EntityKeyProperty=true makes this int the identity the context uses for the entity.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_cubicagem_produto {
            get {
                return _codi_cubicagem_produto;
            }
            set {
                // Assigning the current key raises no reports. A new object holds 0, so passing 0
                // to the factory never runs this body.
                if ((_codi_cubicagem_produto != value)) {
                    this.ReportPropertyChanging("codi_cubicagem_produto");
                    _codi_cubicagem_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cubicagem_produto");
                    this.ReportPropertyChanged("codi_cubicagem_produto");
                }
            }
        }
        private int _codi_cubicagem_produto;

        /// <summary>
        /// codi_produto and the ralritor_produto navigation are separate members, and no code here
        /// keeps one in step with the other.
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
        /// The three dimensions are independent nullable decimals with no sign or range check, so
        /// 0, negative values and null are all stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> comp_peca_metro {
            get {
                return _comp_peca_metro;
            }
            set {
                this.ReportPropertyChanging("comp_peca_metro");
                _comp_peca_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "comp_peca_metro");
                this.ReportPropertyChanged("comp_peca_metro");
            }
        }
        private Nullable<decimal> _comp_peca_metro;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> larg_peca_metro {
            get {
                return _larg_peca_metro;
            }
            set {
                this.ReportPropertyChanging("larg_peca_metro");
                _larg_peca_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "larg_peca_metro");
                this.ReportPropertyChanged("larg_peca_metro");
            }
        }
        private Nullable<decimal> _larg_peca_metro;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> altu_peca_metro {
            get {
                return _altu_peca_metro;
            }
            set {
                this.ReportPropertyChanging("altu_peca_metro");
                _altu_peca_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "altu_peca_metro");
                this.ReportPropertyChanged("altu_peca_metro");
            }
        }
        private Nullable<decimal> _altu_peca_metro;

        /// <summary>
        /// tota_peca_metro_cubico is never computed here. Changing comp_peca_metro from 2.0 to 3.0
        /// leaves it at whatever value was last assigned, so keeping it consistent with the
        /// dimensions is up to the caller.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> tota_peca_metro_cubico {
            get {
                return _tota_peca_metro_cubico;
            }
            set {
                // There is no equality check, so re-assigning the same total still raises both
                // reports.
                this.ReportPropertyChanging("tota_peca_metro_cubico");
                _tota_peca_metro_cubico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "tota_peca_metro_cubico");
                this.ReportPropertyChanged("tota_peca_metro_cubico");
            }
        }
        private Nullable<decimal> _tota_peca_metro_cubico;

        /// <summary>
        /// Navigation property to the owning product through ralritor_produtosupra_cubicagem_produto.
        /// It is null until loaded.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_produtosupra_cubicagem_produto", "ralritor_produto")]
        public ralritor_produto ralritor_produto {
            // Each read fetches the reference from the RelationshipManager again and returns its
            // Value, which is null when no product is attached.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Ralritor.ralritor_produto>("RalritorModelo.ralritor_produtosupra_cubicagem_produto", "ralritor_produto").Value;
            }
            // Assigning a product sets the relationship in the context, and assigning null removes
            // it.
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Ralritor.ralritor_produto>("RalritorModelo.ralritor_produtosupra_cubicagem_produto", "ralritor_produto").Value = value;
            }
        }

        /// <summary>
        /// Browsable(false) hides the raw EntityReference from property grids; it gives callers
        /// Load and IsLoaded for the navigation above.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_produto> ralritor_produtoReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Ralritor.ralritor_produto>("RalritorModelo.ralritor_produtosupra_cubicagem_produto", "ralritor_produto");
            }
            set {
                // Null is skipped, so the current reference is kept. A non-null one goes through
                // InitializeRelatedReference, which a deserializer uses when it restores this
                // DataMember.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Ralritor.ralritor_produto>("RalritorModelo.ralritor_produtosupra_cubicagem_produto", "ralritor_produto", value);
                }
            }
        }
    }
}
