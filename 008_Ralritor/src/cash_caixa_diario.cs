using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor {
    /// <summary>
    /// O objeto EntityObject 'cash_caixa_diario' está mapeado para a 'cash_caixa_diario' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="cash_caixa_diario")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_caixa_diario : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'cash_caixa_diario'.
        /// </summary>
        public static cash_caixa_diario Createcash_caixa_diario(global::System.Int32 codi_caixa_diario, global::System.Int32 codi_caixa_diario_estornado, global::System.Int32 codi_caixa_diario_estorno, global::System.Boolean stat_debita_ficha_funcionario, global::System.Boolean stat_nao_altera_saldo) {
            cash_caixa_diario cash_caixa_diario = new cash_caixa_diario();
            cash_caixa_diario.codi_caixa_diario = codi_caixa_diario;
            cash_caixa_diario.codi_caixa_diario_estornado = codi_caixa_diario_estornado;
            cash_caixa_diario.codi_caixa_diario_estorno = codi_caixa_diario_estorno;
            cash_caixa_diario.stat_debita_ficha_funcionario = stat_debita_ficha_funcionario;
            cash_caixa_diario.stat_nao_altera_saldo = stat_nao_altera_saldo;
            return cash_caixa_diario;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_caixa_diario {
            get {
                return _codi_caixa_diario;
            }
            set {
                if (_codi_caixa_diario != value) {
                    Oncodi_caixa_diarioChanging(value);
                    ReportPropertyChanging("codi_caixa_diario");
                    _codi_caixa_diario = StructuralObject.SetValidValue(value, "codi_caixa_diario");
                    ReportPropertyChanged("codi_caixa_diario");
                    Oncodi_caixa_diarioChanged();
                }
            }
        }
        private global::System.Int32 _codi_caixa_diario;
        partial void Oncodi_caixa_diarioChanging(global::System.Int32 value);
        partial void Oncodi_caixa_diarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_caixa_diario_controle {
            get {
                return _codi_caixa_diario_controle;
            }
            set {
                Oncodi_caixa_diario_controleChanging(value);
                ReportPropertyChanging("codi_caixa_diario_controle");
                _codi_caixa_diario_controle = StructuralObject.SetValidValue(value, "codi_caixa_diario_controle");
                ReportPropertyChanged("codi_caixa_diario_controle");
                Oncodi_caixa_diario_controleChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_caixa_diario_controle;
        partial void Oncodi_caixa_diario_controleChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_caixa_diario_controleChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_movimento {
            get {
                return _data_movimento;
            }
            set {
                Ondata_movimentoChanging(value);
                ReportPropertyChanging("data_movimento");
                _data_movimento = StructuralObject.SetValidValue(value, "data_movimento");
                ReportPropertyChanged("data_movimento");
                Ondata_movimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_movimento;
        partial void Ondata_movimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_movimentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_movimento {
            get {
                return _tipo_movimento;
            }
            set {
                Ontipo_movimentoChanging(value);
                ReportPropertyChanging("tipo_movimento");
                _tipo_movimento = StructuralObject.SetValidValue(value, true, "tipo_movimento");
                ReportPropertyChanged("tipo_movimento");
                Ontipo_movimentoChanged();
            }
        }
        private global::System.String _tipo_movimento;
        partial void Ontipo_movimentoChanging(global::System.String value);
        partial void Ontipo_movimentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_movimento {
            get {
                return _valo_movimento;
            }
            set {
                Onvalo_movimentoChanging(value);
                ReportPropertyChanging("valo_movimento");
                _valo_movimento = StructuralObject.SetValidValue(value, "valo_movimento");
                ReportPropertyChanged("valo_movimento");
                Onvalo_movimentoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_movimento;
        partial void Onvalo_movimentoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_movimentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String hist_movimento {
            get {
                return _hist_movimento;
            }
            set {
                Onhist_movimentoChanging(value);
                ReportPropertyChanging("hist_movimento");
                _hist_movimento = StructuralObject.SetValidValue(value, true, "hist_movimento");
                ReportPropertyChanged("hist_movimento");
                Onhist_movimentoChanged();
            }
        }
        private global::System.String _hist_movimento;
        partial void Onhist_movimentoChanging(global::System.String value);
        partial void Onhist_movimentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_documento {
            get {
                return _nume_documento;
            }
            set {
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_corrente {
            get {
                return _codi_conta_corrente;
            }
            set {
                Oncodi_conta_correnteChanging(value);
                ReportPropertyChanging("codi_conta_corrente");
                _codi_conta_corrente = StructuralObject.SetValidValue(value, "codi_conta_corrente");
                ReportPropertyChanged("codi_conta_corrente");
                Oncodi_conta_correnteChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_corrente;
        partial void Oncodi_conta_correnteChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_conta_correnteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_pagar_pagamento {
            get {
                return _codi_conta_pagar_pagamento;
            }
            set {
                Oncodi_conta_pagar_pagamentoChanging(value);
                ReportPropertyChanging("codi_conta_pagar_pagamento");
                _codi_conta_pagar_pagamento = StructuralObject.SetValidValue(value, "codi_conta_pagar_pagamento");
                ReportPropertyChanged("codi_conta_pagar_pagamento");
                Oncodi_conta_pagar_pagamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_pagar_pagamento;
        partial void Oncodi_conta_pagar_pagamentoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_conta_pagar_pagamentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_receber_recebimento {
            get {
                return _codi_conta_receber_recebimento;
            }
            set {
                Oncodi_conta_receber_recebimentoChanging(value);
                ReportPropertyChanging("codi_conta_receber_recebimento");
                _codi_conta_receber_recebimento = StructuralObject.SetValidValue(value, "codi_conta_receber_recebimento");
                ReportPropertyChanged("codi_conta_receber_recebimento");
                Oncodi_conta_receber_recebimentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_receber_recebimento;
        partial void Oncodi_conta_receber_recebimentoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_conta_receber_recebimentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_devolucao_venda {
            get {
                return _codi_devolucao_venda;
            }
            set {
                Oncodi_devolucao_vendaChanging(value);
                ReportPropertyChanging("codi_devolucao_venda");
                _codi_devolucao_venda = StructuralObject.SetValidValue(value, "codi_devolucao_venda");
                ReportPropertyChanged("codi_devolucao_venda");
                Oncodi_devolucao_vendaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_devolucao_venda;
        partial void Oncodi_devolucao_vendaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_devolucao_vendaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> tipo_origem_movimento {
            get {
                return _tipo_origem_movimento;
            }
            set {
                Ontipo_origem_movimentoChanging(value);
                ReportPropertyChanging("tipo_origem_movimento");
                _tipo_origem_movimento = StructuralObject.SetValidValue(value, "tipo_origem_movimento");
                ReportPropertyChanged("tipo_origem_movimento");
                Ontipo_origem_movimentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _tipo_origem_movimento;
        partial void Ontipo_origem_movimentoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Ontipo_origem_movimentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_caixa_diario_estornado {
            get {
                return _codi_caixa_diario_estornado;
            }
            set {
                Oncodi_caixa_diario_estornadoChanging(value);
                ReportPropertyChanging("codi_caixa_diario_estornado");
                _codi_caixa_diario_estornado = StructuralObject.SetValidValue(value, "codi_caixa_diario_estornado");
                ReportPropertyChanged("codi_caixa_diario_estornado");
                Oncodi_caixa_diario_estornadoChanged();
            }
        }
        private global::System.Int32 _codi_caixa_diario_estornado;
        partial void Oncodi_caixa_diario_estornadoChanging(global::System.Int32 value);
        partial void Oncodi_caixa_diario_estornadoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_caixa_diario_estorno {
            get {
                return _codi_caixa_diario_estorno;
            }
            set {
                Oncodi_caixa_diario_estornoChanging(value);
                ReportPropertyChanging("codi_caixa_diario_estorno");
                _codi_caixa_diario_estorno = StructuralObject.SetValidValue(value, "codi_caixa_diario_estorno");
                ReportPropertyChanged("codi_caixa_diario_estorno");
                Oncodi_caixa_diario_estornoChanged();
            }
        }
        private global::System.Int32 _codi_caixa_diario_estorno;
        partial void Oncodi_caixa_diario_estornoChanging(global::System.Int32 value);
        partial void Oncodi_caixa_diario_estornoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_agrupamento_conta_receber_recebimento {
            get {
                return _codi_agrupamento_conta_receber_recebimento;
            }
            set {
                Oncodi_agrupamento_conta_receber_recebimentoChanging(value);
                ReportPropertyChanging("codi_agrupamento_conta_receber_recebimento");
                _codi_agrupamento_conta_receber_recebimento = StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber_recebimento");
                ReportPropertyChanged("codi_agrupamento_conta_receber_recebimento");
                Oncodi_agrupamento_conta_receber_recebimentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_agrupamento_conta_receber_recebimento;
        partial void Oncodi_agrupamento_conta_receber_recebimentoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_agrupamento_conta_receber_recebimentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_debita_ficha_funcionario {
            get {
                return _stat_debita_ficha_funcionario;
            }
            set {
                Onstat_debita_ficha_funcionarioChanging(value);
                ReportPropertyChanging("stat_debita_ficha_funcionario");
                _stat_debita_ficha_funcionario = StructuralObject.SetValidValue(value, "stat_debita_ficha_funcionario");
                ReportPropertyChanged("stat_debita_ficha_funcionario");
                Onstat_debita_ficha_funcionarioChanged();
            }
        }
        private global::System.Boolean _stat_debita_ficha_funcionario;
        partial void Onstat_debita_ficha_funcionarioChanging(global::System.Boolean value);
        partial void Onstat_debita_ficha_funcionarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_funcionario {
            get {
                return _codi_funcionario;
            }
            set {
                Oncodi_funcionarioChanging(value);
                ReportPropertyChanging("codi_funcionario");
                _codi_funcionario = StructuralObject.SetValidValue(value, "codi_funcionario");
                ReportPropertyChanged("codi_funcionario");
                Oncodi_funcionarioChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_funcionario;
        partial void Oncodi_funcionarioChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_funcionarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_cheque_recebido {
            get {
                return _codi_cheque_recebido;
            }
            set {
                Oncodi_cheque_recebidoChanging(value);
                ReportPropertyChanging("codi_cheque_recebido");
                _codi_cheque_recebido = StructuralObject.SetValidValue(value, "codi_cheque_recebido");
                ReportPropertyChanged("codi_cheque_recebido");
                Oncodi_cheque_recebidoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_cheque_recebido;
        partial void Oncodi_cheque_recebidoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_cheque_recebidoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_venda {
            get {
                return _codi_venda;
            }
            set {
                Oncodi_vendaChanging(value);
                ReportPropertyChanging("codi_venda");
                _codi_venda = StructuralObject.SetValidValue(value, "codi_venda");
                ReportPropertyChanged("codi_venda");
                Oncodi_vendaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_venda;
        partial void Oncodi_vendaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_vendaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_nao_altera_saldo {
            get {
                return _stat_nao_altera_saldo;
            }
            set {
                Onstat_nao_altera_saldoChanging(value);
                ReportPropertyChanging("stat_nao_altera_saldo");
                _stat_nao_altera_saldo = StructuralObject.SetValidValue(value, "stat_nao_altera_saldo");
                ReportPropertyChanged("stat_nao_altera_saldo");
                Onstat_nao_altera_saldoChanged();
            }
        }
        private global::System.Boolean _stat_nao_altera_saldo;
        partial void Onstat_nao_altera_saldoChanging(global::System.Boolean value);
        partial void Onstat_nao_altera_saldoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_atend_medico {
            get {
                return _codi_atend_medico;
            }
            set {
                Oncodi_atend_medicoChanging(value);
                ReportPropertyChanging("codi_atend_medico");
                _codi_atend_medico = StructuralObject.SetValidValue(value, "codi_atend_medico");
                ReportPropertyChanged("codi_atend_medico");
                Oncodi_atend_medicoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_atend_medico;
        partial void Oncodi_atend_medicoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_atend_medicoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String usua_responsavel {
            get {
                return _usua_responsavel;
            }
            set {
                Onusua_responsavelChanging(value);
                ReportPropertyChanging("usua_responsavel");
                _usua_responsavel = StructuralObject.SetValidValue(value, true, "usua_responsavel");
                ReportPropertyChanged("usua_responsavel");
                Onusua_responsavelChanged();
            }
        }
        private global::System.String _usua_responsavel;
        partial void Onusua_responsavelChanging(global::System.String value);
        partial void Onusua_responsavelChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_modalidade {
            get {
                return _codi_modalidade;
            }
            set {
                Oncodi_modalidadeChanging(value);
                ReportPropertyChanging("codi_modalidade");
                _codi_modalidade = StructuralObject.SetValidValue(value, "codi_modalidade");
                ReportPropertyChanged("codi_modalidade");
                Oncodi_modalidadeChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_modalidade;
        partial void Oncodi_modalidadeChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_modalidadeChanged();
    
        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_caixa_diariocash_caixa_diario_rateio", "cash_caixa_diario_rateio")]
        public EntityCollection<cash_caixa_diario_rateio> cash_caixa_diario_rateio {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Ralritor.cash_caixa_diario_rateio>("RalritorModelo.cash_caixa_diariocash_caixa_diario_rateio", "cash_caixa_diario_rateio");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Ralritor.cash_caixa_diario_rateio>("RalritorModelo.cash_caixa_diariocash_caixa_diario_rateio", "cash_caixa_diario_rateio", value);
                }
            }
        }
    
        #endregion
    }
}
