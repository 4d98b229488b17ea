/*
 * Holds one pre-sale item row as an Entity Framework entity. Scalar columns live in private
 * fields, and each setter places its write between ReportPropertyChanging and
 * ReportPropertyChanged so the tracker can record the old value and mark the entity changed. The
 * three navigation properties keep no fields of their own: every read and write goes through the
 * RelationshipManager inherited from EntityObject, found by an association name and a target role
 * string. Foreign-key scalars such as codi_produto and their navigation properties are therefore
 * separate stores. The static factory builds a detached instance that carries the two values whose
 * columns are non-nullable.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Ralritor
{
    /// <summary>
    /// Entity Framework change-tracked entity for one pre-sale line item. EdmEntityType ties it to
    /// the model's "ralritor_prevenda_item" type, and the string names used below must keep
    /// matching the model or materialization and relationship lookups fail.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_prevenda_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_prevenda_item : EntityObject
    {
        /// <summary>
        /// The factory assigns through the public setters rather than the fields, so change
        /// notifications fire even on this new, detached object. codi_prevenda_item and
        /// perc_encargos_sobre_venda are the only columns declared non-nullable. If
        /// perc_encargos_sobre_venda is left unset, it holds decimal's default of 0.
        /// </summary>
        public static ralritor_prevenda_item Createsupra_prevenda_item(int codi_prevenda_item, decimal perc_encargos_sobre_venda)
        {
            ralritor_prevenda_item ralritor_prevenda_item = new ralritor_prevenda_item();
            ralritor_prevenda_item.codi_prevenda_item = codi_prevenda_item;
            ralritor_prevenda_item.perc_encargos_sobre_venda = perc_encargos_sobre_venda;
            return ralritor_prevenda_item;
        }

        #region Primitive Properties
    
        /// <summary>
        /// This is the entity key. The setter does nothing when the value is unchanged, so
        /// assigning the same key raises no events. For example, setting key 5 to 5 has no effect.
        /// For an entity loaded through a context, Entity Framework refuses a real key change when
        /// ReportPropertyChanging is called, before the field is written.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_prevenda_item
        {
            get
            {
                return _codi_prevenda_item;
            }
            set
            {
                if (_codi_prevenda_item != value)
                {
                    ReportPropertyChanging("codi_prevenda_item");
                    // For a non-nullable value type, SetValidValue returns the value unchanged.
                    _codi_prevenda_item = StructuralObject.SetValidValue(value, "codi_prevenda_item");
                    ReportPropertyChanged("codi_prevenda_item");
                }
            }
        }
        /// <summary>
        /// This is the backing store for the key. Writing it directly would bypass change tracking.
        /// </summary>
        private int _codi_prevenda_item;
    
        /// <summary>
        /// Plain foreign-key column to the pre-sale. It is set independently of the
        /// ralritor_prevenda navigation property, so the two can disagree until the context
        /// reconciles them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_prevenda
        {
            get
            {
                return _codi_prevenda;
            }
            set
            {
                // Unlike the key setter, this one has no equality check. Assigning the current
                // value again still raises both notifications.
                ReportPropertyChanging("codi_prevenda");
                _codi_prevenda = StructuralObject.SetValidValue(value, "codi_prevenda");
                ReportPropertyChanged("codi_prevenda");
            }
        }
        private Nullable<int> _codi_prevenda;
    
        /// <summary>
        /// This is the unit-of-measure id column. The geral_unidade_medida navigation property
        /// below does not read or write it.
        /// </summary>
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
                ReportPropertyChanging("codi_unidade_medida");
                _codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
                ReportPropertyChanged("codi_unidade_medida");
            }
        }
        private Nullable<short> _codi_unidade_medida;
    
        /// <summary>
        /// This is the product id column, and the ralritor_produto navigation property below does
        /// not touch it. Assigning null stores a database NULL.
        /// </summary>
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
                ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
            }
        }
        private Nullable<int> _codi_produto;
    
        /// <summary>
        /// The quantity is stored exactly as assigned. Nothing in this class checks its sign or
        /// scale.
        /// </summary>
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
                ReportPropertyChanging("qtde_produto");
                _qtde_produto = StructuralObject.SetValidValue(value, "qtde_produto");
                ReportPropertyChanged("qtde_produto");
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
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
            }
        }
        private Nullable<decimal> _valo_unitario;
    
        /// <summary>
        /// valo_total is not computed from qtde_produto and valo_unitario anywhere in this class.
        /// Each of the three is stored as given, so a caller that changes the quantity must set the
        /// total as well.
        /// </summary>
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
                ReportPropertyChanging("valo_total");
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
            }
        }
        private Nullable<decimal> _valo_total;
    
        /// <summary>
        /// valo_desconto and perc_desconto are independent stored values. Setting one does not
        /// recalculate the other.
        /// </summary>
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
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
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
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
            }
        }
        private Nullable<decimal> _perc_desconto;
    
        /// <summary>
        /// This is a short column, so it only holds values from -32768 to 32767. A null value is
        /// stored as NULL.
        /// </summary>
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
                ReportPropertyChanging("codi_combinacao_grade");
                _codi_combinacao_grade = StructuralObject.SetValidValue(value, "codi_combinacao_grade");
                ReportPropertyChanged("codi_combinacao_grade");
            }
        }
        private Nullable<short> _codi_combinacao_grade;
    
        /// <summary>
        /// The unit cost is stored as given. It is not used by any calculation in this class.
        /// </summary>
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
                ReportPropertyChanging("cust_unitario");
                _cust_unitario = StructuralObject.SetValidValue(value, "cust_unitario");
                ReportPropertyChanged("cust_unitario");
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
                ReportPropertyChanging("comp_peca_metro");
                _comp_peca_metro = StructuralObject.SetValidValue(value, "comp_peca_metro");
                ReportPropertyChanged("comp_peca_metro");
            }
        }
        private Nullable<decimal> _comp_peca_metro;
    
        /// <summary>
        /// This column has three states: null, true and false. Null is kept as NULL and is not
        /// treated as false here.
        /// </summary>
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
                ReportPropertyChanging("stat_preco_manual");
                _stat_preco_manual = StructuralObject.SetValidValue(value, "stat_preco_manual");
                ReportPropertyChanged("stat_preco_manual");
            }
        }
        private Nullable<bool> _stat_preco_manual;
    
        /// <summary>
        /// Apart from the key, this is the only scalar whose column is declared non-nullable.
        /// Because the property type is plain decimal, it can never be null.
        /// </summary>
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
                ReportPropertyChanging("perc_encargos_sobre_venda");
                _perc_encargos_sobre_venda = StructuralObject.SetValidValue(value, "perc_encargos_sobre_venda");
                ReportPropertyChanged("perc_encargos_sobre_venda");
            }
        }
        private decimal _perc_encargos_sobre_venda;
    
        /// <summary>
        /// This is the only string column.
        /// </summary>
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
                ReportPropertyChanging("info_adicionais");
                // The true argument tells SetValidValue to accept null instead of throwing, so a
                // null string is stored as NULL.
                _info_adicionais = StructuralObject.SetValidValue(value, true, "info_adicionais");
                ReportPropertyChanged("info_adicionais");
            }
        }
        private string _info_adicionais;

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related pre-sale out of XML and SOAP serialization.
        /// DataMember keeps it in DataContract serialization, where IsReference=true on the class
        /// lets shared or cyclic references be written once per object. The association name in
        /// this attribute must match the "RalritorModelo."-prefixed string passed to
        /// GetRelatedReference.
        /// </summary>
        [XmlIgnoreAttribute]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_prevendasupra_prevenda_item", "ralritor_prevenda")]
        public ralritor_prevenda ralritor_prevenda
        {
            get
            {
                // Each call looks up the same EntityReference by association and role. Value is
                // null when no pre-sale is related.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_prevenda>("RalritorModelo.ralritor_prevendasupra_prevenda_item", "ralritor_prevenda").Value;
            }
            // Assigning null here clears the relationship. The Reference property's setter below
            // behaves differently: it ignores null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_prevenda>("RalritorModelo.ralritor_prevendasupra_prevenda_item", "ralritor_prevenda").Value = value;
            }
        }
        /// <summary>
        /// This exposes the EntityReference itself, for example for Load or for reading its
        /// EntityKey. Browsable(false) hides it from designers and property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_prevenda> ralritor_prevendaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_prevenda>("RalritorModelo.ralritor_prevendasupra_prevenda_item", "ralritor_prevenda");
            }
            set
            {
                // The setter only hands a supplied reference to the RelationshipManager, which is
                // how DataContract deserialization restores it. A null value is ignored, so the
                // existing reference stays in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_prevenda>("RalritorModelo.ralritor_prevendasupra_prevenda_item", "ralritor_prevenda", value);
                }
            }
        }
    
        /// <summary>
        /// This is the same pair of properties for the unit of measure, using the association
        /// geral_unidade_medidasupra_prevenda_item. Its serialization attributes work the same way
        /// as for ralritor_prevenda.
        /// </summary>
        [XmlIgnoreAttribute]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "geral_unidade_medidasupra_prevenda_item", "geral_unidade_medida")]
        public geral_unidade_medida geral_unidade_medida
        {
            get
            {
                // The getter returns null when no unit of measure is related. It does not fall
                // back to codi_unidade_medida.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_prevenda_item", "geral_unidade_medida").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_prevenda_item", "geral_unidade_medida").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_unidade_medida> geral_unidade_medidaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_prevenda_item", "geral_unidade_medida");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_prevenda_item", "geral_unidade_medida", value);
                }
            }
        }
    
        /// <summary>
        /// This is the product pair. Its association name, ralritor_prevenda_itemsupra_produto,
        /// puts the item type first, unlike the other two. Every copy of the string must match it
        /// exactly.
        /// </summary>
        [XmlIgnoreAttribute]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_prevenda_itemsupra_produto", "ralritor_produto")]
        public ralritor_produto ralritor_produto
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_prevenda_itemsupra_produto", "ralritor_produto").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_prevenda_itemsupra_produto", "ralritor_produto").Value = value;
            }
        }
        /// <summary>
        /// This setter has the same null guard as the other Reference properties.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_produto> ralritor_produtoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_prevenda_itemsupra_produto", "ralritor_produto");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_produto>("RalritorModelo.ralritor_prevenda_itemsupra_produto", "ralritor_produto", value);
                }
            }
        }

        #endregion
    }
}
