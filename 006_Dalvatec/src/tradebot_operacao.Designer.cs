#pragma warning disable 1591

using System.Data.Objects.DataClasses;

namespace Dalvatec {
    
    #region Entidades
    
    /// <summary>
    /// Object representation of EntitySet 'tradebot_operacao'.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="tradebot_operacao")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class tradebot_operacao : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new tradebot_operacao object.
        /// </summary>
        /// <param name="codi_operacao">Initial value of the codi_operacao property.</param>
        /// <param name="nome_ativo">Initial value of the nome_ativo property.</param>
        /// <param name="valo_compra">Initial value of the valo_compra property.</param>
        /// <param name="valo_venda">Initial value of the valo_venda property.</param>
        /// <param name="perc_spread">Initial value of the perc_spread property.</param>
        /// <param name="perc_variacao_compra">Initial value of the perc_variacao_compra property.</param>
        /// <param name="valo_ultimo_preco">Initial value of the valo_ultimo_preco property.</param>
        /// <param name="data_hora_cotacao">Initial value of the data_hora_cotacao property.</param>
        /// <param name="menor_preco_24hr">Initial value of the menor_preco_24hr property.</param>
        /// <param name="maior_preco_24hr">Initial value of the maior_preco_24hr property.</param>
        /// <param name="maior_preco_trade">Initial value of the maior_preco_trade property.</param>
        /// <param name="ulti_preco_na_compra">Initial value of the ulti_preco_na_compra property.</param>
        /// <param name="prec_abertura_24hr">Initial value of the prec_abertura_24hr property.</param>
        /// <param name="volume_24hr">Initial value of the volume_24hr property.</param>
        /// <param name="valo_preco_anterior">Initial value of the valo_preco_anterior property.</param>
        /// <param name="qtde_moeda">Initial value of the qtde_moeda property.</param>
        /// <param name="stat_stop_loss">Initial value of the stat_stop_loss property.</param>
        public static tradebot_operacao Createtradebot_operacao(global::System.Int32 codi_operacao, global::System.String nome_ativo, global::System.Decimal valo_compra, global::System.Decimal valo_venda, global::System.Decimal perc_spread, global::System.Decimal perc_variacao_compra, global::System.Decimal valo_ultimo_preco, global::System.DateTime data_hora_cotacao, global::System.Decimal menor_preco_24hr, global::System.Decimal maior_preco_24hr, global::System.Decimal maior_preco_trade, global::System.Decimal ulti_preco_na_compra, global::System.Decimal prec_abertura_24hr, global::System.Decimal volume_24hr, global::System.Decimal valo_preco_anterior, global::System.Decimal qtde_moeda, global::System.Boolean stat_stop_loss) {
            tradebot_operacao tradebot_operacao = new tradebot_operacao();
            tradebot_operacao.codi_operacao = codi_operacao;
            tradebot_operacao.nome_ativo = nome_ativo;
            tradebot_operacao.valo_compra = valo_compra;
            tradebot_operacao.valo_venda = valo_venda;
            tradebot_operacao.perc_spread = perc_spread;
            tradebot_operacao.perc_variacao_compra = perc_variacao_compra;
            tradebot_operacao.valo_ultimo_preco = valo_ultimo_preco;
            tradebot_operacao.data_hora_cotacao = data_hora_cotacao;
            tradebot_operacao.menor_preco_24hr = menor_preco_24hr;
            tradebot_operacao.maior_preco_24hr = maior_preco_24hr;
            tradebot_operacao.maior_preco_trade = maior_preco_trade;
            tradebot_operacao.ulti_preco_na_compra = ulti_preco_na_compra;
            tradebot_operacao.prec_abertura_24hr = prec_abertura_24hr;
            tradebot_operacao.volume_24hr = volume_24hr;
            tradebot_operacao.valo_preco_anterior = valo_preco_anterior;
            tradebot_operacao.qtde_moeda = qtde_moeda;
            tradebot_operacao.stat_stop_loss = stat_stop_loss;
            return tradebot_operacao;
        }
        #endregion
        #region Simple Properties
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_operacao {
            get {
                return _codi_operacao;
            }
            set {
                if (_codi_operacao != value) {
                    OncodiPropertyChanging(value);
                    ReportPropertyChanging("codi_operacao");
                    _codi_operacao = StructuralObject.SetValidValue(value, "codi_operacao");
                    ReportPropertyChanged("codi_operacao");
                    OncodiPropertyChanged();
                }
            }
        }
        private global::System.Int32 _codi_operacao;
        partial void OncodiPropertyChanging(global::System.Int32 value);
        partial void OncodiPropertyChanged();
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_ativo {
            get {
                return _nome_ativo;
            }
            set {
                OnnomeChanging(value);
                ReportPropertyChanging("nome_ativo");
                _nome_ativo = StructuralObject.SetValidValue(value, false, "nome_ativo");
                ReportPropertyChanged("nome_ativo");
                OnnomeChanged();
            }
        }
        private global::System.String _nome_ativo;
        partial void OnnomeChanging(global::System.String value);
        partial void OnnomeChanged();
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_compra {
            get {
                return _valo_compra;
            }
            set {
                Onvalo_compraChanging(value);
                ReportPropertyChanging("valo_compra");
                _valo_compra = StructuralObject.SetValidValue(value, "valo_compra");
                ReportPropertyChanged("valo_compra");
                Onvalo_compraChanged();
            }
        }
        private global::System.Decimal _valo_compra;
        partial void Onvalo_compraChanging(global::System.Decimal value);
        partial void Onvalo_compraChanged();
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_venda {
            get {
                return _valo_venda;
            }
            set {
                Onvalo_vendaChanging(value);
                ReportPropertyChanging("valo_venda");
                _valo_venda = StructuralObject.SetValidValue(value, "valo_venda");
                ReportPropertyChanged("valo_venda");
                Onvalo_vendaChanged();
            }
        }
        private global::System.Decimal _valo_venda;
        partial void Onvalo_vendaChanging(global::System.Decimal value);
        partial void Onvalo_vendaChanged();
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal perc_spread {
            get {
                return _perc_spread;
            }
            set {
                Onperc_spreadChanging(value);
                ReportPropertyChanging("perc_spread");
                _perc_spread = StructuralObject.SetValidValue(value, "perc_spread");
                ReportPropertyChanged("perc_spread");
                Onperc_spreadChanged();
            }
        }
        private global::System.Decimal _perc_spread;
        partial void Onperc_spreadChanging(global::System.Decimal value);
        partial void Onperc_spreadChanged();
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal perc_variacao_compra {
            get {
                return _perc_variacao_compra;
            }
            set {
                Onperc_variacao_compraChanging(value);
                ReportPropertyChanging("perc_variacao_compra");
                _perc_variacao_compra = StructuralObject.SetValidValue(value, "perc_variacao_compra");
                ReportPropertyChanged("perc_variacao_compra");
                Onperc_variacao_compraChanged();
            }
        }
        private global::System.Decimal _perc_variacao_compra;
        partial void Onperc_variacao_compraChanging(global::System.Decimal value);
        partial void Onperc_variacao_compraChanged();
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_ultimo_preco {
            get {
                return _valo_ultimo_preco;
            }
            set {
                Onvalo_ultimo_precoChanging(value);
                ReportPropertyChanging("valo_ultimo_preco");
                _valo_ultimo_preco = StructuralObject.SetValidValue(value, "valo_ultimo_preco");
                ReportPropertyChanged("valo_ultimo_preco");
                Onvalo_ultimo_precoChanged();
            }
        }
        private global::System.Decimal _valo_ultimo_preco;
        partial void Onvalo_ultimo_precoChanging(global::System.Decimal value);
        partial void Onvalo_ultimo_precoChanged();
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime data_hora_cotacao {
            get {
                return _data_hora_cotacao;
            }
            set {
                Ondata_hora_cotacaoChanging(value);
                ReportPropertyChanging("data_hora_cotacao");
                _data_hora_cotacao = StructuralObject.SetValidValue(value, "data_hora_cotacao");
                ReportPropertyChanged("data_hora_cotacao");
                Ondata_hora_cotacaoChanged();
            }
        }
        private global::System.DateTime _data_hora_cotacao;
        partial void Ondata_hora_cotacaoChanging(global::System.DateTime value);
        partial void Ondata_hora_cotacaoChanged();
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal menor_preco_24hr {
            get {
                return _menor_preco_24hr;
            }
            set {
                Onmenor_preco_24hrChanging(value);
                ReportPropertyChanging("menor_preco_24hr");
                _menor_preco_24hr = StructuralObject.SetValidValue(value, "menor_preco_24hr");
                ReportPropertyChanged("menor_preco_24hr");
                Onmenor_preco_24hrChanged();
            }
        }
        private global::System.Decimal _menor_preco_24hr;
        partial void Onmenor_preco_24hrChanging(global::System.Decimal value);
        partial void Onmenor_preco_24hrChanged();
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal maior_preco_24hr {
            get {
                return _maior_preco_24hr;
            }
            set {
                Onmaior_preco_24hrChanging(value);
                ReportPropertyChanging("maior_preco_24hr");
                _maior_preco_24hr = StructuralObject.SetValidValue(value, "maior_preco_24hr");
                ReportPropertyChanged("maior_preco_24hr");
                Onmaior_preco_24hrChanged();
            }
        }
        private global::System.Decimal _maior_preco_24hr;
        partial void Onmaior_preco_24hrChanging(global::System.Decimal value);
        partial void Onmaior_preco_24hrChanged();
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal maior_preco_trade {
            get {
                return _maior_preco_trade;
            }
            set {
                Onmaior_preco_tradeChanging(value);
                ReportPropertyChanging("maior_preco_trade");
                _maior_preco_trade = StructuralObject.SetValidValue(value, "maior_preco_trade");
                ReportPropertyChanged("maior_preco_trade");
                Onmaior_preco_tradeChanged();
            }
        }
        private global::System.Decimal _maior_preco_trade;
        partial void Onmaior_preco_tradeChanging(global::System.Decimal value);
        partial void Onmaior_preco_tradeChanged();
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal ulti_preco_na_compra {
            get {
                return _ulti_preco_na_compra;
            }
            set {
                Onulti_preco_na_compraChanging(value);
                ReportPropertyChanging("ulti_preco_na_compra");
                _ulti_preco_na_compra = StructuralObject.SetValidValue(value, "ulti_preco_na_compra");
                ReportPropertyChanged("ulti_preco_na_compra");
                Onulti_preco_na_compraChanged();
            }
        }
        private global::System.Decimal _ulti_preco_na_compra;
        partial void Onulti_preco_na_compraChanging(global::System.Decimal value);
        partial void Onulti_preco_na_compraChanged();
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal prec_abertura_24hr {
            get {
                return _prec_abertura_24hr;
            }
            set {
                Onprec_abertura_24hrChanging(value);
                ReportPropertyChanging("prec_abertura_24hr");
                _prec_abertura_24hr = StructuralObject.SetValidValue(value, "prec_abertura_24hr");
                ReportPropertyChanged("prec_abertura_24hr");
                Onprec_abertura_24hrChanged();
            }
        }
        private global::System.Decimal _prec_abertura_24hr;
        partial void Onprec_abertura_24hrChanging(global::System.Decimal value);
        partial void Onprec_abertura_24hrChanged();
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal volume_24hr {
            get {
                return _volume_24hr;
            }
            set {
                Onvolume_24hrChanging(value);
                ReportPropertyChanging("volume_24hr");
                _volume_24hr = StructuralObject.SetValidValue(value, "volume_24hr");
                ReportPropertyChanged("volume_24hr");
                Onvolume_24hrChanged();
            }
        }
        private global::System.Decimal _volume_24hr;
        partial void Onvolume_24hrChanging(global::System.Decimal value);
        partial void Onvolume_24hrChanged();
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String stat_trade {
            get {
                return _stat_trade;
            }
            set {
                Onstat_tradeChanging(value);
                ReportPropertyChanging("stat_trade");
                _stat_trade = StructuralObject.SetValidValue(value, true, "stat_trade");
                ReportPropertyChanged("stat_trade");
                Onstat_tradeChanged();
            }
        }
        private global::System.String _stat_trade;
        partial void Onstat_tradeChanging(global::System.String value);
        partial void Onstat_tradeChanged();
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String orde_id {
            get {
                return _orde_id;
            }
            set {
                Onorde_idChanging(value);
                ReportPropertyChanging("orde_id");
                _orde_id = StructuralObject.SetValidValue(value, true, "orde_id");
                ReportPropertyChanged("orde_id");
                Onorde_idChanged();
            }
        }
        private global::System.String _orde_id;
        partial void Onorde_idChanging(global::System.String value);
        partial void Onorde_idChanged();
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_preco_anterior {
            get {
                return _valo_preco_anterior;
            }
            set {
                Onvalo_preco_anteriorChanging(value);
                ReportPropertyChanging("valo_preco_anterior");
                _valo_preco_anterior = StructuralObject.SetValidValue(value, "valo_preco_anterior");
                ReportPropertyChanged("valo_preco_anterior");
                Onvalo_preco_anteriorChanged();
            }
        }
        private global::System.Decimal _valo_preco_anterior;
        partial void Onvalo_preco_anteriorChanging(global::System.Decimal value);
        partial void Onvalo_preco_anteriorChanged();
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal qtde_moeda {
            get {
                return _qtde_moeda;
            }
            set {
                Onqtde_moedaChanging(value);
                ReportPropertyChanging("qtde_moeda");
                _qtde_moeda = StructuralObject.SetValidValue(value, "qtde_moeda");
                ReportPropertyChanged("qtde_moeda");
                Onqtde_moedaChanged();
            }
        }
        private global::System.Decimal _qtde_moeda;
        partial void Onqtde_moedaChanging(global::System.Decimal value);
        partial void Onqtde_moedaChanged();
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_stop_loss {
            get {
                return _stat_stop_loss;
            }
            set {
                Onstat_stop_lossChanging(value);
                ReportPropertyChanging("stat_stop_loss");
                _stat_stop_loss = StructuralObject.SetValidValue(value, "stat_stop_loss");
                ReportPropertyChanged("stat_stop_loss");
                Onstat_stop_lossChanged();
            }
        }
        private global::System.Boolean _stat_stop_loss;
        partial void Onstat_stop_lossChanging(global::System.Boolean value);
        partial void Onstat_stop_lossChanged();
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String orig_trade {
            get {
                return _orig_trade;
            }
            set {
                Onorig_tradeChanging(value);
                ReportPropertyChanging("orig_trade");
                _orig_trade = StructuralObject.SetValidValue(value, true, "orig_trade");
                ReportPropertyChanged("orig_trade");
                Onorig_tradeChanged();
            }
        }
        private global::System.String _orig_trade;
        partial void Onorig_tradeChanging(global::System.String value);
        partial void Onorig_tradeChanged();
        #endregion
    }
    
    #endregion
    
}

#pragma warning restore 1591
