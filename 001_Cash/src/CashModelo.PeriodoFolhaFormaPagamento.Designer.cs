namespace Cash {
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_folha_pagamento_periodo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class cash_folha_pagamento_periodo : EntityObject {
        /// <summary>
        /// Create a new cash_folha_pagamento_periodo object.
        /// </summary>
        /// <param name="codi_folha_pagamento_periodo">Initial value of the codi_folha_pagamento_periodo property.</param>
        public static cash_folha_pagamento_periodo Createcash_folha_pagamento_periodo(global::System.Int32 codi_folha_pagamento_periodo) {
            cash_folha_pagamento_periodo cash_folha_pagamento_periodo = new cash_folha_pagamento_periodo();
            cash_folha_pagamento_periodo.codi_folha_pagamento_periodo = codi_folha_pagamento_periodo;
            return cash_folha_pagamento_periodo;
        }
        private Int32 _codi_folha_pagamento_periodo;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 codi_folha_pagamento_periodo {
            get {
                return _codi_folha_pagamento_periodo;
            }
            set {
                if (_codi_folha_pagamento_periodo != value) {
                    ReportPropertyChanging("codi_folha_pagamento_periodo");
                    _codi_folha_pagamento_periodo = StructuralObject.SetValidValue(value, "codi_folha_pagamento_periodo");
                    ReportPropertyChanged("codi_folha_pagamento_periodo");
                }
            }
        }
        private Nullable<Int16> _codi_funcionario;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int16> codi_funcionario {
            get {
                return _codi_funcionario;
            }
            set {
                ReportPropertyChanging("codi_funcionario");
                _codi_funcionario = StructuralObject.SetValidValue(value, "codi_funcionario");
                ReportPropertyChanged("codi_funcionario");
            }
        }
        private Nullable<System.DateTime> _data_termino_periodo;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_termino_periodo {
            get {
                return _data_termino_periodo;
            }
            set {
                ReportPropertyChanging("data_termino_periodo");
                _data_termino_periodo = StructuralObject.SetValidValue(value, "data_termino_periodo");
                ReportPropertyChanged("data_termino_periodo");
            }
        }
        private Nullable<decimal> _valo_encerramento;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_encerramento {
            get {
                return _valo_encerramento;
            }
            set {
                ReportPropertyChanging("valo_encerramento");
                _valo_encerramento = StructuralObject.SetValidValue(value, "valo_encerramento");
                ReportPropertyChanged("valo_encerramento");
            }
        }
        private Nullable<Int32> _codi_conta_pagar_destino;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> codi_conta_pagar_destino {
            get {
                return _codi_conta_pagar_destino;
            }
            set {
                ReportPropertyChanging("codi_conta_pagar_destino");
                _codi_conta_pagar_destino = StructuralObject.SetValidValue(value, "codi_conta_pagar_destino");
                ReportPropertyChanged("codi_conta_pagar_destino");
            }
        }
        private Nullable<Int32> _codi_transferencia_saldo_devedor;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> codi_transferencia_saldo_devedor {
            get {
                return _codi_transferencia_saldo_devedor;
            }
            set {
                ReportPropertyChanging("codi_transferencia_saldo_devedor");
                _codi_transferencia_saldo_devedor = StructuralObject.SetValidValue(value, "codi_transferencia_saldo_devedor");
                ReportPropertyChanged("codi_transferencia_saldo_devedor");
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_pagarcash_folha_pagamento_periodo", "cash_conta_pagar")]
        public cash_conta_pagar cash_conta_pagar {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_pagar>("CashModelo.cash_conta_pagarcash_folha_pagamento_periodo", "cash_conta_pagar").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_pagar>("CashModelo.cash_conta_pagarcash_folha_pagamento_periodo", "cash_conta_pagar").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_conta_pagar> cash_conta_pagarReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_pagar>("CashModelo.cash_conta_pagarcash_folha_pagamento_periodo", "cash_conta_pagar");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_pagar>("CashModelo.cash_conta_pagarcash_folha_pagamento_periodo", "cash_conta_pagar", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "geral_funcionariocash_folha_pagamento_periodo", "geral_funcionario")]
        public geral_funcionario geral_funcionario {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("CashModelo.geral_funcionariocash_folha_pagamento_periodo", "geral_funcionario").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("CashModelo.geral_funcionariocash_folha_pagamento_periodo", "geral_funcionario").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_funcionario> geral_funcionarioReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("CashModelo.geral_funcionariocash_folha_pagamento_periodo", "geral_funcionario");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_funcionario>("CashModelo.geral_funcionariocash_folha_pagamento_periodo", "geral_funcionario", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_folha_pagamento_periodocash_folha_pagamento", "cash_folha_pagamento")]
        public EntityCollection<cash_folha_pagamento> cash_folha_pagamento {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_folha_pagamento>("CashModelo.cash_folha_pagamento_periodocash_folha_pagamento", "cash_folha_pagamento");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_folha_pagamento>("CashModelo.cash_folha_pagamento_periodocash_folha_pagamento", "cash_folha_pagamento", value);
                }
            }
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_forma_pagamento")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class cash_forma_pagamento : EntityObject {
        /// <summary>
        /// Create a new cash_forma_pagamento object.
        /// </summary>
        /// <param name="codi_forma_pagamento">Initial value of the codi_forma_pagamento property.</param>
        /// <param name="stat_exclusivo_atacado">Initial value of the stat_exclusivo_atacado property.</param>
        /// <param name="stat_exclusivo_varejo">Initial value of the stat_exclusivo_varejo property.</param>
        /// <param name="codi_banco_caixa_baixa_automatica">Initial value of the codi_banco_caixa_baixa_automatica property.</param>
        /// <param name="stat_baixa_automatica">Initial value of the stat_baixa_automatica property.</param>
        /// <param name="stat_inativa">Initial value of the stat_inativa property.</param>
        /// <param name="perc_auto_acrescimo">Initial value of the perc_auto_acrescimo property.</param>
        /// <param name="perc_taxa_adm">Initial value of the perc_taxa_adm property.</param>
        /// <param name="stat_atend_medico">Initial value of the stat_atend_medico property.</param>
        /// <param name="stat_modalidade_venda_fixa">Initial value of the stat_modalidade_venda_fixa property.</param>
        public static cash_forma_pagamento Createcash_forma_pagamento(global::System.Int16 codi_forma_pagamento, global::System.Boolean stat_exclusivo_atacado, global::System.Boolean stat_exclusivo_varejo, global::System.Int16 codi_banco_caixa_baixa_automatica, global::System.Boolean stat_baixa_automatica, global::System.Boolean stat_inativa, global::System.Decimal perc_auto_acrescimo, global::System.Decimal perc_taxa_adm, global::System.Boolean stat_atend_medico, global::System.Boolean stat_modalidade_venda_fixa) {
            cash_forma_pagamento cash_forma_pagamento = new cash_forma_pagamento();
            cash_forma_pagamento.codi_forma_pagamento = codi_forma_pagamento;
            cash_forma_pagamento.stat_exclusivo_atacado = stat_exclusivo_atacado;
            cash_forma_pagamento.stat_exclusivo_varejo = stat_exclusivo_varejo;
            cash_forma_pagamento.codi_banco_caixa_baixa_automatica = codi_banco_caixa_baixa_automatica;
            cash_forma_pagamento.stat_baixa_automatica = stat_baixa_automatica;
            cash_forma_pagamento.stat_inativa = stat_inativa;
            cash_forma_pagamento.perc_auto_acrescimo = perc_auto_acrescimo;
            cash_forma_pagamento.perc_taxa_adm = perc_taxa_adm;
            cash_forma_pagamento.stat_atend_medico = stat_atend_medico;
            cash_forma_pagamento.stat_modalidade_venda_fixa = stat_modalidade_venda_fixa;
            return cash_forma_pagamento;
        }
        private Int16 _codi_forma_pagamento;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int16 codi_forma_pagamento {
            get {
                return _codi_forma_pagamento;
            }
            set {
                if (_codi_forma_pagamento != value) {
                    ReportPropertyChanging("codi_forma_pagamento");
                    _codi_forma_pagamento = StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                    ReportPropertyChanged("codi_forma_pagamento");
                }
            }
        }
        private String _desc_forma_pagamento;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String desc_forma_pagamento {
            get {
                return _desc_forma_pagamento;
            }
            set {
                ReportPropertyChanging("desc_forma_pagamento");
                _desc_forma_pagamento = StructuralObject.SetValidValue(value, true, "desc_forma_pagamento");
                ReportPropertyChanged("desc_forma_pagamento");
            }
        }
        private Nullable<Int16> _codi_cliente_padrao;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int16> codi_cliente_padrao {
            get {
                return _codi_cliente_padrao;
            }
            set {
                ReportPropertyChanging("codi_cliente_padrao");
                _codi_cliente_padrao = StructuralObject.SetValidValue(value, "codi_cliente_padrao");
                ReportPropertyChanged("codi_cliente_padrao");
            }
        }
        private Nullable<Boolean> _exig_cliente_cadastrado;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> exig_cliente_cadastrado {
            get {
                return _exig_cliente_cadastrado;
            }
            set {
                ReportPropertyChanging("exig_cliente_cadastrado");
                _exig_cliente_cadastrado = StructuralObject.SetValidValue(value, "exig_cliente_cadastrado");
                ReportPropertyChanged("exig_cliente_cadastrado");
            }
        }
        private Nullable<Int16> _dias_prazo_emissao_cobranca;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int16> dias_prazo_emissao_cobranca {
            get {
                return _dias_prazo_emissao_cobranca;
            }
            set {
                ReportPropertyChanging("dias_prazo_emissao_cobranca");
                _dias_prazo_emissao_cobranca = StructuralObject.SetValidValue(value, "dias_prazo_emissao_cobranca");
                ReportPropertyChanged("dias_prazo_emissao_cobranca");
            }
        }
        private Nullable<Boolean> _exig_entrada;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> exig_entrada {
            get {
                return _exig_entrada;
            }
            set {
                ReportPropertyChanging("exig_entrada");
                _exig_entrada = StructuralObject.SetValidValue(value, "exig_entrada");
                ReportPropertyChanged("exig_entrada");
            }
        }
        private Nullable<Boolean> _exig_cheques;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> exig_cheques {
            get {
                return _exig_cheques;
            }
            set {
                ReportPropertyChanging("exig_cheques");
                _exig_cheques = StructuralObject.SetValidValue(value, "exig_cheques");
                ReportPropertyChanged("exig_cheques");
            }
        }
        private Nullable<Int16> _nume_parcelas;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int16> nume_parcelas {
            get {
                return _nume_parcelas;
            }
            set {
                ReportPropertyChanging("nume_parcelas");
                _nume_parcelas = StructuralObject.SetValidValue(value, "nume_parcelas");
                ReportPropertyChanged("nume_parcelas");
            }
        }
        private Nullable<Int16> _dias_intervalo_prim_segunda;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int16> dias_intervalo_prim_segunda {
            get {
                return _dias_intervalo_prim_segunda;
            }
            set {
                ReportPropertyChanging("dias_intervalo_prim_segunda");
                _dias_intervalo_prim_segunda = StructuralObject.SetValidValue(value, "dias_intervalo_prim_segunda");
                ReportPropertyChanged("dias_intervalo_prim_segunda");
            }
        }
        private Nullable<Int16> _dias_intervalo_seg_terceira;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int16> dias_intervalo_seg_terceira {
            get {
                return _dias_intervalo_seg_terceira;
            }
            set {
                ReportPropertyChanging("dias_intervalo_seg_terceira");
                _dias_intervalo_seg_terceira = StructuralObject.SetValidValue(value, "dias_intervalo_seg_terceira");
                ReportPropertyChanged("dias_intervalo_seg_terceira");
            }
        }
        private Nullable<Int16> _dias_intervalo_primeira;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int16> dias_intervalo_primeira {
            get {
                return _dias_intervalo_primeira;
            }
            set {
                ReportPropertyChanging("dias_intervalo_primeira");
                _dias_intervalo_primeira = StructuralObject.SetValidValue(value, "dias_intervalo_primeira");
                ReportPropertyChanged("dias_intervalo_primeira");
            }
        }
        private Nullable<Int16> _codi_modalidade_venda;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int16> codi_modalidade_venda {
            get {
                return _codi_modalidade_venda;
            }
            set {
                ReportPropertyChanging("codi_modalidade_venda");
                _codi_modalidade_venda = StructuralObject.SetValidValue(value, "codi_modalidade_venda");
                ReportPropertyChanged("codi_modalidade_venda");
            }
        }
        private Nullable<Int16> _nume_preco_base;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int16> nume_preco_base {
            get {
                return _nume_preco_base;
            }
            set {
                ReportPropertyChanging("nume_preco_base");
                _nume_preco_base = StructuralObject.SetValidValue(value, "nume_preco_base");
                ReportPropertyChanged("nume_preco_base");
            }
        }
        private Nullable<Int16> _codi_carteira_cobranca;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int16> codi_carteira_cobranca {
            get {
                return _codi_carteira_cobranca;
            }
            set {
                ReportPropertyChanging("codi_carteira_cobranca");
                _codi_carteira_cobranca = StructuralObject.SetValidValue(value, "codi_carteira_cobranca");
                ReportPropertyChanged("codi_carteira_cobranca");
            }
        }
        private Nullable<Int16> _codi_cheque_recebido_status;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int16> codi_cheque_recebido_status {
            get {
                return _codi_cheque_recebido_status;
            }
            set {
                ReportPropertyChanging("codi_cheque_recebido_status");
                _codi_cheque_recebido_status = StructuralObject.SetValidValue(value, "codi_cheque_recebido_status");
                ReportPropertyChanged("codi_cheque_recebido_status");
            }
        }
        private Nullable<Boolean> _stat_forma_pagamento_padrao_venda;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> stat_forma_pagamento_padrao_venda {
            get {
                return _stat_forma_pagamento_padrao_venda;
            }
            set {
                ReportPropertyChanging("stat_forma_pagamento_padrao_venda");
                _stat_forma_pagamento_padrao_venda = StructuralObject.SetValidValue(value, "stat_forma_pagamento_padrao_venda");
                ReportPropertyChanged("stat_forma_pagamento_padrao_venda");
            }
        }
        private Nullable<Boolean> _stat_emissao_nfce_auto;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> stat_emissao_nfce_auto {
            get {
                return _stat_emissao_nfce_auto;
            }
            set {
                ReportPropertyChanging("stat_emissao_nfce_auto");
                _stat_emissao_nfce_auto = StructuralObject.SetValidValue(value, "stat_emissao_nfce_auto");
                ReportPropertyChanged("stat_emissao_nfce_auto");
            }
        }
        private Boolean _stat_exclusivo_atacado;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean stat_exclusivo_atacado {
            get {
                return _stat_exclusivo_atacado;
            }
            set {
                ReportPropertyChanging("stat_exclusivo_atacado");
                _stat_exclusivo_atacado = StructuralObject.SetValidValue(value, "stat_exclusivo_atacado");
                ReportPropertyChanged("stat_exclusivo_atacado");
            }
        }
        private Boolean _stat_exclusivo_varejo;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean stat_exclusivo_varejo {
            get {
                return _stat_exclusivo_varejo;
            }
            set {
                ReportPropertyChanging("stat_exclusivo_varejo");
                _stat_exclusivo_varejo = StructuralObject.SetValidValue(value, "stat_exclusivo_varejo");
                ReportPropertyChanged("stat_exclusivo_varejo");
            }
        }
        private Int16 _codi_banco_caixa_baixa_automatica;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int16 codi_banco_caixa_baixa_automatica {
            get {
                return _codi_banco_caixa_baixa_automatica;
            }
            set {
                ReportPropertyChanging("codi_banco_caixa_baixa_automatica");
                _codi_banco_caixa_baixa_automatica = StructuralObject.SetValidValue(value, "codi_banco_caixa_baixa_automatica");
                ReportPropertyChanged("codi_banco_caixa_baixa_automatica");
            }
        }
        private Boolean _stat_baixa_automatica;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean stat_baixa_automatica {
            get {
                return _stat_baixa_automatica;
            }
            set {
                ReportPropertyChanging("stat_baixa_automatica");
                _stat_baixa_automatica = StructuralObject.SetValidValue(value, "stat_baixa_automatica");
                ReportPropertyChanged("stat_baixa_automatica");
            }
        }
        private Boolean _stat_inativa;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean stat_inativa {
            get {
                return _stat_inativa;
            }
            set {
                ReportPropertyChanging("stat_inativa");
                _stat_inativa = StructuralObject.SetValidValue(value, "stat_inativa");
                ReportPropertyChanged("stat_inativa");
            }
        }
        private Decimal _perc_auto_acrescimo;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Decimal perc_auto_acrescimo {
            get {
                return _perc_auto_acrescimo;
            }
            set {
                ReportPropertyChanging("perc_auto_acrescimo");
                _perc_auto_acrescimo = StructuralObject.SetValidValue(value, "perc_auto_acrescimo");
                ReportPropertyChanged("perc_auto_acrescimo");
            }
        }
        private Decimal _perc_taxa_adm;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Decimal perc_taxa_adm {
            get {
                return _perc_taxa_adm;
            }
            set {
                ReportPropertyChanging("perc_taxa_adm");
                _perc_taxa_adm = StructuralObject.SetValidValue(value, "perc_taxa_adm");
                ReportPropertyChanged("perc_taxa_adm");
            }
        }
        private Nullable<Int16> _codi_conta_operacional_taxa_adm;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int16> codi_conta_operacional_taxa_adm {
            get {
                return _codi_conta_operacional_taxa_adm;
            }
            set {
                ReportPropertyChanging("codi_conta_operacional_taxa_adm");
                _codi_conta_operacional_taxa_adm = StructuralObject.SetValidValue(value, "codi_conta_operacional_taxa_adm");
                ReportPropertyChanged("codi_conta_operacional_taxa_adm");
            }
        }
        private Boolean _stat_atend_medico;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean stat_atend_medico {
            get {
                return _stat_atend_medico;
            }
            set {
                ReportPropertyChanging("stat_atend_medico");
                _stat_atend_medico = StructuralObject.SetValidValue(value, "stat_atend_medico");
                ReportPropertyChanged("stat_atend_medico");
            }
        }
        private Boolean _stat_modalidade_venda_fixa;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean stat_modalidade_venda_fixa {
            get {
                return _stat_modalidade_venda_fixa;
            }
            set {
                ReportPropertyChanging("stat_modalidade_venda_fixa");
                _stat_modalidade_venda_fixa = StructuralObject.SetValidValue(value, "stat_modalidade_venda_fixa");
                ReportPropertyChanged("stat_modalidade_venda_fixa");
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_forma_pagamentogeral_relacionamento", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("CashModelo.cash_forma_pagamentogeral_relacionamento", "geral_relacionamento").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("CashModelo.cash_forma_pagamentogeral_relacionamento", "geral_relacionamento").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("CashModelo.cash_forma_pagamentogeral_relacionamento", "geral_relacionamento");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("CashModelo.cash_forma_pagamentogeral_relacionamento", "geral_relacionamento", value);
                }
            }
        }
    }
}
