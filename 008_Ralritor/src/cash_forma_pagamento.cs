using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor {
    /// <summary>
    /// O objeto EntityObject 'cash_forma_pagamento' está mapeado para a 'cash_forma_pagamento' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="cash_forma_pagamento")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_forma_pagamento : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'cash_forma_pagamento'.
        /// </summary>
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
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_forma_pagamento {
            get {
                return _codi_forma_pagamento;
            }
            set {
                if (_codi_forma_pagamento != value) {
                    Oncodi_forma_pagamentoChanging(value);
                    ReportPropertyChanging("codi_forma_pagamento");
                    _codi_forma_pagamento = StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                    ReportPropertyChanged("codi_forma_pagamento");
                    Oncodi_forma_pagamentoChanged();
                }
            }
        }
        private global::System.Int16 _codi_forma_pagamento;
        partial void Oncodi_forma_pagamentoChanging(global::System.Int16 value);
        partial void Oncodi_forma_pagamentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_forma_pagamento {
            get {
                return _desc_forma_pagamento;
            }
            set {
                Ondesc_forma_pagamentoChanging(value);
                ReportPropertyChanging("desc_forma_pagamento");
                _desc_forma_pagamento = StructuralObject.SetValidValue(value, true, "desc_forma_pagamento");
                ReportPropertyChanged("desc_forma_pagamento");
                Ondesc_forma_pagamentoChanged();
            }
        }
        private global::System.String _desc_forma_pagamento;
        partial void Ondesc_forma_pagamentoChanging(global::System.String value);
        partial void Ondesc_forma_pagamentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_cliente_padrao {
            get {
                return _codi_cliente_padrao;
            }
            set {
                Oncodi_cliente_padraoChanging(value);
                ReportPropertyChanging("codi_cliente_padrao");
                _codi_cliente_padrao = StructuralObject.SetValidValue(value, "codi_cliente_padrao");
                ReportPropertyChanged("codi_cliente_padrao");
                Oncodi_cliente_padraoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_cliente_padrao;
        partial void Oncodi_cliente_padraoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_cliente_padraoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> exig_cliente_cadastrado {
            get {
                return _exig_cliente_cadastrado;
            }
            set {
                Onexig_cliente_cadastradoChanging(value);
                ReportPropertyChanging("exig_cliente_cadastrado");
                _exig_cliente_cadastrado = StructuralObject.SetValidValue(value, "exig_cliente_cadastrado");
                ReportPropertyChanged("exig_cliente_cadastrado");
                Onexig_cliente_cadastradoChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _exig_cliente_cadastrado;
        partial void Onexig_cliente_cadastradoChanging(global::System.Nullable<global::System.Boolean> value);
        partial void Onexig_cliente_cadastradoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> dias_prazo_emissao_cobranca {
            get {
                return _dias_prazo_emissao_cobranca;
            }
            set {
                Ondias_prazo_emissao_cobrancaChanging(value);
                ReportPropertyChanging("dias_prazo_emissao_cobranca");
                _dias_prazo_emissao_cobranca = StructuralObject.SetValidValue(value, "dias_prazo_emissao_cobranca");
                ReportPropertyChanged("dias_prazo_emissao_cobranca");
                Ondias_prazo_emissao_cobrancaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _dias_prazo_emissao_cobranca;
        partial void Ondias_prazo_emissao_cobrancaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Ondias_prazo_emissao_cobrancaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> exig_entrada {
            get {
                return _exig_entrada;
            }
            set {
                Onexig_entradaChanging(value);
                ReportPropertyChanging("exig_entrada");
                _exig_entrada = StructuralObject.SetValidValue(value, "exig_entrada");
                ReportPropertyChanged("exig_entrada");
                Onexig_entradaChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _exig_entrada;
        partial void Onexig_entradaChanging(global::System.Nullable<global::System.Boolean> value);
        partial void Onexig_entradaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> exig_cheques {
            get {
                return _exig_cheques;
            }
            set {
                Onexig_chequesChanging(value);
                ReportPropertyChanging("exig_cheques");
                _exig_cheques = StructuralObject.SetValidValue(value, "exig_cheques");
                ReportPropertyChanged("exig_cheques");
                Onexig_chequesChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _exig_cheques;
        partial void Onexig_chequesChanging(global::System.Nullable<global::System.Boolean> value);
        partial void Onexig_chequesChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> nume_parcelas {
            get {
                return _nume_parcelas;
            }
            set {
                Onnume_parcelasChanging(value);
                ReportPropertyChanging("nume_parcelas");
                _nume_parcelas = StructuralObject.SetValidValue(value, "nume_parcelas");
                ReportPropertyChanged("nume_parcelas");
                Onnume_parcelasChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _nume_parcelas;
        partial void Onnume_parcelasChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onnume_parcelasChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> dias_intervalo_prim_segunda {
            get {
                return _dias_intervalo_prim_segunda;
            }
            set {
                Ondias_intervalo_prim_segundaChanging(value);
                ReportPropertyChanging("dias_intervalo_prim_segunda");
                _dias_intervalo_prim_segunda = StructuralObject.SetValidValue(value, "dias_intervalo_prim_segunda");
                ReportPropertyChanged("dias_intervalo_prim_segunda");
                Ondias_intervalo_prim_segundaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _dias_intervalo_prim_segunda;
        partial void Ondias_intervalo_prim_segundaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Ondias_intervalo_prim_segundaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> dias_intervalo_seg_terceira {
            get {
                return _dias_intervalo_seg_terceira;
            }
            set {
                Ondias_intervalo_seg_terceiraChanging(value);
                ReportPropertyChanging("dias_intervalo_seg_terceira");
                _dias_intervalo_seg_terceira = StructuralObject.SetValidValue(value, "dias_intervalo_seg_terceira");
                ReportPropertyChanged("dias_intervalo_seg_terceira");
                Ondias_intervalo_seg_terceiraChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _dias_intervalo_seg_terceira;
        partial void Ondias_intervalo_seg_terceiraChanging(global::System.Nullable<global::System.Int16> value);
        partial void Ondias_intervalo_seg_terceiraChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> dias_intervalo_primeira {
            get {
                return _dias_intervalo_primeira;
            }
            set {
                Ondias_intervalo_primeiraChanging(value);
                ReportPropertyChanging("dias_intervalo_primeira");
                _dias_intervalo_primeira = StructuralObject.SetValidValue(value, "dias_intervalo_primeira");
                ReportPropertyChanged("dias_intervalo_primeira");
                Ondias_intervalo_primeiraChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _dias_intervalo_primeira;
        partial void Ondias_intervalo_primeiraChanging(global::System.Nullable<global::System.Int16> value);
        partial void Ondias_intervalo_primeiraChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_modalidade_venda {
            get {
                return _codi_modalidade_venda;
            }
            set {
                Oncodi_modalidade_vendaChanging(value);
                ReportPropertyChanging("codi_modalidade_venda");
                _codi_modalidade_venda = StructuralObject.SetValidValue(value, "codi_modalidade_venda");
                ReportPropertyChanged("codi_modalidade_venda");
                Oncodi_modalidade_vendaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_modalidade_venda;
        partial void Oncodi_modalidade_vendaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_modalidade_vendaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> nume_preco_base {
            get {
                return _nume_preco_base;
            }
            set {
                Onnume_preco_baseChanging(value);
                ReportPropertyChanging("nume_preco_base");
                _nume_preco_base = StructuralObject.SetValidValue(value, "nume_preco_base");
                ReportPropertyChanged("nume_preco_base");
                Onnume_preco_baseChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _nume_preco_base;
        partial void Onnume_preco_baseChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onnume_preco_baseChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_carteira_cobranca {
            get {
                return _codi_carteira_cobranca;
            }
            set {
                Oncodi_carteira_cobrancaChanging(value);
                ReportPropertyChanging("codi_carteira_cobranca");
                _codi_carteira_cobranca = StructuralObject.SetValidValue(value, "codi_carteira_cobranca");
                ReportPropertyChanged("codi_carteira_cobranca");
                Oncodi_carteira_cobrancaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_carteira_cobranca;
        partial void Oncodi_carteira_cobrancaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_carteira_cobrancaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_cheque_recebido_status {
            get {
                return _codi_cheque_recebido_status;
            }
            set {
                Oncodi_cheque_recebido_statusChanging(value);
                ReportPropertyChanging("codi_cheque_recebido_status");
                _codi_cheque_recebido_status = StructuralObject.SetValidValue(value, "codi_cheque_recebido_status");
                ReportPropertyChanged("codi_cheque_recebido_status");
                Oncodi_cheque_recebido_statusChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_cheque_recebido_status;
        partial void Oncodi_cheque_recebido_statusChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_cheque_recebido_statusChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> stat_forma_pagamento_padrao_venda {
            get {
                return _stat_forma_pagamento_padrao_venda;
            }
            set {
                Onstat_forma_pagamento_padrao_vendaChanging(value);
                ReportPropertyChanging("stat_forma_pagamento_padrao_venda");
                _stat_forma_pagamento_padrao_venda = StructuralObject.SetValidValue(value, "stat_forma_pagamento_padrao_venda");
                ReportPropertyChanged("stat_forma_pagamento_padrao_venda");
                Onstat_forma_pagamento_padrao_vendaChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _stat_forma_pagamento_padrao_venda;
        partial void Onstat_forma_pagamento_padrao_vendaChanging(global::System.Nullable<global::System.Boolean> value);
        partial void Onstat_forma_pagamento_padrao_vendaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> stat_emissao_nfce_auto {
            get {
                return _stat_emissao_nfce_auto;
            }
            set {
                Onstat_emissao_nfce_autoChanging(value);
                ReportPropertyChanging("stat_emissao_nfce_auto");
                _stat_emissao_nfce_auto = StructuralObject.SetValidValue(value, "stat_emissao_nfce_auto");
                ReportPropertyChanged("stat_emissao_nfce_auto");
                Onstat_emissao_nfce_autoChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _stat_emissao_nfce_auto;
        partial void Onstat_emissao_nfce_autoChanging(global::System.Nullable<global::System.Boolean> value);
        partial void Onstat_emissao_nfce_autoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_exclusivo_atacado {
            get {
                return _stat_exclusivo_atacado;
            }
            set {
                Onstat_exclusivo_atacadoChanging(value);
                ReportPropertyChanging("stat_exclusivo_atacado");
                _stat_exclusivo_atacado = StructuralObject.SetValidValue(value, "stat_exclusivo_atacado");
                ReportPropertyChanged("stat_exclusivo_atacado");
                Onstat_exclusivo_atacadoChanged();
            }
        }
        private global::System.Boolean _stat_exclusivo_atacado;
        partial void Onstat_exclusivo_atacadoChanging(global::System.Boolean value);
        partial void Onstat_exclusivo_atacadoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_exclusivo_varejo {
            get {
                return _stat_exclusivo_varejo;
            }
            set {
                Onstat_exclusivo_varejoChanging(value);
                ReportPropertyChanging("stat_exclusivo_varejo");
                _stat_exclusivo_varejo = StructuralObject.SetValidValue(value, "stat_exclusivo_varejo");
                ReportPropertyChanged("stat_exclusivo_varejo");
                Onstat_exclusivo_varejoChanged();
            }
        }
        private global::System.Boolean _stat_exclusivo_varejo;
        partial void Onstat_exclusivo_varejoChanging(global::System.Boolean value);
        partial void Onstat_exclusivo_varejoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_banco_caixa_baixa_automatica {
            get {
                return _codi_banco_caixa_baixa_automatica;
            }
            set {
                Oncodi_banco_caixa_baixa_automaticaChanging(value);
                ReportPropertyChanging("codi_banco_caixa_baixa_automatica");
                _codi_banco_caixa_baixa_automatica = StructuralObject.SetValidValue(value, "codi_banco_caixa_baixa_automatica");
                ReportPropertyChanged("codi_banco_caixa_baixa_automatica");
                Oncodi_banco_caixa_baixa_automaticaChanged();
            }
        }
        private global::System.Int16 _codi_banco_caixa_baixa_automatica;
        partial void Oncodi_banco_caixa_baixa_automaticaChanging(global::System.Int16 value);
        partial void Oncodi_banco_caixa_baixa_automaticaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_baixa_automatica {
            get {
                return _stat_baixa_automatica;
            }
            set {
                Onstat_baixa_automaticaChanging(value);
                ReportPropertyChanging("stat_baixa_automatica");
                _stat_baixa_automatica = StructuralObject.SetValidValue(value, "stat_baixa_automatica");
                ReportPropertyChanged("stat_baixa_automatica");
                Onstat_baixa_automaticaChanged();
            }
        }
        private global::System.Boolean _stat_baixa_automatica;
        partial void Onstat_baixa_automaticaChanging(global::System.Boolean value);
        partial void Onstat_baixa_automaticaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_inativa {
            get {
                return _stat_inativa;
            }
            set {
                Onstat_inativaChanging(value);
                ReportPropertyChanging("stat_inativa");
                _stat_inativa = StructuralObject.SetValidValue(value, "stat_inativa");
                ReportPropertyChanged("stat_inativa");
                Onstat_inativaChanged();
            }
        }
        private global::System.Boolean _stat_inativa;
        partial void Onstat_inativaChanging(global::System.Boolean value);
        partial void Onstat_inativaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_auto_acrescimo {
            get {
                return _perc_auto_acrescimo;
            }
            set {
                Onperc_auto_acrescimoChanging(value);
                ReportPropertyChanging("perc_auto_acrescimo");
                _perc_auto_acrescimo = StructuralObject.SetValidValue(value, "perc_auto_acrescimo");
                ReportPropertyChanged("perc_auto_acrescimo");
                Onperc_auto_acrescimoChanged();
            }
        }
        private global::System.Decimal _perc_auto_acrescimo;
        partial void Onperc_auto_acrescimoChanging(global::System.Decimal value);
        partial void Onperc_auto_acrescimoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_taxa_adm {
            get {
                return _perc_taxa_adm;
            }
            set {
                Onperc_taxa_admChanging(value);
                ReportPropertyChanging("perc_taxa_adm");
                _perc_taxa_adm = StructuralObject.SetValidValue(value, "perc_taxa_adm");
                ReportPropertyChanged("perc_taxa_adm");
                Onperc_taxa_admChanged();
            }
        }
        private global::System.Decimal _perc_taxa_adm;
        partial void Onperc_taxa_admChanging(global::System.Decimal value);
        partial void Onperc_taxa_admChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional_taxa_adm {
            get {
                return _codi_conta_operacional_taxa_adm;
            }
            set {
                Oncodi_conta_operacional_taxa_admChanging(value);
                ReportPropertyChanging("codi_conta_operacional_taxa_adm");
                _codi_conta_operacional_taxa_adm = StructuralObject.SetValidValue(value, "codi_conta_operacional_taxa_adm");
                ReportPropertyChanged("codi_conta_operacional_taxa_adm");
                Oncodi_conta_operacional_taxa_admChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_operacional_taxa_adm;
        partial void Oncodi_conta_operacional_taxa_admChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_conta_operacional_taxa_admChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_atend_medico {
            get {
                return _stat_atend_medico;
            }
            set {
                Onstat_atend_medicoChanging(value);
                ReportPropertyChanging("stat_atend_medico");
                _stat_atend_medico = StructuralObject.SetValidValue(value, "stat_atend_medico");
                ReportPropertyChanged("stat_atend_medico");
                Onstat_atend_medicoChanged();
            }
        }
        private global::System.Boolean _stat_atend_medico;
        partial void Onstat_atend_medicoChanging(global::System.Boolean value);
        partial void Onstat_atend_medicoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_modalidade_venda_fixa {
            get {
                return _stat_modalidade_venda_fixa;
            }
            set {
                Onstat_modalidade_venda_fixaChanging(value);
                ReportPropertyChanging("stat_modalidade_venda_fixa");
                _stat_modalidade_venda_fixa = StructuralObject.SetValidValue(value, "stat_modalidade_venda_fixa");
                ReportPropertyChanged("stat_modalidade_venda_fixa");
                Onstat_modalidade_venda_fixaChanged();
            }
        }
        private global::System.Boolean _stat_modalidade_venda_fixa;
        partial void Onstat_modalidade_venda_fixaChanging(global::System.Boolean value);
        partial void Onstat_modalidade_venda_fixaChanged();
    
        #endregion
    }
}
