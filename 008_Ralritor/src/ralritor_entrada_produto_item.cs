using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor
{
    
    
    /// <summary>
    /// The type representing entity &apos;ralritor_entrada_produto_item&apos;.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_entrada_produto_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_entrada_produto_item : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_entrada_produto_item object.
        /// </summary>
        /// <param name="codi_entrada_item">Initial value of the codi_entrada_item property.</param>
        /// <param name="qtde_produto">Initial value of the qtde_produto property.</param>
        /// <param name="valo_unitario">Initial value of the valo_unitario property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        /// <param name="valo_icms_substituicao">Initial value of the valo_icms_substituicao property.</param>
        /// <param name="valo_ipi">Initial value of the valo_ipi property.</param>
        /// <param name="valo_desconto">Initial value of the valo_desconto property.</param>
        /// <param name="valo_icms_credito">Initial value of the valo_icms_credito property.</param>
        /// <param name="valo_seguros">Initial value of the valo_seguros property.</param>
        /// <param name="valo_outras">Initial value of the valo_outras property.</param>
        /// <param name="valo_unitario_venda">Initial value of the valo_unitario_venda property.</param>
        public static ralritor_entrada_produto_item Createsupra_entrada_produto_item(global::System.Int32 codi_entrada_item, global::System.Decimal qtde_produto, global::System.Decimal valo_unitario, global::System.Decimal valo_total, global::System.Decimal valo_icms_substituicao, global::System.Decimal valo_ipi, global::System.Decimal valo_desconto, global::System.Decimal valo_icms_credito, global::System.Decimal valo_seguros, global::System.Decimal valo_outras, global::System.Decimal valo_unitario_venda)
        {
            // Only the non-nullable columns are set here, so codi_entrada, codi_produto, both
            // unit-of-measure and variant codes and data_validade_item start as null, meaning the
            // item is not yet linked to a receipt, product, unit or variant. Every assignment
            // passes through the property setters, so the change notifications fire even on a
            // fresh object; callers that build many items should do so before attaching them to a
            // context.
            ralritor_entrada_produto_item ralritor_entrada_produto_item = new ralritor_entrada_produto_item();
            ralritor_entrada_produto_item.codi_entrada_item = codi_entrada_item;
            ralritor_entrada_produto_item.qtde_produto = qtde_produto;
            ralritor_entrada_produto_item.valo_unitario = valo_unitario;
            ralritor_entrada_produto_item.valo_total = valo_total;
            ralritor_entrada_produto_item.valo_icms_substituicao = valo_icms_substituicao;
            ralritor_entrada_produto_item.valo_ipi = valo_ipi;
            ralritor_entrada_produto_item.valo_desconto = valo_desconto;
            ralritor_entrada_produto_item.valo_icms_credito = valo_icms_credito;
            ralritor_entrada_produto_item.valo_seguros = valo_seguros;
            ralritor_entrada_produto_item.valo_outras = valo_outras;
            ralritor_entrada_produto_item.valo_unitario_venda = valo_unitario_venda;
            return ralritor_entrada_produto_item;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Gets or sets the codi_entrada_item value indicating the record unique code.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 codi_entrada_item
        {
            get
            {
                return _codi_entrada_item;
            }
            set
            {
                // The change is reported only when the value really differs. Entity Framework
                // throws when the key property of a tracked entity is reported as changed, so this
                // guard lets code reassign the same key without failing. Keep it when editing this
                // setter.
                if (_codi_entrada_item != value)
                {
                    // ReportPropertyChanging must come before the field is written so the change
                    // tracker can capture the original value. ReportPropertyChanged must come
                    // after it so the property is marked modified with the new value. Swapping or
                    // dropping either breaks change detection on save.
                    ReportPropertyChanging("codi_entrada_item");
                    _codi_entrada_item = StructuralObject.SetValidValue(value, "codi_entrada_item");
                    ReportPropertyChanged("codi_entrada_item");
                }
            }
        }
        private global::System.Int32 _codi_entrada_item;
    
        /// <summary>
        /// Gets or sets the codi_entrada value indicating the reference of the  record of the &apos;ralritor_entrada_produto&apos; entity.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> codi_entrada
        {
            get
            {
                return _codi_entrada;
            }
            set
            {
                // Unlike the key, this setter reports a change even when the same value is
                // assigned again, so assigning an unchanged value can still mark the column as
                // modified.
                ReportPropertyChanging("codi_entrada");
                // A null value is accepted here because the column is nullable; null means the
                // item has no receipt.
                _codi_entrada = StructuralObject.SetValidValue(value, "codi_entrada");
                ReportPropertyChanged("codi_entrada");
            }
        }
        private Nullable<global::System.Int32> _codi_entrada;
    
        /// <summary>
        /// Gets or sets the codi_produto value indicating the reference of the  record of the &apos;ralritor_produto&apos; entity.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                ReportPropertyChanging("codi_produto");
                // A null value leaves the item without a product.
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
            }
        }
        private Nullable<global::System.Int32> _codi_produto;
    
        /// <summary>
        /// Gets or sets the qtde_produto value indicating the quantity of the product.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal qtde_produto
        {
            get
            {
                return _qtde_produto;
            }
            set
            {
                // This quantity has no range check, so zero or negative quantities are stored as
                // given.
                ReportPropertyChanging("qtde_produto");
                _qtde_produto = StructuralObject.SetValidValue(value, "qtde_produto");
                ReportPropertyChanged("qtde_produto");
            }
        }
        private global::System.Decimal _qtde_produto;
    
        /// <summary>
        /// Gets or sets the valo_unitario value indicating the UNIT cost value.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_unitario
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
        private global::System.Decimal _valo_unitario;
    
        /// <summary>
        /// Gets or sets the valo_total value indicating the TOTAL COST value.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                ReportPropertyChanging("valo_total");
                // Nothing recomputes this total from qtde_produto and valo_unitario, so callers
                // must keep them consistent. For example, 3 units at 2.50 would be a total of 7.50
                // before any discount or tax is applied.
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
            }
        }
        private global::System.Decimal _valo_total;
    
        /// <summary>
        /// Gets or sets the codi_unidade_medida_entrada value indicating a unique code for the &apos;geral_unidade_medida&apos; entity.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> codi_unidade_medida_entrada
        {
            get
            {
                return _codi_unidade_medida_entrada;
            }
            set
            {
                ReportPropertyChanging("codi_unidade_medida_entrada");
                // The Int16 type must match the key type of geral_unidade_medida; widening one
                // side alone breaks the mapping.
                _codi_unidade_medida_entrada = StructuralObject.SetValidValue(value, "codi_unidade_medida_entrada");
                ReportPropertyChanged("codi_unidade_medida_entrada");
            }
        }
        private Nullable<global::System.Int16> _codi_unidade_medida_entrada;
    
        /// <summary>
        /// Gets or sets the codi_combinacao_grade value indicating a unique code for the &apos;ralritor_combinacao_grade&apos; entity.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> codi_combinacao_grade
        {
            get
            {
                return _codi_combinacao_grade;
            }
            set
            {
                ReportPropertyChanging("codi_combinacao_grade");
                // The Int16 type must match the key type of ralritor_combinacao_grade.
                _codi_combinacao_grade = StructuralObject.SetValidValue(value, "codi_combinacao_grade");
                ReportPropertyChanged("codi_combinacao_grade");
            }
        }
        private Nullable<global::System.Int16> _codi_combinacao_grade;
    
        /// <summary>
        /// Gets or sets the valo_icms_substituicao value indicating the valor ST.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_icms_substituicao
        {
            get
            {
                return _valo_icms_substituicao;
            }
            set
            {
                ReportPropertyChanging("valo_icms_substituicao");
                _valo_icms_substituicao = StructuralObject.SetValidValue(value, "valo_icms_substituicao");
                ReportPropertyChanged("valo_icms_substituicao");
            }
        }
        private global::System.Decimal _valo_icms_substituicao;
    
        /// <summary>
        /// Gets or sets the valo_ipi value indicating the valor IPI.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_ipi
        {
            get
            {
                return _valo_ipi;
            }
            set
            {
                ReportPropertyChanging("valo_ipi");
                _valo_ipi = StructuralObject.SetValidValue(value, "valo_ipi");
                ReportPropertyChanged("valo_ipi");
            }
        }
        private global::System.Decimal _valo_ipi;
    
        /// <summary>
        /// Gets or sets the valo_desconto value indicating the discount for the item.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                ReportPropertyChanging("valo_desconto");
                // No check ties the discount to valo_total, so a discount larger than the total is
                // accepted here.
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
            }
        }
        private global::System.Decimal _valo_desconto;
    
        /// <summary>
        /// Gets or sets the valo_icms_credito value indicating the valor ICMS.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_icms_credito
        {
            get
            {
                return _valo_icms_credito;
            }
            set
            {
                ReportPropertyChanging("valo_icms_credito");
                _valo_icms_credito = StructuralObject.SetValidValue(value, "valo_icms_credito");
                ReportPropertyChanged("valo_icms_credito");
            }
        }
        private global::System.Decimal _valo_icms_credito;
    
        /// <summary>
        /// Gets or sets the valo_seguros value.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_seguros
        {
            get
            {
                return _valo_seguros;
            }
            set
            {
                ReportPropertyChanging("valo_seguros");
                _valo_seguros = StructuralObject.SetValidValue(value, "valo_seguros");
                ReportPropertyChanged("valo_seguros");
            }
        }
        private global::System.Decimal _valo_seguros;
    
        /// <summary>
        /// Gets or sets the valo_outras value.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_outras
        {
            get
            {
                return _valo_outras;
            }
            set
            {
                ReportPropertyChanging("valo_outras");
                _valo_outras = StructuralObject.SetValidValue(value, "valo_outras");
                ReportPropertyChanged("valo_outras");
            }
        }
        private global::System.Decimal _valo_outras;
    
        /// <summary>
        /// Gets or sets the valo_unitario_venda value indicating the value for the selling price.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_unitario_venda
        {
            get
            {
                return _valo_unitario_venda;
            }
            set
            {
                ReportPropertyChanging("valo_unitario_venda");
                // The selling price is stored as given and is not derived from the cost values on
                // this item.
                _valo_unitario_venda = StructuralObject.SetValidValue(value, "valo_unitario_venda");
                ReportPropertyChanged("valo_unitario_venda");
            }
        }
        private global::System.Decimal _valo_unitario_venda;
    
        /// <summary>
        /// Gets or sets the data_validade_item value indicating the product expiration date.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> data_validade_item
        {
            get
            {
                return _data_validade_item;
            }
            set
            {
                ReportPropertyChanging("data_validade_item");
                // Null means the item has no expiry date; any time-of-day part is kept as passed.
                _data_validade_item = StructuralObject.SetValidValue(value, "data_validade_item");
                ReportPropertyChanged("data_validade_item");
            }
        }
        private Nullable<global::System.DateTime> _data_validade_item;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Gets or sets the reference of the  record of the &apos;geral_unidade_medida&apos; entity.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_entrada_produto_itemgeral_unidade_medida", "geral_unidade_medida")]
        public geral_unidade_medida geral_unidade_medida
        {
            get
            {
                // This returns null when the related row is not loaded or not set. Callers must
                // check for null before reading through it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_entrada_produto_itemgeral_unidade_medida", "geral_unidade_medida").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_entrada_produto_itemgeral_unidade_medida", "geral_unidade_medida").Value = value;
            }
        }
        /// <summary>
        /// Gets or sets the reference of the  record of the &apos;geral_unidade_medida&apos; entity.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_unidade_medida> geral_unidade_medidaReference
        {
            // The Reference property exposes loading state and lets callers call Load() explicitly
            // when the related row is needed.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_entrada_produto_itemgeral_unidade_medida", "geral_unidade_medida");
            }
            set
            {
                // A null value is ignored, so assigning null here never clears the link; the
                // navigation property must be used for that. InitializeRelatedReference restores a
                // reference on an entity that is not attached, as during data-contract
                // deserialization, and the framework rejects it once the reference is already in
                // use.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_entrada_produto_itemgeral_unidade_medida", "geral_unidade_medida", value);
                }
            }
        }
    
        /// <summary>
        /// Gets or sets the reference of the  record of the &apos;ralritor_entrada_produto&apos; entity.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_entrada_produtosupra_entrada_produto_item", "ralritor_entrada_produto")]
        public ralritor_entrada_produto ralritor_entrada_produto
        {
            get
            {
                // This returns null when the receipt is not loaded. The navigation property has
                // XmlIgnore and SoapIgnore so XML and SOAP serialization do not follow the item
                // back to its receipt and loop. DataContract serialization can include it because
                // the class is marked IsReference=true.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_entrada_produto>("RalritorModelo.ralritor_entrada_produtosupra_entrada_produto_item", "ralritor_entrada_produto").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_entrada_produto>("RalritorModelo.ralritor_entrada_produtosupra_entrada_produto_item", "ralritor_entrada_produto").Value = value;
            }
        }
        /// <summary>
        /// Gets or sets the reference of the  record of the &apos;ralritor_entrada_produto&apos; entity.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_entrada_produto> ralritor_entrada_produtoReference
        {
            // The relationship name and role strings must match the model exactly; a mismatch
            // fails at run time, not at compile time.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_entrada_produto>("RalritorModelo.ralritor_entrada_produtosupra_entrada_produto_item", "ralritor_entrada_produto");
            }
            set
            {
                // A null value is ignored here, just as it is for the unit of measure; clearing
                // the receipt link goes through ralritor_entrada_produto instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_entrada_produto>("RalritorModelo.ralritor_entrada_produtosupra_entrada_produto_item", "ralritor_entrada_produto", value);
                }
            }
        }
    
        /// <summary>
        /// Gets or sets the reference of the  record of the &apos;ralritor_produto&apos; entity.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_entrada_produto_itemsupra_produto", "ralritor_produto")]
        public ralritor_produto ralritor_produto
        {
            get
            {
                // This returns null when the product is not loaded; the scalar codi_produto may
                // still hold a value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_entrada_produto_itemsupra_produto", "ralritor_produto").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_entrada_produto_itemsupra_produto", "ralritor_produto").Value = value;
            }
        }
        /// <summary>
        /// Gets or sets the reference of the  record of the &apos;ralritor_produto&apos; entity.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_produto> ralritor_produtoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_entrada_produto_itemsupra_produto", "ralritor_produto");
            }
            set
            {
                // A null value is ignored, so the existing product reference is kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_produto>("RalritorModelo.ralritor_entrada_produto_itemsupra_produto", "ralritor_produto", value);
                }
            }
        }
    
        /// <summary>
        /// Gets or sets the reference of the  record of the &apos;ralritor_combinacao_grade&apos; entity.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_entrada_produto_itemsupra_combinacao_grade", "ralritor_combinacao_grade")]
        public ralritor_combinacao_grade ralritor_combinacao_grade
        {
            get
            {
                // This returns null when the item has no variant or the variant is not loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_entrada_produto_itemsupra_combinacao_grade", "ralritor_combinacao_grade").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_entrada_produto_itemsupra_combinacao_grade", "ralritor_combinacao_grade").Value = value;
            }
        }
        /// <summary>
        /// Gets or sets the reference of the  record of the &apos;ralritor_combinacao_grade&apos; entity.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_combinacao_grade> ralritor_combinacao_gradeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_entrada_produto_itemsupra_combinacao_grade", "ralritor_combinacao_grade");
            }
            set
            {
                // A null value is ignored, so the existing variant reference is kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_entrada_produto_itemsupra_combinacao_grade", "ralritor_combinacao_grade", value);
                }
            }
        }

        #endregion
    }
}
