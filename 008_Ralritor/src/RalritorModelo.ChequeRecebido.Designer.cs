namespace Ralritor
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="cash_cheque_recebido")]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_cheque_recebido : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new cash_cheque_recebido object.
        /// </summary>
        /// <param name="codi_cheque_recebido">Initial value of the codi_cheque_recebido property.</param>
        /// <param name="stat_restricao_cpf_cnpj">Initial value of the stat_restricao_cpf_cnpj property.</param>
        /// <param name="codi_banco_caixa_baixa">Initial value of the codi_banco_caixa_baixa property.</param>
        public static cash_cheque_recebido Createcash_cheque_recebido(int codi_cheque_recebido, bool stat_restricao_cpf_cnpj, short codi_banco_caixa_baixa)
        {
            // The factory fills only the members that cannot be null: the key, the restriction
            // flag and the settlement cash or bank code. Every nullable member starts as null and
            // every collection starts empty. A caller must set whatever else the cheque needs
            // before saving.
            cash_cheque_recebido cash_cheque_recebido = new cash_cheque_recebido();
            cash_cheque_recebido.codi_cheque_recebido = codi_cheque_recebido;
            cash_cheque_recebido.stat_restricao_cpf_cnpj = stat_restricao_cpf_cnpj;
            cash_cheque_recebido.codi_banco_caixa_baixa = codi_banco_caixa_baixa;
            return cash_cheque_recebido;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// This is the entity key. It cannot be null, and it identifies the cheque in the context
        /// and in the relationships below. Rateio rows refer to it through their own nullable
        /// codi_cheque_recebido.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_cheque_recebido
        {
            get
            {
                return _codi_cheque_recebido;
            }
            set
            {
                // Only the key setter skips work when the value is the same. Assigning an equal
                // key raises no change events and does not touch the change tracker. Every other
                // setter here raises events even when the value has not changed.
                if (_codi_cheque_recebido != value)
                {
                    Oncodi_cheque_recebidoChanging(value);
                    // ReportPropertyChanging must run before the field is written so the change
                    // tracker can capture the old value. When the entity is attached to a context
                    // and not in the Added state, Entity Framework rejects a change to a key
                    // property at this call. Set the key before attaching, or only on new
                    // entities.
                    ReportPropertyChanging("codi_cheque_recebido");
                    // The key is a non-nullable int, so this overload only records the value. A
                    // key of 0 is accepted here like any other number.
                    _codi_cheque_recebido = StructuralObject.SetValidValue(value, "codi_cheque_recebido");
                    // ReportPropertyChanged must come after the field is written. It marks the
                    // property modified and raises PropertyChanged, so listeners read the new
                    // value. Swapping it with the assignment would report the stale value.
                    ReportPropertyChanged("codi_cheque_recebido");
                    Oncodi_cheque_recebidoChanged();
                }
            }
        }
        private int _codi_cheque_recebido;
        /// <summary>
        /// These partial hooks are optional. If no other part of this partial class implements
        /// them, the calls in the setter do nothing. An implementation of the Changing hook runs
        /// before the tracker is told, and it sees the incoming value while the field still holds
        /// the old one.
        /// </summary>
        partial void Oncodi_cheque_recebidoChanging(int value);
        partial void Oncodi_cheque_recebidoChanged();
    
        /// <summary>
        /// This is the cheque amount. It is nullable, so a cheque can be saved with no value at
        /// all. Nothing in this class compares it with the sum of the valo_rateio of its split
        /// rows.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_cheque
        {
            get
            {
                return _valo_cheque;
            }
            set
            {
                // With no equality guard, assigning the current value again still raises the
                // Changing and Changed notifications and marks the property modified.
                Onvalo_chequeChanging(value);
                ReportPropertyChanging("valo_cheque");
                _valo_cheque = StructuralObject.SetValidValue(value, "valo_cheque");
                ReportPropertyChanged("valo_cheque");
                Onvalo_chequeChanged();
            }
        }
        private Nullable<decimal> _valo_cheque;
        partial void Onvalo_chequeChanging(Nullable<decimal> value);
        partial void Onvalo_chequeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string obse_cheque
        {
            get
            {
                return _obse_cheque;
            }
            set
            {
                Onobse_chequeChanging(value);
                ReportPropertyChanging("obse_cheque");
                // The middle argument true allows null. String properties passed false would throw
                // when set to null. Every string on this entity is declared nullable, and an empty
                // string is stored as given.
                _obse_cheque = StructuralObject.SetValidValue(value, true, "obse_cheque");
                ReportPropertyChanged("obse_cheque");
                Onobse_chequeChanged();
            }
        }
        private string _obse_cheque;
        partial void Onobse_chequeChanging(string value);
        partial void Onobse_chequeChanged();
    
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
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private Nullable<short> _codi_empresa;
        partial void Oncodi_empresaChanging(Nullable<short> value);
        partial void Oncodi_empresaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_cheque
        {
            get
            {
                return _nume_cheque;
            }
            set
            {
                Onnume_chequeChanging(value);
                ReportPropertyChanging("nume_cheque");
                _nume_cheque = StructuralObject.SetValidValue(value, true, "nume_cheque");
                ReportPropertyChanged("nume_cheque");
                Onnume_chequeChanged();
            }
        }
        private string _nume_cheque;
        partial void Onnume_chequeChanging(string value);
        partial void Onnume_chequeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ncpf_emitente
        {
            get
            {
                return _ncpf_emitente;
            }
            set
            {
                Onncpf_emitenteChanging(value);
                ReportPropertyChanging("ncpf_emitente");
                _ncpf_emitente = StructuralObject.SetValidValue(value, true, "ncpf_emitente");
                ReportPropertyChanged("ncpf_emitente");
                Onncpf_emitenteChanged();
            }
        }
        private string _ncpf_emitente;
        partial void Onncpf_emitenteChanging(string value);
        partial void Onncpf_emitenteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string cnpj_emitente
        {
            get
            {
                return _cnpj_emitente;
            }
            set
            {
                Oncnpj_emitenteChanging(value);
                ReportPropertyChanging("cnpj_emitente");
                _cnpj_emitente = StructuralObject.SetValidValue(value, true, "cnpj_emitente");
                ReportPropertyChanged("cnpj_emitente");
                Oncnpj_emitenteChanged();
            }
        }
        private string _cnpj_emitente;
        partial void Oncnpj_emitenteChanging(string value);
        partial void Oncnpj_emitenteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_sistema_banco
        {
            get
            {
                return _codi_sistema_banco;
            }
            set
            {
                Oncodi_sistema_bancoChanging(value);
                ReportPropertyChanging("codi_sistema_banco");
                _codi_sistema_banco = StructuralObject.SetValidValue(value, "codi_sistema_banco");
                ReportPropertyChanged("codi_sistema_banco");
                Oncodi_sistema_bancoChanged();
            }
        }
        private Nullable<short> _codi_sistema_banco;
        partial void Oncodi_sistema_bancoChanging(Nullable<short> value);
        partial void Oncodi_sistema_bancoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_agencia
        {
            get
            {
                return _nume_agencia;
            }
            set
            {
                Onnume_agenciaChanging(value);
                ReportPropertyChanging("nume_agencia");
                _nume_agencia = StructuralObject.SetValidValue(value, true, "nume_agencia");
                ReportPropertyChanged("nume_agencia");
                Onnume_agenciaChanged();
            }
        }
        private string _nume_agencia;
        partial void Onnume_agenciaChanging(string value);
        partial void Onnume_agenciaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_conta_corrente
        {
            get
            {
                return _nume_conta_corrente;
            }
            set
            {
                Onnume_conta_correnteChanging(value);
                ReportPropertyChanging("nume_conta_corrente");
                _nume_conta_corrente = StructuralObject.SetValidValue(value, true, "nume_conta_corrente");
                ReportPropertyChanged("nume_conta_corrente");
                Onnume_conta_correnteChanged();
            }
        }
        private string _nume_conta_corrente;
        partial void Onnume_conta_correnteChanging(string value);
        partial void Onnume_conta_correnteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_emitente
        {
            get
            {
                return _nome_emitente;
            }
            set
            {
                Onnome_emitenteChanging(value);
                ReportPropertyChanging("nome_emitente");
                _nome_emitente = StructuralObject.SetValidValue(value, true, "nome_emitente");
                ReportPropertyChanged("nome_emitente");
                Onnome_emitenteChanged();
            }
        }
        private string _nome_emitente;
        partial void Onnome_emitenteChanging(string value);
        partial void Onnome_emitenteChanged();
    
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
                Ondata_vencimentoChanging(value);
                ReportPropertyChanging("data_vencimento");
                _data_vencimento = StructuralObject.SetValidValue(value, "data_vencimento");
                ReportPropertyChanged("data_vencimento");
                Ondata_vencimentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_vencimento;
        partial void Ondata_vencimentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_vencimentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_emissao
        {
            get
            {
                return _data_emissao;
            }
            set
            {
                Ondata_emissaoChanging(value);
                ReportPropertyChanging("data_emissao");
                _data_emissao = StructuralObject.SetValidValue(value, "data_emissao");
                ReportPropertyChanged("data_emissao");
                Ondata_emissaoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_emissao;
        partial void Ondata_emissaoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_emissaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_cheque_status
        {
            get
            {
                return _codi_cheque_status;
            }
            set
            {
                Oncodi_cheque_statusChanging(value);
                ReportPropertyChanging("codi_cheque_status");
                _codi_cheque_status = StructuralObject.SetValidValue(value, "codi_cheque_status");
                ReportPropertyChanged("codi_cheque_status");
                Oncodi_cheque_statusChanged();
            }
        }
        private Nullable<short> _codi_cheque_status;
        partial void Oncodi_cheque_statusChanging(Nullable<short> value);
        partial void Oncodi_cheque_statusChanged();
    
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
                Oncodi_relacionamentoChanging(value);
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
                Oncodi_relacionamentoChanged();
            }
        }
        private Nullable<short> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(Nullable<short> value);
        partial void Oncodi_relacionamentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_baixa
        {
            get
            {
                return _data_baixa;
            }
            set
            {
                Ondata_baixaChanging(value);
                ReportPropertyChanging("data_baixa");
                _data_baixa = StructuralObject.SetValidValue(value, "data_baixa");
                ReportPropertyChanged("data_baixa");
                Ondata_baixaChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_baixa;
        partial void Ondata_baixaChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_baixaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_cancelamento
        {
            get
            {
                return _data_cancelamento;
            }
            set
            {
                Ondata_cancelamentoChanging(value);
                ReportPropertyChanging("data_cancelamento");
                _data_cancelamento = StructuralObject.SetValidValue(value, "data_cancelamento");
                ReportPropertyChanged("data_cancelamento");
                Ondata_cancelamentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_cancelamento;
        partial void Ondata_cancelamentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_cancelamentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_devolucao
        {
            get
            {
                return _data_devolucao;
            }
            set
            {
                Ondata_devolucaoChanging(value);
                ReportPropertyChanging("data_devolucao");
                _data_devolucao = StructuralObject.SetValidValue(value, "data_devolucao");
                ReportPropertyChanged("data_devolucao");
                Ondata_devolucaoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_devolucao;
        partial void Ondata_devolucaoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_devolucaoChanged();
    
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
                Oncodi_conta_receber_recebimentoChanging(value);
                ReportPropertyChanging("codi_conta_receber_recebimento");
                _codi_conta_receber_recebimento = StructuralObject.SetValidValue(value, "codi_conta_receber_recebimento");
                ReportPropertyChanged("codi_conta_receber_recebimento");
                Oncodi_conta_receber_recebimentoChanged();
            }
        }
        private Nullable<int> _codi_conta_receber_recebimento;
        partial void Oncodi_conta_receber_recebimentoChanging(Nullable<int> value);
        partial void Oncodi_conta_receber_recebimentoChanged();
    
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
                Oncodi_agrupamento_conta_receber_recebimentoChanging(value);
                ReportPropertyChanging("codi_agrupamento_conta_receber_recebimento");
                _codi_agrupamento_conta_receber_recebimento = StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber_recebimento");
                ReportPropertyChanged("codi_agrupamento_conta_receber_recebimento");
                Oncodi_agrupamento_conta_receber_recebimentoChanged();
            }
        }
        private Nullable<int> _codi_agrupamento_conta_receber_recebimento;
        partial void Oncodi_agrupamento_conta_receber_recebimentoChanging(Nullable<int> value);
        partial void Oncodi_agrupamento_conta_receber_recebimentoChanged();
    
        /// <summary>
        /// This flag and codi_banco_caixa_baixa are the only non-key members that cannot be null. A
        /// new object holds false and 0 until set, and those defaults are what gets saved if the
        /// caller leaves them alone.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool stat_restricao_cpf_cnpj
        {
            get
            {
                return _stat_restricao_cpf_cnpj;
            }
            set
            {
                Onstat_restricao_cpf_cnpjChanging(value);
                ReportPropertyChanging("stat_restricao_cpf_cnpj");
                _stat_restricao_cpf_cnpj = StructuralObject.SetValidValue(value, "stat_restricao_cpf_cnpj");
                ReportPropertyChanged("stat_restricao_cpf_cnpj");
                Onstat_restricao_cpf_cnpjChanged();
            }
        }
        private bool _stat_restricao_cpf_cnpj;
        partial void Onstat_restricao_cpf_cnpjChanging(bool value);
        partial void Onstat_restricao_cpf_cnpjChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string tipo_cheque
        {
            get
            {
                return _tipo_cheque;
            }
            set
            {
                Ontipo_chequeChanging(value);
                ReportPropertyChanging("tipo_cheque");
                _tipo_cheque = StructuralObject.SetValidValue(value, true, "tipo_cheque");
                ReportPropertyChanged("tipo_cheque");
                Ontipo_chequeChanged();
            }
        }
        private string _tipo_cheque;
        partial void Ontipo_chequeChanging(string value);
        partial void Ontipo_chequeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_status
        {
            get
            {
                return _data_status;
            }
            set
            {
                Ondata_statusChanging(value);
                ReportPropertyChanging("data_status");
                _data_status = StructuralObject.SetValidValue(value, "data_status");
                ReportPropertyChanged("data_status");
                Ondata_statusChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_status;
        partial void Ondata_statusChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_statusChanged();
    
        /// <summary>
        /// This is a short, so it is limited to the range -32768 to 32767. The codes typed short in
        /// this class share that limit, while the int codes do not.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short codi_banco_caixa_baixa
        {
            get
            {
                return _codi_banco_caixa_baixa;
            }
            set
            {
                Oncodi_banco_caixa_baixaChanging(value);
                ReportPropertyChanging("codi_banco_caixa_baixa");
                _codi_banco_caixa_baixa = StructuralObject.SetValidValue(value, "codi_banco_caixa_baixa");
                ReportPropertyChanged("codi_banco_caixa_baixa");
                Oncodi_banco_caixa_baixaChanged();
            }
        }
        private short _codi_banco_caixa_baixa;
        partial void Oncodi_banco_caixa_baixaChanging(short value);
        partial void Oncodi_banco_caixa_baixaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_venda_ralritor
        {
            get
            {
                return _codi_venda_ralritor;
            }
            set
            {
                Oncodi_venda_ralritorChanging(value);
                ReportPropertyChanging("codi_venda_ralritor");
                _codi_venda_ralritor = StructuralObject.SetValidValue(value, "codi_venda_ralritor");
                ReportPropertyChanged("codi_venda_ralritor");
                Oncodi_venda_ralritorChanged();
            }
        }
        private Nullable<int> _codi_venda_ralritor;
        partial void Oncodi_venda_ralritorChanging(Nullable<int> value);
        partial void Oncodi_venda_ralritorChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// This is the many side of the link to the sale instalments this cheque paid. The
        /// collection is loaded or related through the RelationshipManager under this exact
        /// relationship name. The name must match the model string, or the lookup fails at run
        /// time.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_venda_parcelacash_cheque_recebido", "ralritor_venda_parcela")]
        [DataMemberAttribute()]
        [SoapIgnore()]
        [XmlIgnore()]
        public EntityCollection<ralritor_venda_parcela> ralritor_venda_parcela
        {
            get
            {
                // Each read returns the collection the RelationshipManager holds for this entity.
                // Items appear only after they are loaded, included in a query, or added.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_venda_parcela>("RalritorModelo.ralritor_venda_parcelacash_cheque_recebido", "ralritor_venda_parcela");
            }
            set
            {
                // Assigning null is ignored, so a collection cannot be cleared by setting it to
                // null. Remove items from it instead. A non-null value is only accepted by Entity
                // Framework while the collection has not yet been initialized, as during
                // deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_venda_parcela>("RalritorModelo.ralritor_venda_parcelacash_cheque_recebido", "ralritor_venda_parcela", value);
                }
            }
        }
        /// <summary>
        /// These are the rateio rows that split the cheque's value across cost centres and
        /// accounts. The relationship name here must match the one on
        /// cash_cheque_recebido_rateio.cash_cheque_recebido, or the two sides will not see each
        /// other.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_cheque_recebidocash_cheque_recebido_rateio", "cash_cheque_recebido_rateio")]
        [DataMemberAttribute()]
        [SoapIgnore()]
        [XmlIgnore()]
        public EntityCollection<cash_cheque_recebido_rateio> cash_cheque_recebido_rateio
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_cheque_recebido_rateio>("RalritorModelo.cash_cheque_recebidocash_cheque_recebido_rateio", "cash_cheque_recebido_rateio");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_cheque_recebido_rateio>("RalritorModelo.cash_cheque_recebidocash_cheque_recebido_rateio", "cash_cheque_recebido_rateio", value);
                }
            }
        }
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_cheque_recebidosupra_venda_base_parcela", "ralritor_venda_base_parcela")]
        [DataMemberAttribute()]
        [SoapIgnore()]
        [XmlIgnore()]
        public EntityCollection<ralritor_venda_base_parcela> ralritor_venda_base_parcela
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_venda_base_parcela>("RalritorModelo.cash_cheque_recebidosupra_venda_base_parcela", "ralritor_venda_base_parcela");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_venda_base_parcela>("RalritorModelo.cash_cheque_recebidosupra_venda_base_parcela", "ralritor_venda_base_parcela", value);
                }
            }
        }
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_devolucao_troca_parcelacash_cheque_recebido", "ralritor_devolucao_troca_parcela")]
        [DataMemberAttribute()]
        [SoapIgnore()]
        [XmlIgnore()]
        public EntityCollection<ralritor_devolucao_troca_parcela> ralritor_devolucao_troca_parcela
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_devolucao_troca_parcela>("RalritorModelo.ralritor_devolucao_troca_parcelacash_cheque_recebido", "ralritor_devolucao_troca_parcela");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_devolucao_troca_parcela>("RalritorModelo.ralritor_devolucao_troca_parcelacash_cheque_recebido", "ralritor_devolucao_troca_parcela", value);
                }
            }
        }

        #endregion

    }
    
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="cash_cheque_recebido_rateio")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_cheque_recebido_rateio : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new cash_cheque_recebido_rateio object.
        /// </summary>
        /// <param name="codi_cheque_recebido_rateio">Initial value of the codi_cheque_recebido_rateio property.</param>
        /// <param name="codi_conta_radar">Initial value of the codi_conta_radar property.</param>
        public static cash_cheque_recebido_rateio Createcash_cheque_recebido_rateio(int codi_cheque_recebido_rateio, int codi_conta_radar)
        {
            // Only the key and codi_conta_radar cannot be null, so they are the only values the
            // factory takes. The link to the cheque must be set separately, either through
            // codi_cheque_recebido or through the cash_cheque_recebido navigation.
            cash_cheque_recebido_rateio cash_cheque_recebido_rateio = new cash_cheque_recebido_rateio();
            cash_cheque_recebido_rateio.codi_cheque_recebido_rateio = codi_cheque_recebido_rateio;
            cash_cheque_recebido_rateio.codi_conta_radar = codi_conta_radar;
            return cash_cheque_recebido_rateio;
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_cheque_recebido_rateio
        {
            get
            {
                return _codi_cheque_recebido_rateio;
            }
            set
            {
                // As on the cheque, only the key setter compares values first. Setting the same
                // key again is a no-op, and changing it on an attached, non-added row is rejected
                // by ReportPropertyChanging.
                if (_codi_cheque_recebido_rateio != value)
                {
                    // The hook names for this key use a different spelling from the property name.
                    // A partial implementation must match these hook names exactly, not the
                    // property name, or it will not be called.
                    OncodicheqrecrateioChanging(value);
                    ReportPropertyChanging("codi_cheque_recebido_rateio");
                    _codi_cheque_recebido_rateio = StructuralObject.SetValidValue(value, "codi_cheque_recebido_rateio");
                    ReportPropertyChanged("codi_cheque_recebido_rateio");
                    OncodicheqrecrateioChanged();
                }
            }
        }
        private int _codi_cheque_recebido_rateio;
        partial void OncodicheqrecrateioChanging(int value);
        partial void OncodicheqrecrateioChanged();
    
        /// <summary>
        /// This is the foreign key value for the owning cheque. It is nullable, so a rateio row can
        /// exist without a cheque. It and the cash_cheque_recebido navigation describe the same
        /// link. Setting one on a tracked row is expected to be kept in step with the other by
        /// Entity Framework, so set only one per change.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_cheque_recebido
        {
            get
            {
                return _codi_cheque_recebido;
            }
            set
            {
                Oncodi_cheque_recebidoChanging(value);
                ReportPropertyChanging("codi_cheque_recebido");
                _codi_cheque_recebido = StructuralObject.SetValidValue(value, "codi_cheque_recebido");
                ReportPropertyChanged("codi_cheque_recebido");
                Oncodi_cheque_recebidoChanged();
            }
        }
        private Nullable<int> _codi_cheque_recebido;
        partial void Oncodi_cheque_recebidoChanging(Nullable<int> value);
        partial void Oncodi_cheque_recebidoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_centro_custo
        {
            get
            {
                return _codi_centro_custo;
            }
            set
            {
                Oncodi_centro_custoChanging(value);
                ReportPropertyChanging("codi_centro_custo");
                _codi_centro_custo = StructuralObject.SetValidValue(value, "codi_centro_custo");
                ReportPropertyChanged("codi_centro_custo");
                Oncodi_centro_custoChanged();
            }
        }
        private Nullable<short> _codi_centro_custo;
        partial void Oncodi_centro_custoChanging(Nullable<short> value);
        partial void Oncodi_centro_custoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_conta_operacional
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
        private Nullable<short> _codi_conta_operacional;
        partial void Oncodi_conta_operacionalChanging(Nullable<short> value);
        partial void Oncodi_conta_operacionalChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_conta_contabil_debito
        {
            get
            {
                return _codi_conta_contabil_debito;
            }
            set
            {
                Oncodi_conta_contabil_debitoChanging(value);
                ReportPropertyChanging("codi_conta_contabil_debito");
                _codi_conta_contabil_debito = StructuralObject.SetValidValue(value, "codi_conta_contabil_debito");
                ReportPropertyChanged("codi_conta_contabil_debito");
                Oncodi_conta_contabil_debitoChanged();
            }
        }
        private Nullable<short> _codi_conta_contabil_debito;
        partial void Oncodi_conta_contabil_debitoChanging(Nullable<short> value);
        partial void Oncodi_conta_contabil_debitoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_conta_contabil_credito
        {
            get
            {
                return _codi_conta_contabil_credito;
            }
            set
            {
                Oncodi_conta_contabil_creditoChanging(value);
                ReportPropertyChanging("codi_conta_contabil_credito");
                _codi_conta_contabil_credito = StructuralObject.SetValidValue(value, "codi_conta_contabil_credito");
                ReportPropertyChanged("codi_conta_contabil_credito");
                Oncodi_conta_contabil_creditoChanged();
            }
        }
        private Nullable<short> _codi_conta_contabil_credito;
        partial void Oncodi_conta_contabil_creditoChanging(Nullable<short> value);
        partial void Oncodi_conta_contabil_creditoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                Oncodi_veiculo_maquinaChanging(value);
                ReportPropertyChanging("codi_veiculo_maquina");
                _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                ReportPropertyChanged("codi_veiculo_maquina");
                Oncodi_veiculo_maquinaChanged();
            }
        }
        private Nullable<short> _codi_veiculo_maquina;
        partial void Oncodi_veiculo_maquinaChanging(Nullable<short> value);
        partial void Oncodi_veiculo_maquinaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_safra
        {
            get
            {
                return _codi_safra;
            }
            set
            {
                Oncodi_safraChanging(value);
                ReportPropertyChanging("codi_safra");
                _codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                ReportPropertyChanged("codi_safra");
                Oncodi_safraChanged();
            }
        }
        private Nullable<short> _codi_safra;
        partial void Oncodi_safraChanging(Nullable<short> value);
        partial void Oncodi_safraChanged();
    
        /// <summary>
        /// This is this row's share of the cheque value. For a cheque of 1000.00 split into two
        /// rows of 600.00 and 400.00, each row holds its own part. No code here checks that the
        /// parts add up to valo_cheque, or that a share is positive.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_rateio
        {
            get
            {
                return _valo_rateio;
            }
            set
            {
                Onvalo_rateioChanging(value);
                ReportPropertyChanging("valo_rateio");
                _valo_rateio = StructuralObject.SetValidValue(value, "valo_rateio");
                ReportPropertyChanged("valo_rateio");
                Onvalo_rateioChanged();
            }
        }
        private Nullable<decimal> _valo_rateio;
        partial void Onvalo_rateioChanging(Nullable<decimal> value);
        partial void Onvalo_rateioChanged();
    
        /// <summary>
        /// This is an int that cannot be null, unlike the short account and centre codes above. A
        /// row never given a value is saved with 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_conta_radar
        {
            get
            {
                return _codi_conta_radar;
            }
            set
            {
                Oncodi_conta_radarChanging(value);
                ReportPropertyChanging("codi_conta_radar");
                _codi_conta_radar = StructuralObject.SetValidValue(value, "codi_conta_radar");
                ReportPropertyChanged("codi_conta_radar");
                Oncodi_conta_radarChanged();
            }
        }
        private int _codi_conta_radar;
        partial void Oncodi_conta_radarChanging(int value);
        partial void Oncodi_conta_radarChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// This is the single-cheque side of the split relationship.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_cheque_recebidocash_cheque_recebido_rateio", "cash_cheque_recebido")]
        [DataMemberAttribute()]
        [XmlIgnore()]
        [SoapIgnore()]
        public cash_cheque_recebido cash_cheque_recebido
        {
            get
            {
                // Reading the navigation returns Value from the reference. That is null when the
                // cheque is not loaded and not attached, even if codi_cheque_recebido holds a
                // number.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_recebido>("RalritorModelo.cash_cheque_recebidocash_cheque_recebido_rateio", "cash_cheque_recebido").Value;
            }
            // Assigning null here detaches the row from its cheque in the relationship. Assigning
            // a cheque adds this row to that cheque's cash_cheque_recebido_rateio collection.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_recebido>("RalritorModelo.cash_cheque_recebidocash_cheque_recebido_rateio", "cash_cheque_recebido").Value = value;
            }
        }
        /// <summary>
        /// The reference object exposes Load, IsLoaded and EntityKey for the cheque link without
        /// loading the cheque. Browsable(false) hides it from designers and property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_cheque_recebido> cash_cheque_recebidoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_recebido>("RalritorModelo.cash_cheque_recebidocash_cheque_recebido_rateio", "cash_cheque_recebido");
            }
            set
            {
                // Null is ignored here as well. A non-null reference is only taken by Entity
                // Framework while this reference is not yet initialized, which is the case when
                // deserializing.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_cheque_recebido>("RalritorModelo.cash_cheque_recebidocash_cheque_recebido_rateio", "cash_cheque_recebido", value);
                }
            }
        }

        #endregion

    }
}
