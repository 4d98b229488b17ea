namespace Cash
{
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    #region Entidades
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_conta_receber_arquivo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class cash_conta_receber_arquivo : EntityObject
    {
        #region Fábrica
        /// <summary>
        /// Create a new cash_conta_receber_arquivo object.
        /// </summary>
        /// <param name="codi_conta_receber">Initial value of the codi_conta_receber property.</param>
        /// <param name="codi_pedido_venda_semente">Initial value of the codi_pedido_venda_semente property.</param>
        /// <param name="codi_venda_grao_comercial">Initial value of the codi_venda_grao_comercial property.</param>
        /// <param name="nume_nfe">Initial value of the nume_nfe property.</param>
        /// <param name="valo_duplicata">Initial value of the valo_duplicata property.</param>
        /// <param name="stat_perdida">Initial value of the stat_perdida property.</param>
        /// <param name="stat_marcada">Initial value of the stat_marcada property.</param>
        public static cash_conta_receber_arquivo Createcash_conta_receber_arquivo(global::System.Int32 codi_conta_receber, global::System.Int32 codi_pedido_venda_semente, global::System.Int16 codi_venda_grao_comercial, global::System.Int32 nume_nfe, global::System.Decimal valo_duplicata, global::System.Boolean stat_perdida, global::System.Boolean stat_marcada)
        {
            // Only the properties the model marks as non-nullable are taken as arguments. Every
            // other property keeps its CLR default until it is set: null for the nullable ones and
            // the strings. Because every setter runs, the new object's properties have already
            // reported their changes by the time it is returned. It is not attached to any context
            // yet, so nothing is tracked until it is added.
            cash_conta_receber_arquivo cash_conta_receber_arquivo = new cash_conta_receber_arquivo();
            // The key is set first through its guarded setter. On a fresh object the field starts
            // at 0, so passing 0 here skips the guarded block and reports no change for the key.
            cash_conta_receber_arquivo.codi_conta_receber = codi_conta_receber;
            cash_conta_receber_arquivo.codi_pedido_venda_semente = codi_pedido_venda_semente;
            cash_conta_receber_arquivo.codi_venda_grao_comercial = codi_venda_grao_comercial;
            cash_conta_receber_arquivo.nume_nfe = nume_nfe;
            // valo_duplicata is a non-nullable decimal, so a missing amount must be passed as an
            // explicit value. There is no null state to tell "unknown" apart from zero.
            cash_conta_receber_arquivo.valo_duplicata = valo_duplicata;
            // Both status flags are required booleans. Callers must choose true or false, and
            // false is indistinguishable from "never decided".
            cash_conta_receber_arquivo.stat_perdida = stat_perdida;
            cash_conta_receber_arquivo.stat_marcada = stat_marcada;
            return cash_conta_receber_arquivo;
        }
        #endregion
        #region Propriedades Primitivas
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_conta_receber
        {
            get
            {
                return _codi_conta_receber;
            }
            set
            {
                // Only the key setter compares against the current value before reporting. Once
                // the entity is tracked, Entity Framework rejects a change to a key property. The
                // guard makes re-assigning the same key a no-op, which keeps that from failing.
                // Assigning a different key to a tracked entity still goes through the reporting
                // calls and is refused there.
                if (_codi_conta_receber != value)
                {
                    // ReportPropertyChanging must run before the field is overwritten. It is the
                    // point where the change tracker reads the old value for the state entry. If
                    // the assignment came first, the original value recorded for the update would
                    // already be the new one.
                    ReportPropertyChanging("codi_conta_receber");
                    // For value types SetValidValue passes the value through unchanged. It sits
                    // here so every property goes through the same validation hook.
                    _codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                    // ReportPropertyChanged comes after the assignment. It marks the property
                    // modified and raises PropertyChanged, so listeners and the tracker see the
                    // new value.
                    ReportPropertyChanged("codi_conta_receber");
                }
            }
        }
        private global::System.Int32 _codi_conta_receber;
        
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
                // Unlike the key, non-key setters do not compare values. Assigning the same value
                // still reports a change, and a tracked entity marks the property as modified.
                // SaveChanges will then include the column in the update even though its value is
                // identical.
                ReportPropertyChanging("codi_empresa");
                // Nullable value types pass through SetValidValue unchanged. Null is accepted here
                // because the model declares the column nullable.
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_agrupamento
        {
            get
            {
                return _codi_agrupamento;
            }
            set
            {
                ReportPropertyChanging("codi_agrupamento");
                _codi_agrupamento = StructuralObject.SetValidValue(value, "codi_agrupamento");
                ReportPropertyChanged("codi_agrupamento");
            }
        }
        private Nullable<global::System.Int32> _codi_agrupamento;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_agrupamento_conta_receber_recebimento
        {
            get
            {
                return _codi_agrupamento_conta_receber_recebimento;
            }
            set
            {
                ReportPropertyChanging("codi_agrupamento_conta_receber_recebimento");
                _codi_agrupamento_conta_receber_recebimento = StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber_recebimento");
                ReportPropertyChanged("codi_agrupamento_conta_receber_recebimento");
            }
        }
        private Nullable<global::System.Int32> _codi_agrupamento_conta_receber_recebimento;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_provisao
        {
            get
            {
                return _codi_provisao;
            }
            set
            {
                ReportPropertyChanging("codi_provisao");
                _codi_provisao = StructuralObject.SetValidValue(value, "codi_provisao");
                ReportPropertyChanged("codi_provisao");
            }
        }
        private Nullable<global::System.Int32> _codi_provisao;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_venda_ralritor
        {
            get
            {
                return _codi_venda_ralritor;
            }
            set
            {
                ReportPropertyChanging("codi_venda_ralritor");
                _codi_venda_ralritor = StructuralObject.SetValidValue(value, "codi_venda_ralritor");
                ReportPropertyChanged("codi_venda_ralritor");
            }
        }
        private Nullable<global::System.Int32> _codi_venda_ralritor;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_atend_medico
        {
            get
            {
                return _codi_atend_medico;
            }
            set
            {
                ReportPropertyChanging("codi_atend_medico");
                _codi_atend_medico = StructuralObject.SetValidValue(value, "codi_atend_medico");
                ReportPropertyChanged("codi_atend_medico");
            }
        }
        private Nullable<global::System.Int32> _codi_atend_medico;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_pedido_venda_semente
        {
            // This column is non-nullable in the model and typed as a plain Int32. An absent order
            // therefore has to be written as some integer, and 0 is the default for an object
            // built without the factory.
            get
            {
                return _codi_pedido_venda_semente;
            }
            set
            {
                ReportPropertyChanging("codi_pedido_venda_semente");
                _codi_pedido_venda_semente = StructuralObject.SetValidValue(value, "codi_pedido_venda_semente");
                ReportPropertyChanged("codi_pedido_venda_semente");
            }
        }
        private global::System.Int32 _codi_pedido_venda_semente;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_venda_grao_comercial
        {
            // The type is Int16, unlike the other order reference, which is Int32. Any value above
            // 32767 will not fit here and fails at the C# conversion before it reaches this
            // setter.
            get
            {
                return _codi_venda_grao_comercial;
            }
            set
            {
                ReportPropertyChanging("codi_venda_grao_comercial");
                _codi_venda_grao_comercial = StructuralObject.SetValidValue(value, "codi_venda_grao_comercial");
                ReportPropertyChanged("codi_venda_grao_comercial");
            }
        }
        private global::System.Int16 _codi_venda_grao_comercial;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_nfe
        {
            // nume_nfe is a required Int32. Note that nume_fatura, nume_documento and nume_boleto
            // are strings, so comparisons between these numbers need a conversion.
            get
            {
                return _nume_nfe;
            }
            set
            {
                ReportPropertyChanging("nume_nfe");
                _nume_nfe = StructuralObject.SetValidValue(value, "nume_nfe");
                ReportPropertyChanged("nume_nfe");
            }
        }
        private global::System.Int32 _nume_nfe;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_origem
        {
            get
            {
                return _tipo_origem;
            }
            set
            {
                // The true argument tells SetValidValue to accept null. This matches the nullable
                // string column. Length is not checked here, so an over-long value fails only when
                // the store rejects it on save.
                ReportPropertyChanging("tipo_origem");
                _tipo_origem = StructuralObject.SetValidValue(value, true, "tipo_origem");
                ReportPropertyChanged("tipo_origem");
            }
        }
        private global::System.String _tipo_origem;
        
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
                ReportPropertyChanging("nume_documento");
                _nume_documento = StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
            }
        }
        private global::System.String _nume_documento;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_parcela_atual
        {
            // The current and total instalment numbers are independent nullable shorts. Nothing in
            // the setter enforces that the current number stays within the total or that both are
            // set together. A record may carry one without the other.
            get
            {
                return _nume_parcela_atual;
            }
            set
            {
                ReportPropertyChanging("nume_parcela_atual");
                _nume_parcela_atual = StructuralObject.SetValidValue(value, "nume_parcela_atual");
                ReportPropertyChanged("nume_parcela_atual");
            }
        }
        private Nullable<global::System.Int16> _nume_parcela_atual;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_parcela_total
        {
            get
            {
                return _nume_parcela_total;
            }
            set
            {
                ReportPropertyChanging("nume_parcela_total");
                _nume_parcela_total = StructuralObject.SetValidValue(value, "nume_parcela_total");
                ReportPropertyChanged("nume_parcela_total");
            }
        }
        private Nullable<global::System.Int16> _nume_parcela_total;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_documento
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
        private global::System.String _tipo_documento;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_documento
        {
            get
            {
                return _obse_documento;
            }
            set
            {
                ReportPropertyChanging("obse_documento");
                _obse_documento = StructuralObject.SetValidValue(value, true, "obse_documento");
                ReportPropertyChanged("obse_documento");
            }
        }
        private global::System.String _obse_documento;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_emissao
        {
            // The issue, due and receipt dates are separate nullable DateTime values with no
            // ordering check between them. DateTime.Kind is not normalized here, so whatever kind
            // the caller supplies is stored as given.
            get
            {
                return _data_emissao;
            }
            set
            {
                ReportPropertyChanging("data_emissao");
                _data_emissao = StructuralObject.SetValidValue(value, "data_emissao");
                ReportPropertyChanged("data_emissao");
            }
        }
        private Nullable<global::System.DateTime> _data_emissao;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_vencimento
        {
            get
            {
                return _data_vencimento;
            }
            set
            {
                ReportPropertyChanging("data_vencimento");
                _data_vencimento = StructuralObject.SetValidValue(value, "data_vencimento");
                ReportPropertyChanged("data_vencimento");
            }
        }
        private Nullable<global::System.DateTime> _data_vencimento;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_recebimento
        {
            get
            {
                return _data_recebimento;
            }
            set
            {
                ReportPropertyChanging("data_recebimento");
                _data_recebimento = StructuralObject.SetValidValue(value, "data_recebimento");
                ReportPropertyChanged("data_recebimento");
            }
        }
        private Nullable<global::System.DateTime> _data_recebimento;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_documento
        {
            // The document, net, settled, open, invoice and duplicate amounts are all stored as
            // given. None of them is derived from another in this class. For example, valo_aberto
            // is not recalculated when valo_liquidado changes. Callers that update one amount must
            // keep the related amounts consistent themselves.
            get
            {
                return _valo_documento;
            }
            set
            {
                ReportPropertyChanging("valo_documento");
                _valo_documento = StructuralObject.SetValidValue(value, "valo_documento");
                ReportPropertyChanged("valo_documento");
            }
        }
        private Nullable<global::System.Decimal> _valo_documento;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_liquido
        {
            get
            {
                return _valo_liquido;
            }
            set
            {
                // valo_liquido is nullable while valo_duplicata is required. A record can
                // therefore have a duplicate amount with no net amount yet.
                ReportPropertyChanging("valo_liquido");
                _valo_liquido = StructuralObject.SetValidValue(value, "valo_liquido");
                ReportPropertyChanged("valo_liquido");
            }
        }
        private Nullable<global::System.Decimal> _valo_liquido;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_liquidado
        {
            get
            {
                return _valo_liquidado;
            }
            set
            {
                ReportPropertyChanging("valo_liquidado");
                _valo_liquidado = StructuralObject.SetValidValue(value, "valo_liquidado");
                ReportPropertyChanged("valo_liquidado");
            }
        }
        private Nullable<global::System.Decimal> _valo_liquidado;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_aberto
        {
            get
            {
                return _valo_aberto;
            }
            set
            {
                ReportPropertyChanging("valo_aberto");
                _valo_aberto = StructuralObject.SetValidValue(value, "valo_aberto");
                ReportPropertyChanged("valo_aberto");
            }
        }
        private Nullable<global::System.Decimal> _valo_aberto;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento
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
        private Nullable<global::System.Int16> _codi_relacionamento;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_safra
        {
            get
            {
                return _codi_safra;
            }
            set
            {
                ReportPropertyChanging("codi_safra");
                _codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                ReportPropertyChanged("codi_safra");
            }
        }
        private Nullable<global::System.Int16> _codi_safra;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_carteira_cobranca
        {
            get
            {
                return _codi_carteira_cobranca;
            }
            set
            {
                ReportPropertyChanging("codi_carteira_cobranca");
                _codi_carteira_cobranca = StructuralObject.SetValidValue(value, "codi_carteira_cobranca");
                ReportPropertyChanged("codi_carteira_cobranca");
            }
        }
        private Nullable<global::System.Int16> _codi_carteira_cobranca;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_bandeira_cartao
        {
            get
            {
                return _codi_bandeira_cartao;
            }
            set
            {
                ReportPropertyChanging("codi_bandeira_cartao");
                _codi_bandeira_cartao = StructuralObject.SetValidValue(value, "codi_bandeira_cartao");
                ReportPropertyChanged("codi_bandeira_cartao");
            }
        }
        private Nullable<global::System.Int16> _codi_bandeira_cartao;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_operacao_cartao
        {
            get
            {
                return _tipo_operacao_cartao;
            }
            set
            {
                ReportPropertyChanging("tipo_operacao_cartao");
                _tipo_operacao_cartao = StructuralObject.SetValidValue(value, true, "tipo_operacao_cartao");
                ReportPropertyChanged("tipo_operacao_cartao");
            }
        }
        private global::System.String _tipo_operacao_cartao;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String situ_conta
        {
            get
            {
                return _situ_conta;
            }
            set
            {
                ReportPropertyChanging("situ_conta");
                _situ_conta = StructuralObject.SetValidValue(value, true, "situ_conta");
                ReportPropertyChanged("situ_conta");
            }
        }
        private global::System.String _situ_conta;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_fatura
        {
            get
            {
                return _nume_fatura;
            }
            set
            {
                ReportPropertyChanging("nume_fatura");
                _nume_fatura = StructuralObject.SetValidValue(value, true, "nume_fatura");
                ReportPropertyChanged("nume_fatura");
            }
        }
        private global::System.String _nume_fatura;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_ordem_duplicata
        {
            get
            {
                return _nume_ordem_duplicata;
            }
            set
            {
                ReportPropertyChanging("nume_ordem_duplicata");
                _nume_ordem_duplicata = StructuralObject.SetValidValue(value, true, "nume_ordem_duplicata");
                ReportPropertyChanged("nume_ordem_duplicata");
            }
        }
        private global::System.String _nume_ordem_duplicata;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_fatura
        {
            get
            {
                return _valo_fatura;
            }
            set
            {
                ReportPropertyChanging("valo_fatura");
                _valo_fatura = StructuralObject.SetValidValue(value, "valo_fatura");
                ReportPropertyChanged("valo_fatura");
            }
        }
        private Nullable<global::System.Decimal> _valo_fatura;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_duplicata
        {
            // This is the only required amount on the receivable. The factory sets it, and an
            // object created with new starts at 0.
            get
            {
                return _valo_duplicata;
            }
            set
            {
                ReportPropertyChanging("valo_duplicata");
                _valo_duplicata = StructuralObject.SetValidValue(value, "valo_duplicata");
                ReportPropertyChanged("valo_duplicata");
            }
        }
        private global::System.Decimal _valo_duplicata;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String prac_pagamento
        {
            get
            {
                return _prac_pagamento;
            }
            set
            {
                ReportPropertyChanging("prac_pagamento");
                _prac_pagamento = StructuralObject.SetValidValue(value, true, "prac_pagamento");
                ReportPropertyChanged("prac_pagamento");
            }
        }
        private global::System.String _prac_pagamento;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_boleto
        {
            get
            {
                return _nume_boleto;
            }
            set
            {
                ReportPropertyChanging("nume_boleto");
                _nume_boleto = StructuralObject.SetValidValue(value, true, "nume_boleto");
                ReportPropertyChanged("nume_boleto");
            }
        }
        private global::System.String _nume_boleto;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String info_adicional_boleto
        {
            get
            {
                return _info_adicional_boleto;
            }
            set
            {
                ReportPropertyChanging("info_adicional_boleto");
                _info_adicional_boleto = StructuralObject.SetValidValue(value, true, "info_adicional_boleto");
                ReportPropertyChanged("info_adicional_boleto");
            }
        }
        private global::System.String _info_adicional_boleto;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_perdida
        {
            // stat_perdida and stat_marcada are required booleans and default to false on a new
            // object. Setting either one, even to its current value, marks it modified on a
            // tracked entity.
            get
            {
                return _stat_perdida;
            }
            set
            {
                ReportPropertyChanging("stat_perdida");
                _stat_perdida = StructuralObject.SetValidValue(value, "stat_perdida");
                ReportPropertyChanged("stat_perdida");
            }
        }
        private global::System.Boolean _stat_perdida;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_marcada
        {
            get
            {
                return _stat_marcada;
            }
            set
            {
                ReportPropertyChanging("stat_marcada");
                _stat_marcada = StructuralObject.SetValidValue(value, "stat_marcada");
                ReportPropertyChanged("stat_marcada");
            }
        }
        private global::System.Boolean _stat_marcada;

        #endregion

    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_conta_receber_dedu_acres")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class cash_conta_receber_dedu_acres : EntityObject
    {
        #region Fábrica
        /// <summary>
        /// Create a new cash_conta_receber_dedu_acres object.
        /// </summary>
        /// <param name="codi_conta_receber_dedu_acres">Initial value of the codi_conta_receber_dedu_acres property.</param>
        /// <param name="valo_dedu_acres">Initial value of the valo_dedu_acres property.</param>
        /// <param name="desc_dedu_acres">Initial value of the desc_dedu_acres property.</param>
        /// <param name="tipo_dedu_acres">Initial value of the tipo_dedu_acres property.</param>
        /// <param name="perc_multa">Initial value of the perc_multa property.</param>
        /// <param name="perc_juro_diario">Initial value of the perc_juro_diario property.</param>
        /// <param name="perc_deducao">Initial value of the perc_deducao property.</param>
        public static cash_conta_receber_dedu_acres Createcash_conta_receber_dedu_acres(global::System.Int32 codi_conta_receber_dedu_acres, global::System.Decimal valo_dedu_acres, global::System.String desc_dedu_acres, global::System.String tipo_dedu_acres, global::System.Decimal perc_multa, global::System.Decimal perc_juro_diario, global::System.Decimal perc_deducao)
        {
            // As with the receivable, only the required properties are arguments.
            // codi_conta_receber and the navigation property are left unset, so the new adjustment
            // is not linked to any receivable until one of them is assigned.
            cash_conta_receber_dedu_acres cash_conta_receber_dedu_acres = new cash_conta_receber_dedu_acres();
            cash_conta_receber_dedu_acres.codi_conta_receber_dedu_acres = codi_conta_receber_dedu_acres;
            cash_conta_receber_dedu_acres.valo_dedu_acres = valo_dedu_acres;
            // desc_dedu_acres is passed through a setter that rejects null. Passing null here
            // makes the factory throw before the object is returned.
            cash_conta_receber_dedu_acres.desc_dedu_acres = desc_dedu_acres;
            // tipo_dedu_acres has the same null rule as the description. Its allowed values are
            // not restricted in this class.
            cash_conta_receber_dedu_acres.tipo_dedu_acres = tipo_dedu_acres;
            // The three percentages are required decimals and default to 0, not null. A value of 0
            // cannot be told apart from "not applicable". No range is enforced, and the scale they
            // are stored on (fraction or percent) is decided by the code that fills them.
            cash_conta_receber_dedu_acres.perc_multa = perc_multa;
            cash_conta_receber_dedu_acres.perc_juro_diario = perc_juro_diario;
            cash_conta_receber_dedu_acres.perc_deducao = perc_deducao;
            return cash_conta_receber_dedu_acres;
        }
        #endregion
        #region Propriedades Primitivas
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_conta_receber_dedu_acres
        {
            get
            {
                return _codi_conta_receber_dedu_acres;
            }
            set
            {
                // This is the same key guard as on the receivable. Re-assigning the current key is
                // a no-op, while changing the key of a tracked adjustment is refused by the change
                // tracker.
                if (_codi_conta_receber_dedu_acres != value)
                {
                    ReportPropertyChanging("codi_conta_receber_dedu_acres");
                    _codi_conta_receber_dedu_acres = StructuralObject.SetValidValue(value, "codi_conta_receber_dedu_acres");
                    ReportPropertyChanged("codi_conta_receber_dedu_acres");
                }
            }
        }
        private global::System.Int32 _codi_conta_receber_dedu_acres;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_conta_receber
        {
            get
            {
                return _codi_conta_receber;
            }
            // This foreign key value is a separate scalar from the cash_conta_receber navigation
            // property below. It is nullable, so an adjustment can exist with no receivable.
            set
            {
                ReportPropertyChanging("codi_conta_receber");
                _codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                ReportPropertyChanged("codi_conta_receber");
            }
        }
        private Nullable<global::System.Int32> _codi_conta_receber;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_dedu_acres
        {
            get
            {
                return _data_dedu_acres;
            }
            set
            {
                ReportPropertyChanging("data_dedu_acres");
                _data_dedu_acres = StructuralObject.SetValidValue(value, "data_dedu_acres");
                ReportPropertyChanged("data_dedu_acres");
            }
        }
        private Nullable<global::System.DateTime> _data_dedu_acres;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_dedu_acres
        {
            get
            {
                return _valo_dedu_acres;
            }
            set
            {
                ReportPropertyChanging("valo_dedu_acres");
                _valo_dedu_acres = StructuralObject.SetValidValue(value, "valo_dedu_acres");
                ReportPropertyChanged("valo_dedu_acres");
            }
        }
        private global::System.Decimal _valo_dedu_acres;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String desc_dedu_acres
        {
            get
            {
                return _desc_dedu_acres;
            }
            set
            {
                ReportPropertyChanging("desc_dedu_acres");
                // The false argument makes SetValidValue throw a ConstraintException when value is
                // null. The field keeps its previous value in that case, but
                // ReportPropertyChanging has already run. Empty strings are accepted; only null is
                // refused.
                _desc_dedu_acres = StructuralObject.SetValidValue(value, false, "desc_dedu_acres");
                ReportPropertyChanged("desc_dedu_acres");
            }
        }
        private global::System.String _desc_dedu_acres;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String tipo_dedu_acres
        {
            get
            {
                return _tipo_dedu_acres;
            }
            set
            {
                ReportPropertyChanging("tipo_dedu_acres");
                // This uses the same non-null rule as the description. Nothing here limits the
                // string to a fixed set of codes.
                _tipo_dedu_acres = StructuralObject.SetValidValue(value, false, "tipo_dedu_acres");
                ReportPropertyChanged("tipo_dedu_acres");
            }
        }
        private global::System.String _tipo_dedu_acres;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_multa
        {
            get
            {
                return _perc_multa;
            }
            set
            {
                ReportPropertyChanging("perc_multa");
                // The value is stored as given, with no range check. A negative or very large rate
                // is accepted here and fails only if the store's column precision rejects it on
                // save.
                _perc_multa = StructuralObject.SetValidValue(value, "perc_multa");
                ReportPropertyChanged("perc_multa");
            }
        }
        private global::System.Decimal _perc_multa;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_juro_diario
        {
            get
            {
                return _perc_juro_diario;
            }
            set
            {
                ReportPropertyChanging("perc_juro_diario");
                // perc_juro_diario is a per-day rate by its name, but no computation with it is
                // done in this class. Any interest amount is derived elsewhere and written into
                // valo_dedu_acres.
                _perc_juro_diario = StructuralObject.SetValidValue(value, "perc_juro_diario");
                ReportPropertyChanged("perc_juro_diario");
            }
        }
        private global::System.Decimal _perc_juro_diario;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_deducao
        {
            get
            {
                return _perc_deducao;
            }
            set
            {
                ReportPropertyChanging("perc_deducao");
                // perc_deducao and valo_dedu_acres are both stored. Neither is computed from the
                // other here, so they can disagree if only one is updated.
                _perc_deducao = StructuralObject.SetValidValue(value, "perc_deducao");
                ReportPropertyChanged("perc_deducao");
            }
        }
        private global::System.Decimal _perc_deducao;
        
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
                // usua_responsavel is a nullable string, so an adjustment may be saved with no
                // user recorded.
                ReportPropertyChanging("usua_responsavel");
                _usua_responsavel = StructuralObject.SetValidValue(value, true, "usua_responsavel");
                ReportPropertyChanged("usua_responsavel");
            }
        }
        private global::System.String _usua_responsavel;

        #endregion

    
        #region Propriedades de Navegação
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber")]
        public cash_conta_receber cash_conta_receber
        {
            // This property exists for navigation and is excluded from XML and SOAP serialization.
            // It is still a DataMember, so DataContract serialization includes it. IsReference on
            // the class lets shared objects and the receivable-to-adjustment cycle round-trip
            // without duplication.
            get
            {
                // Value returns the related receivable only when it is already loaded or tracked
                // in the same context. Otherwise the result can be null even though
                // codi_conta_receber holds a key. Call Load on the reference, or include it in the
                // query, before relying on it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("CashModelo.cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber").Value;
            }
            // Assigning through the relationship manager updates the association for both ends
            // when the entity is tracked. Assigning null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("CashModelo.cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_conta_receber> cash_conta_receberReference
        {
            // This exposes the EntityReference itself, so callers can check IsLoaded, call Load,
            // or read and set EntityKey without materializing the receivable.
            get
            {
                // The same relationship name and role are used as in the navigation property. Both
                // properties therefore work on one shared reference object. Changing either string
                // in only one place would split them onto different relationship ends.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("CashModelo.cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber");
            }
            // This setter is meant for serializers rebuilding the object graph, which is why the
            // property is a DataMember but hidden from designers.
            set
            {
                // A null value is ignored, so this setter can never clear the reference. A
                // non-null value is only accepted by InitializeRelatedReference while the entity
                // is detached and the reference is not already initialized; otherwise it throws.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_receber>("CashModelo.cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber", value);
                }
            }
        }

        #endregion

    
    }

    #endregion

    
}
