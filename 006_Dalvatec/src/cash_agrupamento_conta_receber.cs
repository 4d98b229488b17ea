using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_agrupamento_conta_receber")]
    public partial class cash_agrupamento_conta_receber : global::System.Data.Objects.DataClasses.EntityObject {
        public static cash_agrupamento_conta_receber Createcash_agrupamento_conta_receber(int codi_agrupamento_conta_receber, global::System.DateTime data_agrupamento, global::System.DateTime data_vencimento, global::System.DateTime data_recebimento, decimal valo_documento, decimal valo_liquido, decimal valo_liquidado, decimal valo_aberto, string situ_conta, decimal perc_multa, decimal perc_juro_diario, global::System.DateTime data_vencimento_inicial, global::System.DateTime data_vencimento_final, global::System.DateTime data_emissao_inicial, global::System.DateTime data_emissao_final, global::System.DateTime data_juros, decimal perc_acrescimo, decimal valo_acrescimo, decimal perc_deducao, decimal valo_deducao, int codi_nfe, int nume_nfe, bool stat_entra_cartao_deb_cred, int codi_nfce, int nume_nfce) {
            cash_agrupamento_conta_receber cash_agrupamento_conta_receber = new cash_agrupamento_conta_receber();
            cash_agrupamento_conta_receber.codi_agrupamento_conta_receber = codi_agrupamento_conta_receber;
            cash_agrupamento_conta_receber.data_agrupamento = data_agrupamento;
            cash_agrupamento_conta_receber.data_vencimento = data_vencimento;
            cash_agrupamento_conta_receber.data_recebimento = data_recebimento;
            cash_agrupamento_conta_receber.valo_documento = valo_documento;
            cash_agrupamento_conta_receber.valo_liquido = valo_liquido;
            cash_agrupamento_conta_receber.valo_liquidado = valo_liquidado;
            cash_agrupamento_conta_receber.valo_aberto = valo_aberto;
            cash_agrupamento_conta_receber.situ_conta = situ_conta;
            cash_agrupamento_conta_receber.perc_multa = perc_multa;
            cash_agrupamento_conta_receber.perc_juro_diario = perc_juro_diario;
            cash_agrupamento_conta_receber.data_vencimento_inicial = data_vencimento_inicial;
            cash_agrupamento_conta_receber.data_vencimento_final = data_vencimento_final;
            cash_agrupamento_conta_receber.data_emissao_inicial = data_emissao_inicial;
            cash_agrupamento_conta_receber.data_emissao_final = data_emissao_final;
            cash_agrupamento_conta_receber.data_juros = data_juros;
            cash_agrupamento_conta_receber.perc_acrescimo = perc_acrescimo;
            cash_agrupamento_conta_receber.valo_acrescimo = valo_acrescimo;
            cash_agrupamento_conta_receber.perc_deducao = perc_deducao;
            cash_agrupamento_conta_receber.valo_deducao = valo_deducao;
            cash_agrupamento_conta_receber.codi_nfe = codi_nfe;
            cash_agrupamento_conta_receber.nume_nfe = nume_nfe;
            cash_agrupamento_conta_receber.stat_entra_cartao_deb_cred = stat_entra_cartao_deb_cred;
            cash_agrupamento_conta_receber.codi_nfce = codi_nfce;
            cash_agrupamento_conta_receber.nume_nfce = nume_nfce;
            return cash_agrupamento_conta_receber;
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_agrupamento_conta_receber {
            get {
                return this._codi_agrupamento_conta_receber;
            }
            set {
                if (this._codi_agrupamento_conta_receber != value) {
                    this.Oncodi_agrupamento_conta_receberChanging(value);
                    this.ReportPropertyChanging("codi_agrupamento_conta_receber");
                    this._codi_agrupamento_conta_receber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber");
                    this.ReportPropertyChanged("codi_agrupamento_conta_receber");
                    this.Oncodi_agrupamento_conta_receberChanged();
                }
            }
        }
        private int _codi_agrupamento_conta_receber;
        partial void Oncodi_agrupamento_conta_receberChanging(int value);
        partial void Oncodi_agrupamento_conta_receberChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_empresa {
            get {
                return this._codi_empresa;
            }
            set {
                this.Oncodi_empresaChanging(value);
                this.ReportPropertyChanging("codi_empresa");
                this._codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
                this.Oncodi_empresaChanged();
            }
        }
        private global::System.Nullable<short> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<short> value);
        partial void Oncodi_empresaChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_relacionamento {
            get {
                return this._codi_relacionamento;
            }
            set {
                this.Oncodi_relacionamentoChanging(value);
                this.ReportPropertyChanging("codi_relacionamento");
                this._codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento");
                this.ReportPropertyChanged("codi_relacionamento");
                this.Oncodi_relacionamentoChanged();
            }
        }
        private global::System.Nullable<short> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(global::System.Nullable<short> value);
        partial void Oncodi_relacionamentoChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_carteira_cobranca {
            get {
                return this._codi_carteira_cobranca;
            }
            set {
                this.Oncodi_carteira_cobrancaChanging(value);
                this.ReportPropertyChanging("codi_carteira_cobranca");
                this._codi_carteira_cobranca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_carteira_cobranca");
                this.ReportPropertyChanged("codi_carteira_cobranca");
                this.Oncodi_carteira_cobrancaChanged();
            }
        }
        private global::System.Nullable<short> _codi_carteira_cobranca;
        partial void Oncodi_carteira_cobrancaChanging(global::System.Nullable<short> value);
        partial void Oncodi_carteira_cobrancaChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime data_agrupamento {
            get {
                return this._data_agrupamento;
            }
            set {
                this.Ondata_agrupamentoChanging(value);
                this.ReportPropertyChanging("data_agrupamento");
                this._data_agrupamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_agrupamento");
                this.ReportPropertyChanged("data_agrupamento");
                this.Ondata_agrupamentoChanged();
            }
        }
        private global::System.DateTime _data_agrupamento;
        partial void Ondata_agrupamentoChanging(global::System.DateTime value);
        partial void Ondata_agrupamentoChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime data_vencimento {
            get {
                return this._data_vencimento;
            }
            set {
                this.Ondata_vencimentoChanging(value);
                this.ReportPropertyChanging("data_vencimento");
                this._data_vencimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_vencimento");
                this.ReportPropertyChanged("data_vencimento");
                this.Ondata_vencimentoChanged();
            }
        }
        private global::System.DateTime _data_vencimento;
        partial void Ondata_vencimentoChanging(global::System.DateTime value);
        partial void Ondata_vencimentoChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime data_recebimento {
            get {
                return this._data_recebimento;
            }
            set {
                this.Ondata_recebimentoChanging(value);
                this.ReportPropertyChanging("data_recebimento");
                this._data_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_recebimento");
                this.ReportPropertyChanged("data_recebimento");
                this.Ondata_recebimentoChanged();
            }
        }
        private global::System.DateTime _data_recebimento;
        partial void Ondata_recebimentoChanging(global::System.DateTime value);
        partial void Ondata_recebimentoChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_documento {
            get {
                return this._valo_documento;
            }
            set {
                this.Onvalo_documentoChanging(value);
                this.ReportPropertyChanging("valo_documento");
                this._valo_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_documento");
                this.ReportPropertyChanged("valo_documento");
                this.Onvalo_documentoChanged();
            }
        }
        private decimal _valo_documento;
        partial void Onvalo_documentoChanging(decimal value);
        partial void Onvalo_documentoChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_liquido {
            get {
                return this._valo_liquido;
            }
            set {
                this.Onvalo_liquidoChanging(value);
                this.ReportPropertyChanging("valo_liquido");
                this._valo_liquido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_liquido");
                this.ReportPropertyChanged("valo_liquido");
                this.Onvalo_liquidoChanged();
            }
        }
        private decimal _valo_liquido;
        partial void Onvalo_liquidoChanging(decimal value);
        partial void Onvalo_liquidoChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_liquidado {
            get {
                return this._valo_liquidado;
            }
            set {
                this.Onvalo_liquidadoChanging(value);
                this.ReportPropertyChanging("valo_liquidado");
                this._valo_liquidado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_liquidado");
                this.ReportPropertyChanged("valo_liquidado");
                this.Onvalo_liquidadoChanged();
            }
        }
        private decimal _valo_liquidado;
        partial void Onvalo_liquidadoChanging(decimal value);
        partial void Onvalo_liquidadoChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_aberto {
            get {
                return this._valo_aberto;
            }
            set {
                this.Onvalo_abertoChanging(value);
                this.ReportPropertyChanging("valo_aberto");
                this._valo_aberto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_aberto");
                this.ReportPropertyChanged("valo_aberto");
                this.Onvalo_abertoChanged();
            }
        }
        private decimal _valo_aberto;
        partial void Onvalo_abertoChanging(decimal value);
        partial void Onvalo_abertoChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string situ_conta {
            get {
                return this._situ_conta;
            }
            set {
                this.Onsitu_contaChanging(value);
                this.ReportPropertyChanging("situ_conta");
                this._situ_conta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "situ_conta");
                this.ReportPropertyChanged("situ_conta");
                this.Onsitu_contaChanged();
            }
        }
        private string _situ_conta;
        partial void Onsitu_contaChanging(string value);
        partial void Onsitu_contaChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal perc_multa {
            get {
                return this._perc_multa;
            }
            set {
                this.Onperc_multaChanging(value);
                this.ReportPropertyChanging("perc_multa");
                this._perc_multa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_multa");
                this.ReportPropertyChanged("perc_multa");
                this.Onperc_multaChanged();
            }
        }
        private decimal _perc_multa;
        partial void Onperc_multaChanging(decimal value);
        partial void Onperc_multaChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal perc_juro_diario {
            get {
                return this._perc_juro_diario;
            }
            set {
                this.Onperc_juro_diarioChanging(value);
                this.ReportPropertyChanging("perc_juro_diario");
                this._perc_juro_diario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_juro_diario");
                this.ReportPropertyChanged("perc_juro_diario");
                this.Onperc_juro_diarioChanged();
            }
        }
        private decimal _perc_juro_diario;
        partial void Onperc_juro_diarioChanging(decimal value);
        partial void Onperc_juro_diarioChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string obse_documento {
            get {
                return this._obse_documento;
            }
            set {
                this.Onobse_documentoChanging(value);
                this.ReportPropertyChanging("obse_documento");
                this._obse_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_documento");
                this.ReportPropertyChanged("obse_documento");
                this.Onobse_documentoChanged();
            }
        }
        private string _obse_documento;
        partial void Onobse_documentoChanging(string value);
        partial void Onobse_documentoChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime data_vencimento_inicial {
            get {
                return this._data_vencimento_inicial;
            }
            set {
                this.Ondata_vencimento_inicialChanging(value);
                this.ReportPropertyChanging("data_vencimento_inicial");
                this._data_vencimento_inicial = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_vencimento_inicial");
                this.ReportPropertyChanged("data_vencimento_inicial");
                this.Ondata_vencimento_inicialChanged();
            }
        }
        private global::System.DateTime _data_vencimento_inicial;
        partial void Ondata_vencimento_inicialChanging(global::System.DateTime value);
        partial void Ondata_vencimento_inicialChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime data_vencimento_final {
            get {
                return this._data_vencimento_final;
            }
            set {
                this.Ondata_vencimento_finalChanging(value);
                this.ReportPropertyChanging("data_vencimento_final");
                this._data_vencimento_final = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_vencimento_final");
                this.ReportPropertyChanged("data_vencimento_final");
                this.Ondata_vencimento_finalChanged();
            }
        }
        private global::System.DateTime _data_vencimento_final;
        partial void Ondata_vencimento_finalChanging(global::System.DateTime value);
        partial void Ondata_vencimento_finalChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime data_emissao_inicial {
            get {
                return this._data_emissao_inicial;
            }
            set {
                this.Ondata_emissao_inicialChanging(value);
                this.ReportPropertyChanging("data_emissao_inicial");
                this._data_emissao_inicial = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_emissao_inicial");
                this.ReportPropertyChanged("data_emissao_inicial");
                this.Ondata_emissao_inicialChanged();
            }
        }
        private global::System.DateTime _data_emissao_inicial;
        partial void Ondata_emissao_inicialChanging(global::System.DateTime value);
        partial void Ondata_emissao_inicialChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime data_emissao_final {
            get {
                return this._data_emissao_final;
            }
            set {
                this.Ondata_emissao_finalChanging(value);
                this.ReportPropertyChanging("data_emissao_final");
                this._data_emissao_final = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_emissao_final");
                this.ReportPropertyChanged("data_emissao_final");
                this.Ondata_emissao_finalChanged();
            }
        }
        private global::System.DateTime _data_emissao_final;
        partial void Ondata_emissao_finalChanging(global::System.DateTime value);
        partial void Ondata_emissao_finalChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime data_juros {
            get {
                return this._data_juros;
            }
            set {
                this.Ondata_jurosChanging(value);
                this.ReportPropertyChanging("data_juros");
                this._data_juros = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_juros");
                this.ReportPropertyChanged("data_juros");
                this.Ondata_jurosChanged();
            }
        }
        private global::System.DateTime _data_juros;
        partial void Ondata_jurosChanging(global::System.DateTime value);
        partial void Ondata_jurosChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_carteira_cobranca_agrupar {
            get {
                return this._codi_carteira_cobranca_agrupar;
            }
            set {
                this.Oncodi_carteira_cobranca_agruparChanging(value);
                this.ReportPropertyChanging("codi_carteira_cobranca_agrupar");
                this._codi_carteira_cobranca_agrupar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_carteira_cobranca_agrupar");
                this.ReportPropertyChanged("codi_carteira_cobranca_agrupar");
                this.Oncodi_carteira_cobranca_agruparChanged();
            }
        }
        private global::System.Nullable<short> _codi_carteira_cobranca_agrupar;
        partial void Oncodi_carteira_cobranca_agruparChanging(global::System.Nullable<short> value);
        partial void Oncodi_carteira_cobranca_agruparChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal perc_acrescimo {
            get {
                return this._perc_acrescimo;
            }
            set {
                this.Onperc_acrescimoChanging(value);
                this.ReportPropertyChanging("perc_acrescimo");
                this._perc_acrescimo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_acrescimo");
                this.ReportPropertyChanged("perc_acrescimo");
                this.Onperc_acrescimoChanged();
            }
        }
        private decimal _perc_acrescimo;
        partial void Onperc_acrescimoChanging(decimal value);
        partial void Onperc_acrescimoChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_acrescimo {
            get {
                return this._valo_acrescimo;
            }
            set {
                this.Onvalo_acrescimoChanging(value);
                this.ReportPropertyChanging("valo_acrescimo");
                this._valo_acrescimo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_acrescimo");
                this.ReportPropertyChanged("valo_acrescimo");
                this.Onvalo_acrescimoChanged();
            }
        }
        private decimal _valo_acrescimo;
        partial void Onvalo_acrescimoChanging(decimal value);
        partial void Onvalo_acrescimoChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal perc_deducao {
            get {
                return this._perc_deducao;
            }
            set {
                this.Onperc_deducaoChanging(value);
                this.ReportPropertyChanging("perc_deducao");
                this._perc_deducao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_deducao");
                this.ReportPropertyChanged("perc_deducao");
                this.Onperc_deducaoChanged();
            }
        }
        private decimal _perc_deducao;
        partial void Onperc_deducaoChanging(decimal value);
        partial void Onperc_deducaoChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_deducao {
            get {
                return this._valo_deducao;
            }
            set {
                this.Onvalo_deducaoChanging(value);
                this.ReportPropertyChanging("valo_deducao");
                this._valo_deducao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_deducao");
                this.ReportPropertyChanged("valo_deducao");
                this.Onvalo_deducaoChanged();
            }
        }
        private decimal _valo_deducao;
        partial void Onvalo_deducaoChanging(decimal value);
        partial void Onvalo_deducaoChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_nfe {
            get {
                return this._codi_nfe;
            }
            set {
                this.Oncodi_nfeChanging(value);
                this.ReportPropertyChanging("codi_nfe");
                this._codi_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfe");
                this.ReportPropertyChanged("codi_nfe");
                this.Oncodi_nfeChanged();
            }
        }
        private int _codi_nfe;
        partial void Oncodi_nfeChanging(int value);
        partial void Oncodi_nfeChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int nume_nfe {
            get {
                return this._nume_nfe;
            }
            set {
                this.Onnume_nfeChanging(value);
                this.ReportPropertyChanging("nume_nfe");
                this._nume_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nfe");
                this.ReportPropertyChanged("nume_nfe");
                this.Onnume_nfeChanged();
            }
        }
        private int _nume_nfe;
        partial void Onnume_nfeChanging(int value);
        partial void Onnume_nfeChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool stat_entra_cartao_deb_cred {
            get {
                return this._stat_entra_cartao_deb_cred;
            }
            set {
                this.Onstat_entra_cartao_deb_credChanging(value);
                this.ReportPropertyChanging("stat_entra_cartao_deb_cred");
                this._stat_entra_cartao_deb_cred = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_entra_cartao_deb_cred");
                this.ReportPropertyChanged("stat_entra_cartao_deb_cred");
                this.Onstat_entra_cartao_deb_credChanged();
            }
        }
        private bool _stat_entra_cartao_deb_cred;
        partial void Onstat_entra_cartao_deb_credChanging(bool value);
        partial void Onstat_entra_cartao_deb_credChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nume_boleto {
            get {
                return this._nume_boleto;
            }
            set {
                this.Onnume_boletoChanging(value);
                this.ReportPropertyChanging("nume_boleto");
                this._nume_boleto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_boleto");
                this.ReportPropertyChanged("nume_boleto");
                this.Onnume_boletoChanged();
            }
        }
        private string _nume_boleto;
        partial void Onnume_boletoChanging(string value);
        partial void Onnume_boletoChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string info_adicional_boleto {
            get {
                return this._info_adicional_boleto;
            }
            set {
                this.Oninfo_adicional_boletoChanging(value);
                this.ReportPropertyChanging("info_adicional_boleto");
                this._info_adicional_boleto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "info_adicional_boleto");
                this.ReportPropertyChanged("info_adicional_boleto");
                this.Oninfo_adicional_boletoChanged();
            }
        }
        private string _info_adicional_boleto;
        partial void Oninfo_adicional_boletoChanging(string value);
        partial void Oninfo_adicional_boletoChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_nfce {
            get {
                return this._codi_nfce;
            }
            set {
                this.Oncodi_nfceChanging(value);
                this.ReportPropertyChanging("codi_nfce");
                this._codi_nfce = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfce");
                this.ReportPropertyChanged("codi_nfce");
                this.Oncodi_nfceChanged();
            }
        }
        private int _codi_nfce;
        partial void Oncodi_nfceChanging(int value);
        partial void Oncodi_nfceChanged();
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int nume_nfce {
            get {
                return this._nume_nfce;
            }
            set {
                this.Onnume_nfceChanging(value);
                this.ReportPropertyChanging("nume_nfce");
                this._nume_nfce = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nfce");
                this.ReportPropertyChanged("nume_nfce");
                this.Onnume_nfceChanged();
            }
        }
        private int _nume_nfce;
        partial void Onnume_nfceChanging(int value);
        partial void Onnume_nfceChanged();
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_agrupamento_conta_recebercash_agrupamento_conta_receber_item", "cash" +
            "_agrupamento_conta_receber_item")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<cash_agrupamento_conta_receber_item> cash_agrupamento_conta_receber_item {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<cash_agrupamento_conta_receber_item>("DalvatecModelo.cash_agrupamento_conta_recebercash_agrupamento_conta_receber_item", "cash_" +
                        "agrupamento_conta_receber_item");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<cash_agrupamento_conta_receber_item>("DalvatecModelo.cash_agrupamento_conta_recebercash_agrupamento_conta_receber_item", "cash_" +
                            "agrupamento_conta_receber_item", value);
                }
            }
        }
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "geral_relacionamentocash_agrupamento_conta_receber", "geral_relacionamen" +
            "to")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::Dalvatec.geral_relacionamento geral_relacionamento {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Dalvatec.geral_relacionamento>("DalvatecModelo.geral_relacionamentocash_agrupamento_conta_receber", "geral_relacionamento").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Dalvatec.geral_relacionamento>("DalvatecModelo.geral_relacionamentocash_agrupamento_conta_receber", "geral_relacionamento").Value = value;
            }
        }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.geral_relacionamento> geral_relacionamentoReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Dalvatec.geral_relacionamento>("DalvatecModelo.geral_relacionamentocash_agrupamento_conta_receber", "geral_relacionamento");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Dalvatec.geral_relacionamento>("DalvatecModelo.geral_relacionamentocash_agrupamento_conta_receber", "geral_relacionamento", value);
                }
            }
        }
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_agrupamento_conta_recebercash_agrupamento_conta_receber_recebi" +
            "mento", "cash_agrupamento_conta_receber_recebimento")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<cash_agrupamento_conta_receber_recebimento> cash_agrupamento_conta_receber_recebimento {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<cash_agrupamento_conta_receber_recebimento>("DalvatecModelo.cash_agrupamento_conta_recebercash_agrupamento_conta_receber_recebimento" +
                        "", "cash_agrupamento_conta_receber_recebimento");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<cash_agrupamento_conta_receber_recebimento>("DalvatecModelo.cash_agrupamento_conta_recebercash_agrupamento_conta_receber_recebimento" +
                            "", "cash_agrupamento_conta_receber_recebimento", value);
                }
            }
        }
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_carteira_cobrancacash_agrupamento_conta_receber", "cash_carteir" +
            "a_cobranca")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::Dalvatec.cash_carteira_cobranca cash_carteira_cobranca {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_carteira_cobranca>("DalvatecModelo.cash_carteira_cobrancacash_agrupamento_conta_receber", "cash_carteira_cobranca").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_carteira_cobranca>("DalvatecModelo.cash_carteira_cobrancacash_agrupamento_conta_receber", "cash_carteira_cobranca").Value = value;
            }
        }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.cash_carteira_cobranca> cash_carteira_cobrancaReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_carteira_cobranca>("DalvatecModelo.cash_carteira_cobrancacash_agrupamento_conta_receber", "cash_carteira_cobranca");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Dalvatec.cash_carteira_cobranca>("DalvatecModelo.cash_carteira_cobrancacash_agrupamento_conta_receber", "cash_carteira_cobranca", value);
                }
            }
        }
    }
}
