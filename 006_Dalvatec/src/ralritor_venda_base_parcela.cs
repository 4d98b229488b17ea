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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_venda_base_parcela")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_venda_base_parcela : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_venda_base_parcela object.
        /// </summary>
        /// <param name="codi_venda_parcela">Initial value of the codi_venda_parcela property.</param>
        /// <param name="codi_vendedor_representante">Initial value of the codi_vendedor_representante property.</param>
        /// <param name="valo_comissao">Initial value of the valo_comissao property.</param>
        public static ralritor_venda_base_parcela Createsupra_venda_base_parcela(global::System.Int32 codi_venda_parcela, global::System.Int16 codi_vendedor_representante, global::System.Decimal valo_comissao)
        {
            ralritor_venda_base_parcela ralritor_venda_base_parcela = new ralritor_venda_base_parcela();
            ralritor_venda_base_parcela.codi_venda_parcela = codi_venda_parcela;
            ralritor_venda_base_parcela.codi_vendedor_representante = codi_vendedor_representante;
            ralritor_venda_base_parcela.valo_comissao = valo_comissao;
            return ralritor_venda_base_parcela;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_venda_parcela
        {
            get
            {
                return _codi_venda_parcela;
            }
            set
            {
                if (_codi_venda_parcela != value)
                {
                    Oncodi_venda_parcelaChanging(value);
                    ReportPropertyChanging("codi_venda_parcela");
                    _codi_venda_parcela = StructuralObject.SetValidValue(value, "codi_venda_parcela");
                    ReportPropertyChanged("codi_venda_parcela");
                    Oncodi_venda_parcelaChanged();
                }
            }
        }
        private global::System.Int32 _codi_venda_parcela;
        partial void Oncodi_venda_parcelaChanging(global::System.Int32 value);
        partial void Oncodi_venda_parcelaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_venda
        {
            get
            {
                return _codi_venda;
            }
            set
            {
                Oncodi_vendaChanging(value);
                ReportPropertyChanging("codi_venda");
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_parcela
        {
            get
            {
                return _nume_parcela;
            }
            set
            {
                Onnume_parcelaChanging(value);
                ReportPropertyChanging("nume_parcela");
                _nume_parcela = StructuralObject.SetValidValue(value, "nume_parcela");
                ReportPropertyChanged("nume_parcela");
                Onnume_parcelaChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_parcela;
        partial void Onnume_parcelaChanging(Nullable<global::System.Int16> value);
        partial void Onnume_parcelaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_modalidade
        {
            get
            {
                return _nume_modalidade;
            }
            set
            {
                Onnume_modalidadeChanging(value);
                ReportPropertyChanging("nume_modalidade");
                _nume_modalidade = StructuralObject.SetValidValue(value, "nume_modalidade");
                ReportPropertyChanged("nume_modalidade");
                Onnume_modalidadeChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_modalidade;
        partial void Onnume_modalidadeChanging(Nullable<global::System.Int16> value);
        partial void Onnume_modalidadeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_parcela
        {
            get
            {
                return _valo_parcela;
            }
            set
            {
                Onvalo_parcelaChanging(value);
                ReportPropertyChanging("valo_parcela");
                _valo_parcela = StructuralObject.SetValidValue(value, "valo_parcela");
                ReportPropertyChanged("valo_parcela");
                Onvalo_parcelaChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_parcela;
        partial void Onvalo_parcelaChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_parcelaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_conta_corrente
        {
            get
            {
                return _codi_conta_corrente;
            }
            set
            {
                Oncodi_conta_correnteChanging(value);
                ReportPropertyChanging("codi_conta_corrente");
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
        public Nullable<global::System.Int32> codi_conta_receber
        {
            get
            {
                return _codi_conta_receber;
            }
            set
            {
                Oncodi_conta_receberChanging(value);
                ReportPropertyChanging("codi_conta_receber");
                _codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                ReportPropertyChanged("codi_conta_receber");
                Oncodi_conta_receberChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_conta_receber;
        partial void Oncodi_conta_receberChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_conta_receberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_cheque_recebido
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
        private Nullable<global::System.Int32> _codi_cheque_recebido;
        partial void Oncodi_cheque_recebidoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_cheque_recebidoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_cliente
        {
            get
            {
                return _codi_cliente;
            }
            set
            {
                Oncodi_clienteChanging(value);
                ReportPropertyChanging("codi_cliente");
                _codi_cliente = StructuralObject.SetValidValue(value, "codi_cliente");
                ReportPropertyChanged("codi_cliente");
                Oncodi_clienteChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_cliente;
        partial void Oncodi_clienteChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_clienteChanged();
    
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
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_caixa_diario
        {
            get
            {
                return _codi_caixa_diario;
            }
            set
            {
                Oncodi_caixa_diarioChanging(value);
                ReportPropertyChanging("codi_caixa_diario");
                _codi_caixa_diario = StructuralObject.SetValidValue(value, "codi_caixa_diario");
                ReportPropertyChanged("codi_caixa_diario");
                Oncodi_caixa_diarioChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_caixa_diario;
        partial void Oncodi_caixa_diarioChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_caixa_diarioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_devolucao_venda
        {
            get
            {
                return _codi_devolucao_venda;
            }
            set
            {
                Oncodi_devolucao_vendaChanging(value);
                ReportPropertyChanging("codi_devolucao_venda");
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
        public Nullable<global::System.Int32> codi_cartao_prepago
        {
            get
            {
                return _codi_cartao_prepago;
            }
            set
            {
                Oncodi_cartao_prepagoChanging(value);
                ReportPropertyChanging("codi_cartao_prepago");
                _codi_cartao_prepago = StructuralObject.SetValidValue(value, "codi_cartao_prepago");
                ReportPropertyChanged("codi_cartao_prepago");
                Oncodi_cartao_prepagoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_cartao_prepago;
        partial void Oncodi_cartao_prepagoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_cartao_prepagoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_forma_pagamento
        {
            get
            {
                return _codi_forma_pagamento;
            }
            set
            {
                Oncodi_forma_pagamentoChanging(value);
                ReportPropertyChanging("codi_forma_pagamento");
                _codi_forma_pagamento = StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                ReportPropertyChanged("codi_forma_pagamento");
                Oncodi_forma_pagamentoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_forma_pagamento;
        partial void Oncodi_forma_pagamentoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_forma_pagamentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_instituicao_financeira
        {
            get
            {
                return _codi_instituicao_financeira;
            }
            set
            {
                Oncodi_instituicao_financeiraChanging(value);
                ReportPropertyChanging("codi_instituicao_financeira");
                _codi_instituicao_financeira = StructuralObject.SetValidValue(value, "codi_instituicao_financeira");
                ReportPropertyChanged("codi_instituicao_financeira");
                Oncodi_instituicao_financeiraChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_instituicao_financeira;
        partial void Oncodi_instituicao_financeiraChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_instituicao_financeiraChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_vendedor_representante
        {
            get
            {
                return _codi_vendedor_representante;
            }
            set
            {
                Oncodi_vendedor_representanteChanging(value);
                ReportPropertyChanging("codi_vendedor_representante");
                _codi_vendedor_representante = StructuralObject.SetValidValue(value, "codi_vendedor_representante");
                ReportPropertyChanged("codi_vendedor_representante");
                Oncodi_vendedor_representanteChanged();
            }
        }
        private global::System.Int16 _codi_vendedor_representante;
        partial void Oncodi_vendedor_representanteChanging(global::System.Int16 value);
        partial void Oncodi_vendedor_representanteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_comissao
        {
            get
            {
                return _valo_comissao;
            }
            set
            {
                Onvalo_comissaoChanging(value);
                ReportPropertyChanging("valo_comissao");
                _valo_comissao = StructuralObject.SetValidValue(value, "valo_comissao");
                ReportPropertyChanged("valo_comissao");
                Onvalo_comissaoChanged();
            }
        }
        private global::System.Decimal _valo_comissao;
        partial void Onvalo_comissaoChanging(global::System.Decimal value);
        partial void Onvalo_comissaoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_autorizacao_meio_eletronico
        {
            get
            {
                return _nume_autorizacao_meio_eletronico;
            }
            set
            {
                Onnume_autorizacao_meio_eletronicoChanging(value);
                ReportPropertyChanging("nume_autorizacao_meio_eletronico");
                _nume_autorizacao_meio_eletronico = StructuralObject.SetValidValue(value, true, "nume_autorizacao_meio_eletronico");
                ReportPropertyChanged("nume_autorizacao_meio_eletronico");
                Onnume_autorizacao_meio_eletronicoChanged();
            }
        }
        private global::System.String _nume_autorizacao_meio_eletronico;
        partial void Onnume_autorizacao_meio_eletronicoChanging(global::System.String value);
        partial void Onnume_autorizacao_meio_eletronicoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_nsu_meio_eletronico
        {
            get
            {
                return _nume_nsu_meio_eletronico;
            }
            set
            {
                Onnume_nsu_meio_eletronicoChanging(value);
                ReportPropertyChanging("nume_nsu_meio_eletronico");
                _nume_nsu_meio_eletronico = StructuralObject.SetValidValue(value, true, "nume_nsu_meio_eletronico");
                ReportPropertyChanged("nume_nsu_meio_eletronico");
                Onnume_nsu_meio_eletronicoChanged();
            }
        }
        private global::System.String _nume_nsu_meio_eletronico;
        partial void Onnume_nsu_meio_eletronicoChanging(global::System.String value);
        partial void Onnume_nsu_meio_eletronicoChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "ralritor_venda_basesupra_venda_base_parcela", "ralritor_venda_base")]
        public Dalvatec.ralritor_venda_base ralritor_venda_base
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.ralritor_venda_base>("DalvatecModelo.ralritor_venda_basesupra_venda_base_parcela", "ralritor_venda_base").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.ralritor_venda_base>("DalvatecModelo.ralritor_venda_basesupra_venda_base_parcela", "ralritor_venda_base").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Dalvatec.ralritor_venda_base> ralritor_venda_baseReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.ralritor_venda_base>("DalvatecModelo.ralritor_venda_basesupra_venda_base_parcela", "ralritor_venda_base");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.ralritor_venda_base>("DalvatecModelo.ralritor_venda_basesupra_venda_base_parcela", "ralritor_venda_base", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "ralritor_venda_base_parcelacash_conta_corrente", "cash_conta_corrente")]
        public Dalvatec.cash_conta_corrente cash_conta_corrente
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.cash_conta_corrente>("DalvatecModelo.ralritor_venda_base_parcelacash_conta_corrente", "cash_conta_corrente").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.cash_conta_corrente>("DalvatecModelo.ralritor_venda_base_parcelacash_conta_corrente", "cash_conta_corrente").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Dalvatec.cash_conta_corrente> cash_conta_correnteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.cash_conta_corrente>("DalvatecModelo.ralritor_venda_base_parcelacash_conta_corrente", "cash_conta_corrente");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.cash_conta_corrente>("DalvatecModelo.ralritor_venda_base_parcelacash_conta_corrente", "cash_conta_corrente", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_recebersupra_venda_base_parcela", "cash_conta_receber")]
        public Dalvatec.cash_conta_receber cash_conta_receber
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.cash_conta_receber>("DalvatecModelo.cash_conta_recebersupra_venda_base_parcela", "cash_conta_receber").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.cash_conta_receber>("DalvatecModelo.cash_conta_recebersupra_venda_base_parcela", "cash_conta_receber").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Dalvatec.cash_conta_receber> cash_conta_receberReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.cash_conta_receber>("DalvatecModelo.cash_conta_recebersupra_venda_base_parcela", "cash_conta_receber");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.cash_conta_receber>("DalvatecModelo.cash_conta_recebersupra_venda_base_parcela", "cash_conta_receber", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_cheque_recebidosupra_venda_base_parcela", "cash_cheque_recebido")]
        public Dalvatec.cash_cheque_recebido cash_cheque_recebido
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.cash_cheque_recebido>("DalvatecModelo.cash_cheque_recebidosupra_venda_base_parcela", "cash_cheque_recebido").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.cash_cheque_recebido>("DalvatecModelo.cash_cheque_recebidosupra_venda_base_parcela", "cash_cheque_recebido").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Dalvatec.cash_cheque_recebido> cash_cheque_recebidoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.cash_cheque_recebido>("DalvatecModelo.cash_cheque_recebidosupra_venda_base_parcela", "cash_cheque_recebido");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.cash_cheque_recebido>("DalvatecModelo.cash_cheque_recebidosupra_venda_base_parcela", "cash_cheque_recebido", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_caixa_diariosupra_venda_base_parcela", "cash_caixa_diario")]
        public Dalvatec.cash_caixa_diario cash_caixa_diario
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.cash_caixa_diario>("DalvatecModelo.cash_caixa_diariosupra_venda_base_parcela", "cash_caixa_diario").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.cash_caixa_diario>("DalvatecModelo.cash_caixa_diariosupra_venda_base_parcela", "cash_caixa_diario").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Dalvatec.cash_caixa_diario> cash_caixa_diarioReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.cash_caixa_diario>("DalvatecModelo.cash_caixa_diariosupra_venda_base_parcela", "cash_caixa_diario");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.cash_caixa_diario>("DalvatecModelo.cash_caixa_diariosupra_venda_base_parcela", "cash_caixa_diario", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "ralritor_venda_base_parcelasupra_devolucao_venda", "ralritor_devolucao_venda")]
        public Dalvatec.ralritor_devolucao_venda ralritor_devolucao_venda
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.ralritor_devolucao_venda>("DalvatecModelo.ralritor_venda_base_parcelasupra_devolucao_venda", "ralritor_devolucao_venda").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.ralritor_devolucao_venda>("DalvatecModelo.ralritor_venda_base_parcelasupra_devolucao_venda", "ralritor_devolucao_venda").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Dalvatec.ralritor_devolucao_venda> ralritor_devolucao_vendaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.ralritor_devolucao_venda>("DalvatecModelo.ralritor_venda_base_parcelasupra_devolucao_venda", "ralritor_devolucao_venda");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.ralritor_devolucao_venda>("DalvatecModelo.ralritor_venda_base_parcelasupra_devolucao_venda", "ralritor_devolucao_venda", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "ralritor_venda_base_parcelacash_cartao_prepago", "cash_cartao_prepago")]
        public Dalvatec.cash_cartao_prepago cash_cartao_prepago
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.cash_cartao_prepago>("DalvatecModelo.ralritor_venda_base_parcelacash_cartao_prepago", "cash_cartao_prepago").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.cash_cartao_prepago>("DalvatecModelo.ralritor_venda_base_parcelacash_cartao_prepago", "cash_cartao_prepago").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Dalvatec.cash_cartao_prepago> cash_cartao_prepagoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.cash_cartao_prepago>("DalvatecModelo.ralritor_venda_base_parcelacash_cartao_prepago", "cash_cartao_prepago");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.cash_cartao_prepago>("DalvatecModelo.ralritor_venda_base_parcelacash_cartao_prepago", "cash_cartao_prepago", value);
                }
            }
        }

        #endregion
    
    }
}
