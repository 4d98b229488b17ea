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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_caixa_diario")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_caixa_diario : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new cash_caixa_diario object.
        /// </summary>
        /// <param name="codi_caixa_diario">Initial value of the codi_caixa_diario property.</param>
        /// <param name="codi_caixa_diario_estornado">Initial value of the codi_caixa_diario_estornado property.</param>
        /// <param name="codi_caixa_diario_estorno">Initial value of the codi_caixa_diario_estorno property.</param>
        /// <param name="stat_debita_ficha_funcionario">Initial value of the stat_debita_ficha_funcionario property.</param>
        /// <param name="stat_nao_altera_saldo">Initial value of the stat_nao_altera_saldo property.</param>
        public static cash_caixa_diario Createcash_caixa_diario(global::System.Int32 codi_caixa_diario, global::System.Int32 codi_caixa_diario_estornado, global::System.Int32 codi_caixa_diario_estorno, global::System.Boolean stat_debita_ficha_funcionario, global::System.Boolean stat_nao_altera_saldo)
        {
            cash_caixa_diario cash_caixa_diario = new cash_caixa_diario();
            // The factory sets only the non-nullable members. Every nullable property starts as
            // null, including date, amount, type, history and all link codes, so callers must fill
            // those themselves.
            cash_caixa_diario.codi_caixa_diario = codi_caixa_diario;
            // Both reversal link codes are plain Int32 values, not nullable ones. A record that
            // has no reversal still carries a number here, and the caller has to pick it when
            // building the object.
            cash_caixa_diario.codi_caixa_diario_estornado = codi_caixa_diario_estornado;
            cash_caixa_diario.codi_caixa_diario_estorno = codi_caixa_diario_estorno;
            // The two boolean flags are required by the model. Passing them here keeps a new
            // record from relying on the false default without saying so.
            cash_caixa_diario.stat_debita_ficha_funcionario = stat_debita_ficha_funcionario;
            cash_caixa_diario.stat_nao_altera_saldo = stat_nao_altera_saldo;
            return cash_caixa_diario;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_caixa_diario
        {
            // The key is a required Int32, so 0 is its default on a new object until the database
            // or caller assigns one.
            get
            {
                return _codi_caixa_diario;
            }
            set
            {
                // The key setter raises change events only when the value really differs.
                // Assigning the same key again is a no-op, so an attached entity is not reported
                // as having a changed key.
                if (_codi_caixa_diario != value)
                {
                    Oncodi_caixa_diarioChanging(value);
                    ReportPropertyChanging("codi_caixa_diario");
                    // Once the entity is attached, the object context rejects a change to the key
                    // property. Set the key only before attaching, or on a new object that has not
                    // yet been added.
                    _codi_caixa_diario = StructuralObject.SetValidValue(value, "codi_caixa_diario");
                    ReportPropertyChanged("codi_caixa_diario");
                    Oncodi_caixa_diarioChanged();
                }
            }
        }
        private global::System.Int32 _codi_caixa_diario;
        partial void Oncodi_caixa_diarioChanging(global::System.Int32 value);
        partial void Oncodi_caixa_diarioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_caixa_diario_controle
        {
            get
            {
                return _codi_caixa_diario_controle;
            }
            set
            {
                // This setter and all the others below raise the change events unconditionally,
                // with no equality check. Assigning the same value still marks the property as
                // modified on an attached entity, so an update will include it.
                Oncodi_caixa_diario_controleChanging(value);
                ReportPropertyChanging("codi_caixa_diario_controle");
                // The control code is nullable and is kept apart from the
                // cash_caixa_diario_controle navigation property. Reading one does not load the
                // other.
                _codi_caixa_diario_controle = StructuralObject.SetValidValue(value, "codi_caixa_diario_controle");
                ReportPropertyChanged("codi_caixa_diario_controle");
                // The Changed hook runs only after the field is stored and the change is reported.
                // Code in it sees the new value both on the field and through the tracker.
                Oncodi_caixa_diario_controleChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_caixa_diario_controle;
        partial void Oncodi_caixa_diario_controleChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_caixa_diario_controleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_movimento
        {
            get
            {
                // The getter returns the stored field only; it never reads from the database.
                return _data_movimento;
            }
            set
            {
                Ondata_movimentoChanging(value);
                ReportPropertyChanging("data_movimento");
                // The date is nullable and carries whatever time part the caller supplies.
                // Grouping by day needs the date part only, since for example 14:30 and 00:00 on
                // the same day are different values.
                _data_movimento = StructuralObject.SetValidValue(value, "data_movimento");
                ReportPropertyChanged("data_movimento");
                Ondata_movimentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_movimento;
        partial void Ondata_movimentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_movimentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_movimento
        {
            get
            {
                return _tipo_movimento;
            }
            set
            {
                Ontipo_movimentoChanging(value);
                ReportPropertyChanging("tipo_movimento");
                // The true argument allows null for this string column, so a null type is stored
                // as null rather than rejected. Strings passed to SetValidValue with false would
                // throw on null.
                _tipo_movimento = StructuralObject.SetValidValue(value, true, "tipo_movimento");
                ReportPropertyChanged("tipo_movimento");
                Ontipo_movimentoChanged();
            }
        }
        private global::System.String _tipo_movimento;
        partial void Ontipo_movimentoChanging(global::System.String value);
        partial void Ontipo_movimentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_movimento
        {
            get
            {
                return _valo_movimento;
            }
            set
            {
                Onvalo_movimentoChanging(value);
                ReportPropertyChanging("valo_movimento");
                // A null amount and an amount of zero are different states. Code that sums
                // movements must decide how to treat null rather than assume zero.
                _valo_movimento = StructuralObject.SetValidValue(value, "valo_movimento");
                ReportPropertyChanged("valo_movimento");
                Onvalo_movimentoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_movimento;
        partial void Onvalo_movimentoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_movimentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String hist_movimento
        {
            get
            {
                return _hist_movimento;
            }
            set
            {
                Onhist_movimentoChanging(value);
                ReportPropertyChanging("hist_movimento");
                // This string accepts null, and its length is not checked here. Database limits
                // apply on save.
                _hist_movimento = StructuralObject.SetValidValue(value, true, "hist_movimento");
                ReportPropertyChanged("hist_movimento");
                Onhist_movimentoChanged();
            }
        }
        private global::System.String _hist_movimento;
        partial void Onhist_movimentoChanging(global::System.String value);
        partial void Onhist_movimentoChanged();
    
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
                // The document number is a string, so leading zeros and letters are kept exactly.
                // For example, "007" and "7" are different values.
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
        public global::System.Nullable<global::System.Int32> codi_conta_corrente
        {
            get
            {
                return _codi_conta_corrente;
            }
            set
            {
                Oncodi_conta_correnteChanging(value);
                ReportPropertyChanging("codi_conta_corrente");
                // A null here means the record is not tied to an account. Any Int32 is accepted
                // without lookup.
                _codi_conta_corrente = StructuralObject.SetValidValue(value, "codi_conta_corrente");
                ReportPropertyChanged("codi_conta_corrente");
                Oncodi_conta_correnteChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_conta_corrente;
        partial void Oncodi_conta_correnteChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_conta_correnteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_pagar_pagamento
        {
            get
            {
                return _codi_conta_pagar_pagamento;
            }
            set
            {
                Oncodi_conta_pagar_pagamentoChanging(value);
                ReportPropertyChanging("codi_conta_pagar_pagamento");
                // The payment link code is nullable and accepted without lookup. The matching
                // navigation property is loaded separately.
                _codi_conta_pagar_pagamento = StructuralObject.SetValidValue(value, "codi_conta_pagar_pagamento");
                ReportPropertyChanged("codi_conta_pagar_pagamento");
                Oncodi_conta_pagar_pagamentoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_conta_pagar_pagamento;
        partial void Oncodi_conta_pagar_pagamentoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_conta_pagar_pagamentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_receber_recebimento
        {
            get
            {
                return _codi_conta_receber_recebimento;
            }
            set
            {
                Oncodi_conta_receber_recebimentoChanging(value);
                ReportPropertyChanging("codi_conta_receber_recebimento");
                // The receipt link code is nullable. It is independent of the grouped receipt code
                // below, and both may be set.
                _codi_conta_receber_recebimento = StructuralObject.SetValidValue(value, "codi_conta_receber_recebimento");
                ReportPropertyChanged("codi_conta_receber_recebimento");
                Oncodi_conta_receber_recebimentoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_conta_receber_recebimento;
        partial void Oncodi_conta_receber_recebimentoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_conta_receber_recebimentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_devolucao_venda
        {
            get
            {
                return _codi_devolucao_venda;
            }
            set
            {
                Oncodi_devolucao_vendaChanging(value);
                ReportPropertyChanging("codi_devolucao_venda");
                // The sales return code is nullable and is stored without validation.
                _codi_devolucao_venda = StructuralObject.SetValidValue(value, "codi_devolucao_venda");
                ReportPropertyChanged("codi_devolucao_venda");
                Oncodi_devolucao_vendaChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_devolucao_venda;
        partial void Oncodi_devolucao_vendaChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_devolucao_vendaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> tipo_origem_movimento
        {
            get
            {
                return _tipo_origem_movimento;
            }
            set
            {
                Ontipo_origem_movimentoChanging(value);
                ReportPropertyChanging("tipo_origem_movimento");
                // Int16 limits this origin code to the range -32768 to 32767. A wider value must
                // be cast by the caller, and an unchecked cast of 40000 wraps to -25536.
                _tipo_origem_movimento = StructuralObject.SetValidValue(value, "tipo_origem_movimento");
                ReportPropertyChanged("tipo_origem_movimento");
                Ontipo_origem_movimentoChanged();
            }
        }
        private Nullable<global::System.Int16> _tipo_origem_movimento;
        partial void Ontipo_origem_movimentoChanging(Nullable<global::System.Int16> value);
        partial void Ontipo_origem_movimentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_caixa_diario_estornado
        {
            get
            {
                return _codi_caixa_diario_estornado;
            }
            set
            {
                Oncodi_caixa_diario_estornadoChanging(value);
                ReportPropertyChanging("codi_caixa_diario_estornado");
                // The setter takes any Int32 with no check that a matching record exists.
                // Referential consistency is left to the database and to the code that pairs
                // reversals.
                _codi_caixa_diario_estornado = StructuralObject.SetValidValue(value, "codi_caixa_diario_estornado");
                ReportPropertyChanged("codi_caixa_diario_estornado");
                Oncodi_caixa_diario_estornadoChanged();
            }
        }
        private global::System.Int32 _codi_caixa_diario_estornado;
        partial void Oncodi_caixa_diario_estornadoChanging(global::System.Int32 value);
        partial void Oncodi_caixa_diario_estornadoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_caixa_diario_estorno
        {
            get
            {
                return _codi_caixa_diario_estorno;
            }
            set
            {
                Oncodi_caixa_diario_estornoChanging(value);
                ReportPropertyChanging("codi_caixa_diario_estorno");
                // This is the second reversal link code. Like the first, it is a required Int32
                // with no null state, so the caller supplies it on creation.
                _codi_caixa_diario_estorno = StructuralObject.SetValidValue(value, "codi_caixa_diario_estorno");
                ReportPropertyChanged("codi_caixa_diario_estorno");
                Oncodi_caixa_diario_estornoChanged();
            }
        }
        private global::System.Int32 _codi_caixa_diario_estorno;
        partial void Oncodi_caixa_diario_estornoChanging(global::System.Int32 value);
        partial void Oncodi_caixa_diario_estornoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_agrupamento_conta_receber_recebimento
        {
            get
            {
                return _codi_agrupamento_conta_receber_recebimento;
            }
            set
            {
                Oncodi_agrupamento_conta_receber_recebimentoChanging(value);
                ReportPropertyChanging("codi_agrupamento_conta_receber_recebimento");
                // The grouping code is nullable and stored as given. The related grouping is
                // loaded through its own navigation property.
                _codi_agrupamento_conta_receber_recebimento = StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber_recebimento");
                ReportPropertyChanged("codi_agrupamento_conta_receber_recebimento");
                Oncodi_agrupamento_conta_receber_recebimentoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_agrupamento_conta_receber_recebimento;
        partial void Oncodi_agrupamento_conta_receber_recebimentoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_agrupamento_conta_receber_recebimentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_debita_ficha_funcionario
        {
            get
            {
                return _stat_debita_ficha_funcionario;
            }
            set
            {
                Onstat_debita_ficha_funcionarioChanging(value);
                ReportPropertyChanging("stat_debita_ficha_funcionario");
                // This flag is required, so new objects created without the factory start at
                // false.
                _stat_debita_ficha_funcionario = StructuralObject.SetValidValue(value, "stat_debita_ficha_funcionario");
                ReportPropertyChanged("stat_debita_ficha_funcionario");
                Onstat_debita_ficha_funcionarioChanged();
            }
        }
        private global::System.Boolean _stat_debita_ficha_funcionario;
        partial void Onstat_debita_ficha_funcionarioChanging(global::System.Boolean value);
        partial void Onstat_debita_ficha_funcionarioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_funcionario
        {
            get
            {
                return _codi_funcionario;
            }
            set
            {
                Oncodi_funcionarioChanging(value);
                ReportPropertyChanging("codi_funcionario");
                // The staff code is Int16 as well, so it is limited to the range -32768 to 32767,
                // while the other link codes here are Int32.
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
        public global::System.Nullable<global::System.Int32> codi_cheque_recebido
        {
            get
            {
                return _codi_cheque_recebido;
            }
            set
            {
                Oncodi_cheque_recebidoChanging(value);
                ReportPropertyChanging("codi_cheque_recebido");
                // The cheque code is nullable. A null value means no cheque is linked.
                _codi_cheque_recebido = StructuralObject.SetValidValue(value, "codi_cheque_recebido");
                ReportPropertyChanged("codi_cheque_recebido");
                Oncodi_cheque_recebidoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_cheque_recebido;
        partial void Oncodi_cheque_recebidoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_cheque_recebidoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_venda
        {
            get
            {
                return _codi_venda;
            }
            set
            {
                Oncodi_vendaChanging(value);
                ReportPropertyChanging("codi_venda");
                // The sale code is nullable and stored without checking that the sale exists.
                _codi_venda = StructuralObject.SetValidValue(value, "codi_venda");
                ReportPropertyChanged("codi_venda");
                Oncodi_vendaChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_venda;
        partial void Oncodi_vendaChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_vendaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_nao_altera_saldo
        {
            get
            {
                return _stat_nao_altera_saldo;
            }
            set
            {
                Onstat_nao_altera_saldoChanging(value);
                ReportPropertyChanging("stat_nao_altera_saldo");
                // This flag is required, so it is always true or false and never unknown. New
                // objects created without the factory start at false.
                _stat_nao_altera_saldo = StructuralObject.SetValidValue(value, "stat_nao_altera_saldo");
                ReportPropertyChanged("stat_nao_altera_saldo");
                Onstat_nao_altera_saldoChanged();
            }
        }
        private global::System.Boolean _stat_nao_altera_saldo;
        partial void Onstat_nao_altera_saldoChanging(global::System.Boolean value);
        partial void Onstat_nao_altera_saldoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_atend_medico
        {
            get
            {
                return _codi_atend_medico;
            }
            set
            {
                Oncodi_atend_medicoChanging(value);
                ReportPropertyChanging("codi_atend_medico");
                // This code is nullable and stored as given, with no lookup.
                _codi_atend_medico = StructuralObject.SetValidValue(value, "codi_atend_medico");
                ReportPropertyChanged("codi_atend_medico");
                Oncodi_atend_medicoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_atend_medico;
        partial void Oncodi_atend_medicoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_atend_medicoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String usua_responsavel
        {
            get
            {
                return _usua_responsavel;
            }
            set
            {
                Onusua_responsavelChanging(value);
                ReportPropertyChanging("usua_responsavel");
                // This string accepts null, and its length is not checked here. The database
                // column decides whether a long value fits.
                _usua_responsavel = StructuralObject.SetValidValue(value, true, "usua_responsavel");
                ReportPropertyChanged("usua_responsavel");
                Onusua_responsavelChanged();
            }
        }
        private global::System.String _usua_responsavel;
        partial void Onusua_responsavelChanging(global::System.String value);
        partial void Onusua_responsavelChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_modalidade
        {
            get
            {
                return _codi_modalidade;
            }
            set
            {
                Oncodi_modalidadeChanging(value);
                ReportPropertyChanging("codi_modalidade");
                // This code is Int16, limited to the range -32768 to 32767, and nullable.
                _codi_modalidade = StructuralObject.SetValidValue(value, "codi_modalidade");
                ReportPropertyChanged("codi_modalidade");
                Oncodi_modalidadeChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_modalidade;
        partial void Oncodi_modalidadeChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_modalidadeChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_caixa_diario_controlecash_caixa_diario", "cash_caixa_diario_controle")]
        public cash_caixa_diario_controle cash_caixa_diario_controle
        {
            get
            {
                // The getter returns whatever the relationship manager holds. If the related
                // record was not loaded, by Include, Load or lazy loading on the context, this is
                // null even when the code column has a value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario_controle>("DalvatecModelo.cash_caixa_diario_controlecash_caixa_diario", "cash_caixa_diario_controle").Value;
            }
            // Assigning here changes the relationship in the tracker. Setting null detaches the
            // related record from this one, unlike setting null on the Reference property, which
            // is ignored.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario_controle>("DalvatecModelo.cash_caixa_diario_controlecash_caixa_diario", "cash_caixa_diario_controle").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_caixa_diario_controle> cash_caixa_diario_controleReference
        {
            get
            {
                // The returned EntityReference can be used to call Load or IsLoaded and to reach
                // the related record explicitly, without relying on lazy loading.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario_controle>("DalvatecModelo.cash_caixa_diario_controlecash_caixa_diario", "cash_caixa_diario_controle");
            }
            set
            {
                // A null assignment is silently ignored, so the existing reference stays in place.
                // To clear the link, set the navigation property itself to null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_caixa_diario_controle>("DalvatecModelo.cash_caixa_diario_controlecash_caixa_diario", "cash_caixa_diario_controle", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_caixa_diariocash_caixa_diario_rateio1", "cash_caixa_diario_rateio")]
        public EntityCollection<cash_caixa_diario_rateio> cash_caixa_diario_rateio
        {
            get
            {
                // The collection object is always returned, never null, even when nothing is
                // loaded. An empty result can mean either no rows or rows not yet loaded, so check
                // IsLoaded before concluding there are none.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_caixa_diario_rateio>("DalvatecModelo.cash_caixa_diariocash_caixa_diario_rateio1", "cash_caixa_diario_rateio");
            }
            set
            {
                // A null collection is ignored. Initialization succeeds only while this entity is
                // detached and the collection is not yet tied to another owner; otherwise the
                // relationship manager throws.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_caixa_diario_rateio>("DalvatecModelo.cash_caixa_diariocash_caixa_diario_rateio1", "cash_caixa_diario_rateio", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "ralritor_venda_parcelacash_caixa_diario", "ralritor_venda_parcela")]
        public EntityCollection<ralritor_venda_parcela> ralritor_venda_parcela
        {
            get
            {
                // The collection is empty until loaded, so an empty count can mean either no rows
                // or rows not yet loaded; check IsLoaded first.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_venda_parcela>("DalvatecModelo.ralritor_venda_parcelacash_caixa_diario", "ralritor_venda_parcela");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_venda_parcela>("DalvatecModelo.ralritor_venda_parcelacash_caixa_diario", "ralritor_venda_parcela", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_receber_recebimentocash_caixa_diario", "cash_conta_receber_recebimento")]
        public cash_conta_receber_recebimento cash_conta_receber_recebimento
        {
            get
            {
                // Null here can mean either that no receipt is linked or that it was not loaded.
                // The codi_conta_receber_recebimento scalar shows which case applies.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber_recebimento>("DalvatecModelo.cash_conta_receber_recebimentocash_caixa_diario", "cash_conta_receber_recebimento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber_recebimento>("DalvatecModelo.cash_conta_receber_recebimentocash_caixa_diario", "cash_conta_receber_recebimento").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_conta_receber_recebimento> cash_conta_receber_recebimentoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber_recebimento>("DalvatecModelo.cash_conta_receber_recebimentocash_caixa_diario", "cash_conta_receber_recebimento");
            }
            set
            {
                // A null assignment is ignored, so use the navigation property to clear the link.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_receber_recebimento>("DalvatecModelo.cash_conta_receber_recebimentocash_caixa_diario", "cash_conta_receber_recebimento", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_caixa_diariocash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber_recebimento")]
        public cash_agrupamento_conta_receber_recebimento cash_agrupamento_conta_receber_recebimento
        {
            get
            {
                // Null can mean either that nothing is linked or that the record was not loaded.
                // Compare with codi_agrupamento_conta_receber_recebimento before treating it as
                // absent.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_agrupamento_conta_receber_recebimento>("DalvatecModelo.cash_caixa_diariocash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber_recebimento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_agrupamento_conta_receber_recebimento>("DalvatecModelo.cash_caixa_diariocash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber_recebimento").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_agrupamento_conta_receber_recebimento> cash_agrupamento_conta_receber_recebimentoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_agrupamento_conta_receber_recebimento>("DalvatecModelo.cash_caixa_diariocash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber_recebimento");
            }
            set
            {
                // A null assignment is ignored and the current reference is kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_agrupamento_conta_receber_recebimento>("DalvatecModelo.cash_caixa_diariocash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber_recebimento", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_pagar_pagamentocash_caixa_diario", "cash_conta_pagar_pagamento")]
        public cash_conta_pagar_pagamento cash_conta_pagar_pagamento
        {
            get
            {
                // Null can mean either that no payment is linked or that it was not loaded.
                // Compare with codi_conta_pagar_pagamento.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_pagar_pagamento>("DalvatecModelo.cash_conta_pagar_pagamentocash_caixa_diario", "cash_conta_pagar_pagamento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_pagar_pagamento>("DalvatecModelo.cash_conta_pagar_pagamentocash_caixa_diario", "cash_conta_pagar_pagamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_conta_pagar_pagamento> cash_conta_pagar_pagamentoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_pagar_pagamento>("DalvatecModelo.cash_conta_pagar_pagamentocash_caixa_diario", "cash_conta_pagar_pagamento");
            }
            set
            {
                // A null assignment is ignored and the current reference is kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_pagar_pagamento>("DalvatecModelo.cash_conta_pagar_pagamentocash_caixa_diario", "cash_conta_pagar_pagamento", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_caixa_diariocash_folha_pagamento", "cash_folha_pagamento")]
        public EntityCollection<cash_folha_pagamento> cash_folha_pagamento
        {
            get
            {
                // The collection object is always returned and starts empty until loaded or filled
                // through Add.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_folha_pagamento>("DalvatecModelo.cash_caixa_diariocash_folha_pagamento", "cash_folha_pagamento");
            }
            set
            {
                // A null collection is ignored and the existing collection is kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_folha_pagamento>("DalvatecModelo.cash_caixa_diariocash_folha_pagamento", "cash_folha_pagamento", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_caixa_diariocash_caixa_diario_manual_rateio", "cash_caixa_diario_manual_rateio")]
        public EntityCollection<cash_caixa_diario_manual_rateio> cash_caixa_diario_manual_rateio
        {
            get
            {
                // The collection is empty until loaded; removing items from it changes
                // relationships that are saved with the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_caixa_diario_manual_rateio>("DalvatecModelo.cash_caixa_diariocash_caixa_diario_manual_rateio", "cash_caixa_diario_manual_rateio");
            }
            set
            {
                // A null collection is ignored and the existing collection is kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_caixa_diario_manual_rateio>("DalvatecModelo.cash_caixa_diariocash_caixa_diario_manual_rateio", "cash_caixa_diario_manual_rateio", value);
                }
            }
        }

        #endregion

    }
}
