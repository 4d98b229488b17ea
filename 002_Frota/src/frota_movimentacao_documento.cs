/*
 * Represents one row of the FrotaModelo entity frota_movimentacao_documento as an Entity Framework
 * EntityObject. It holds an integer key, two optional dates, an optional text field and three
 * optional short codes, plus references to a geral_veiculo_maquina and a frota_documento_vistoria.
 * Each scalar setter wraps its assignment in ReportPropertyChanging and ReportPropertyChanged so
 * the base class change tracking sees the old and the new value. The navigation properties keep no
 * state of their own: every read and write goes through the RelationshipManager, keyed by
 * association name and target role. The short code fields and the navigation references are stored
 * separately, and nothing in this class copies one into the other.
 */
namespace Frota
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Serializable and DataContract let the entity travel through binary and WCF serialization.
    /// IsReference=true makes the serializer write a shared or cyclic related entity once instead
    /// of recursing through it. EdmEntityType ties the class to the conceptual model entity that
    /// the mapping uses.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="FrotaModelo", Name="frota_movimentacao_documento")]
    public class frota_movimentacao_documento : EntityObject
    {
        /// <summary>
        /// Entity key backing field; it stays 0 until the factory or the key setter assigns it.
        /// </summary>
        private int _codi_movimentacao_documento;
        /// <summary>
        /// The remaining backing fields are all nullable, so null stands for a database NULL, and a
        /// new instance starts with every one of them null.
        /// </summary>
        private Nullable<System.DateTime> _data_movimentacao_documento;
        private string _hist_movimentacao_documento;
        private Nullable<System.DateTime> _data_validade_documento;
        private Nullable<short> _codi_veiculo_maquina;
        private Nullable<short> _codi_documento_vistoria;
        private Nullable<short> _codi_empresa;

        /// <summary>
        /// Create a new frota_movimentacao_documento object.
        /// </summary>
        /// <param name="codi_movimentacao_documento">Initial value of the codi_movimentacao_documento property.</param>
        public static frota_movimentacao_documento Createfrota_movimentacao_documento(int codi_movimentacao_documento)
        {
            // Only the key is set: Createfrota_movimentacao_documento(7) yields key 7 with no
            // dates, text or codes. Passing 0 leaves the key at its default and raises no
            // notification, because the key setter skips equal values.
            return new frota_movimentacao_documento(){codi_movimentacao_documento=codi_movimentacao_documento};
        }
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int codi_movimentacao_documento
        {
            get
            {
                return _codi_movimentacao_documento;
            }
            set
            {
                // Only the key setter skips the notifications for an unchanged value. For an
                // entity already attached to a context, Entity Framework rejects a real change to
                // a key property once ReportPropertyChanging is raised, so reassigning the same
                // key must not raise it.
                if (_codi_movimentacao_documento != value)
                {
                    // Changing is raised before the field is overwritten so the tracker can still
                    // capture the original value, and Changed follows once the new value is
                    // stored. The tracker expects the two calls in this order around the
                    // assignment.
                    ReportPropertyChanging("codi_movimentacao_documento");
                    _codi_movimentacao_documento = StructuralObject.SetValidValue(value, "codi_movimentacao_documento");
                    ReportPropertyChanged("codi_movimentacao_documento");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.DateTime> data_movimentacao_documento
        {
            get
            {
                return _data_movimentacao_documento;
            }
            set
            {
                // Unlike the key, non-key setters raise both notifications even when the new value
                // equals the old one, so assigning the same date again still reports a change.
                ReportPropertyChanging("data_movimentacao_documento");
                _data_movimentacao_documento = StructuralObject.SetValidValue(value, "data_movimentacao_documento");
                ReportPropertyChanged("data_movimentacao_documento");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string hist_movimentacao_documento
        {
            get
            {
                return _hist_movimentacao_documento;
            }
            set
            {
                ReportPropertyChanging("hist_movimentacao_documento");
                // Passing true tells SetValidValue that null is allowed, matching IsNullable=true
                // on the attribute, so clearing the text does not throw.
                _hist_movimentacao_documento = StructuralObject.SetValidValue(value, true, "hist_movimentacao_documento");
                ReportPropertyChanged("hist_movimentacao_documento");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.DateTime> data_validade_documento
        {
            get
            {
                return _data_validade_documento;
            }
            set
            {
                ReportPropertyChanging("data_validade_documento");
                _data_validade_documento = StructuralObject.SetValidValue(value, "data_validade_documento");
                ReportPropertyChanged("data_validade_documento");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("codi_veiculo_maquina");
                // The raw short code is kept apart from the geral_veiculo_maquina navigation
                // property below, and setting it here does not touch the RelationshipManager.
                _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                ReportPropertyChanged("codi_veiculo_maquina");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> codi_documento_vistoria
        {
            get
            {
                return _codi_documento_vistoria;
            }
            set
            {
                ReportPropertyChanging("codi_documento_vistoria");
                _codi_documento_vistoria = StructuralObject.SetValidValue(value, "codi_documento_vistoria");
                ReportPropertyChanged("codi_documento_vistoria");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("FrotaModelo", "frota_movimentacao_documentogeral_veiculo_maquina", "geral_veiculo_maquina")]
        public geral_veiculo_maquina geral_veiculo_maquina
        {
            get
            {
                // Reads the Value of the EntityReference that the RelationshipManager keeps for
                // this association and role. It is null when no related vehicle is available.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("FrotaModelo.frota_movimentacao_documentogeral_veiculo_maquina", "geral_veiculo_maquina").Value;
            }
            // Assigning sets the Value of that same EntityReference, so this property and
            // geral_veiculo_maquinaReference work on one relationship end.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("FrotaModelo.frota_movimentacao_documentogeral_veiculo_maquina", "geral_veiculo_maquina").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<geral_veiculo_maquina> geral_veiculo_maquinaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("FrotaModelo.frota_movimentacao_documentogeral_veiculo_maquina", "geral_veiculo_maquina");
            }
            set
            {
                // A null assignment is ignored rather than clearing anything. A non-null
                // EntityReference is handed to InitializeRelatedReference, which binds a
                // deserialized reference object to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_veiculo_maquina>("FrotaModelo.frota_movimentacao_documentogeral_veiculo_maquina", "geral_veiculo_maquina", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("FrotaModelo", "frota_documento_vistoriafrota_movimentacao_documento", "frota_documento_vistoria")]
        public frota_documento_vistoria frota_documento_vistoria
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_documento_vistoria>("FrotaModelo.frota_documento_vistoriafrota_movimentacao_documento", "frota_documento_vistoria").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_documento_vistoria>("FrotaModelo.frota_documento_vistoriafrota_movimentacao_documento", "frota_documento_vistoria").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<frota_documento_vistoria> frota_documento_vistoriaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_documento_vistoria>("FrotaModelo.frota_documento_vistoriafrota_movimentacao_documento", "frota_documento_vistoria");
            }
            set
            {
                // Same pattern for the inspection document relationship: null is ignored, and any
                // other reference is initialized for role frota_documento_vistoria.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_documento_vistoria>("FrotaModelo.frota_documento_vistoriafrota_movimentacao_documento", "frota_documento_vistoria", value);
                }
            }
        }

        #endregion

    }
}
