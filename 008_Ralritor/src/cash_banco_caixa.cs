using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor {
    /// <summary>
    /// O objeto EntityObject 'cash_banco_caixa' está mapeado para a 'cash_banco_caixa' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="cash_banco_caixa")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_banco_caixa : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'cash_banco_caixa'.
        /// </summary>
        public static cash_banco_caixa Createcash_banco_caixa(global::System.Int16 codi_banco_caixa, global::System.Boolean stat_caixa_diario, global::System.Int32 codi_conta_radar, global::System.Int16 codi_empresa_radar, global::System.Boolean stat_caixa_manual, global::System.Boolean stat_caixa_diario_multi_data, global::System.Boolean exig_rateio_entrada_caixa_manual, global::System.SByte tipo_chave_pix) {
            cash_banco_caixa cash_banco_caixa = new cash_banco_caixa();
            cash_banco_caixa.codi_banco_caixa = codi_banco_caixa;
            cash_banco_caixa.stat_caixa_diario = stat_caixa_diario;
            cash_banco_caixa.codi_conta_radar = codi_conta_radar;
            cash_banco_caixa.codi_empresa_radar = codi_empresa_radar;
            cash_banco_caixa.stat_caixa_manual = stat_caixa_manual;
            cash_banco_caixa.stat_caixa_diario_multi_data = stat_caixa_diario_multi_data;
            cash_banco_caixa.exig_rateio_entrada_caixa_manual = exig_rateio_entrada_caixa_manual;
            cash_banco_caixa.tipo_chave_pix = tipo_chave_pix;
            return cash_banco_caixa;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_banco_caixa {
            get {
                return _codi_banco_caixa;
            }
            set {
                if (_codi_banco_caixa != value) {
                    Oncodi_banco_caixaChanging(value);
                    ReportPropertyChanging("codi_banco_caixa");
                    _codi_banco_caixa = StructuralObject.SetValidValue(value, "codi_banco_caixa");
                    ReportPropertyChanged("codi_banco_caixa");
                    Oncodi_banco_caixaChanged();
                }
            }
        }
        private global::System.Int16 _codi_banco_caixa;
        partial void Oncodi_banco_caixaChanging(global::System.Int16 value);
        partial void Oncodi_banco_caixaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa {
            get {
                return _codi_empresa;
            }
            set {
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_codigo_reduzido {
            get {
                return _nume_codigo_reduzido;
            }
            set {
                Onnume_codigo_reduzidoChanging(value);
                ReportPropertyChanging("nume_codigo_reduzido");
                _nume_codigo_reduzido = StructuralObject.SetValidValue(value, true, "nume_codigo_reduzido");
                ReportPropertyChanged("nume_codigo_reduzido");
                Onnume_codigo_reduzidoChanged();
            }
        }
        private global::System.String _nume_codigo_reduzido;
        partial void Onnume_codigo_reduzidoChanging(global::System.String value);
        partial void Onnume_codigo_reduzidoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_banco_caixa {
            get {
                return _nome_banco_caixa;
            }
            set {
                Onnome_banco_caixaChanging(value);
                ReportPropertyChanging("nome_banco_caixa");
                _nome_banco_caixa = StructuralObject.SetValidValue(value, true, "nome_banco_caixa");
                ReportPropertyChanged("nome_banco_caixa");
                Onnome_banco_caixaChanged();
            }
        }
        private global::System.String _nome_banco_caixa;
        partial void Onnome_banco_caixaChanging(global::System.String value);
        partial void Onnome_banco_caixaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_banco_caixa {
            get {
                return _tipo_banco_caixa;
            }
            set {
                Ontipo_banco_caixaChanging(value);
                ReportPropertyChanging("tipo_banco_caixa");
                _tipo_banco_caixa = StructuralObject.SetValidValue(value, true, "tipo_banco_caixa");
                ReportPropertyChanged("tipo_banco_caixa");
                Ontipo_banco_caixaChanged();
            }
        }
        private global::System.String _tipo_banco_caixa;
        partial void Ontipo_banco_caixaChanging(global::System.String value);
        partial void Ontipo_banco_caixaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> nume_banco {
            get {
                return _nume_banco;
            }
            set {
                Onnume_bancoChanging(value);
                ReportPropertyChanging("nume_banco");
                _nume_banco = StructuralObject.SetValidValue(value, "nume_banco");
                ReportPropertyChanged("nume_banco");
                Onnume_bancoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _nume_banco;
        partial void Onnume_bancoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onnume_bancoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_banco_agencia {
            get {
                return _nume_banco_agencia;
            }
            set {
                Onnume_banco_agenciaChanging(value);
                ReportPropertyChanging("nume_banco_agencia");
                _nume_banco_agencia = StructuralObject.SetValidValue(value, true, "nume_banco_agencia");
                ReportPropertyChanged("nume_banco_agencia");
                Onnume_banco_agenciaChanged();
            }
        }
        private global::System.String _nume_banco_agencia;
        partial void Onnume_banco_agenciaChanging(global::System.String value);
        partial void Onnume_banco_agenciaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_banco_operacao {
            get {
                return _nume_banco_operacao;
            }
            set {
                Onnume_banco_operacaoChanging(value);
                ReportPropertyChanging("nume_banco_operacao");
                _nume_banco_operacao = StructuralObject.SetValidValue(value, true, "nume_banco_operacao");
                ReportPropertyChanged("nume_banco_operacao");
                Onnume_banco_operacaoChanged();
            }
        }
        private global::System.String _nume_banco_operacao;
        partial void Onnume_banco_operacaoChanging(global::System.String value);
        partial void Onnume_banco_operacaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_banco_conta_corrente {
            get {
                return _nume_banco_conta_corrente;
            }
            set {
                Onnume_banco_conta_correnteChanging(value);
                ReportPropertyChanging("nume_banco_conta_corrente");
                _nume_banco_conta_corrente = StructuralObject.SetValidValue(value, true, "nume_banco_conta_corrente");
                ReportPropertyChanged("nume_banco_conta_corrente");
                Onnume_banco_conta_correnteChanged();
            }
        }
        private global::System.String _nume_banco_conta_corrente;
        partial void Onnume_banco_conta_correnteChanging(global::System.String value);
        partial void Onnume_banco_conta_correnteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> nume_cheque_inicial {
            get {
                return _nume_cheque_inicial;
            }
            set {
                Onnume_cheque_inicialChanging(value);
                ReportPropertyChanging("nume_cheque_inicial");
                _nume_cheque_inicial = StructuralObject.SetValidValue(value, "nume_cheque_inicial");
                ReportPropertyChanged("nume_cheque_inicial");
                Onnume_cheque_inicialChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _nume_cheque_inicial;
        partial void Onnume_cheque_inicialChanging(global::System.Nullable<global::System.Int32> value);
        partial void Onnume_cheque_inicialChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> qtde_cheque_talao {
            get {
                return _qtde_cheque_talao;
            }
            set {
                Onqtde_cheque_talaoChanging(value);
                ReportPropertyChanging("qtde_cheque_talao");
                _qtde_cheque_talao = StructuralObject.SetValidValue(value, "qtde_cheque_talao");
                ReportPropertyChanged("qtde_cheque_talao");
                Onqtde_cheque_talaoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _qtde_cheque_talao;
        partial void Onqtde_cheque_talaoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onqtde_cheque_talaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> nume_cheque_proximo {
            get {
                return _nume_cheque_proximo;
            }
            set {
                Onnume_cheque_proximoChanging(value);
                ReportPropertyChanging("nume_cheque_proximo");
                _nume_cheque_proximo = StructuralObject.SetValidValue(value, "nume_cheque_proximo");
                ReportPropertyChanged("nume_cheque_proximo");
                Onnume_cheque_proximoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _nume_cheque_proximo;
        partial void Onnume_cheque_proximoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Onnume_cheque_proximoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_layout_cheque {
            get {
                return _codi_layout_cheque;
            }
            set {
                Oncodi_layout_chequeChanging(value);
                ReportPropertyChanging("codi_layout_cheque");
                _codi_layout_cheque = StructuralObject.SetValidValue(value, "codi_layout_cheque");
                ReportPropertyChanged("codi_layout_cheque");
                Oncodi_layout_chequeChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_layout_cheque;
        partial void Oncodi_layout_chequeChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_layout_chequeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> impr_apuracao_resultado {
            get {
                return _impr_apuracao_resultado;
            }
            set {
                Onimpr_apuracao_resultadoChanging(value);
                ReportPropertyChanging("impr_apuracao_resultado");
                _impr_apuracao_resultado = StructuralObject.SetValidValue(value, "impr_apuracao_resultado");
                ReportPropertyChanged("impr_apuracao_resultado");
                Onimpr_apuracao_resultadoChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _impr_apuracao_resultado;
        partial void Onimpr_apuracao_resultadoChanging(global::System.Nullable<global::System.Boolean> value);
        partial void Onimpr_apuracao_resultadoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> impr_fluxo_caixa {
            get {
                return _impr_fluxo_caixa;
            }
            set {
                Onimpr_fluxo_caixaChanging(value);
                ReportPropertyChanging("impr_fluxo_caixa");
                _impr_fluxo_caixa = StructuralObject.SetValidValue(value, "impr_fluxo_caixa");
                ReportPropertyChanged("impr_fluxo_caixa");
                Onimpr_fluxo_caixaChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _impr_fluxo_caixa;
        partial void Onimpr_fluxo_caixaChanging(global::System.Nullable<global::System.Boolean> value);
        partial void Onimpr_fluxo_caixaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String seri_cheque {
            get {
                return _seri_cheque;
            }
            set {
                Onseri_chequeChanging(value);
                ReportPropertyChanging("seri_cheque");
                _seri_cheque = StructuralObject.SetValidValue(value, true, "seri_cheque");
                ReportPropertyChanged("seri_cheque");
                Onseri_chequeChanged();
            }
        }
        private global::System.String _seri_cheque;
        partial void Onseri_chequeChanging(global::System.String value);
        partial void Onseri_chequeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> nume_talao_atual {
            get {
                return _nume_talao_atual;
            }
            set {
                Onnume_talao_atualChanging(value);
                ReportPropertyChanging("nume_talao_atual");
                _nume_talao_atual = StructuralObject.SetValidValue(value, "nume_talao_atual");
                ReportPropertyChanged("nume_talao_atual");
                Onnume_talao_atualChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _nume_talao_atual;
        partial void Onnume_talao_atualChanging(global::System.Nullable<global::System.Int32> value);
        partial void Onnume_talao_atualChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_carteira {
            get {
                return _nume_carteira;
            }
            set {
                Onnume_carteiraChanging(value);
                ReportPropertyChanging("nume_carteira");
                _nume_carteira = StructuralObject.SetValidValue(value, true, "nume_carteira");
                ReportPropertyChanged("nume_carteira");
                Onnume_carteiraChanged();
            }
        }
        private global::System.String _nume_carteira;
        partial void Onnume_carteiraChanging(global::System.String value);
        partial void Onnume_carteiraChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_proximo_boleto {
            get {
                return _nume_proximo_boleto;
            }
            set {
                Onnume_proximo_boletoChanging(value);
                ReportPropertyChanging("nume_proximo_boleto");
                _nume_proximo_boleto = StructuralObject.SetValidValue(value, true, "nume_proximo_boleto");
                ReportPropertyChanged("nume_proximo_boleto");
                Onnume_proximo_boletoChanged();
            }
        }
        private global::System.String _nume_proximo_boleto;
        partial void Onnume_proximo_boletoChanging(global::System.String value);
        partial void Onnume_proximo_boletoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String text_instrucao_boleto {
            get {
                return _text_instrucao_boleto;
            }
            set {
                Ontext_instrucao_boletoChanging(value);
                ReportPropertyChanging("text_instrucao_boleto");
                _text_instrucao_boleto = StructuralObject.SetValidValue(value, true, "text_instrucao_boleto");
                ReportPropertyChanged("text_instrucao_boleto");
                Ontext_instrucao_boletoChanged();
            }
        }
        private global::System.String _text_instrucao_boleto;
        partial void Ontext_instrucao_boletoChanging(global::System.String value);
        partial void Ontext_instrucao_boletoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_especie_documento_boleto {
            get {
                return _tipo_especie_documento_boleto;
            }
            set {
                Ontipo_especie_documento_boletoChanging(value);
                ReportPropertyChanging("tipo_especie_documento_boleto");
                _tipo_especie_documento_boleto = StructuralObject.SetValidValue(value, true, "tipo_especie_documento_boleto");
                ReportPropertyChanged("tipo_especie_documento_boleto");
                Ontipo_especie_documento_boletoChanged();
            }
        }
        private global::System.String _tipo_especie_documento_boleto;
        partial void Ontipo_especie_documento_boletoChanging(global::System.String value);
        partial void Ontipo_especie_documento_boletoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_titular {
            get {
                return _nome_titular;
            }
            set {
                Onnome_titularChanging(value);
                ReportPropertyChanging("nome_titular");
                _nome_titular = StructuralObject.SetValidValue(value, true, "nome_titular");
                ReportPropertyChanged("nome_titular");
                Onnome_titularChanged();
            }
        }
        private global::System.String _nome_titular;
        partial void Onnome_titularChanging(global::System.String value);
        partial void Onnome_titularChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String cnpj_cpf_titular {
            get {
                return _cnpj_cpf_titular;
            }
            set {
                Oncnpj_cpf_titularChanging(value);
                ReportPropertyChanging("cnpj_cpf_titular");
                _cnpj_cpf_titular = StructuralObject.SetValidValue(value, true, "cnpj_cpf_titular");
                ReportPropertyChanged("cnpj_cpf_titular");
                Oncnpj_cpf_titularChanged();
            }
        }
        private global::System.String _cnpj_cpf_titular;
        partial void Oncnpj_cpf_titularChanging(global::System.String value);
        partial void Oncnpj_cpf_titularChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_limite_conta {
            get {
                return _valo_limite_conta;
            }
            set {
                Onvalo_limite_contaChanging(value);
                ReportPropertyChanging("valo_limite_conta");
                _valo_limite_conta = StructuralObject.SetValidValue(value, "valo_limite_conta");
                ReportPropertyChanged("valo_limite_conta");
                Onvalo_limite_contaChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_limite_conta;
        partial void Onvalo_limite_contaChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_limite_contaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_caixa_diario {
            get {
                return _stat_caixa_diario;
            }
            set {
                Onstat_caixa_diarioChanging(value);
                ReportPropertyChanging("stat_caixa_diario");
                _stat_caixa_diario = StructuralObject.SetValidValue(value, "stat_caixa_diario");
                ReportPropertyChanged("stat_caixa_diario");
                Onstat_caixa_diarioChanged();
            }
        }
        private global::System.Boolean _stat_caixa_diario;
        partial void Onstat_caixa_diarioChanging(global::System.Boolean value);
        partial void Onstat_caixa_diarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_conta_radar {
            get {
                return _codi_conta_radar;
            }
            set {
                Oncodi_conta_radarChanging(value);
                ReportPropertyChanging("codi_conta_radar");
                _codi_conta_radar = StructuralObject.SetValidValue(value, "codi_conta_radar");
                ReportPropertyChanged("codi_conta_radar");
                Oncodi_conta_radarChanged();
            }
        }
        private global::System.Int32 _codi_conta_radar;
        partial void Oncodi_conta_radarChanging(global::System.Int32 value);
        partial void Oncodi_conta_radarChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_empresa_radar {
            get {
                return _codi_empresa_radar;
            }
            set {
                Oncodi_empresa_radarChanging(value);
                ReportPropertyChanging("codi_empresa_radar");
                _codi_empresa_radar = StructuralObject.SetValidValue(value, "codi_empresa_radar");
                ReportPropertyChanged("codi_empresa_radar");
                Oncodi_empresa_radarChanged();
            }
        }
        private global::System.Int16 _codi_empresa_radar;
        partial void Oncodi_empresa_radarChanging(global::System.Int16 value);
        partial void Oncodi_empresa_radarChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> exig_mapa_de_bomba {
            get {
                return _exig_mapa_de_bomba;
            }
            set {
                Onexig_mapa_de_bombaChanging(value);
                ReportPropertyChanging("exig_mapa_de_bomba");
                _exig_mapa_de_bomba = StructuralObject.SetValidValue(value, "exig_mapa_de_bomba");
                ReportPropertyChanged("exig_mapa_de_bomba");
                Onexig_mapa_de_bombaChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _exig_mapa_de_bomba;
        partial void Onexig_mapa_de_bombaChanging(global::System.Nullable<global::System.Boolean> value);
        partial void Onexig_mapa_de_bombaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> exig_debito_funcionario {
            get {
                return _exig_debito_funcionario;
            }
            set {
                Onexig_debito_funcionarioChanging(value);
                ReportPropertyChanging("exig_debito_funcionario");
                _exig_debito_funcionario = StructuralObject.SetValidValue(value, "exig_debito_funcionario");
                ReportPropertyChanged("exig_debito_funcionario");
                Onexig_debito_funcionarioChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _exig_debito_funcionario;
        partial void Onexig_debito_funcionarioChanging(global::System.Nullable<global::System.Boolean> value);
        partial void Onexig_debito_funcionarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_variacao_carteira {
            get {
                return _nume_variacao_carteira;
            }
            set {
                Onnume_variacao_carteiraChanging(value);
                ReportPropertyChanging("nume_variacao_carteira");
                _nume_variacao_carteira = StructuralObject.SetValidValue(value, true, "nume_variacao_carteira");
                ReportPropertyChanged("nume_variacao_carteira");
                Onnume_variacao_carteiraChanged();
            }
        }
        private global::System.String _nume_variacao_carteira;
        partial void Onnume_variacao_carteiraChanging(global::System.String value);
        partial void Onnume_variacao_carteiraChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_convenio_cobranca {
            get {
                return _nume_convenio_cobranca;
            }
            set {
                Onnume_convenio_cobrancaChanging(value);
                ReportPropertyChanging("nume_convenio_cobranca");
                _nume_convenio_cobranca = StructuralObject.SetValidValue(value, true, "nume_convenio_cobranca");
                ReportPropertyChanged("nume_convenio_cobranca");
                Onnume_convenio_cobrancaChanged();
            }
        }
        private global::System.String _nume_convenio_cobranca;
        partial void Onnume_convenio_cobrancaChanging(global::System.String value);
        partial void Onnume_convenio_cobrancaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_razao_social_cedente {
            get {
                return _nome_razao_social_cedente;
            }
            set {
                Onnome_razao_social_cedenteChanging(value);
                ReportPropertyChanging("nome_razao_social_cedente");
                _nome_razao_social_cedente = StructuralObject.SetValidValue(value, true, "nome_razao_social_cedente");
                ReportPropertyChanged("nome_razao_social_cedente");
                Onnome_razao_social_cedenteChanged();
            }
        }
        private global::System.String _nome_razao_social_cedente;
        partial void Onnome_razao_social_cedenteChanging(global::System.String value);
        partial void Onnome_razao_social_cedenteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_cnpj_cedente {
            get {
                return _nume_cnpj_cedente;
            }
            set {
                Onnume_cnpj_cedenteChanging(value);
                ReportPropertyChanging("nume_cnpj_cedente");
                _nume_cnpj_cedente = StructuralObject.SetValidValue(value, true, "nume_cnpj_cedente");
                ReportPropertyChanged("nume_cnpj_cedente");
                Onnume_cnpj_cedenteChanged();
            }
        }
        private global::System.String _nume_cnpj_cedente;
        partial void Onnume_cnpj_cedenteChanging(global::System.String value);
        partial void Onnume_cnpj_cedenteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_logradouro_cedente {
            get {
                return _ende_logradouro_cedente;
            }
            set {
                Onende_logradouro_cedenteChanging(value);
                ReportPropertyChanging("ende_logradouro_cedente");
                _ende_logradouro_cedente = StructuralObject.SetValidValue(value, true, "ende_logradouro_cedente");
                ReportPropertyChanged("ende_logradouro_cedente");
                Onende_logradouro_cedenteChanged();
            }
        }
        private global::System.String _ende_logradouro_cedente;
        partial void Onende_logradouro_cedenteChanging(global::System.String value);
        partial void Onende_logradouro_cedenteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_numero_cedente {
            get {
                return _ende_numero_cedente;
            }
            set {
                Onende_numero_cedenteChanging(value);
                ReportPropertyChanging("ende_numero_cedente");
                _ende_numero_cedente = StructuralObject.SetValidValue(value, true, "ende_numero_cedente");
                ReportPropertyChanged("ende_numero_cedente");
                Onende_numero_cedenteChanged();
            }
        }
        private global::System.String _ende_numero_cedente;
        partial void Onende_numero_cedenteChanging(global::System.String value);
        partial void Onende_numero_cedenteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_complemento_cedente {
            get {
                return _ende_complemento_cedente;
            }
            set {
                Onende_complemento_cedenteChanging(value);
                ReportPropertyChanging("ende_complemento_cedente");
                _ende_complemento_cedente = StructuralObject.SetValidValue(value, true, "ende_complemento_cedente");
                ReportPropertyChanged("ende_complemento_cedente");
                Onende_complemento_cedenteChanged();
            }
        }
        private global::System.String _ende_complemento_cedente;
        partial void Onende_complemento_cedenteChanging(global::System.String value);
        partial void Onende_complemento_cedenteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_bairro_cedente {
            get {
                return _ende_bairro_cedente;
            }
            set {
                Onende_bairro_cedenteChanging(value);
                ReportPropertyChanging("ende_bairro_cedente");
                _ende_bairro_cedente = StructuralObject.SetValidValue(value, true, "ende_bairro_cedente");
                ReportPropertyChanged("ende_bairro_cedente");
                Onende_bairro_cedenteChanged();
            }
        }
        private global::System.String _ende_bairro_cedente;
        partial void Onende_bairro_cedenteChanging(global::System.String value);
        partial void Onende_bairro_cedenteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_municipio_cedente {
            get {
                return _codi_municipio_cedente;
            }
            set {
                Oncodi_municipio_cedenteChanging(value);
                ReportPropertyChanging("codi_municipio_cedente");
                _codi_municipio_cedente = StructuralObject.SetValidValue(value, "codi_municipio_cedente");
                ReportPropertyChanged("codi_municipio_cedente");
                Oncodi_municipio_cedenteChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_municipio_cedente;
        partial void Oncodi_municipio_cedenteChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_municipio_cedenteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_cep_cedente {
            get {
                return _ende_cep_cedente;
            }
            set {
                Onende_cep_cedenteChanging(value);
                ReportPropertyChanging("ende_cep_cedente");
                _ende_cep_cedente = StructuralObject.SetValidValue(value, true, "ende_cep_cedente");
                ReportPropertyChanged("ende_cep_cedente");
                Onende_cep_cedenteChanged();
            }
        }
        private global::System.String _ende_cep_cedente;
        partial void Onende_cep_cedenteChanging(global::System.String value);
        partial void Onende_cep_cedenteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_proxima_remessa {
            get {
                return _nume_proxima_remessa;
            }
            set {
                Onnume_proxima_remessaChanging(value);
                ReportPropertyChanging("nume_proxima_remessa");
                _nume_proxima_remessa = StructuralObject.SetValidValue(value, true, "nume_proxima_remessa");
                ReportPropertyChanged("nume_proxima_remessa");
                Onnume_proxima_remessaChanged();
            }
        }
        private global::System.String _nume_proxima_remessa;
        partial void Onnume_proxima_remessaChanging(global::System.String value);
        partial void Onnume_proxima_remessaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_caixa_manual {
            get {
                return _stat_caixa_manual;
            }
            set {
                Onstat_caixa_manualChanging(value);
                ReportPropertyChanging("stat_caixa_manual");
                _stat_caixa_manual = StructuralObject.SetValidValue(value, "stat_caixa_manual");
                ReportPropertyChanged("stat_caixa_manual");
                Onstat_caixa_manualChanged();
            }
        }
        private global::System.Boolean _stat_caixa_manual;
        partial void Onstat_caixa_manualChanging(global::System.Boolean value);
        partial void Onstat_caixa_manualChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_caixa_diario_multi_data {
            get {
                return _stat_caixa_diario_multi_data;
            }
            set {
                Onstat_caixa_diario_multi_dataChanging(value);
                ReportPropertyChanging("stat_caixa_diario_multi_data");
                _stat_caixa_diario_multi_data = StructuralObject.SetValidValue(value, "stat_caixa_diario_multi_data");
                ReportPropertyChanged("stat_caixa_diario_multi_data");
                Onstat_caixa_diario_multi_dataChanged();
            }
        }
        private global::System.Boolean _stat_caixa_diario_multi_data;
        partial void Onstat_caixa_diario_multi_dataChanging(global::System.Boolean value);
        partial void Onstat_caixa_diario_multi_dataChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean exig_rateio_entrada_caixa_manual {
            get {
                return _exig_rateio_entrada_caixa_manual;
            }
            set {
                Onexig_rateio_entrada_caixa_manualChanging(value);
                ReportPropertyChanging("exig_rateio_entrada_caixa_manual");
                _exig_rateio_entrada_caixa_manual = StructuralObject.SetValidValue(value, "exig_rateio_entrada_caixa_manual");
                ReportPropertyChanged("exig_rateio_entrada_caixa_manual");
                Onexig_rateio_entrada_caixa_manualChanged();
            }
        }
        private global::System.Boolean _exig_rateio_entrada_caixa_manual;
        partial void Onexig_rateio_entrada_caixa_manualChanging(global::System.Boolean value);
        partial void Onexig_rateio_entrada_caixa_manualChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_rateio_entrada_caixa_manual {
            get {
                return _desc_rateio_entrada_caixa_manual;
            }
            set {
                Ondesc_rateio_entrada_caixa_manualChanging(value);
                ReportPropertyChanging("desc_rateio_entrada_caixa_manual");
                _desc_rateio_entrada_caixa_manual = StructuralObject.SetValidValue(value, true, "desc_rateio_entrada_caixa_manual");
                ReportPropertyChanged("desc_rateio_entrada_caixa_manual");
                Ondesc_rateio_entrada_caixa_manualChanged();
            }
        }
        private global::System.String _desc_rateio_entrada_caixa_manual;
        partial void Ondesc_rateio_entrada_caixa_manualChanging(global::System.String value);
        partial void Ondesc_rateio_entrada_caixa_manualChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional_despesa_cobranca {
            get {
                return _codi_conta_operacional_despesa_cobranca;
            }
            set {
                Oncodi_conta_operacional_despesa_cobrancaChanging(value);
                ReportPropertyChanging("codi_conta_operacional_despesa_cobranca");
                _codi_conta_operacional_despesa_cobranca = StructuralObject.SetValidValue(value, "codi_conta_operacional_despesa_cobranca");
                ReportPropertyChanged("codi_conta_operacional_despesa_cobranca");
                Oncodi_conta_operacional_despesa_cobrancaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_operacional_despesa_cobranca;
        partial void Oncodi_conta_operacional_despesa_cobrancaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_conta_operacional_despesa_cobrancaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.SByte tipo_chave_pix {
            get {
                return _tipo_chave_pix;
            }
            set {
                Ontipo_chave_pixChanging(value);
                ReportPropertyChanging("tipo_chave_pix");
                _tipo_chave_pix = StructuralObject.SetValidValue(value, "tipo_chave_pix");
                ReportPropertyChanged("tipo_chave_pix");
                Ontipo_chave_pixChanged();
            }
        }
        private global::System.SByte _tipo_chave_pix;
        partial void Ontipo_chave_pixChanging(global::System.SByte value);
        partial void Ontipo_chave_pixChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String chav_pix {
            get {
                return _chav_pix;
            }
            set {
                Onchav_pixChanging(value);
                ReportPropertyChanging("chav_pix");
                _chav_pix = StructuralObject.SetValidValue(value, true, "chav_pix");
                ReportPropertyChanged("chav_pix");
                Onchav_pixChanged();
            }
        }
        private global::System.String _chav_pix;
        partial void Onchav_pixChanging(global::System.String value);
        partial void Onchav_pixChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String oaut_client_id {
            get {
                return _oaut_client_id;
            }
            set {
                Onoaut_client_idChanging(value);
                ReportPropertyChanging("oaut_client_id");
                _oaut_client_id = StructuralObject.SetValidValue(value, true, "oaut_client_id");
                ReportPropertyChanged("oaut_client_id");
                Onoaut_client_idChanged();
            }
        }
        private global::System.String _oaut_client_id;
        partial void Onoaut_client_idChanging(global::System.String value);
        partial void Onoaut_client_idChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String oaut_client_secret {
            get {
                return _oaut_client_secret;
            }
            set {
                Onoaut_client_secretChanging(value);
                ReportPropertyChanging("oaut_client_secret");
                _oaut_client_secret = StructuralObject.SetValidValue(value, true, "oaut_client_secret");
                ReportPropertyChanged("oaut_client_secret");
                Onoaut_client_secretChanged();
            }
        }
        private global::System.String _oaut_client_secret;
        partial void Onoaut_client_secretChanging(global::System.String value);
        partial void Onoaut_client_secretChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_instituicao_financeira {
            get {
                return _codi_instituicao_financeira;
            }
            set {
                Oncodi_instituicao_financeiraChanging(value);
                ReportPropertyChanging("codi_instituicao_financeira");
                _codi_instituicao_financeira = StructuralObject.SetValidValue(value, "codi_instituicao_financeira");
                ReportPropertyChanged("codi_instituicao_financeira");
                Oncodi_instituicao_financeiraChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_instituicao_financeira;
        partial void Oncodi_instituicao_financeiraChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_instituicao_financeiraChanged();
    
        #endregion
    }
}
