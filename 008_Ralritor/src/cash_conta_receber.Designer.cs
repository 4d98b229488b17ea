using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor
{
    #region Entidades
    
    /// <summary>
    /// Não há descrição da tabela no dicionário de dados.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="cash_conta_receber")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class cash_conta_receber : EntityObject
    {
        #region Fábrica para o construtor de objeto
        /// <summary>
        /// Crie um novo objeto cash_conta_receber.
        /// </summary>
        /// <param name="codi_conta_receber">Valor inicial da propriedade codi_conta_receber.</param>
        /// <param name="stat_perdida">Valor inicial da propriedade stat_perdida.</param>
        /// <param name="nume_nfe">Valor inicial da propriedade nume_nfe.</param>
        /// <param name="valo_duplicata">Valor inicial da propriedade valo_duplicata.</param>
        /// <param name="codi_pedido_venda_semente">Valor inicial da propriedade codi_pedido_venda_semente.</param>
        /// <param name="codi_venda_grao_comercial">Valor inicial da propriedade codi_venda_grao_comercial.</param>
        /// <param name="stat_marcada">Valor inicial da propriedade stat_marcada.</param>
        public static cash_conta_receber Createcash_conta_receber(global::System.Int32 codi_conta_receber, global::System.Boolean stat_perdida, global::System.Int32 nume_nfe, global::System.Decimal valo_duplicata, global::System.Int32 codi_pedido_venda_semente, global::System.Int16 codi_venda_grao_comercial, global::System.Boolean stat_marcada)
        {
            return new cash_conta_receber() 
			{ codi_conta_receber = codi_conta_receber, stat_perdida = stat_perdida, nume_nfe = nume_nfe, valo_duplicata = valo_duplicata, codi_pedido_venda_semente = codi_pedido_venda_semente, codi_venda_grao_comercial = codi_venda_grao_comercial, stat_marcada = stat_marcada };
        }
        #endregion

        #region Propriedades primitivas
    
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_conta_receber
        {
            get
            {
                return this._codi_conta_receber;
            }
            set
            {
                if (this._codi_conta_receber != value)
                {
                    this.ReportPropertyChanging("codi_conta_receber");
                    this._codi_conta_receber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_receber");
                    this.ReportPropertyChanged("codi_conta_receber");
                }
            }
        }
        private global::System.Int32 _codi_conta_receber;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return this._codi_empresa;
            }
            set
            {
                this.ReportPropertyChanging("codi_empresa");
                this._codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_agrupamento
        {
            get
            {
                return this._codi_agrupamento;
            }
            set
            {
                this.ReportPropertyChanging("codi_agrupamento");
                this._codi_agrupamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_agrupamento");
                this.ReportPropertyChanged("codi_agrupamento");
            }
        }
        private Nullable<global::System.Int32> _codi_agrupamento;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_provisao
        {
            get
            {
                return this._codi_provisao;
            }
            set
            {
                this.ReportPropertyChanging("codi_provisao");
                this._codi_provisao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_provisao");
                this.ReportPropertyChanged("codi_provisao");
            }
        }
        private Nullable<global::System.Int32> _codi_provisao;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_carteira_cobranca
        {
            get
            {
                return this._codi_carteira_cobranca;
            }
            set
            {
                this.ReportPropertyChanging("codi_carteira_cobranca");
                this._codi_carteira_cobranca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_carteira_cobranca");
                this.ReportPropertyChanged("codi_carteira_cobranca");
            }
        }
        private Nullable<global::System.Int16> _codi_carteira_cobranca;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_documento
        {
            get
            {
                return this._nume_documento;
            }
            set
            {
                this.ReportPropertyChanging("nume_documento");
                this._nume_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_documento");
                this.ReportPropertyChanged("nume_documento");
            }
        }
        private global::System.String _nume_documento;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_parcela_atual
        {
            get
            {
                return this._nume_parcela_atual;
            }
            set
            {
                this.ReportPropertyChanging("nume_parcela_atual");
                this._nume_parcela_atual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_parcela_atual");
                this.ReportPropertyChanged("nume_parcela_atual");
            }
        }
        private Nullable<global::System.Int16> _nume_parcela_atual;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_parcela_total
        {
            get
            {
                return this._nume_parcela_total;
            }
            set
            {
                this.ReportPropertyChanging("nume_parcela_total");
                this._nume_parcela_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_parcela_total");
                this.ReportPropertyChanged("nume_parcela_total");
            }
        }
        private Nullable<global::System.Int16> _nume_parcela_total;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_documento
        {
            get
            {
                return this._tipo_documento;
            }
            set
            {
                this.ReportPropertyChanging("tipo_documento");
                this._tipo_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_documento");
                this.ReportPropertyChanged("tipo_documento");
            }
        }
        private global::System.String _tipo_documento;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_documento
        {
            get
            {
                return this._valo_documento;
            }
            set
            {
                this.ReportPropertyChanging("valo_documento");
                this._valo_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_documento");
                this.ReportPropertyChanged("valo_documento");
            }
        }
        private Nullable<global::System.Decimal> _valo_documento;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_documento
        {
            get
            {
                return this._obse_documento;
            }
            set
            {
                this.ReportPropertyChanging("obse_documento");
                this._obse_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_documento");
                this.ReportPropertyChanged("obse_documento");
            }
        }
        private global::System.String _obse_documento;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_emissao
        {
            get
            {
                return this._data_emissao;
            }
            set
            {
                this.ReportPropertyChanging("data_emissao");
                this._data_emissao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_emissao");
                this.ReportPropertyChanged("data_emissao");
            }
        }
        private Nullable<global::System.DateTime> _data_emissao;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_vencimento
        {
            get
            {
                return this._data_vencimento;
            }
            set
            {
                this.ReportPropertyChanging("data_vencimento");
                this._data_vencimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_vencimento");
                this.ReportPropertyChanged("data_vencimento");
            }
        }
        private Nullable<global::System.DateTime> _data_vencimento;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_recebimento
        {
            get
            {
                return this._data_recebimento;
            }
            set
            {
                this.ReportPropertyChanging("data_recebimento");
                this._data_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_recebimento");
                this.ReportPropertyChanged("data_recebimento");
            }
        }
        private Nullable<global::System.DateTime> _data_recebimento;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_liquido
        {
            get
            {
                return this._valo_liquido;
            }
            set
            {
                this.ReportPropertyChanging("valo_liquido");
                this._valo_liquido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_liquido");
                this.ReportPropertyChanged("valo_liquido");
            }
        }
        private Nullable<global::System.Decimal> _valo_liquido;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_liquidado
        {
            get
            {
                return this._valo_liquidado;
            }
            set
            {
                this.ReportPropertyChanging("valo_liquidado");
                this._valo_liquidado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_liquidado");
                this.ReportPropertyChanged("valo_liquidado");
            }
        }
        private Nullable<global::System.Decimal> _valo_liquidado;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_aberto
        {
            get
            {
                return this._valo_aberto;
            }
            set
            {
                this.ReportPropertyChanging("valo_aberto");
                this._valo_aberto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_aberto");
                this.ReportPropertyChanged("valo_aberto");
            }
        }
        private Nullable<global::System.Decimal> _valo_aberto;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String situ_conta
        {
            get
            {
                return this._situ_conta;
            }
            set
            {
                this.ReportPropertyChanging("situ_conta");
                this._situ_conta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "situ_conta");
                this.ReportPropertyChanged("situ_conta");
            }
        }
        private global::System.String _situ_conta;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return this._codi_relacionamento;
            }
            set
            {
                this.ReportPropertyChanging("codi_relacionamento");
                this._codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento");
                this.ReportPropertyChanged("codi_relacionamento");
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_safra
        {
            get
            {
                return this._codi_safra;
            }
            set
            {
                this.ReportPropertyChanging("codi_safra");
                this._codi_safra = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_safra");
                this.ReportPropertyChanged("codi_safra");
            }
        }
        private Nullable<global::System.Int16> _codi_safra;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_bandeira_cartao
        {
            get
            {
                return this._codi_bandeira_cartao;
            }
            set
            {
                this.ReportPropertyChanging("codi_bandeira_cartao");
                this._codi_bandeira_cartao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_bandeira_cartao");
                this.ReportPropertyChanged("codi_bandeira_cartao");
            }
        }
        private Nullable<global::System.Int16> _codi_bandeira_cartao;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_operacao_cartao
        {
            get
            {
                return this._tipo_operacao_cartao;
            }
            set
            {
                this.ReportPropertyChanging("tipo_operacao_cartao");
                this._tipo_operacao_cartao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_operacao_cartao");
                this.ReportPropertyChanged("tipo_operacao_cartao");
            }
        }
        private global::System.String _tipo_operacao_cartao;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_origem
        {
            get
            {
                return this._tipo_origem;
            }
            set
            {
                this.ReportPropertyChanging("tipo_origem");
                this._tipo_origem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_origem");
                this.ReportPropertyChanged("tipo_origem");
            }
        }
        private global::System.String _tipo_origem;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_venda_ralritor
        {
            get
            {
                return this._codi_venda_ralritor;
            }
            set
            {
                this.ReportPropertyChanging("codi_venda_ralritor");
                this._codi_venda_ralritor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda_ralritor");
                this.ReportPropertyChanged("codi_venda_ralritor");
            }
        }
        private Nullable<global::System.Int32> _codi_venda_ralritor;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_fatura
        {
            get
            {
                return this._nume_fatura;
            }
            set
            {
                this.ReportPropertyChanging("nume_fatura");
                this._nume_fatura = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_fatura");
                this.ReportPropertyChanged("nume_fatura");
            }
        }
        private global::System.String _nume_fatura;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_ordem_duplicata
        {
            get
            {
                return this._nume_ordem_duplicata;
            }
            set
            {
                this.ReportPropertyChanging("nume_ordem_duplicata");
                this._nume_ordem_duplicata = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_ordem_duplicata");
                this.ReportPropertyChanged("nume_ordem_duplicata");
            }
        }
        private global::System.String _nume_ordem_duplicata;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_fatura
        {
            get
            {
                return this._valo_fatura;
            }
            set
            {
                this.ReportPropertyChanging("valo_fatura");
                this._valo_fatura = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_fatura");
                this.ReportPropertyChanged("valo_fatura");
            }
        }
        private Nullable<global::System.Decimal> _valo_fatura;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String prac_pagamento
        {
            get
            {
                return this._prac_pagamento;
            }
            set
            {
                this.ReportPropertyChanging("prac_pagamento");
                this._prac_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "prac_pagamento");
                this.ReportPropertyChanged("prac_pagamento");
            }
        }
        private global::System.String _prac_pagamento;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_agrupamento_conta_receber_recebimento
        {
            get
            {
                return this._codi_agrupamento_conta_receber_recebimento;
            }
            set
            {
                this.ReportPropertyChanging("codi_agrupamento_conta_receber_recebimento");
                this._codi_agrupamento_conta_receber_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber_recebimento");
                this.ReportPropertyChanged("codi_agrupamento_conta_receber_recebimento");
            }
        }
        private Nullable<global::System.Int32> _codi_agrupamento_conta_receber_recebimento;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_boleto
        {
            get
            {
                return this._nume_boleto;
            }
            set
            {
                this.ReportPropertyChanging("nume_boleto");
                this._nume_boleto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_boleto");
                this.ReportPropertyChanged("nume_boleto");
            }
        }
        private global::System.String _nume_boleto;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_perdida
        {
            get
            {
                return this._stat_perdida;
            }
            set
            {
                this.ReportPropertyChanging("stat_perdida");
                this._stat_perdida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_perdida");
                this.ReportPropertyChanged("stat_perdida");
            }
        }
        private global::System.Boolean _stat_perdida;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String info_adicional_boleto
        {
            get
            {
                return this._info_adicional_boleto;
            }
            set
            {
                this.ReportPropertyChanging("info_adicional_boleto");
                this._info_adicional_boleto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "info_adicional_boleto");
                this.ReportPropertyChanged("info_adicional_boleto");
            }
        }
        private global::System.String _info_adicional_boleto;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_nfe
        {
            get
            {
                return this._nume_nfe;
            }
            set
            {
                this.ReportPropertyChanging("nume_nfe");
                this._nume_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nfe");
                this.ReportPropertyChanged("nume_nfe");
            }
        }
        private global::System.Int32 _nume_nfe;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_duplicata
        {
            get
            {
                return this._valo_duplicata;
            }
            set
            {
                this.ReportPropertyChanging("valo_duplicata");
                this._valo_duplicata = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_duplicata");
                this.ReportPropertyChanged("valo_duplicata");
            }
        }
        private global::System.Decimal _valo_duplicata;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_pedido_venda_semente
        {
            get
            {
                return this._codi_pedido_venda_semente;
            }
            set
            {
                this.ReportPropertyChanging("codi_pedido_venda_semente");
                this._codi_pedido_venda_semente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_pedido_venda_semente");
                this.ReportPropertyChanged("codi_pedido_venda_semente");
            }
        }
        private global::System.Int32 _codi_pedido_venda_semente;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_venda_grao_comercial
        {
            get
            {
                return this._codi_venda_grao_comercial;
            }
            set
            {
                this.ReportPropertyChanging("codi_venda_grao_comercial");
                this._codi_venda_grao_comercial = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda_grao_comercial");
                this.ReportPropertyChanged("codi_venda_grao_comercial");
            }
        }
        private global::System.Int16 _codi_venda_grao_comercial;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_atend_medico
        {
            get
            {
                return this._codi_atend_medico;
            }
            set
            {
                this.ReportPropertyChanging("codi_atend_medico");
                this._codi_atend_medico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_atend_medico");
                this.ReportPropertyChanged("codi_atend_medico");
            }
        }
        private Nullable<global::System.Int32> _codi_atend_medico;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_marcada
        {
            get
            {
                return this._stat_marcada;
            }
            set
            {
                this.ReportPropertyChanging("stat_marcada");
                this._stat_marcada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_marcada");
                this.ReportPropertyChanged("stat_marcada");
            }
        }
        private global::System.Boolean _stat_marcada;
        
        /// <summary>
        /// Não há descrição da propriedade no dicionário de dados.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_contrato_recorrencia
        {
            get
            {
                return this._codi_contrato_recorrencia;
            }
            set
            {
                this.ReportPropertyChanging("codi_contrato_recorrencia");
                this._codi_contrato_recorrencia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_contrato_recorrencia");
                this.ReportPropertyChanged("codi_contrato_recorrencia");
            }
        }
        private Nullable<global::System.Int32> _codi_contrato_recorrencia;

        #endregion

        #region Propriedades de navegação
    
        /// <summary>
        /// Não há metadados de documentação disponíveis.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_venda_parcelacash_conta_receber", "ralritor_venda_parcela")]
        public EntityCollection<ralritor_venda_parcela> ralritor_venda_parcela
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_venda_parcela>("RalritorModelo.ralritor_venda_parcelacash_conta_receber", "ralritor_venda_parcela");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_venda_parcela>("RalritorModelo.ralritor_venda_parcelacash_conta_receber", "ralritor_venda_parcela", value);
                }
            }
        }

        /// <summary>
        /// Não há metadados de documentação disponíveis.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber_rateio")]
        public EntityCollection<cash_conta_receber_rateio> cash_conta_receber_rateio
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_conta_receber_rateio>("RalritorModelo.cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber_rateio");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_conta_receber_rateio>("RalritorModelo.cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber_rateio", value);
                }
            }
        }

        /// <summary>
        /// Não há metadados de documentação disponíveis.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber_dedu_acres")]
        public EntityCollection<cash_conta_receber_dedu_acres> cash_conta_receber_dedu_acres
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_conta_receber_dedu_acres>("RalritorModelo.cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber_dedu_acres");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_conta_receber_dedu_acres>("RalritorModelo.cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber_dedu_acres", value);
                }
            }
        }

        /// <summary>
        /// Não há metadados de documentação disponíveis.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_conta_recebersupra_vale_credito", "ralritor_vale_credito")]
        public EntityCollection<ralritor_vale_credito> ralritor_vale_credito
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_vale_credito>("RalritorModelo.cash_conta_recebersupra_vale_credito", "ralritor_vale_credito");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_vale_credito>("RalritorModelo.cash_conta_recebersupra_vale_credito", "ralritor_vale_credito", value);
                }
            }
        }

        /// <summary>
        /// Não há metadados de documentação disponíveis.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_conta_recebersupra_vale_credito1", "ralritor_vale_credito")]
        public EntityCollection<ralritor_vale_credito> ralritor_vale_credito1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_vale_credito>("RalritorModelo.cash_conta_recebersupra_vale_credito1", "ralritor_vale_credito");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_vale_credito>("RalritorModelo.cash_conta_recebersupra_vale_credito1", "ralritor_vale_credito", value);
                }
            }
        }

        /// <summary>
        /// Não há metadados de documentação disponíveis.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_conta_recebersupra_venda_base_parcela", "ralritor_venda_base_parcela")]
        public EntityCollection<ralritor_venda_base_parcela> ralritor_venda_base_parcela
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_venda_base_parcela>("RalritorModelo.cash_conta_recebersupra_venda_base_parcela", "ralritor_venda_base_parcela");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_venda_base_parcela>("RalritorModelo.cash_conta_recebersupra_venda_base_parcela", "ralritor_venda_base_parcela", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_conta_recebercash_conta_receber_recebimento", "cash_conta_receber_recebimento")]
        public EntityCollection<cash_conta_receber_recebimento> cash_conta_receber_recebimento
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_conta_receber_recebimento>("RalritorModelo.cash_conta_recebercash_conta_receber_recebimento", "cash_conta_receber_recebimento");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_conta_receber_recebimento>("RalritorModelo.cash_conta_recebercash_conta_receber_recebimento", "cash_conta_receber_recebimento", value);
                }
            }
        }
        #endregion

    }

    #endregion

    
}
