namespace Dalvatec
{
    #region Entidades de Contexto
    
    /// <summary>
    /// Não há documentação disponível para o tipo DalvatecModeloDados.cash_conta_corrente_rateio.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_conta_corrente_rateio")]
    [global::System.Serializable()]
    public partial class cash_conta_corrente_rateio : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new cash_conta_corrente_rateio object.
        /// </summary>
        /// <param name="codi_conta_corrente_rateio">Initial value of the codi_conta_corrente_rateio property.</param>
        /// <param name="codi_conta_radar">Initial value of the codi_conta_radar property.</param>
        public static cash_conta_corrente_rateio Createcash_conta_corrente_rateio(global::System.Int32 codi_conta_corrente_rateio, global::System.Int32 codi_conta_radar)
        {
            // The factory sets only the properties that cannot be null: the key and
            // codi_conta_radar. Every nullable split field starts as null, and valo_rateio has no
            // amount until it is assigned.
            cash_conta_corrente_rateio cash_conta_corrente_rateio = new cash_conta_corrente_rateio();
            // Assigning through the property rather than the field means the key setter's no-op
            // check applies. A new object is not tracked yet, so reporting the change here cannot
            // throw.
            cash_conta_corrente_rateio.codi_conta_corrente_rateio = codi_conta_corrente_rateio;
            cash_conta_corrente_rateio.codi_conta_radar = codi_conta_radar;
            return cash_conta_corrente_rateio;
        }
        #region Primitive Properties
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_rateio.codi_conta_corrente_rateio.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_corrente_rateio
        {
            get
            {
                return _codi_conta_corrente_rateio;
            }
            set
            {
                // Only the key setters skip assignments that leave the value unchanged. The change
                // tracker rejects a reported change to the key of an entity it already tracks, so
                // without this check, reassigning the same id to a loaded row would throw instead
                // of doing nothing.
                if (_codi_conta_corrente_rateio != value)
                {
                    // The order holds for every setter: the partial Changing hook, then
                    // ReportPropertyChanging, then the store, then ReportPropertyChanged, then the
                    // Changed hook. The tracker reads the old value between the two Report calls,
                    // so the field must not be written before ReportPropertyChanging.
                    this.Oncodi_conta_corrente_rateioChanging(value);
                    this.ReportPropertyChanging("codi_conta_corrente_rateio");
                    // For a value type that cannot be null, SetValidValue returns the value
                    // unchanged. It adds no range or sign check.
                    _codi_conta_corrente_rateio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_corrente_rateio");
                    this.ReportPropertyChanged("codi_conta_corrente_rateio");
                    this.Oncodi_conta_corrente_rateioChanged();
                }
            }
        }
        private global::System.Int32 _codi_conta_corrente_rateio;
        /// <summary>
        /// A partial hook with no implementing part is dropped by the language, along with its call
        /// and argument evaluation. An implementation added in another part of this class runs
        /// before the tracker sees the change, so throwing from it stops the assignment.
        /// </summary>
        partial void Oncodi_conta_corrente_rateioChanging(global::System.Int32 value);
        partial void Oncodi_conta_corrente_rateioChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_rateio.codi_conta_corrente.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_corrente
        {
            get
            {
                return _codi_conta_corrente;
            }
            set
            {
                // Non-key setters have no equality check. Assigning the current value still raises
                // both notifications and can mark the entity as modified, which means a later save
                // may write the column.
                this.Oncodi_conta_correnteChanging(value);
                this.ReportPropertyChanging("codi_conta_corrente");
                // A null value is stored as null. The property is declared nullable in the model,
                // so no exception is raised.
                _codi_conta_corrente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_corrente");
                this.ReportPropertyChanged("codi_conta_corrente");
                this.Oncodi_conta_correnteChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_corrente;
        partial void Oncodi_conta_correnteChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_conta_correnteChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_rateio.codi_centro_custo.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo
        {
            get
            {
                return _codi_centro_custo;
            }
            set
            {
                this.Oncodi_centro_custoChanging(value);
                this.ReportPropertyChanging("codi_centro_custo");
                // The value is Int16, so ids above 32767 or below -32768 cannot be stored. A
                // widening change here must match the model and the database column.
                _codi_centro_custo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo");
                this.ReportPropertyChanged("codi_centro_custo");
                this.Oncodi_centro_custoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_centro_custo;
        partial void Oncodi_centro_custoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_centro_custoChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_rateio.codi_conta_operacional.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional
        {
            get
            {
                return _codi_conta_operacional;
            }
            set
            {
                this.Oncodi_conta_operacionalChanging(value);
                this.ReportPropertyChanging("codi_conta_operacional");
                _codi_conta_operacional = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional");
                this.ReportPropertyChanged("codi_conta_operacional");
                this.Oncodi_conta_operacionalChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_operacional;
        partial void Oncodi_conta_operacionalChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_conta_operacionalChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_rateio.codi_conta_radar.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_radar
        {
            get
            {
                return _codi_conta_radar;
            }
            set
            {
                this.Oncodi_conta_radarChanging(value);
                this.ReportPropertyChanging("codi_conta_radar");
                // codi_conta_radar is declared non-nullable, so it always holds a value. A split
                // created through the factory must be given one; new() alone leaves it at the
                // Int32 default.
                _codi_conta_radar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_radar");
                this.ReportPropertyChanged("codi_conta_radar");
                this.Oncodi_conta_radarChanged();
            }
        }
        private global::System.Int32 _codi_conta_radar;
        partial void Oncodi_conta_radarChanging(global::System.Int32 value);
        partial void Oncodi_conta_radarChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_rateio.codi_conta_contabil_debito.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_contabil_debito
        {
            get
            {
                return _codi_conta_contabil_debito;
            }
            set
            {
                this.Oncodi_conta_contabil_debitoChanging(value);
                this.ReportPropertyChanging("codi_conta_contabil_debito");
                // The debit and credit ledger accounts are independent nullable Int16 values.
                // Nothing here requires both to be set, or one to differ from the other.
                _codi_conta_contabil_debito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_contabil_debito");
                this.ReportPropertyChanged("codi_conta_contabil_debito");
                this.Oncodi_conta_contabil_debitoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_contabil_debito;
        partial void Oncodi_conta_contabil_debitoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_conta_contabil_debitoChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_rateio.codi_conta_contabil_credito.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_contabil_credito
        {
            get
            {
                return _codi_conta_contabil_credito;
            }
            set
            {
                this.Oncodi_conta_contabil_creditoChanging(value);
                this.ReportPropertyChanging("codi_conta_contabil_credito");
                _codi_conta_contabil_credito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_contabil_credito");
                this.ReportPropertyChanged("codi_conta_contabil_credito");
                this.Oncodi_conta_contabil_creditoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_contabil_credito;
        partial void Oncodi_conta_contabil_creditoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_conta_contabil_creditoChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_rateio.codi_veiculo_maquina.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                this.Oncodi_veiculo_maquinaChanging(value);
                this.ReportPropertyChanging("codi_veiculo_maquina");
                _codi_veiculo_maquina = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                this.ReportPropertyChanged("codi_veiculo_maquina");
                this.Oncodi_veiculo_maquinaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_veiculo_maquina;
        partial void Oncodi_veiculo_maquinaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_veiculo_maquinaChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_rateio.codi_safra.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_safra
        {
            get
            {
                return _codi_safra;
            }
            set
            {
                this.Oncodi_safraChanging(value);
                this.ReportPropertyChanging("codi_safra");
                _codi_safra = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_safra");
                this.ReportPropertyChanged("codi_safra");
                this.Oncodi_safraChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_safra;
        partial void Oncodi_safraChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_safraChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_rateio.valo_rateio.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_rateio
        {
            get
            {
                return _valo_rateio;
            }
            set
            {
                this.Onvalo_rateioChanging(value);
                this.ReportPropertyChanging("valo_rateio");
                // valo_rateio is a nullable Decimal. Null and zero are distinct states, and code
                // that sums splits has to decide how to treat null.
                _valo_rateio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_rateio");
                this.ReportPropertyChanged("valo_rateio");
                this.Onvalo_rateioChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_rateio;
        partial void Onvalo_rateioChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_rateioChanged();
        #endregion
        }
    
    /// <summary>
    /// Não há documentação disponível para o tipo DalvatecModeloDados.cash_conta_corrente_saldo.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_conta_corrente_saldo")]
    [global::System.Serializable()]
    public partial class cash_conta_corrente_saldo : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new cash_conta_corrente_saldo object.
        /// </summary>
        /// <param name="codi_conta_corrente_saldo">Initial value of the codi_conta_corrente_saldo property.</param>
        public static cash_conta_corrente_saldo Createcash_conta_corrente_saldo(global::System.Int32 codi_conta_corrente_saldo)
        {
            // Only the key is required. Bank or cash id, closing date and balance all start as
            // null.
            cash_conta_corrente_saldo cash_conta_corrente_saldo = new cash_conta_corrente_saldo();
            cash_conta_corrente_saldo.codi_conta_corrente_saldo = codi_conta_corrente_saldo;
            return cash_conta_corrente_saldo;
        }
        #region Primitive Properties
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_saldo.codi_conta_corrente_saldo.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_corrente_saldo
        {
            get
            {
                return _codi_conta_corrente_saldo;
            }
            set
            {
                // This is the same key guard as on the other entities: reassigning an unchanged id
                // reports nothing.
                if (_codi_conta_corrente_saldo != value)
                {
                    this.Oncodi_conta_corrente_saldoChanging(value);
                    this.ReportPropertyChanging("codi_conta_corrente_saldo");
                    _codi_conta_corrente_saldo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_corrente_saldo");
                    this.ReportPropertyChanged("codi_conta_corrente_saldo");
                    this.Oncodi_conta_corrente_saldoChanged();
                }
            }
        }
        private global::System.Int32 _codi_conta_corrente_saldo;
        partial void Oncodi_conta_corrente_saldoChanging(global::System.Int32 value);
        partial void Oncodi_conta_corrente_saldoChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_saldo.codi_banco_caixa.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_banco_caixa
        {
            get
            {
                return _codi_banco_caixa;
            }
            set
            {
                this.Oncodi_banco_caixaChanging(value);
                this.ReportPropertyChanging("codi_banco_caixa");
                // codi_banco_caixa is Int16, while codi_conta_corrente in the split entity is
                // Int32. Ids copied between them must fit the narrower range.
                _codi_banco_caixa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco_caixa");
                this.ReportPropertyChanged("codi_banco_caixa");
                this.Oncodi_banco_caixaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_banco_caixa;
        partial void Oncodi_banco_caixaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_banco_caixaChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_saldo.data_fechamento.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_fechamento
        {
            get
            {
                return _data_fechamento;
            }
            set
            {
                this.Ondata_fechamentoChanging(value);
                this.ReportPropertyChanging("data_fechamento");
                // DateTime values are stored as given. No time-of-day truncation or time-zone
                // conversion happens here.
                _data_fechamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_fechamento");
                this.ReportPropertyChanged("data_fechamento");
                this.Ondata_fechamentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_fechamento;
        partial void Ondata_fechamentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_fechamentoChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_saldo.valo_saldo_caixa.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_saldo_caixa
        {
            get
            {
                return _valo_saldo_caixa;
            }
            set
            {
                this.Onvalo_saldo_caixaChanging(value);
                this.ReportPropertyChanging("valo_saldo_caixa");
                _valo_saldo_caixa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_saldo_caixa");
                this.ReportPropertyChanged("valo_saldo_caixa");
                this.Onvalo_saldo_caixaChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_saldo_caixa;
        partial void Onvalo_saldo_caixaChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_saldo_caixaChanged();
        #endregion
        }
    
    /// <summary>
    /// Não há documentação disponível para o tipo DalvatecModeloDados.cash_conta_corrente_transferencia.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_conta_corrente_transferencia")]
    [global::System.Serializable()]
    public partial class cash_conta_corrente_transferencia : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new cash_conta_corrente_transferencia object.
        /// </summary>
        /// <param name="codi_conta_corrente_transferencia">Initial value of the codi_conta_corrente_transferencia property.</param>
        /// <param name="codi_conta_corrente_transferencia_estornado">Initial value of the codi_conta_corrente_transferencia_estornado property.</param>
        /// <param name="codi_conta_corrente_transferencia_estorno">Initial value of the codi_conta_corrente_transferencia_estorno property.</param>
        /// <param name="stat_debita_ficha_funcionario">Initial value of the stat_debita_ficha_funcionario property.</param>
        /// <param name="nume_filial_contabil_origem">Initial value of the nume_filial_contabil_origem property.</param>
        /// <param name="nume_conta_debito_origem">Initial value of the nume_conta_debito_origem property.</param>
        /// <param name="nume_conta_credito_origem">Initial value of the nume_conta_credito_origem property.</param>
        /// <param name="nume_filial_contabil_destino">Initial value of the nume_filial_contabil_destino property.</param>
        /// <param name="nume_conta_debito_destino">Initial value of the nume_conta_debito_destino property.</param>
        /// <param name="nume_conta_credito_destino">Initial value of the nume_conta_credito_destino property.</param>
        public static cash_conta_corrente_transferencia Createcash_conta_corrente_transferencia(global::System.Int32 codi_conta_corrente_transferencia, global::System.Int32 codi_conta_corrente_transferencia_estornado, global::System.Int32 codi_conta_corrente_transferencia_estorno, global::System.Boolean stat_debita_ficha_funcionario, global::System.Int16 nume_filial_contabil_origem, global::System.Int32 nume_conta_debito_origem, global::System.Int32 nume_conta_credito_origem, global::System.Int16 nume_filial_contabil_destino, global::System.Int32 nume_conta_debito_destino, global::System.Int32 nume_conta_credito_destino)
        {
            // Ten values are required: the key, both reversal links, the employee-ledger flag and
            // the six branch/debit/credit ledger numbers for origin and destination. The remaining
            // origin and destination ids, type strings, date, description and amount start as
            // null.
            cash_conta_corrente_transferencia cash_conta_corrente_transferencia = new cash_conta_corrente_transferencia();
            cash_conta_corrente_transferencia.codi_conta_corrente_transferencia = codi_conta_corrente_transferencia;
            // Both reversal links are non-nullable Int32, so every transfer carries a value in
            // each, even one that was never reversed. The meaning of a "no link" value is decided
            // outside this class.
            cash_conta_corrente_transferencia.codi_conta_corrente_transferencia_estornado = codi_conta_corrente_transferencia_estornado;
            cash_conta_corrente_transferencia.codi_conta_corrente_transferencia_estorno = codi_conta_corrente_transferencia_estorno;
            cash_conta_corrente_transferencia.stat_debita_ficha_funcionario = stat_debita_ficha_funcionario;
            cash_conta_corrente_transferencia.nume_filial_contabil_origem = nume_filial_contabil_origem;
            cash_conta_corrente_transferencia.nume_conta_debito_origem = nume_conta_debito_origem;
            cash_conta_corrente_transferencia.nume_conta_credito_origem = nume_conta_credito_origem;
            cash_conta_corrente_transferencia.nume_filial_contabil_destino = nume_filial_contabil_destino;
            cash_conta_corrente_transferencia.nume_conta_debito_destino = nume_conta_debito_destino;
            cash_conta_corrente_transferencia.nume_conta_credito_destino = nume_conta_credito_destino;
            return cash_conta_corrente_transferencia;
        }
        #region Primitive Properties
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.codi_conta_corrente_transferencia.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_corrente_transferencia
        {
            get
            {
                return _codi_conta_corrente_transferencia;
            }
            set
            {
                // Key guard: assigning the id a tracked transfer already has does not reach the
                // tracker.
                if (_codi_conta_corrente_transferencia != value)
                {
                    this.Oncodi_conta_corrente_transferenciaChanging(value);
                    this.ReportPropertyChanging("codi_conta_corrente_transferencia");
                    _codi_conta_corrente_transferencia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_corrente_transferencia");
                    this.ReportPropertyChanged("codi_conta_corrente_transferencia");
                    this.Oncodi_conta_corrente_transferenciaChanged();
                }
            }
        }
        private global::System.Int32 _codi_conta_corrente_transferencia;
        partial void Oncodi_conta_corrente_transferenciaChanging(global::System.Int32 value);
        partial void Oncodi_conta_corrente_transferenciaChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.codi_empresa.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                this.Oncodi_empresaChanging(value);
                this.ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
                this.Oncodi_empresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.tipo_origem.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_origem
        {
            get
            {
                return _tipo_origem;
            }
            set
            {
                this.Ontipo_origemChanging(value);
                this.ReportPropertyChanging("tipo_origem");
                // The true argument allows null. With false, SetValidValue would throw on a null
                // string. Empty strings pass either way, and no length is enforced here.
                _tipo_origem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_origem");
                this.ReportPropertyChanged("tipo_origem");
                this.Ontipo_origemChanged();
            }
        }
        private global::System.String _tipo_origem;
        partial void Ontipo_origemChanging(global::System.String value);
        partial void Ontipo_origemChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.codi_conta_corrente_origem.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_corrente_origem
        {
            get
            {
                return _codi_conta_corrente_origem;
            }
            set
            {
                // The origin is spread over several nullable ids (current account, daily cash, own
                // cheque, bank/cash). Nothing here forces exactly one of them to be set, or any
                // link to tipo_origem.
                this.Oncodi_conta_corrente_origemChanging(value);
                this.ReportPropertyChanging("codi_conta_corrente_origem");
                _codi_conta_corrente_origem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_corrente_origem");
                this.ReportPropertyChanged("codi_conta_corrente_origem");
                this.Oncodi_conta_corrente_origemChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_corrente_origem;
        partial void Oncodi_conta_corrente_origemChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_conta_corrente_origemChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.codi_caixa_diario_origem.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_caixa_diario_origem
        {
            get
            {
                return _codi_caixa_diario_origem;
            }
            set
            {
                this.Oncodi_caixa_diario_origemChanging(value);
                this.ReportPropertyChanging("codi_caixa_diario_origem");
                _codi_caixa_diario_origem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario_origem");
                this.ReportPropertyChanged("codi_caixa_diario_origem");
                this.Oncodi_caixa_diario_origemChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_caixa_diario_origem;
        partial void Oncodi_caixa_diario_origemChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_caixa_diario_origemChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.codi_cheque_proprio_origem.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_cheque_proprio_origem
        {
            get
            {
                return _codi_cheque_proprio_origem;
            }
            set
            {
                this.Oncodi_cheque_proprio_origemChanging(value);
                this.ReportPropertyChanging("codi_cheque_proprio_origem");
                _codi_cheque_proprio_origem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque_proprio_origem");
                this.ReportPropertyChanged("codi_cheque_proprio_origem");
                this.Oncodi_cheque_proprio_origemChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_cheque_proprio_origem;
        partial void Oncodi_cheque_proprio_origemChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_cheque_proprio_origemChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.codi_banco_caixa_origem.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_banco_caixa_origem
        {
            get
            {
                return _codi_banco_caixa_origem;
            }
            set
            {
                this.Oncodi_banco_caixa_origemChanging(value);
                this.ReportPropertyChanging("codi_banco_caixa_origem");
                _codi_banco_caixa_origem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco_caixa_origem");
                this.ReportPropertyChanged("codi_banco_caixa_origem");
                this.Oncodi_banco_caixa_origemChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_banco_caixa_origem;
        partial void Oncodi_banco_caixa_origemChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_banco_caixa_origemChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.tipo_destino.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_destino
        {
            get
            {
                return _tipo_destino;
            }
            set
            {
                this.Ontipo_destinoChanging(value);
                this.ReportPropertyChanging("tipo_destino");
                // Same null-allowing string rule as tipo_origem. Any set of valid codes is
                // enforced elsewhere, if at all.
                _tipo_destino = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_destino");
                this.ReportPropertyChanged("tipo_destino");
                this.Ontipo_destinoChanged();
            }
        }
        private global::System.String _tipo_destino;
        partial void Ontipo_destinoChanging(global::System.String value);
        partial void Ontipo_destinoChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.codi_conta_corrente_destino.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_corrente_destino
        {
            get
            {
                return _codi_conta_corrente_destino;
            }
            set
            {
                // The destination has the same shape as the origin, except that it refers to a
                // received cheque where the origin refers to an own cheque.
                this.Oncodi_conta_corrente_destinoChanging(value);
                this.ReportPropertyChanging("codi_conta_corrente_destino");
                _codi_conta_corrente_destino = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_corrente_destino");
                this.ReportPropertyChanged("codi_conta_corrente_destino");
                this.Oncodi_conta_corrente_destinoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_corrente_destino;
        partial void Oncodi_conta_corrente_destinoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_conta_corrente_destinoChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.codi_caixa_diario_destino.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_caixa_diario_destino
        {
            get
            {
                return _codi_caixa_diario_destino;
            }
            set
            {
                this.Oncodi_caixa_diario_destinoChanging(value);
                this.ReportPropertyChanging("codi_caixa_diario_destino");
                _codi_caixa_diario_destino = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario_destino");
                this.ReportPropertyChanged("codi_caixa_diario_destino");
                this.Oncodi_caixa_diario_destinoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_caixa_diario_destino;
        partial void Oncodi_caixa_diario_destinoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_caixa_diario_destinoChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.codi_cheque_recebido_destino.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_cheque_recebido_destino
        {
            get
            {
                return _codi_cheque_recebido_destino;
            }
            set
            {
                this.Oncodi_cheque_recebido_destinoChanging(value);
                this.ReportPropertyChanging("codi_cheque_recebido_destino");
                _codi_cheque_recebido_destino = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque_recebido_destino");
                this.ReportPropertyChanged("codi_cheque_recebido_destino");
                this.Oncodi_cheque_recebido_destinoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_cheque_recebido_destino;
        partial void Oncodi_cheque_recebido_destinoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_cheque_recebido_destinoChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.codi_banco_caixa_destino.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_banco_caixa_destino
        {
            get
            {
                return _codi_banco_caixa_destino;
            }
            set
            {
                this.Oncodi_banco_caixa_destinoChanging(value);
                this.ReportPropertyChanging("codi_banco_caixa_destino");
                _codi_banco_caixa_destino = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco_caixa_destino");
                this.ReportPropertyChanged("codi_banco_caixa_destino");
                this.Oncodi_banco_caixa_destinoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_banco_caixa_destino;
        partial void Oncodi_banco_caixa_destinoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_banco_caixa_destinoChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.data_movimento.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_movimento
        {
            get
            {
                return _data_movimento;
            }
            set
            {
                this.Ondata_movimentoChanging(value);
                this.ReportPropertyChanging("data_movimento");
                _data_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_movimento");
                this.ReportPropertyChanged("data_movimento");
                this.Ondata_movimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_movimento;
        partial void Ondata_movimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_movimentoChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.hist_movimento.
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
                this.Onhist_movimentoChanging(value);
                this.ReportPropertyChanging("hist_movimento");
                // The description accepts null and any length at this layer. A column length limit
                // would only surface when saving.
                _hist_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "hist_movimento");
                this.ReportPropertyChanged("hist_movimento");
                this.Onhist_movimentoChanged();
            }
        }
        private global::System.String _hist_movimento;
        partial void Onhist_movimentoChanging(global::System.String value);
        partial void Onhist_movimentoChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.valo_movimento.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_movimento
        {
            get
            {
                return _valo_movimento;
            }
            set
            {
                this.Onvalo_movimentoChanging(value);
                this.ReportPropertyChanging("valo_movimento");
                // valo_movimento is nullable, and its sign is not checked here. A transfer can
                // hold null, zero or a negative amount.
                _valo_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_movimento");
                this.ReportPropertyChanged("valo_movimento");
                this.Onvalo_movimentoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_movimento;
        partial void Onvalo_movimentoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_movimentoChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.codi_conta_corrente_transferencia_estornado.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_corrente_transferencia_estornado
        {
            get
            {
                return _codi_conta_corrente_transferencia_estornado;
            }
            set
            {
                this.Oncodi_conta_corrente_transferencia_estornadoChanging(value);
                this.ReportPropertyChanging("codi_conta_corrente_transferencia_estornado");
                // The setter has no guard against this link pointing at the transfer's own key, or
                // against it matching the estorno link.
                _codi_conta_corrente_transferencia_estornado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_corrente_transferencia_estornado");
                this.ReportPropertyChanged("codi_conta_corrente_transferencia_estornado");
                this.Oncodi_conta_corrente_transferencia_estornadoChanged();
            }
        }
        private global::System.Int32 _codi_conta_corrente_transferencia_estornado;
        partial void Oncodi_conta_corrente_transferencia_estornadoChanging(global::System.Int32 value);
        partial void Oncodi_conta_corrente_transferencia_estornadoChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.codi_conta_corrente_transferencia_estorno.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_corrente_transferencia_estorno
        {
            get
            {
                return _codi_conta_corrente_transferencia_estorno;
            }
            set
            {
                this.Oncodi_conta_corrente_transferencia_estornoChanging(value);
                this.ReportPropertyChanging("codi_conta_corrente_transferencia_estorno");
                _codi_conta_corrente_transferencia_estorno = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_corrente_transferencia_estorno");
                this.ReportPropertyChanged("codi_conta_corrente_transferencia_estorno");
                this.Oncodi_conta_corrente_transferencia_estornoChanged();
            }
        }
        private global::System.Int32 _codi_conta_corrente_transferencia_estorno;
        partial void Oncodi_conta_corrente_transferencia_estornoChanging(global::System.Int32 value);
        partial void Oncodi_conta_corrente_transferencia_estornoChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.stat_debita_ficha_funcionario.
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
                this.Onstat_debita_ficha_funcionarioChanging(value);
                this.ReportPropertyChanging("stat_debita_ficha_funcionario");
                // Non-nullable Boolean: a transfer created with new() has it false until set.
                // codi_funcionario stays nullable even when this flag is true, because nothing
                // here ties the two together.
                _stat_debita_ficha_funcionario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_debita_ficha_funcionario");
                this.ReportPropertyChanged("stat_debita_ficha_funcionario");
                this.Onstat_debita_ficha_funcionarioChanged();
            }
        }
        private global::System.Boolean _stat_debita_ficha_funcionario;
        partial void Onstat_debita_ficha_funcionarioChanging(global::System.Boolean value);
        partial void Onstat_debita_ficha_funcionarioChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.codi_funcionario.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_funcionario
        {
            get
            {
                return _codi_funcionario;
            }
            set
            {
                this.Oncodi_funcionarioChanging(value);
                this.ReportPropertyChanging("codi_funcionario");
                _codi_funcionario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_funcionario");
                this.ReportPropertyChanged("codi_funcionario");
                this.Oncodi_funcionarioChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_funcionario;
        partial void Oncodi_funcionarioChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_funcionarioChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.usua_responsavel.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String usua_responsavel
        {
            get
            {
                return _usua_responsavel;
            }
            set
            {
                this.Onusua_responsavelChanging(value);
                this.ReportPropertyChanging("usua_responsavel");
                // The responsible user is free text that accepts null. It is not linked by id to
                // any user record here.
                _usua_responsavel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "usua_responsavel");
                this.ReportPropertyChanged("usua_responsavel");
                this.Onusua_responsavelChanged();
            }
        }
        private global::System.String _usua_responsavel;
        partial void Onusua_responsavelChanging(global::System.String value);
        partial void Onusua_responsavelChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.nume_filial_contabil_origem.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 nume_filial_contabil_origem
        {
            get
            {
                return _nume_filial_contabil_origem;
            }
            set
            {
                this.Onnume_filial_contabil_origemChanging(value);
                this.ReportPropertyChanging("nume_filial_contabil_origem");
                // Int16 branch number that is required in the model. A transfer built with new()
                // carries 0 here unless it is assigned.
                _nume_filial_contabil_origem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_filial_contabil_origem");
                this.ReportPropertyChanged("nume_filial_contabil_origem");
                this.Onnume_filial_contabil_origemChanged();
            }
        }
        private global::System.Int16 _nume_filial_contabil_origem;
        partial void Onnume_filial_contabil_origemChanging(global::System.Int16 value);
        partial void Onnume_filial_contabil_origemChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.nume_conta_debito_origem.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 nume_conta_debito_origem
        {
            get
            {
                return _nume_conta_debito_origem;
            }
            set
            {
                this.Onnume_conta_debito_origemChanging(value);
                this.ReportPropertyChanging("nume_conta_debito_origem");
                // The origin's ledger debit and credit numbers are required Int32 values, stored
                // independently of the nullable Int16 ledger ids used by the split entity.
                _nume_conta_debito_origem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_conta_debito_origem");
                this.ReportPropertyChanged("nume_conta_debito_origem");
                this.Onnume_conta_debito_origemChanged();
            }
        }
        private global::System.Int32 _nume_conta_debito_origem;
        partial void Onnume_conta_debito_origemChanging(global::System.Int32 value);
        partial void Onnume_conta_debito_origemChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.nume_conta_credito_origem.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 nume_conta_credito_origem
        {
            get
            {
                return _nume_conta_credito_origem;
            }
            set
            {
                this.Onnume_conta_credito_origemChanging(value);
                this.ReportPropertyChanging("nume_conta_credito_origem");
                _nume_conta_credito_origem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_conta_credito_origem");
                this.ReportPropertyChanged("nume_conta_credito_origem");
                this.Onnume_conta_credito_origemChanged();
            }
        }
        private global::System.Int32 _nume_conta_credito_origem;
        partial void Onnume_conta_credito_origemChanging(global::System.Int32 value);
        partial void Onnume_conta_credito_origemChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.nume_filial_contabil_destino.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 nume_filial_contabil_destino
        {
            get
            {
                return _nume_filial_contabil_destino;
            }
            set
            {
                this.Onnume_filial_contabil_destinoChanging(value);
                this.ReportPropertyChanging("nume_filial_contabil_destino");
                // The destination branch follows the same rules as the origin branch: a required
                // Int16 with no range check beyond the type.
                _nume_filial_contabil_destino = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_filial_contabil_destino");
                this.ReportPropertyChanged("nume_filial_contabil_destino");
                this.Onnume_filial_contabil_destinoChanged();
            }
        }
        private global::System.Int16 _nume_filial_contabil_destino;
        partial void Onnume_filial_contabil_destinoChanging(global::System.Int16 value);
        partial void Onnume_filial_contabil_destinoChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.nume_conta_debito_destino.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 nume_conta_debito_destino
        {
            get
            {
                return _nume_conta_debito_destino;
            }
            set
            {
                this.Onnume_conta_debito_destinoChanging(value);
                this.ReportPropertyChanging("nume_conta_debito_destino");
                _nume_conta_debito_destino = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_conta_debito_destino");
                this.ReportPropertyChanged("nume_conta_debito_destino");
                this.Onnume_conta_debito_destinoChanged();
            }
        }
        private global::System.Int32 _nume_conta_debito_destino;
        partial void Onnume_conta_debito_destinoChanging(global::System.Int32 value);
        partial void Onnume_conta_debito_destinoChanged();
        
        /// <summary>
        /// Não há documentação disponível para o membro DalvatecModeloDados.cash_conta_corrente_transferencia.nume_conta_credito_destino.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 nume_conta_credito_destino
        {
            get
            {
                return _nume_conta_credito_destino;
            }
            set
            {
                this.Onnume_conta_credito_destinoChanging(value);
                this.ReportPropertyChanging("nume_conta_credito_destino");
                // This is the last required ledger number. All six must be present before a save,
                // or the non-nullable model columns receive whatever default the object holds.
                _nume_conta_credito_destino = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_conta_credito_destino");
                this.ReportPropertyChanged("nume_conta_credito_destino");
                this.Onnume_conta_credito_destinoChanged();
            }
        }
        private global::System.Int32 _nume_conta_credito_destino;
        partial void Onnume_conta_credito_destinoChanging(global::System.Int32 value);
        partial void Onnume_conta_credito_destinoChanged();
        #endregion
        }
    #endregion
    
}
