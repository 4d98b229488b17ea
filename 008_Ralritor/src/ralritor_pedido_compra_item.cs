/*
 * Represents one purchase-order line of RalritorModelo as an EntityObject. It has an Int32 key,
 * nullable codes for order, product, grid combination and unit of measure, and four required
 * decimal amounts. Scalar setters go through the same changing/SetValidValue/changed sequence, so
 * an attached ObjectContext records each assignment. Four navigation properties each reach a
 * related entity through the RelationshipManager by association name and role. One of them is the
 * back end of the ralritor_pedido_compra_item collection on the order header.
 */
namespace Ralritor
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadoc available.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_pedido_compra_item")]
    public class ralritor_pedido_compra_item : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_pedido_compra_item object.
        /// </summary>
        /// <param name="codi_pedido_compra_item">Initial value of the codi_pedido_compra_item property.</param>
        /// <param name="qtde_produto">Initial value of the qtde_produto property.</param>
        /// <param name="valo_unitario">Initial value of the valo_unitario property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        /// <param name="valo_desconto">Initial value of the valo_desconto property.</param>
        public static ralritor_pedido_compra_item Createsupra_pedido_compra_item(global::System.Int32 codi_pedido_compra_item, global::System.Decimal qtde_produto, global::System.Decimal valo_unitario, global::System.Decimal valo_total, global::System.Decimal valo_desconto)
        {
            // The factory requires the key and the four decimal amounts and assigns each through
            // its setter. Order, product, grid and unit codes and all navigations start empty. The
            // amounts are taken as given, so Createsupra_pedido_compra_item(1, 2.5m, 4m, 0m, 0m)
            // stores a valo_total of 0 even though 2.5 times 4 is 10.
            return new ralritor_pedido_compra_item
            {
                codi_pedido_compra_item = codi_pedido_compra_item,
                qtde_produto = qtde_produto,
                valo_unitario = valo_unitario,
                valo_total = valo_total,
                valo_desconto = valo_desconto,
            };
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_pedido_compra_item
        {
            get
            {
                return _codi_pedido_compra_item;
            }
            set
            {
                // Only the key setter skips notifications when the value is unchanged.
                if (_codi_pedido_compra_item != value)
                {
                    ReportPropertyChanging("codi_pedido_compra_item");
                    _codi_pedido_compra_item = StructuralObject.SetValidValue(value, "codi_pedido_compra_item");
                    ReportPropertyChanged("codi_pedido_compra_item");
                }
            }
        }
        /// <summary>
        /// The key is 0 on a new instance until the factory or a caller sets it.
        /// </summary>
        private global::System.Int32 _codi_pedido_compra_item;
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_pedido_compra
        {
            get
            {
                return _codi_pedido_compra;
            }
            set
            {
                // This nullable foreign key mirrors the ralritor_pedido_compra navigation; an item
                // with null here belongs to no order.
                ReportPropertyChanging("codi_pedido_compra");
                // The Int32 type here matches ralritor_pedido_compra.codi_pedido_compra, the key
                // of the order header.
                _codi_pedido_compra = StructuralObject.SetValidValue(value, "codi_pedido_compra");
                ReportPropertyChanged("codi_pedido_compra");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_pedido_compra;
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                // Product code is a 32-bit nullable key tied to the ralritor_produto navigation; null
                // leaves the line with no product.
                ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_produto;
    
        /// <summary>
        /// No Metadoc available.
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
                ReportPropertyChanging("qtde_produto");
                // The quantity is a decimal, so fractional quantities such as 2.5 are accepted. A
                // line never given a quantity reads 0.
                _qtde_produto = StructuralObject.SetValidValue(value, "qtde_produto");
                ReportPropertyChanged("qtde_produto");
            }
        }
        private global::System.Decimal _qtde_produto;
    
        /// <summary>
        /// No Metadoc available.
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
                ReportPropertyChanging("valo_unitario");
                // The unit price is stored independently. Changing it does not update valo_total
                // or valo_desconto.
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
            }
        }
        private global::System.Decimal _valo_unitario;
    
        /// <summary>
        /// No Metadoc available.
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
                ReportPropertyChanging("valo_total");
                // valo_total is not derived from quantity, unit price or discount here, and the
                // caller keeps it consistent.
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
            }
        }
        private global::System.Decimal _valo_total;
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                ReportPropertyChanging("valo_desconto");
                // The discount is a non-nullable decimal, so a line with no discount holds 0.
                // Nothing here checks it against valo_total.
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
            }
        }
        private global::System.Decimal _valo_desconto;
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_combinacao_grade
        {
            get
            {
                return _codi_combinacao_grade;
            }
            set
            {
                // Grid combination is a 16-bit nullable code linked to ralritor_combinacao_grade;
                // null means the line has no grid variant.
                ReportPropertyChanging("codi_combinacao_grade");
                _codi_combinacao_grade = StructuralObject.SetValidValue(value, "codi_combinacao_grade");
                ReportPropertyChanged("codi_combinacao_grade");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_combinacao_grade;
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_unidade_medida
        {
            get
            {
                return _codi_unidade_medida;
            }
            set
            {
                // The unit-of-measure code is an Int16, so callers holding an int must cast it.
                // This setter does not touch the geral_unidade_medida navigation.
                ReportPropertyChanging("codi_unidade_medida");
                _codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
                ReportPropertyChanged("codi_unidade_medida");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_unidade_medida;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_pedido_comprasupra_pedido_compra_item", "ralritor_pedido_compra")]
        [SoapIgnore]
        [XmlIgnore]
        public ralritor_pedido_compra ralritor_pedido_compra
        {
            get
            {
                // The getter uses the same association name as the order's
                // ralritor_pedido_compra_item collection, with the opposite role. It returns the
                // order on this end, which may be null when none is held.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_pedido_compra>("RalritorModelo.ralritor_pedido_comprasupra_pedido_compra_item", "ralritor_pedido_compra").Value;
            }
            // Setting an order here moves the line into that order's collection, because both ends
            // belong to one association. Assigning null removes it from its current order.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_pedido_compra>("RalritorModelo.ralritor_pedido_comprasupra_pedido_compra_item", "ralritor_pedido_compra").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_pedido_compra> ralritor_pedido_compraReference
        {
            get
            {
                // The getter exposes the underlying EntityReference for explicit loading or key
                // access. It is hidden from designers.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_pedido_compra>("RalritorModelo.ralritor_pedido_comprasupra_pedido_compra_item", "ralritor_pedido_compra");
            }
            set
            {
                // Null is ignored, so this setter never detaches the line from its order. Non-null
                // references go to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_pedido_compra>("RalritorModelo.ralritor_pedido_comprasupra_pedido_compra_item", "ralritor_pedido_compra", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_pedido_compra_itemsupra_produto", "ralritor_produto")]
        [SoapIgnore]
        [XmlIgnore]
        public ralritor_produto ralritor_produto
        {
            get
            {
                // The product end of the line is read from its own association. Its Value may be
                // null when no product is held.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_pedido_compra_itemsupra_produto", "ralritor_produto").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_pedido_compra_itemsupra_produto", "ralritor_produto").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_produto> ralritor_produtoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_pedido_compra_itemsupra_produto", "ralritor_produto");
            }
            set
            {
                // As with the order reference, assigning null leaves the current product reference
                // untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_produto>("RalritorModelo.ralritor_pedido_compra_itemsupra_produto", "ralritor_produto", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_combinacao_gradesupra_pedido_compra_item", "ralritor_combinacao_grade")]
        [SoapIgnore]
        [XmlIgnore]
        public ralritor_combinacao_grade ralritor_combinacao_grade
        {
            get
            {
                // The grid-combination navigation is read through its association. The result is
                // null when the reference holds no entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_combinacao_gradesupra_pedido_compra_item", "ralritor_combinacao_grade").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_combinacao_gradesupra_pedido_compra_item", "ralritor_combinacao_grade").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_combinacao_grade> ralritor_combinacao_gradeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_combinacao_gradesupra_pedido_compra_item", "ralritor_combinacao_grade");
            }
            set
            {
                // Null is skipped here too, so only a non-null reference replaces the tracked one.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_combinacao_gradesupra_pedido_compra_item", "ralritor_combinacao_grade", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "geral_unidade_medidasupra_pedido_compra_item", "geral_unidade_medida")]
        [SoapIgnore]
        [XmlIgnore]
        public geral_unidade_medida geral_unidade_medida
        {
            get
            {
                // The unit-of-measure navigation is read from its association, with the same
                // possibility of a null Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_pedido_compra_item", "geral_unidade_medida").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_pedido_compra_item", "geral_unidade_medida").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_unidade_medida> geral_unidade_medidaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_pedido_compra_item", "geral_unidade_medida");
            }
            set
            {
                // The last reference setter follows the same rule: a null assignment has no
                // effect, and a non-null one is passed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_pedido_compra_item", "geral_unidade_medida", value);
                }
            }
        }

        #endregion

    }
}
