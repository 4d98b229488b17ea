using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor {
    /// <summary>
    /// O objeto EntityObject 'ralritor_venda_parcela_arquivo' está mapeado para a 'ralritor_venda_parcela_arquivo' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_venda_parcela_arquivo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_venda_parcela_arquivo : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'ralritor_venda_parcela_arquivo'.
        /// </summary>
        public static ralritor_venda_parcela_arquivo Createralritor_venda_parcela_arquivo(global::System.Int32 codi_venda_parcela, global::System.Int16 codi_vendedor_representante, global::System.Decimal valo_comissao) {
            ralritor_venda_parcela_arquivo ralritor_venda_parcela_arquivo = new ralritor_venda_parcela_arquivo();
            ralritor_venda_parcela_arquivo.codi_venda_parcela = codi_venda_parcela;
            ralritor_venda_parcela_arquivo.codi_vendedor_representante = codi_vendedor_representante;
            ralritor_venda_parcela_arquivo.valo_comissao = valo_comissao;
            return ralritor_venda_parcela_arquivo;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_venda_parcela {
            get {
                return _codi_venda_parcela;
            }
            set {
                if (_codi_venda_parcela != value) {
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_venda {
            get {
                return _codi_venda;
            }
            set {
                Oncodi_vendaChanging(value);
                ReportPropertyChanging("codi_venda");
                _codi_venda = StructuralObject.SetValidValue(value, "codi_venda");
                ReportPropertyChanged("codi_venda");
                Oncodi_vendaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_venda;
        partial void Oncodi_vendaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_vendaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> nume_parcela {
            get {
                return _nume_parcela;
            }
            set {
                Onnume_parcelaChanging(value);
                ReportPropertyChanging("nume_parcela");
                _nume_parcela = StructuralObject.SetValidValue(value, "nume_parcela");
                ReportPropertyChanged("nume_parcela");
                Onnume_parcelaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _nume_parcela;
        partial void Onnume_parcelaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onnume_parcelaChanged();
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_forma_pagamento {
            get {
                return _codi_forma_pagamento;
            }
            set {
                Oncodi_forma_pagamentoChanging(value);
                ReportPropertyChanging("codi_forma_pagamento");
                _codi_forma_pagamento = StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                ReportPropertyChanged("codi_forma_pagamento");
                Oncodi_forma_pagamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_forma_pagamento;
        partial void Oncodi_forma_pagamentoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_forma_pagamentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> nume_modalidade {
            get {
                return _nume_modalidade;
            }
            set {
                Onnume_modalidadeChanging(value);
                ReportPropertyChanging("nume_modalidade");
                _nume_modalidade = StructuralObject.SetValidValue(value, "nume_modalidade");
                ReportPropertyChanged("nume_modalidade");
                Onnume_modalidadeChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _nume_modalidade;
        partial void Onnume_modalidadeChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onnume_modalidadeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_parcela {
            get {
                return _valo_parcela;
            }
            set {
                Onvalo_parcelaChanging(value);
                ReportPropertyChanging("valo_parcela");
                _valo_parcela = StructuralObject.SetValidValue(value, "valo_parcela");
                ReportPropertyChanged("valo_parcela");
                Onvalo_parcelaChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_parcela;
        partial void Onvalo_parcelaChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_parcelaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_corrente {
            get {
                return _codi_conta_corrente;
            }
            set {
                Oncodi_conta_correnteChanging(value);
                ReportPropertyChanging("codi_conta_corrente");
                _codi_conta_corrente = StructuralObject.SetValidValue(value, "codi_conta_corrente");
                ReportPropertyChanged("codi_conta_corrente");
                Oncodi_conta_correnteChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_corrente;
        partial void Oncodi_conta_correnteChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_conta_correnteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_receber {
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
        private global::System.Nullable<global::System.Int32> _codi_conta_receber;
        partial void Oncodi_conta_receberChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_conta_receberChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_cheque_recebido {
            get {
                return _codi_cheque_recebido;
            }
            set {
                Oncodi_cheque_recebidoChanging(value);
                ReportPropertyChanging("codi_cheque_recebido");
                _codi_cheque_recebido = StructuralObject.SetValidValue(value, "codi_cheque_recebido");
                ReportPropertyChanged("codi_cheque_recebido");
                Oncodi_cheque_recebidoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_cheque_recebido;
        partial void Oncodi_cheque_recebidoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_cheque_recebidoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_devolucao_venda {
            get {
                return _codi_devolucao_venda;
            }
            set {
                Oncodi_devolucao_vendaChanging(value);
                ReportPropertyChanging("codi_devolucao_venda");
                _codi_devolucao_venda = StructuralObject.SetValidValue(value, "codi_devolucao_venda");
                ReportPropertyChanged("codi_devolucao_venda");
                Oncodi_devolucao_vendaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_devolucao_venda;
        partial void Oncodi_devolucao_vendaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_devolucao_vendaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_cliente {
            get {
                return _codi_cliente;
            }
            set {
                Oncodi_clienteChanging(value);
                ReportPropertyChanging("codi_cliente");
                _codi_cliente = StructuralObject.SetValidValue(value, "codi_cliente");
                ReportPropertyChanged("codi_cliente");
                Oncodi_clienteChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_cliente;
        partial void Oncodi_clienteChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_clienteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_vencimento {
            get {
                return _data_vencimento;
            }
            set {
                Ondata_vencimentoChanging(value);
                ReportPropertyChanging("data_vencimento");
                _data_vencimento = StructuralObject.SetValidValue(value, "data_vencimento");
                ReportPropertyChanged("data_vencimento");
                Ondata_vencimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_vencimento;
        partial void Ondata_vencimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_vencimentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_caixa_diario {
            get {
                return _codi_caixa_diario;
            }
            set {
                Oncodi_caixa_diarioChanging(value);
                ReportPropertyChanging("codi_caixa_diario");
                _codi_caixa_diario = StructuralObject.SetValidValue(value, "codi_caixa_diario");
                ReportPropertyChanged("codi_caixa_diario");
                Oncodi_caixa_diarioChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_caixa_diario;
        partial void Oncodi_caixa_diarioChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_caixa_diarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_cartao_prepago {
            get {
                return _codi_cartao_prepago;
            }
            set {
                Oncodi_cartao_prepagoChanging(value);
                ReportPropertyChanging("codi_cartao_prepago");
                _codi_cartao_prepago = StructuralObject.SetValidValue(value, "codi_cartao_prepago");
                ReportPropertyChanged("codi_cartao_prepago");
                Oncodi_cartao_prepagoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_cartao_prepago;
        partial void Oncodi_cartao_prepagoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_cartao_prepagoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_vendedor_representante {
            get {
                return _codi_vendedor_representante;
            }
            set {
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_comissao {
            get {
                return _valo_comissao;
            }
            set {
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_autorizacao_meio_eletronico {
            get {
                return _nume_autorizacao_meio_eletronico;
            }
            set {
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_nsu_meio_eletronico {
            get {
                return _nume_nsu_meio_eletronico;
            }
            set {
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
    }
}
