/*
 * Represents a purchase-order header entity of RalritorModelo as an EntityObject. It holds scalar
 * columns, a required set of decimal totals, a single reference to geral_relacionamento, and a
 * collection of ralritor_pedido_compra_item lines. Scalar setters route every write through
 * ReportPropertyChanging, SetValidValue and ReportPropertyChanged, so an attached ObjectContext
 * tracks the change. Navigation properties keep no fields of their own. Each call goes to the
 * RelationshipManager by association name and role, and those strings must match the model
 * exactly. The collection here and the reference on ralritor_pedido_compra_item share one
 * association, so they are two ends of the same link.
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
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_pedido_compra")]
    public class ralritor_pedido_compra : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_pedido_compra object.
        /// </summary>
        /// <param name="codi_pedido_compra">Initial value of the codi_pedido_compra property.</param>
        /// <param name="valo_total_produto">Initial value of the valo_total_produto property.</param>
        /// <param name="valo_total_outras">Initial value of the valo_total_outras property.</param>
        /// <param name="valo_total_seguros">Initial value of the valo_total_seguros property.</param>
        /// <param name="valo_total_frete">Initial value of the valo_total_frete property.</param>
        /// <param name="valo_total_desconto">Initial value of the valo_total_desconto property.</param>
        /// <param name="valo_total_liquido">Initial value of the valo_total_liquido property.</param>
        public static ralritor_pedido_compra Createsupra_pedido_compra(global::System.Int32 codi_pedido_compra, global::System.Decimal valo_total_produto, global::System.Decimal valo_total_outras, global::System.Decimal valo_total_seguros, global::System.Decimal valo_total_frete, global::System.Decimal valo_total_desconto, global::System.Decimal valo_total_liquido)
        {
            // The factory takes the key and all six non-nullable decimal totals. Each is assigned
            // through its setter. The nullable columns and both navigations stay empty until set
            // later. The totals are stored as given: nothing derives valo_total_liquido from the
            // others.
            return new ralritor_pedido_compra
            {
                codi_pedido_compra = codi_pedido_compra,
                valo_total_produto = valo_total_produto,
                valo_total_outras = valo_total_outras,
                valo_total_seguros = valo_total_seguros,
                valo_total_frete = valo_total_frete,
                valo_total_desconto = valo_total_desconto,
                valo_total_liquido = valo_total_liquido,
            };
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_pedido_compra
        {
            get
            {
                return _codi_pedido_compra;
            }
            set
            {
                // Only the key setter compares before writing, so reassigning the current key
                // raises no notifications at all.
                if (_codi_pedido_compra != value)
                {
                    // Calling the changing notice before the write lets the tracker record the
                    // value that is about to be replaced.
                    ReportPropertyChanging("codi_pedido_compra");
                    _codi_pedido_compra = StructuralObject.SetValidValue(value, "codi_pedido_compra");
                    ReportPropertyChanged("codi_pedido_compra");
                }
            }
        }
        /// <summary>
        /// The key is 0 until assigned, which is also its value on a plain new instance.
        /// </summary>
        private global::System.Int32 _codi_pedido_compra;
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // codi_empresa is a nullable Int16, so a caller holding an int must cast it, and
                // values beyond 32767 do not fit.
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_pedido_compra
        {
            get
            {
                return _data_pedido_compra;
            }
            set
            {
                // This setter has no equality guard, so even an unchanged date raises the
                // notification pair.
                ReportPropertyChanging("data_pedido_compra");
                _data_pedido_compra = StructuralObject.SetValidValue(value, "data_pedido_compra");
                ReportPropertyChanged("data_pedido_compra");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_pedido_compra;
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_documento_pedido_compra
        {
            get
            {
                return _nume_documento_pedido_compra;
            }
            set
            {
                ReportPropertyChanging("nume_documento_pedido_compra");
                // The true argument tells SetValidValue that null is allowed. Clearing the
                // document number with null is therefore accepted, not rejected.
                _nume_documento_pedido_compra = StructuralObject.SetValidValue(value, true, "nume_documento_pedido_compra");
                ReportPropertyChanged("nume_documento_pedido_compra");
            }
        }
        private global::System.String _nume_documento_pedido_compra;
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                ReportPropertyChanging("codi_relacionamento");
                // This setter changes only the scalar code and does not touch the
                // geral_relacionamento navigation property.
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_relacionamento;
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total_produto
        {
            get
            {
                return _valo_total_produto;
            }
            set
            {
                // The decimal totals are non-nullable, so a total that was never set reads as 0,
                // not null.
                ReportPropertyChanging("valo_total_produto");
                _valo_total_produto = StructuralObject.SetValidValue(value, "valo_total_produto");
                ReportPropertyChanged("valo_total_produto");
            }
        }
        private global::System.Decimal _valo_total_produto;
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total_outras
        {
            get
            {
                return _valo_total_outras;
            }
            set
            {
                ReportPropertyChanging("valo_total_outras");
                _valo_total_outras = StructuralObject.SetValidValue(value, "valo_total_outras");
                ReportPropertyChanged("valo_total_outras");
            }
        }
        private global::System.Decimal _valo_total_outras;
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total_seguros
        {
            get
            {
                return _valo_total_seguros;
            }
            set
            {
                ReportPropertyChanging("valo_total_seguros");
                _valo_total_seguros = StructuralObject.SetValidValue(value, "valo_total_seguros");
                ReportPropertyChanged("valo_total_seguros");
            }
        }
        private global::System.Decimal _valo_total_seguros;
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total_frete
        {
            get
            {
                return _valo_total_frete;
            }
            set
            {
                // As with every total here, negative or unusually large values are stored without
                // any range check in this class.
                ReportPropertyChanging("valo_total_frete");
                _valo_total_frete = StructuralObject.SetValidValue(value, "valo_total_frete");
                ReportPropertyChanged("valo_total_frete");
            }
        }
        private global::System.Decimal _valo_total_frete;
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total_desconto
        {
            get
            {
                return _valo_total_desconto;
            }
            set
            {
                // The discount is stored as its own figure. This setter neither recomputes
                // valo_total_liquido nor checks the discount against valo_total_produto.
                ReportPropertyChanging("valo_total_desconto");
                _valo_total_desconto = StructuralObject.SetValidValue(value, "valo_total_desconto");
                ReportPropertyChanged("valo_total_desconto");
            }
        }
        private global::System.Decimal _valo_total_desconto;
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total_liquido
        {
            get
            {
                return _valo_total_liquido;
            }
            set
            {
                // The net total is set directly, and no formula ties it to the other five totals
                // here. For example, setting valo_total_produto to 100 leaves valo_total_liquido
                // as it was.
                ReportPropertyChanging("valo_total_liquido");
                _valo_total_liquido = StructuralObject.SetValidValue(value, "valo_total_liquido");
                ReportPropertyChanged("valo_total_liquido");
            }
        }
        private global::System.Decimal _valo_total_liquido;
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_pedido_compra
        {
            get
            {
                return _obse_pedido_compra;
            }
            set
            {
                ReportPropertyChanging("obse_pedido_compra");
                // As with the document number, the true flag lets null clear the notes.
                _obse_pedido_compra = StructuralObject.SetValidValue(value, true, "obse_pedido_compra");
                ReportPropertyChanged("obse_pedido_compra");
            }
        }
        private global::System.String _obse_pedido_compra;
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String situ_pedido_compra
        {
            get
            {
                return _situ_pedido_compra;
            }
            set
            {
                ReportPropertyChanging("situ_pedido_compra");
                // The status is free text that allows null. Nothing in this class restricts it to
                // particular values.
                _situ_pedido_compra = StructuralObject.SetValidValue(value, true, "situ_pedido_compra");
                ReportPropertyChanged("situ_pedido_compra");
            }
        }
        private global::System.String _situ_pedido_compra;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "geral_relacionamentosupra_pedido_compra", "geral_relacionamento")]
        [SoapIgnore]
        [XmlIgnore]
        public geral_relacionamento geral_relacionamento
        {
            get
            {
                // The getter reads the reference from the RelationshipManager and returns its
                // Value. This may be null when no related entity is held in the reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_pedido_compra", "geral_relacionamento").Value;
            }
            // Assigning here sets the reference's Value. Assigning null clears the link, unlike
            // the Reference property below.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_pedido_compra", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                // Returns the EntityReference itself, which callers need for explicit loading or
                // to reach the related key. It is hidden from designers by Browsable(false).
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_pedido_compra", "geral_relacionamento");
            }
            set
            {
                // A null assignment is silently ignored, so this setter cannot detach the
                // reference. Non-null values are handed to InitializeRelatedReference, which
                // serializers use when rebuilding the object.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_pedido_compra", "geral_relacionamento", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_pedido_comprasupra_pedido_compra_item", "ralritor_pedido_compra_item")]
        [SoapIgnore]
        [XmlIgnore]
        public EntityCollection<ralritor_pedido_compra_item> ralritor_pedido_compra_item
        {
            get
            {
                // The line items come back as a live EntityCollection owned by the
                // RelationshipManager. Adding an item here links that item's
                // ralritor_pedido_compra end of the same association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_pedido_compra_item>("RalritorModelo.ralritor_pedido_comprasupra_pedido_compra_item", "ralritor_pedido_compra_item");
            }
            set
            {
                // As with the reference above, null is ignored and only a non-null collection is
                // passed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_pedido_compra_item>("RalritorModelo.ralritor_pedido_comprasupra_pedido_compra_item", "ralritor_pedido_compra_item", value);
                }
            }
        }

        #endregion

    }
}
