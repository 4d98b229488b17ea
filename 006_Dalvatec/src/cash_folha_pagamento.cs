using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_folha_pagamento")]
    public partial class cash_folha_pagamento : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new cash_folha_pagamento object.
        /// </summary>
        /// <param name="codi_folha_pagamento">Initial value of the codi_folha_pagamento property.</param>
        /// <param name="codi_departamento_setor">Initial value of the codi_departamento_setor property.</param>
        /// <param name="codi_conta_operacional">Initial value of the codi_conta_operacional property.</param>
        /// <param name="nume_conta_despesa">Initial value of the nume_conta_despesa property.</param>
        /// <param name="codi_conta_receber">Initial value of the codi_conta_receber property.</param>
        public static cash_folha_pagamento Createcash_folha_pagamento(global::System.Int32 codi_folha_pagamento, global::System.Int16 codi_departamento_setor, global::System.Int16 codi_conta_operacional, global::System.Int32 nume_conta_despesa, global::System.Int32 codi_conta_receber)
        {
            // The factory sets exactly the key and the four non-nullable columns. Every nullable
            // column starts as null. Because these writes go through the public setters, each one
            // also raises change notifications.
            cash_folha_pagamento cash_folha_pagamento = new cash_folha_pagamento();
            cash_folha_pagamento.codi_folha_pagamento = codi_folha_pagamento;
            cash_folha_pagamento.codi_departamento_setor = codi_departamento_setor;
            cash_folha_pagamento.codi_conta_operacional = codi_conta_operacional;
            cash_folha_pagamento.nume_conta_despesa = nume_conta_despesa;
            cash_folha_pagamento.codi_conta_receber = codi_conta_receber;
            return cash_folha_pagamento;
        }
        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 codi_folha_pagamento
        {
            // Only this key property skips the change report when the value is unchanged. A
            // tracked entity treats any reported key change as an error, so reassigning the same
            // value must stay silent.
            get
            {
                return _codi_folha_pagamento;
            }
            set
            {
                // Keep this equality check. Without it, writing the same key to an attached entity
                // would still be reported as a key modification and fail.
                if (_codi_folha_pagamento != value)
                {
                    // The Changing report must come before the field is written so the tracker can
                    // capture the original value. Reversing the order would record the new value
                    // as the original one.
                    ReportPropertyChanging("codi_folha_pagamento");
                    _codi_folha_pagamento = StructuralObject.SetValidValue(value, "codi_folha_pagamento");
                    ReportPropertyChanged("codi_folha_pagamento");
                }
            }
        }
        private global::System.Int32 _codi_folha_pagamento;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // The Changing hook runs before anything is reported or stored. If it throws, the
                // entity is left unmodified and is not marked as changed. Unlike the key, this
                // setter reports a change even when the value is equal, so the entity can become
                // Modified without a real difference.
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                // For a nullable Int16, SetValidValue lets null through. A null here means no
                // company is recorded.
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                // The Changed hook runs only after the new value is stored and reported, so code
                // in it sees the final value.
                Oncodi_empresaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        /// <summary>
        /// If no other part of the partial class implements this hook, the call to it is removed at
        /// compile time and costs nothing.
        /// </summary>
        partial void Oncodi_empresaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String hist_lancamento
        {
            get
            {
                return _hist_lancamento;
            }
            set
            {
                Onhist_lancamentoChanging(value);
                ReportPropertyChanging("hist_lancamento");
                // The true argument marks the column as nullable, so null is accepted. Passing
                // false would make a null assignment throw.
                _hist_lancamento = StructuralObject.SetValidValue(value, true, "hist_lancamento");
                ReportPropertyChanged("hist_lancamento");
                Onhist_lancamentoChanged();
            }
        }
        private global::System.String _hist_lancamento;
        partial void Onhist_lancamentoChanging(global::System.String value);
        partial void Onhist_lancamentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> data_lancamento
        {
            get
            {
                return _data_lancamento;
            }
            set
            {
                Ondata_lancamentoChanging(value);
                ReportPropertyChanging("data_lancamento");
                _data_lancamento = StructuralObject.SetValidValue(value, "data_lancamento");
                ReportPropertyChanged("data_lancamento");
                Ondata_lancamentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_lancamento;
        partial void Ondata_lancamentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_lancamentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_evento
        {
            get
            {
                return _codi_evento;
            }
            set
            {
                Oncodi_eventoChanging(value);
                ReportPropertyChanging("codi_evento");
                _codi_evento = StructuralObject.SetValidValue(value, "codi_evento");
                ReportPropertyChanged("codi_evento");
                Oncodi_eventoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_evento;
        partial void Oncodi_eventoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_eventoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String nume_documento
        {
            get
            {
                return _nume_documento;
            }
            set
            {
                Onnume_documentoChanging(value);
                ReportPropertyChanging("nume_documento");
                // As with the other strings, true allows null. No length or content check is done
                // here.
                _nume_documento = StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
                Onnume_documentoChanged();
            }
        }
        private global::System.String _nume_documento;
        partial void Onnume_documentoChanging(global::System.String value);
        partial void Onnume_documentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> valo_lancamento
        {
            get
            {
                return _valo_lancamento;
            }
            set
            {
                Onvalo_lancamentoChanging(value);
                ReportPropertyChanging("valo_lancamento");
                // Decimal values pass through unchanged, and no rounding or sign check is done
                // here. Null means no amount, which is distinct from zero.
                _valo_lancamento = StructuralObject.SetValidValue(value, "valo_lancamento");
                ReportPropertyChanged("valo_lancamento");
                Onvalo_lancamentoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_lancamento;
        partial void Onvalo_lancamentoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_lancamentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_funcionario
        {
            get
            {
                return _codi_funcionario;
            }
            set
            {
                Oncodi_funcionarioChanging(value);
                ReportPropertyChanging("codi_funcionario");
                _codi_funcionario = StructuralObject.SetValidValue(value, "codi_funcionario");
                ReportPropertyChanged("codi_funcionario");
                Oncodi_funcionarioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_funcionario;
        partial void Oncodi_funcionarioChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_funcionarioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_conta_pagar_origem
        {
            get
            {
                return _codi_conta_pagar_origem;
            }
            set
            {
                Oncodi_conta_pagar_origemChanging(value);
                ReportPropertyChanging("codi_conta_pagar_origem");
                _codi_conta_pagar_origem = StructuralObject.SetValidValue(value, "codi_conta_pagar_origem");
                ReportPropertyChanged("codi_conta_pagar_origem");
                Oncodi_conta_pagar_origemChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_conta_pagar_origem;
        partial void Oncodi_conta_pagar_origemChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_conta_pagar_origemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_folha_pagamento_periodo
        {
            get
            {
                return _codi_folha_pagamento_periodo;
            }
            set
            {
                Oncodi_folha_pagamento_periodoChanging(value);
                ReportPropertyChanging("codi_folha_pagamento_periodo");
                _codi_folha_pagamento_periodo = StructuralObject.SetValidValue(value, "codi_folha_pagamento_periodo");
                ReportPropertyChanged("codi_folha_pagamento_periodo");
                Oncodi_folha_pagamento_periodoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_folha_pagamento_periodo;
        partial void Oncodi_folha_pagamento_periodoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_folha_pagamento_periodoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String tipo_provento_desconto
        {
            get
            {
                return _tipo_provento_desconto;
            }
            set
            {
                Ontipo_provento_descontoChanging(value);
                ReportPropertyChanging("tipo_provento_desconto");
                // This string is stored as given. Any allowed set of values has to be enforced
                // outside this setter, for example in the Changing hook.
                _tipo_provento_desconto = StructuralObject.SetValidValue(value, true, "tipo_provento_desconto");
                ReportPropertyChanged("tipo_provento_desconto");
                Ontipo_provento_descontoChanged();
            }
        }
        private global::System.String _tipo_provento_desconto;
        partial void Ontipo_provento_descontoChanging(global::System.String value);
        partial void Ontipo_provento_descontoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_conta_pagar_destino
        {
            get
            {
                return _codi_conta_pagar_destino;
            }
            set
            {
                Oncodi_conta_pagar_destinoChanging(value);
                ReportPropertyChanging("codi_conta_pagar_destino");
                _codi_conta_pagar_destino = StructuralObject.SetValidValue(value, "codi_conta_pagar_destino");
                ReportPropertyChanged("codi_conta_pagar_destino");
                Oncodi_conta_pagar_destinoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_conta_pagar_destino;
        partial void Oncodi_conta_pagar_destinoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_conta_pagar_destinoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> data_documento
        {
            get
            {
                return _data_documento;
            }
            set
            {
                Ondata_documentoChanging(value);
                ReportPropertyChanging("data_documento");
                _data_documento = StructuralObject.SetValidValue(value, "data_documento");
                ReportPropertyChanged("data_documento");
                Ondata_documentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_documento;
        partial void Ondata_documentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_documentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_conta_corrente_origem
        {
            get
            {
                return _codi_conta_corrente_origem;
            }
            set
            {
                Oncodi_conta_corrente_origemChanging(value);
                ReportPropertyChanging("codi_conta_corrente_origem");
                _codi_conta_corrente_origem = StructuralObject.SetValidValue(value, "codi_conta_corrente_origem");
                ReportPropertyChanged("codi_conta_corrente_origem");
                Oncodi_conta_corrente_origemChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_conta_corrente_origem;
        partial void Oncodi_conta_corrente_origemChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_conta_corrente_origemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int16 codi_departamento_setor
        {
            get
            {
                return _codi_departamento_setor;
            }
            set
            {
                Oncodi_departamento_setorChanging(value);
                ReportPropertyChanging("codi_departamento_setor");
                // This column is not nullable, so it can never be null. It defaults to 0 until
                // set, which is why the factory method takes it as an argument.
                _codi_departamento_setor = StructuralObject.SetValidValue(value, "codi_departamento_setor");
                ReportPropertyChanged("codi_departamento_setor");
                Oncodi_departamento_setorChanged();
            }
        }
        private global::System.Int16 _codi_departamento_setor;
        partial void Oncodi_departamento_setorChanging(global::System.Int16 value);
        partial void Oncodi_departamento_setorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int16 codi_conta_operacional
        {
            get
            {
                return _codi_conta_operacional;
            }
            set
            {
                Oncodi_conta_operacionalChanging(value);
                ReportPropertyChanging("codi_conta_operacional");
                _codi_conta_operacional = StructuralObject.SetValidValue(value, "codi_conta_operacional");
                ReportPropertyChanged("codi_conta_operacional");
                Oncodi_conta_operacionalChanged();
            }
        }
        private global::System.Int16 _codi_conta_operacional;
        partial void Oncodi_conta_operacionalChanging(global::System.Int16 value);
        partial void Oncodi_conta_operacionalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_caixa_diario_origem
        {
            get
            {
                return _codi_caixa_diario_origem;
            }
            set
            {
                Oncodi_caixa_diario_origemChanging(value);
                ReportPropertyChanging("codi_caixa_diario_origem");
                _codi_caixa_diario_origem = StructuralObject.SetValidValue(value, "codi_caixa_diario_origem");
                ReportPropertyChanged("codi_caixa_diario_origem");
                Oncodi_caixa_diario_origemChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_caixa_diario_origem;
        partial void Oncodi_caixa_diario_origemChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_caixa_diario_origemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_transferencia_origem
        {
            get
            {
                return _codi_transferencia_origem;
            }
            set
            {
                Oncodi_transferencia_origemChanging(value);
                ReportPropertyChanging("codi_transferencia_origem");
                _codi_transferencia_origem = StructuralObject.SetValidValue(value, "codi_transferencia_origem");
                ReportPropertyChanged("codi_transferencia_origem");
                Oncodi_transferencia_origemChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_transferencia_origem;
        partial void Oncodi_transferencia_origemChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_transferencia_origemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 nume_conta_despesa
        {
            get
            {
                return _nume_conta_despesa;
            }
            set
            {
                Onnume_conta_despesaChanging(value);
                ReportPropertyChanging("nume_conta_despesa");
                // This field is required and non-nullable, like codi_departamento_setor,
                // codi_conta_operacional and codi_conta_receber. An entity built with new instead
                // of the factory keeps 0 in all four.
                _nume_conta_despesa = StructuralObject.SetValidValue(value, "nume_conta_despesa");
                ReportPropertyChanged("nume_conta_despesa");
                Onnume_conta_despesaChanged();
            }
        }
        private global::System.Int32 _nume_conta_despesa;
        partial void Onnume_conta_despesaChanging(global::System.Int32 value);
        partial void Onnume_conta_despesaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 codi_conta_receber
        {
            get
            {
                return _codi_conta_receber;
            }
            set
            {
                Oncodi_conta_receberChanging(value);
                ReportPropertyChanging("codi_conta_receber");
                _codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                ReportPropertyChanged("codi_conta_receber");
                Oncodi_conta_receberChanged();
            }
        }
        private global::System.Int32 _codi_conta_receber;
        partial void Oncodi_conta_receberChanging(global::System.Int32 value);
        partial void Oncodi_conta_receberChanged();

        #endregion

    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_folha_pagamentogeral_funcionario", "geral_funcionario")]
        public geral_funcionario geral_funcionario
        {
            get
            {
                // Reading Value returns only what is already loaded or attached. It does not fetch
                // the related employee by itself, so it can be null even when codi_funcionario has
                // a value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("DalvatecModelo.cash_folha_pagamentogeral_funcionario", "geral_funcionario").Value;
            }
            // Assigning null here clears the link to the employee. This is the way to remove it,
            // because the Reference setter below ignores null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("DalvatecModelo.cash_folha_pagamentogeral_funcionario", "geral_funcionario").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<geral_funcionario> geral_funcionarioReference
        {
            get
            {
                // Every call asks the RelationshipManager for the reference object under this
                // relationship name. The name must match the model exactly, or the lookup fails at
                // runtime.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("DalvatecModelo.cash_folha_pagamentogeral_funcionario", "geral_funcionario");
            }
            set
            {
                // A null reference is silently ignored, so this setter can never detach or clear
                // the relationship. InitializeRelatedReference is intended for an entity that does
                // not yet have this reference, such as one being deserialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_funcionario>("DalvatecModelo.cash_folha_pagamentogeral_funcionario", "geral_funcionario", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_evento_folha_pagamentocash_folha_pagamento", "cash_evento_folha_pagamento")]
        public cash_evento_folha_pagamento cash_evento_folha_pagamento
        {
            get
            {
                // This is the payroll event link. It is null until the related event is loaded or
                // attached, regardless of codi_evento.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_evento_folha_pagamento>("DalvatecModelo.cash_evento_folha_pagamentocash_folha_pagamento", "cash_evento_folha_pagamento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_evento_folha_pagamento>("DalvatecModelo.cash_evento_folha_pagamentocash_folha_pagamento", "cash_evento_folha_pagamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<cash_evento_folha_pagamento> cash_evento_folha_pagamentoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_evento_folha_pagamento>("DalvatecModelo.cash_evento_folha_pagamentocash_folha_pagamento", "cash_evento_folha_pagamento");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_evento_folha_pagamento>("DalvatecModelo.cash_evento_folha_pagamentocash_folha_pagamento", "cash_evento_folha_pagamento", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_folha_pagamentocash_conta_pagar", "cash_conta_pagar")]
        public cash_conta_pagar cash_conta_pagar_origem
        {
            get
            {
                // The same entity type cash_conta_pagar is reached through two different
                // associations. The origin link uses cash_folha_pagamentocash_conta_pagar, while
                // the destination link below uses cash_conta_pagarcash_folha_pagamento. Swapping
                // these relationship names would silently exchange origin and destination.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_pagar>("DalvatecModelo.cash_folha_pagamentocash_conta_pagar", "cash_conta_pagar").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_pagar>("DalvatecModelo.cash_folha_pagamentocash_conta_pagar", "cash_conta_pagar").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<cash_conta_pagar> cash_conta_pagar_origemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_pagar>("DalvatecModelo.cash_folha_pagamentocash_conta_pagar", "cash_conta_pagar");
            }
            set
            {
                // Null is ignored here, as in every Reference setter in this class.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_pagar>("DalvatecModelo.cash_folha_pagamentocash_conta_pagar", "cash_conta_pagar", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_folha_pagamento_periodocash_folha_pagamento", "cash_folha_pagamento_periodo")]
        public cash_folha_pagamento_periodo cash_folha_pagamento_periodo
        {
            get
            {
                // This reads the loaded pay-period entity. The codi_folha_pagamento_periodo scalar
                // holds the key value and can be set on its own.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_folha_pagamento_periodo>("DalvatecModelo.cash_folha_pagamento_periodocash_folha_pagamento", "cash_folha_pagamento_periodo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_folha_pagamento_periodo>("DalvatecModelo.cash_folha_pagamento_periodocash_folha_pagamento", "cash_folha_pagamento_periodo").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<cash_folha_pagamento_periodo> cash_folha_pagamento_periodoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_folha_pagamento_periodo>("DalvatecModelo.cash_folha_pagamento_periodocash_folha_pagamento", "cash_folha_pagamento_periodo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_folha_pagamento_periodo>("DalvatecModelo.cash_folha_pagamento_periodocash_folha_pagamento", "cash_folha_pagamento_periodo", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_pagarcash_folha_pagamento", "cash_conta_pagar")]
        public cash_conta_pagar cash_conta_pagar_destino
        {
            get
            {
                // This is the destination payable link. Its relationship name is the mirror of the
                // origin one, and the two must stay distinct. If they were merged, one payable
                // could not be the origin while another is the destination.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_pagar>("DalvatecModelo.cash_conta_pagarcash_folha_pagamento", "cash_conta_pagar").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_pagar>("DalvatecModelo.cash_conta_pagarcash_folha_pagamento", "cash_conta_pagar").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<cash_conta_pagar> cash_conta_pagar_destinoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_pagar>("DalvatecModelo.cash_conta_pagarcash_folha_pagamento", "cash_conta_pagar");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_pagar>("DalvatecModelo.cash_conta_pagarcash_folha_pagamento", "cash_conta_pagar", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_correntecash_folha_pagamento", "cash_conta_corrente")]
        public cash_conta_corrente cash_conta_corrente
        {
            get
            {
                // The current-account link is read through a relationship, not through
                // codi_conta_corrente_origem directly. Both should point to the same account when
                // both are set.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("DalvatecModelo.cash_conta_correntecash_folha_pagamento", "cash_conta_corrente").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("DalvatecModelo.cash_conta_correntecash_folha_pagamento", "cash_conta_corrente").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<cash_conta_corrente> cash_conta_correnteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("DalvatecModelo.cash_conta_correntecash_folha_pagamento", "cash_conta_corrente");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_corrente>("DalvatecModelo.cash_conta_correntecash_folha_pagamento", "cash_conta_corrente", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_corrente_transferenciacash_folha_pagamento", "cash_conta_corrente_transferencia")]
        public cash_conta_corrente_transferencia cash_conta_corrente_transferencia
        {
            get
            {
                // This is the transfer link. The codi_transferencia_origem scalar stores the key
                // independently of whether the transfer entity is loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente_transferencia>("DalvatecModelo.cash_conta_corrente_transferenciacash_folha_pagamento", "cash_conta_corrente_transferencia").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente_transferencia>("DalvatecModelo.cash_conta_corrente_transferenciacash_folha_pagamento", "cash_conta_corrente_transferencia").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<cash_conta_corrente_transferencia> cash_conta_corrente_transferenciaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente_transferencia>("DalvatecModelo.cash_conta_corrente_transferenciacash_folha_pagamento", "cash_conta_corrente_transferencia");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_corrente_transferencia>("DalvatecModelo.cash_conta_corrente_transferenciacash_folha_pagamento", "cash_conta_corrente_transferencia", value);
                }
            }
        }

        #endregion

    }
}
