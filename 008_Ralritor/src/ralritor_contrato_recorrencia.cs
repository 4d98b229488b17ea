/*
 * Represents one ralritor_contrato_recorrencia row for the object context. Each scalar property
 * reads a private backing field, and its setter passes the new value through
 * StructuralObject.SetValidValue between the two change-tracking reports. The static factory
 * builds a detached instance and fills the key and the three non-nullable columns through those
 * same setters. Related rows are not held in fields. geral_relacionamento and the
 * ralritor_contrato_recorrencia_item collection are fetched from the RelationshipManager on every
 * access, by relationship name, so those name strings must match the model's association names
 * exactly.
 */
namespace Ralritor {
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Entity mapped to the RalritorModelo type ralritor_contrato_recorrencia. It derives from
    /// EntityObject, so change tracking depends on every setter raising ReportPropertyChanging
    /// before the write and ReportPropertyChanged after it. DataContract with IsReference=true
    /// keeps shared and cyclic references intact when related entities are serialized together.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_contrato_recorrencia")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_contrato_recorrencia : EntityObject {
        /// <summary>
        /// Create a new ralritor_contrato_recorrencia object.
        /// </summary>
        /// <param name="data_mes_vencimento">Initial value of the data_mes_vencimento property.</param>
        /// <param name="valo_recorrencia">Initial value of the valo_recorrencia property.</param>
        /// <param name="codi_contrato_recorrencia">Initial value of the codi_contrato_recorrencia property.</param>
        /// <param name="data_dia_vencimento">Initial value of the data_dia_vencimento property.</param>
        public static ralritor_contrato_recorrencia Createsupra_contrato_recorrencia(int codi_contrato_recorrencia, global::System.SByte data_dia_vencimento, global::System.SByte data_mes_vencimento, decimal valo_recorrencia) {
            // Nullable properties stay null and the navigation properties stay empty; attaching
            // the object to a context is left to the caller. data_dia_vencimento and
            // data_mes_vencimento are both sbyte and sit next to each other, so swapping them
            // still compiles. For example, a call with (10, 5, 3, 150m) gives key 10,
            // data_dia_vencimento 5, data_mes_vencimento 3 and valo_recorrencia 150.
            ralritor_contrato_recorrencia ralritor_contrato_recorrencia = new ralritor_contrato_recorrencia();
            // Assigning through the property rather than the field raises the change reports even
            // though the object is not attached yet. A new instance's key starts at 0, so passing
            // 0 here skips the key setter's body entirely.
            ralritor_contrato_recorrencia.codi_contrato_recorrencia = codi_contrato_recorrencia;
            ralritor_contrato_recorrencia.data_dia_vencimento = data_dia_vencimento;
            ralritor_contrato_recorrencia.data_mes_vencimento = data_mes_vencimento;
            ralritor_contrato_recorrencia.valo_recorrencia = valo_recorrencia;
            return ralritor_contrato_recorrencia;
        }
        /// <summary>
        /// EntityKeyProperty=true makes this int the entity's identity in the context, and
        /// IsNullable=false means it always holds a value, 0 by default.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_contrato_recorrencia {
            get {
                return _codi_contrato_recorrencia;
            }
            set {
                // Only the key setter compares before writing, so re-assigning the current value
                // raises no change reports. Every other setter reports on every assignment,
                // including one that leaves the value unchanged.
                if ((_codi_contrato_recorrencia != value)) {
                    this.ReportPropertyChanging("codi_contrato_recorrencia");
                    _codi_contrato_recorrencia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_contrato_recorrencia");
                    this.ReportPropertyChanged("codi_contrato_recorrencia");
                }
            }
        }
        private int _codi_contrato_recorrencia;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_relacionamento {
            get {
                return _codi_relacionamento;
            }
            // There is no equality check here, so writing the same value still raises both
            // reports; null is a valid value for this Nullable<short>.
            set {
                this.ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento");
                this.ReportPropertyChanged("codi_relacionamento");
            }
        }
        private Nullable<short> _codi_relacionamento;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string tipo_recorrencia {
            get {
                return _tipo_recorrencia;
            }
            set {
                this.ReportPropertyChanging("tipo_recorrencia");
                // The true argument selects the nullable string overload, so null is stored as
                // given; with false, SetValidValue would throw on null.
                _tipo_recorrencia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_recorrencia");
                this.ReportPropertyChanged("tipo_recorrencia");
            }
        }
        private string _tipo_recorrencia;

        /// <summary>
        /// As a non-nullable sbyte, the stored value always lies between -128 and 127; this
        /// property enforces no narrower range.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.SByte data_dia_vencimento {
            get {
                return _data_dia_vencimento;
            }
            set {
                this.ReportPropertyChanging("data_dia_vencimento");
                _data_dia_vencimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_dia_vencimento");
                this.ReportPropertyChanged("data_dia_vencimento");
            }
        }
        private global::System.SByte _data_dia_vencimento;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.SByte data_mes_vencimento {
            get {
                return _data_mes_vencimento;
            }
            set {
                this.ReportPropertyChanging("data_mes_vencimento");
                _data_mes_vencimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_mes_vencimento");
                this.ReportPropertyChanged("data_mes_vencimento");
            }
        }
        private global::System.SByte _data_mes_vencimento;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_recorrencia {
            get {
                return _valo_recorrencia;
            }
            set {
                this.ReportPropertyChanging("valo_recorrencia");
                _valo_recorrencia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_recorrencia");
                this.ReportPropertyChanged("valo_recorrencia");
            }
        }
        private decimal _valo_recorrencia;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_funcionario {
            get {
                return _codi_funcionario;
            }
            set {
                this.ReportPropertyChanging("codi_funcionario");
                _codi_funcionario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_funcionario");
                this.ReportPropertyChanged("codi_funcionario");
            }
        }
        private Nullable<short> _codi_funcionario;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string mail_cobranca {
            get {
                return _mail_cobranca;
            }
            set {
                this.ReportPropertyChanging("mail_cobranca");
                // Passing true lets null through, and SetValidValue checks neither the string's
                // content nor its format.
                _mail_cobranca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "mail_cobranca");
                this.ReportPropertyChanged("mail_cobranca");
            }
        }
        private string _mail_cobranca;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_destinatario {
            get {
                return _nome_destinatario;
            }
            set {
                this.ReportPropertyChanging("nome_destinatario");
                _nome_destinatario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_destinatario");
                this.ReportPropertyChanged("nome_destinatario");
            }
        }
        private string _nome_destinatario;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_whatsapp_cobranca {
            get {
                return _nume_whatsapp_cobranca;
            }
            set {
                this.ReportPropertyChanging("nume_whatsapp_cobranca");
                // The value is stored as a string, so leading zeros and separators are kept; this
                // setter checks no length or pattern.
                _nume_whatsapp_cobranca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_whatsapp_cobranca");
                this.ReportPropertyChanged("nume_whatsapp_cobranca");
            }
        }
        private string _nume_whatsapp_cobranca;

        /// <summary>
        /// Nullable&lt;bool&gt; gives three states: true, false, and null when nothing is stored.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> stat_emissao_nfse {
            get {
                return _stat_emissao_nfse;
            }
            set {
                this.ReportPropertyChanging("stat_emissao_nfse");
                _stat_emissao_nfse = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_emissao_nfse");
                this.ReportPropertyChanged("stat_emissao_nfse");
            }
        }
        private Nullable<bool> _stat_emissao_nfse;

        /// <summary>
        /// DataMember lets DataContractSerializer carry the related object, while XmlIgnore and
        /// SoapIgnore stop XmlSerializer and SOAP formatting from following the relationship.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "geral_relacionamentosupra_contrato_recorrencia", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento {
            get {
                // Each read asks the RelationshipManager for the EntityReference and returns its
                // Value, which is null when no related entity is attached to that reference.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Ralritor.geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_contrato_recorrencia", "geral_relacionamento").Value;
            }
            // Assigning through Value changes the relationship in the context; assigning null
            // removes the current related entity from the reference.
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Ralritor.geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_contrato_recorrencia", "geral_relacionamento").Value = value;
            }
        }

        /// <summary>
        /// Browsable(false) hides the raw reference from property grids. This property exposes the
        /// EntityReference itself, so callers can use Load or check IsLoaded.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Ralritor.geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_contrato_recorrencia", "geral_relacionamento");
            }
            set {
                // A null assignment is skipped and the existing reference stays in place. A
                // non-null one is installed with InitializeRelatedReference, which is how a
                // deserializer restores this DataMember.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Ralritor.geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_contrato_recorrencia", "geral_relacionamento", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_contrato_recorrenciasupra_contrato_recorrencia_item", "ralritor_contrato_recorrencia_item")]
        public EntityCollection<ralritor_contrato_recorrencia_item> ralritor_contrato_recorrencia_item {
            get {
                // The returned EntityCollection is the live one owned by the RelationshipManager,
                // so Add and Remove on it change the relationship itself rather than a copy.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ralritor_contrato_recorrencia_item>("RalritorModelo.ralritor_contrato_recorrenciasupra_contrato_recorrencia_item", "ralritor_contrato_recorrencia_item");
            }
            set {
                // As with the reference, null is ignored; a non-null collection is installed
                // through InitializeRelatedCollection, which a deserializer uses to restore the
                // item list.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ralritor_contrato_recorrencia_item>("RalritorModelo.ralritor_contrato_recorrenciasupra_contrato_recorrencia_item", "ralritor_contrato_recorrencia_item", value);
                }
            }
        }
    }
}
