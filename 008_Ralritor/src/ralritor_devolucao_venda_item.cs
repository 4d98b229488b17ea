/*
 * Maps one ralritor_devolucao_venda_item row of the RalritorModelo model onto an Entity Framework
 * EntityObject that carries quantity, unit and total values, unit and total costs, discount value
 * and percentage, and optional links. Values enter through the static factory or the property
 * setters and are kept in private backing fields, and each write is reported to the change tracker
 * so an attached ObjectContext can detect it. Four navigation properties reach the product, unit
 * of measure, grade combination and parent ralritor_devolucao_venda through the relationship
 * manager. Each one shares its relationship and role strings with a paired EntityReference
 * property.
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
    /// No Metadoc available
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_devolucao_venda_item")]
    public class ralritor_devolucao_venda_item : EntityObject {
        /// <summary>
        /// Create a new ralritor_devolucao_venda_item object.
        /// </summary>
        /// <param name="codi_devolucao_venda_item">Initial value of the codi_devolucao_venda_item property.</param>
        /// <param name="qtde_devolucao_produto">Initial value of the qtde_devolucao_produto property.</param>
        /// <param name="valo_unitario">Initial value of the valo_unitario property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        /// <param name="cust_unitario">Initial value of the cust_unitario property.</param>
        /// <param name="cust_total">Initial value of the cust_total property.</param>
        /// <param name="valo_desconto">Initial value of the valo_desconto property.</param>
        /// <param name="perc_desconto">Initial value of the perc_desconto property.</param>
        public static ralritor_devolucao_venda_item Createsupra_devolucao_venda_item(int codi_devolucao_venda_item, decimal qtde_devolucao_produto, decimal valo_unitario, decimal valo_total, decimal cust_unitario, decimal cust_total, decimal valo_desconto, decimal perc_desconto) {
            // Builds a detached instance and sets only the non-nullable columns, each through its
            // public setter. The nullable columns stay null and no navigation is related, so the
            // caller must fill those before saving if the model needs them.
            ralritor_devolucao_venda_item ralritor_devolucao_venda_item = new ralritor_devolucao_venda_item();
            // Going through the key setter rather than the field means the change is reported.
            // Before the object is attached there is no tracker entry, so the report has no effect
            // yet.
            ralritor_devolucao_venda_item.codi_devolucao_venda_item = codi_devolucao_venda_item;
            ralritor_devolucao_venda_item.qtde_devolucao_produto = qtde_devolucao_produto;
            ralritor_devolucao_venda_item.valo_unitario = valo_unitario;
            // valo_total is stored exactly as passed and is never derived from
            // qtde_devolucao_produto and valo_unitario. For example, quantity 2 at 10.00 needs the
            // caller to pass 20.00, because passing 0 here saves 0.
            ralritor_devolucao_venda_item.valo_total = valo_total;
            ralritor_devolucao_venda_item.cust_unitario = cust_unitario;
            ralritor_devolucao_venda_item.cust_total = cust_total;
            // The discount is kept both as valo_desconto and as perc_desconto, and nothing in this
            // class keeps the two consistent. A value of 5.00 on a 50.00 total stays beside
            // whatever percentage was passed.
            ralritor_devolucao_venda_item.valo_desconto = valo_desconto;
            ralritor_devolucao_venda_item.perc_desconto = perc_desconto;
            return ralritor_devolucao_venda_item;
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_devolucao_venda_item {
            get {
                return _codi_devolucao_venda_item;
            }
            set {
                // Only the key setter skips assignments that do not change the value. Writing the
                // same key again therefore raises no change report, so an attached entity does not
                // reach the context's rule against modifying key properties.
                if ((_codi_devolucao_venda_item != value)) {
                    // Changing must be reported before the field is written so the tracker can
                    // keep the original value. Changed comes after it, so listeners read the new
                    // value.
                    this.ReportPropertyChanging("codi_devolucao_venda_item");
                    _codi_devolucao_venda_item = StructuralObject.SetValidValue(value, "codi_devolucao_venda_item");
                    this.ReportPropertyChanged("codi_devolucao_venda_item");
                }
            }
        }
        /// <summary>
        /// Holds 0 until a key is set, which is the value a new instance built with the constructor
        /// instead of the factory carries.
        /// </summary>
        private int _codi_devolucao_venda_item;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> codi_devolucao_venda {
            get {
                return _codi_devolucao_venda;
            }
            // This foreign key and the ralritor_devolucao_venda navigation describe the same link;
            // after the object is attached, changing one is expected to be kept in step with the
            // other by the context.
            set {
                // Unlike the key setter, this setter reports a change on every assignment,
                // including one that writes the value already stored. An attached entity can
                // therefore be marked modified without any real difference.
                this.ReportPropertyChanging("codi_devolucao_venda");
                _codi_devolucao_venda = StructuralObject.SetValidValue(value, "codi_devolucao_venda");
                this.ReportPropertyChanged("codi_devolucao_venda");
            }
        }
        /// <summary>
        /// Stays null until assigned, because the factory does not take this column.
        /// </summary>
        private global::System.Nullable<int> _codi_devolucao_venda;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> codi_produto {
            get {
                return _codi_produto;
            }
            set {
                // null is a valid value here, since the column is declared IsNullable=true.
                this.ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                this.ReportPropertyChanged("codi_produto");
            }
        }
        private global::System.Nullable<int> _codi_produto;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<short> codi_combinacao_grade {
            get {
                return _codi_combinacao_grade;
            }
            set {
                this.ReportPropertyChanging("codi_combinacao_grade");
                _codi_combinacao_grade = StructuralObject.SetValidValue(value, "codi_combinacao_grade");
                this.ReportPropertyChanged("codi_combinacao_grade");
            }
        }
        private global::System.Nullable<short> _codi_combinacao_grade;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<short> codi_unidade_medida {
            get {
                return _codi_unidade_medida;
            }
            set {
                this.ReportPropertyChanging("codi_unidade_medida");
                _codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
                this.ReportPropertyChanged("codi_unidade_medida");
            }
        }
        private global::System.Nullable<short> _codi_unidade_medida;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal qtde_devolucao_produto {
            get {
                return _qtde_devolucao_produto;
            }
            set {
                // This column is non-nullable. An instance created with the constructor instead of
                // the factory therefore holds 0 here until it is set.
                this.ReportPropertyChanging("qtde_devolucao_produto");
                _qtde_devolucao_produto = StructuralObject.SetValidValue(value, "qtde_devolucao_produto");
                this.ReportPropertyChanged("qtde_devolucao_produto");
            }
        }
        /// <summary>
        /// Decimal backing fields default to 0 rather than null, because their properties are
        /// non-nullable.
        /// </summary>
        private decimal _qtde_devolucao_produto;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_unitario {
            get {
                return _valo_unitario;
            }
            set {
                this.ReportPropertyChanging("valo_unitario");
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                this.ReportPropertyChanged("valo_unitario");
            }
        }
        private decimal _valo_unitario;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_total {
            get {
                return _valo_total;
            }
            set {
                // The value passes through SetValidValue with the property name before it is
                // stored. That name must match the EDM property so the tracker can associate the
                // change with the right column.
                this.ReportPropertyChanging("valo_total");
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                this.ReportPropertyChanged("valo_total");
            }
        }
        private decimal _valo_total;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal cust_unitario {
            get {
                return _cust_unitario;
            }
            set {
                this.ReportPropertyChanging("cust_unitario");
                _cust_unitario = StructuralObject.SetValidValue(value, "cust_unitario");
                this.ReportPropertyChanged("cust_unitario");
            }
        }
        private decimal _cust_unitario;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal cust_total {
            get {
                return _cust_total;
            }
            set {
                this.ReportPropertyChanging("cust_total");
                _cust_total = StructuralObject.SetValidValue(value, "cust_total");
                this.ReportPropertyChanged("cust_total");
            }
        }
        private decimal _cust_total;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_desconto {
            get {
                return _valo_desconto;
            }
            set {
                this.ReportPropertyChanging("valo_desconto");
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                // Like the other scalar setters, this one reports the change unconditionally.
                this.ReportPropertyChanged("valo_desconto");
            }
        }
        private decimal _valo_desconto;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal perc_desconto {
            get {
                return _perc_desconto;
            }
            set {
                this.ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                this.ReportPropertyChanged("perc_desconto");
            }
        }
        private decimal _perc_desconto;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> comp_peca_metro {
            get {
                return _comp_peca_metro;
            }
            set {
                // An optional decimal; setting null clears it, and the factory never sets it.
                this.ReportPropertyChanging("comp_peca_metro");
                _comp_peca_metro = StructuralObject.SetValidValue(value, "comp_peca_metro");
                this.ReportPropertyChanged("comp_peca_metro");
            }
        }
        private global::System.Nullable<decimal> _comp_peca_metro;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_devolucao_venda_itemsupra_produto", "ralritor_produto")]
        public ralritor_produto ralritor_produto {
            get {
                // Reads the entity held at the ralritor_produto end of the relationship. The
                // result is null when no entity is related on that end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_devolucao_venda_itemsupra_produto", "ralritor_produto").Value;
            }
            // Assigning Value changes the relationship through the relationship manager, which
            // also updates the other end when both entities are tracked.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_devolucao_venda_itemsupra_produto", "ralritor_produto").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_produto> ralritor_produtoReference {
            // Exposes the EntityReference object itself, so callers can use members such as Load,
            // IsLoaded and EntityKey that the plain navigation property does not offer. The
            // relationship and role strings must stay identical to those in the navigation
            // property, or the two reach different ends.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_devolucao_venda_itemsupra_produto", "ralritor_produto");
            }
            set {
                // A null assignment is ignored and leaves the current reference in place. A
                // non-null reference is handed to InitializeRelatedReference, as happens when the
                // DataMember-marked property is filled during data-contract deserialization.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_produto>("RalritorModelo.ralritor_devolucao_venda_itemsupra_produto", "ralritor_produto", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_devolucao_venda_itemgeral_unidade_medida", "geral_unidade_medida")]
        public geral_unidade_medida geral_unidade_medida {
            get {
                // The getter follows the same pattern as ralritor_produto, using the
                // ralritor_devolucao_venda_itemgeral_unidade_medida relationship and its
                // geral_unidade_medida role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_devolucao_venda_itemgeral_unidade_medida", "geral_unidade_medida").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_devolucao_venda_itemgeral_unidade_medida", "geral_unidade_medida").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_unidade_medida> geral_unidade_medidaReference {
            get {
                // This accessor must use the same relationship and role strings as
                // geral_unidade_medida, so that both expose one EntityReference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_devolucao_venda_itemgeral_unidade_medida", "geral_unidade_medida");
            }
            set {
                // Null is skipped here as well, so this setter cannot clear the reference.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_devolucao_venda_itemgeral_unidade_medida", "geral_unidade_medida", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_devolucao_venda_itemsupra_combinacao_grade", "ralritor_combinacao_grade")]
        public ralritor_combinacao_grade ralritor_combinacao_grade {
            get {
                // XmlIgnore and SoapIgnore keep the related entity out of XML and SOAP output.
                // DataMember still includes it in data-contract serialization.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_devolucao_venda_itemsupra_combinacao_grade", "ralritor_combinacao_grade").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_devolucao_venda_itemsupra_combinacao_grade", "ralritor_combinacao_grade").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_combinacao_grade> ralritor_combinacao_gradeReference {
            get {
                // Shares the relationship strings used by ralritor_combinacao_grade, so both reach
                // the same reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_devolucao_venda_itemsupra_combinacao_grade", "ralritor_combinacao_grade");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_devolucao_venda_itemsupra_combinacao_grade", "ralritor_combinacao_grade", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_devolucao_vendasupra_devolucao_venda_item", "ralritor_devolucao_venda")]
        public ralritor_devolucao_venda ralritor_devolucao_venda {
            get {
                // This end points to the parent ralritor_devolucao_venda. With IsReference=true on
                // the class, a cycle such as an item, its parent and that parent's items
                // serializes without endless recursion.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_devolucao_venda>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_venda_item", "ralritor_devolucao_venda").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_devolucao_venda>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_venda_item", "ralritor_devolucao_venda").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_devolucao_venda> ralritor_devolucao_vendaReference {
            get {
                // Returns the EntityReference for the parent link, which gives access to EntityKey
                // and Load for that link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_devolucao_venda>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_venda_item", "ralritor_devolucao_venda");
            }
            set {
                // Only a non-null reference is initialized; a null is dropped silently.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_devolucao_venda>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_venda_item", "ralritor_devolucao_venda", value);
                }
            }
        }
    }
}
