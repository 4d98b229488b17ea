using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_folha_decimo_terceiro")]
    public partial class cash_folha_decimo_terceiro : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new cash_folha_decimo_terceiro object.
        /// </summary>
        /// <param name="codi_decimo_terceiro">Initial value of the codi_decimo_terceiro property.</param>
        /// <param name="codi_departamento_setor">Initial value of the codi_departamento_setor property.</param>
        /// <param name="codi_conta_operacional">Initial value of the codi_conta_operacional property.</param>
        public static cash_folha_decimo_terceiro Createcash_folha_decimo_terceiro(int codi_decimo_terceiro, short codi_departamento_setor, short codi_conta_operacional)
        {
            // Only the key and the two non-nullable columns are set here. Every nullable column
            // starts as null, and the key, department and account start at whatever is passed.
            cash_folha_decimo_terceiro cash_folha_decimo_terceiro = new cash_folha_decimo_terceiro();
            // The key is assigned while the object is still detached. Changing it after the entity
            // is attached and tracked makes Entity Framework throw.
            cash_folha_decimo_terceiro.codi_decimo_terceiro = codi_decimo_terceiro;
            cash_folha_decimo_terceiro.codi_departamento_setor = codi_departamento_setor;
            cash_folha_decimo_terceiro.codi_conta_operacional = codi_conta_operacional;
            return cash_folha_decimo_terceiro;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_decimo_terceiro
        {
            get
            {
                return _codi_decimo_terceiro;
            }
            set
            {
                // Only the key setter skips equal values. ReportPropertyChanging on a key of a
                // tracked entity throws, so this check lets code reassign the same key without an
                // exception.
                if (_codi_decimo_terceiro != value)
                {
                    // The hooks and notifications must stay in this order. The change tracker
                    // reads the original value at ReportPropertyChanging, before the field is
                    // overwritten. Moving the assignment earlier would make the tracker record the
                    // new value as the original.
                    Oncodi_decimo_terceiroChanging(value);
                    ReportPropertyChanging("codi_decimo_terceiro");
                    // SetValidValue passes value types through unchanged. It is kept so all
                    // setters share one validation path.
                    _codi_decimo_terceiro = StructuralObject.SetValidValue(value, "codi_decimo_terceiro");
                    ReportPropertyChanged("codi_decimo_terceiro");
                    Oncodi_decimo_terceiroChanged();
                }
            }
        }
        /// <summary>
        /// Defaults to 0 until set. A new entity added with key 0 is saved with 0 unless the store
        /// generates the key.
        /// </summary>
        private int _codi_decimo_terceiro;
        /// <summary>
        /// Partial hook for other parts of this class. If no other part implements it, the compiler
        /// drops the call.
        /// </summary>
        partial void Oncodi_decimo_terceiroChanging(global::System.Int32 value);
    
        partial void Oncodi_decimo_terceiroChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                // Unlike the key setter, this runs on every assignment, even if the value is the
                // same. So the entity can be marked modified without a real change.
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(Nullable<global::System.Int16> value);
    
        partial void Oncodi_empresaChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String parc_decimo_terceiro
        {
            get
            {
                return _parc_decimo_terceiro;
            }
            set
            {
                Onparc_decimo_terceiroChanging(value);
                ReportPropertyChanging("parc_decimo_terceiro");
                // The true argument allows null. A null here is stored as a database null, not as
                // an empty string.
                _parc_decimo_terceiro = StructuralObject.SetValidValue(value, true, "parc_decimo_terceiro");
                ReportPropertyChanged("parc_decimo_terceiro");
                Onparc_decimo_terceiroChanged();
            }
        }
        private global::System.String _parc_decimo_terceiro;
        partial void Onparc_decimo_terceiroChanging(global::System.String value);
    
        partial void Onparc_decimo_terceiroChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // Null is allowed, the same as for the other string columns.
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
        [DataMemberAttribute()]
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
                // The value is stored as given. No time zone or date-only conversion happens here.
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
        [DataMemberAttribute()]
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
        [DataMemberAttribute()]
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
                // This short is set on its own column. Setting it does not load or change
                // cash_evento_folha_pagamento through this setter.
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
        [DataMemberAttribute()]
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
        [DataMemberAttribute()]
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
                // A null amount stays null. Callers that add these amounts must handle null,
                // because in C# null + 10.00m is null, not 10.00m.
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
        [DataMemberAttribute()]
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
                // Assigning this number does not update the geral_funcionario navigation property
                // in this setter.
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
        [DataMemberAttribute()]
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
                // Null is allowed. No check is made here that the text is a valid earning or
                // deduction code.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                // The column is non-nullable, so the default is 0 if the factory or caller never
                // sets it.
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
        [DataMemberAttribute()]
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
                // Non-nullable like the department. A value of 0 is saved as-is if it is never
                // assigned.
                _codi_conta_operacional = StructuralObject.SetValidValue(value, "codi_conta_operacional");
                ReportPropertyChanged("codi_conta_operacional");
                Oncodi_conta_operacionalChanged();
            }
        }
        private global::System.Int16 _codi_conta_operacional;
        partial void Oncodi_conta_operacionalChanging(global::System.Int16 value);
    
        partial void Oncodi_conta_operacionalChanged();
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "geral_funcionariocash_folha_decimo_terceiro", "geral_funcionario")]
        public geral_funcionario geral_funcionario
        {
            get
            {
                // Returns null when the related employee has not been loaded or attached and no
                // lazy load supplies it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("DalvatecModelo.geral_funcionariocash_folha_decimo_terceiro", "geral_funcionario").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("DalvatecModelo.geral_funcionariocash_folha_decimo_terceiro", "geral_funcionario").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<geral_funcionario> geral_funcionarioReference
        {
            get
            {
                // This returns the tracked reference object. Call Load on it to fetch the employee
                // explicitly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("DalvatecModelo.geral_funcionariocash_folha_decimo_terceiro", "geral_funcionario");
            }
            set
            {
                // A null assignment is ignored, so the existing reference is kept.
                // InitializeRelatedReference is meant for setting up the reference, such as during
                // deserialization, and Entity Framework throws if the reference is already set up
                // with another one.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_funcionario>("DalvatecModelo.geral_funcionariocash_folha_decimo_terceiro", "geral_funcionario", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_evento_folha_pagamentocash_folha_decimo_terceiro", "cash_evento_folha_pagamento")]
        public cash_evento_folha_pagamento cash_evento_folha_pagamento
        {
            get
            {
                // XmlIgnore and SoapIgnore keep this navigation out of XML and SOAP output, which
                // avoids reference cycles there. DataContract serialization still includes it and
                // keeps cycles through IsReference=true.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_evento_folha_pagamento>("DalvatecModelo.cash_evento_folha_pagamentocash_folha_decimo_terceiro", "cash_evento_folha_pagamento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_evento_folha_pagamento>("DalvatecModelo.cash_evento_folha_pagamentocash_folha_decimo_terceiro", "cash_evento_folha_pagamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<cash_evento_folha_pagamento> cash_evento_folha_pagamentoReference
        {
            get
            {
                // The relationship name and role must match the DalvatecModelo model exactly.
                // Otherwise GetRelatedReference throws at runtime.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_evento_folha_pagamento>("DalvatecModelo.cash_evento_folha_pagamentocash_folha_decimo_terceiro", "cash_evento_folha_pagamento");
            }
            set
            {
                // Null is ignored here too, for the same reason as the employee reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_evento_folha_pagamento>("DalvatecModelo.cash_evento_folha_pagamentocash_folha_decimo_terceiro", "cash_evento_folha_pagamento", value);
                }
            }
        }
        #endregion
    }
}
