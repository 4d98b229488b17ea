/*
 * Defines an Entity Framework entity for the FrotaModelo type frota_venda_combustivel. It holds an
 * integer key, nullable short, DateTime, decimal and string columns, and single-valued links to
 * frota_bomba_combustivel and geral_relacionamento. Scalar values live in private fields, and
 * every write is reported to the inherited EntityObject change tracking before and after it
 * happens. Related entities are reached only through the RelationshipManager, keyed by
 * relationship name and role. The short columns codi_bomba_combustivel and codi_relacionamento are
 * stored apart from those links, and nothing here keeps the two in step.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Frota
{
    #region Entities
    /// <summary>
    /// Marked both Serializable and DataContract with reference tracking, so the same instance can
    /// go through binary or WCF-style serialization without duplicating entities reachable twice.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_venda_combustivel")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class frota_venda_combustivel : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new frota_venda_combustivel object.
        /// </summary>
        /// <param name="codi_venda_combustivel">Initial value of the codi_venda_combustivel property.</param>
        public static frota_venda_combustivel Createfrota_venda_combustivel(int codi_venda_combustivel)
        {
            // The factory only sets the key; the strings come back null and the nullable numbers
            // and date come back without a value until assigned.
            frota_venda_combustivel frota_venda_combustivel = new frota_venda_combustivel();
            frota_venda_combustivel.codi_venda_combustivel = codi_venda_combustivel;
            return frota_venda_combustivel;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// The key is the only column declared non-nullable here, so it is the one value the
        /// factory requires.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_venda_combustivel
        {
            get
            {
                return _codi_venda_combustivel;
            }
            set
            {
                // The guard means re-assigning the current key raises no change notification. With
                // the field's default of 0, calling the factory with 0 therefore raises none
                // either.
                if (_codi_venda_combustivel != value)
                {
                    ReportPropertyChanging("codi_venda_combustivel");
                    _codi_venda_combustivel = StructuralObject.SetValidValue(value, "codi_venda_combustivel");
                    ReportPropertyChanged("codi_venda_combustivel");
                }
            }
        }
        private int _codi_venda_combustivel;
    
        /// <summary>
        /// Has no equality guard, so even assigning the same number reports a change to the
        /// tracker.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_bomba_combustivel
        {
            get
            {
                return _codi_bomba_combustivel;
            }
            set
            {
                ReportPropertyChanging("codi_bomba_combustivel");
                _codi_bomba_combustivel = StructuralObject.SetValidValue(value, "codi_bomba_combustivel");
                ReportPropertyChanged("codi_bomba_combustivel");
            }
        }
        private Nullable<short> _codi_bomba_combustivel;
    
        /// <summary>
        /// The date is stored as given; this code does no time-zone or range handling.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_venda_combustivel
        {
            get
            {
                return _data_venda_combustivel;
            }
            set
            {
                ReportPropertyChanging("data_venda_combustivel");
                _data_venda_combustivel = StructuralObject.SetValidValue(value, "data_venda_combustivel");
                ReportPropertyChanged("data_venda_combustivel");
            }
        }
        private Nullable<global::System.DateTime> _data_venda_combustivel;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_documento
        {
            get
            {
                return _nume_documento;
            }
            set
            {
                ReportPropertyChanging("nume_documento");
                // The true argument tells SetValidValue the column is nullable, so null is
                // accepted. With false, a null string would be rejected with an exception instead
                // of being stored.
                _nume_documento = StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
            }
        }
        private string _nume_documento;
    
        /// <summary>
        /// Holds a bare number; assigning it neither loads nor changes the geral_relacionamento
        /// navigation property below.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
            }
        }
        private Nullable<short> _codi_relacionamento;
    
        /// <summary>
        /// Quantity, unit price, total and cost values are separate decimals; for example, setting
        /// qtde_venda_combustivel to 10 and prec_unitario to 5 leaves valo_total unchanged until
        /// something assigns it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> qtde_venda_combustivel
        {
            get
            {
                return _qtde_venda_combustivel;
            }
            set
            {
                ReportPropertyChanging("qtde_venda_combustivel");
                _qtde_venda_combustivel = StructuralObject.SetValidValue(value, "qtde_venda_combustivel");
                ReportPropertyChanged("qtde_venda_combustivel");
            }
        }
        private Nullable<decimal> _qtde_venda_combustivel;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> prec_unitario
        {
            get
            {
                return _prec_unitario;
            }
            set
            {
                ReportPropertyChanging("prec_unitario");
                _prec_unitario = StructuralObject.SetValidValue(value, "prec_unitario");
                ReportPropertyChanged("prec_unitario");
            }
        }
        private Nullable<decimal> _prec_unitario;
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string obse_venda_combustivel
        {
            get
            {
                return _obse_venda_combustivel;
            }
            set
            {
                ReportPropertyChanging("obse_venda_combustivel");
                // Same nullable string handling as nume_documento, so clearing the observation
                // with null is allowed.
                _obse_venda_combustivel = StructuralObject.SetValidValue(value, true, "obse_venda_combustivel");
                ReportPropertyChanged("obse_venda_combustivel");
            }
        }
        private string _obse_venda_combustivel;
    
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
                // Every scalar setter follows this three-step order; reversing or dropping a
                // report call would leave the tracker unaware of the original or the new value.
                ReportPropertyChanging("cust_unitario");
                _cust_unitario = StructuralObject.SetValidValue(value, "cust_unitario");
                ReportPropertyChanged("cust_unitario");
            }
        }
        private Nullable<decimal> _cust_unitario;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> cust_total
        {
            get
            {
                return _cust_total;
            }
            set
            {
                ReportPropertyChanging("cust_total");
                _cust_total = StructuralObject.SetValidValue(value, "cust_total");
                ReportPropertyChanged("cust_total");
            }
        }
        private Nullable<decimal> _cust_total;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Kept out of XML and SOAP output, where an entity graph with back-references could not be
        /// written, but included in DataContract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_venda_combustivelfrota_bomba_combustivel", "frota_bomba_combustivel")]
        public frota_bomba_combustivel frota_bomba_combustivel
        {
            get
            {
                // Reads the related bomb entity through the RelationshipManager each time, so the
                // result reflects whatever is currently attached and can be null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_bomba_combustivel>("FrotaModelo.frota_venda_combustivelfrota_bomba_combustivel", "frota_bomba_combustivel").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_bomba_combustivel>("FrotaModelo.frota_venda_combustivelfrota_bomba_combustivel", "frota_bomba_combustivel").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<frota_bomba_combustivel> frota_bomba_combustivelReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_bomba_combustivel>("FrotaModelo.frota_venda_combustivelfrota_bomba_combustivel", "frota_bomba_combustivel");
            }
            set
            {
                // A null assignment is silently ignored, so it can never clear the reference the
                // entity already has.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_bomba_combustivel>("FrotaModelo.frota_venda_combustivelfrota_bomba_combustivel", "frota_bomba_combustivel", value);
                }
            }
        }
    
        /// <summary>
        /// Second link, resolved through the relationship named
        /// frota_venda_combustivelgeral_relacionamento; its string names must match the FrotaModelo
        /// definitions or the lookup fails at runtime.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_venda_combustivelgeral_relacionamento", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.frota_venda_combustivelgeral_relacionamento", "geral_relacionamento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.frota_venda_combustivelgeral_relacionamento", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// Mirrors frota_bomba_combustivelReference: the getter returns the live reference object,
        /// and the setter initializes it from a non-null value.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.frota_venda_combustivelgeral_relacionamento", "geral_relacionamento");
            }
            set
            {
                // Only a non-null reference is handed to InitializeRelatedReference; a null one
                // leaves the current link untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("FrotaModelo.frota_venda_combustivelgeral_relacionamento", "geral_relacionamento", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
