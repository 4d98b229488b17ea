/*
 * Holds one ralritor_devolucao_troca_item row as an Entity Framework EntityObject. It carries an
 * int key, several nullable int and short codes, a nullable decimal, and a set of non-nullable
 * decimal quantity, value and percentage fields. The static factory creates an instance and sets
 * each non-nullable scalar through its property setter, so the nullable scalars start as null.
 * Every scalar setter runs the same order of steps so the object context can track edits: a
 * Changing partial hook, ReportPropertyChanging, the write through SetValidValue,
 * ReportPropertyChanged, then a Changed partial hook. Four navigation properties, each paired with
 * an EntityReference property, reach related entities through the RelationshipManager, using the
 * association and role names declared in their EdmRelationshipNavigationPropertyAttribute.
 */
namespace Ralritor {
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_devolucao_troca_item")]
    public partial class ralritor_devolucao_troca_item : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new ralritor_devolucao_troca_item object.
        /// </summary>
        /// <param name="codi_devolucao_troca_item">Initial value of the codi_devolucao_troca_item property.</param>
        /// <param name="qtde_trocada_produto">Initial value of the qtde_trocada_produto property.</param>
        /// <param name="valo_unitario">Initial value of the valo_unitario property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        /// <param name="cust_unitario">Initial value of the cust_unitario property.</param>
        /// <param name="valo_desconto">Initial value of the valo_desconto property.</param>
        /// <param name="perc_desconto">Initial value of the perc_desconto property.</param>
        /// <param name="perc_encargos_sobre_venda">Initial value of the perc_encargos_sobre_venda property.</param>
        public static ralritor_devolucao_troca_item Createsupra_devolucao_troca_item(int codi_devolucao_troca_item, decimal qtde_trocada_produto, decimal valo_unitario, decimal valo_total, decimal cust_unitario, decimal valo_desconto, decimal perc_desconto, decimal perc_encargos_sobre_venda) {
            // Uses the parameterless constructor, so codi_devolucao_venda, codi_produto,
            // codi_combinacao_grade, codi_unidade_medida and comp_peca_metro remain null and no
            // navigation reference is set; callers fill those afterwards if needed.
            ralritor_devolucao_troca_item ralritor_devolucao_troca_item = new ralritor_devolucao_troca_item();
            // Goes through the key setter, which acts only when the value differs from the field.
            // With codi_devolucao_troca_item = 0 the field already holds 0, so nothing is reported
            // and the hooks are skipped; with 15 the full notification sequence runs.
            ralritor_devolucao_troca_item.codi_devolucao_troca_item = codi_devolucao_troca_item;
            // The remaining assignments have no equality check in their setters, so each one runs
            // the full notification sequence, even on this not-yet-attached object.
            ralritor_devolucao_troca_item.qtde_trocada_produto = qtde_trocada_produto;
            ralritor_devolucao_troca_item.valo_unitario = valo_unitario;
            // valo_total is stored exactly as passed and is not computed from the other arguments.
            // For example, qtde_trocada_produto 2 and valo_unitario 10.00 with valo_total 0 leave
            // valo_total at 0.
            ralritor_devolucao_troca_item.valo_total = valo_total;
            ralritor_devolucao_troca_item.cust_unitario = cust_unitario;
            ralritor_devolucao_troca_item.valo_desconto = valo_desconto;
            // perc_desconto and valo_desconto are assigned independently, and nothing here keeps
            // one consistent with the other.
            ralritor_devolucao_troca_item.perc_desconto = perc_desconto;
            ralritor_devolucao_troca_item.perc_encargos_sobre_venda = perc_encargos_sobre_venda;
            // The returned object is detached and enters change tracking only after a caller adds
            // it to or attaches it to an object context.
            return ralritor_devolucao_troca_item;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// This is the only property marked EntityKeyProperty=true, so this int alone identifies
        /// the entity. DataMember includes it when the DataContract serializer writes the object.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int codi_devolucao_troca_item {
            get {
                return this._codi_devolucao_troca_item;
            }
            set {
                // Only the key setter compares with the stored value first. Assigning the current
                // key again therefore produces no Changing or Changed calls and reports nothing to
                // the tracker.
                if ((this._codi_devolucao_troca_item != value)) {
                    // The partial hook runs before any state changes. If no other part of the
                    // partial class implements it, the language removes the call.
                    this.Oncodi_devolucao_troca_itemChanging(value);
                    // ReportPropertyChanging comes before the write so a tracking context can take
                    // the value that is about to be replaced. Moving it after the assignment would
                    // let the new value be seen as the old one.
                    this.ReportPropertyChanging("codi_devolucao_troca_item");
                    // The value is stored through SetValidValue with the property name, which is
                    // the same pattern every scalar setter here follows.
                    this._codi_devolucao_troca_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_devolucao_troca_item");
                    // The change is reported only after the field holds the new value, so
                    // listeners reading the property see the updated key.
                    this.ReportPropertyChanged("codi_devolucao_troca_item");
                    this.Oncodi_devolucao_troca_itemChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key. It holds 0 on a new instance until the key is assigned.
        /// </summary>
        private int _codi_devolucao_troca_item;
        partial void Oncodi_devolucao_troca_itemChanging(int value);
        partial void Oncodi_devolucao_troca_itemChanged();
        
        /// <summary>
        /// Nullable int with IsNullable=true, so null is a legal stored value. An instance built by
        /// the factory keeps it null.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> codi_devolucao_venda {
            get {
                return this._codi_devolucao_venda;
            }
            set {
                // Unlike the key setter there is no equality test, so writing the same value
                // again, including null over null, still raises both reports and both hooks.
                this.Oncodi_devolucao_vendaChanging(value);
                this.ReportPropertyChanging("codi_devolucao_venda");
                this._codi_devolucao_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_devolucao_venda");
                this.ReportPropertyChanged("codi_devolucao_venda");
                this.Oncodi_devolucao_vendaChanged();
            }
        }
        private global::System.Nullable<int> _codi_devolucao_venda;
        partial void Oncodi_devolucao_vendaChanging(global::System.Nullable<int> value);
        partial void Oncodi_devolucao_vendaChanged();
        
        /// <summary>
        /// Nullable product code, kept as its own scalar next to the ralritor_produto navigation
        /// property below.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> codi_produto {
            get {
                return this._codi_produto;
            }
            set {
                this.Oncodi_produtoChanging(value);
                this.ReportPropertyChanging("codi_produto");
                // Uses the same write sequence as the other scalars. This setter does not itself
                // read or change the ralritor_produto navigation reference.
                this._codi_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_produto");
                this.ReportPropertyChanged("codi_produto");
                this.Oncodi_produtoChanged();
            }
        }
        private global::System.Nullable<int> _codi_produto;
        partial void Oncodi_produtoChanging(global::System.Nullable<int> value);
        partial void Oncodi_produtoChanged();
        
        /// <summary>
        /// Stored as Nullable&lt;short&gt;, so only values from -32768 to 32767 fit. A caller
        /// holding an int must convert it first, which throws or wraps outside that range depending
        /// on the checked context.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<short> codi_combinacao_grade {
            get {
                return this._codi_combinacao_grade;
            }
            set {
                this.Oncodi_combinacao_gradeChanging(value);
                this.ReportPropertyChanging("codi_combinacao_grade");
                this._codi_combinacao_grade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_combinacao_grade");
                this.ReportPropertyChanged("codi_combinacao_grade");
                this.Oncodi_combinacao_gradeChanged();
            }
        }
        private global::System.Nullable<short> _codi_combinacao_grade;
        partial void Oncodi_combinacao_gradeChanging(global::System.Nullable<short> value);
        partial void Oncodi_combinacao_gradeChanged();
        
