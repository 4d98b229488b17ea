/*
 * Models the ralritor_saida_produto_item entity type of the RalritorModelo model as an Entity
 * Framework EntityObject. Each instance is one line that can hang under a ralritor_saida_produto:
 * an Int32 key, a required decimal quantity, unit value, total and two costs, nullable Int32 and
 * Int16 codes, and references to the parent, a geral_unidade_medida, a ralritor_produto and a
 * ralritor_combinacao_grade. Scalar setters follow the hook, notify, validate, notify, hook order
 * of the parent class, and only the key setter checks for an actual change. Each reference is
 * exposed twice, as the related entity and as its EntityReference, and both read the same
 * RelationshipManager entry.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_saida_produto_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_saida_produto_item : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_saida_produto_item object.
        /// </summary>
        /// <param name="codi_saida_item">Initial value of the codi_saida_item property.</param>
        /// <param name="qtde_produto">Initial value of the qtde_produto property.</param>
        /// <param name="valo_unitario">Initial value of the valo_unitario property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        /// <param name="cust_unitario">Initial value of the cust_unitario property.</param>
        /// <param name="cust_total">Initial value of the cust_total property.</param>
        public static ralritor_saida_produto_item Createsupra_saida_produto_item(global::System.Int32 codi_saida_item, global::System.Decimal qtde_produto, global::System.Decimal valo_unitario, global::System.Decimal valo_total, global::System.Decimal cust_unitario, global::System.Decimal cust_total)
        {
            // Takes the key and the five non-nullable decimals. codi_saida, codi_produto and the
            // other nullable codes stay null, and no related entity is linked, so the new line
            // belongs to no parent until one is assigned. For example,
            // Createsupra_saida_produto_item(1, 3m, 2.50m, 7.50m, 1.20m, 3.60m) stores those six
            // values exactly as given.
            ralritor_saida_produto_item ralritor_saida_produto_item = new ralritor_saida_produto_item();
            // The field already holds 0, so a key argument of 0 never enters the guarded setter
            // body and reports nothing.
            ralritor_saida_produto_item.codi_saida_item = codi_saida_item;
            ralritor_saida_produto_item.qtde_produto = qtde_produto;
            ralritor_saida_produto_item.valo_unitario = valo_unitario;
            ralritor_saida_produto_item.valo_total = valo_total;
            ralritor_saida_produto_item.cust_unitario = cust_unitario;
            ralritor_saida_produto_item.cust_total = cust_total;
            // Returned detached from any context. Attaching or adding it is up to the caller.
            return ralritor_saida_produto_item;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_saida_item
        {
            get
            {
                return _codi_saida_item;
            }
            set
            {
                // Re-assigning the key it already has is a no-op with no notifications. Any
                // different value is reported to the change tracker before it is stored.
                if (_codi_saida_item != value)
                {
                    // These hooks are named OncodisaidaitemChanging and OncodisaidaitemChanged,
                    // without the underscores the other hooks keep, so a partial body supplied
                    // elsewhere must use exactly these names.
                    OncodisaidaitemChanging(value);
                    ReportPropertyChanging("codi_saida_item");
                    _codi_saida_item = StructuralObject.SetValidValue(value, "codi_saida_item");
                    ReportPropertyChanged("codi_saida_item");
                    OncodisaidaitemChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key, 0 until assigned.
        /// </summary>
        private global::System.Int32 _codi_saida_item;
        partial void OncodisaidaitemChanging(global::System.Int32 value);
        partial void OncodisaidaitemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_saida
        {
            get
            {
                return _codi_saida;
            }
            set
            {
                // Nullable, so an item may carry no codi_saida at all. Null passes SetValidValue
                // and is stored.
                Oncodi_saidaChanging(value);
                ReportPropertyChanging("codi_saida");
                // This scalar and the ralritor_saida_produto reference describe the same link; which
                // one the model uses as the foreign key is not shown, so keep them consistent when
                // setting both.
                _codi_saida = StructuralObject.SetValidValue(value, "codi_saida");
                ReportPropertyChanged("codi_saida");
                Oncodi_saidaChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_saida;
        partial void Oncodi_saidaChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_saidaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                // Stored apart from the ralritor_produto reference below. Assigning one leaves the
                // other as it was.
                Oncodi_produtoChanging(value);
                ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
                Oncodi_produtoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_produto;
        partial void Oncodi_produtoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_produtoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_produto
        {
            get
            {
                return _qtde_produto;
            }
            set
            {
                // Decimal, so fractional quantities such as 0.5 are kept exactly. Zero and
                // negative quantities are not rejected here.
                Onqtde_produtoChanging(value);
                ReportPropertyChanging("qtde_produto");
                _qtde_produto = StructuralObject.SetValidValue(value, "qtde_produto");
                ReportPropertyChanged("qtde_produto");
                Onqtde_produtoChanged();
            }
        }
        private global::System.Decimal _qtde_produto;
        partial void Onqtde_produtoChanging(global::System.Decimal value);
        partial void Onqtde_produtoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                // Unit value stored as given. No setter in this class recomputes anything from it.
                Onvalo_unitarioChanging(value);
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
                Onvalo_unitarioChanged();
            }
        }
        private global::System.Decimal _valo_unitario;
        partial void Onvalo_unitarioChanging(global::System.Decimal value);
        partial void Onvalo_unitarioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                // Nothing here ties valo_total to qtde_produto times valo_unitario. With 3 and
                // 2.50, the figure 7.50 exists only if whoever sets it computes it, and any other
                // figure is stored unchanged.
                Onvalo_totalChanging(value);
                ReportPropertyChanging("valo_total");
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
                Onvalo_totalChanged();
            }
        }
        private global::System.Decimal _valo_total;
        partial void Onvalo_totalChanging(global::System.Decimal value);
        partial void Onvalo_totalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_unidade_medida_saida
        {
            get
            {
                return _codi_unidade_medida_saida;
            }
            set
            {
                // Int16, so only -32768 to 32767 fit. It is held separately from the
                // geral_unidade_medida reference.
                Oncodi_unidade_medida_saidaChanging(value);
                ReportPropertyChanging("codi_unidade_medida_saida");
                _codi_unidade_medida_saida = StructuralObject.SetValidValue(value, "codi_unidade_medida_saida");
                ReportPropertyChanged("codi_unidade_medida_saida");
                Oncodi_unidade_medida_saidaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_unidade_medida_saida;
        partial void Oncodi_unidade_medida_saidaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_unidade_medida_saidaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_combinacao_grade
        {
            get
            {
                return _codi_combinacao_grade;
            }
            set
            {
                // Nullable Int16 held separately from the ralritor_combinacao_grade reference.
                // Null means no value.
                Oncodi_combinacao_gradeChanging(value);
                ReportPropertyChanging("codi_combinacao_grade");
                _codi_combinacao_grade = StructuralObject.SetValidValue(value, "codi_combinacao_grade");
                ReportPropertyChanged("codi_combinacao_grade");
                Oncodi_combinacao_gradeChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_combinacao_grade;
        partial void Oncodi_combinacao_gradeChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_combinacao_gradeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal cust_unitario
        {
            get
            {
                return _cust_unitario;
            }
            set
            {
                // Unit cost, stored as given. It is independent of valo_unitario.
                Oncust_unitarioChanging(value);
                ReportPropertyChanging("cust_unitario");
                _cust_unitario = StructuralObject.SetValidValue(value, "cust_unitario");
                ReportPropertyChanged("cust_unitario");
                Oncust_unitarioChanged();
            }
        }
        private global::System.Decimal _cust_unitario;
        partial void Oncust_unitarioChanging(global::System.Decimal value);
        partial void Oncust_unitarioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal cust_total
        {
            get
            {
                return _cust_total;
            }
            set
            {
                // cust_total is likewise not derived: 1.20 per unit over 3 units gives 3.60 only
                // if the caller stores 3.60.
                Oncust_totalChanging(value);
                ReportPropertyChanging("cust_total");
                _cust_total = StructuralObject.SetValidValue(value, "cust_total");
                ReportPropertyChanged("cust_total");
                Oncust_totalChanged();
            }
        }
        private global::System.Decimal _cust_total;
        partial void Oncust_totalChanging(global::System.Decimal value);
        partial void Oncust_totalChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_saida_produtosupra_saida_produto_item", "ralritor_saida_produto")]
        public ralritor_saida_produto ralritor_saida_produto
        {
            get
            {
                // Reads the single-valued end of the association whose other end is the parent's
                // ralritor_saida_produto_item collection. An item found in a parent's collection
                // therefore returns that parent here.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_saida_produto>("RalritorModelo.ralritor_saida_produtosupra_saida_produto_item", "ralritor_saida_produto").Value;
            }
            // Assigning a parent links this item into that parent's collection as well. Assigning
            // null removes the link from both ends.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_saida_produto>("RalritorModelo.ralritor_saida_produtosupra_saida_produto_item", "ralritor_saida_produto").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_saida_produto> ralritor_saida_produtoReference
        {
            get
            {
                // Returns the EntityReference object itself, on which Load, IsLoaded and EntityKey
                // are available. Browsable(false) keeps it out of designer property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_saida_produto>("RalritorModelo.ralritor_saida_produtosupra_saida_produto_item", "ralritor_saida_produto");
            }
            set
            {
                // Null is ignored so the reference object cannot be cleared through this setter;
                // to drop the parent, set ralritor_saida_produto to null instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_saida_produto>("RalritorModelo.ralritor_saida_produtosupra_saida_produto_item", "ralritor_saida_produto", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_saida_produto_itemgeral_unidade_medida", "geral_unidade_medida")]
        public geral_unidade_medida geral_unidade_medida
        {
            get
            {
                // Looked up by relationship name and role name. These must match the
                // EdmRelationshipNavigationProperty attribute above and the model, or the lookup
                // fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_saida_produto_itemgeral_unidade_medida", "geral_unidade_medida").Value;
            }
            // Assigning null removes the link to the unit entity. Any other value replaces it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_saida_produto_itemgeral_unidade_medida", "geral_unidade_medida").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_unidade_medida> geral_unidade_medidaReference
        {
            get
            {
                // Same RelationshipManager entry as geral_unidade_medida, exposed as the
                // EntityReference rather than the entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_saida_produto_itemgeral_unidade_medida", "geral_unidade_medida");
            }
            set
            {
                // Null is skipped, so this setter never clears the reference object.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_saida_produto_itemgeral_unidade_medida", "geral_unidade_medida", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_saida_produto_itemsupra_produto", "ralritor_produto")]
        public ralritor_produto ralritor_produto
        {
            get
            {
                // The first argument is RalritorModelo joined by a dot to the relationship name in
                // the attribute above. Both parts must stay identical to the model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_saida_produto_itemsupra_produto", "ralritor_produto").Value;
            }
            // Assigning through Value replaces or, with null, removes the product link in the
            // RelationshipManager.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_saida_produto_itemsupra_produto", "ralritor_produto").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_produto> ralritor_produtoReference
        {
            get
            {
                // Returns the EntityReference for the product end, useful for loading it or
                // reading its key without touching Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_saida_produto_itemsupra_produto", "ralritor_produto");
            }
            set
            {
                // Only a non-null reference reaches InitializeRelatedReference. Null leaves things
                // as they are.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_produto>("RalritorModelo.ralritor_saida_produto_itemsupra_produto", "ralritor_produto", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_combinacao_gradesupra_saida_produto_item", "ralritor_combinacao_grade")]
        public ralritor_combinacao_grade ralritor_combinacao_grade
        {
            get
            {
                // The second argument is the target role. That role, not the order of names inside
                // the relationship string, picks which end of the association comes back.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_combinacao_gradesupra_saida_produto_item", "ralritor_combinacao_grade").Value;
            }
            // Setting a grade or null goes through Value, and the RelationshipManager updates the
            // association.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_combinacao_gradesupra_saida_produto_item", "ralritor_combinacao_grade").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_combinacao_grade> ralritor_combinacao_gradeReference
        {
            get
            {
                // Exposes the grade end as an EntityReference. It is hidden from designers but
                // still a DataMember.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_combinacao_gradesupra_saida_produto_item", "ralritor_combinacao_grade");
            }
            set
            {
                // Null is ignored, and the non-null case passes the object to
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_combinacao_gradesupra_saida_produto_item", "ralritor_combinacao_grade", value);
                }
            }
        }

        #endregion

    }
}
