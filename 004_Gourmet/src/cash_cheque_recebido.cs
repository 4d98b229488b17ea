/*
 * Holds one cash_cheque_recebido entity of the GourmetModelo Entity Framework model as a
 * change-tracked EntityObject. It carries an int key, issuer CPF/CNPJ and name strings, bank,
 * branch, account and cheque number fields, an amount, a status code and several nullable dates.
 * It also holds links by id to other records, plus two child collections. Each scalar setter runs
 * a partial Changing hook, ReportPropertyChanging, StructuralObject.SetValidValue, the field
 * write, ReportPropertyChanged and a partial Changed hook, in that order. Only the key setter
 * skips unchanged values. The factory sets the three non-nullable properties. The collections live
 * in the RelationshipManager rather than in fields of this class.
 */
namespace Gourmet
{
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Json;
    using System.Xml.Serialization;
    
    
    [EdmEntityTypeAttribute(NamespaceName="GourmetModelo", Name="cash_cheque_recebido")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_cheque_recebido : EntityObject
    {
        #region Primitive Properties
        
        /// <summary>
        /// Entity key: Entity Framework identifies the entity by this int. It is never null and is
        /// 0 on a fresh instance.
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
                // Assigning the key its current value does nothing, so re-setting the same key on
                // an entity the context already tracks reports no change.
                if (_codi_cheque_recebido != value)
                {
                    // Optional partial hook called with the new value before anything changes. It
                    // compiles to nothing unless another part of the class implements it.
                    Oncodi_cheque_recebidoChanging(value);
                    // Called before the write so that the tracker can take the original value.
                    // Reversing these two lines would report the new value as the old one.
                    ReportPropertyChanging("codi_cheque_recebido");
                    _codi_cheque_recebido = StructuralObject.SetValidValue(value, "codi_cheque_recebido");
                    ReportPropertyChanged("codi_cheque_recebido");
                    Oncodi_cheque_recebidoChanged();
                }
            }
        }
        private int _codi_cheque_recebido;
        partial void Oncodi_cheque_recebidoChanging(int value);
        partial void Oncodi_cheque_recebidoChanged();
        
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
                // From here on no setter compares old and new values. Assigning the current value
                // still raises both notifications and calls both hooks.
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                // Nullable short: null is accepted because the attribute declares IsNullable=true,
                // and the value-type overload of SetValidValue does not reject null.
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
                // Another nullable short with the same pipeline. It is independent of
                // codi_empresa, and neither setter reads the other.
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
        public string ncpf_emitente
        {
            get
            {
                return _ncpf_emitente;
            }
            set
            {
                // The hooks for ncpf_emitente are named Oncpf_emitenteChanging and
                // Oncpf_emitenteChanged. An implementing part must use these exact names, because
                // the compiler rejects an implementation that has no matching declaration.
                Oncpf_emitenteChanging(value);
                ReportPropertyChanging("ncpf_emitente");
                // The string overload takes an isNullable flag. Passing true lets null pass
                // validation and be stored, while the text itself is kept as given.
                _ncpf_emitente = StructuralObject.SetValidValue(value, true, "ncpf_emitente");
                ReportPropertyChanged("ncpf_emitente");
                Oncpf_emitenteChanged();
            }
        }
        private string _ncpf_emitente;
        partial void Oncpf_emitenteChanging(string value);
        partial void Oncpf_emitenteChanged();
        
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
                // Kept separately from ncpf_emitente. The setters do not relate the two, so
                // either, both or neither may hold a value.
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
                // Nullable short code, stored as given. Values outside the short range must be
                // handled by the caller before conversion.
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
                // Branch, account and cheque numbers are strings, so leading zeros and any other
                // characters are kept exactly as assigned.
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
                // Same nullable-string path as nume_agencia: null is allowed and no length or
                // format is checked by this setter.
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
                // A cheque number stored as text. Two entities may hold the same text, because
                // only codi_cheque_recebido is the key.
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
                // The issuer name is a nullable string. An empty string and null are both accepted
                // and stored as distinct values.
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
                // Free-text note. The isNullable flag true means the field can be cleared with
                // null.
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
                // Nullable DateTime, stored with whatever time part and Kind the caller supplies.
                // Null leaves the date unset.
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
                // Each lifecycle date has its own setter. None of them reads or changes
                // codi_cheque_status, data_status or the other dates.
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
                // Same nullable-date path as data_baixa. Setting null reports a change even when
                // the field is already null.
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
                // Independent of data_cancelamento and data_baixa. All three can hold values at
                // the same time as far as this class is concerned.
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
                // The issue date is stored as given. No comparison with data_vencimento is made
                // here.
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
                // Nullable short status code. Changing it does not update data_status, which has
                // its own setter.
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
        public Nullable<decimal> valo_cheque
        {
            get
            {
                return _valo_cheque;
            }
            set
            {
                Onvalo_chequeChanging(value);
                ReportPropertyChanging("valo_cheque");
                // A null amount stays null rather than 0, so totals over cheques must decide how
                // to treat missing values.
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
                // A link to another record held only as a nullable int id. No navigation property
                // is declared for it here, so nothing checks that the id exists when it is set.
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
                // Like codi_conta_receber_recebimento, this is a nullable int id that is set
                // independently, with no navigation property in this class.
                _codi_agrupamento_conta_receber_recebimento = StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber_recebimento");
                ReportPropertyChanged("codi_agrupamento_conta_receber_recebimento");
                Oncodi_agrupamento_conta_receber_recebimentoChanged();
            }
        }
        private Nullable<int> _codi_agrupamento_conta_receber_recebimento;
        partial void Oncodi_agrupamento_conta_receber_recebimentoChanging(Nullable<int> value);
        partial void Oncodi_agrupamento_conta_receber_recebimentoChanged();
        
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
                // Nullable string type code. Any text, including null, passes this setter.
                _tipo_cheque = StructuralObject.SetValidValue(value, true, "tipo_cheque");
                ReportPropertyChanged("tipo_cheque");
                Ontipo_chequeChanged();
            }
        }
        private string _tipo_cheque;
        partial void Ontipo_chequeChanging(string value);
        partial void Ontipo_chequeChanged();
        
        /// <summary>
        /// A non-nullable bool, so a new instance starts as false. The factory requires a value for
        /// it.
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
                // No equality check here either, so assigning false to a field that is already
                // false still raises both notifications.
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
        
        /// <summary>
        /// A non-nullable short that starts at 0 on a new instance, which is why it is one of the
        /// factory parameters.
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
                // For a short value, SetValidValue has nothing to reject and returns its argument.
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
                // Stored independently of codi_cheque_status. Callers that change the status set
                // this date separately if they need it.
                _data_status = StructuralObject.SetValidValue(value, "data_status");
                ReportPropertyChanged("data_status");
                Ondata_statusChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_status;
        partial void Ondata_statusChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_statusChanged();
        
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
                // Nullable int id with the same pipeline as the other int links. Null is stored as
                // it is.
                _codi_venda_ralritor = StructuralObject.SetValidValue(value, "codi_venda_ralritor");
                ReportPropertyChanged("codi_venda_ralritor");
                Oncodi_venda_ralritorChanged();
            }
        }
        private Nullable<int> _codi_venda_ralritor;
        partial void Oncodi_venda_ralritorChanging(Nullable<int> value);
        partial void Oncodi_venda_ralritorChanged();

        #endregion

        #region Factory Method

        /// <summary>
        /// Create a new cash_cheque_recebido object.
        /// </summary>
        /// <param name="codi_cheque_recebido">Initial value of the codi_cheque_recebido property.</param>
        /// <param name="stat_restricao_cpf_cnpj">Initial value of the stat_restricao_cpf_cnpj property.</param>
        /// <param name="codi_banco_caixa_baixa">Initial value of the codi_banco_caixa_baixa property.</param>
        public static cash_cheque_recebido Createcash_cheque_recebido(int codi_cheque_recebido, bool stat_restricao_cpf_cnpj, short codi_banco_caixa_baixa)
        {
            cash_cheque_recebido cash_cheque_recebido = new cash_cheque_recebido();
            // Goes through the key setter, so for Createcash_cheque_recebido(10, false, 2) the key
            // 10 differs from 0 and is reported. A key of 0 would report nothing.
            cash_cheque_recebido.codi_cheque_recebido = codi_cheque_recebido;
            // Non-key setter: false is reported as a change even though it equals the field's
            // default.
            cash_cheque_recebido.stat_restricao_cpf_cnpj = stat_restricao_cpf_cnpj;
            cash_cheque_recebido.codi_banco_caixa_baixa = codi_banco_caixa_baixa;
            // Returns a detached entity. Every nullable property is null and both child
            // collections are empty.
            return cash_cheque_recebido;
        }

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Excluded from XML and SOAP serialization but kept for DataContract serialization, where
        /// IsReference=true preserves shared references between the cheque and its children.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GourmetModelo", "cash_cheque_recebidocash_cheque_recebido_rateio", "cash_cheque_recebido_rateio")]
        public EntityCollection<cash_cheque_recebido_rateio> cash_cheque_recebido_rateio
        {
            get
            {
                // Returns the collection the RelationshipManager holds for this association and
                // role. It stays empty until related rows are added or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_cheque_recebido_rateio>("GourmetModelo.cash_cheque_recebidocash_cheque_recebido_rateio", "cash_cheque_recebido_rateio");
            }
            set
            {
                // Null is ignored, leaving the existing collection in place. A non-null collection
                // is attached with InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_cheque_recebido_rateio>("GourmetModelo.cash_cheque_recebidocash_cheque_recebido_rateio", "cash_cheque_recebido_rateio", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GourmetModelo", "cash_cheque_recebidogourmet_mesa_controle_parcela", "gourmet_mesa_controle_parcela")]
        public EntityCollection<gourmet_mesa_controle_parcela> gourmet_mesa_controle_parcela
        {
            get
            {
                // Same pattern as cash_cheque_recebido_rateio but with its own association name.
                // The EntityCollection type means one cheque can relate to many
                // gourmet_mesa_controle_parcela rows.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<gourmet_mesa_controle_parcela>("GourmetModelo.cash_cheque_recebidogourmet_mesa_controle_parcela", "gourmet_mesa_controle_parcela");
            }
            set
            {
                // As with the other collection, assigning null has no effect. Only a non-null
                // collection replaces the one held for this association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<gourmet_mesa_controle_parcela>("GourmetModelo.cash_cheque_recebidogourmet_mesa_controle_parcela", "gourmet_mesa_controle_parcela", value);
                }
            }
        }

        #endregion

    }
}
