/*
 * Maps one row of the FrotaModelo entity frota_receita_frete_servico onto an object that an Entity
 * Framework ObjectContext can track. Each scalar setter brackets its write with
 * ReportPropertyChanging and ReportPropertyChanged, so the change tracker sees the old and new
 * value. SetValidValue applies the model's nullability rules. The related vehicle is not held in a
 * field: both navigation properties fetch it from the RelationshipManager by relationship name and
 * role, so they read and write the same reference.
 */
using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Frota
{
    /// <summary>
    /// The namespace and type name here must match the conceptual model so query results map to
    /// this class. IsReference=true makes the data contract serializer keep object identity, so an
    /// entity reached twice through relationships is written once rather than duplicated.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_receita_frete_servico")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class frota_receita_frete_servico : EntityObject
    {
        /// <summary>
        /// Create a new frota_receita_frete_servico object.
        /// </summary>
        /// <param name="codi_receita_frete_servico">Initial value of the codi_receita_frete_servico property.</param>
        public static frota_receita_frete_servico Createfrota_receita_frete_servico(global::System.Int32 codi_receita_frete_servico)
        {
            frota_receita_frete_servico frota_receita_frete_servico = new frota_receita_frete_servico();
            // Assigning through the property runs the setter's equality test. For example, a key
            // of 0 equals the field's default of 0, so no change is reported for it.
            frota_receita_frete_servico.codi_receita_frete_servico = codi_receita_frete_servico;
            return frota_receita_frete_servico;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_receita_frete_servico
        {
            get
            {
                return _codi_receita_frete_servico;
            }
            set
            {
                if (_codi_receita_frete_servico != value)
                {
                    // Changing is reported before the field is written and Changed after it. This
                    // order lets the tracker record the original value before the new one replaces
                    // it.
                    ReportPropertyChanging("codi_receita_frete_servico");
                    _codi_receita_frete_servico = StructuralObject.SetValidValue(value, "codi_receita_frete_servico");
                    ReportPropertyChanged("codi_receita_frete_servico");
                }
            }
        }
        private global::System.Int32 _codi_receita_frete_servico;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // Unlike the key setter, this one has no equality test, so assigning the current
                // company code again still raises both notifications.
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("codi_veiculo_maquina");
                _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                ReportPropertyChanged("codi_veiculo_maquina");
            }
        }
        private Nullable<global::System.Int16> _codi_veiculo_maquina;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_receita
        {
            get
            {
                return _nume_receita;
            }
            set
            {
                ReportPropertyChanging("nume_receita");
                // The true argument tells SetValidValue that the string may be null, so clearing
                // the number with null is accepted rather than rejected.
                _nume_receita = StructuralObject.SetValidValue(value, true, "nume_receita");
                ReportPropertyChanged("nume_receita");
            }
        }
        private global::System.String _nume_receita;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_receita
        {
            get
            {
                return _data_receita;
            }
            set
            {
                ReportPropertyChanging("data_receita");
                _data_receita = StructuralObject.SetValidValue(value, "data_receita");
                ReportPropertyChanged("data_receita");
            }
        }
        private Nullable<global::System.DateTime> _data_receita;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_receita
        {
            get
            {
                return _valo_receita;
            }
            set
            {
                ReportPropertyChanging("valo_receita");
                _valo_receita = StructuralObject.SetValidValue(value, "valo_receita");
                ReportPropertyChanged("valo_receita");
            }
        }
        private Nullable<global::System.Decimal> _valo_receita;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_receita
        {
            get
            {
                return _obse_receita;
            }
            set
            {
                ReportPropertyChanging("obse_receita");
                _obse_receita = StructuralObject.SetValidValue(value, true, "obse_receita");
                ReportPropertyChanged("obse_receita");
            }
        }
        private global::System.String _obse_receita;
        
        #region Navigation Properties
        
        /// <summary>
        /// XmlIgnore and SoapIgnore leave the related vehicle out of XML and SOAP output.
        /// DataMember keeps it in data-contract serialization, where IsReference handles cycles.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "geral_veiculo_maquinafrota_receita_frete_servico", "geral_veiculo_maquina")]
        public geral_veiculo_maquina geral_veiculo_maquina
        {
            get
            {
                // The first argument is the namespace-qualified association name and the second is
                // the target role. Value is null when no vehicle is set or the reference has not
                // been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("FrotaModelo.geral_veiculo_maquinafrota_receita_frete_servico", "geral_veiculo_maquina").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("FrotaModelo.geral_veiculo_maquinafrota_receita_frete_servico", "geral_veiculo_maquina").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, so callers can load the vehicle or check whether it
        /// is loaded. Browsable(false) hides it from designers and property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_veiculo_maquina> geral_veiculo_maquinaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("FrotaModelo.geral_veiculo_maquinafrota_receita_frete_servico", "geral_veiculo_maquina");
            }
            set
            {
                // Assigning null is ignored and leaves the current reference in place. A non-null
                // reference is attached to this entity's RelationshipManager through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_veiculo_maquina>("FrotaModelo.geral_veiculo_maquinafrota_receita_frete_servico", "geral_veiculo_maquina", value);
                }
            }
        }

        #endregion

    }
}
