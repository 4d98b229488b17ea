/*
 * Represents one instalment row of the RalritorModelo entity ralritor_o_s_oficina_parcela as an
 * Entity Framework EntityObject, holding its key, an optional order key, nume_parcela,
 * nume_modalidade, valo_parcela, an optional codi_cliente and an optional due date. Each scalar
 * property keeps its value in a private field and brackets every write with ReportPropertyChanging
 * and ReportPropertyChanged, which is how an ObjectContext tracking the object learns of edits.
 * The static factory fills only the non-nullable properties. The parent order is reached through
 * the RelationshipManager under one association name, either as the entity itself or as its
 * EntityReference.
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
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_o_s_oficina_parcela")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_o_s_oficina_parcela : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_o_s_oficina_parcela object.
        /// </summary>
        /// <param name="codi_ordem_servico_oficina_parcela">Initial value of the codi_ordem_servico_oficina_parcela property.</param>
        /// <param name="nume_parcela">Initial value of the nume_parcela property.</param>
        /// <param name="nume_modalidade">Initial value of the nume_modalidade property.</param>
        /// <param name="valo_parcela">Initial value of the valo_parcela property.</param>
        public static ralritor_o_s_oficina_parcela Createsupra_o_s_oficina_parcela(global::System.Int32 codi_ordem_servico_oficina_parcela, global::System.Int16 nume_parcela, global::System.Int16 nume_modalidade, global::System.Decimal valo_parcela)
        {
            // The object is filled through its public setters rather than its fields, so each
            // assignment raises the same change notifications a later edit would; anything not
            // passed in keeps its default, leaving codi_ordem_servico_oficina, codi_cliente and
            // data_vencimento null.
            ralritor_o_s_oficina_parcela ralritor_o_s_oficina_parcela = new ralritor_o_s_oficina_parcela();
            ralritor_o_s_oficina_parcela.codi_ordem_servico_oficina_parcela = codi_ordem_servico_oficina_parcela;
            ralritor_o_s_oficina_parcela.nume_parcela = nume_parcela;
            ralritor_o_s_oficina_parcela.nume_modalidade = nume_modalidade;
            ralritor_o_s_oficina_parcela.valo_parcela = valo_parcela;
            // Example: Createsupra_o_s_oficina_parcela(7, 1, 2, 150.00m) returns an instalment
            // with key 7, nume_parcela 1, nume_modalidade 2 and valo_parcela 150.00, linked to no
            // order.
            return ralritor_o_s_oficina_parcela;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_ordem_servico_oficina_parcela
        {
            get
            {
                return _codi_ordem_servico_oficina_parcela;
            }
            // Only this key setter compares first and returns early on an equal value, so
            // re-assigning the current key raises no notifications; an ObjectContext does not let
            // the key of a tracked entity change, and the guard keeps same-value assignments from
            // reaching it.
            set
            {
                if (_codi_ordem_servico_oficina_parcela != value)
                {
                    ReportPropertyChanging("codi_ordem_servico_oficina_parcela");
                    // SetValidValue checks the value against the property's nullability and hands
                    // it back; a non-nullable Int32 passes unchanged.
                    _codi_ordem_servico_oficina_parcela = StructuralObject.SetValidValue(value, "codi_ordem_servico_oficina_parcela");
                    ReportPropertyChanged("codi_ordem_servico_oficina_parcela");
                }
            }
        }
        /// <summary>
        /// Defaults to 0, so an instalment built with new instead of the factory has key 0 until a
        /// value is set.
        /// </summary>
        private global::System.Int32 _codi_ordem_servico_oficina_parcela;
        /// <summary>
        /// This nullable foreign key and the ralritor_o_s_oficina navigation property describe the
        /// same link; an instalment may exist with no parent order.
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
            // No equality check here or in any later scalar setter: even assigning the current
            // value reports a change, so a tracked instalment is counted as modified after any
            // write.
            set
            {
                // The Changing call must come before the field write and the Changed call after
                // it, so the tracker sees the old value first and then the new one.
                ReportPropertyChanging("codi_ordem_servico_oficina");
                _codi_ordem_servico_oficina = StructuralObject.SetValidValue(value, "codi_ordem_servico_oficina");
                ReportPropertyChanged("codi_ordem_servico_oficina");
            }
        }
        /// <summary>
        /// Int16 field, so nume_parcela tops out at 32767 and an int argument needs an explicit
        /// cast.
        /// </summary>
        private global::System.Int16 _nume_parcela;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 nume_parcela
        {
            get
            {
                return _nume_parcela;
            }
            set
            {
                ReportPropertyChanging("nume_parcela");
                _nume_parcela = StructuralObject.SetValidValue(value, "nume_parcela");
                ReportPropertyChanged("nume_parcela");
            }
        }
        private global::System.Int16 _nume_modalidade;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 nume_modalidade
        {
            get
            {
                return _nume_modalidade;
            }
            set
            {
                ReportPropertyChanging("nume_modalidade");
                _nume_modalidade = StructuralObject.SetValidValue(value, "nume_modalidade");
                ReportPropertyChanged("nume_modalidade");
            }
        }
        /// <summary>
        /// Non-nullable decimal; this setter applies no range or scale rule, so a negative amount
        /// or one with many decimal places is stored as given.
        /// </summary>
        private global::System.Decimal _valo_parcela;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_parcela
        {
            get
            {
                return _valo_parcela;
            }
            set
            {
                ReportPropertyChanging("valo_parcela");
                _valo_parcela = StructuralObject.SetValidValue(value, "valo_parcela");
                ReportPropertyChanged("valo_parcela");
            }
        }
        /// <summary>
        /// A nullable Int16 with no navigation property in this class, so the client is known here
        /// only by this number; null means none is set.
        /// </summary>
        private Nullable<global::System.Int16> _codi_cliente;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_cliente
        {
            get
            {
                return _codi_cliente;
            }
            set
            {
                ReportPropertyChanging("codi_cliente");
                _codi_cliente = StructuralObject.SetValidValue(value, "codi_cliente");
                ReportPropertyChanged("codi_cliente");
            }
        }
        /// <summary>
        /// Nullable, so an instalment can exist with no due date; the factory never sets it.
        /// </summary>
        private Nullable<global::System.DateTime> _data_vencimento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_vencimento
        {
            get
            {
                return _data_vencimento;
            }
            set
            {
                ReportPropertyChanging("data_vencimento");
                _data_vencimento = StructuralObject.SetValidValue(value, "data_vencimento");
                ReportPropertyChanged("data_vencimento");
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
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_o_s_oficinasupra_o_s_oficina_parcela", "ralritor_o_s_oficina")]
        public ralritor_o_s_oficina ralritor_o_s_oficina
        {
            // XmlIgnore and SoapIgnore leave the order out of XML and SOAP output while DataMember
            // keeps it in data-contract output, where IsReference=true on the class writes a
            // shared or cyclic object once.
            get
            {
                // The relationship name string must match the association in the RalritorModelo
                // model exactly, or the lookup fails at run time; it returns null when no order is
                // loaded or linked.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_o_s_oficina>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_parcela", "ralritor_o_s_oficina").Value;
            }
            // Writes go to the same EntityReference the getter reads, so a value set here is what
            // ralritor_o_s_oficinaReference.Value returns next.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_o_s_oficina>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_parcela", "ralritor_o_s_oficina").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_o_s_oficina> ralritor_o_s_oficinaReference
        {
            // Returns the EntityReference itself rather than the order, giving callers Load,
            // IsLoaded and EntityKey for the link; Browsable(false) hides it from property grids.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_o_s_oficina>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_parcela", "ralritor_o_s_oficina");
            }
            // DataMember lets the data-contract serializer set this property on deserialization,
            // and a non-null value is attached through InitializeRelatedReference under the same
            // association name.
            set
            {
                // A null assignment is ignored, so this setter can never clear the reference; to
                // unlink the order, set ralritor_o_s_oficina to null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_o_s_oficina>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_parcela", "ralritor_o_s_oficina", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
