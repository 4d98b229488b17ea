namespace Cash {
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Entity for a configurable payroll event. Instances are change-tracked through the
    /// ReportPropertyChanging and ReportPropertyChanged pairs inherited from EntityObject.
    /// IsReference=true lets DataContract serialization keep object identity, so the cycle from an
    /// event to its advances and back is written once instead of looping.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_evento_folha_pagamento")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class cash_evento_folha_pagamento : EntityObject {
        
        private global::System.Int16 _codi_evento;

        private global::System.Nullable<global::System.Int16> _codi_empresa;

        private global::System.String _nome_evento;

        private global::System.String _tipo_provento_desconto;

        private global::System.Nullable<global::System.Decimal> _valo_fixo;

        private global::System.String _hist_padrao;

        private global::System.Boolean _stat_salario_base;

        private global::System.Boolean _stat_interno_sistema;

        private global::System.Boolean _stat_ocorrencia_unica_periodo;

        private global::System.Boolean _stat_evento_fixo;

        private global::System.Boolean _stat_agrupa_hollerith;

        private global::System.Int16 _nume_evento;

        private global::System.Decimal _perc_salario_base;

        private global::System.Boolean _stat_desconto_inss;

        private global::System.Boolean _stat_pro_labore;

        private global::System.Boolean _stat_salario_familia;

        private global::System.Boolean _stat_desconto_irrf;

        private global::System.Boolean _stat_outros_proventos;

        private global::System.Boolean _stat_desconto_sindical;

        private global::System.Boolean _stat_outros_eventos;

        private global::System.Boolean _stat_ferias;

        private global::System.Boolean _stat_decimo_terceiro;

        private global::System.Boolean _stat_desconto_falta;
        
        /// <summary>
        /// Factory that sets only the properties the model marks non-nullable, so a new instance
        /// starts with every required column filled. Nullable properties such as codi_empresa,
        /// nome_evento and valo_fixo stay null until assigned. The object is detached until it is
        /// added to a context.
        /// </summary>
        public static cash_evento_folha_pagamento Createcash_evento_folha_pagamento(global::System.Int16 codi_evento, global::System.Boolean stat_salario_base, global::System.Boolean stat_interno_sistema, global::System.Boolean stat_ocorrencia_unica_periodo, global::System.Boolean stat_evento_fixo, global::System.Boolean stat_agrupa_hollerith, global::System.Int16 nume_evento, global::System.Decimal perc_salario_base, global::System.Boolean stat_desconto_inss, global::System.Boolean stat_pro_labore, global::System.Boolean stat_salario_familia, global::System.Boolean stat_desconto_irrf, global::System.Boolean stat_outros_proventos, global::System.Boolean stat_desconto_sindical, global::System.Boolean stat_outros_eventos, global::System.Boolean stat_ferias, global::System.Boolean stat_decimo_terceiro, global::System.Boolean stat_desconto_falta) {
            return new cash_evento_folha_pagamento() {
                codi_evento = codi_evento, 
                stat_salario_base = stat_salario_base, 
                stat_interno_sistema = stat_interno_sistema, 
                stat_ocorrencia_unica_periodo = stat_ocorrencia_unica_periodo, 
                stat_evento_fixo = stat_evento_fixo, 
                stat_agrupa_hollerith = stat_agrupa_hollerith, 
                nume_evento = nume_evento, 
                perc_salario_base = perc_salario_base, 
                stat_desconto_inss = stat_desconto_inss, 
                stat_pro_labore = stat_pro_labore, 
                stat_salario_familia = stat_salario_familia, 
                stat_desconto_irrf = stat_desconto_irrf, 
                stat_outros_proventos = stat_outros_proventos, 
                stat_desconto_sindical = stat_desconto_sindical, 
                stat_outros_eventos = stat_outros_eventos, 
                stat_ferias = stat_ferias, 
                stat_decimo_terceiro = stat_decimo_terceiro, 
                stat_desconto_falta = stat_desconto_falta
            };
        }

        /// <summary>
        /// Entity key. It is used in this class's key and, by matching Int16 type, in
        /// cash_folha_adiantamento.codi_evento.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_evento {
            get {
                return _codi_evento;
            }
            // Unlike the other setters, this one reports a change only when the value actually
            // differs. Reassigning the same key to an attached entity is therefore a no-op.
            // Changing the key of a tracked entity is rejected by Entity Framework once the change
            // is reported.
            set {
                if ((_codi_evento != value)) {
                    ReportPropertyChanging("codi_evento");
                    _codi_evento = StructuralObject.SetValidValue(value, "codi_evento");
                    ReportPropertyChanged("codi_evento");
                }
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa {
            get {
                return _codi_empresa;
            }
            // This setter and the other non-key setters report a change even when the new value
            // equals the old one. Assigning any value to an attached entity can mark it as
            // modified.
            set {
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_evento {
            get {
                return _nome_evento;
            }
            set {
                ReportPropertyChanging("nome_evento");
                // The true argument allows null, matching IsNullable=true in the model. A null
                // string stays null and is not turned into an empty string.
                _nome_evento = StructuralObject.SetValidValue(value, true, "nome_evento");
                ReportPropertyChanged("nome_evento");
            }
        }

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
        public global::System.Nullable<global::System.Decimal> valo_fixo {
            get {
                return _valo_fixo;
            }
            set {
                ReportPropertyChanging("valo_fixo");
                _valo_fixo = StructuralObject.SetValidValue(value, "valo_fixo");
                ReportPropertyChanged("valo_fixo");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String hist_padrao {
            get {
                return _hist_padrao;
            }
            set {
                ReportPropertyChanging("hist_padrao");
                _hist_padrao = StructuralObject.SetValidValue(value, true, "hist_padrao");
                ReportPropertyChanged("hist_padrao");
            }
        }

        /// <summary>
        /// The boolean flags are non-nullable, so a new instance built without the factory starts
        /// with all of them false until they are set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_salario_base {
            get {
                return _stat_salario_base;
            }
            set {
                ReportPropertyChanging("stat_salario_base");
                _stat_salario_base = StructuralObject.SetValidValue(value, "stat_salario_base");
                ReportPropertyChanged("stat_salario_base");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_interno_sistema {
            get {
                return _stat_interno_sistema;
            }
            set {
                ReportPropertyChanging("stat_interno_sistema");
                _stat_interno_sistema = StructuralObject.SetValidValue(value, "stat_interno_sistema");
                ReportPropertyChanged("stat_interno_sistema");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_ocorrencia_unica_periodo {
            get {
                return _stat_ocorrencia_unica_periodo;
            }
            set {
                ReportPropertyChanging("stat_ocorrencia_unica_periodo");
                _stat_ocorrencia_unica_periodo = StructuralObject.SetValidValue(value, "stat_ocorrencia_unica_periodo");
                ReportPropertyChanged("stat_ocorrencia_unica_periodo");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_evento_fixo {
            get {
                return _stat_evento_fixo;
            }
            set {
                ReportPropertyChanging("stat_evento_fixo");
                _stat_evento_fixo = StructuralObject.SetValidValue(value, "stat_evento_fixo");
                ReportPropertyChanged("stat_evento_fixo");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_agrupa_hollerith {
            get {
                return _stat_agrupa_hollerith;
            }
            set {
                ReportPropertyChanging("stat_agrupa_hollerith");
                _stat_agrupa_hollerith = StructuralObject.SetValidValue(value, "stat_agrupa_hollerith");
                ReportPropertyChanged("stat_agrupa_hollerith");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 nume_evento {
            get {
                return _nume_evento;
            }
            set {
                ReportPropertyChanging("nume_evento");
                _nume_evento = StructuralObject.SetValidValue(value, "nume_evento");
                ReportPropertyChanged("nume_evento");
            }
        }

        /// <summary>
        /// Non-nullable decimal. It defaults to 0 when not set through the factory or the setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_salario_base {
            get {
                return _perc_salario_base;
            }
            set {
                ReportPropertyChanging("perc_salario_base");
                _perc_salario_base = StructuralObject.SetValidValue(value, "perc_salario_base");
                ReportPropertyChanged("perc_salario_base");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_desconto_inss {
            get {
                return _stat_desconto_inss;
            }
            set {
                ReportPropertyChanging("stat_desconto_inss");
                _stat_desconto_inss = StructuralObject.SetValidValue(value, "stat_desconto_inss");
                ReportPropertyChanged("stat_desconto_inss");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_pro_labore {
            get {
                return _stat_pro_labore;
            }
            set {
                ReportPropertyChanging("stat_pro_labore");
                _stat_pro_labore = StructuralObject.SetValidValue(value, "stat_pro_labore");
                ReportPropertyChanged("stat_pro_labore");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_salario_familia {
            get {
                return _stat_salario_familia;
            }
            set {
                ReportPropertyChanging("stat_salario_familia");
                _stat_salario_familia = StructuralObject.SetValidValue(value, "stat_salario_familia");
                ReportPropertyChanged("stat_salario_familia");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_desconto_irrf {
            get {
                return _stat_desconto_irrf;
            }
            set {
                ReportPropertyChanging("stat_desconto_irrf");
                _stat_desconto_irrf = StructuralObject.SetValidValue(value, "stat_desconto_irrf");
                ReportPropertyChanged("stat_desconto_irrf");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_outros_proventos {
            get {
                return _stat_outros_proventos;
            }
            set {
                ReportPropertyChanging("stat_outros_proventos");
                _stat_outros_proventos = StructuralObject.SetValidValue(value, "stat_outros_proventos");
                ReportPropertyChanged("stat_outros_proventos");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_desconto_sindical {
            get {
                return _stat_desconto_sindical;
            }
            set {
                ReportPropertyChanging("stat_desconto_sindical");
                _stat_desconto_sindical = StructuralObject.SetValidValue(value, "stat_desconto_sindical");
                ReportPropertyChanged("stat_desconto_sindical");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_outros_eventos {
            get {
                return _stat_outros_eventos;
            }
            set {
                ReportPropertyChanging("stat_outros_eventos");
                _stat_outros_eventos = StructuralObject.SetValidValue(value, "stat_outros_eventos");
                ReportPropertyChanged("stat_outros_eventos");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_ferias {
            get {
                return _stat_ferias;
            }
            set {
                ReportPropertyChanging("stat_ferias");
                _stat_ferias = StructuralObject.SetValidValue(value, "stat_ferias");
                ReportPropertyChanged("stat_ferias");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_decimo_terceiro {
            get {
                return _stat_decimo_terceiro;
            }
            set {
                ReportPropertyChanging("stat_decimo_terceiro");
                _stat_decimo_terceiro = StructuralObject.SetValidValue(value, "stat_decimo_terceiro");
                ReportPropertyChanged("stat_decimo_terceiro");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_desconto_falta {
            get {
                return _stat_desconto_falta;
            }
            set {
                ReportPropertyChanging("stat_desconto_falta");
                _stat_desconto_falta = StructuralObject.SetValidValue(value, "stat_desconto_falta");
                ReportPropertyChanged("stat_desconto_falta");
            }
        }

        /// <summary>
        /// Collection of advances that reference this event. It is resolved through the
        /// RelationshipManager using the association name, which must match the model string
        /// exactly. XmlIgnore and SoapIgnore keep XML and SOAP serializers from walking the
        /// relationship graph. DataMember still includes the collection in DataContract
        /// serialization.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_evento_folha_pagamentocash_folha_adiantamento", "cash_folha_adiantamento")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<cash_folha_adiantamento> cash_folha_adiantamento {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<cash_folha_adiantamento>("CashModelo.cash_evento_folha_pagamentocash_folha_adiantamento", "cash_folha_adiantamento");
            }
            // A null assignment is ignored, so the existing related collection is kept rather than
            // cleared.
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<cash_folha_adiantamento>("CashModelo.cash_evento_folha_pagamentocash_folha_adiantamento", "cash_folha_adiantamento", value);
                }
            }
        }
    }
    
    /// <summary>
    /// Entity for a salary advance, linked to an employee and to a payroll event through two
    /// associations. Serialization attributes follow the same pattern as the event entity.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_folha_adiantamento")]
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
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "geral_funcionariocash_folha_adiantamento", "geral_funcionario")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public geral_funcionario geral_funcionario {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_funcionario>("CashModelo.geral_funcionariocash_folha_adiantamento", "geral_funcionario").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_funcionario>("CashModelo.geral_funcionariocash_folha_adiantamento", "geral_funcionario").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_funcionario> geral_funcionarioReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_funcionario>("CashModelo.geral_funcionariocash_folha_adiantamento", "geral_funcionario");
            }
            // A null assignment is ignored, leaving the current reference in place. It exists
            // mainly so DataContract deserialization can restore the reference object.
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<geral_funcionario>("CashModelo.geral_funcionariocash_folha_adiantamento", "geral_funcionario", value);
                }
            }
        }

        /// <summary>
        /// Reverse side of the event's cash_folha_adiantamento collection. Both sides use the same
        /// association name, so setting the event here also affects that collection when
        /// relationships are being tracked.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_evento_folha_pagamentocash_folha_adiantamento", "cash_evento_folha_pagamento")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public cash_evento_folha_pagamento cash_evento_folha_pagamento {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_evento_folha_pagamento>("CashModelo.cash_evento_folha_pagamentocash_folha_adiantamento", "cash_evento_folha_pagamento").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_evento_folha_pagamento>("CashModelo.cash_evento_folha_pagamentocash_folha_adiantamento", "cash_evento_folha_pagamento").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_evento_folha_pagamento> cash_evento_folha_pagamentoReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_evento_folha_pagamento>("CashModelo.cash_evento_folha_pagamentocash_folha_adiantamento", "cash_evento_folha_pagamento");
            }
            // As with the employee reference, null is ignored and the existing EntityReference
            // stays.
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<cash_evento_folha_pagamento>("CashModelo.cash_evento_folha_pagamentocash_folha_adiantamento", "cash_evento_folha_pagamento", value);
                }
            }
        }
    }
}
