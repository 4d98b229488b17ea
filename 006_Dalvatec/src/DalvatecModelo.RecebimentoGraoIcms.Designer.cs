namespace Dalvatec
{
    #region Entidades

    #region farms_venda_grao_comercial_recebimento
    /// <summary>
    /// Nova classe de entidade .NET Framework para o tipo de entidade 'farms_venda_grao_comercial_recebimento'.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_venda_grao_comercial_recebimento")]
    [global::System.Serializable()]
    public partial class farms_venda_grao_comercial_recebimento : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Fábrica
        /// <summary>
        /// Criar um novo objeto farms_venda_grao_comercial_recebimento.
        /// </summary>
        /// <param name="codi_venda_grao_comercial_recebimento">Valor inicial da propriedade codi_venda_grao_comercial_recebimento.</param>
        /// <param name="peso_kg_recebido">Valor inicial da propriedade peso_kg_recebido.</param>
        /// <param name="qtde_sc_recebido">Valor inicial da propriedade qtde_sc_recebido.</param>
        /// <param name="valo_recebido_real">Valor inicial da propriedade valo_recebido_real.</param>
        /// <param name="valo_ptax_dolar">Valor inicial da propriedade valo_ptax_dolar.</param>
        /// <param name="valo_recebido_dolar">Valor inicial da propriedade valo_recebido_dolar.</param>
        /// <param name="codi_conta_receber_recebimento">Valor inicial da propriedade codi_conta_receber_recebimento.</param>
        public static farms_venda_grao_comercial_recebimento Createfarms_venda_grao_comercial_recebimento(global::System.Int16 codi_venda_grao_comercial_recebimento, global::System.Decimal peso_kg_recebido, global::System.Decimal qtde_sc_recebido, global::System.Decimal valo_recebido_real, global::System.Decimal valo_ptax_dolar, global::System.Decimal valo_recebido_dolar, global::System.Int32 codi_conta_receber_recebimento)
        {
            farms_venda_grao_comercial_recebimento farms_venda_grao_comercial_recebimento = new farms_venda_grao_comercial_recebimento();
            farms_venda_grao_comercial_recebimento.codi_venda_grao_comercial_recebimento = codi_venda_grao_comercial_recebimento;
            farms_venda_grao_comercial_recebimento.peso_kg_recebido = peso_kg_recebido;
            farms_venda_grao_comercial_recebimento.qtde_sc_recebido = qtde_sc_recebido;
            farms_venda_grao_comercial_recebimento.valo_recebido_real = valo_recebido_real;
            farms_venda_grao_comercial_recebimento.valo_ptax_dolar = valo_ptax_dolar;
            farms_venda_grao_comercial_recebimento.valo_recebido_dolar = valo_recebido_dolar;
            farms_venda_grao_comercial_recebimento.codi_conta_receber_recebimento = codi_conta_receber_recebimento;
            return farms_venda_grao_comercial_recebimento;
        }
        #endregion

        #region Propriedades primitivas

        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_venda_grao_comercial_recebimento
        {
            get
            {
                return _codi_venda_grao_comercial_recebimento;
            }
            set
            {
                if (_codi_venda_grao_comercial_recebimento != value)
                {
                    this.Oncodi_venda_grao_comercial_recebimentoChanging(value);
                    this.ReportPropertyChanging("codi_venda_grao_comercial_recebimento");
                    _codi_venda_grao_comercial_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda_grao_comercial_recebimento");
                    this.ReportPropertyChanged("codi_venda_grao_comercial_recebimento");
                    this.Oncodi_venda_grao_comercial_recebimentoChanged();
                }
            }
        }
        private global::System.Int16 _codi_venda_grao_comercial_recebimento;
        partial void Oncodi_venda_grao_comercial_recebimentoChanging(global::System.Int16 value);
        partial void Oncodi_venda_grao_comercial_recebimentoChanged();

        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_venda_grao_comercial
        {
            get
            {
                return _codi_venda_grao_comercial;
            }
            set
            {
                this.Oncodi_venda_grao_comercialChanging(value);
                this.ReportPropertyChanging("codi_venda_grao_comercial");
                _codi_venda_grao_comercial = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda_grao_comercial");
                this.ReportPropertyChanged("codi_venda_grao_comercial");
                this.Oncodi_venda_grao_comercialChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_venda_grao_comercial;
        partial void Oncodi_venda_grao_comercialChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_venda_grao_comercialChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_recebimento
        {
            get
            {
                return _data_recebimento;
            }
            set
            {
                this.Ondata_recebimentoChanging(value);
                this.ReportPropertyChanging("data_recebimento");
                _data_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_recebimento");
                this.ReportPropertyChanged("data_recebimento");
                this.Ondata_recebimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_recebimento;
        partial void Ondata_recebimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_recebimentoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal peso_kg_recebido
        {
            get
            {
                return _peso_kg_recebido;
            }
            set
            {
                this.Onpeso_kg_recebidoChanging(value);
                this.ReportPropertyChanging("peso_kg_recebido");
                _peso_kg_recebido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "peso_kg_recebido");
                this.ReportPropertyChanged("peso_kg_recebido");
                this.Onpeso_kg_recebidoChanged();
            }
        }
        private global::System.Decimal _peso_kg_recebido;
        partial void Onpeso_kg_recebidoChanging(global::System.Decimal value);
        partial void Onpeso_kg_recebidoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal qtde_sc_recebido
        {
            get
            {
                return _qtde_sc_recebido;
            }
            set
            {
                this.Onqtde_sc_recebidoChanging(value);
                this.ReportPropertyChanging("qtde_sc_recebido");
                _qtde_sc_recebido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_sc_recebido");
                this.ReportPropertyChanged("qtde_sc_recebido");
                this.Onqtde_sc_recebidoChanged();
            }
        }
        private global::System.Decimal _qtde_sc_recebido;
        partial void Onqtde_sc_recebidoChanging(global::System.Decimal value);
        partial void Onqtde_sc_recebidoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_recebido_real
        {
            get
            {
                return _valo_recebido_real;
            }
            set
            {
                this.Onvalo_recebido_realChanging(value);
                this.ReportPropertyChanging("valo_recebido_real");
                _valo_recebido_real = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_recebido_real");
                this.ReportPropertyChanged("valo_recebido_real");
                this.Onvalo_recebido_realChanged();
            }
        }
        private global::System.Decimal _valo_recebido_real;
        partial void Onvalo_recebido_realChanging(global::System.Decimal value);
        partial void Onvalo_recebido_realChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_ptax_dolar
        {
            get
            {
                return _valo_ptax_dolar;
            }
            set
            {
                this.Onvalo_ptax_dolarChanging(value);
                this.ReportPropertyChanging("valo_ptax_dolar");
                _valo_ptax_dolar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_ptax_dolar");
                this.ReportPropertyChanged("valo_ptax_dolar");
                this.Onvalo_ptax_dolarChanged();
            }
        }
        private global::System.Decimal _valo_ptax_dolar;
        partial void Onvalo_ptax_dolarChanging(global::System.Decimal value);
        partial void Onvalo_ptax_dolarChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_recebido_dolar
        {
            get
            {
                return _valo_recebido_dolar;
            }
            set
            {
                this.Onvalo_recebido_dolarChanging(value);
                this.ReportPropertyChanging("valo_recebido_dolar");
                _valo_recebido_dolar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_recebido_dolar");
                this.ReportPropertyChanged("valo_recebido_dolar");
                this.Onvalo_recebido_dolarChanged();
            }
        }
        private global::System.Decimal _valo_recebido_dolar;
        partial void Onvalo_recebido_dolarChanging(global::System.Decimal value);
        partial void Onvalo_recebido_dolarChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_receber_recebimento
        {
            get
            {
                return _codi_conta_receber_recebimento;
            }
            set
            {
                this.Oncodi_conta_receber_recebimentoChanging(value);
                this.ReportPropertyChanging("codi_conta_receber_recebimento");
                _codi_conta_receber_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_receber_recebimento");
                this.ReportPropertyChanged("codi_conta_receber_recebimento");
                this.Oncodi_conta_receber_recebimentoChanged();
            }
        }
        private global::System.Int32 _codi_conta_receber_recebimento;
        partial void Oncodi_conta_receber_recebimentoChanging(global::System.Int32 value);
        partial void Oncodi_conta_receber_recebimentoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_recebimento
        {
            get
            {
                return _obse_recebimento;
            }
            set
            {
                this.Onobse_recebimentoChanging(value);
                this.ReportPropertyChanging("obse_recebimento");
                _obse_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_recebimento");
                this.ReportPropertyChanged("obse_recebimento");
                this.Onobse_recebimentoChanged();
            }
        }
        private global::System.String _obse_recebimento;
        partial void Onobse_recebimentoChanging(global::System.String value);
        partial void Onobse_recebimentoChanged();

        #endregion

    }
    #endregion

    #region fiscal_ajuste_icms
    /// <summary>
    /// Nova classe de entidade .NET Framework para o tipo de entidade 'fiscal_ajuste_icms'.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_ajuste_icms")]
    [global::System.Serializable()]
    public partial class fiscal_ajuste_icms : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Fábrica
        /// <summary>
        /// Criar um novo objeto fiscal_ajuste_icms.
        /// </summary>
        /// <param name="codi_ajuste_icms">Valor inicial da propriedade codi_ajuste_icms.</param>
        /// <param name="valo_ajuste_total">Valor inicial da propriedade valo_ajuste_total.</param>
        /// <param name="valo_utilizado_antes">Valor inicial da propriedade valo_utilizado_antes.</param>
        /// <param name="valo_utilizado_periodo">Valor inicial da propriedade valo_utilizado_periodo.</param>
        /// <param name="valo_saldo_disponivel">Valor inicial da propriedade valo_saldo_disponivel.</param>
        public static fiscal_ajuste_icms Createfiscal_ajuste_icms(global::System.Int32 codi_ajuste_icms, global::System.Decimal valo_ajuste_total, global::System.Decimal valo_utilizado_antes, global::System.Decimal valo_utilizado_periodo, global::System.Decimal valo_saldo_disponivel)
        {
            fiscal_ajuste_icms fiscal_ajuste_icms = new fiscal_ajuste_icms();
            fiscal_ajuste_icms.codi_ajuste_icms = codi_ajuste_icms;
            fiscal_ajuste_icms.valo_ajuste_total = valo_ajuste_total;
            fiscal_ajuste_icms.valo_utilizado_antes = valo_utilizado_antes;
            fiscal_ajuste_icms.valo_utilizado_periodo = valo_utilizado_periodo;
            fiscal_ajuste_icms.valo_saldo_disponivel = valo_saldo_disponivel;
            return fiscal_ajuste_icms;
        }
        #endregion

        #region Propriedades primitivas

        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_ajuste_icms
        {
            get
            {
                return _codi_ajuste_icms;
            }
            set
            {
                if (_codi_ajuste_icms != value)
                {
                    this.Oncodi_ajuste_icmsChanging(value);
                    this.ReportPropertyChanging("codi_ajuste_icms");
                    _codi_ajuste_icms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_ajuste_icms");
                    this.ReportPropertyChanged("codi_ajuste_icms");
                    this.Oncodi_ajuste_icmsChanged();
                }
            }
        }
        private global::System.Int32 _codi_ajuste_icms;
        partial void Oncodi_ajuste_icmsChanging(global::System.Int32 value);
        partial void Oncodi_ajuste_icmsChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                this.Oncodi_empresaChanging(value);
                this.ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
                this.Oncodi_empresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_ajuste_icms
        {
            get
            {
                return _tipo_ajuste_icms;
            }
            set
            {
                this.Ontipo_ajuste_icmsChanging(value);
                this.ReportPropertyChanging("tipo_ajuste_icms");
                _tipo_ajuste_icms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_ajuste_icms");
                this.ReportPropertyChanged("tipo_ajuste_icms");
                this.Ontipo_ajuste_icmsChanged();
            }
        }
        private global::System.String _tipo_ajuste_icms;
        partial void Ontipo_ajuste_icmsChanging(global::System.String value);
        partial void Ontipo_ajuste_icmsChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_ajuste_icms
        {
            get
            {
                return _nume_ajuste_icms;
            }
            set
            {
                this.Onnume_ajuste_icmsChanging(value);
                this.ReportPropertyChanging("nume_ajuste_icms");
                _nume_ajuste_icms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_ajuste_icms");
                this.ReportPropertyChanged("nume_ajuste_icms");
                this.Onnume_ajuste_icmsChanged();
            }
        }
        private global::System.String _nume_ajuste_icms;
        partial void Onnume_ajuste_icmsChanging(global::System.String value);
        partial void Onnume_ajuste_icmsChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String peri_apuracao
        {
            get
            {
                return _peri_apuracao;
            }
            set
            {
                this.Onperi_apuracaoChanging(value);
                this.ReportPropertyChanging("peri_apuracao");
                _peri_apuracao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "peri_apuracao");
                this.ReportPropertyChanged("peri_apuracao");
                this.Onperi_apuracaoChanged();
            }
        }
        private global::System.String _peri_apuracao;
        partial void Onperi_apuracaoChanging(global::System.String value);
        partial void Onperi_apuracaoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_utilizacao
        {
            get
            {
                return _data_utilizacao;
            }
            set
            {
                this.Ondata_utilizacaoChanging(value);
                this.ReportPropertyChanging("data_utilizacao");
                _data_utilizacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_utilizacao");
                this.ReportPropertyChanged("data_utilizacao");
                this.Ondata_utilizacaoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_utilizacao;
        partial void Ondata_utilizacaoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_utilizacaoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_ajuste_total
        {
            get
            {
                return _valo_ajuste_total;
            }
            set
            {
                this.Onvalo_ajuste_totalChanging(value);
                this.ReportPropertyChanging("valo_ajuste_total");
                _valo_ajuste_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_ajuste_total");
                this.ReportPropertyChanged("valo_ajuste_total");
                this.Onvalo_ajuste_totalChanged();
            }
        }
        private global::System.Decimal _valo_ajuste_total;
        partial void Onvalo_ajuste_totalChanging(global::System.Decimal value);
        partial void Onvalo_ajuste_totalChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_utilizado_antes
        {
            get
            {
                return _valo_utilizado_antes;
            }
            set
            {
                this.Onvalo_utilizado_antesChanging(value);
                this.ReportPropertyChanging("valo_utilizado_antes");
                _valo_utilizado_antes = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_utilizado_antes");
                this.ReportPropertyChanged("valo_utilizado_antes");
                this.Onvalo_utilizado_antesChanged();
            }
        }
        private global::System.Decimal _valo_utilizado_antes;
        partial void Onvalo_utilizado_antesChanging(global::System.Decimal value);
        partial void Onvalo_utilizado_antesChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_utilizado_periodo
        {
            get
            {
                return _valo_utilizado_periodo;
            }
            set
            {
                this.Onvalo_utilizado_periodoChanging(value);
                this.ReportPropertyChanging("valo_utilizado_periodo");
                _valo_utilizado_periodo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_utilizado_periodo");
                this.ReportPropertyChanged("valo_utilizado_periodo");
                this.Onvalo_utilizado_periodoChanged();
            }
        }
        private global::System.Decimal _valo_utilizado_periodo;
        partial void Onvalo_utilizado_periodoChanging(global::System.Decimal value);
        partial void Onvalo_utilizado_periodoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_saldo_disponivel
        {
            get
            {
                return _valo_saldo_disponivel;
            }
            set
            {
                this.Onvalo_saldo_disponivelChanging(value);
                this.ReportPropertyChanging("valo_saldo_disponivel");
                _valo_saldo_disponivel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_saldo_disponivel");
                this.ReportPropertyChanged("valo_saldo_disponivel");
                this.Onvalo_saldo_disponivelChanged();
            }
        }
        private global::System.Decimal _valo_saldo_disponivel;
        partial void Onvalo_saldo_disponivelChanging(global::System.Decimal value);
        partial void Onvalo_saldo_disponivelChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String hist_lancamento
        {
            get
            {
                return _hist_lancamento;
            }
            set
            {
                this.Onhist_lancamentoChanging(value);
                this.ReportPropertyChanging("hist_lancamento");
                _hist_lancamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "hist_lancamento");
                this.ReportPropertyChanged("hist_lancamento");
                this.Onhist_lancamentoChanged();
            }
        }
        private global::System.String _hist_lancamento;
        partial void Onhist_lancamentoChanging(global::System.String value);
        partial void Onhist_lancamentoChanged();

        #endregion

    }
    #endregion

    #region fiscal_aliquota_icms_interestadual
    /// <summary>
    /// Nova classe de entidade .NET Framework para o tipo de entidade 'fiscal_aliquota_icms_interestadual'.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_aliquota_icms_interestadual")]
    [global::System.Serializable()]
    public partial class fiscal_aliquota_icms_interestadual : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Fábrica

        /// <summary>
        /// Criar um novo objeto fiscal_aliquota_icms_interestadual.
        /// </summary>
        /// <param name="codi_aliquota_icms_interestadual">Valor inicial da propriedade codi_aliquota_icms_interestadual.</param>
        public static fiscal_aliquota_icms_interestadual Createfiscal_aliquota_icms_interestadual(global::System.Int16 codi_aliquota_icms_interestadual)
        {
            fiscal_aliquota_icms_interestadual fiscal_aliquota_icms_interestadual = new fiscal_aliquota_icms_interestadual();
            fiscal_aliquota_icms_interestadual.codi_aliquota_icms_interestadual = codi_aliquota_icms_interestadual;
            return fiscal_aliquota_icms_interestadual;
        }
        #endregion

        #region Propriedades primitivas

        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_aliquota_icms_interestadual
        {
            get
            {
                return _codi_aliquota_icms_interestadual;
            }
            set
            {
                if (_codi_aliquota_icms_interestadual != value)
                {
                    this.Oncodi_aliquota_icms_interestadualChanging(value);
                    this.ReportPropertyChanging("codi_aliquota_icms_interestadual");
                    _codi_aliquota_icms_interestadual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_aliquota_icms_interestadual");
                    this.ReportPropertyChanged("codi_aliquota_icms_interestadual");
                    this.Oncodi_aliquota_icms_interestadualChanged();
                }
            }
        }
        private global::System.Int16 _codi_aliquota_icms_interestadual;
        partial void Oncodi_aliquota_icms_interestadualChanging(global::System.Int16 value);
        partial void Oncodi_aliquota_icms_interestadualChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_uf_origem
        {
            get
            {
                return _nome_uf_origem;
            }
            set
            {
                this.Onnome_uf_origemChanging(value);
                this.ReportPropertyChanging("nome_uf_origem");
                _nome_uf_origem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_uf_origem");
                this.ReportPropertyChanged("nome_uf_origem");
                this.Onnome_uf_origemChanged();
            }
        }
        private global::System.String _nome_uf_origem;
        partial void Onnome_uf_origemChanging(global::System.String value);
        partial void Onnome_uf_origemChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_uf_destino
        {
            get
            {
                return _nome_uf_destino;
            }
            set
            {
                this.Onnome_uf_destinoChanging(value);
                this.ReportPropertyChanging("nome_uf_destino");
                _nome_uf_destino = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_uf_destino");
                this.ReportPropertyChanged("nome_uf_destino");
                this.Onnome_uf_destinoChanged();
            }
        }
        private global::System.String _nome_uf_destino;
        partial void Onnome_uf_destinoChanging(global::System.String value);
        partial void Onnome_uf_destinoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> perc_aliquota
        {
            get
            {
                return _perc_aliquota;
            }
            set
            {
                this.Onperc_aliquotaChanging(value);
                this.ReportPropertyChanging("perc_aliquota");
                _perc_aliquota = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_aliquota");
                this.ReportPropertyChanged("perc_aliquota");
                this.Onperc_aliquotaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _perc_aliquota;
        partial void Onperc_aliquotaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onperc_aliquotaChanged();

        #endregion

    }
    #endregion

    #region fiscal_beneficio_icms
    /// <summary>
    /// Nova classe de entidade .NET Framework para o tipo de entidade 'fiscal_beneficio_icms'.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_beneficio_icms")]
    [global::System.Serializable()]
    public partial class fiscal_beneficio_icms : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Fábrica
        /// <summary>
        /// Criar um novo objeto fiscal_beneficio_icms.
        /// </summary>
        /// <param name="codi_beneficio_icms">Valor inicial da propriedade codi_beneficio_icms.</param>
        public static fiscal_beneficio_icms Createfiscal_beneficio_icms(global::System.Int16 codi_beneficio_icms)
        {
            fiscal_beneficio_icms fiscal_beneficio_icms = new fiscal_beneficio_icms();
            fiscal_beneficio_icms.codi_beneficio_icms = codi_beneficio_icms;
            return fiscal_beneficio_icms;
        }
        #endregion

        #region Propriedades primitivas

        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_beneficio_icms
        {
            get
            {
                return _codi_beneficio_icms;
            }
            set
            {
                if (_codi_beneficio_icms != value)
                {
                    this.Oncodi_beneficio_icmsChanging(value);
                    this.ReportPropertyChanging("codi_beneficio_icms");
                    _codi_beneficio_icms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_beneficio_icms");
                    this.ReportPropertyChanged("codi_beneficio_icms");
                    this.Oncodi_beneficio_icmsChanged();
                }
            }
        }
        private global::System.Int16 _codi_beneficio_icms;
        partial void Oncodi_beneficio_icmsChanging(global::System.Int16 value);
        partial void Oncodi_beneficio_icmsChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                this.Oncodi_empresaChanging(value);
                this.ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
                this.Oncodi_empresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_operacao
        {
            get
            {
                return _tipo_operacao;
            }
            set
            {
                this.Ontipo_operacaoChanging(value);
                this.ReportPropertyChanging("tipo_operacao");
                _tipo_operacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_operacao");
                this.ReportPropertyChanged("tipo_operacao");
                this.Ontipo_operacaoChanged();
            }
        }
        private global::System.String _tipo_operacao;
        partial void Ontipo_operacaoChanging(global::System.String value);
        partial void Ontipo_operacaoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_beneficio_icms
        {
            get
            {
                return _nume_beneficio_icms;
            }
            set
            {
                this.Onnume_beneficio_icmsChanging(value);
                this.ReportPropertyChanging("nume_beneficio_icms");
                _nume_beneficio_icms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_beneficio_icms");
                this.ReportPropertyChanged("nume_beneficio_icms");
                this.Onnume_beneficio_icmsChanged();
            }
        }
        private global::System.String _nume_beneficio_icms;
        partial void Onnume_beneficio_icmsChanging(global::System.String value);
        partial void Onnume_beneficio_icmsChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String desc_beneficio_icms
        {
            get
            {
                return _desc_beneficio_icms;
            }
            set
            {
                this.Ondesc_beneficio_icmsChanging(value);
                this.ReportPropertyChanging("desc_beneficio_icms");
                _desc_beneficio_icms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_beneficio_icms");
                this.ReportPropertyChanged("desc_beneficio_icms");
                this.Ondesc_beneficio_icmsChanged();
            }
        }
        private global::System.String _desc_beneficio_icms;
        partial void Ondesc_beneficio_icmsChanging(global::System.String value);
        partial void Ondesc_beneficio_icmsChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> inic_vigencia
        {
            get
            {
                return _inic_vigencia;
            }
            set
            {
                this.Oninic_vigenciaChanging(value);
                this.ReportPropertyChanging("inic_vigencia");
                _inic_vigencia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "inic_vigencia");
                this.ReportPropertyChanged("inic_vigencia");
                this.Oninic_vigenciaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _inic_vigencia;
        partial void Oninic_vigenciaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Oninic_vigenciaChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> fina_vigencia
        {
            get
            {
                return _fina_vigencia;
            }
            set
            {
                this.Onfina_vigenciaChanging(value);
                this.ReportPropertyChanging("fina_vigencia");
                _fina_vigencia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "fina_vigencia");
                this.ReportPropertyChanged("fina_vigencia");
                this.Onfina_vigenciaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _fina_vigencia;
        partial void Onfina_vigenciaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Onfina_vigenciaChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_combinacao_tributaria
        {
            get
            {
                return _codi_combinacao_tributaria;
            }
            set
            {
                this.Oncodi_combinacao_tributariaChanging(value);
                this.ReportPropertyChanging("codi_combinacao_tributaria");
                _codi_combinacao_tributaria = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_combinacao_tributaria");
                this.ReportPropertyChanged("codi_combinacao_tributaria");
                this.Oncodi_combinacao_tributariaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_combinacao_tributaria;
        partial void Oncodi_combinacao_tributariaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_combinacao_tributariaChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_ncm
        {
            get
            {
                return _nume_ncm;
            }
            set
            {
                this.Onnume_ncmChanging(value);
                this.ReportPropertyChanging("nume_ncm");
                _nume_ncm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_ncm");
                this.ReportPropertyChanged("nume_ncm");
                this.Onnume_ncmChanged();
            }
        }
        private global::System.String _nume_ncm;
        partial void Onnume_ncmChanging(global::System.String value);
        partial void Onnume_ncmChanged();

        #endregion

    }
    #endregion

    #region fiscal_cest
    /// <summary>
    /// Nova classe de entidade .NET Framework para o tipo de entidade 'fiscal_cest'.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_cest")]
    [global::System.Serializable()]
    public partial class fiscal_cest : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Fábrica

        /// <summary>
        /// Criar um novo objeto fiscal_cest.
        /// </summary>
        /// <param name="codi_cest">Valor inicial da propriedade codi_cest.</param>
        public static fiscal_cest Createfiscal_cest(global::System.Int16 codi_cest)
        {
            fiscal_cest fiscal_cest = new fiscal_cest();
            fiscal_cest.codi_cest = codi_cest;
            return fiscal_cest;
        }
        #endregion

        #region Propriedades primitivas

        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_cest
        {
            get
            {
                return _codi_cest;
            }
            set
            {
                if (_codi_cest != value)
                {
                    this.Oncodi_cestChanging(value);
                    this.ReportPropertyChanging("codi_cest");
                    _codi_cest = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cest");
                    this.ReportPropertyChanged("codi_cest");
                    this.Oncodi_cestChanged();
                }
            }
        }
        private global::System.Int16 _codi_cest;
        partial void Oncodi_cestChanging(global::System.Int16 value);
        partial void Oncodi_cestChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String item_cest
        {
            get
            {
                return _item_cest;
            }
            set
            {
                this.Onitem_cestChanging(value);
                this.ReportPropertyChanging("item_cest");
                _item_cest = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "item_cest");
                this.ReportPropertyChanged("item_cest");
                this.Onitem_cestChanged();
            }
        }
        private global::System.String _item_cest;
        partial void Onitem_cestChanging(global::System.String value);
        partial void Onitem_cestChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_cest
        {
            get
            {
                return _nume_cest;
            }
            set
            {
                this.Onnume_cestChanging(value);
                this.ReportPropertyChanging("nume_cest");
                _nume_cest = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_cest");
                this.ReportPropertyChanged("nume_cest");
                this.Onnume_cestChanged();
            }
        }
        private global::System.String _nume_cest;
        partial void Onnume_cestChanging(global::System.String value);
        partial void Onnume_cestChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_ncm
        {
            get
            {
                return _nume_ncm;
            }
            set
            {
                this.Onnume_ncmChanging(value);
                this.ReportPropertyChanging("nume_ncm");
                _nume_ncm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_ncm");
                this.ReportPropertyChanged("nume_ncm");
                this.Onnume_ncmChanged();
            }
        }
        private global::System.String _nume_ncm;
        partial void Onnume_ncmChanging(global::System.String value);
        partial void Onnume_ncmChanged();
    
        /// <summary>
        /// Não há nenhuma documentação sobre esta propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String desc_cest
        {
            get
            {
                return _desc_cest;
            }
            set
            {
                this.Ondesc_cestChanging(value);
                this.ReportPropertyChanging("desc_cest");
                _desc_cest = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_cest");
                this.ReportPropertyChanged("desc_cest");
                this.Ondesc_cestChanged();
            }
        }
        private global::System.String _desc_cest;
        partial void Ondesc_cestChanging(global::System.String value);
        partial void Ondesc_cestChanged();

        #endregion

    }
    #endregion

    #endregion
}
