/*
 * Represents one row of the RalritorModelo entity ralritor_o_s_oficina_servico_executar as an
 * Entity Framework EntityObject with a key, an optional order key, desc_servico, valo_total, an
 * optional product code, an optional unit code, qtde_produto and valo_unitario. Scalar writes pass
 * through setters that bracket the field change with ReportPropertyChanging and
 * ReportPropertyChanged so a tracking ObjectContext sees them. The factory fills the key and the
 * three decimal amounts; everything else starts null. Two associations are exposed through the
 * RelationshipManager, one to the parent ralritor_o_s_oficina and one to geral_unidade_medida,
 * each as an entity property plus an EntityReference property sharing one association name.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Ralritor
{
    #region Entidades

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_o_s_oficina_servico_executar")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_o_s_oficina_servico_executar : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_o_s_oficina_servico_executar object.
        /// </summary>
        /// <param name="codi_o_s_oficina_servico_executar">Initial value of the codi_o_s_oficina_servico_executar property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        /// <param name="qtde_produto">Initial value of the qtde_produto property.</param>
        /// <param name="valo_unitario">Initial value of the valo_unitario property.</param>
        public static ralritor_o_s_oficina_servico_executar Createsupra_o_s_oficina_servico_executar(global::System.Int32 codi_o_s_oficina_servico_executar, global::System.Decimal valo_total, global::System.Decimal qtde_produto, global::System.Decimal valo_unitario)
        {
            // Built through the setters, so every assignment raises change notifications;
            // desc_servico, codi_produto, codi_unidade_medida and codi_ordem_servico_oficina are
            // not parameters and stay null.
            ralritor_o_s_oficina_servico_executar ralritor_o_s_oficina_servico_executar = new ralritor_o_s_oficina_servico_executar();
            ralritor_o_s_oficina_servico_executar.codi_o_s_oficina_servico_executar = codi_o_s_oficina_servico_executar;
            ralritor_o_s_oficina_servico_executar.valo_total = valo_total;
            ralritor_o_s_oficina_servico_executar.qtde_produto = qtde_produto;
            ralritor_o_s_oficina_servico_executar.valo_unitario = valo_unitario;
            // Example: Createsupra_o_s_oficina_servico_executar(5, 25.00m, 2.5m, 10.00m) yields
            // key 5, valo_total 25.00, qtde_produto 2.5 and valo_unitario 10.00; the three
            // decimals are stored as given, with no check that 2.5 times 10.00 equals 25.00.
            return ralritor_o_s_oficina_servico_executar;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_o_s_oficina_servico_executar
        {
            get
            {
                return _codi_o_s_oficina_servico_executar;
            }
            // The key setter alone skips equal values, so setting the key to what it already holds
            // does nothing; an ObjectContext does not let a tracked entity's key change, and this
            // keeps harmless re-assignments from raising a change.
            set
            {
                if (_codi_o_s_oficina_servico_executar != value)
                {
                    ReportPropertyChanging("codi_o_s_oficina_servico_executar");
                    _codi_o_s_oficina_servico_executar = StructuralObject.SetValidValue(value, "codi_o_s_oficina_servico_executar");
                    ReportPropertyChanged("codi_o_s_oficina_servico_executar");
                }
            }
        }
        private global::System.Int32 _codi_o_s_oficina_servico_executar;
        /// <summary>
        /// An item may have no parent order because this foreign key is nullable; it backs the
        /// ralritor_o_s_oficina reference below.
        /// </summary>
        private global::System.Int32? _codi_ordem_servico_oficina;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Int32? codi_ordem_servico_oficina
        {
            get
            {
                return _codi_ordem_servico_oficina;
            }
            // Reports a change on every write, equal value or not, as do all the other non-key
            // setters in this class, so a tracked item is marked modified by any assignment.
            set
            {
                ReportPropertyChanging("codi_ordem_servico_oficina");
                _codi_ordem_servico_oficina = StructuralObject.SetValidValue(value, "codi_ordem_servico_oficina");
                ReportPropertyChanged("codi_ordem_servico_oficina");
            }
        }
        private global::System.String _desc_servico;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_servico
        {
            get
            {
                return _desc_servico;
            }
            set
            {
                // The true argument declares the string nullable, so null is stored; with false,
                // SetValidValue would throw ConstraintException on null.
                ReportPropertyChanging("desc_servico");
                _desc_servico = StructuralObject.SetValidValue(value, true, "desc_servico");
                ReportPropertyChanged("desc_servico");
            }
        }
        /// <summary>
        /// Stored on its own: nothing in this class recomputes valo_total when qtde_produto or
        /// valo_unitario change, so moving qtde_produto from 2.5 to 3 leaves a total of 25.00
        /// untouched until a caller writes it.
        /// </summary>
        private global::System.Decimal _valo_total;
    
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
                ReportPropertyChanging("valo_total");
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
            }
        }
        /// <summary>
        /// Nullable product code with no navigation property in this class; null means no product
        /// is set.
        /// </summary>
        private Nullable<global::System.Int32> _codi_produto;
    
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
                ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
            }
        }
        /// <summary>
        /// Nullable unit code. Nothing in this class copies between it and the geral_unidade_medida
        /// navigation property, so the code and the related entity are set separately here.
        /// </summary>
        private Nullable<global::System.Int16> _codi_unidade_medida;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_unidade_medida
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
        /// <summary>
        /// Decimal rather than integer, so fractional quantities such as 2.5 are kept exactly.
        /// </summary>
        private global::System.Decimal _qtde_produto;
    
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
                ReportPropertyChanging("qtde_produto");
                _qtde_produto = StructuralObject.SetValidValue(value, "qtde_produto");
                ReportPropertyChanged("qtde_produto");
            }
        }
        private global::System.Decimal _valo_unitario;
    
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
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
            }
        }

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_o_s_oficinasupra_o_s_oficina_servico_executar", "ralritor_o_s_oficina")]
        public ralritor_o_s_oficina ralritor_o_s_oficina
        {
            // DataMember includes the parent order in data-contract serialization, while XmlIgnore
            // and SoapIgnore keep it out of XML and SOAP output.
            get
            {
                // The relationship name must match the RalritorModelo association string exactly;
                // the result is null when the parent order is not loaded or not linked.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_o_s_oficina>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_servico_executar", "ralritor_o_s_oficina").Value;
            }
            // Sets the Value of the same EntityReference the getter reads; assigning null removes
            // the link to the parent order.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_o_s_oficina>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_servico_executar", "ralritor_o_s_oficina").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_o_s_oficina> ralritor_o_s_oficinaReference
        {
            // Returns the EntityReference itself, giving callers Load, IsLoaded and EntityKey for
            // the parent order link; Browsable(false) hides it from property grids.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_o_s_oficina>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_servico_executar", "ralritor_o_s_oficina");
            }
            set
            {
                // Null is ignored here, so the reference object cannot be replaced with null;
                // clear the link through the ralritor_o_s_oficina property.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_o_s_oficina>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_servico_executar", "ralritor_o_s_oficina", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_o_s_oficina_servico_executargeral_unidade_medida", "geral_unidade_medida")]
        public geral_unidade_medida geral_unidade_medida
        {
            // Reads through a separate association string from the order link, so the unit of
            // measure is tracked as its own relationship; the result is null when no unit is
            // loaded or linked.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_o_s_oficina_servico_executargeral_unidade_medida", "geral_unidade_medida").Value;
            }
            // Assigning null here unlinks the unit of measure.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_o_s_oficina_servico_executargeral_unidade_medida", "geral_unidade_medida").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_unidade_medida> geral_unidade_medidaReference
        {
            // Exposes the unit's EntityReference, for example to call Load when the unit was not
            // fetched with the item.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_o_s_oficina_servico_executargeral_unidade_medida", "geral_unidade_medida");
            }
            set
            {
                // Null is skipped, so this setter only ever attaches a reference through
                // InitializeRelatedReference, as the data-contract serializer does on
                // deserialization; to clear the unit, set geral_unidade_medida to null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_o_s_oficina_servico_executargeral_unidade_medida", "geral_unidade_medida", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
