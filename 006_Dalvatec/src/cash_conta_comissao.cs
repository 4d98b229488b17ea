using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// No Metadoc comments were found for type 'Dalvatec.cash_conta_comissao'
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_conta_comissao")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class cash_conta_comissao : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new cash_conta_comissao object.
        /// </summary>
        /// <param name="codi_conta_comissao">Initial value of the codi_conta_comissao property.</param>
        /// <param name="valo_movimento">Initial value of the valo_movimento property.</param>
        /// <param name="valo_saldo">Initial value of the valo_saldo property.</param>
        /// <param name="codi_pedido_venda_recebimento">Initial value of the codi_pedido_venda_recebimento property.</param>
        /// <param name="codi_conta_pagar_pagamento">Initial value of the codi_conta_pagar_pagamento property.</param>
        /// <param name="codi_conta_comissao_estorno">Initial value of the codi_conta_comissao_estorno property.</param>
        /// <param name="codi_conta_comissao_estornado">Initial value of the codi_conta_comissao_estornado property.</param>
        /// <param name="codi_conta_pagar">Initial value of the codi_conta_pagar property.</param>
        /// <param name="codi_parcela_venda">Initial value of the codi_parcela_venda property.</param>
        /// <param name="codi_conta_receber">Initial value of the codi_conta_receber property.</param>
        public static cash_conta_comissao Createcash_conta_comissao(global::System.Int32 codi_conta_comissao, global::System.Decimal valo_movimento, global::System.Decimal valo_saldo, global::System.Int32 codi_pedido_venda_recebimento, global::System.Int32 codi_conta_pagar_pagamento, global::System.Int32 codi_conta_comissao_estorno, global::System.Int32 codi_conta_comissao_estornado, global::System.Int32 codi_conta_pagar, global::System.Int32 codi_parcela_venda, global::System.Int32 codi_conta_receber) {
            cash_conta_comissao cash_conta_comissao = new cash_conta_comissao();
            cash_conta_comissao.codi_conta_comissao = codi_conta_comissao;
            cash_conta_comissao.valo_movimento = valo_movimento;
            cash_conta_comissao.valo_saldo = valo_saldo;
            cash_conta_comissao.codi_pedido_venda_recebimento = codi_pedido_venda_recebimento;
            cash_conta_comissao.codi_conta_pagar_pagamento = codi_conta_pagar_pagamento;
            cash_conta_comissao.codi_conta_comissao_estorno = codi_conta_comissao_estorno;
            cash_conta_comissao.codi_conta_comissao_estornado = codi_conta_comissao_estornado;
            cash_conta_comissao.codi_conta_pagar = codi_conta_pagar;
            cash_conta_comissao.codi_parcela_venda = codi_parcela_venda;
            cash_conta_comissao.codi_conta_receber = codi_conta_receber;
            return cash_conta_comissao;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadoc comments were found for property codi_conta_comissao
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_comissao {
            get {
                return _codi_conta_comissao;
            }
            set {
                if (_codi_conta_comissao != value) {
                    Oncodi_conta_comissaoChanging(value);
                    ReportPropertyChanging("codi_conta_comissao");
                    _codi_conta_comissao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_comissao");
                    ReportPropertyChanged("codi_conta_comissao");
                    Oncodi_conta_comissaoChanged();
                }
            }
        }
        private global::System.Int32 _codi_conta_comissao = default(global::System.Int32);
        partial void Oncodi_conta_comissaoChanging(global::System.Int32 value);
        partial void Oncodi_conta_comissaoChanged();

        /// <summary>
        /// No Metadoc comments were found for property codi_safra
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_safra {
            get {
                return _codi_safra;
            }
            set {
                Oncodi_safraChanging(value);
                ReportPropertyChanging("codi_safra");
                _codi_safra = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_safra");
                ReportPropertyChanged("codi_safra");
                Oncodi_safraChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_safra = default(Nullable<global::System.Int16>);
        partial void Oncodi_safraChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_safraChanged();

        /// <summary>
        /// No Metadoc comments were found for property codi_vendedor_representante
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_vendedor_representante {
            get {
                return _codi_vendedor_representante;
            }
            set {
                Oncodi_vendedor_representanteChanging(value);
                ReportPropertyChanging("codi_vendedor_representante");
                _codi_vendedor_representante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_vendedor_representante");
                ReportPropertyChanged("codi_vendedor_representante");
                Oncodi_vendedor_representanteChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_vendedor_representante = default(Nullable<global::System.Int16>);
        partial void Oncodi_vendedor_representanteChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_vendedor_representanteChanged();

        /// <summary>
        /// No Metadoc comments were found for property data_movimento
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_movimento {
            get {
                return _data_movimento;
            }
            set {
                Ondata_movimentoChanging(value);
                ReportPropertyChanging("data_movimento");
                _data_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_movimento");
                ReportPropertyChanged("data_movimento");
                Ondata_movimentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_movimento = default(Nullable<global::System.DateTime>);
        partial void Ondata_movimentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_movimentoChanged();

        /// <summary>
        /// No Metadoc comments were found for property tipo_movimento
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_movimento {
            get {
                return _tipo_movimento;
            }
            set {
                Ontipo_movimentoChanging(value);
                ReportPropertyChanging("tipo_movimento");
                _tipo_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_movimento");
                ReportPropertyChanged("tipo_movimento");
                Ontipo_movimentoChanged();
            }
        }
        private global::System.String _tipo_movimento = default(global::System.String);
        partial void Ontipo_movimentoChanging(global::System.String value);
        partial void Ontipo_movimentoChanged();

        /// <summary>
        /// No Metadoc comments were found for property valo_movimento
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_movimento {
            get {
                return _valo_movimento;
            }
            set {
                Onvalo_movimentoChanging(value);
                ReportPropertyChanging("valo_movimento");
                _valo_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_movimento");
                ReportPropertyChanged("valo_movimento");
                Onvalo_movimentoChanged();
            }
        }
        private global::System.Decimal _valo_movimento = default(global::System.Decimal);
        partial void Onvalo_movimentoChanging(global::System.Decimal value);
        partial void Onvalo_movimentoChanged();

        /// <summary>
        /// No Metadoc comments were found for property valo_saldo
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_saldo {
            get {
                return _valo_saldo;
            }
            set {
                Onvalo_saldoChanging(value);
                ReportPropertyChanging("valo_saldo");
                _valo_saldo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_saldo");
                ReportPropertyChanged("valo_saldo");
                Onvalo_saldoChanged();
            }
        }
        private global::System.Decimal _valo_saldo = default(global::System.Decimal);
        partial void Onvalo_saldoChanging(global::System.Decimal value);
        partial void Onvalo_saldoChanged();

        /// <summary>
        /// No Metadoc comments were found for property codi_pedido_venda_recebimento
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_pedido_venda_recebimento {
            get {
                return _codi_pedido_venda_recebimento;
            }
            set {
                Oncodi_pedido_venda_recebimentoChanging(value);
                ReportPropertyChanging("codi_pedido_venda_recebimento");
                _codi_pedido_venda_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_pedido_venda_recebimento");
                ReportPropertyChanged("codi_pedido_venda_recebimento");
                Oncodi_pedido_venda_recebimentoChanged();
            }
        }
        private global::System.Int32 _codi_pedido_venda_recebimento = default(global::System.Int32);
        partial void Oncodi_pedido_venda_recebimentoChanging(global::System.Int32 value);
        partial void Oncodi_pedido_venda_recebimentoChanged();

        /// <summary>
        /// No Metadoc comments were found for property codi_conta_pagar_pagamento
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_pagar_pagamento {
            get {
                return _codi_conta_pagar_pagamento;
            }
            set {
                Oncodi_conta_pagar_pagamentoChanging(value);
                ReportPropertyChanging("codi_conta_pagar_pagamento");
                _codi_conta_pagar_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_pagar_pagamento");
                ReportPropertyChanged("codi_conta_pagar_pagamento");
                Oncodi_conta_pagar_pagamentoChanged();
            }
        }
        private global::System.Int32 _codi_conta_pagar_pagamento = default(global::System.Int32);
        partial void Oncodi_conta_pagar_pagamentoChanging(global::System.Int32 value);
        partial void Oncodi_conta_pagar_pagamentoChanged();

        /// <summary>
        /// No Metadoc comments were found for property hist_inclusao_edicao
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String hist_inclusao_edicao {
            get {
                return _hist_inclusao_edicao;
            }
            set {
                Onhist_inclusao_edicaoChanging(value);
                ReportPropertyChanging("hist_inclusao_edicao");
                _hist_inclusao_edicao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "hist_inclusao_edicao");
                ReportPropertyChanged("hist_inclusao_edicao");
                Onhist_inclusao_edicaoChanged();
            }
        }
        private global::System.String _hist_inclusao_edicao = default(global::System.String);
        partial void Onhist_inclusao_edicaoChanging(global::System.String value);
        partial void Onhist_inclusao_edicaoChanged();

        /// <summary>
        /// No Metadoc comments were found for property codi_conta_comissao_estorno
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_comissao_estorno {
            get {
                return _codi_conta_comissao_estorno;
            }
            set {
                Oncodi_conta_comissao_estornoChanging(value);
                ReportPropertyChanging("codi_conta_comissao_estorno");
                _codi_conta_comissao_estorno = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_comissao_estorno");
                ReportPropertyChanged("codi_conta_comissao_estorno");
                Oncodi_conta_comissao_estornoChanged();
            }
        }
        private global::System.Int32 _codi_conta_comissao_estorno = default(global::System.Int32);
        partial void Oncodi_conta_comissao_estornoChanging(global::System.Int32 value);
        partial void Oncodi_conta_comissao_estornoChanged();

        /// <summary>
        /// No Metadoc comments were found for property codi_conta_comissao_estornado
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_comissao_estornado {
            get {
                return _codi_conta_comissao_estornado;
            }
            set {
                Oncodi_conta_comissao_estornadoChanging(value);
                ReportPropertyChanging("codi_conta_comissao_estornado");
                _codi_conta_comissao_estornado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_comissao_estornado");
                ReportPropertyChanged("codi_conta_comissao_estornado");
                Oncodi_conta_comissao_estornadoChanged();
            }
        }
        private global::System.Int32 _codi_conta_comissao_estornado = default(global::System.Int32);
        partial void Oncodi_conta_comissao_estornadoChanging(global::System.Int32 value);
        partial void Oncodi_conta_comissao_estornadoChanged();

        /// <summary>
        /// No Metadoc comments were found for property nume_documento
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_documento {
            get {
                return _nume_documento;
            }
            set {
                Onnume_documentoChanging(value);
                ReportPropertyChanging("nume_documento");
                _nume_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
                Onnume_documentoChanged();
            }
        }
        private global::System.String _nume_documento = default(global::System.String);
        partial void Onnume_documentoChanging(global::System.String value);
        partial void Onnume_documentoChanged();

        /// <summary>
        /// No Metadoc comments were found for property hist_movimento
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String hist_movimento {
            get {
                return _hist_movimento;
            }
            set {
                Onhist_movimentoChanging(value);
                ReportPropertyChanging("hist_movimento");
                _hist_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "hist_movimento");
                ReportPropertyChanged("hist_movimento");
                Onhist_movimentoChanged();
            }
        }
        private global::System.String _hist_movimento = default(global::System.String);
        partial void Onhist_movimentoChanging(global::System.String value);
        partial void Onhist_movimentoChanged();

        /// <summary>
        /// No Metadoc comments were found for property codi_empresa
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa {
            get {
                return _codi_empresa;
            }
            set {
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa = default(Nullable<global::System.Int16>);
        partial void Oncodi_empresaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();

        /// <summary>
        /// No Metadoc comments were found for property codi_conta_pagar
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_pagar {
            get {
                return _codi_conta_pagar;
            }
            set {
                Oncodi_conta_pagarChanging(value);
                ReportPropertyChanging("codi_conta_pagar");
                _codi_conta_pagar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_pagar");
                ReportPropertyChanged("codi_conta_pagar");
                Oncodi_conta_pagarChanged();
            }
        }
        private global::System.Int32 _codi_conta_pagar = default(global::System.Int32);
        partial void Oncodi_conta_pagarChanging(global::System.Int32 value);
        partial void Oncodi_conta_pagarChanged();

        /// <summary>
        /// No Metadoc comments were found for property codi_parcela_venda
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_parcela_venda {
            get {
                return _codi_parcela_venda;
            }
            set {
                Oncodi_parcela_vendaChanging(value);
                ReportPropertyChanging("codi_parcela_venda");
                _codi_parcela_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_parcela_venda");
                ReportPropertyChanged("codi_parcela_venda");
                Oncodi_parcela_vendaChanged();
            }
        }
        private global::System.Int32 _codi_parcela_venda = default(global::System.Int32);
        partial void Oncodi_parcela_vendaChanging(global::System.Int32 value);
        partial void Oncodi_parcela_vendaChanged();

        /// <summary>
        /// No Metadoc comments were found for property codi_conta_receber
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_receber {
            get {
                return _codi_conta_receber;
            }
            set {
                Oncodi_conta_receberChanging(value);
                ReportPropertyChanging("codi_conta_receber");
                _codi_conta_receber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_receber");
                ReportPropertyChanged("codi_conta_receber");
                Oncodi_conta_receberChanged();
            }
        }
        private global::System.Int32 _codi_conta_receber = default(global::System.Int32);
        partial void Oncodi_conta_receberChanging(global::System.Int32 value);
        partial void Oncodi_conta_receberChanged();
        #endregion
    }
}
