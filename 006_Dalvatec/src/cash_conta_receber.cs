using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// No Metadoc information available for element cash_conta_receber.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_conta_receber")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class cash_conta_receber : EntityObject {
        /// <summary>
        /// Create a new cash_conta_receber object.
        /// </summary>
        /// <param name="codi_conta_receber">Initial value of codi_conta_receber.</param>
        /// <param name="stat_perdida">Initial value of stat_perdida.</param>
        /// <param name="nume_nfe">Initial value of nume_nfe.</param>
        /// <param name="valo_duplicata">Initial value of valo_duplicata.</param>
        /// <param name="codi_pedido_venda_semente">Initial value of codi_pedido_venda_semente.</param>
        /// <param name="codi_venda_grao_comercial">Initial value of codi_venda_grao_comercial.</param>
        /// <param name="stat_marcada">Initial value of stat_marcada.</param>
        public static cash_conta_receber Createcash_conta_receber(global::System.Int32 codi_conta_receber, global::System.Boolean stat_perdida, global::System.Int32 nume_nfe, global::System.Decimal valo_duplicata, global::System.Int32 codi_pedido_venda_semente, global::System.Int16 codi_venda_grao_comercial, global::System.Boolean stat_marcada) {
            // The factory takes the key and every non-nullable column: stat_perdida, nume_nfe,
            // valo_duplicata, codi_pedido_venda_semente, codi_venda_grao_comercial and
            // stat_marcada. All other scalars stay null and every navigation stays empty until
            // set. The new instance belongs to no context, so it is tracked only after being added
            // or attached to one.
            cash_conta_receber cash_conta_receber = new cash_conta_receber();
            // The values go through the property setters rather than the fields, so they take the
            // same validation path as later assignments. While the object is detached, the change
            // reports have no tracker to reach.
            cash_conta_receber.codi_conta_receber = codi_conta_receber;
            cash_conta_receber.stat_perdida = stat_perdida;
            cash_conta_receber.nume_nfe = nume_nfe;
            cash_conta_receber.valo_duplicata = valo_duplicata;
            cash_conta_receber.codi_pedido_venda_semente = codi_pedido_venda_semente;
            cash_conta_receber.codi_venda_grao_comercial = codi_venda_grao_comercial;
            cash_conta_receber.stat_marcada = stat_marcada;
            return cash_conta_receber;
        }
        /// <summary>
        /// No Metadoc information available for element codi_conta_receber.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_conta_receber {
            get {
                return this._codi_conta_receber;
            }
            set {
                // The equality test matters only on the key. Once a context tracks this entity,
                // reporting a change to a key member throws. The check lets reassigning the same
                // key value be a no-op, while any real change to the key of a tracked entity still
                // throws; to use another key, build a new instance instead.
                if ((this._codi_conta_receber != value)) {
                    // The change is reported before the field is written so the state entry can
                    // record the original value. If this came after the assignment, the recorded
                    // original would already equal the new value.
                    this.ReportPropertyChanging("codi_conta_receber");
                    // For a non-nullable value type, SetValidValue returns the value unchanged, so
                    // every Int32 is accepted, 0 and negatives included.
                    this._codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                    // This is raised only after the write, so property-changed listeners and the
                    // state entry read the new value.
                    this.ReportPropertyChanged("codi_conta_receber");
                }
            }
        }
        /// <summary>
        /// An instance made with new rather than the factory keeps 0 here until the key is set.
        /// </summary>
        private global::System.Int32 _codi_conta_receber;
        /// <summary>
        /// No Metadoc information available for element codi_empresa.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa {
            get {
                return this._codi_empresa;
            }
            set {
                // Unlike the key setter, non-key setters have no equality test. Assigning the
                // value a property already holds still reports a change, which marks the property
                // modified on a tracked entity and includes it in the next update. Every other
                // scalar setter below behaves this way.
                this.ReportPropertyChanging("codi_empresa");
                // Nullable Int16 columns accept null or any value from -32768 to 32767; null means
                // no value is set.
                this._codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        /// <summary>
        /// No Metadoc information available for element codi_agrupamento.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_agrupamento {
            get {
                return this._codi_agrupamento;
            }
            set {
                this.ReportPropertyChanging("codi_agrupamento");
                this._codi_agrupamento = StructuralObject.SetValidValue(value, "codi_agrupamento");
                this.ReportPropertyChanged("codi_agrupamento");
            }
        }
        /// <summary>
        /// For a nullable Int32, null is passed through unchanged, and 0 is a distinct stored value
        /// rather than "none".
        /// </summary>
        private Nullable<global::System.Int32> _codi_agrupamento;
        /// <summary>
        /// No Metadoc information available for element codi_provisao.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_provisao {
            get {
                return this._codi_provisao;
            }
            set {
                this.ReportPropertyChanging("codi_provisao");
                this._codi_provisao = StructuralObject.SetValidValue(value, "codi_provisao");
                this.ReportPropertyChanged("codi_provisao");
            }
        }
        private Nullable<global::System.Int32> _codi_provisao;
        /// <summary>
        /// No Metadoc information available for element codi_carteira_cobranca.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_carteira_cobranca {
            get {
                return this._codi_carteira_cobranca;
            }
            set {
                this.ReportPropertyChanging("codi_carteira_cobranca");
                this._codi_carteira_cobranca = StructuralObject.SetValidValue(value, "codi_carteira_cobranca");
                this.ReportPropertyChanged("codi_carteira_cobranca");
            }
        }
        private Nullable<global::System.Int16> _codi_carteira_cobranca;
        /// <summary>
        /// No Metadoc information available for element nume_documento.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_documento {
            get {
                return this._nume_documento;
            }
            set {
                this.ReportPropertyChanging("nume_documento");
                // Passing true allows null. With false, SetValidValue throws a constraint
                // exception on null, which is the only check it makes on a string. Any maximum
                // length is not checked here, and empty or blank strings are accepted. The same
                // holds for every string property in this class.
                this._nume_documento = StructuralObject.SetValidValue(value, true, "nume_documento");
                this.ReportPropertyChanged("nume_documento");
            }
        }
        private global::System.String _nume_documento;
        /// <summary>
        /// No Metadoc information available for element nume_parcela_atual.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_parcela_atual {
            get {
                return this._nume_parcela_atual;
            }
            set {
                this.ReportPropertyChanging("nume_parcela_atual");
                // Each instalment number is stored on its own. Nothing here requires
                // nume_parcela_atual to be at most nume_parcela_total or either to be positive; 3
                // of 2 is accepted.
                this._nume_parcela_atual = StructuralObject.SetValidValue(value, "nume_parcela_atual");
                this.ReportPropertyChanged("nume_parcela_atual");
            }
        }
        private Nullable<global::System.Int16> _nume_parcela_atual;
        /// <summary>
        /// No Metadoc information available for element nume_parcela_total.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_parcela_total {
            get {
                return this._nume_parcela_total;
            }
            set {
                this.ReportPropertyChanging("nume_parcela_total");
                this._nume_parcela_total = StructuralObject.SetValidValue(value, "nume_parcela_total");
                this.ReportPropertyChanged("nume_parcela_total");
            }
        }
        private Nullable<global::System.Int16> _nume_parcela_total;
        /// <summary>
        /// No Metadoc information available for element tipo_documento.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_documento {
            get {
                return this._tipo_documento;
            }
            set {
                this.ReportPropertyChanging("tipo_documento");
                this._tipo_documento = StructuralObject.SetValidValue(value, true, "tipo_documento");
                this.ReportPropertyChanged("tipo_documento");
            }
        }
        private global::System.String _tipo_documento;
        /// <summary>
        /// No Metadoc information available for element valo_documento.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_documento {
            get {
                return this._valo_documento;
            }
            set {
                this.ReportPropertyChanging("valo_documento");
                // Decimals keep whatever scale they were given, with no rounding in the setter;
                // 10.125 stays 10.125 in memory.
                this._valo_documento = StructuralObject.SetValidValue(value, "valo_documento");
                this.ReportPropertyChanged("valo_documento");
            }
        }
        private Nullable<global::System.Decimal> _valo_documento;
        /// <summary>
        /// No Metadoc information available for element obse_documento.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_documento {
            get {
                return this._obse_documento;
            }
            set {
                this.ReportPropertyChanging("obse_documento");
                this._obse_documento = StructuralObject.SetValidValue(value, true, "obse_documento");
                this.ReportPropertyChanged("obse_documento");
            }
        }
        private global::System.String _obse_documento;
        /// <summary>
        /// No Metadoc information available for element data_emissao.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_emissao {
            get {
                return this._data_emissao;
            }
            set {
                this.ReportPropertyChanging("data_emissao");
                // DateTime values are stored as given, without converting their kind, so a local
                // time and a UTC time for the same instant stay different values.
                this._data_emissao = StructuralObject.SetValidValue(value, "data_emissao");
                this.ReportPropertyChanged("data_emissao");
            }
        }
        private Nullable<global::System.DateTime> _data_emissao;
        /// <summary>
        /// No Metadoc information available for element data_vencimento.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_vencimento {
            get {
                return this._data_vencimento;
            }
            set {
                this.ReportPropertyChanging("data_vencimento");
                // The due date and the receipt date are not compared in any setter, so a receipt
                // earlier than issue or due is stored as given.
                this._data_vencimento = StructuralObject.SetValidValue(value, "data_vencimento");
                this.ReportPropertyChanged("data_vencimento");
            }
        }
        private Nullable<global::System.DateTime> _data_vencimento;
        /// <summary>
        /// No Metadoc information available for element data_recebimento.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_recebimento {
            get {
                return this._data_recebimento;
            }
            set {
                this.ReportPropertyChanging("data_recebimento");
                this._data_recebimento = StructuralObject.SetValidValue(value, "data_recebimento");
                this.ReportPropertyChanged("data_recebimento");
            }
        }
        private Nullable<global::System.DateTime> _data_recebimento;
        /// <summary>
        /// No Metadoc information available for element valo_liquido.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_liquido {
            get {
                return this._valo_liquido;
            }
            set {
                this.ReportPropertyChanging("valo_liquido");
                // valo_liquido, valo_liquidado and valo_aberto are stored independently, and no
                // setter keeps them consistent. For example, if a net value of 100 has 60
                // received, a caller wanting 60 settled and 40 open must assign both of those
                // values itself.
                this._valo_liquido = StructuralObject.SetValidValue(value, "valo_liquido");
                this.ReportPropertyChanged("valo_liquido");
            }
        }
        private Nullable<global::System.Decimal> _valo_liquido;
        /// <summary>
        /// No Metadoc information available for element valo_liquidado.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_liquidado {
            get {
                return this._valo_liquidado;
            }
            set {
                this.ReportPropertyChanging("valo_liquidado");
                this._valo_liquidado = StructuralObject.SetValidValue(value, "valo_liquidado");
                this.ReportPropertyChanged("valo_liquidado");
            }
        }
        private Nullable<global::System.Decimal> _valo_liquidado;
        /// <summary>
        /// No Metadoc information available for element valo_aberto.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_aberto {
            get {
                return this._valo_aberto;
            }
            set {
                this.ReportPropertyChanging("valo_aberto");
                this._valo_aberto = StructuralObject.SetValidValue(value, "valo_aberto");
                this.ReportPropertyChanged("valo_aberto");
            }
        }
        private Nullable<global::System.Decimal> _valo_aberto;
        /// <summary>
        /// No Metadoc information available for element situ_conta.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String situ_conta {
            get {
                return this._situ_conta;
            }
            set {
                this.ReportPropertyChanging("situ_conta");
                // Any string is accepted as the status, null and empty included, because no list
                // of allowed values is checked in this setter.
                this._situ_conta = StructuralObject.SetValidValue(value, true, "situ_conta");
                this.ReportPropertyChanged("situ_conta");
            }
        }
        private global::System.String _situ_conta;
        /// <summary>
        /// No Metadoc information available for element codi_relacionamento.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento {
            get {
                return this._codi_relacionamento;
            }
            set {
                this.ReportPropertyChanging("codi_relacionamento");
                this._codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                this.ReportPropertyChanged("codi_relacionamento");
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;
        /// <summary>
        /// No Metadoc information available for element codi_safra.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_safra {
            get {
                return this._codi_safra;
            }
            set {
                this.ReportPropertyChanging("codi_safra");
                this._codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                this.ReportPropertyChanged("codi_safra");
            }
        }
        private Nullable<global::System.Int16> _codi_safra;
        /// <summary>
        /// No Metadoc information available for element tipo_operacao_cartao.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_operacao_cartao {
            get {
                return this._tipo_operacao_cartao;
            }
            set {
                this.ReportPropertyChanging("tipo_operacao_cartao");
                this._tipo_operacao_cartao = StructuralObject.SetValidValue(value, true, "tipo_operacao_cartao");
                this.ReportPropertyChanged("tipo_operacao_cartao");
            }
        }
        private global::System.String _tipo_operacao_cartao;
        /// <summary>
        /// No Metadoc information available for element codi_bandeira_cartao.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_bandeira_cartao {
            get {
                return this._codi_bandeira_cartao;
            }
            set {
                this.ReportPropertyChanging("codi_bandeira_cartao");
                this._codi_bandeira_cartao = StructuralObject.SetValidValue(value, "codi_bandeira_cartao");
                this.ReportPropertyChanged("codi_bandeira_cartao");
            }
        }
        private Nullable<global::System.Int16> _codi_bandeira_cartao;
        /// <summary>
        /// No Metadoc information available for element tipo_origem.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_origem {
            get {
                return this._tipo_origem;
            }
            set {
                this.ReportPropertyChanging("tipo_origem");
                this._tipo_origem = StructuralObject.SetValidValue(value, true, "tipo_origem");
                this.ReportPropertyChanged("tipo_origem");
            }
        }
        private global::System.String _tipo_origem;
        /// <summary>
        /// No Metadoc information available for element codi_venda_ralritor.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_venda_ralritor {
            get {
                return this._codi_venda_ralritor;
            }
            set {
                this.ReportPropertyChanging("codi_venda_ralritor");
                this._codi_venda_ralritor = StructuralObject.SetValidValue(value, "codi_venda_ralritor");
                this.ReportPropertyChanged("codi_venda_ralritor");
            }
        }
        private Nullable<global::System.Int32> _codi_venda_ralritor;
        /// <summary>
        /// No Metadoc information available for element nume_fatura.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_fatura {
            get {
                return this._nume_fatura;
            }
            set {
                this.ReportPropertyChanging("nume_fatura");
                this._nume_fatura = StructuralObject.SetValidValue(value, true, "nume_fatura");
                this.ReportPropertyChanged("nume_fatura");
            }
        }
        private global::System.String _nume_fatura;
        /// <summary>
        /// No Metadoc information available for element nume_ordem_duplicata.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_ordem_duplicata {
            get {
                return this._nume_ordem_duplicata;
            }
            set {
                this.ReportPropertyChanging("nume_ordem_duplicata");
                this._nume_ordem_duplicata = StructuralObject.SetValidValue(value, true, "nume_ordem_duplicata");
                this.ReportPropertyChanged("nume_ordem_duplicata");
            }
        }
        private global::System.String _nume_ordem_duplicata;
        /// <summary>
        /// No Metadoc information available for element valo_fatura.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_fatura {
            get {
                return this._valo_fatura;
            }
            set {
                this.ReportPropertyChanging("valo_fatura");
                this._valo_fatura = StructuralObject.SetValidValue(value, "valo_fatura");
                this.ReportPropertyChanged("valo_fatura");
            }
        }
        private Nullable<global::System.Decimal> _valo_fatura;
        /// <summary>
        /// No Metadoc information available for element prac_pagamento.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String prac_pagamento {
            get {
                return this._prac_pagamento;
            }
            set {
                this.ReportPropertyChanging("prac_pagamento");
                this._prac_pagamento = StructuralObject.SetValidValue(value, true, "prac_pagamento");
                this.ReportPropertyChanged("prac_pagamento");
            }
        }
        private global::System.String _prac_pagamento;
        /// <summary>
        /// No Metadoc information available for element codi_agrupamento_conta_receber_recebimento.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_agrupamento_conta_receber_recebimento {
            get {
                return this._codi_agrupamento_conta_receber_recebimento;
            }
            set {
                this.ReportPropertyChanging("codi_agrupamento_conta_receber_recebimento");
                this._codi_agrupamento_conta_receber_recebimento = StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber_recebimento");
                this.ReportPropertyChanged("codi_agrupamento_conta_receber_recebimento");
            }
        }
        private Nullable<global::System.Int32> _codi_agrupamento_conta_receber_recebimento;
        /// <summary>
        /// No Metadoc information available for element nume_boleto.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_boleto {
            get {
                return this._nume_boleto;
            }
            set {
                this.ReportPropertyChanging("nume_boleto");
                this._nume_boleto = StructuralObject.SetValidValue(value, true, "nume_boleto");
                this.ReportPropertyChanged("nume_boleto");
            }
        }
        private global::System.String _nume_boleto;
        /// <summary>
        /// No Metadoc information available for element stat_perdida.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_perdida {
            get {
                return this._stat_perdida;
            }
            set {
                this.ReportPropertyChanging("stat_perdida");
                // A non-nullable Boolean cannot fail validation, and an instance made without the
                // factory holds false.
                this._stat_perdida = StructuralObject.SetValidValue(value, "stat_perdida");
                this.ReportPropertyChanged("stat_perdida");
            }
        }
        private global::System.Boolean _stat_perdida;
        /// <summary>
        /// No Metadoc information available for element info_adicional_boleto.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String info_adicional_boleto {
            get {
                return this._info_adicional_boleto;
            }
            set {
                this.ReportPropertyChanging("info_adicional_boleto");
                this._info_adicional_boleto = StructuralObject.SetValidValue(value, true, "info_adicional_boleto");
                this.ReportPropertyChanged("info_adicional_boleto");
            }
        }
        private global::System.String _info_adicional_boleto;
        /// <summary>
        /// No Metadoc information available for element nume_nfe.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_nfe {
            get {
                return this._nume_nfe;
            }
            set {
                this.ReportPropertyChanging("nume_nfe");
                // Because this column is non-nullable, "no number" cannot be stored as null here;
                // an instance made without the factory holds 0.
                this._nume_nfe = StructuralObject.SetValidValue(value, "nume_nfe");
                this.ReportPropertyChanged("nume_nfe");
            }
        }
        private global::System.Int32 _nume_nfe;
        /// <summary>
        /// No Metadoc information available for element valo_duplicata.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_duplicata {
            get {
                return this._valo_duplicata;
            }
            set {
                this.ReportPropertyChanging("valo_duplicata");
                this._valo_duplicata = StructuralObject.SetValidValue(value, "valo_duplicata");
                // This amount is non-nullable, so it holds 0 rather than null when unset, and
                // negative amounts are accepted.
                this.ReportPropertyChanged("valo_duplicata");
            }
        }
        private global::System.Decimal _valo_duplicata;
        /// <summary>
        /// No Metadoc information available for element codi_pedido_venda_semente.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_pedido_venda_semente {
            get {
                return this._codi_pedido_venda_semente;
            }
            set {
                this.ReportPropertyChanging("codi_pedido_venda_semente");
                this._codi_pedido_venda_semente = StructuralObject.SetValidValue(value, "codi_pedido_venda_semente");
                this.ReportPropertyChanged("codi_pedido_venda_semente");
            }
        }
        private global::System.Int32 _codi_pedido_venda_semente;
        /// <summary>
        /// No Metadoc information available for element codi_venda_grao_comercial.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_venda_grao_comercial {
            get {
                return this._codi_venda_grao_comercial;
            }
            set {
                this.ReportPropertyChanging("codi_venda_grao_comercial");
                // This is Int16, unlike the Int32 order code above, so values run from -32768 to
                // 32767. An Int32 above that range wraps when cast in an unchecked context or
                // throws in a checked one before it reaches this setter.
                this._codi_venda_grao_comercial = StructuralObject.SetValidValue(value, "codi_venda_grao_comercial");
                this.ReportPropertyChanged("codi_venda_grao_comercial");
            }
        }
        private global::System.Int16 _codi_venda_grao_comercial;
        /// <summary>
        /// No Metadoc information available for element codi_atend_medico.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_atend_medico {
            get {
                return this._codi_atend_medico;
            }
            set {
                this.ReportPropertyChanging("codi_atend_medico");
                this._codi_atend_medico = StructuralObject.SetValidValue(value, "codi_atend_medico");
                this.ReportPropertyChanged("codi_atend_medico");
            }
        }
        private Nullable<global::System.Int32> _codi_atend_medico;
        /// <summary>
        /// No Metadoc information available for element stat_marcada.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_marcada {
            get {
                return this._stat_marcada;
            }
            set {
                this.ReportPropertyChanging("stat_marcada");
                this._stat_marcada = StructuralObject.SetValidValue(value, "stat_marcada");
                this.ReportPropertyChanged("stat_marcada");
            }
        }
        private global::System.Boolean _stat_marcada;
        /// <summary>
        /// No Metadoc information available for element codi_contrato_recorrencia.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_contrato_recorrencia {
            get {
                return this._codi_contrato_recorrencia;
            }
            set {
                this.ReportPropertyChanging("codi_contrato_recorrencia");
                this._codi_contrato_recorrencia = StructuralObject.SetValidValue(value, "codi_contrato_recorrencia");
                this.ReportPropertyChanged("codi_contrato_recorrencia");
            }
        }
        private Nullable<global::System.Int32> _codi_contrato_recorrencia;
        /// <summary>
        /// No Metadoc information available for element cash_conta_receber_dedu_acres.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber_dedu_acres")]
        public EntityCollection<cash_conta_receber_dedu_acres> cash_conta_receber_dedu_acres {
            // The getter always hands back the collection that the relationship manager holds for
            // this relationship, never null. It contains only the related rows that have been
            // loaded or attached so far, so an empty collection does not prove that none exist in
            // the store. Navigation members carry XmlIgnore and SoapIgnore, so XML and SOAP
            // serialization skip them, while DataMember keeps them for data-contract
            // serialization. There, IsReference on the class lets an entity reached twice through
            // a cycle be written once and referenced afterwards.
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<cash_conta_receber_dedu_acres>("DalvatecModelo.cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber_dedu_acres");
            }
            set {
                // A null value is ignored, so the existing collection stays in place. A non-null
                // value is taken over as this entity's collection for the relationship rather than
                // having its items copied into the current one, which is how a deserialized
                // collection is reconnected. The other collection setters follow the same rule.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<cash_conta_receber_dedu_acres>("DalvatecModelo.cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber_dedu_acres", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc information available for element cash_conta_receber_rateio.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber_rateio")]
        public EntityCollection<cash_conta_receber_rateio> cash_conta_receber_rateio {
            get {
                // This follows the same rules as the deductions collection above; its contents
                // depend on what has been loaded.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<cash_conta_receber_rateio>("DalvatecModelo.cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber_rateio");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<cash_conta_receber_rateio>("DalvatecModelo.cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber_rateio", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc information available for element geral_relacionamento.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_recebergeral_relacionamento", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento {
            get {
                // This returns null when no related entity is present in the reference.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_relacionamento>("DalvatecModelo.cash_conta_recebergeral_relacionamento", "geral_relacionamento").Value;
            }
            // Unlike the Reference setter, this one does not skip null. Assigning null removes the
            // current relationship, and assigning an entity replaces it. On a tracked entity,
            // either change is recorded as a relationship change for the next save.
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_relacionamento>("DalvatecModelo.cash_conta_recebergeral_relacionamento", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc information available for element geral_relacionamento.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference {
            // The Reference property exposes the reference object itself, for loading it or
            // reading its key without the related entity. Browsable(false) hides it from designer
            // property grids.
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_relacionamento>("DalvatecModelo.cash_conta_recebergeral_relacionamento", "geral_relacionamento");
            }
            set {
                // A null value is ignored here, so this setter cannot be used to clear the
                // relationship; assign null to geral_relacionamento for that.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("DalvatecModelo.cash_conta_recebergeral_relacionamento", "geral_relacionamento", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc information available for element cash_conta_receber_recebimento.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_recebercash_conta_receber_recebimento", "cash_conta_receber_recebimento")]
        public EntityCollection<cash_conta_receber_recebimento> cash_conta_receber_recebimento {
            get {
                // Received payments appear here only once loaded or attached. The open and settled
                // amounts on this entity are not recalculated from them.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<cash_conta_receber_recebimento>("DalvatecModelo.cash_conta_recebercash_conta_receber_recebimento", "cash_conta_receber_recebimento");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<cash_conta_receber_recebimento>("DalvatecModelo.cash_conta_recebercash_conta_receber_recebimento", "cash_conta_receber_recebimento", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc information available for element cash_bandeira_cartao.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_bandeira_cartaocash_conta_receber", "cash_bandeira_cartao")]
        public cash_bandeira_cartao cash_bandeira_cartao {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_bandeira_cartao>("DalvatecModelo.cash_bandeira_cartaocash_conta_receber", "cash_bandeira_cartao").Value;
            }
            // This follows the same rules as geral_relacionamento: null removes the card-brand
            // relationship, and an entity replaces it.
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_bandeira_cartao>("DalvatecModelo.cash_bandeira_cartaocash_conta_receber", "cash_bandeira_cartao").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc information available for element cash_bandeira_cartao.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_bandeira_cartao> cash_bandeira_cartaoReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_bandeira_cartao>("DalvatecModelo.cash_bandeira_cartaocash_conta_receber", "cash_bandeira_cartao");
            }
            set {
                // A null value is ignored, as in the other Reference setters.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<cash_bandeira_cartao>("DalvatecModelo.cash_bandeira_cartaocash_conta_receber", "cash_bandeira_cartao", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc information available for element ralritor_venda_parcela.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "ralritor_venda_parcelacash_conta_receber", "ralritor_venda_parcela")]
        public EntityCollection<ralritor_venda_parcela> ralritor_venda_parcela {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ralritor_venda_parcela>("DalvatecModelo.ralritor_venda_parcelacash_conta_receber", "ralritor_venda_parcela");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ralritor_venda_parcela>("DalvatecModelo.ralritor_venda_parcelacash_conta_receber", "ralritor_venda_parcela", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc information available for element cash_carteira_cobranca.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_carteira_cobrancacash_conta_receber", "cash_carteira_cobranca")]
        public cash_carteira_cobranca cash_carteira_cobranca {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_carteira_cobranca>("DalvatecModelo.cash_carteira_cobrancacash_conta_receber", "cash_carteira_cobranca").Value;
            }
            // This follows the same rules as geral_relacionamento: null removes the
            // collection-account relationship, and an entity replaces it.
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_carteira_cobranca>("DalvatecModelo.cash_carteira_cobrancacash_conta_receber", "cash_carteira_cobranca").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc information available for element cash_carteira_cobranca.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_carteira_cobranca> cash_carteira_cobrancaReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_carteira_cobranca>("DalvatecModelo.cash_carteira_cobrancacash_conta_receber", "cash_carteira_cobranca");
            }
            set {
                // A null value is ignored, as in the other Reference setters.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<cash_carteira_cobranca>("DalvatecModelo.cash_carteira_cobrancacash_conta_receber", "cash_carteira_cobranca", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc information available for element cash_agrupamento_conta_receber_item.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_agrupamento_conta_receber_itemcash_conta_receber", "cash_agrupamento_conta_receber_item")]
        public EntityCollection<cash_agrupamento_conta_receber_item> cash_agrupamento_conta_receber_item {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<cash_agrupamento_conta_receber_item>("DalvatecModelo.cash_agrupamento_conta_receber_itemcash_conta_receber", "cash_agrupamento_conta_receber_item");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<cash_agrupamento_conta_receber_item>("DalvatecModelo.cash_agrupamento_conta_receber_itemcash_conta_receber", "cash_agrupamento_conta_receber_item", value);
                }
            }
        }
    }
}
