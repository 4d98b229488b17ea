using System;

namespace Gourmet
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GourmetModelo", Name="cash_conta_corrente")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class cash_conta_corrente : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto cash_conta_corrente novo.
        /// </summary>
        /// <param name="codi_conta_corrente">Valor inicial da propriedade codi_conta_corrente.</param>
        /// <param name="valo_saldo">Valor inicial da propriedade valo_saldo.</param>
        /// <param name="codi_conta_corrente_estorno">Valor inicial da propriedade codi_conta_corrente_estorno.</param>
        /// <param name="codi_conta_corrente_estornado">Valor inicial da propriedade codi_conta_corrente_estornado.</param>
        /// <param name="stat_debita_ficha_funcionario">Valor inicial da propriedade stat_debita_ficha_funcionario.</param>
        public static cash_conta_corrente Createcash_conta_corrente(global::System.Int32 codi_conta_corrente, global::System.Decimal valo_saldo, global::System.Int32 codi_conta_corrente_estorno, global::System.Int32 codi_conta_corrente_estornado, global::System.Boolean stat_debita_ficha_funcionario)
        {
            cash_conta_corrente cash_conta_corrente = new cash_conta_corrente();
            cash_conta_corrente.codi_conta_corrente = codi_conta_corrente;
            cash_conta_corrente.valo_saldo = valo_saldo;
            cash_conta_corrente.codi_conta_corrente_estorno = codi_conta_corrente_estorno;
            cash_conta_corrente.codi_conta_corrente_estornado = codi_conta_corrente_estornado;
            cash_conta_corrente.stat_debita_ficha_funcionario = stat_debita_ficha_funcionario;
            return cash_conta_corrente;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_corrente
        {
            get
            {
                return _codi_conta_corrente;
            }
            set
            {
                if (_codi_conta_corrente != value)
                {
                    Oncodi_conta_correnteChanging(value);
                    ReportPropertyChanging("codi_conta_corrente");
                    _codi_conta_corrente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_corrente");
                    ReportPropertyChanged("codi_conta_corrente");
                    Oncodi_conta_correnteChanged();
                }
            }
        }
        private global::System.Int32 _codi_conta_corrente;
        partial void Oncodi_conta_correnteChanging(global::System.Int32 value);
        partial void Oncodi_conta_correnteChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_banco_caixa
        {
            get
            {
                return _codi_banco_caixa;
            }
            set
            {
                Oncodi_banco_caixaChanging(value);
                ReportPropertyChanging("codi_banco_caixa");
                _codi_banco_caixa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco_caixa");
                ReportPropertyChanged("codi_banco_caixa");
                Oncodi_banco_caixaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_banco_caixa;
        partial void Oncodi_banco_caixaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_banco_caixaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_movimento
        {
            get
            {
                return _data_movimento;
            }
            set
            {
                Ondata_movimentoChanging(value);
                ReportPropertyChanging("data_movimento");
                _data_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_movimento");
                ReportPropertyChanged("data_movimento");
                Ondata_movimentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_movimento;
        partial void Ondata_movimentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_movimentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _tipo_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_movimento");
                ReportPropertyChanged("tipo_movimento");
                Ontipo_movimentoChanged();
            }
        }
        private global::System.String _tipo_movimento;
        partial void Ontipo_movimentoChanging(global::System.String value);
        partial void Ontipo_movimentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_movimento
        {
            get
            {
                return _valo_movimento;
            }
            set
            {
                Onvalo_movimentoChanging(value);
                ReportPropertyChanging("valo_movimento");
                _valo_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_movimento");
                ReportPropertyChanged("valo_movimento");
                Onvalo_movimentoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_movimento;
        partial void Onvalo_movimentoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_movimentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _hist_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "hist_movimento");
                ReportPropertyChanged("hist_movimento");
                Onhist_movimentoChanged();
            }
        }
        private global::System.String _hist_movimento;
        partial void Onhist_movimentoChanging(global::System.String value);
        partial void Onhist_movimentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _nume_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
                Onnume_documentoChanged();
            }
        }
        private global::System.String _nume_documento;
        partial void Onnume_documentoChanging(global::System.String value);
        partial void Onnume_documentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_origem_favorecido
        {
            get
            {
                return _nome_origem_favorecido;
            }
            set
            {
                Onnome_origem_favorecidoChanging(value);
                ReportPropertyChanging("nome_origem_favorecido");
                _nome_origem_favorecido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_origem_favorecido");
                ReportPropertyChanged("nome_origem_favorecido");
                Onnome_origem_favorecidoChanged();
            }
        }
        private global::System.String _nome_origem_favorecido;
        partial void Onnome_origem_favorecidoChanging(global::System.String value);
        partial void Onnome_origem_favorecidoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_origem_favorecido
        {
            get
            {
                return _tipo_origem_favorecido;
            }
            set
            {
                Ontipo_origem_favorecidoChanging(value);
                ReportPropertyChanging("tipo_origem_favorecido");
                _tipo_origem_favorecido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_origem_favorecido");
                ReportPropertyChanged("tipo_origem_favorecido");
                Ontipo_origem_favorecidoChanged();
            }
        }
        private global::System.String _tipo_origem_favorecido;
        partial void Ontipo_origem_favorecidoChanging(global::System.String value);
        partial void Ontipo_origem_favorecidoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _codi_funcionario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_funcionario");
                ReportPropertyChanged("codi_funcionario");
                Oncodi_funcionarioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_funcionario;
        partial void Oncodi_funcionarioChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_funcionarioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_conta_origem
        {
            get
            {
                return _tipo_conta_origem;
            }
            set
            {
                Ontipo_conta_origemChanging(value);
                ReportPropertyChanging("tipo_conta_origem");
                _tipo_conta_origem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_conta_origem");
                ReportPropertyChanged("tipo_conta_origem");
                Ontipo_conta_origemChanged();
            }
        }
        private global::System.String _tipo_conta_origem;
        partial void Ontipo_conta_origemChanging(global::System.String value);
        partial void Ontipo_conta_origemChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_conta_pagar_pagamento
        {
            get
            {
                return _codi_conta_pagar_pagamento;
            }
            set
            {
                Oncodi_conta_pagar_pagamentoChanging(value);
                ReportPropertyChanging("codi_conta_pagar_pagamento");
                _codi_conta_pagar_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_pagar_pagamento");
                ReportPropertyChanged("codi_conta_pagar_pagamento");
                Oncodi_conta_pagar_pagamentoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_conta_pagar_pagamento;
        partial void Oncodi_conta_pagar_pagamentoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_conta_pagar_pagamentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_conta_receber_recebimento
        {
            get
            {
                return _codi_conta_receber_recebimento;
            }
            set
            {
                Oncodi_conta_receber_recebimentoChanging(value);
                ReportPropertyChanging("codi_conta_receber_recebimento");
                _codi_conta_receber_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_receber_recebimento");
                ReportPropertyChanged("codi_conta_receber_recebimento");
                Oncodi_conta_receber_recebimentoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_conta_receber_recebimento;
        partial void Oncodi_conta_receber_recebimentoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_conta_receber_recebimentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                Oncodi_relacionamentoChanging(value);
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
                Oncodi_relacionamentoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_cheque
        {
            get
            {
                return _codi_cheque;
            }
            set
            {
                Oncodi_chequeChanging(value);
                ReportPropertyChanging("codi_cheque");
                _codi_cheque = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque");
                ReportPropertyChanged("codi_cheque");
                Oncodi_chequeChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_cheque;
        partial void Oncodi_chequeChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_chequeChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_cheque_proprio
        {
            get
            {
                return _codi_cheque_proprio;
            }
            set
            {
                Oncodi_cheque_proprioChanging(value);
                ReportPropertyChanging("codi_cheque_proprio");
                _codi_cheque_proprio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque_proprio");
                ReportPropertyChanged("codi_cheque_proprio");
                Oncodi_cheque_proprioChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_cheque_proprio;
        partial void Oncodi_cheque_proprioChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_cheque_proprioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_agrupamento_conta_receber_recebimento
        {
            get
            {
                return _codi_agrupamento_conta_receber_recebimento;
            }
            set
            {
                Oncodi_agrupamento_conta_receber_recebimentoChanging(value);
                ReportPropertyChanging("codi_agrupamento_conta_receber_recebimento");
                _codi_agrupamento_conta_receber_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber_recebimento");
                ReportPropertyChanged("codi_agrupamento_conta_receber_recebimento");
                Oncodi_agrupamento_conta_receber_recebimentoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_agrupamento_conta_receber_recebimento;
        partial void Oncodi_agrupamento_conta_receber_recebimentoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_agrupamento_conta_receber_recebimentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_saldo
        {
            get
            {
                return _valo_saldo;
            }
            set
            {
                Onvalo_saldoChanging(value);
                ReportPropertyChanging("valo_saldo");
                _valo_saldo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_saldo");
                ReportPropertyChanged("valo_saldo");
                Onvalo_saldoChanged();
            }
        }
        private global::System.Decimal _valo_saldo;
        partial void Onvalo_saldoChanging(global::System.Decimal value);
        partial void Onvalo_saldoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_corrente_estorno
        {
            get
            {
                return _codi_conta_corrente_estorno;
            }
            set
            {
                Oncodi_conta_corrente_estornoChanging(value);
                ReportPropertyChanging("codi_conta_corrente_estorno");
                _codi_conta_corrente_estorno = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_corrente_estorno");
                ReportPropertyChanged("codi_conta_corrente_estorno");
                Oncodi_conta_corrente_estornoChanged();
            }
        }
        private global::System.Int32 _codi_conta_corrente_estorno;
        partial void Oncodi_conta_corrente_estornoChanging(global::System.Int32 value);
        partial void Oncodi_conta_corrente_estornoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_corrente_estornado
        {
            get
            {
                return _codi_conta_corrente_estornado;
            }
            set
            {
                Oncodi_conta_corrente_estornadoChanging(value);
                ReportPropertyChanging("codi_conta_corrente_estornado");
                _codi_conta_corrente_estornado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_corrente_estornado");
                ReportPropertyChanged("codi_conta_corrente_estornado");
                Oncodi_conta_corrente_estornadoChanged();
            }
        }
        private global::System.Int32 _codi_conta_corrente_estornado;
        partial void Oncodi_conta_corrente_estornadoChanging(global::System.Int32 value);
        partial void Oncodi_conta_corrente_estornadoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _stat_debita_ficha_funcionario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_debita_ficha_funcionario");
                ReportPropertyChanged("stat_debita_ficha_funcionario");
                Onstat_debita_ficha_funcionarioChanged();
            }
        }
        private global::System.Boolean _stat_debita_ficha_funcionario;
        partial void Onstat_debita_ficha_funcionarioChanging(global::System.Boolean value);
        partial void Onstat_debita_ficha_funcionarioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_vale_haver
        {
            get
            {
                return _codi_vale_haver;
            }
            set
            {
                Oncodi_vale_haverChanging(value);
                ReportPropertyChanging("codi_vale_haver");
                _codi_vale_haver = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_vale_haver");
                ReportPropertyChanged("codi_vale_haver");
                Oncodi_vale_haverChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_vale_haver;
        partial void Oncodi_vale_haverChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_vale_haverChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_documento
        {
            get
            {
                return _tipo_documento;
            }
            set
            {
                Ontipo_documentoChanging(value);
                ReportPropertyChanging("tipo_documento");
                _tipo_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_documento");
                ReportPropertyChanged("tipo_documento");
                Ontipo_documentoChanged();
            }
        }
        private global::System.String _tipo_documento;
        partial void Ontipo_documentoChanging(global::System.String value);
        partial void Ontipo_documentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_fazenda
        {
            get
            {
                return _codi_fazenda;
            }
            set
            {
                Oncodi_fazendaChanging(value);
                ReportPropertyChanging("codi_fazenda");
                _codi_fazenda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_fazenda");
                ReportPropertyChanged("codi_fazenda");
                Oncodi_fazendaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_fazenda;
        partial void Oncodi_fazendaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_fazendaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_lancamento
        {
            get
            {
                return _tipo_lancamento;
            }
            set
            {
                Ontipo_lancamentoChanging(value);
                ReportPropertyChanging("tipo_lancamento");
                _tipo_lancamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_lancamento");
                ReportPropertyChanged("tipo_lancamento");
                Ontipo_lancamentoChanged();
            }
        }
        private global::System.String _tipo_lancamento;
        partial void Ontipo_lancamentoChanging(global::System.String value);
        partial void Ontipo_lancamentoChanged();

        #endregion

        #region Propriedades de Navegação
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GourmetModelo", "gourmet_mesa_controle_parcelacash_conta_corrente", "gourmet_mesa_controle_parcela")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Gourmet.gourmet_mesa_controle_parcela> gourmet_mesa_controle_parcela
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Gourmet.gourmet_mesa_controle_parcela>("GourmetModelo.gourmet_mesa_controle_parcelacash_conta_corrente", "gourmet_mesa_controle_parcela");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Gourmet.gourmet_mesa_controle_parcela>("GourmetModelo.gourmet_mesa_controle_parcelacash_conta_corrente", "gourmet_mesa_controle_parcela", value);
                }
            }
        }

        #endregion
    }
}
