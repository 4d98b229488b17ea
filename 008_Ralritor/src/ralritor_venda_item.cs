/*
 * Maps one sale-item record for the Entity Framework ObjectContext model named RalritorModelo:
 * scalar columns, links to a product, a unit of measure, a sale, a supply reading and a grid
 * combination, and collections of plates, expenses and return items. Each scalar setter brackets
 * its write with ReportPropertyChanging and ReportPropertyChanged, so the context's change tracker
 * sees every assignment. Every navigation member resolves through the entity's RelationshipManager
 * by association name and role, so related objects are held by the framework, not by fields of
 * this class. NovaDevolucao builds a return record from this item's current quantity, value and
 * product.
 */
namespace Ralritor
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// The NamespaceName and Name here must match the conceptual model exactly, or the context
    /// cannot map rows to this class. IsReference=true makes the DataContract serializer keep
    /// object identity, which the item-to-sale-to-item cycles reached through the navigation
    /// members need.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_venda_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_venda_item : EntityObject
    {
        /// <summary>
        /// Create a new ralritor_venda_item object.
        /// </summary>
        /// <param name="codi_venda_item">Initial value of the codi_venda_item property.</param>
        /// <param name="codi_leitura_abastecimento">Initial value of the codi_leitura_abastecimento property.</param>
        /// <param name="perc_encargos_sobre_venda">Initial value of the perc_encargos_sobre_venda property.</param>
        public static ralritor_venda_item Createsupra_venda_item(int codi_venda_item, int codi_leitura_abastecimento, decimal perc_encargos_sobre_venda)
        {
            // Only the three scalars declared IsNullable=false get values here. Every other scalar
            // starts as null, and no related entity is attached. The object is not added to any
            // context; the caller must do that before saving.
            ralritor_venda_item ralritor_venda_item = new ralritor_venda_item();
            ralritor_venda_item.codi_venda_item = codi_venda_item;
            ralritor_venda_item.codi_leitura_abastecimento = codi_leitura_abastecimento;
            ralritor_venda_item.perc_encargos_sobre_venda = perc_encargos_sobre_venda;
            return ralritor_venda_item;
        }
        #region Primitive Properties
        
        /// <summary>
        /// EntityKeyProperty=true makes this the identity the context uses to track the item. Two
        /// items with the same value cannot both be attached to one context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_venda_item
        {
            get
            {
                return _codi_venda_item;
            }
            set
            {
                // An equal value is skipped, so assigning the current key raises no change
                // notification and the key is not marked as modified.
                if (_codi_venda_item != value)
                {
                    this.ReportPropertyChanging("codi_venda_item");
                    // For value types, SetValidValue returns the value as given. Range and sign
                    // are not checked here.
                    _codi_venda_item = StructuralObject.SetValidValue(value, "codi_venda_item");
                    this.ReportPropertyChanged("codi_venda_item");
                }
            }
        }
        private int _codi_venda_item;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_venda
        {
            get
            {
                return _codi_venda;
            }
            set
            {
                // Unlike the key setter above, this setter and every other scalar setter below
                // report a change on each assignment, even when the new value equals the old one.
                this.ReportPropertyChanging("codi_venda");
                // This scalar foreign key and the ralritor_venda navigation property may describe
                // the same link. Setting one does not, in the shown code, update the other.
                _codi_venda = StructuralObject.SetValidValue(value, "codi_venda");
                this.ReportPropertyChanged("codi_venda");
            }
        }
        private Nullable<int> _codi_venda;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                // The same product can also be reached through the ralritor_produto navigation
                // property. NovaDevolucao copies both the id and the loaded object, so the return
                // it builds reflects whatever each one holds at that moment.
                this.ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                this.ReportPropertyChanged("codi_produto");
            }
        }
        private Nullable<int> _codi_produto;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> qtde_produto
        {
            get
            {
                return _qtde_produto;
            }
            set
            {
                // A null here reaches a return created by NovaDevolucao as a quantity of 0.
                this.ReportPropertyChanging("qtde_produto");
                _qtde_produto = StructuralObject.SetValidValue(value, "qtde_produto");
                this.ReportPropertyChanged("qtde_produto");
            }
        }
        private Nullable<decimal> _qtde_produto;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                // The class stores this unit price as given and never derives it from valo_total
                // or qtde_produto, or the reverse.
                this.ReportPropertyChanging("valo_unitario");
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                this.ReportPropertyChanged("valo_unitario");
            }
        }
        private Nullable<decimal> _valo_unitario;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                // No total is computed here. For example, quantity 3 at 2.50 gives 7.50 only if
                // the caller sets it that way. NovaDevolucao copies this value into a return and
                // turns null into 0.
                this.ReportPropertyChanging("valo_total");
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                this.ReportPropertyChanged("valo_total");
            }
        }
        private Nullable<decimal> _valo_total;

    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_complementar_credito
        {
            get
            {
                return _valo_complementar_credito;
            }
            set
            {
                // Stored as given, with no sign check and no link to valo_total or valo_desconto.
                this.ReportPropertyChanging("valo_complementar_credito");
                _valo_complementar_credito = StructuralObject.SetValidValue(value, "valo_complementar_credito");
                this.ReportPropertyChanged("valo_complementar_credito");
            }
        }
        private Nullable<decimal> _valo_complementar_credito;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                // The amount and the percentage below are kept separately. For example, 10 percent
                // of 50.00 matches an amount of 5.00 only if the caller sets both.
                this.ReportPropertyChanging("valo_desconto");
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                this.ReportPropertyChanged("valo_desconto");
            }
        }
        private Nullable<decimal> _valo_desconto;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> perc_desconto
        {
            get
            {
                return _perc_desconto;
            }
            set
            {
                // Nothing here ties this percentage to valo_desconto or valo_total.
                this.ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                this.ReportPropertyChanged("perc_desconto");
            }
        }
        private Nullable<decimal> _perc_desconto;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_unidade_medida
        {
            get
            {
                return _codi_unidade_medida;
            }
            set
            {
                // This is a short id for the same link the geral_unidade_medida navigation
                // property exposes. Setting one does not change the other in this class.
                this.ReportPropertyChanging("codi_unidade_medida");
                _codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
                this.ReportPropertyChanged("codi_unidade_medida");
            }
        }
        private Nullable<short> _codi_unidade_medida;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_combinacao_grade
        {
            get
            {
                return _codi_combinacao_grade;
            }
            set
            {
                this.ReportPropertyChanging("codi_combinacao_grade");
                // This is a short, while the related ralritor_combinacao_grade is reached only
                // through the navigation property below. Keep the type in step with that entity's
                // key.
                _codi_combinacao_grade = StructuralObject.SetValidValue(value, "codi_combinacao_grade");
                this.ReportPropertyChanged("codi_combinacao_grade");
            }
        }
        private Nullable<short> _codi_combinacao_grade;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> cust_unitario
        {
            get
            {
                return _cust_unitario;
            }
            set
            {
                // The cost is stored apart from valo_unitario, and the class never compares or
                // derives the two.
                this.ReportPropertyChanging("cust_unitario");
                _cust_unitario = StructuralObject.SetValidValue(value, "cust_unitario");
                this.ReportPropertyChanged("cust_unitario");
            }
        }
        private Nullable<decimal> _cust_unitario;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> comp_peca_metro
        {
            get
            {
                return _comp_peca_metro;
            }
            set
            {
                // A nullable decimal stored as given. No unit conversion happens in this class.
                this.ReportPropertyChanging("comp_peca_metro");
                _comp_peca_metro = StructuralObject.SetValidValue(value, "comp_peca_metro");
                this.ReportPropertyChanged("comp_peca_metro");
            }
        }
        private Nullable<decimal> _comp_peca_metro;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string orig_lancamento
        {
            get
            {
                return _orig_lancamento;
            }
            set
            {
                this.ReportPropertyChanging("orig_lancamento");
                // The true argument lets SetValidValue accept null, matching IsNullable=true. No
                // length limit is enforced here, so an overlong string fails only when the store
                // rejects it.
                _orig_lancamento = StructuralObject.SetValidValue(value, true, "orig_lancamento");
                this.ReportPropertyChanged("orig_lancamento");
            }
        }
        private string _orig_lancamento;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_leitura_abastecimento
        {
            get
            {
                return _codi_leitura_abastecimento;
            }
            set
            {
                // This is non-nullable, so an item built with new instead of the factory holds 0
                // until it is set. That 0 is saved as a real reference value.
                this.ReportPropertyChanging("codi_leitura_abastecimento");
                _codi_leitura_abastecimento = StructuralObject.SetValidValue(value, "codi_leitura_abastecimento");
                this.ReportPropertyChanged("codi_leitura_abastecimento");
            }
        }
        private int _codi_leitura_abastecimento;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_orcamento_item
        {
            get
            {
                return _codi_orcamento_item;
            }
            set
            {
                // A nullable id with no navigation property in this class, so nothing here checks
                // that the referenced row exists.
                this.ReportPropertyChanging("codi_orcamento_item");
                _codi_orcamento_item = StructuralObject.SetValidValue(value, "codi_orcamento_item");
                this.ReportPropertyChanged("codi_orcamento_item");
            }
        }
        private Nullable<int> _codi_orcamento_item;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> stat_preco_manual
        {
            get
            {
                return _stat_preco_manual;
            }
            set
            {
                // A nullable bool has three states: true, false and null. Readers must decide how
                // to treat null.
                this.ReportPropertyChanging("stat_preco_manual");
                _stat_preco_manual = StructuralObject.SetValidValue(value, "stat_preco_manual");
                this.ReportPropertyChanged("stat_preco_manual");
            }
        }
        private Nullable<bool> _stat_preco_manual;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_abastecimento
        {
            get
            {
                return _data_abastecimento;
            }
            set
            {
                this.ReportPropertyChanging("data_abastecimento");
                // The DateTime is stored as given, and its Kind is neither checked nor converted.
                _data_abastecimento = StructuralObject.SetValidValue(value, "data_abastecimento");
                this.ReportPropertyChanged("data_abastecimento");
            }
        }
        private Nullable<global::System.DateTime> _data_abastecimento;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<sbyte> nume_bico_abastecimento
        {
            get
            {
                return _nume_bico_abastecimento;
            }
            set
            {
                this.ReportPropertyChanging("nume_bico_abastecimento");
                // An sbyte holds only -128 to 127, so a wider number must be range-checked before
                // it is cast to this type.
                _nume_bico_abastecimento = StructuralObject.SetValidValue(value, "nume_bico_abastecimento");
                this.ReportPropertyChanged("nume_bico_abastecimento");
            }
        }
        private Nullable<sbyte> _nume_bico_abastecimento;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string info_adicionais
        {
            get
            {
                return _info_adicionais;
            }
            set
            {
                this.ReportPropertyChanging("info_adicionais");
                // Null is accepted here, as with the other nullable strings. Content and length
                // are not checked.
                _info_adicionais = StructuralObject.SetValidValue(value, true, "info_adicionais");
                this.ReportPropertyChanged("info_adicionais");
            }
        }
        private string _info_adicionais;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal perc_encargos_sobre_venda
        {
            get
            {
                return _perc_encargos_sobre_venda;
            }
            set
            {
                // This is non-nullable, so it defaults to 0 when the object is built with new
                // rather than through the factory.
                this.ReportPropertyChanging("perc_encargos_sobre_venda");
                _perc_encargos_sobre_venda = StructuralObject.SetValidValue(value, "perc_encargos_sobre_venda");
                this.ReportPropertyChanged("perc_encargos_sobre_venda");
            }
        }
        private decimal _perc_encargos_sobre_venda;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_pedido_compra
        {
            get
            {
                return _nume_pedido_compra;
            }
            set
            {
                this.ReportPropertyChanging("nume_pedido_compra");
                // Null is allowed. The string is kept exactly as given, with no trimming or format
                // check.
                _nume_pedido_compra = StructuralObject.SetValidValue(value, true, "nume_pedido_compra");
                this.ReportPropertyChanged("nume_pedido_compra");
            }
        }
        private string _nume_pedido_compra;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> qtde_item_pedido_compra
        {
            get
            {
                return _qtde_item_pedido_compra;
            }
            set
            {
                // A short holds at most 32767, so a larger count cannot be stored here.
                this.ReportPropertyChanging("qtde_item_pedido_compra");
                _qtde_item_pedido_compra = StructuralObject.SetValidValue(value, "qtde_item_pedido_compra");
                this.ReportPropertyChanged("qtde_item_pedido_compra");
            }
        }
        private Nullable<short> _qtde_item_pedido_compra;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related entity out of XML and SOAP output, while
        /// DataMember still includes it for DataContract serialization. The association and role
        /// strings must match the model exactly, or the lookup fails at run time.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_produtosupra_venda_item", "ralritor_produto")]
        public ralritor_produto ralritor_produto
        {
            get
            {
                // This reads the reference's Value, which holds only what the context has already
                // loaded or attached. Nothing here calls Load.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_venda_item", "ralritor_produto").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_venda_item", "ralritor_produto").Value = value;
            }
        }
        /// <summary>
        /// This exposes the EntityReference itself, so callers can check IsLoaded or call Load.
        /// Browsable(false) hides it from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_produto> ralritor_produtoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_venda_item", "ralritor_produto");
            }
            set
            {
                // A null assignment is ignored. InitializeRelatedReference is meant for wiring up
                // a reference object created outside the context, as during deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_venda_item", "ralritor_produto", value);
                }
            }
        }
        /// <summary>
        /// Setting this to null through the entity property detaches the unit. Setting null on the
        /// Reference property below does nothing.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "geral_unidade_medidasupra_venda_item", "geral_unidade_medida")]
        public geral_unidade_medida geral_unidade_medida
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_venda_item", "geral_unidade_medida").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_venda_item", "geral_unidade_medida").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_unidade_medida> geral_unidade_medidaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_venda_item", "geral_unidade_medida");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_venda_item", "geral_unidade_medida", value);
                }
            }
        }
        /// <summary>
        /// This and the codi_venda column can disagree until the context reconciles them. Assigning
        /// the entity here does not write codi_venda in this class.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_vendasupra_venda_item", "ralritor_venda")]
        public ralritor_venda ralritor_venda
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_venda_item", "ralritor_venda").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_venda_item", "ralritor_venda").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_venda> ralritor_vendaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_venda_item", "ralritor_venda");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_venda_item", "ralritor_venda", value);
                }
            }
        }
        /// <summary>
        /// Assigning this entity does not write the codi_leitura_abastecimento field in this class.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_leitura_abastecimentosupra_venda_item", "ralritor_leitura_abastecimento")]
        public ralritor_leitura_abastecimento ralritor_leitura_abastecimento
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_leitura_abastecimento>("RalritorModelo.ralritor_leitura_abastecimentosupra_venda_item", "ralritor_leitura_abastecimento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_leitura_abastecimento>("RalritorModelo.ralritor_leitura_abastecimentosupra_venda_item", "ralritor_leitura_abastecimento").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_leitura_abastecimento> ralritor_leitura_abastecimentoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_leitura_abastecimento>("RalritorModelo.ralritor_leitura_abastecimentosupra_venda_item", "ralritor_leitura_abastecimento");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_leitura_abastecimento>("RalritorModelo.ralritor_leitura_abastecimentosupra_venda_item", "ralritor_leitura_abastecimento", value);
                }
            }
        }
        /// <summary>
        /// The association name puts ralritor_venda_item first, unlike the links above. Copy it
        /// exactly as written when adding members.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_venda_itemsupra_combinacao_grade", "ralritor_combinacao_grade")]
        public ralritor_combinacao_grade ralritor_combinacao_grade
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_venda_itemsupra_combinacao_grade", "ralritor_combinacao_grade").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_venda_itemsupra_combinacao_grade", "ralritor_combinacao_grade").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_combinacao_grade> ralritor_combinacao_gradeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_venda_itemsupra_combinacao_grade", "ralritor_combinacao_grade");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_venda_itemsupra_combinacao_grade", "ralritor_combinacao_grade", value);
                }
            }
        }
        /// <summary>
        /// The getter returns the live EntityCollection owned by the relationship manager. Items
        /// added to it take part in the context's change tracking once this item is attached.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_venda_itemsupra_venda_item_placa", "ralritor_venda_item_placa")]
        public EntityCollection<ralritor_venda_item_placa> ralritor_venda_item_placa
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_venda_item_placa>("RalritorModelo.ralritor_venda_itemsupra_venda_item_placa", "ralritor_venda_item_placa");
            }
            set
            {
                // A null assignment is ignored. InitializeRelatedCollection wires in a collection
                // created with its default constructor, such as one built by a deserializer.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_venda_item_placa>("RalritorModelo.ralritor_venda_itemsupra_venda_item_placa", "ralritor_venda_item_placa", value);
                }
            }
        }

        /// <summary>
        /// This works like the plate collection above, under its own association name.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_venda_itemsupra_venda_item_despesa", "ralritor_venda_item_despesa")]
        public EntityCollection<ralritor_venda_item_despesa> ralritor_venda_item_despesa
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_venda_item_despesa>("RalritorModelo.ralritor_venda_itemsupra_venda_item_despesa", "ralritor_venda_item_despesa");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_venda_item_despesa>("RalritorModelo.ralritor_venda_itemsupra_venda_item_despesa", "ralritor_venda_item_despesa", value);
                }
            }
        }

        /// <summary>
        /// This is the collection that returns built by NovaDevolucao are meant to join. The method
        /// below does not add to it itself.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_venda_itemsupra_devolucao_item", "ralritor_devolucao_item")]
        public EntityCollection<ralritor_devolucao_item> ralritor_devolucao_item
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_devolucao_item>("RalritorModelo.ralritor_venda_itemsupra_devolucao_item", "ralritor_devolucao_item");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_devolucao_item>("RalritorModelo.ralritor_venda_itemsupra_devolucao_item", "ralritor_devolucao_item", value);
                }
            }
        }

        /// <summary>A return of this whole item: its product, quantity and value, dated now (the caller adds it to ralritor_devolucao_item).</summary>
        public ralritor_devolucao_item NovaDevolucao()
        {
            // For example, with qtde_produto null and valo_total 12.50, the return gets quantity 0
            // and value 12.50. DateTime.Now gives local time. The product entity is copied only if
            // it is already loaded, because the navigation getter does not load it.
            return new ralritor_devolucao_item
            {
                codi_produto = codi_produto,
                ralritor_produto = ralritor_produto,
                data_devolucao = DateTime.Now,
                qtde_devolucao_produto = qtde_produto ?? 0,
                valo_total = valo_total ?? 0
            };
        }

        #endregion
    }
}
