namespace Ralritor
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Xml.Serialization;

    #region Entities
        #region cash_conta_receber_dedu_acres
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="cash_conta_receber_dedu_acres")]
        [Serializable()]
        [DataContractAttribute(IsReference=true)]
        public partial class cash_conta_receber_dedu_acres : EntityObject
        {
            #region Factory Method
    
            /// <summary>
            /// Create a new cash_conta_receber_dedu_acres object.
            /// </summary>
            /// <param name="codi_conta_receber_dedu_acres">Initial value of the codi_conta_receber_dedu_acres property.</param>
            /// <param name="valo_dedu_acres">Initial value of the valo_dedu_acres property.</param>
            /// <param name="desc_dedu_acres">Initial value of the desc_dedu_acres property.</param>
            /// <param name="tipo_dedu_acres">Initial value of the tipo_dedu_acres property.</param>
            /// <param name="perc_multa">Initial value of the perc_multa property.</param>
            /// <param name="perc_juro_diario">Initial value of the perc_juro_diario property.</param>
            /// <param name="perc_deducao">Initial value of the perc_deducao property.</param>
            public static cash_conta_receber_dedu_acres Createcash_conta_receber_dedu_acres(global::System.Int32 codi_conta_receber_dedu_acres, global::System.Decimal valo_dedu_acres, global::System.String desc_dedu_acres, global::System.String tipo_dedu_acres, global::System.Decimal perc_multa, global::System.Decimal perc_juro_diario, global::System.Decimal perc_deducao)
            {
                cash_conta_receber_dedu_acres cash_conta_receber_dedu_acres = new cash_conta_receber_dedu_acres();
                cash_conta_receber_dedu_acres.codi_conta_receber_dedu_acres = codi_conta_receber_dedu_acres;
                cash_conta_receber_dedu_acres.valo_dedu_acres = valo_dedu_acres;
                cash_conta_receber_dedu_acres.desc_dedu_acres = desc_dedu_acres;
                cash_conta_receber_dedu_acres.tipo_dedu_acres = tipo_dedu_acres;
                cash_conta_receber_dedu_acres.perc_multa = perc_multa;
                cash_conta_receber_dedu_acres.perc_juro_diario = perc_juro_diario;
                cash_conta_receber_dedu_acres.perc_deducao = perc_deducao;
                return cash_conta_receber_dedu_acres;
            }

            #endregion

            #region Primitive Properties
        
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 codi_conta_receber_dedu_acres
            {
                get
                {
                    return _codi_conta_receber_dedu_acres;
                }
                set
                {
                    if (_codi_conta_receber_dedu_acres != value)
                    {
                        Oncodi_conta_receber_dedu_acresChanging(value);
                        ReportPropertyChanging("codi_conta_receber_dedu_acres");
                        _codi_conta_receber_dedu_acres = StructuralObject.SetValidValue(value, "codi_conta_receber_dedu_acres");
                        ReportPropertyChanged("codi_conta_receber_dedu_acres");
                        Oncodi_conta_receber_dedu_acresChanged();
                    }
                }
            }
            private global::System.Int32 _codi_conta_receber_dedu_acres;
            partial void Oncodi_conta_receber_dedu_acresChanging(global::System.Int32 value);
            partial void Oncodi_conta_receber_dedu_acresChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.Int32> codi_conta_receber
            {
                get
                {
                    return _codi_conta_receber;
                }
                set
                {
                    Oncodi_conta_receberChanging(value);
                    ReportPropertyChanging("codi_conta_receber");
                    _codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                    ReportPropertyChanged("codi_conta_receber");
                    Oncodi_conta_receberChanged();
                }
            }
            private Nullable<global::System.Int32> _codi_conta_receber;
            partial void Oncodi_conta_receberChanging(Nullable<global::System.Int32> value);
            partial void Oncodi_conta_receberChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.DateTime> data_dedu_acres
            {
                get
                {
                    return _data_dedu_acres;
                }
                set
                {
                    Ondata_dedu_acresChanging(value);
                    ReportPropertyChanging("data_dedu_acres");
                    _data_dedu_acres = StructuralObject.SetValidValue(value, "data_dedu_acres");
                    ReportPropertyChanged("data_dedu_acres");
                    Ondata_dedu_acresChanged();
                }
            }
            private Nullable<global::System.DateTime> _data_dedu_acres;
            partial void Ondata_dedu_acresChanging(Nullable<global::System.DateTime> value);
            partial void Ondata_dedu_acresChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal valo_dedu_acres
            {
                get
                {
                    return _valo_dedu_acres;
                }
                set
                {
                    Onvalo_dedu_acresChanging(value);
                    ReportPropertyChanging("valo_dedu_acres");
                    _valo_dedu_acres = StructuralObject.SetValidValue(value, "valo_dedu_acres");
                    ReportPropertyChanged("valo_dedu_acres");
                    Onvalo_dedu_acresChanged();
                }
            }
            private global::System.Decimal _valo_dedu_acres;
            partial void Onvalo_dedu_acresChanging(global::System.Decimal value);
            partial void Onvalo_dedu_acresChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.String desc_dedu_acres
            {
                get
                {
                    return _desc_dedu_acres;
                }
                set
                {
                    Ondesc_dedu_acresChanging(value);
                    ReportPropertyChanging("desc_dedu_acres");
                    _desc_dedu_acres = StructuralObject.SetValidValue(value, false, "desc_dedu_acres");
                    ReportPropertyChanged("desc_dedu_acres");
                    Ondesc_dedu_acresChanged();
                }
            }
            private global::System.String _desc_dedu_acres;
            partial void Ondesc_dedu_acresChanging(global::System.String value);
            partial void Ondesc_dedu_acresChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.String tipo_dedu_acres
            {
                get
                {
                    return _tipo_dedu_acres;
                }
                set
                {
                    Ontipo_dedu_acresChanging(value);
                    ReportPropertyChanging("tipo_dedu_acres");
                    _tipo_dedu_acres = StructuralObject.SetValidValue(value, false, "tipo_dedu_acres");
                    ReportPropertyChanged("tipo_dedu_acres");
                    Ontipo_dedu_acresChanged();
                }
            }
            private global::System.String _tipo_dedu_acres;
            partial void Ontipo_dedu_acresChanging(global::System.String value);
            partial void Ontipo_dedu_acresChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal perc_multa
            {
                get
                {
                    return _perc_multa;
                }
                set
                {
                    Onperc_multaChanging(value);
                    ReportPropertyChanging("perc_multa");
                    _perc_multa = StructuralObject.SetValidValue(value, "perc_multa");
                    ReportPropertyChanged("perc_multa");
                    Onperc_multaChanged();
                }
            }
            private global::System.Decimal _perc_multa;
            partial void Onperc_multaChanging(global::System.Decimal value);
            partial void Onperc_multaChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal perc_juro_diario
            {
                get
                {
                    return _perc_juro_diario;
                }
                set
                {
                    Onperc_juro_diarioChanging(value);
                    ReportPropertyChanging("perc_juro_diario");
                    _perc_juro_diario = StructuralObject.SetValidValue(value, "perc_juro_diario");
                    ReportPropertyChanged("perc_juro_diario");
                    Onperc_juro_diarioChanged();
                }
            }
            private global::System.Decimal _perc_juro_diario;
            partial void Onperc_juro_diarioChanging(global::System.Decimal value);
            partial void Onperc_juro_diarioChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal perc_deducao
            {
                get
                {
                    return _perc_deducao;
                }
                set
                {
                    Onperc_deducaoChanging(value);
                    ReportPropertyChanging("perc_deducao");
                    _perc_deducao = StructuralObject.SetValidValue(value, "perc_deducao");
                    ReportPropertyChanged("perc_deducao");
                    Onperc_deducaoChanged();
                }
            }
            private global::System.Decimal _perc_deducao;
            partial void Onperc_deducaoChanging(global::System.Decimal value);
            partial void Onperc_deducaoChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public global::System.String usua_responsavel
            {
                get
                {
                    return _usua_responsavel;
                }
                set
                {
                    Onusua_responsavelChanging(value);
                    ReportPropertyChanging("usua_responsavel");
                    _usua_responsavel = StructuralObject.SetValidValue(value, true, "usua_responsavel");
                    ReportPropertyChanged("usua_responsavel");
                    Onusua_responsavelChanged();
                }
            }
            private global::System.String _usua_responsavel;
            partial void Onusua_responsavelChanging(global::System.String value);
            partial void Onusua_responsavelChanged();

            #endregion

            #region Navigation Properties
        
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [XmlIgnoreAttribute()]
            [SoapIgnoreAttribute()]
            [DataMemberAttribute()]
            [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber")]
            public global::Ralritor.cash_conta_receber cash_conta_receber
            {
                get
                {
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.cash_conta_receber>("RalritorModelo.cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber").Value;
                }
                set
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.cash_conta_receber>("RalritorModelo.cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber").Value = value;
                }
            }
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [BrowsableAttribute(false)]
            [DataMemberAttribute()]
            public EntityReference<global::Ralritor.cash_conta_receber> cash_conta_receberReference
            {
                get
                {
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.cash_conta_receber>("RalritorModelo.cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber");
                }
                set
                {
                    if ((value != null))
                    {
                        ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ralritor.cash_conta_receber>("RalritorModelo.cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber", value);
                    }
                }
            }

            #endregion

        }

        #endregion

        #region cash_conta_receber_rateio
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="cash_conta_receber_rateio")]
        [Serializable()]
        [DataContractAttribute(IsReference=true)]
        public partial class cash_conta_receber_rateio : EntityObject
        {
            #region Factory Method
    
            /// <summary>
            /// Create a new cash_conta_receber_rateio object.
            /// </summary>
            /// <param name="codi_conta_receber_rateio">Initial value of the codi_conta_receber_rateio property.</param>
            /// <param name="codi_conta_radar">Initial value of the codi_conta_radar property.</param>
            public static cash_conta_receber_rateio Createcash_conta_receber_rateio(global::System.Int32 codi_conta_receber_rateio, global::System.Int32 codi_conta_radar)
            {
                cash_conta_receber_rateio cash_conta_receber_rateio = new cash_conta_receber_rateio();
                cash_conta_receber_rateio.codi_conta_receber_rateio = codi_conta_receber_rateio;
                cash_conta_receber_rateio.codi_conta_radar = codi_conta_radar;
                return cash_conta_receber_rateio;
            }

            #endregion

            #region Primitive Properties
        
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 codi_conta_receber_rateio
            {
                get
                {
                    return _codi_conta_receber_rateio;
                }
                set
                {
                    if (_codi_conta_receber_rateio != value)
                    {
                        Oncodi_conta_receber_rateioChanging(value);
                        ReportPropertyChanging("codi_conta_receber_rateio");
                        _codi_conta_receber_rateio = StructuralObject.SetValidValue(value, "codi_conta_receber_rateio");
                        ReportPropertyChanged("codi_conta_receber_rateio");
                        Oncodi_conta_receber_rateioChanged();
                    }
                }
            }
            private global::System.Int32 _codi_conta_receber_rateio;
            partial void Oncodi_conta_receber_rateioChanging(global::System.Int32 value);
            partial void Oncodi_conta_receber_rateioChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.Int32> codi_conta_receber
            {
                get
                {
                    return _codi_conta_receber;
                }
                set
                {
                    Oncodi_conta_receberChanging(value);
                    ReportPropertyChanging("codi_conta_receber");
                    _codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                    ReportPropertyChanged("codi_conta_receber");
                    Oncodi_conta_receberChanged();
                }
            }
            private Nullable<global::System.Int32> _codi_conta_receber;
            partial void Oncodi_conta_receberChanging(Nullable<global::System.Int32> value);
            partial void Oncodi_conta_receberChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.Int16> codi_centro_custo
            {
                get
                {
                    return _codi_centro_custo;
                }
                set
                {
                    Oncodi_centro_custoChanging(value);
                    ReportPropertyChanging("codi_centro_custo");
                    _codi_centro_custo = StructuralObject.SetValidValue(value, "codi_centro_custo");
                    ReportPropertyChanged("codi_centro_custo");
                    Oncodi_centro_custoChanged();
                }
            }
            private Nullable<global::System.Int16> _codi_centro_custo;
            partial void Oncodi_centro_custoChanging(Nullable<global::System.Int16> value);
            partial void Oncodi_centro_custoChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.Int16> codi_conta_operacional
            {
                get
                {
                    return _codi_conta_operacional;
                }
                set
                {
                    Oncodi_conta_operacionalChanging(value);
                    ReportPropertyChanging("codi_conta_operacional");
                    _codi_conta_operacional = StructuralObject.SetValidValue(value, "codi_conta_operacional");
                    ReportPropertyChanged("codi_conta_operacional");
                    Oncodi_conta_operacionalChanged();
                }
            }
            private Nullable<global::System.Int16> _codi_conta_operacional;
            partial void Oncodi_conta_operacionalChanging(Nullable<global::System.Int16> value);
            partial void Oncodi_conta_operacionalChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.Int16> codi_conta_contabil_debito
            {
                get
                {
                    return _codi_conta_contabil_debito;
                }
                set
                {
                    Oncodi_conta_contabil_debitoChanging(value);
                    ReportPropertyChanging("codi_conta_contabil_debito");
                    _codi_conta_contabil_debito = StructuralObject.SetValidValue(value, "codi_conta_contabil_debito");
                    ReportPropertyChanged("codi_conta_contabil_debito");
                    Oncodi_conta_contabil_debitoChanged();
                }
            }
            private Nullable<global::System.Int16> _codi_conta_contabil_debito;
            partial void Oncodi_conta_contabil_debitoChanging(Nullable<global::System.Int16> value);
            partial void Oncodi_conta_contabil_debitoChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.Int16> codi_conta_contabil_credito
            {
                get
                {
                    return _codi_conta_contabil_credito;
                }
                set
                {
                    Oncodi_conta_contabil_creditoChanging(value);
                    ReportPropertyChanging("codi_conta_contabil_credito");
                    _codi_conta_contabil_credito = StructuralObject.SetValidValue(value, "codi_conta_contabil_credito");
                    ReportPropertyChanged("codi_conta_contabil_credito");
                    Oncodi_conta_contabil_creditoChanged();
                }
            }
            private Nullable<global::System.Int16> _codi_conta_contabil_credito;
            partial void Oncodi_conta_contabil_creditoChanging(Nullable<global::System.Int16> value);
            partial void Oncodi_conta_contabil_creditoChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.Int16> codi_veiculo_maquina
            {
                get
                {
                    return _codi_veiculo_maquina;
                }
                set
                {
                    Oncodi_veiculo_maquinaChanging(value);
                    ReportPropertyChanging("codi_veiculo_maquina");
                    _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                    ReportPropertyChanged("codi_veiculo_maquina");
                    Oncodi_veiculo_maquinaChanged();
                }
            }
            private Nullable<global::System.Int16> _codi_veiculo_maquina;
            partial void Oncodi_veiculo_maquinaChanging(Nullable<global::System.Int16> value);
            partial void Oncodi_veiculo_maquinaChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.Decimal> valo_rateio
            {
                get
                {
                    return _valo_rateio;
                }
                set
                {
                    Onvalo_rateioChanging(value);
                    ReportPropertyChanging("valo_rateio");
                    _valo_rateio = StructuralObject.SetValidValue(value, "valo_rateio");
                    ReportPropertyChanged("valo_rateio");
                    Onvalo_rateioChanged();
                }
            }
            private Nullable<global::System.Decimal> _valo_rateio;
            partial void Onvalo_rateioChanging(Nullable<global::System.Decimal> value);
            partial void Onvalo_rateioChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.Int16> codi_safra
            {
                get
                {
                    return _codi_safra;
                }
                set
                {
                    Oncodi_safraChanging(value);
                    ReportPropertyChanging("codi_safra");
                    _codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                    ReportPropertyChanged("codi_safra");
                    Oncodi_safraChanged();
                }
            }
            private Nullable<global::System.Int16> _codi_safra;
            partial void Oncodi_safraChanging(Nullable<global::System.Int16> value);
            partial void Oncodi_safraChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 codi_conta_radar
            {
                get
                {
                    return _codi_conta_radar;
                }
                set
                {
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

            #endregion

            #region Navigation Properties
        
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [XmlIgnoreAttribute()]
            [SoapIgnoreAttribute()]
            [DataMemberAttribute()]
            [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber")]
            public global::Ralritor.cash_conta_receber cash_conta_receber
            {
                get
                {
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.cash_conta_receber>("RalritorModelo.cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber").Value;
                }
                set
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.cash_conta_receber>("RalritorModelo.cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber").Value = value;
                }
            }
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [BrowsableAttribute(false)]
            [DataMemberAttribute()]
            public EntityReference<global::Ralritor.cash_conta_receber> cash_conta_receberReference
            {
                get
                {
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.cash_conta_receber>("RalritorModelo.cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber");
                }
                set
                {
                    if ((value != null))
                    {
                        ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ralritor.cash_conta_receber>("RalritorModelo.cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber", value);
                    }
                }
            }

            #endregion

        }

        #endregion

        #region cash_conta_receber_recebimento
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="cash_conta_receber_recebimento")]
        [Serializable()]
        [DataContractAttribute(IsReference=true)]
        public partial class cash_conta_receber_recebimento : EntityObject
        {
            #region Factory Method
    
            /// <summary>
            /// Create a new cash_conta_receber_recebimento object.
            /// </summary>
            /// <param name="codi_conta_receber_recebimento">Initial value of the codi_conta_receber_recebimento property.</param>
            /// <param name="codi_caixa_diario_controle">Initial value of the codi_caixa_diario_controle property.</param>
            /// <param name="codi_conta_receber_destino">Initial value of the codi_conta_receber_destino property.</param>
            public static cash_conta_receber_recebimento Createcash_conta_receber_recebimento(global::System.Int32 codi_conta_receber_recebimento, global::System.Int32 codi_caixa_diario_controle, global::System.Int32 codi_conta_receber_destino)
            {
                cash_conta_receber_recebimento cash_conta_receber_recebimento = new cash_conta_receber_recebimento();
                cash_conta_receber_recebimento.codi_conta_receber_recebimento = codi_conta_receber_recebimento;
                cash_conta_receber_recebimento.codi_caixa_diario_controle = codi_caixa_diario_controle;
                cash_conta_receber_recebimento.codi_conta_receber_destino = codi_conta_receber_destino;
                return cash_conta_receber_recebimento;
            }

            #endregion

            #region Primitive Properties
        
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 codi_conta_receber_recebimento
            {
                get
                {
                    return _codi_conta_receber_recebimento;
                }
                set
                {
                    if (_codi_conta_receber_recebimento != value)
                    {
                        Oncodi_conta_receber_recebimentoChanging(value);
                        ReportPropertyChanging("codi_conta_receber_recebimento");
                        _codi_conta_receber_recebimento = StructuralObject.SetValidValue(value, "codi_conta_receber_recebimento");
                        ReportPropertyChanged("codi_conta_receber_recebimento");
                        Oncodi_conta_receber_recebimentoChanged();
                    }
                }
            }
            private global::System.Int32 _codi_conta_receber_recebimento;
            partial void Oncodi_conta_receber_recebimentoChanging(global::System.Int32 value);
            partial void Oncodi_conta_receber_recebimentoChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.Int16> codi_empresa
            {
                get
                {
                    return _codi_empresa;
                }
                set
                {
                    Oncodi_empresaChanging(value);
                    ReportPropertyChanging("codi_empresa");
                    _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                    ReportPropertyChanged("codi_empresa");
                    Oncodi_empresaChanged();
                }
            }
            private Nullable<global::System.Int16> _codi_empresa;
            partial void Oncodi_empresaChanging(Nullable<global::System.Int16> value);
            partial void Oncodi_empresaChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.Int32> codi_conta_receber
            {
                get
                {
                    return _codi_conta_receber;
                }
                set
                {
                    Oncodi_conta_receberChanging(value);
                    ReportPropertyChanging("codi_conta_receber");
                    _codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                    ReportPropertyChanged("codi_conta_receber");
                    Oncodi_conta_receberChanged();
                }
            }
            private Nullable<global::System.Int32> _codi_conta_receber;
            partial void Oncodi_conta_receberChanging(Nullable<global::System.Int32> value);
            partial void Oncodi_conta_receberChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.Int32> codi_agrupamento_conta_receber_recebimento
            {
                get
                {
                    return _codi_agrupamento_conta_receber_recebimento;
                }
                set
                {
                    Oncodi_agrupamento_conta_receber_recebimentoChanging(value);
                    ReportPropertyChanging("codi_agrupamento_conta_receber_recebimento");
                    _codi_agrupamento_conta_receber_recebimento = StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber_recebimento");
                    ReportPropertyChanged("codi_agrupamento_conta_receber_recebimento");
                    Oncodi_agrupamento_conta_receber_recebimentoChanged();
                }
            }
            private Nullable<global::System.Int32> _codi_agrupamento_conta_receber_recebimento;
            partial void Oncodi_agrupamento_conta_receber_recebimentoChanging(Nullable<global::System.Int32> value);
            partial void Oncodi_agrupamento_conta_receber_recebimentoChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.DateTime> data_recebimento
            {
                get
                {
                    return _data_recebimento;
                }
                set
                {
                    Ondata_recebimentoChanging(value);
                    ReportPropertyChanging("data_recebimento");
                    _data_recebimento = StructuralObject.SetValidValue(value, "data_recebimento");
                    ReportPropertyChanged("data_recebimento");
                    Ondata_recebimentoChanged();
                }
            }
            private Nullable<global::System.DateTime> _data_recebimento;
            partial void Ondata_recebimentoChanging(Nullable<global::System.DateTime> value);
            partial void Ondata_recebimentoChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.Decimal> valo_recebimento
            {
                get
                {
                    return _valo_recebimento;
                }
                set
                {
                    Onvalo_recebimentoChanging(value);
                    ReportPropertyChanging("valo_recebimento");
                    _valo_recebimento = StructuralObject.SetValidValue(value, "valo_recebimento");
                    ReportPropertyChanged("valo_recebimento");
                    Onvalo_recebimentoChanged();
                }
            }
            private Nullable<global::System.Decimal> _valo_recebimento;
            partial void Onvalo_recebimentoChanging(Nullable<global::System.Decimal> value);
            partial void Onvalo_recebimentoChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.Int16> codi_banco_caixa
            {
                get
                {
                    return _codi_banco_caixa;
                }
                set
                {
                    Oncodi_banco_caixaChanging(value);
                    ReportPropertyChanging("codi_banco_caixa");
                    _codi_banco_caixa = StructuralObject.SetValidValue(value, "codi_banco_caixa");
                    ReportPropertyChanged("codi_banco_caixa");
                    Oncodi_banco_caixaChanged();
                }
            }
            private Nullable<global::System.Int16> _codi_banco_caixa;
            partial void Oncodi_banco_caixaChanging(Nullable<global::System.Int16> value);
            partial void Oncodi_banco_caixaChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.Int32> codi_cheque
            {
                get
                {
                    return _codi_cheque;
                }
                set
                {
                    Oncodi_chequeChanging(value);
                    ReportPropertyChanging("codi_cheque");
                    _codi_cheque = StructuralObject.SetValidValue(value, "codi_cheque");
                    ReportPropertyChanged("codi_cheque");
                    Oncodi_chequeChanged();
                }
            }
            private Nullable<global::System.Int32> _codi_cheque;
            partial void Oncodi_chequeChanging(Nullable<global::System.Int32> value);
            partial void Oncodi_chequeChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.Int16> nume_modalidade
            {
                get
                {
                    return _nume_modalidade;
                }
                set
                {
                    Onnume_modalidadeChanging(value);
                    ReportPropertyChanging("nume_modalidade");
                    _nume_modalidade = StructuralObject.SetValidValue(value, "nume_modalidade");
                    ReportPropertyChanged("nume_modalidade");
                    Onnume_modalidadeChanged();
                }
            }
            private Nullable<global::System.Int16> _nume_modalidade;
            partial void Onnume_modalidadeChanging(Nullable<global::System.Int16> value);
            partial void Onnume_modalidadeChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 codi_caixa_diario_controle
            {
                get
                {
                    return _codi_caixa_diario_controle;
                }
                set
                {
                    Oncodi_caixa_diario_controleChanging(value);
                    ReportPropertyChanging("codi_caixa_diario_controle");
                    _codi_caixa_diario_controle = StructuralObject.SetValidValue(value, "codi_caixa_diario_controle");
                    ReportPropertyChanged("codi_caixa_diario_controle");
                    Oncodi_caixa_diario_controleChanged();
                }
            }
            private global::System.Int32 _codi_caixa_diario_controle;
            partial void Oncodi_caixa_diario_controleChanging(global::System.Int32 value);
            partial void Oncodi_caixa_diario_controleChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 codi_conta_receber_destino
            {
                get
                {
                    return _codi_conta_receber_destino;
                }
                set
                {
                    Oncodi_conta_receber_destinoChanging(value);
                    ReportPropertyChanging("codi_conta_receber_destino");
                    _codi_conta_receber_destino = StructuralObject.SetValidValue(value, "codi_conta_receber_destino");
                    ReportPropertyChanged("codi_conta_receber_destino");
                    Oncodi_conta_receber_destinoChanged();
                }
            }
            private global::System.Int32 _codi_conta_receber_destino;
            partial void Oncodi_conta_receber_destinoChanging(global::System.Int32 value);
            partial void Oncodi_conta_receber_destinoChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public global::System.String usua_responsavel
            {
                get
                {
                    return _usua_responsavel;
                }
                set
                {
                    Onusua_responsavelChanging(value);
                    ReportPropertyChanging("usua_responsavel");
                    _usua_responsavel = StructuralObject.SetValidValue(value, true, "usua_responsavel");
                    ReportPropertyChanged("usua_responsavel");
                    Onusua_responsavelChanged();
                }
            }
            private global::System.String _usua_responsavel;
            partial void Onusua_responsavelChanging(global::System.String value);
            partial void Onusua_responsavelChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.Int16> codi_instituicao_financeira
            {
                get
                {
                    return _codi_instituicao_financeira;
                }
                set
                {
                    Oncodi_instituicao_financeiraChanging(value);
                    ReportPropertyChanging("codi_instituicao_financeira");
                    _codi_instituicao_financeira = StructuralObject.SetValidValue(value, "codi_instituicao_financeira");
                    ReportPropertyChanged("codi_instituicao_financeira");
                    Oncodi_instituicao_financeiraChanged();
                }
            }
            private Nullable<global::System.Int16> _codi_instituicao_financeira;
            partial void Oncodi_instituicao_financeiraChanging(Nullable<global::System.Int16> value);
            partial void Oncodi_instituicao_financeiraChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public global::System.String nume_nsu_meio_eletronico
            {
                get
                {
                    return _nume_nsu_meio_eletronico;
                }
                set
                {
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

            #region Navigation Properties
        
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [XmlIgnoreAttribute()]
            [SoapIgnoreAttribute()]
            [DataMemberAttribute()]
            [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_conta_recebercash_conta_receber_recebimento", "cash_conta_receber")]
            public global::Ralritor.cash_conta_receber cash_conta_receber
            {
                get
                {
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.cash_conta_receber>("RalritorModelo.cash_conta_recebercash_conta_receber_recebimento", "cash_conta_receber").Value;
                }
                set
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.cash_conta_receber>("RalritorModelo.cash_conta_recebercash_conta_receber_recebimento", "cash_conta_receber").Value = value;
                }
            }
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [BrowsableAttribute(false)]
            [DataMemberAttribute()]
            public EntityReference<global::Ralritor.cash_conta_receber> cash_conta_receberReference
            {
                get
                {
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.cash_conta_receber>("RalritorModelo.cash_conta_recebercash_conta_receber_recebimento", "cash_conta_receber");
                }
                set
                {
                    if ((value != null))
                    {
                        ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ralritor.cash_conta_receber>("RalritorModelo.cash_conta_recebercash_conta_receber_recebimento", "cash_conta_receber", value);
                    }
                }
            }

            #endregion

        }

        #endregion

    #endregion

}
