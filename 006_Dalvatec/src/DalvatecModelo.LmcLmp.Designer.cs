namespace Dalvatec
{
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_lmc_movimento_bico")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class fiscal_lmc_movimento_bico : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new fiscal_lmc_movimento_bico object.
        /// </summary>
        /// <param name="codi_lmc_movimento_bico">Initial value of codi_lmc_movimento_bico.</param>
        /// <param name="qtde_abertura">Initial value of qtde_abertura.</param>
        /// <param name="qtde_venda">Initial value of qtde_venda.</param>
        /// <param name="qtde_afericao">Initial value of qtde_afericao.</param>
        /// <param name="qtde_fechamento">Initial value of qtde_fechamento.</param>
        public static fiscal_lmc_movimento_bico Createfiscal_lmc_movimento_bico(global::System.Int32 codi_lmc_movimento_bico, global::System.Decimal qtde_abertura, global::System.Decimal qtde_venda, global::System.Decimal qtde_afericao, global::System.Decimal qtde_fechamento)
        {
            fiscal_lmc_movimento_bico fiscal_lmc_movimento_bico = new fiscal_lmc_movimento_bico();
            fiscal_lmc_movimento_bico.codi_lmc_movimento_bico = codi_lmc_movimento_bico;
            fiscal_lmc_movimento_bico.qtde_abertura = qtde_abertura;
            fiscal_lmc_movimento_bico.qtde_venda = qtde_venda;
            fiscal_lmc_movimento_bico.qtde_afericao = qtde_afericao;
            fiscal_lmc_movimento_bico.qtde_fechamento = qtde_fechamento;
            return fiscal_lmc_movimento_bico;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_lmc_movimento_bico
        {
            get
            {
                return _codi_lmc_movimento_bico;
            }
            set
            {
                if (_codi_lmc_movimento_bico != value)
                {
                    ReportPropertyChanging("codi_lmc_movimento_bico");
                    _codi_lmc_movimento_bico = StructuralObject.SetValidValue(value, "codi_lmc_movimento_bico");
                    ReportPropertyChanged("codi_lmc_movimento_bico");
                }
            }
        }
        private global::System.Int32 _codi_lmc_movimento_bico;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Int32? codi_lmc
        {
            get
            {
                return _codi_lmc;
            }
            set
            {
                ReportPropertyChanging("codi_lmc");
                _codi_lmc = StructuralObject.SetValidValue(value, "codi_lmc");
                ReportPropertyChanged("codi_lmc");
            }
        }
        private Nullable<global::System.Int32> _codi_lmc;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Int16? codi_bomba_combustivel
        {
            get
            {
                return _codi_bomba_combustivel;
            }
            set
            {
                ReportPropertyChanging("codi_bomba_combustivel");
                _codi_bomba_combustivel = StructuralObject.SetValidValue(value, "codi_bomba_combustivel");
                ReportPropertyChanged("codi_bomba_combustivel");
            }
        }
        private Nullable<global::System.Int16> _codi_bomba_combustivel;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_abertura
        {
            get
            {
                return _qtde_abertura;
            }
            set
            {
                ReportPropertyChanging("qtde_abertura");
                _qtde_abertura = StructuralObject.SetValidValue(value, "qtde_abertura");
                ReportPropertyChanged("qtde_abertura");
            }
        }
        private global::System.Decimal _qtde_abertura;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_venda
        {
            get
            {
                return _qtde_venda;
            }
            set
            {
                ReportPropertyChanging("qtde_venda");
                _qtde_venda = StructuralObject.SetValidValue(value, "qtde_venda");
                ReportPropertyChanged("qtde_venda");
            }
        }
        private global::System.Decimal _qtde_venda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_afericao
        {
            get
            {
                return _qtde_afericao;
            }
            set
            {
                ReportPropertyChanging("qtde_afericao");
                _qtde_afericao = StructuralObject.SetValidValue(value, "qtde_afericao");
                ReportPropertyChanged("qtde_afericao");
            }
        }
        private global::System.Decimal _qtde_afericao;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_fechamento
        {
            get
            {
                return _qtde_fechamento;
            }
            set
            {
                ReportPropertyChanging("qtde_fechamento");
                _qtde_fechamento = StructuralObject.SetValidValue(value, "qtde_fechamento");
                ReportPropertyChanged("qtde_fechamento");
            }
        }
        private global::System.Decimal _qtde_fechamento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tanq_usado
        {
            get
            {
                return _tanq_usado;
            }
            set
            {
                ReportPropertyChanging("tanq_usado");
                _tanq_usado = StructuralObject.SetValidValue(value, true, "tanq_usado");
                ReportPropertyChanged("tanq_usado");
            }
        }
        private global::System.String _tanq_usado;

        #endregion

    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_lmp")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class fiscal_lmp : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new fiscal_lmp object.
        /// </summary>
        /// <param name="codi_lmp">Initial value of codi_lmp.</param>
        /// <param name="esto_inicial">Initial value of esto_inicial.</param>
        /// <param name="qtde_compra">Initial value of qtde_compra.</param>
        /// <param name="qtde_outra_entrada">Initial value of qtde_outra_entrada.</param>
        /// <param name="qtde_venda">Initial value of qtde_venda.</param>
        /// <param name="qtde_outra_saida">Initial value of qtde_outra_saida.</param>
        /// <param name="esto_final">Initial value of esto_final.</param>
        /// <param name="qtde_perda">Initial value of qtde_perda.</param>
        /// <param name="qtde_sobra">Initial value of qtde_sobra.</param>
        public static fiscal_lmp Createfiscal_lmp(global::System.Int32 codi_lmp, global::System.Decimal esto_inicial, global::System.Decimal qtde_compra, global::System.Decimal qtde_outra_entrada, global::System.Decimal qtde_venda, global::System.Decimal qtde_outra_saida, global::System.Decimal esto_final, global::System.Decimal qtde_perda, global::System.Decimal qtde_sobra)
        {
            fiscal_lmp fiscal_lmp = new fiscal_lmp();
            fiscal_lmp.codi_lmp = codi_lmp;
            fiscal_lmp.esto_inicial = esto_inicial;
            fiscal_lmp.qtde_compra = qtde_compra;
            fiscal_lmp.qtde_outra_entrada = qtde_outra_entrada;
            fiscal_lmp.qtde_venda = qtde_venda;
            fiscal_lmp.qtde_outra_saida = qtde_outra_saida;
            fiscal_lmp.esto_final = esto_final;
            fiscal_lmp.qtde_perda = qtde_perda;
            fiscal_lmp.qtde_sobra = qtde_sobra;
            return fiscal_lmp;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_lmp
        {
            get
            {
                return _codi_lmp;
            }
            set
            {
                if (_codi_lmp != value)
                {
                    ReportPropertyChanging("codi_lmp");
                    _codi_lmp = StructuralObject.SetValidValue(value, "codi_lmp");
                    ReportPropertyChanged("codi_lmp");
                }
            }
        }
        private global::System.Int32 _codi_lmp;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Int16? codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_lmp
        {
            get
            {
                return _data_lmp;
            }
            set
            {
                ReportPropertyChanging("data_lmp");
                _data_lmp = StructuralObject.SetValidValue(value, "data_lmp");
                ReportPropertyChanged("data_lmp");
            }
        }
        private Nullable<global::System.DateTime> _data_lmp;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Int32? codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
            }
        }
        private Nullable<global::System.Int32> _codi_produto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal esto_inicial
        {
            get
            {
                return _esto_inicial;
            }
            set
            {
                ReportPropertyChanging("esto_inicial");
                _esto_inicial = StructuralObject.SetValidValue(value, "esto_inicial");
                ReportPropertyChanged("esto_inicial");
            }
        }
        private global::System.Decimal _esto_inicial;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_compra
        {
            get
            {
                return _qtde_compra;
            }
            set
            {
                ReportPropertyChanging("qtde_compra");
                _qtde_compra = StructuralObject.SetValidValue(value, "qtde_compra");
                ReportPropertyChanged("qtde_compra");
            }
        }
        private global::System.Decimal _qtde_compra;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_outra_entrada
        {
            get
            {
                return _qtde_outra_entrada;
            }
            set
            {
                ReportPropertyChanging("qtde_outra_entrada");
                _qtde_outra_entrada = StructuralObject.SetValidValue(value, "qtde_outra_entrada");
                ReportPropertyChanged("qtde_outra_entrada");
            }
        }
        private global::System.Decimal _qtde_outra_entrada;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_venda
        {
            get
            {
                return _qtde_venda;
            }
            set
            {
                ReportPropertyChanging("qtde_venda");
                _qtde_venda = StructuralObject.SetValidValue(value, "qtde_venda");
                ReportPropertyChanged("qtde_venda");
            }
        }
        private global::System.Decimal _qtde_venda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_outra_saida
        {
            get
            {
                return _qtde_outra_saida;
            }
            set
            {
                ReportPropertyChanging("qtde_outra_saida");
                _qtde_outra_saida = StructuralObject.SetValidValue(value, "qtde_outra_saida");
                ReportPropertyChanged("qtde_outra_saida");
            }
        }
        private global::System.Decimal _qtde_outra_saida;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal esto_final
        {
            get
            {
                return _esto_final;
            }
            set
            {
                ReportPropertyChanging("esto_final");
                _esto_final = StructuralObject.SetValidValue(value, "esto_final");
                ReportPropertyChanged("esto_final");
            }
        }
        private global::System.Decimal _esto_final;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_perda
        {
            get
            {
                return _qtde_perda;
            }
            set
            {
                ReportPropertyChanging("qtde_perda");
                _qtde_perda = StructuralObject.SetValidValue(value, "qtde_perda");
                ReportPropertyChanged("qtde_perda");
            }
        }
        private global::System.Decimal _qtde_perda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_sobra
        {
            get
            {
                return _qtde_sobra;
            }
            set
            {
                ReportPropertyChanging("qtde_sobra");
                _qtde_sobra = StructuralObject.SetValidValue(value, "qtde_sobra");
                ReportPropertyChanged("qtde_sobra");
            }
        }
        private global::System.Decimal _qtde_sobra;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> stat_inclusao_manual
        {
            get
            {
                return _stat_inclusao_manual;
            }
            set
            {
                ReportPropertyChanging("stat_inclusao_manual");
                _stat_inclusao_manual = StructuralObject.SetValidValue(value, "stat_inclusao_manual");
                ReportPropertyChanged("stat_inclusao_manual");
            }
        }
        private Nullable<global::System.Boolean> _stat_inclusao_manual;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_lmp
        {
            get
            {
                return _obse_lmp;
            }
            set
            {
                ReportPropertyChanging("obse_lmp");
                _obse_lmp = StructuralObject.SetValidValue(value, true, "obse_lmp");
                ReportPropertyChanged("obse_lmp");
            }
        }
        private global::System.String _obse_lmp;

        #endregion

    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_lmp_compra")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class fiscal_lmp_compra : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new fiscal_lmp_compra object.
        /// </summary>
        /// <param name="codi_lmp_compra">Initial value of codi_lmp_compra.</param>
        /// <param name="qtde_entrada">Initial value of qtde_entrada.</param>
        /// <param name="nume_nf_compra">Initial value of nume_nf_compra.</param>
        public static fiscal_lmp_compra Createfiscal_lmp_compra(global::System.Int32 codi_lmp_compra, global::System.Decimal qtde_entrada, global::System.Int32 nume_nf_compra)
        {
            fiscal_lmp_compra fiscal_lmp_compra = new fiscal_lmp_compra();
            fiscal_lmp_compra.codi_lmp_compra = codi_lmp_compra;
            fiscal_lmp_compra.qtde_entrada = qtde_entrada;
            fiscal_lmp_compra.nume_nf_compra = nume_nf_compra;
            return fiscal_lmp_compra;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_lmp_compra
        {
            get
            {
                return _codi_lmp_compra;
            }
            set
            {
                if (_codi_lmp_compra != value)
                {
                    ReportPropertyChanging("codi_lmp_compra");
                    _codi_lmp_compra = StructuralObject.SetValidValue(value, "codi_lmp_compra");
                    ReportPropertyChanged("codi_lmp_compra");
                }
            }
        }
        private global::System.Int32 _codi_lmp_compra;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Int32? codi_lmp
        {
            get
            {
                return _codi_lmp;
            }
            set
            {
                ReportPropertyChanging("codi_lmp");
                _codi_lmp = StructuralObject.SetValidValue(value, "codi_lmp");
                ReportPropertyChanged("codi_lmp");
            }
        }
        private Nullable<global::System.Int32> _codi_lmp;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Int16? codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_entrada
        {
            get
            {
                return _qtde_entrada;
            }
            set
            {
                ReportPropertyChanging("qtde_entrada");
                _qtde_entrada = StructuralObject.SetValidValue(value, "qtde_entrada");
                ReportPropertyChanged("qtde_entrada");
            }
        }
        private global::System.Decimal _qtde_entrada;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_nf_compra
        {
            get
            {
                return _nume_nf_compra;
            }
            set
            {
                ReportPropertyChanging("nume_nf_compra");
                _nume_nf_compra = StructuralObject.SetValidValue(value, "nume_nf_compra");
                ReportPropertyChanged("nume_nf_compra");
            }
        }
        private global::System.Int32 _nume_nf_compra;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String seri_nf_compra
        {
            get
            {
                return _seri_nf_compra;
            }
            set
            {
                ReportPropertyChanging("seri_nf_compra");
                _seri_nf_compra = StructuralObject.SetValidValue(value, true, "seri_nf_compra");
                ReportPropertyChanged("seri_nf_compra");
            }
        }
        private global::System.String _seri_nf_compra;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_nf_compra
        {
            get
            {
                return _data_nf_compra;
            }
            set
            {
                ReportPropertyChanging("data_nf_compra");
                _data_nf_compra = StructuralObject.SetValidValue(value, "data_nf_compra");
                ReportPropertyChanged("data_nf_compra");
            }
        }
        private Nullable<global::System.DateTime> _data_nf_compra;

        #endregion

    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_lmp_venda")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class fiscal_lmp_venda : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new fiscal_lmp_venda object.
        /// </summary>
        /// <param name="codi_lmp_venda">Initial value of codi_lmp_venda.</param>
        /// <param name="qtde_venda">Initial value of qtde_venda.</param>
        /// <param name="nume_nf_venda">Initial value of nume_nf_venda.</param>
        public static fiscal_lmp_venda Createfiscal_lmp_venda(global::System.Int32 codi_lmp_venda, global::System.Decimal qtde_venda, global::System.Int32 nume_nf_venda)
        {
            fiscal_lmp_venda fiscal_lmp_venda = new fiscal_lmp_venda();
            fiscal_lmp_venda.codi_lmp_venda = codi_lmp_venda;
            fiscal_lmp_venda.qtde_venda = qtde_venda;
            fiscal_lmp_venda.nume_nf_venda = nume_nf_venda;
            return fiscal_lmp_venda;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_lmp_venda
        {
            get
            {
                return _codi_lmp_venda;
            }
            set
            {
                if (_codi_lmp_venda != value)
                {
                    ReportPropertyChanging("codi_lmp_venda");
                    _codi_lmp_venda = StructuralObject.SetValidValue(value, "codi_lmp_venda");
                    ReportPropertyChanged("codi_lmp_venda");
                }
            }
        }
        private global::System.Int32 _codi_lmp_venda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Int32? codi_lmp
        {
            get
            {
                return _codi_lmp;
            }
            set
            {
                ReportPropertyChanging("codi_lmp");
                _codi_lmp = StructuralObject.SetValidValue(value, "codi_lmp");
                ReportPropertyChanged("codi_lmp");
            }
        }
        private Nullable<global::System.Int32> _codi_lmp;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Int16? codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_venda
        {
            get
            {
                return _qtde_venda;
            }
            set
            {
                ReportPropertyChanging("qtde_venda");
                _qtde_venda = StructuralObject.SetValidValue(value, "qtde_venda");
                ReportPropertyChanged("qtde_venda");
            }
        }
        private global::System.Decimal _qtde_venda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_nf_venda
        {
            get
            {
                return _nume_nf_venda;
            }
            set
            {
                ReportPropertyChanging("nume_nf_venda");
                _nume_nf_venda = StructuralObject.SetValidValue(value, "nume_nf_venda");
                ReportPropertyChanged("nume_nf_venda");
            }
        }
        private global::System.Int32 _nume_nf_venda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String seri_nf_venda
        {
            get
            {
                return _seri_nf_venda;
            }
            set
            {
                ReportPropertyChanging("seri_nf_venda");
                _seri_nf_venda = StructuralObject.SetValidValue(value, true, "seri_nf_venda");
                ReportPropertyChanged("seri_nf_venda");
            }
        }
        private global::System.String _seri_nf_venda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_nf_venda
        {
            get
            {
                return _data_nf_venda;
            }
            set
            {
                ReportPropertyChanging("data_nf_venda");
                _data_nf_venda = StructuralObject.SetValidValue(value, "data_nf_venda");
                ReportPropertyChanged("data_nf_venda");
            }
        }
        private Nullable<global::System.DateTime> _data_nf_venda;

        #endregion

    
    }
}
