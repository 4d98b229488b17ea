using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// Entity for a salary advance, linked to an employee and to a payroll event through two
    /// associations. Serialization attributes follow the same pattern as the event entity.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_folha_adiantamento")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class cash_folha_adiantamento : EntityObject {
        
        private global::System.Int32 _codi_adiantamento;

        private global::System.Nullable<global::System.Int16> _codi_empresa;

        private global::System.Nullable<global::System.Int16> _codi_funcionario;

        private global::System.String _tipo_adiantamento;

        private global::System.Nullable<global::System.Int16> _codi_evento;

        private global::System.String _tipo_provento_desconto;

        private global::System.String _hist_lancamento;

        private global::System.Nullable<global::System.DateTime> _data_documento;

        private global::System.String _nume_documento;

        private global::System.Nullable<global::System.DateTime> _data_lancamento;

        private global::System.Nullable<global::System.Decimal> _valo_lancamento;

        private global::System.Int16 _codi_centro_custo;

        private global::System.Int16 _codi_departamento_setor;

        private global::System.Int16 _codi_conta_operacional;
        
        /// <summary>
        /// Factory covering only the key and the three non-nullable Int16 codes. Employee, event,
        /// dates, amounts and texts start as null.
        /// </summary>
        public static cash_folha_adiantamento Createcash_folha_adiantamento(global::System.Int32 codi_adiantamento, global::System.Int16 codi_centro_custo, global::System.Int16 codi_departamento_setor, global::System.Int16 codi_conta_operacional) {
            return new cash_folha_adiantamento() {
                codi_adiantamento = codi_adiantamento, 
                codi_centro_custo = codi_centro_custo, 
                codi_departamento_setor = codi_departamento_setor, 
                codi_conta_operacional = codi_conta_operacional
            };
        }

        /// <summary>
        /// Int32 key, unlike the Int16 key of the event entity.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_adiantamento {
            get {
                return _codi_adiantamento;
            }
            // Reports a change only when the key actually differs, so reassigning the same value
            // to a tracked entity does nothing. Other setters in this class always report.
            set {
                if ((_codi_adiantamento != value)) {
                    ReportPropertyChanging("codi_adiantamento");
                    _codi_adiantamento = StructuralObject.SetValidValue(value, "codi_adiantamento");
                    ReportPropertyChanged("codi_adiantamento");
                }
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa {
            get {
                return _codi_empresa;
            }
            set {
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_funcionario {
            get {
                return _codi_funcionario;
            }
            set {
                ReportPropertyChanging("codi_funcionario");
                _codi_funcionario = StructuralObject.SetValidValue(value, "codi_funcionario");
                ReportPropertyChanged("codi_funcionario");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_adiantamento {
            get {
                return _tipo_adiantamento;
            }
            set {
                ReportPropertyChanging("tipo_adiantamento");
                _tipo_adiantamento = StructuralObject.SetValidValue(value, true, "tipo_adiantamento");
                ReportPropertyChanged("tipo_adiantamento");
            }
        }

        /// <summary>
        /// Nullable Int16 that matches the type of cash_evento_folha_pagamento.codi_evento. Null
        /// means the advance has no event.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_evento {
            get {
                return _codi_evento;
            }
            set {
                ReportPropertyChanging("codi_evento");
                _codi_evento = StructuralObject.SetValidValue(value, "codi_evento");
                ReportPropertyChanged("codi_evento");
            }
        }

        /// <summary>
        /// Stored in this entity independently of the field with the same name on the event.
        /// Setting one does not change the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_provento_desconto {
            get {
                return _tipo_provento_desconto;
            }
            set {
                ReportPropertyChanging("tipo_provento_desconto");
                _tipo_provento_desconto = StructuralObject.SetValidValue(value, true, "tipo_provento_desconto");
                ReportPropertyChanged("tipo_provento_desconto");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String hist_lancamento {
            get {
                return _hist_lancamento;
            }
            set {
                ReportPropertyChanging("hist_lancamento");
                _hist_lancamento = StructuralObject.SetValidValue(value, true, "hist_lancamento");
                ReportPropertyChanged("hist_lancamento");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_documento {
            get {
                return _data_documento;
            }
            set {
                ReportPropertyChanging("data_documento");
                _data_documento = StructuralObject.SetValidValue(value, "data_documento");
                ReportPropertyChanged("data_documento");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_documento {
            get {
                return _nume_documento;
            }
            set {
                ReportPropertyChanging("nume_documento");
                _nume_documento = StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_lancamento {
            get {
                return _data_lancamento;
            }
            set {
                ReportPropertyChanging("data_lancamento");
                _data_lancamento = StructuralObject.SetValidValue(value, "data_lancamento");
                ReportPropertyChanged("data_lancamento");
            }
        }

        /// <summary>
        /// Null means no amount was recorded, which is distinct from an amount of zero.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_lancamento {
            get {
                return _valo_lancamento;
            }
            set {
                ReportPropertyChanging("valo_lancamento");
                _valo_lancamento = StructuralObject.SetValidValue(value, "valo_lancamento");
                ReportPropertyChanged("valo_lancamento");
            }
        }

        /// <summary>
        /// Non-nullable and not set by default to anything other than 0. A caller that skips the
        /// factory and never assigns this property stores 0. The same holds for the two properties
        /// below.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_centro_custo {
            get {
                return _codi_centro_custo;
            }
            set {
                ReportPropertyChanging("codi_centro_custo");
                _codi_centro_custo = StructuralObject.SetValidValue(value, "codi_centro_custo");
                ReportPropertyChanged("codi_centro_custo");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_departamento_setor {
            get {
                return _codi_departamento_setor;
            }
            set {
                ReportPropertyChanging("codi_departamento_setor");
                _codi_departamento_setor = StructuralObject.SetValidValue(value, "codi_departamento_setor");
                ReportPropertyChanged("codi_departamento_setor");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_conta_operacional {
            get {
                return _codi_conta_operacional;
            }
            set {
                ReportPropertyChanging("codi_conta_operacional");
                _codi_conta_operacional = StructuralObject.SetValidValue(value, "codi_conta_operacional");
                ReportPropertyChanged("codi_conta_operacional");
            }
        }

        /// <summary>
        /// Setting this to null removes the link to the employee. Setting it to an entity replaces
        /// any existing link, because the association resolves a single reference.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "geral_funcionariocash_folha_adiantamento", "geral_funcionario")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public geral_funcionario geral_funcionario {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_funcionario>("DalvatecModelo.geral_funcionariocash_folha_adiantamento", "geral_funcionario").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_funcionario>("DalvatecModelo.geral_funcionariocash_folha_adiantamento", "geral_funcionario").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_funcionario> geral_funcionarioReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_funcionario>("DalvatecModelo.geral_funcionariocash_folha_adiantamento", "geral_funcionario");
            }
            // A null assignment is ignored, leaving the current reference in place. It exists
            // mainly so DataContract deserialization can restore the reference object.
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<geral_funcionario>("DalvatecModelo.geral_funcionariocash_folha_adiantamento", "geral_funcionario", value);
                }
            }
        }

        /// <summary>
        /// Reverse side of the event's cash_folha_adiantamento collection. Both sides use the same
        /// association name, so setting the event here also affects that collection when
        /// relationships are being tracked.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_evento_folha_pagamentocash_folha_adiantamento", "cash_evento_folha_pagamento")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public cash_evento_folha_pagamento cash_evento_folha_pagamento {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_evento_folha_pagamento>("DalvatecModelo.cash_evento_folha_pagamentocash_folha_adiantamento", "cash_evento_folha_pagamento").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_evento_folha_pagamento>("DalvatecModelo.cash_evento_folha_pagamentocash_folha_adiantamento", "cash_evento_folha_pagamento").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_evento_folha_pagamento> cash_evento_folha_pagamentoReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_evento_folha_pagamento>("DalvatecModelo.cash_evento_folha_pagamentocash_folha_adiantamento", "cash_evento_folha_pagamento");
            }
            // As with the employee reference, null is ignored and the existing EntityReference
            // stays.
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<cash_evento_folha_pagamento>("DalvatecModelo.cash_evento_folha_pagamentocash_folha_adiantamento", "cash_evento_folha_pagamento", value);
                }
            }
        }
    }
}