        /// <summary>
        /// Also a Nullable&lt;short&gt; with the same -32768 to 32767 range. It sits beside the
        /// geral_unidade_medida navigation property further down, and this setter does not touch
        /// that property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<short> codi_unidade_medida {
            get {
                return this._codi_unidade_medida;
            }
            set {
                this.Oncodi_unidade_medidaChanging(value);
                this.ReportPropertyChanging("codi_unidade_medida");
                this._codi_unidade_medida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_unidade_medida");
                this.ReportPropertyChanged("codi_unidade_medida");
                this.Oncodi_unidade_medidaChanged();
            }
        }
        private global::System.Nullable<short> _codi_unidade_medida;
        partial void Oncodi_unidade_medidaChanging(global::System.Nullable<short> value);
        partial void Oncodi_unidade_medidaChanged();
        
        /// <summary>
        /// comp_peca_metro is the only nullable decimal. Unlike the decimals after it, it may be
        /// left null, and the factory leaves it that way.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<decimal> comp_peca_metro {
            get {
                return this._comp_peca_metro;
            }
            set {
                this.Oncomp_peca_metroChanging(value);
                this.ReportPropertyChanging("comp_peca_metro");
                this._comp_peca_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "comp_peca_metro");
                this.ReportPropertyChanged("comp_peca_metro");
                this.Oncomp_peca_metroChanged();
            }
        }
        private global::System.Nullable<decimal> _comp_peca_metro;
        partial void Oncomp_peca_metroChanging(global::System.Nullable<decimal> value);
        partial void Oncomp_peca_metroChanged();
        
        /// <summary>
        /// Plain decimal with IsNullable=false, so it always holds a number, 0 on a new instance
        /// until set. Decimal keeps fractional quantities such as 1.5 exact.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal qtde_trocada_produto {
            get {
                return this._qtde_trocada_produto;
            }
            set {
                // Like every non-key setter, this one always notifies, so assigning the same
                // quantity twice still reaches the hooks and the tracker both times.
                this.Onqtde_trocada_produtoChanging(value);
                this.ReportPropertyChanging("qtde_trocada_produto");
                this._qtde_trocada_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_trocada_produto");
                this.ReportPropertyChanged("qtde_trocada_produto");
                this.Onqtde_trocada_produtoChanged();
            }
        }
        private decimal _qtde_trocada_produto;
        partial void Onqtde_trocada_produtoChanging(decimal value);
        partial void Onqtde_trocada_produtoChanged();
        
        /// <summary>
        /// Non-nullable decimal. Nothing here ties it to qtde_trocada_produto or valo_total.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_unitario {
            get {
                return this._valo_unitario;
            }
            set {
                this.Onvalo_unitarioChanging(value);
                this.ReportPropertyChanging("valo_unitario");
                this._valo_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_unitario");
                this.ReportPropertyChanged("valo_unitario");
                this.Onvalo_unitarioChanged();
            }
        }
        private decimal _valo_unitario;
        partial void Onvalo_unitarioChanging(decimal value);
        partial void Onvalo_unitarioChanged();
        
        /// <summary>
        /// Held independently of valo_unitario and qtde_trocada_produto, so changing either of
        /// those leaves this value as it was.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_total {
            get {
                return this._valo_total;
            }
            set {
                this.Onvalo_totalChanging(value);
                this.ReportPropertyChanging("valo_total");
                this._valo_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total");
                this.ReportPropertyChanged("valo_total");
                this.Onvalo_totalChanged();
            }
        }
        private decimal _valo_total;
        partial void Onvalo_totalChanging(decimal value);
        partial void Onvalo_totalChanged();
        
        /// <summary>
        /// cust_unitario is kept beside valo_unitario, but no code in this class relates the two
        /// amounts.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal cust_unitario {
            get {
                return this._cust_unitario;
            }
            set {
                this.Oncust_unitarioChanging(value);
                this.ReportPropertyChanging("cust_unitario");
                this._cust_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "cust_unitario");
                this.ReportPropertyChanged("cust_unitario");
                this.Oncust_unitarioChanged();
            }
        }
        private decimal _cust_unitario;
        partial void Oncust_unitarioChanging(decimal value);
        partial void Oncust_unitarioChanged();
        
        /// <summary>
        /// Stored as given. A negative amount, or one larger than valo_total, is not rejected here.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_desconto {
            get {
                return this._valo_desconto;
            }
            set {
                this.Onvalo_descontoChanging(value);
                this.ReportPropertyChanging("valo_desconto");
                this._valo_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_desconto");
                this.ReportPropertyChanged("valo_desconto");
                this.Onvalo_descontoChanged();
            }
        }
        private decimal _valo_desconto;
        partial void Onvalo_descontoChanging(decimal value);
        partial void Onvalo_descontoChanged();
        
        /// <summary>
        /// Decimal keeps percentages exact. No range is enforced, so values such as -5 or 150 are
        /// stored unchanged.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal perc_desconto {
            get {
                return this._perc_desconto;
            }
            set {
                this.Onperc_descontoChanging(value);
                this.ReportPropertyChanging("perc_desconto");
                this._perc_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_desconto");
                this.ReportPropertyChanged("perc_desconto");
                this.Onperc_descontoChanged();
            }
        }
        private decimal _perc_desconto;
        partial void Onperc_descontoChanging(decimal value);
        partial void Onperc_descontoChanged();
        
        /// <summary>
        /// Another unbounded non-nullable decimal percentage. It starts at 0 unless the factory or
        /// a caller sets it.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal perc_encargos_sobre_venda {
            get {
                return this._perc_encargos_sobre_venda;
            }
            set {
                this.Onperc_encargos_sobre_vendaChanging(value);
                this.ReportPropertyChanging("perc_encargos_sobre_venda");
                this._perc_encargos_sobre_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_encargos_sobre_venda");
                this.ReportPropertyChanged("perc_encargos_sobre_venda");
                this.Onperc_encargos_sobre_vendaChanged();
            }
        }
        /// <summary>
        /// Backing field for the last scalar. Every field above is written only through its
        /// property setter, which keeps the tracker informed.
        /// </summary>
        private decimal _perc_encargos_sobre_venda;
        partial void Onperc_encargos_sobre_vendaChanging(decimal value);
        partial void Onperc_encargos_sobre_vendaChanged();
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// XmlIgnore and SoapIgnore keep XML and SOAP serialization from following this link, while
        /// DataMember lets the DataContract serializer include it. The class-level IsReference=true
        /// lets a back-reference be written once instead of repeating the object.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_devolucao_vendasupra_devolucao_troca_item", "ralritor_devolucao_venda")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ralritor_devolucao_venda ralritor_devolucao_venda {
            get {
                // The lookup uses the model namespace plus the association name from the attribute
                // above, and the role name. If either string differs from the model's, the
                // relationship cannot be found.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ralritor_devolucao_venda>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_troca_item", "ralritor_devolucao_venda").Value;
            }
            // Assigning Value, including null, changes the relationship itself, which makes this
            // the property to use to clear the link.
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ralritor_devolucao_venda>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_troca_item", "ralritor_devolucao_venda").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides the reference object from property grids. Use it for
        /// EntityReference members such as Load and IsLoaded rather than going through the
        /// entity-valued property.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ralritor_devolucao_venda> ralritor_devolucao_vendaReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ralritor_devolucao_venda>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_troca_item", "ralritor_devolucao_venda");
            }
            set {
                // A null assignment is silently ignored, so the current reference object stays in
                // place. To clear the relation, set the ralritor_devolucao_venda property to null
                // instead.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<ralritor_devolucao_venda>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_troca_item", "ralritor_devolucao_venda", value);
                }
            }
        }
        /// <summary>
        /// Same pattern as ralritor_devolucao_venda, applied to the geral_unidade_medida
        /// association and role.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "geral_unidade_medidasupra_devolucao_troca_item", "geral_unidade_medida")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public geral_unidade_medida geral_unidade_medida {
            get {
                // Returns the entity currently held by the reference, which is null when no
                // related geral_unidade_medida is present in it.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_devolucao_troca_item", "geral_unidade_medida").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_devolucao_troca_item", "geral_unidade_medida").Value = value;
            }
        }
        /// <summary>
        /// Companion EntityReference for geral_unidade_medida, hidden from property grids like the
        /// other reference properties.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<geral_unidade_medida> geral_unidade_medidaReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_devolucao_troca_item", "geral_unidade_medida");
            }
            set {
                // InitializeRelatedReference joins a reference built elsewhere, such as one
                // produced while deserializing this DataMember, to this entity. As with the other
                // reference setters, a null is skipped.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_devolucao_troca_item", "geral_unidade_medida", value);
                }
            }
        }
        /// <summary>
        /// Navigation to ralritor_produto, alongside the separate codi_produto scalar. Setting one
        /// of them here does not assign the other.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_produtosupra_devolucao_troca_item", "ralritor_produto")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ralritor_produto ralritor_produto {
            get {
                // Returns the related ralritor_produto from the reference, or null when the
                // reference holds none.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_devolucao_troca_item", "ralritor_produto").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_devolucao_troca_item", "ralritor_produto").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference for ralritor_produto so callers can load it or check whether
        /// it is loaded.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ralritor_produto> ralritor_produtoReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_devolucao_troca_item", "ralritor_produto");
            }
            set {
                // Only a non-null reference is passed on. Assigning null leaves whatever reference
                // object is already in place.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_devolucao_troca_item", "ralritor_produto", value);
                }
            }
        }
        /// <summary>
        /// Navigation to ralritor_combinacao_grade, next to the Nullable&lt;short&gt; scalar
        /// codi_combinacao_grade. It uses the same ignore attributes for XML and SOAP
        /// serialization.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_combinacao_gradesupra_devolucao_troca_item", "ralritor_combinacao_grade")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ralritor_combinacao_grade ralritor_combinacao_grade {
            get {
                // Reads Value from the reference for the
                // ralritor_combinacao_gradesupra_devolucao_troca_item association. The result is
                // null when the reference holds no entity.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_combinacao_gradesupra_devolucao_troca_item", "ralritor_combinacao_grade").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_combinacao_gradesupra_devolucao_troca_item", "ralritor_combinacao_grade").Value = value;
            }
        }
        /// <summary>
        /// Companion EntityReference for ralritor_combinacao_grade. Its DataMember lets the
        /// reference object itself travel with the entity in DataContract serialization.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ralritor_combinacao_grade> ralritor_combinacao_gradeReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_combinacao_gradesupra_devolucao_troca_item", "ralritor_combinacao_grade");
            }
            set {
                // Mirrors the other reference setters: null is ignored, and a non-null value is
                // joined through InitializeRelatedReference using the same association and role
                // strings as the getter.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_combinacao_gradesupra_devolucao_troca_item", "ralritor_combinacao_grade", value);
                }
            }
        }
        #endregion
    }
}
