namespace Ralritor
{
    #region Entidades
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "RalritorModelo", Name = "cash_caixa_diario_rateio")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [global::System.Serializable()]
    public partial class cash_caixa_diario_rateio : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new cash_caixa_diario_rateio object.
        /// </summary>
        /// <param name="codi_caixa_diario_rateio">Initial value of the codi_caixa_diario_rateio property.</param>
        /// <param name="codi_conta_radar">Initial value of the codi_conta_radar property.</param>
        public static cash_caixa_diario_rateio Createcash_caixa_diario_rateio(global::System.Int32 codi_caixa_diario_rateio, global::System.Int32 codi_conta_radar)
        {
            cash_caixa_diario_rateio cash_caixa_diario_rateio = new cash_caixa_diario_rateio();
            cash_caixa_diario_rateio.codi_caixa_diario_rateio = codi_caixa_diario_rateio;
            cash_caixa_diario_rateio.codi_conta_radar = codi_conta_radar;
            return cash_caixa_diario_rateio;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_caixa_diario_rateio
        {
            get
            {
                return _codi_caixa_diario_rateio;
            }
            set
            {
                if (_codi_caixa_diario_rateio != value)
                {
                    this.Oncodi_caixa_diario_rateioChanging(value);
                    this.ReportPropertyChanging("codi_caixa_diario_rateio");
                    _codi_caixa_diario_rateio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario_rateio");
                    this.ReportPropertyChanged("codi_caixa_diario_rateio");
                    this.Oncodi_caixa_diario_rateioChanged();
                }
            }
        }
        private global::System.Int32 _codi_caixa_diario_rateio;
        partial void Oncodi_caixa_diario_rateioChanging(global::System.Int32 value);
        partial void Oncodi_caixa_diario_rateioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_caixa_diario
        {
            get
            {
                return _codi_caixa_diario;
            }
            set
            {
                Oncodi_caixa_diarioChanging(value);
                this.ReportPropertyChanging("codi_caixa_diario");
                _codi_caixa_diario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario");
                this.ReportPropertyChanged("codi_caixa_diario");
                Oncodi_caixa_diarioChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_caixa_diario;
        partial void Oncodi_caixa_diarioChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_caixa_diarioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo
        {
            get
            {
                return _codi_centro_custo;
            }
            set
            {
                Oncodi_centro_custoChanging(value);
                this.ReportPropertyChanging("codi_centro_custo");
                _codi_centro_custo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo");
                this.ReportPropertyChanged("codi_centro_custo");
                Oncodi_centro_custoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_centro_custo;
        partial void Oncodi_centro_custoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_centro_custoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional
        {
            get
            {
                return _codi_conta_operacional;
            }
            set
            {
                Oncodi_conta_operacionalChanging(value);
                this.ReportPropertyChanging("codi_conta_operacional");
                _codi_conta_operacional = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional");
                this.ReportPropertyChanged("codi_conta_operacional");
                Oncodi_conta_operacionalChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_operacional;
        partial void Oncodi_conta_operacionalChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_conta_operacionalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_contabil_debito
        {
            get
            {
                return _codi_conta_contabil_debito;
            }
            set
            {
                Oncodi_conta_contabil_debitoChanging(value);
                this.ReportPropertyChanging("codi_conta_contabil_debito");
                _codi_conta_contabil_debito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_contabil_debito");
                this.ReportPropertyChanged("codi_conta_contabil_debito");
                Oncodi_conta_contabil_debitoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_contabil_debito;
        partial void Oncodi_conta_contabil_debitoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_conta_contabil_debitoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_contabil_credito
        {
            get
            {
                return _codi_conta_contabil_credito;
            }
            set
            {
                Oncodi_conta_contabil_creditoChanging(value);
                this.ReportPropertyChanging("codi_conta_contabil_credito");
                _codi_conta_contabil_credito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_contabil_credito");
                this.ReportPropertyChanged("codi_conta_contabil_credito");
                Oncodi_conta_contabil_creditoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_contabil_credito;
        partial void Oncodi_conta_contabil_creditoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_conta_contabil_creditoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                Oncodi_veiculo_maquinaChanging(value);
                this.ReportPropertyChanging("codi_veiculo_maquina");
                _codi_veiculo_maquina = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                this.ReportPropertyChanged("codi_veiculo_maquina");
                Oncodi_veiculo_maquinaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_veiculo_maquina;
        partial void Oncodi_veiculo_maquinaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_veiculo_maquinaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_safra
        {
            get
            {
                return _codi_safra;
            }
            set
            {
                Oncodi_safraChanging(value);
                this.ReportPropertyChanging("codi_safra");
                _codi_safra = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_safra");
                this.ReportPropertyChanged("codi_safra");
                Oncodi_safraChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_safra;
        partial void Oncodi_safraChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_safraChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_rateio
        {
            get
            {
                return _valo_rateio;
            }
            set
            {
                Onvalo_rateioChanging(value);
                this.ReportPropertyChanging("valo_rateio");
                _valo_rateio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_rateio");
                this.ReportPropertyChanged("valo_rateio");
                Onvalo_rateioChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_rateio;
        partial void Onvalo_rateioChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_rateioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_radar
        {
            get
            {
                return _codi_conta_radar;
            }
            set
            {
                Oncodi_conta_radarChanging(value);
                this.ReportPropertyChanging("codi_conta_radar");
                _codi_conta_radar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_radar");
                this.ReportPropertyChanged("codi_conta_radar");
                Oncodi_conta_radarChanged();
            }
        }
        private global::System.Int32 _codi_conta_radar;
        partial void Oncodi_conta_radarChanging(global::System.Int32 value);
        partial void Oncodi_conta_radarChanged();

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_caixa_diariocash_caixa_diario_rateio", "cash_caixa_diario")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Ralritor.cash_caixa_diario cash_caixa_diario
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralritor.cash_caixa_diario>("RalritorModelo.cash_caixa_diariocash_caixa_diario_rateio", "cash_caixa_diario").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralritor.cash_caixa_diario>("RalritorModelo.cash_caixa_diariocash_caixa_diario_rateio", "cash_caixa_diario").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Ralritor.cash_caixa_diario> cash_caixa_diarioReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralritor.cash_caixa_diario>("RalritorModelo.cash_caixa_diariocash_caixa_diario_rateio", "cash_caixa_diario");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Ralritor.cash_caixa_diario>("RalritorModelo.cash_caixa_diariocash_caixa_diario_rateio", "cash_caixa_diario", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "RalritorModelo", Name = "cash_cartao_prepago")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [global::System.Serializable()]
    public partial class cash_cartao_prepago : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new cash_cartao_prepago object.
        /// </summary>
        /// <param name="codi_cartao_prepago">Initial value of the codi_cartao_prepago property.</param>
        /// <param name="codi_cartao_prepago_estornado">Initial value of the codi_cartao_prepago_estornado property.</param>
        /// <param name="codi_cartao_prepago_estorno">Initial value of the codi_cartao_prepago_estorno property.</param>
        public static cash_cartao_prepago Createcash_cartao_prepago(global::System.Int32 codi_cartao_prepago, global::System.Int32 codi_cartao_prepago_estornado, global::System.Int32 codi_cartao_prepago_estorno)
        {
            cash_cartao_prepago cash_cartao_prepago = new cash_cartao_prepago();
            cash_cartao_prepago.codi_cartao_prepago = codi_cartao_prepago;
            cash_cartao_prepago.codi_cartao_prepago_estornado = codi_cartao_prepago_estornado;
            cash_cartao_prepago.codi_cartao_prepago_estorno = codi_cartao_prepago_estorno;
            return cash_cartao_prepago;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_cartao_prepago
        {
            get
            {
                return _codi_cartao_prepago;
            }
            set
            {
                if (_codi_cartao_prepago != value)
                {
                    Oncodi_cartao_prepagoChanging(value);
                    this.ReportPropertyChanging("codi_cartao_prepago");
                    _codi_cartao_prepago = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cartao_prepago");
                    this.ReportPropertyChanged("codi_cartao_prepago");
                    Oncodi_cartao_prepagoChanged();
                }
            }
        }
        private global::System.Int32 _codi_cartao_prepago;
        partial void Oncodi_cartao_prepagoChanging(global::System.Int32 value);
        partial void Oncodi_cartao_prepagoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_movimento
        {
            get
            {
                return _data_movimento;
            }
            set
            {
                Ondata_movimentoChanging(value);
                this.ReportPropertyChanging("data_movimento");
                _data_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_movimento");
                this.ReportPropertyChanged("data_movimento");
                Ondata_movimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_movimento;
        partial void Ondata_movimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_movimentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public global::System.String tipo_movimento
        {
            get
            {
                return _tipo_movimento;
            }
            set
            {
                Ontipo_movimentoChanging(value);
                this.ReportPropertyChanging("tipo_movimento");
                _tipo_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_movimento");
                this.ReportPropertyChanged("tipo_movimento");
                Ontipo_movimentoChanged();
            }
        }
        private global::System.String _tipo_movimento;
        partial void Ontipo_movimentoChanging(global::System.String value);
        partial void Ontipo_movimentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_movimento
        {
            get
            {
                return _valo_movimento;
            }
            set
            {
                Onvalo_movimentoChanging(value);
                this.ReportPropertyChanging("valo_movimento");
                _valo_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_movimento");
                this.ReportPropertyChanged("valo_movimento");
                Onvalo_movimentoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_movimento;
        partial void Onvalo_movimentoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_movimentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public global::System.String hist_movimento
        {
            get
            {
                return _hist_movimento;
            }
            set
            {
                Onhist_movimentoChanging(value);
                this.ReportPropertyChanging("hist_movimento");
                _hist_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "hist_movimento");
                this.ReportPropertyChanged("hist_movimento");
                Onhist_movimentoChanged();
            }
        }
        private global::System.String _hist_movimento;
        partial void Onhist_movimentoChanging(global::System.String value);
        partial void Onhist_movimentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public global::System.String nume_documento
        {
            get
            {
                return _nume_documento;
            }
            set
            {
                Onnume_documentoChanging(value);
                this.ReportPropertyChanging("nume_documento");
                _nume_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_documento");
                this.ReportPropertyChanged("nume_documento");
                Onnume_documentoChanged();
            }
        }
        private global::System.String _nume_documento;
        partial void Onnume_documentoChanging(global::System.String value);
        partial void Onnume_documentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_receber_recebimento
        {
            get
            {
                return _codi_conta_receber_recebimento;
            }
            set
            {
                Oncodi_conta_receber_recebimentoChanging(value);
                this.ReportPropertyChanging("codi_conta_receber_recebimento");
                _codi_conta_receber_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_receber_recebimento");
                this.ReportPropertyChanged("codi_conta_receber_recebimento");
                Oncodi_conta_receber_recebimentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_receber_recebimento;
        partial void Oncodi_conta_receber_recebimentoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_conta_receber_recebimentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_agrupamento_conta_receber_recebimento
        {
            get
            {
                return _codi_agrupamento_conta_receber_recebimento;
            }
            set
            {
                Oncodi_agrupamento_conta_receber_recebimentoChanging(value);
                this.ReportPropertyChanging("codi_agrupamento_conta_receber_recebimento");
                _codi_agrupamento_conta_receber_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber_recebimento");
                this.ReportPropertyChanged("codi_agrupamento_conta_receber_recebimento");
                Oncodi_agrupamento_conta_receber_recebimentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_agrupamento_conta_receber_recebimento;
        partial void Oncodi_agrupamento_conta_receber_recebimentoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_agrupamento_conta_receber_recebimentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_devolucao_venda
        {
            get
            {
                return _codi_devolucao_venda;
            }
            set
            {
                Oncodi_devolucao_vendaChanging(value);
                this.ReportPropertyChanging("codi_devolucao_venda");
                _codi_devolucao_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_devolucao_venda");
                this.ReportPropertyChanged("codi_devolucao_venda");
                Oncodi_devolucao_vendaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_devolucao_venda;
        partial void Oncodi_devolucao_vendaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_devolucao_vendaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_cartao_prepago_estornado
        {
            get
            {
                return _codi_cartao_prepago_estornado;
            }
            set
            {
                Oncodi_cartao_prepago_estornadoChanging(value);
                this.ReportPropertyChanging("codi_cartao_prepago_estornado");
                _codi_cartao_prepago_estornado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cartao_prepago_estornado");
                this.ReportPropertyChanged("codi_cartao_prepago_estornado");
                Oncodi_cartao_prepago_estornadoChanged();
            }
        }
        private global::System.Int32 _codi_cartao_prepago_estornado;
        partial void Oncodi_cartao_prepago_estornadoChanging(global::System.Int32 value);
        partial void Oncodi_cartao_prepago_estornadoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_cartao_prepago_estorno
        {
            get
            {
                return _codi_cartao_prepago_estorno;
            }
            set
            {
                Oncodi_cartao_prepago_estornoChanging(value);
                this.ReportPropertyChanging("codi_cartao_prepago_estorno");
                _codi_cartao_prepago_estorno = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cartao_prepago_estorno");
                this.ReportPropertyChanged("codi_cartao_prepago_estorno");
                Oncodi_cartao_prepago_estornoChanged();
            }
        }
        private global::System.Int32 _codi_cartao_prepago_estorno;
        partial void Oncodi_cartao_prepago_estornoChanging(global::System.Int32 value);
        partial void Oncodi_cartao_prepago_estornoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                Oncodi_relacionamentoChanging(value);
                this.ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento");
                this.ReportPropertyChanged("codi_relacionamento");
                Oncodi_relacionamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamentoChanged();
    
        #region Navigation Properties

        #endregion
    }

    #endregion

}
