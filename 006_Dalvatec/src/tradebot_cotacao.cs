/*
 * Holds one row of the DalvatecModelo entity tradebot_cotacao as an Entity Framework EntityObject.
 * The row carries prices, percentages, 24-hour range figures, volume, two flags and a text status.
 * Each setter calls a partial Changing hook, ReportPropertyChanging,
 * StructuralObject.SetValidValue, ReportPropertyChanged and a partial Changed hook, in that order,
 * so the context's change tracker records every assignment. The factory takes every non-nullable
 * column, leaving only orig_trade and stat_trade null. No figure is derived in this class; each is
 * stored exactly as the caller assigns it.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Cação de um Ativo
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="tradebot_cotacao")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class tradebot_cotacao : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tradebot_cotacao object.
        /// </summary>
        /// <param name="codi_cotacao">Initial value of the codi_cotacao property.</param>
        /// <param name="nome_ativo">Initial value of the nome_ativo property.</param>
        /// <param name="valo_compra">Initial value of the valo_compra property.</param>
        /// <param name="valo_venda">Initial value of the valo_venda property.</param>
        /// <param name="perc_spread">Initial value of the perc_spread property.</param>
        /// <param name="perc_variacao_compra">Initial value of the perc_variacao_compra property.</param>
        /// <param name="indi_liquidez">Initial value of the indi_liquidez property.</param>
        /// <param name="valo_ultimo_preco">Initial value of the valo_ultimo_preco property.</param>
        /// <param name="data_hora_cotacao">Initial value of the data_hora_cotacao property.</param>
        /// <param name="stat_comprar">Initial value of the stat_comprar property.</param>
        /// <param name="menor_preco_24hr">Initial value of the menor_preco_24hr property.</param>
        /// <param name="maior_preco_24hr">Initial value of the maior_preco_24hr property.</param>
        /// <param name="prec_abertura_24hr">Initial value of the prec_abertura_24hr property.</param>
        /// <param name="volume_24hr">Initial value of the volume_24hr property.</param>
        /// <param name="emit_alerta">Initial value of the emit_alerta property.</param>
        public static tradebot_cotacao Createtradebot_cotacao(global::System.Int32 codi_cotacao, global::System.String nome_ativo, global::System.Decimal valo_compra, global::System.Decimal valo_venda, global::System.Decimal perc_spread, global::System.Decimal perc_variacao_compra, global::System.Decimal indi_liquidez, global::System.Decimal valo_ultimo_preco, global::System.DateTime data_hora_cotacao, global::System.Boolean stat_comprar, global::System.Decimal menor_preco_24hr, global::System.Decimal maior_preco_24hr, global::System.Decimal prec_abertura_24hr, global::System.Decimal volume_24hr, global::System.Boolean emit_alerta)
        {
            // Runs every setter on a fresh object, so nome_ativo is checked at once: a null name
            // throws and the factory returns nothing. Numeric arguments go through no range check.
            // Only orig_trade and stat_trade are left null.
            tradebot_cotacao tradebot_cotacao = new tradebot_cotacao();
            tradebot_cotacao.codi_cotacao = codi_cotacao;
            tradebot_cotacao.nome_ativo = nome_ativo;
            tradebot_cotacao.valo_compra = valo_compra;
            tradebot_cotacao.valo_venda = valo_venda;
            tradebot_cotacao.perc_spread = perc_spread;
            tradebot_cotacao.perc_variacao_compra = perc_variacao_compra;
            tradebot_cotacao.indi_liquidez = indi_liquidez;
            tradebot_cotacao.valo_ultimo_preco = valo_ultimo_preco;
            // data_hora_cotacao is required. A caller passing default(DateTime) stores
            // DateTime.MinValue, which this setter accepts like any other date.
            tradebot_cotacao.data_hora_cotacao = data_hora_cotacao;
            // A bool parameter, so it is always either true or false; no third state can be
            // passed.
            tradebot_cotacao.stat_comprar = stat_comprar;
            tradebot_cotacao.menor_preco_24hr = menor_preco_24hr;
            tradebot_cotacao.maior_preco_24hr = maior_preco_24hr;
            tradebot_cotacao.prec_abertura_24hr = prec_abertura_24hr;
            tradebot_cotacao.volume_24hr = volume_24hr;
            tradebot_cotacao.emit_alerta = emit_alerta;
            return tradebot_cotacao;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Código da Cotação
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_cotacao
        {
            get
            {
                return _codi_cotacao;
            }
            set
            {
                // Makes assigning the current key a no-op, because Entity Framework rejects
                // ReportPropertyChanging on a key member of a tracked object. Example: with
                // codi_cotacao at 5, setting 5 does nothing, while setting 6 runs all five steps.
                if (_codi_cotacao != value)
                {
                    // The Changing hook runs while the field still holds the old value. The
                    // Changed hook runs only after the tracker has been told the new one.
                    Oncodi_cotacaoChanging(value);
                    ReportPropertyChanging("codi_cotacao");
                    // For Int32, SetValidValue returns the value unchanged.
                    _codi_cotacao = StructuralObject.SetValidValue(value, "codi_cotacao");
                    ReportPropertyChanged("codi_cotacao");
                    Oncodi_cotacaoChanged();
                }
            }
        }
        /// <summary>
        /// The key field, which is 0 on an object created with new until it is assigned.
        /// </summary>
        private global::System.Int32 _codi_cotacao;
        /// <summary>
        /// If no part of this partial class implements these hooks, the language removes their
        /// calls.
        /// </summary>
        partial void Oncodi_cotacaoChanging(global::System.Int32 value);
        partial void Oncodi_cotacaoChanged();
    
        /// <summary>
        /// Nome do Ativo que esta cotando
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String nome_ativo
        {
            get
            {
                return _nome_ativo;
            }
            set
            {
                Onnome_ativoChanging(value);
                ReportPropertyChanging("nome_ativo");
                // Passing false as the isNullable argument means a null name throws a
                // ConstraintException before the field is written, so the field keeps its old
                // value and the Changed hook does not run. An empty string is accepted.
                _nome_ativo = StructuralObject.SetValidValue(value, false, "nome_ativo");
                ReportPropertyChanged("nome_ativo");
                Onnome_ativoChanged();
            }
        }
        /// <summary>
        /// Null on an object created with new, so the row has no valid name until the factory or
        /// this setter assigns one.
        /// </summary>
        private global::System.String _nome_ativo;
        partial void Onnome_ativoChanging(global::System.String value);
        partial void Onnome_ativoChanged();
    
        /// <summary>
        /// Valor de compra da cotação
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_compra
        {
            get
            {
                return _valo_compra;
            }
            set
            {
                // There is no equality check, so assigning the same price again still raises both
                // notifications and marks the column modified on a tracked object.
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
    
        /// <summary>
        /// Valor de venda da cotação
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_venda
        {
            get
            {
                return _valo_venda;
            }
            set
            {
                Onvalo_vendaChanging(value);
                ReportPropertyChanging("valo_venda");
                // The decimal is stored as given. Nothing here compares valo_venda with
                // valo_compra.
                _valo_venda = StructuralObject.SetValidValue(value, "valo_venda");
                ReportPropertyChanged("valo_venda");
                Onvalo_vendaChanged();
            }
        }
        private global::System.Decimal _valo_venda;
        partial void Onvalo_vendaChanging(global::System.Decimal value);
        partial void Onvalo_vendaChanged();
    
        /// <summary>
        /// Spread Bid Ask é a diferença percentual da compra para venda
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_spread
        {
            // Stored as assigned; no setter here derives it from valo_compra and valo_venda.
            // Changing either price therefore leaves this value as it was unless it is assigned as
            // well.
            get
            {
                return _perc_spread;
            }
            set
            {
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
    
        /// <summary>
        /// Percentual de variação do valoe de compra
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_variacao_compra
        {
            // Stored as assigned, like perc_spread. Nothing in this class recomputes it when
            // valo_compra changes.
            get
            {
                return _perc_variacao_compra;
            }
            set
            {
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
    
        /// <summary>
        /// Indice de liquidez do mercado no momento
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal indi_liquidez
        {
            // A required decimal with no range check in the setter. Negative values and zero are
            // stored like any other value.
            get
            {
                return _indi_liquidez;
            }
            set
            {
                Onindi_liquidezChanging(value);
                ReportPropertyChanging("indi_liquidez");
                _indi_liquidez = StructuralObject.SetValidValue(value, "indi_liquidez");
                ReportPropertyChanged("indi_liquidez");
                Onindi_liquidezChanged();
            }
        }
        private global::System.Decimal _indi_liquidez;
        partial void Onindi_liquidezChanging(global::System.Decimal value);
        partial void Onindi_liquidezChanged();
    
        /// <summary>
        /// Ultimo preço executado
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_ultimo_preco
        {
            // Stored as given, independent of valo_compra, valo_venda and the 24-hour range
            // columns.
            get
            {
                return _valo_ultimo_preco;
            }
            set
            {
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
    
        /// <summary>
        /// Data e Hora da cotação
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime data_hora_cotacao
        {
            // A required DateTime. On an object created with new it holds DateTime.MinValue until
            // it is assigned, and the setter does not convert its Kind.
            get
            {
                return _data_hora_cotacao;
            }
            set
            {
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
    
        /// <summary>
        /// Nome da origem dos dados da linha de raciocino
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String orig_trade
        {
            // Nullable string, left null by the factory.
            get
            {
                return _orig_trade;
            }
            set
            {
                Onorig_tradeChanging(value);
                ReportPropertyChanging("orig_trade");
                // Passing true as the isNullable argument accepts null, and empty strings are
                // stored as given.
                _orig_trade = StructuralObject.SetValidValue(value, true, "orig_trade");
                ReportPropertyChanged("orig_trade");
                Onorig_tradeChanged();
            }
        }
        private global::System.String _orig_trade;
        partial void Onorig_tradeChanging(global::System.String value);
        partial void Onorig_tradeChanged();
    
        /// <summary>
        /// Status da Cotação False-Vender True-Comprar
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_comprar
        {
            // A required bool that reads false on an object created with new until it is assigned.
            get
            {
                return _stat_comprar;
            }
            set
            {
                Onstat_comprarChanging(value);
                ReportPropertyChanging("stat_comprar");
                _stat_comprar = StructuralObject.SetValidValue(value, "stat_comprar");
                ReportPropertyChanged("stat_comprar");
                Onstat_comprarChanged();
            }
        }
        private global::System.Boolean _stat_comprar;
        partial void Onstat_comprarChanging(global::System.Boolean value);
        partial void Onstat_comprarChanged();
    
        /// <summary>
        /// Menor preço no momento 24 horas
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal menor_preco_24hr
        {
            // The setters do not tie menor_preco_24hr to maior_preco_24hr, so a low above the high
            // is stored without complaint.
            get
            {
                return _menor_preco_24hr;
            }
            set
            {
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
    
        /// <summary>
        /// Maior preço no momento 24h
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal maior_preco_24hr
        {
            // Required decimal, stored as given with no check against menor_preco_24hr or
            // valo_ultimo_preco.
            get
            {
                return _maior_preco_24hr;
            }
            set
            {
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
    
        /// <summary>
        /// Preço de abertura das ultimas 24h
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal prec_abertura_24hr
        {
            // Required decimal, and the setter does not compare it with the 24-hour low and high.
            get
            {
                return _prec_abertura_24hr;
            }
            set
            {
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
    
        /// <summary>
        /// Volume em Moeda nas ultimas 24h
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal volume_24hr
        {
            // A required decimal with no sign check, so any value passed in is kept.
            get
            {
                return _volume_24hr;
            }
            set
            {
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
    
        /// <summary>
        /// Indica que deve emitir um alerta para essa cotação por não atender uma regra de risco
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean emit_alerta
        {
            // A required bool that reads false on an object created with new, so a row built
            // without the factory carries no alert until this is set.
            get
            {
                return _emit_alerta;
            }
            set
            {
                Onemit_alertaChanging(value);
                ReportPropertyChanging("emit_alerta");
                _emit_alerta = StructuralObject.SetValidValue(value, "emit_alerta");
                ReportPropertyChanged("emit_alerta");
                Onemit_alertaChanged();
            }
        }
        private global::System.Boolean _emit_alerta;
        partial void Onemit_alertaChanging(global::System.Boolean value);
        partial void Onemit_alertaChanged();
    
        /// <summary>
        /// Status da Cotação
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String stat_trade
        {
            // Nullable string, left null by the factory.
            get
            {
                return _stat_trade;
            }
            set
            {
                Onstat_tradeChanging(value);
                ReportPropertyChanging("stat_trade");
                // Accepts both null and empty strings, because isNullable is true.
                _stat_trade = StructuralObject.SetValidValue(value, true, "stat_trade");
                ReportPropertyChanged("stat_trade");
                Onstat_tradeChanged();
            }
        }
        private global::System.String _stat_trade;
        partial void Onstat_tradeChanging(global::System.String value);
        partial void Onstat_tradeChanged();

        #endregion

    
    }
}
