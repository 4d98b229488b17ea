namespace Cash
{
    #region Entities
    
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_caixa_diario_controle")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class cash_caixa_diario_controle : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new cash_caixa_diario_controle object.
        /// </summary>
        /// <param name="codi_caixa_diario_controle">Initial value of codi_caixa_diario_controle.</param>
        /// <param name="nume_caixa_diario_controle">Initial value of nume_caixa_diario_controle.</param>
        /// <param name="stat_conferido">Initial value of stat_conferido.</param>
        public static cash_caixa_diario_controle Createcash_caixa_diario_controle(global::System.Int32 codi_caixa_diario_controle, global::System.Int32 nume_caixa_diario_controle, global::System.Boolean stat_conferido)
        {
            cash_caixa_diario_controle cash_caixa_diario_controle = new cash_caixa_diario_controle();
            cash_caixa_diario_controle.codi_caixa_diario_controle = codi_caixa_diario_controle;
            cash_caixa_diario_controle.nume_caixa_diario_controle = nume_caixa_diario_controle;
            cash_caixa_diario_controle.stat_conferido = stat_conferido;
            return cash_caixa_diario_controle;
        }

        #endregion

        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_caixa_diario_controle
        {
            get
            {
                return _codi_caixa_diario_controle;
            }
            set
            {
                if (_codi_caixa_diario_controle != value)
                {
                    ReportPropertyChanging("codi_caixa_diario_controle");
                    _codi_caixa_diario_controle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario_controle");
                    ReportPropertyChanged("codi_caixa_diario_controle");
                }
            }
        }
        private global::System.Int32 _codi_caixa_diario_controle;
    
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
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_banco_caixa
        {
            get
            {
                return _codi_banco_caixa;
            }
            set
            {
                ReportPropertyChanging("codi_banco_caixa");
                _codi_banco_caixa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco_caixa");
                ReportPropertyChanged("codi_banco_caixa");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_banco_caixa;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_hora_abertura
        {
            get
            {
                return _data_hora_abertura;
            }
            set
            {
                ReportPropertyChanging("data_hora_abertura");
                _data_hora_abertura = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_hora_abertura");
                ReportPropertyChanged("data_hora_abertura");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_hora_abertura;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_hora_fechamento
        {
            get
            {
                return _data_hora_fechamento;
            }
            set
            {
                ReportPropertyChanging("data_hora_fechamento");
                _data_hora_fechamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_hora_fechamento");
                ReportPropertyChanged("data_hora_fechamento");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_hora_fechamento;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String usua_abertura
        {
            get
            {
                return _usua_abertura;
            }
            set
            {
                ReportPropertyChanging("usua_abertura");
                _usua_abertura = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "usua_abertura");
                ReportPropertyChanged("usua_abertura");
            }
        }
        private global::System.String _usua_abertura;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String usua_fechamento
        {
            get
            {
                return _usua_fechamento;
            }
            set
            {
                ReportPropertyChanging("usua_fechamento");
                _usua_fechamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "usua_fechamento");
                ReportPropertyChanged("usua_fechamento");
            }
        }
        private global::System.String _usua_fechamento;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> saldo_inicial
        {
            get
            {
                return _saldo_inicial;
            }
            set
            {
                ReportPropertyChanging("saldo_inicial");
                _saldo_inicial = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "saldo_inicial");
                ReportPropertyChanged("saldo_inicial");
            }
        }
        private global::System.Nullable<global::System.Decimal> _saldo_inicial;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> saldo_final
        {
            get
            {
                return _saldo_final;
            }
            set
            {
                ReportPropertyChanging("saldo_final");
                _saldo_final = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "saldo_final");
                ReportPropertyChanged("saldo_final");
            }
        }
        private global::System.Nullable<global::System.Decimal> _saldo_final;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_movimento
        {
            get
            {
                return _data_movimento;
            }
            set
            {
                ReportPropertyChanging("data_movimento");
                _data_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_movimento");
                ReportPropertyChanged("data_movimento");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_movimento;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 nume_caixa_diario_controle
        {
            get
            {
                return _nume_caixa_diario_controle;
            }
            set
            {
                ReportPropertyChanging("nume_caixa_diario_controle");
                _nume_caixa_diario_controle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_caixa_diario_controle");
                ReportPropertyChanged("nume_caixa_diario_controle");
            }
        }
        private global::System.Int32 _nume_caixa_diario_controle;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_conferido
        {
            get
            {
                return _stat_conferido;
            }
            set
            {
                ReportPropertyChanging("stat_conferido");
                _stat_conferido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_conferido");
                ReportPropertyChanged("stat_conferido");
            }
        }
        private global::System.Boolean _stat_conferido;

        #endregion

        #region Navigation Properties
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_banco_caixacash_caixa_diario_controle", "cash_banco_caixa")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Cash.cash_banco_caixa cash_banco_caixa
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Cash.cash_banco_caixa>("CashModelo.cash_banco_caixacash_caixa_diario_controle", "cash_banco_caixa").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Cash.cash_banco_caixa>("CashModelo.cash_banco_caixacash_caixa_diario_controle", "cash_banco_caixa").Value = value;
            }
        }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Cash.cash_banco_caixa> cash_banco_caixaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Cash.cash_banco_caixa>("CashModelo.cash_banco_caixacash_caixa_diario_controle", "cash_banco_caixa");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Cash.cash_banco_caixa>("CashModelo.cash_banco_caixacash_caixa_diario_controle", "cash_banco_caixa", value);
                }
            }
        }
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "ralritor_vendacash_caixa_diario_controle", "ralritor_venda")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Cash.ralritor_venda> ralritor_venda
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Cash.ralritor_venda>("CashModelo.ralritor_vendacash_caixa_diario_controle", "ralritor_venda");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Cash.ralritor_venda>("CashModelo.ralritor_vendacash_caixa_diario_controle", "ralritor_venda", value);
                }
            }
        }

        #endregion

    }
    
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_caixa_diario_estoque_produto")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class cash_caixa_diario_estoque_produto : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new cash_caixa_diario_estoque_produto object.
        /// </summary>
        /// <param name="codi_caixa_diario_estoque_produto">Initial value of codi_caixa_diario_estoque_produto.</param>
        public static cash_caixa_diario_estoque_produto Createcash_caixa_diario_estoque_produto(global::System.Int32 codi_caixa_diario_estoque_produto)
        {
            cash_caixa_diario_estoque_produto cash_caixa_diario_estoque_produto = new cash_caixa_diario_estoque_produto();
            cash_caixa_diario_estoque_produto.codi_caixa_diario_estoque_produto = codi_caixa_diario_estoque_produto;
            return cash_caixa_diario_estoque_produto;
        }

        #endregion

        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_caixa_diario_estoque_produto
        {
            get
            {
                return _codi_caixa_diario_estoque_produto;
            }
            set
            {
                if (_codi_caixa_diario_estoque_produto != value)
                {
                    ReportPropertyChanging("codi_caixa_diario_estoque_produto");
                    _codi_caixa_diario_estoque_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario_estoque_produto");
                    ReportPropertyChanged("codi_caixa_diario_estoque_produto");
                }
            }
        }
        private global::System.Int32 _codi_caixa_diario_estoque_produto;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_caixa_diario_controle
        {
            get
            {
                return _codi_caixa_diario_controle;
            }
            set
            {
                ReportPropertyChanging("codi_caixa_diario_controle");
                _codi_caixa_diario_controle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario_controle");
                ReportPropertyChanged("codi_caixa_diario_controle");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_caixa_diario_controle;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                ReportPropertyChanging("codi_produto");
                _codi_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_produto;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_departamento_produto
        {
            get
            {
                return _codi_departamento_produto;
            }
            set
            {
                ReportPropertyChanging("codi_departamento_produto");
                _codi_departamento_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_departamento_produto");
                ReportPropertyChanged("codi_departamento_produto");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_departamento_produto;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> qtde_estoque
        {
            get
            {
                return _qtde_estoque;
            }
            set
            {
                ReportPropertyChanging("qtde_estoque");
                _qtde_estoque = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_estoque");
                ReportPropertyChanged("qtde_estoque");
            }
        }
        private global::System.Nullable<global::System.Decimal> _qtde_estoque;

        #endregion

    
    }
    
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_caixa_diario_manual_conta_rateio")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class cash_caixa_diario_manual_conta_rateio : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new cash_caixa_diario_manual_conta_rateio object.
        /// </summary>
        /// <param name="codi_conta">Initial value of codi_conta.</param>
        /// <param name="codi_centro_custo">Initial value of codi_centro_custo.</param>
        /// <param name="codi_conta_operacional">Initial value of codi_conta_operacional.</param>
        public static cash_caixa_diario_manual_conta_rateio Createcash_caixa_diario_manual_conta_rateio(global::System.Int16 codi_conta, global::System.Int16 codi_centro_custo, global::System.Int16 codi_conta_operacional)
        {
            cash_caixa_diario_manual_conta_rateio cash_caixa_diario_manual_conta_rateio = new cash_caixa_diario_manual_conta_rateio();
            cash_caixa_diario_manual_conta_rateio.codi_conta = codi_conta;
            cash_caixa_diario_manual_conta_rateio.codi_centro_custo = codi_centro_custo;
            cash_caixa_diario_manual_conta_rateio.codi_conta_operacional = codi_conta_operacional;
            return cash_caixa_diario_manual_conta_rateio;
        }

        #endregion

        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_conta
        {
            get
            {
                return _codi_conta;
            }
            set
            {
                if (_codi_conta != value)
                {
                    ReportPropertyChanging("codi_conta");
                    _codi_conta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta");
                    ReportPropertyChanged("codi_conta");
                }
            }
        }
        private global::System.Int16 _codi_conta;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_banco_caixa
        {
            get
            {
                return _codi_banco_caixa;
            }
            set
            {
                ReportPropertyChanging("codi_banco_caixa");
                _codi_banco_caixa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco_caixa");
                ReportPropertyChanged("codi_banco_caixa");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_banco_caixa;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_conta
        {
            get
            {
                return _nome_conta;
            }
            set
            {
                ReportPropertyChanging("nome_conta");
                _nome_conta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_conta");
                ReportPropertyChanged("nome_conta");
            }
        }
        private global::System.String _nome_conta;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_conta
        {
            get
            {
                return _tipo_conta;
            }
            set
            {
                ReportPropertyChanging("tipo_conta");
                _tipo_conta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_conta");
                ReportPropertyChanged("tipo_conta");
            }
        }
        private global::System.String _tipo_conta;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_centro_custo
        {
            get
            {
                return _codi_centro_custo;
            }
            set
            {
                ReportPropertyChanging("codi_centro_custo");
                _codi_centro_custo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo");
                ReportPropertyChanged("codi_centro_custo");
            }
        }
        private global::System.Int16 _codi_centro_custo;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_conta_operacional
        {
            get
            {
                return _codi_conta_operacional;
            }
            set
            {
                ReportPropertyChanging("codi_conta_operacional");
                _codi_conta_operacional = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional");
                ReportPropertyChanged("codi_conta_operacional");
            }
        }
        private global::System.Int16 _codi_conta_operacional;

        #endregion

    
    }
    
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_caixa_diario_manual_rateio")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class cash_caixa_diario_manual_rateio : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new cash_caixa_diario_manual_rateio object.
        /// </summary>
        /// <param name="codi_caixa_diario_manual_rateio">Initial value of codi_caixa_diario_manual_rateio.</param>
        /// <param name="valo_rateio">Initial value of valo_rateio.</param>
        public static cash_caixa_diario_manual_rateio Createcash_caixa_diario_manual_rateio(global::System.Int32 codi_caixa_diario_manual_rateio, global::System.Decimal valo_rateio)
        {
            cash_caixa_diario_manual_rateio cash_caixa_diario_manual_rateio = new cash_caixa_diario_manual_rateio();
            cash_caixa_diario_manual_rateio.codi_caixa_diario_manual_rateio = codi_caixa_diario_manual_rateio;
            cash_caixa_diario_manual_rateio.valo_rateio = valo_rateio;
            return cash_caixa_diario_manual_rateio;
        }

        #endregion

        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_caixa_diario_manual_rateio
        {
            get
            {
                return _codi_caixa_diario_manual_rateio;
            }
            set
            {
                if (_codi_caixa_diario_manual_rateio != value)
                {
                    ReportPropertyChanging("codi_caixa_diario_manual_rateio");
                    _codi_caixa_diario_manual_rateio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario_manual_rateio");
                    ReportPropertyChanged("codi_caixa_diario_manual_rateio");
                }
            }
        }
        private global::System.Int32 _codi_caixa_diario_manual_rateio;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_caixa_diario
        {
            get
            {
                return _codi_caixa_diario;
            }
            set
            {
                ReportPropertyChanging("codi_caixa_diario");
                _codi_caixa_diario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario");
                ReportPropertyChanged("codi_caixa_diario");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_caixa_diario;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_rateio
        {
            get
            {
                return _codi_conta_rateio;
            }
            set
            {
                ReportPropertyChanging("codi_conta_rateio");
                _codi_conta_rateio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_rateio");
                ReportPropertyChanged("codi_conta_rateio");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_rateio;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_rateio
        {
            get
            {
                return _valo_rateio;
            }
            set
            {
                ReportPropertyChanging("valo_rateio");
                _valo_rateio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_rateio");
                ReportPropertyChanged("valo_rateio");
            }
        }
        private global::System.Decimal _valo_rateio;

        #endregion

    
    }

    #endregion

    
}
