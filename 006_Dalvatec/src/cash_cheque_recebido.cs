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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_cheque_recebido")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class cash_cheque_recebido : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new cash_cheque_recebido object.
        /// </summary>
        /// <param name="codi_cheque">Initial value of the codi_cheque property.</param>
        /// <param name="stat_restricao_cpf_cnpj">Initial value of the stat_restricao_cpf_cnpj property.</param>
        /// <param name="codi_banco_caixa_baixa">Initial value of the codi_banco_caixa_baixa property.</param>
        public static cash_cheque_recebido Createcash_cheque_recebido(global::System.Int32 codi_cheque, global::System.Boolean stat_restricao_cpf_cnpj, global::System.Int16 codi_banco_caixa_baixa)
        {
            cash_cheque_recebido cash_cheque_recebido = new cash_cheque_recebido();
            cash_cheque_recebido.codi_cheque = codi_cheque;
            cash_cheque_recebido.stat_restricao_cpf_cnpj = stat_restricao_cpf_cnpj;
            cash_cheque_recebido.codi_banco_caixa_baixa = codi_banco_caixa_baixa;
            return cash_cheque_recebido;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_cheque
        {
            get
            {
                return _codi_cheque;
            }
            set
            {
                if (_codi_cheque != value)
                {
                    ReportPropertyChanging("codi_cheque");
                    _codi_cheque = StructuralObject.SetValidValue(value, "codi_cheque");
                    ReportPropertyChanged("codi_cheque");
                }
            }
        }
        private global::System.Int32 _codi_cheque;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_cheque
        {
            get
            {
                return _valo_cheque;
            }
            set
            {
                ReportPropertyChanging("valo_cheque");
                _valo_cheque = StructuralObject.SetValidValue(value, "valo_cheque");
                ReportPropertyChanged("valo_cheque");
            }
        }
        private Nullable<global::System.Decimal> _valo_cheque;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_cheque
        {
            get
            {
                return _obse_cheque;
            }
            set
            {
                ReportPropertyChanging("obse_cheque");
                _obse_cheque = StructuralObject.SetValidValue(value, true, "obse_cheque");
                ReportPropertyChanged("obse_cheque");
            }
        }
        private global::System.String _obse_cheque;
    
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
                ReportPropertyChanging("codi_empresa");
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
        public global::System.String nume_cheque
        {
            get
            {
                return _nume_cheque;
            }
            set
            {
                ReportPropertyChanging("nume_cheque");
                _nume_cheque = StructuralObject.SetValidValue(value, true, "nume_cheque");
                ReportPropertyChanged("nume_cheque");
            }
        }
        private global::System.String _nume_cheque;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ncpf_emitente
        {
            get
            {
                return _ncpf_emitente;
            }
            set
            {
                ReportPropertyChanging("ncpf_emitente");
                _ncpf_emitente = StructuralObject.SetValidValue(value, true, "ncpf_emitente");
                ReportPropertyChanged("ncpf_emitente");
            }
        }
        private global::System.String _ncpf_emitente;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String cnpj_emitente
        {
            get
            {
                return _cnpj_emitente;
            }
            set
            {
                ReportPropertyChanging("cnpj_emitente");
                _cnpj_emitente = StructuralObject.SetValidValue(value, true, "cnpj_emitente");
                ReportPropertyChanged("cnpj_emitente");
            }
        }
        private global::System.String _cnpj_emitente;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_sistema_banco
        {
            get
            {
                return _codi_sistema_banco;
            }
            set
            {
                ReportPropertyChanging("codi_sistema_banco");
                _codi_sistema_banco = StructuralObject.SetValidValue(value, "codi_sistema_banco");
                ReportPropertyChanged("codi_sistema_banco");
            }
        }
        private Nullable<global::System.Int16> _codi_sistema_banco;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_agencia
        {
            get
            {
                return _nume_agencia;
            }
            set
            {
                ReportPropertyChanging("nume_agencia");
                _nume_agencia = StructuralObject.SetValidValue(value, true, "nume_agencia");
                ReportPropertyChanged("nume_agencia");
            }
        }
        private global::System.String _nume_agencia;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_conta_corrente
        {
            get
            {
                return _nume_conta_corrente;
            }
            set
            {
                ReportPropertyChanging("nume_conta_corrente");
                _nume_conta_corrente = StructuralObject.SetValidValue(value, true, "nume_conta_corrente");
                ReportPropertyChanged("nume_conta_corrente");
            }
        }
        private global::System.String _nume_conta_corrente;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_emitente
        {
            get
            {
                return _nome_emitente;
            }
            set
            {
                ReportPropertyChanging("nome_emitente");
                _nome_emitente = StructuralObject.SetValidValue(value, true, "nome_emitente");
                ReportPropertyChanged("nome_emitente");
            }
        }
        private global::System.String _nome_emitente;
    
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
        public Nullable<global::System.DateTime> data_emissao
        {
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
        public Nullable<global::System.Int16> codi_cheque_status
        {
            get
            {
                return _codi_cheque_status;
            }
            set
            {
                ReportPropertyChanging("codi_cheque_status");
                _codi_cheque_status = StructuralObject.SetValidValue(value, "codi_cheque_status");
                ReportPropertyChanged("codi_cheque_status");
            }
        }
        private Nullable<global::System.Int16> _codi_cheque_status;
    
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
        public Nullable<global::System.DateTime> data_baixa
        {
            get
            {
                return _data_baixa;
            }
            set
            {
                ReportPropertyChanging("data_baixa");
                _data_baixa = StructuralObject.SetValidValue(value, "data_baixa");
                ReportPropertyChanged("data_baixa");
            }
        }
        private Nullable<global::System.DateTime> _data_baixa;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("data_cancelamento");
                _data_cancelamento = StructuralObject.SetValidValue(value, "data_cancelamento");
                ReportPropertyChanged("data_cancelamento");
            }
        }
        private Nullable<global::System.DateTime> _data_cancelamento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("data_devolucao");
                _data_devolucao = StructuralObject.SetValidValue(value, "data_devolucao");
                ReportPropertyChanged("data_devolucao");
            }
        }
        private Nullable<global::System.DateTime> _data_devolucao;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_conta_receber_recebimento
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
        private Nullable<global::System.Int32> _codi_conta_receber_recebimento;
    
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_restricao_cpf_cnpj
        {
            get
            {
                return _stat_restricao_cpf_cnpj;
            }
            set
            {
                ReportPropertyChanging("stat_restricao_cpf_cnpj");
                _stat_restricao_cpf_cnpj = StructuralObject.SetValidValue(value, "stat_restricao_cpf_cnpj");
                ReportPropertyChanged("stat_restricao_cpf_cnpj");
            }
        }
        private global::System.Boolean _stat_restricao_cpf_cnpj;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_cheque
        {
            get
            {
                return _tipo_cheque;
            }
            set
            {
                ReportPropertyChanging("tipo_cheque");
                _tipo_cheque = StructuralObject.SetValidValue(value, true, "tipo_cheque");
                ReportPropertyChanged("tipo_cheque");
            }
        }
        private global::System.String _tipo_cheque;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("data_status");
                _data_status = StructuralObject.SetValidValue(value, "data_status");
                ReportPropertyChanged("data_status");
            }
        }
        private Nullable<global::System.DateTime> _data_status;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_banco_caixa_baixa
        {
            get
            {
                return _codi_banco_caixa_baixa;
            }
            set
            {
                ReportPropertyChanging("codi_banco_caixa_baixa");
                _codi_banco_caixa_baixa = StructuralObject.SetValidValue(value, "codi_banco_caixa_baixa");
                ReportPropertyChanged("codi_banco_caixa_baixa");
            }
        }
        private global::System.Int16 _codi_banco_caixa_baixa;
    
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
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_chequecash_conta_corrente", "cash_conta_corrente")]
        public EntityCollection<cash_conta_corrente> cash_conta_corrente
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<cash_conta_corrente>("DalvatecModelo.cash_chequecash_conta_corrente", "cash_conta_corrente");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<cash_conta_corrente>("DalvatecModelo.cash_chequecash_conta_corrente", "cash_conta_corrente", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_receber_recebimentocash_cheque", "cash_conta_receber_recebimento")]
        public cash_conta_receber_recebimento cash_conta_receber_recebimento
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_conta_receber_recebimento>("DalvatecModelo.cash_conta_receber_recebimentocash_cheque", "cash_conta_receber_recebimento").Value;
            }
            set
            {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_conta_receber_recebimento>("DalvatecModelo.cash_conta_receber_recebimentocash_cheque", "cash_conta_receber_recebimento").Value = value;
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
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_conta_receber_recebimento>("DalvatecModelo.cash_conta_receber_recebimentocash_cheque", "cash_conta_receber_recebimento");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<cash_conta_receber_recebimento>("DalvatecModelo.cash_conta_receber_recebimentocash_cheque", "cash_conta_receber_recebimento", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_chequesistema_banco", "sistema_banco")]
        public sistema_banco sistema_banco
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<sistema_banco>("DalvatecModelo.cash_chequesistema_banco", "sistema_banco").Value;
            }
            set
            {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<sistema_banco>("DalvatecModelo.cash_chequesistema_banco", "sistema_banco").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<sistema_banco> sistema_bancoReference
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<sistema_banco>("DalvatecModelo.cash_chequesistema_banco", "sistema_banco");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<sistema_banco>("DalvatecModelo.cash_chequesistema_banco", "sistema_banco", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "geral_relacionamentocash_cheque", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_relacionamento>("DalvatecModelo.geral_relacionamentocash_cheque", "geral_relacionamento").Value;
            }
            set
            {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_relacionamento>("DalvatecModelo.geral_relacionamentocash_cheque", "geral_relacionamento").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_relacionamento>("DalvatecModelo.geral_relacionamentocash_cheque", "geral_relacionamento");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("DalvatecModelo.geral_relacionamentocash_cheque", "geral_relacionamento", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_cheque_recebidocash_cheque_recebido_status", "cash_cheque_recebido_status")]
        public cash_cheque_recebido_status cash_cheque_recebido_status
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_cheque_recebido_status>("DalvatecModelo.cash_cheque_recebidocash_cheque_recebido_status", "cash_cheque_recebido_status").Value;
            }
            set
            {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_cheque_recebido_status>("DalvatecModelo.cash_cheque_recebidocash_cheque_recebido_status", "cash_cheque_recebido_status").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_cheque_recebido_status> cash_cheque_recebido_statusReference
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_cheque_recebido_status>("DalvatecModelo.cash_cheque_recebidocash_cheque_recebido_status", "cash_cheque_recebido_status");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<cash_cheque_recebido_status>("DalvatecModelo.cash_cheque_recebidocash_cheque_recebido_status", "cash_cheque_recebido_status", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_cheque_recebido_rateiocash_cheque_recebido", "cash_cheque_recebido_rateio")]
        public EntityCollection<cash_cheque_recebido_rateio> cash_cheque_recebido_rateio
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<cash_cheque_recebido_rateio>("DalvatecModelo.cash_cheque_recebido_rateiocash_cheque_recebido", "cash_cheque_recebido_rateio");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<cash_cheque_recebido_rateio>("DalvatecModelo.cash_cheque_recebido_rateiocash_cheque_recebido", "cash_cheque_recebido_rateio", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_cheque_recebidocash_caixa_diario", "cash_caixa_diario")]
        public EntityCollection<cash_caixa_diario> cash_caixa_diario
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<cash_caixa_diario>("DalvatecModelo.cash_cheque_recebidocash_caixa_diario", "cash_caixa_diario");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<cash_caixa_diario>("DalvatecModelo.cash_cheque_recebidocash_caixa_diario", "cash_caixa_diario", value);
                }
            }
        }

        #endregion

    }
}
