/*
 * Maps one row of the RalritorModelo cash_conta_corrente entity type to an Entity Framework
 * object, holding scalar values and a collection of cash_conta_corrente_rateio children. Each
 * scalar setter follows the same order: it raises ReportPropertyChanging, stores the value through
 * StructuralObject.SetValidValue into a private backing field, then raises ReportPropertyChanged.
 * This order lets an attached ObjectContext see every assignment. The static factory fills the
 * five required properties and leaves all others null. The child collection and the child's
 * cash_conta_corrente reference share one relationship name, so they are two ends of the same
 * association.
 */
namespace Ralritor
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="cash_conta_corrente")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class cash_conta_corrente : EntityObject
    {
        /// <summary>
        /// Create a new cash_conta_corrente object.
        /// </summary>
        /// <param name="codi_conta_corrente">Initial value of the codi_conta_corrente property.</param>
        /// <param name="valo_saldo">Initial value of the valo_saldo property.</param>
        /// <param name="codi_conta_corrente_estorno">Initial value of the codi_conta_corrente_estorno property.</param>
        /// <param name="codi_conta_corrente_estornado">Initial value of the codi_conta_corrente_estornado property.</param>
        /// <param name="stat_debita_ficha_funcionario">Initial value of the stat_debita_ficha_funcionario property.</param>
        public static cash_conta_corrente Createcash_conta_corrente(int codi_conta_corrente, decimal valo_saldo, int codi_conta_corrente_estorno, int codi_conta_corrente_estornado, bool stat_debita_ficha_funcionario)
        {
            // Builds a detached instance holding only the five properties the model marks
            // IsNullable=false; every Nullable<> and string property stays null until set. Each
            // assignment below goes through the public setter, so notifications fire even before
            // any context tracks the object. Example: Createcash_conta_corrente(0, 0m, 0, 0,
            // false) raises no events for the key, because 0 equals the field's starting value and
            // the key setter skips equal values.
            cash_conta_corrente cash_conta_corrente = new cash_conta_corrente();
            cash_conta_corrente.codi_conta_corrente = codi_conta_corrente;
            cash_conta_corrente.valo_saldo = valo_saldo;
            cash_conta_corrente.codi_conta_corrente_estorno = codi_conta_corrente_estorno;
            cash_conta_corrente.codi_conta_corrente_estornado = codi_conta_corrente_estornado;
            cash_conta_corrente.stat_debita_ficha_funcionario = stat_debita_ficha_funcionario;
            return cash_conta_corrente;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_conta_corrente
        {
            get
            {
                return _codi_conta_corrente;
            }
            set
            {
                // Only the key setter compares before writing, so assigning the key it already
                // holds does nothing and reports nothing. A real key change on an entity attached
                // in any state other than Added is rejected by Entity Framework inside
                // ReportPropertyChanging, before the field is written.
                if (_codi_conta_corrente != value)
                {
                    // Changing must come before the write and Changed after it, so the tracker can
                    // capture the value being replaced and then mark the property modified;
                    // dropping or swapping either call leaves the context unaware of the edit.
                    ReportPropertyChanging("codi_conta_corrente");
                    // For an int, SetValidValue hands the value back unchanged, so the stored key
                    // equals the argument.
                    _codi_conta_corrente = StructuralObject.SetValidValue(value, "codi_conta_corrente");
                    ReportPropertyChanged("codi_conta_corrente");
                }
            }
        }
        /// <summary>
        /// Holds the entity key, marked by EntityKeyProperty=true; it is 0 on a new object until a
        /// key is assigned.
        /// </summary>
        private int _codi_conta_corrente;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_banco_caixa
        {
            get
            {
                return _codi_banco_caixa;
            }
            set
            {
                // Unlike the key, every other scalar setter in this class has no equality check,
                // so writing the value a property already holds still raises both notifications.
                ReportPropertyChanging("codi_banco_caixa");
                // A null assignment is stored as null, matching the Nullable<short> type and
                // IsNullable=true in the model.
                _codi_banco_caixa = StructuralObject.SetValidValue(value, "codi_banco_caixa");
                ReportPropertyChanged("codi_banco_caixa");
            }
        }
        private Nullable<short> _codi_banco_caixa;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_movimento
        {
            get
            {
                return _data_movimento;
            }
            set
            {
                ReportPropertyChanging("data_movimento");
                // A DateTime? passes through SetValidValue unchanged, null included.
                _data_movimento = StructuralObject.SetValidValue(value, "data_movimento");
                ReportPropertyChanged("data_movimento");
            }
        }
        private Nullable<global::System.DateTime> _data_movimento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string tipo_movimento
        {
            get
            {
                return _tipo_movimento;
            }
            set
            {
                ReportPropertyChanging("tipo_movimento");
                // The true argument tells SetValidValue that null is allowed for this string,
                // matching IsNullable=true; with false, a null would raise an exception instead of
                // being stored.
                _tipo_movimento = StructuralObject.SetValidValue(value, true, "tipo_movimento");
                ReportPropertyChanged("tipo_movimento");
            }
        }
        private string _tipo_movimento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_movimento
        {
            get
            {
                return _valo_movimento;
            }
            set
            {
                ReportPropertyChanging("valo_movimento");
                // Nullable here, while valo_saldo further down is a required decimal, so a row may
                // have no valo_movimento at all (null), which differs from a value of 0.
                _valo_movimento = StructuralObject.SetValidValue(value, "valo_movimento");
                ReportPropertyChanged("valo_movimento");
            }
        }
        private Nullable<decimal> _valo_movimento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string hist_movimento
        {
            get
            {
                return _hist_movimento;
            }
            set
            {
                ReportPropertyChanging("hist_movimento");
                // This nullable string follows the same path as tipo_movimento; the setter applies
                // no length limit or trimming.
                _hist_movimento = StructuralObject.SetValidValue(value, true, "hist_movimento");
                ReportPropertyChanged("hist_movimento");
            }
        }
        private string _hist_movimento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                // Stored as a string rather than a number type, so leading zeros or letters are
                // kept exactly as given.
                _nume_documento = StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
            }
        }
        private string _nume_documento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_origem_favorecido
        {
            get
            {
                return _nome_origem_favorecido;
            }
            set
            {
                ReportPropertyChanging("nome_origem_favorecido");
                _nome_origem_favorecido = StructuralObject.SetValidValue(value, true, "nome_origem_favorecido");
                ReportPropertyChanged("nome_origem_favorecido");
            }
        }
        private string _nome_origem_favorecido;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                ReportPropertyChanging("codi_empresa");
                // A Nullable<short> accepts only -32768 through 32767, and null means that no
                // codi_empresa is set.
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<short> _codi_empresa;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string tipo_origem_favorecido
        {
            get
            {
                return _tipo_origem_favorecido;
            }
            set
            {
                ReportPropertyChanging("tipo_origem_favorecido");
                // tipo_origem_favorecido and nome_origem_favorecido are separate, independently
                // nullable strings; setting one never changes the other.
                _tipo_origem_favorecido = StructuralObject.SetValidValue(value, true, "tipo_origem_favorecido");
                ReportPropertyChanged("tipo_origem_favorecido");
            }
        }
        private string _tipo_origem_favorecido;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_funcionario
        {
            get
            {
                return _codi_funcionario;
            }
            set
            {
                ReportPropertyChanging("codi_funcionario");
                // This setter does not read stat_debita_ficha_funcionario; the two values are
                // stored independently.
                _codi_funcionario = StructuralObject.SetValidValue(value, "codi_funcionario");
                ReportPropertyChanged("codi_funcionario");
            }
        }
        private Nullable<short> _codi_funcionario;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string tipo_conta_origem
        {
            get
            {
                return _tipo_conta_origem;
            }
            set
            {
                ReportPropertyChanging("tipo_conta_origem");
                _tipo_conta_origem = StructuralObject.SetValidValue(value, true, "tipo_conta_origem");
                ReportPropertyChanged("tipo_conta_origem");
            }
        }
        private string _tipo_conta_origem;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_conta_pagar_pagamento
        {
            get
            {
                return _codi_conta_pagar_pagamento;
            }
            set
            {
                ReportPropertyChanging("codi_conta_pagar_pagamento");
                // codi_conta_pagar_pagamento and codi_conta_receber_recebimento are written
                // independently, so a row may carry either, both or neither, because no setter
                // here clears the other.
                _codi_conta_pagar_pagamento = StructuralObject.SetValidValue(value, "codi_conta_pagar_pagamento");
                ReportPropertyChanged("codi_conta_pagar_pagamento");
            }
        }
        private Nullable<int> _codi_conta_pagar_pagamento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_conta_receber_recebimento
        {
            get
            {
                return _codi_conta_receber_recebimento;
            }
            set
            {
                ReportPropertyChanging("codi_conta_receber_recebimento");
                _codi_conta_receber_recebimento = StructuralObject.SetValidValue(value, "codi_conta_receber_recebimento");
                ReportPropertyChanged("codi_conta_receber_recebimento");
            }
        }
        private Nullable<int> _codi_conta_receber_recebimento;
    
        /// <summary>
        /// No Metadata Documentation available.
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_cheque
        {
            get
            {
                return _codi_cheque;
            }
            set
            {
                ReportPropertyChanging("codi_cheque");
                // codi_cheque and codi_cheque_proprio below are separate nullable ints with no
                // link enforced between them in this class.
                _codi_cheque = StructuralObject.SetValidValue(value, "codi_cheque");
                ReportPropertyChanged("codi_cheque");
            }
        }
        private Nullable<int> _codi_cheque;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_cheque_proprio
        {
            get
            {
                return _codi_cheque_proprio;
            }
            set
            {
                ReportPropertyChanging("codi_cheque_proprio");
                _codi_cheque_proprio = StructuralObject.SetValidValue(value, "codi_cheque_proprio");
                ReportPropertyChanged("codi_cheque_proprio");
            }
        }
        private Nullable<int> _codi_cheque_proprio;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_agrupamento_conta_receber_recebimento
        {
            get
            {
                return _codi_agrupamento_conta_receber_recebimento;
            }
            set
            {
                ReportPropertyChanging("codi_agrupamento_conta_receber_recebimento");
                // Kept apart from codi_conta_receber_recebimento; setting one leaves the other as
                // it was.
                _codi_agrupamento_conta_receber_recebimento = StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber_recebimento");
                ReportPropertyChanged("codi_agrupamento_conta_receber_recebimento");
            }
        }
        private Nullable<int> _codi_agrupamento_conta_receber_recebimento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_saldo
        {
            get
            {
                return _valo_saldo;
            }
            set
            {
                ReportPropertyChanging("valo_saldo");
                // A required decimal (IsNullable=false) cannot hold null. It is 0m on a new object
                // and is one of the values the factory must supply.
                _valo_saldo = StructuralObject.SetValidValue(value, "valo_saldo");
                ReportPropertyChanged("valo_saldo");
            }
        }
        private decimal _valo_saldo;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_conta_corrente_estorno
        {
            get
            {
                return _codi_conta_corrente_estorno;
            }
            set
            {
                ReportPropertyChanging("codi_conta_corrente_estorno");
                // codi_conta_corrente_estorno and codi_conta_corrente_estornado are plain required
                // ints, not nullable, so every row stores a number for both (0 when built with 0).
                // Their link to other rows is not expressed here as a navigation property.
                _codi_conta_corrente_estorno = StructuralObject.SetValidValue(value, "codi_conta_corrente_estorno");
                ReportPropertyChanged("codi_conta_corrente_estorno");
            }
        }
        private int _codi_conta_corrente_estorno;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_conta_corrente_estornado
        {
            get
            {
                return _codi_conta_corrente_estornado;
            }
            set
            {
                ReportPropertyChanging("codi_conta_corrente_estornado");
                _codi_conta_corrente_estornado = StructuralObject.SetValidValue(value, "codi_conta_corrente_estornado");
                ReportPropertyChanged("codi_conta_corrente_estornado");
            }
        }
        private int _codi_conta_corrente_estornado;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool stat_debita_ficha_funcionario
        {
            get
            {
                return _stat_debita_ficha_funcionario;
            }
            set
            {
                ReportPropertyChanging("stat_debita_ficha_funcionario");
                // A required bool is false on a new object and, being non-nullable, has no unknown
                // state.
                _stat_debita_ficha_funcionario = StructuralObject.SetValidValue(value, "stat_debita_ficha_funcionario");
                ReportPropertyChanged("stat_debita_ficha_funcionario");
            }
        }
        private bool _stat_debita_ficha_funcionario;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_vale_haver
        {
            get
            {
                return _codi_vale_haver;
            }
            set
            {
                ReportPropertyChanging("codi_vale_haver");
                _codi_vale_haver = StructuralObject.SetValidValue(value, "codi_vale_haver");
                ReportPropertyChanged("codi_vale_haver");
            }
        }
        private Nullable<int> _codi_vale_haver;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string tipo_documento
        {
            get
            {
                return _tipo_documento;
            }
            set
            {
                ReportPropertyChanging("tipo_documento");
                _tipo_documento = StructuralObject.SetValidValue(value, true, "tipo_documento");
                ReportPropertyChanged("tipo_documento");
            }
        }
        private string _tipo_documento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_fazenda
        {
            get
            {
                return _codi_fazenda;
            }
            set
            {
                ReportPropertyChanging("codi_fazenda");
                // Like the other Nullable<short> codes, null means unset, and the setter reports
                // even a repeated value.
                _codi_fazenda = StructuralObject.SetValidValue(value, "codi_fazenda");
                ReportPropertyChanged("codi_fazenda");
            }
        }
        private Nullable<short> _codi_fazenda;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string tipo_lancamento
        {
            get
            {
                return _tipo_lancamento;
            }
            set
            {
                ReportPropertyChanging("tipo_lancamento");
                _tipo_lancamento = StructuralObject.SetValidValue(value, true, "tipo_lancamento");
                ReportPropertyChanged("tipo_lancamento");
            }
        }
        private string _tipo_lancamento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_conta_correntecash_conta_corrente_rateio", "cash_conta_corrente_rateio")]
        public EntityCollection<cash_conta_corrente_rateio> cash_conta_corrente_rateio
        {
            // XmlIgnore and SoapIgnore keep XML and SOAP serializers from following this
            // collection. DataMember keeps it in data-contract serialization, where the class's
            // DataContract(IsReference=true) writes the parent-child cycle once by reference
            // instead of looping.
            get
            {
                // Returns the collection the RelationshipManager holds for relationship
                // RalritorModelo.cash_conta_correntecash_conta_corrente_rateio and role
                // cash_conta_corrente_rateio; repeated calls give the same collection. It holds
                // only children already loaded or added, so stored children appear only after Load
                // or through lazy loading.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_conta_corrente_rateio>("RalritorModelo.cash_conta_correntecash_conta_corrente_rateio", "cash_conta_corrente_rateio");
            }
            set
            {
                // A null value is ignored, leaving the current collection in place. A non-null one
                // goes to InitializeRelatedCollection, which binds it to this entity; the
                // data-contract serializer reading this DataMember uses this path to hand over a
                // rebuilt collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_conta_corrente_rateio>("RalritorModelo.cash_conta_correntecash_conta_corrente_rateio", "cash_conta_corrente_rateio", value);
                }
            }
        }
    }
    
}
