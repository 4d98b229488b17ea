using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor {
    /// <summary>
    /// O objeto EntityObject 'cash_boleto_cobranca' está mapeado para a 'cash_boleto_cobranca' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="cash_boleto_cobranca")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_boleto_cobranca : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'cash_boleto_cobranca'.
        /// </summary>
        public static cash_boleto_cobranca Createcash_boleto_cobranca(global::System.Int32 codi_boleto_cobranca, global::System.Int32 codi_conta_receber, global::System.Int32 codi_agrupamento_conta_receber, global::System.Decimal valo_boleto, global::System.Decimal valo_desconto, global::System.Decimal valo_abatimento, global::System.Decimal valo_juros, global::System.Decimal valo_multa, global::System.Decimal valo_recebido, global::System.Decimal valo_despesa_cobranca) {
            cash_boleto_cobranca cash_boleto_cobranca = new cash_boleto_cobranca();
            cash_boleto_cobranca.codi_boleto_cobranca = codi_boleto_cobranca;
            cash_boleto_cobranca.codi_conta_receber = codi_conta_receber;
            cash_boleto_cobranca.codi_agrupamento_conta_receber = codi_agrupamento_conta_receber;
            cash_boleto_cobranca.valo_boleto = valo_boleto;
            cash_boleto_cobranca.valo_desconto = valo_desconto;
            cash_boleto_cobranca.valo_abatimento = valo_abatimento;
            cash_boleto_cobranca.valo_juros = valo_juros;
            cash_boleto_cobranca.valo_multa = valo_multa;
            cash_boleto_cobranca.valo_recebido = valo_recebido;
            cash_boleto_cobranca.valo_despesa_cobranca = valo_despesa_cobranca;
            return cash_boleto_cobranca;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_boleto_cobranca {
            get {
                return _codi_boleto_cobranca;
            }
            set {
                if (_codi_boleto_cobranca != value) {
                    Oncodi_boleto_cobrancaChanging(value);
                    ReportPropertyChanging("codi_boleto_cobranca");
                    _codi_boleto_cobranca = StructuralObject.SetValidValue(value, "codi_boleto_cobranca");
                    ReportPropertyChanged("codi_boleto_cobranca");
                    Oncodi_boleto_cobrancaChanged();
                }
            }
        }
        private global::System.Int32 _codi_boleto_cobranca;
        partial void Oncodi_boleto_cobrancaChanging(global::System.Int32 value);
        partial void Oncodi_boleto_cobrancaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_banco_caixa {
            get {
                return _codi_banco_caixa;
            }
            set {
                Oncodi_banco_caixaChanging(value);
                ReportPropertyChanging("codi_banco_caixa");
                _codi_banco_caixa = StructuralObject.SetValidValue(value, "codi_banco_caixa");
                ReportPropertyChanged("codi_banco_caixa");
                Oncodi_banco_caixaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_banco_caixa;
        partial void Oncodi_banco_caixaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_banco_caixaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_boleto {
            get {
                return _nume_boleto;
            }
            set {
                Onnume_boletoChanging(value);
                ReportPropertyChanging("nume_boleto");
                _nume_boleto = StructuralObject.SetValidValue(value, true, "nume_boleto");
                ReportPropertyChanged("nume_boleto");
                Onnume_boletoChanged();
            }
        }
        private global::System.String _nume_boleto;
        partial void Onnume_boletoChanging(global::System.String value);
        partial void Onnume_boletoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nosso_numero {
            get {
                return _nosso_numero;
            }
            set {
                Onnosso_numeroChanging(value);
                ReportPropertyChanging("nosso_numero");
                _nosso_numero = StructuralObject.SetValidValue(value, true, "nosso_numero");
                ReportPropertyChanged("nosso_numero");
                Onnosso_numeroChanged();
            }
        }
        private global::System.String _nosso_numero;
        partial void Onnosso_numeroChanging(global::System.String value);
        partial void Onnosso_numeroChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_emissao {
            get {
                return _data_emissao;
            }
            set {
                Ondata_emissaoChanging(value);
                ReportPropertyChanging("data_emissao");
                _data_emissao = StructuralObject.SetValidValue(value, "data_emissao");
                ReportPropertyChanged("data_emissao");
                Ondata_emissaoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_emissao;
        partial void Ondata_emissaoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_emissaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_remessa {
            get {
                return _data_remessa;
            }
            set {
                Ondata_remessaChanging(value);
                ReportPropertyChanging("data_remessa");
                _data_remessa = StructuralObject.SetValidValue(value, "data_remessa");
                ReportPropertyChanged("data_remessa");
                Ondata_remessaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_remessa;
        partial void Ondata_remessaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_remessaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_arquivo_remessa {
            get {
                return _nome_arquivo_remessa;
            }
            set {
                Onnome_arquivo_remessaChanging(value);
                ReportPropertyChanging("nome_arquivo_remessa");
                _nome_arquivo_remessa = StructuralObject.SetValidValue(value, true, "nome_arquivo_remessa");
                ReportPropertyChanged("nome_arquivo_remessa");
                Onnome_arquivo_remessaChanged();
            }
        }
        private global::System.String _nome_arquivo_remessa;
        partial void Onnome_arquivo_remessaChanging(global::System.String value);
        partial void Onnome_arquivo_remessaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_conta_receber {
            get {
                return _codi_conta_receber;
            }
            set {
                Oncodi_conta_receberChanging(value);
                ReportPropertyChanging("codi_conta_receber");
                _codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                ReportPropertyChanged("codi_conta_receber");
                Oncodi_conta_receberChanged();
            }
        }
        private global::System.Int32 _codi_conta_receber;
        partial void Oncodi_conta_receberChanging(global::System.Int32 value);
        partial void Oncodi_conta_receberChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_agrupamento_conta_receber {
            get {
                return _codi_agrupamento_conta_receber;
            }
            set {
                Oncodi_agrupamento_conta_receberChanging(value);
                ReportPropertyChanging("codi_agrupamento_conta_receber");
                _codi_agrupamento_conta_receber = StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber");
                ReportPropertyChanged("codi_agrupamento_conta_receber");
                Oncodi_agrupamento_conta_receberChanged();
            }
        }
        private global::System.Int32 _codi_agrupamento_conta_receber;
        partial void Oncodi_agrupamento_conta_receberChanging(global::System.Int32 value);
        partial void Oncodi_agrupamento_conta_receberChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_relacionamento {
            get {
                return _codi_relacionamento;
            }
            set {
                Oncodi_relacionamentoChanging(value);
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
                Oncodi_relacionamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_boleto {
            get {
                return _valo_boleto;
            }
            set {
                Onvalo_boletoChanging(value);
                ReportPropertyChanging("valo_boleto");
                _valo_boleto = StructuralObject.SetValidValue(value, "valo_boleto");
                ReportPropertyChanged("valo_boleto");
                Onvalo_boletoChanged();
            }
        }
        private global::System.Decimal _valo_boleto;
        partial void Onvalo_boletoChanging(global::System.Decimal value);
        partial void Onvalo_boletoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String situ_boleto {
            get {
                return _situ_boleto;
            }
            set {
                Onsitu_boletoChanging(value);
                ReportPropertyChanging("situ_boleto");
                _situ_boleto = StructuralObject.SetValidValue(value, true, "situ_boleto");
                ReportPropertyChanged("situ_boleto");
                Onsitu_boletoChanged();
            }
        }
        private global::System.String _situ_boleto;
        partial void Onsitu_boletoChanging(global::System.String value);
        partial void Onsitu_boletoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String info_adicional {
            get {
                return _info_adicional;
            }
            set {
                Oninfo_adicionalChanging(value);
                ReportPropertyChanging("info_adicional");
                _info_adicional = StructuralObject.SetValidValue(value, true, "info_adicional");
                ReportPropertyChanged("info_adicional");
                Oninfo_adicionalChanged();
            }
        }
        private global::System.String _info_adicional;
        partial void Oninfo_adicionalChanging(global::System.String value);
        partial void Oninfo_adicionalChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String stat_retorno {
            get {
                return _stat_retorno;
            }
            set {
                Onstat_retornoChanging(value);
                ReportPropertyChanging("stat_retorno");
                _stat_retorno = StructuralObject.SetValidValue(value, true, "stat_retorno");
                ReportPropertyChanged("stat_retorno");
                Onstat_retornoChanged();
            }
        }
        private global::System.String _stat_retorno;
        partial void Onstat_retornoChanging(global::System.String value);
        partial void Onstat_retornoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_retorno {
            get {
                return _data_retorno;
            }
            set {
                Ondata_retornoChanging(value);
                ReportPropertyChanging("data_retorno");
                _data_retorno = StructuralObject.SetValidValue(value, "data_retorno");
                ReportPropertyChanged("data_retorno");
                Ondata_retornoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_retorno;
        partial void Ondata_retornoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_retornoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_arquivo_retorno {
            get {
                return _nome_arquivo_retorno;
            }
            set {
                Onnome_arquivo_retornoChanging(value);
                ReportPropertyChanging("nome_arquivo_retorno");
                _nome_arquivo_retorno = StructuralObject.SetValidValue(value, true, "nome_arquivo_retorno");
                ReportPropertyChanged("nome_arquivo_retorno");
                Onnome_arquivo_retornoChanged();
            }
        }
        private global::System.String _nome_arquivo_retorno;
        partial void Onnome_arquivo_retornoChanging(global::System.String value);
        partial void Onnome_arquivo_retornoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_desconto {
            get {
                return _valo_desconto;
            }
            set {
                Onvalo_descontoChanging(value);
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
                Onvalo_descontoChanged();
            }
        }
        private global::System.Decimal _valo_desconto;
        partial void Onvalo_descontoChanging(global::System.Decimal value);
        partial void Onvalo_descontoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_abatimento {
            get {
                return _valo_abatimento;
            }
            set {
                Onvalo_abatimentoChanging(value);
                ReportPropertyChanging("valo_abatimento");
                _valo_abatimento = StructuralObject.SetValidValue(value, "valo_abatimento");
                ReportPropertyChanged("valo_abatimento");
                Onvalo_abatimentoChanged();
            }
        }
        private global::System.Decimal _valo_abatimento;
        partial void Onvalo_abatimentoChanging(global::System.Decimal value);
        partial void Onvalo_abatimentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_juros {
            get {
                return _valo_juros;
            }
            set {
                Onvalo_jurosChanging(value);
                ReportPropertyChanging("valo_juros");
                _valo_juros = StructuralObject.SetValidValue(value, "valo_juros");
                ReportPropertyChanged("valo_juros");
                Onvalo_jurosChanged();
            }
        }
        private global::System.Decimal _valo_juros;
        partial void Onvalo_jurosChanging(global::System.Decimal value);
        partial void Onvalo_jurosChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_multa {
            get {
                return _valo_multa;
            }
            set {
                Onvalo_multaChanging(value);
                ReportPropertyChanging("valo_multa");
                _valo_multa = StructuralObject.SetValidValue(value, "valo_multa");
                ReportPropertyChanged("valo_multa");
                Onvalo_multaChanged();
            }
        }
        private global::System.Decimal _valo_multa;
        partial void Onvalo_multaChanging(global::System.Decimal value);
        partial void Onvalo_multaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_recebido {
            get {
                return _valo_recebido;
            }
            set {
                Onvalo_recebidoChanging(value);
                ReportPropertyChanging("valo_recebido");
                _valo_recebido = StructuralObject.SetValidValue(value, "valo_recebido");
                ReportPropertyChanged("valo_recebido");
                Onvalo_recebidoChanged();
            }
        }
        private global::System.Decimal _valo_recebido;
        partial void Onvalo_recebidoChanging(global::System.Decimal value);
        partial void Onvalo_recebidoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_despesa_cobranca {
            get {
                return _valo_despesa_cobranca;
            }
            set {
                Onvalo_despesa_cobrancaChanging(value);
                ReportPropertyChanging("valo_despesa_cobranca");
                _valo_despesa_cobranca = StructuralObject.SetValidValue(value, "valo_despesa_cobranca");
                ReportPropertyChanged("valo_despesa_cobranca");
                Onvalo_despesa_cobrancaChanged();
            }
        }
        private global::System.Decimal _valo_despesa_cobranca;
        partial void Onvalo_despesa_cobrancaChanging(global::System.Decimal value);
        partial void Onvalo_despesa_cobrancaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String stat_motivo {
            get {
                return _stat_motivo;
            }
            set {
                Onstat_motivoChanging(value);
                ReportPropertyChanging("stat_motivo");
                _stat_motivo = StructuralObject.SetValidValue(value, true, "stat_motivo");
                ReportPropertyChanged("stat_motivo");
                Onstat_motivoChanged();
            }
        }
        private global::System.String _stat_motivo;
        partial void Onstat_motivoChanging(global::System.String value);
        partial void Onstat_motivoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_retorno {
            get {
                return _obse_retorno;
            }
            set {
                Onobse_retornoChanging(value);
                ReportPropertyChanging("obse_retorno");
                _obse_retorno = StructuralObject.SetValidValue(value, true, "obse_retorno");
                ReportPropertyChanged("obse_retorno");
                Onobse_retornoChanged();
            }
        }
        private global::System.String _obse_retorno;
        partial void Onobse_retornoChanging(global::System.String value);
        partial void Onobse_retornoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> hora_area_do_cliente {
            get {
                return _hora_area_do_cliente;
            }
            set {
                Onhora_area_do_clienteChanging(value);
                ReportPropertyChanging("hora_area_do_cliente");
                _hora_area_do_cliente = StructuralObject.SetValidValue(value, "hora_area_do_cliente");
                ReportPropertyChanged("hora_area_do_cliente");
                Onhora_area_do_clienteChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _hora_area_do_cliente;
        partial void Onhora_area_do_clienteChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Onhora_area_do_clienteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> hora_enviado_whats {
            get {
                return _hora_enviado_whats;
            }
            set {
                Onhora_enviado_whatsChanging(value);
                ReportPropertyChanging("hora_enviado_whats");
                _hora_enviado_whats = StructuralObject.SetValidValue(value, "hora_enviado_whats");
                ReportPropertyChanged("hora_enviado_whats");
                Onhora_enviado_whatsChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _hora_enviado_whats;
        partial void Onhora_enviado_whatsChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Onhora_enviado_whatsChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> hora_enviado_api_meta {
            get {
                return _hora_enviado_api_meta;
            }
            set {
                Onhora_enviado_api_metaChanging(value);
                ReportPropertyChanging("hora_enviado_api_meta");
                _hora_enviado_api_meta = StructuralObject.SetValidValue(value, "hora_enviado_api_meta");
                ReportPropertyChanged("hora_enviado_api_meta");
                Onhora_enviado_api_metaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _hora_enviado_api_meta;
        partial void Onhora_enviado_api_metaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Onhora_enviado_api_metaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> hora_enviado_email {
            get {
                return _hora_enviado_email;
            }
            set {
                Onhora_enviado_emailChanging(value);
                ReportPropertyChanging("hora_enviado_email");
                _hora_enviado_email = StructuralObject.SetValidValue(value, "hora_enviado_email");
                ReportPropertyChanged("hora_enviado_email");
                Onhora_enviado_emailChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _hora_enviado_email;
        partial void Onhora_enviado_emailChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Onhora_enviado_emailChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> hora_enviado_nfse_whats {
            get {
                return _hora_enviado_nfse_whats;
            }
            set {
                Onhora_enviado_nfse_whatsChanging(value);
                ReportPropertyChanging("hora_enviado_nfse_whats");
                _hora_enviado_nfse_whats = StructuralObject.SetValidValue(value, "hora_enviado_nfse_whats");
                ReportPropertyChanged("hora_enviado_nfse_whats");
                Onhora_enviado_nfse_whatsChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _hora_enviado_nfse_whats;
        partial void Onhora_enviado_nfse_whatsChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Onhora_enviado_nfse_whatsChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> hora_enviado_nfse_api_meta {
            get {
                return _hora_enviado_nfse_api_meta;
            }
            set {
                Onhora_enviado_nfse_api_metaChanging(value);
                ReportPropertyChanging("hora_enviado_nfse_api_meta");
                _hora_enviado_nfse_api_meta = StructuralObject.SetValidValue(value, "hora_enviado_nfse_api_meta");
                ReportPropertyChanged("hora_enviado_nfse_api_meta");
                Onhora_enviado_nfse_api_metaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _hora_enviado_nfse_api_meta;
        partial void Onhora_enviado_nfse_api_metaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Onhora_enviado_nfse_api_metaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> hora_enviado_nfse_email {
            get {
                return _hora_enviado_nfse_email;
            }
            set {
                Onhora_enviado_nfse_emailChanging(value);
                ReportPropertyChanging("hora_enviado_nfse_email");
                _hora_enviado_nfse_email = StructuralObject.SetValidValue(value, "hora_enviado_nfse_email");
                ReportPropertyChanged("hora_enviado_nfse_email");
                Onhora_enviado_nfse_emailChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _hora_enviado_nfse_email;
        partial void Onhora_enviado_nfse_emailChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Onhora_enviado_nfse_emailChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> hora_enviado_nfse_area_do_cliente {
            get {
                return _hora_enviado_nfse_area_do_cliente;
            }
            set {
                Onhora_enviado_nfse_area_do_clienteChanging(value);
                ReportPropertyChanging("hora_enviado_nfse_area_do_cliente");
                _hora_enviado_nfse_area_do_cliente = StructuralObject.SetValidValue(value, "hora_enviado_nfse_area_do_cliente");
                ReportPropertyChanged("hora_enviado_nfse_area_do_cliente");
                Onhora_enviado_nfse_area_do_clienteChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _hora_enviado_nfse_area_do_cliente;
        partial void Onhora_enviado_nfse_area_do_clienteChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Onhora_enviado_nfse_area_do_clienteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> nume_nfse {
            get {
                return _nume_nfse;
            }
            set {
                Onnume_nfseChanging(value);
                ReportPropertyChanging("nume_nfse");
                _nume_nfse = StructuralObject.SetValidValue(value, "nume_nfse");
                ReportPropertyChanged("nume_nfse");
                Onnume_nfseChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _nume_nfse;
        partial void Onnume_nfseChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onnume_nfseChanged();
    
        #endregion
    }
}
