/*
 * Defines the Entity Framework entity ralritor_orcamento_item. A factory builds an instance from
 * its key, and scalar properties hold the key, nullable codes, nullable decimal amounts, a flag
 * and a text field. Navigation properties reach ralritor_orcamento, geral_unidade_medida and
 * ralritor_produto through the entity's RelationshipManager. Each scalar setter runs the same five
 * steps in order: a partial Changing hook, ReportPropertyChanging, StructuralObject.SetValidValue,
 * ReportPropertyChanged, then a partial Changed hook, so the object context and property-change
 * listeners see every write. Data contract serialization carries scalars and references with
 * object identity kept, while XML and SOAP serialization skip the navigation properties.
 */
namespace Ralritor
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_orcamento_item")]
    public partial class ralritor_orcamento_item : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_orcamento_item object.
        /// </summary>
        /// <param name="codi_orcamento_item">Initial value of the codi_orcamento_item property.</param>
        public static ralritor_orcamento_item Createsupra_orcamento_item(global::System.Int32 codi_orcamento_item)
        {
            // Only the key is assigned; every other scalar stays null and no relationship is set.
            // Because a new instance's key field already holds 0, Createsupra_orcamento_item(0)
            // skips the key setter's body and raises no notification, while
            // Createsupra_orcamento_item(7) runs the full five-step sequence once.
            ralritor_orcamento_item ralritor_orcamento_item = new ralritor_orcamento_item();
            ralritor_orcamento_item.codi_orcamento_item = codi_orcamento_item;
            return ralritor_orcamento_item;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// Entity key: a non-nullable Int32 marked EntityKeyProperty=true. Entity Framework throws
        /// when the key of an entity it tracks in a state other than Added is reported as changing.
        /// That is why this setter, unlike the others, compares before doing anything.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 codi_orcamento_item
        {
            get
            {
                return _codi_orcamento_item;
            }
            set
            {
                // Equality guard. With _codi_orcamento_item at 12, assigning 12 returns at once
                // with no hook or notification; assigning 13 runs all five steps.
                if (_codi_orcamento_item != value)
                {
                    Oncodi_orcamento_itemChanging(value);
                    // Must come before the field write so the change tracker can capture the old
                    // value before it is replaced.
                    ReportPropertyChanging("codi_orcamento_item");
                    // For a plain Int32, SetValidValue returns the value it is given; no range
                    // check is applied.
                    _codi_orcamento_item = StructuralObject.SetValidValue(value, "codi_orcamento_item");
                    // Runs only after the field holds the new value, so listeners and the tracker
                    // read the updated state.
                    ReportPropertyChanged("codi_orcamento_item");
                    Oncodi_orcamento_itemChanged();
                }
            }
        }
        /// <summary>
        /// Backing field read by the getter. Writing it directly bypasses the hooks, change
        /// reporting and change tracking.
        /// </summary>
        private global::System.Int32 _codi_orcamento_item;
        /// <summary>
        /// This partial method is declared without a body here. When no body is supplied anywhere,
        /// C# drops the declaration and every call to it, so the setter behaves as if the call were
        /// absent.
        /// </summary>
        partial void Oncodi_orcamento_itemChanging(global::System.Int32 value);
        partial void Oncodi_orcamento_itemChanged();

        /// <summary>
        /// Foreign key to the owning quotation; null leaves the item unattached, and it should
        /// agree with the ralritor_orcamento navigation property when both are set.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> codi_orcamento
        {
            get
            {
                return _codi_orcamento;
            }
            set
            {
                // There is no equality guard on this or any later scalar setter. Assigning the
                // value already held, including null over null, still runs every step and reports
                // a change.
                Oncodi_orcamentoChanging(value);
                ReportPropertyChanging("codi_orcamento");
                // The Nullable<Int32> overload accepts null, matching IsNullable=true on the
                // attribute.
                _codi_orcamento = StructuralObject.SetValidValue(value, "codi_orcamento");
                ReportPropertyChanged("codi_orcamento");
                Oncodi_orcamentoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_orcamento;
        partial void Oncodi_orcamentoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_orcamentoChanged();

        /// <summary>
        /// Nullable Int16, so a non-null value lies between -32768 and 32767. An int must be cast
        /// before assignment, and an unchecked cast of 40000 wraps to a negative number.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> codi_unidade_medida
        {
            get
            {
                return _codi_unidade_medida;
            }
            set
            {
                Oncodi_unidade_medidaChanging(value);
                ReportPropertyChanging("codi_unidade_medida");
                _codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
                ReportPropertyChanged("codi_unidade_medida");
                Oncodi_unidade_medidaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_unidade_medida;
        partial void Oncodi_unidade_medidaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_unidade_medidaChanged();

        /// <summary>
        /// Catalog product key; null means no product is linked, and it should match the
        /// ralritor_produto navigation property.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                Oncodi_produtoChanging(value);
                ReportPropertyChanging("codi_produto");
                // Setting null stores null and still reports a change; only the field is written
                // by this setter.
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
                Oncodi_produtoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_produto;
        partial void Oncodi_produtoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_produtoChanged();

        /// <summary>
        /// Nullable decimal: null is distinct from 0 and passes through the setter unchanged.
        /// Arithmetic with it yields null unless the caller uses GetValueOrDefault() or a null
        /// check.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> qtde_produto
        {
            get
            {
                return _qtde_produto;
            }
            set
            {
                Onqtde_produtoChanging(value);
                ReportPropertyChanging("qtde_produto");
                _qtde_produto = StructuralObject.SetValidValue(value, "qtde_produto");
                ReportPropertyChanged("qtde_produto");
                Onqtde_produtoChanged();
            }
        }
        private Nullable<global::System.Decimal> _qtde_produto;
        partial void Onqtde_produtoChanging(Nullable<global::System.Decimal> value);
        partial void Onqtde_produtoChanged();

        /// <summary>
        /// Stored as given with no sign or range check. None of the setters here recompute
        /// valo_total when qtde_produto or valo_unitario changes.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                Onvalo_unitarioChanging(value);
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
                Onvalo_unitarioChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_unitario;
        partial void Onvalo_unitarioChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_unitarioChanged();

        /// <summary>
        /// Independent of the other amounts. For example, setting qtde_produto to 3 and
        /// valo_unitario to 10 leaves valo_total at whatever was last assigned, which is null on a
        /// new instance.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                Onvalo_totalChanging(value);
                ReportPropertyChanging("valo_total");
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
                Onvalo_totalChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_total;
        partial void Onvalo_totalChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_totalChanged();

        /// <summary>
        /// Kept beside perc_desconto with no link between them here. Setting valo_desconto leaves
        /// perc_desconto unchanged, and the reverse also holds.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                Onvalo_descontoChanging(value);
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
                Onvalo_descontoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_desconto;
        partial void Onvalo_descontoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_descontoChanged();

        /// <summary>
        /// No range check: 150 or -5 is stored as given.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> perc_desconto
        {
            get
            {
                return _perc_desconto;
            }
            set
            {
                Onperc_descontoChanging(value);
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
                Onperc_descontoChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto;
        partial void Onperc_descontoChanging(Nullable<global::System.Decimal> value);
        partial void Onperc_descontoChanged();

        /// <summary>
        /// Nullable Int16 like codi_unidade_medida, with the same -32768 to 32767 limit on non-null
        /// values.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> codi_combinacao_grade
        {
            get
            {
                return _codi_combinacao_grade;
            }
            set
            {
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
        /// Nullable decimal stored exactly as assigned; the setter does no rounding or scaling.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> comp_peca_metro
        {
            get
            {
                return _comp_peca_metro;
            }
            set
            {
                Oncomp_peca_metroChanging(value);
                ReportPropertyChanging("comp_peca_metro");
                _comp_peca_metro = StructuralObject.SetValidValue(value, "comp_peca_metro");
                ReportPropertyChanged("comp_peca_metro");
                Oncomp_peca_metroChanged();
            }
        }
        private Nullable<global::System.Decimal> _comp_peca_metro;
        partial void Oncomp_peca_metroChanging(Nullable<global::System.Decimal> value);
        partial void Oncomp_peca_metroChanged();

        /// <summary>
        /// Nullable Boolean has three states. A test written as stat_preco_manual == true treats
        /// null the same as false, while .Value throws on null.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Boolean> stat_preco_manual
        {
            get
            {
                return _stat_preco_manual;
            }
            set
            {
                Onstat_preco_manualChanging(value);
                ReportPropertyChanging("stat_preco_manual");
                _stat_preco_manual = StructuralObject.SetValidValue(value, "stat_preco_manual");
                ReportPropertyChanged("stat_preco_manual");
                Onstat_preco_manualChanged();
            }
        }
        private Nullable<global::System.Boolean> _stat_preco_manual;
        partial void Onstat_preco_manualChanging(Nullable<global::System.Boolean> value);
        partial void Onstat_preco_manualChanged();

        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String info_adicionais
        {
            get
            {
                return _info_adicionais;
            }
            set
            {
                Oninfo_adicionaisChanging(value);
                ReportPropertyChanging("info_adicionais");
                // The true argument lets null through. With false, SetValidValue would throw a
                // ConstraintException for a null string. An empty string is stored as is.
                _info_adicionais = StructuralObject.SetValidValue(value, true, "info_adicionais");
                ReportPropertyChanged("info_adicionais");
                Oninfo_adicionaisChanged();
            }
        }
        private global::System.String _info_adicionais;
        partial void Oninfo_adicionaisChanging(global::System.String value);
        partial void Oninfo_adicionaisChanged();

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// Reads and writes the related ralritor_orcamento through the RelationshipManager, looked
        /// up by qualified relationship name and target role. Those strings must match the
        /// attribute's names with the RalritorModelo prefix, or the lookup fails at run time.
        /// IsReference=true on the class lets data contract serialization handle the item and its
        /// parent referring to each other.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_orcamentosupra_orcamento_item", "ralritor_orcamento")]
        public ralritor_orcamento ralritor_orcamento
        {
            get
            {
                // Each access looks the EntityReference up again by name, and Value gives the
                // related entity or null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_orcamento>("RalritorModelo.ralritor_orcamentosupra_orcamento_item", "ralritor_orcamento").Value;
            }
            // Assigning null removes the relationship; assigning an entity replaces any previous
            // one.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_orcamento>("RalritorModelo.ralritor_orcamentosupra_orcamento_item", "ralritor_orcamento").Value = value;
            }
        }

        /// <summary>
        /// Same pattern for geral_unidade_medida. Here the relationship name puts this entity's
        /// name first, unlike the other two, so copied strings must keep that order.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_orcamento_itemgeral_unidade_medida", "geral_unidade_medida")]
        public geral_unidade_medida geral_unidade_medida
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_orcamento_itemgeral_unidade_medida", "geral_unidade_medida").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_orcamento_itemgeral_unidade_medida", "geral_unidade_medida").Value = value;
            }
        }

        /// <summary>
        /// Same pattern for ralritor_produto, under relationship name
        /// ralritor_produtosupra_orcamento_item.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_produtosupra_orcamento_item", "ralritor_produto")]
        public ralritor_produto ralritor_produto
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_orcamento_item", "ralritor_produto").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_orcamento_item", "ralritor_produto").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_orcamento> ralritor_orcamentoReference
        {
            get
            {
                // Returns the EntityReference itself, so callers can read or set its EntityKey or
                // call Load() instead of going through the navigation property's Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_orcamento>("RalritorModelo.ralritor_orcamentosupra_orcamento_item", "ralritor_orcamento");
            }
            set
            {
                // InitializeRelatedReference attaches a reference built elsewhere, such as one
                // produced by data contract deserialization, to this entity's relationship. A null
                // argument is skipped, so assigning null leaves the current reference in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_orcamento>("RalritorModelo.ralritor_orcamentosupra_orcamento_item", "ralritor_orcamento", value);
                }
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
                // Same relationship name and role as the geral_unidade_medida navigation property,
                // which reads .Value from this same reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_orcamento_itemgeral_unidade_medida", "geral_unidade_medida");
            }
            set
            {
                // Null is ignored here too. Clearing the link goes through the navigation property
                // instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_orcamento_itemgeral_unidade_medida", "geral_unidade_medida", value);
                }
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
                // Shares its relationship with the ralritor_produto navigation property; changing
                // either is seen through the other.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_orcamento_item", "ralritor_produto");
            }
            set
            {
                // Only a non-null reference is attached; null leaves the existing one untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_orcamento_item", "ralritor_produto", value);
                }
            }
        }

        #endregion

    }
}
