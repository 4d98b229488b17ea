namespace Dalvatec
{
    #region Entidades
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_promocao_produto")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class ralritor_promocao_produto : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new ralritor_promocao_produto object.
        /// </summary>
        /// <param name="codi_ralritor_promocao_produto">Initial value of the codi_ralritor_promocao_produto property.</param>
        public static ralritor_promocao_produto Createsupra_promocao_produto(int codi_ralritor_promocao_produto)
        {
            ralritor_promocao_produto ralritor_promocao_produto = new ralritor_promocao_produto();
            ralritor_promocao_produto.codi_ralritor_promocao_produto = codi_ralritor_promocao_produto;
            return ralritor_promocao_produto;
        }
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_ralritor_promocao_produto
        {
            get
            {
                return _codi_ralritor_promocao_produto;
            }
            set
            {
                if (_codi_ralritor_promocao_produto != value)
                {
                    ReportPropertyChanging("codi_ralritor_promocao_produto");
                    _codi_ralritor_promocao_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_ralritor_promocao_produto");
                    ReportPropertyChanged("codi_ralritor_promocao_produto");
                }
            }
        }
        private int _codi_ralritor_promocao_produto;
        private global::System.Nullable<sbyte> _tipo_preco_padrao;
        private global::System.Nullable<global::System.DateTime> _data_hora_inicio;
        private global::System.Nullable<global::System.DateTime> _data_hora_final;
        private global::System.Nullable<short> _qtde_inicial;
        private global::System.Nullable<short> _qtde_final;
        private global::System.Nullable<decimal> _prec_unitario_promocao;
        private global::System.Nullable<decimal> _perc_desconto;
        private global::System.Nullable<decimal> _perc_acrescimo;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string titu_promocao
        {
            get
            {
                return _titu_promocao;
            }
            set
            {
                ReportPropertyChanging("titu_promocao");
                _titu_promocao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "titu_promocao");
                ReportPropertyChanged("titu_promocao");
            }
        }
        private string _titu_promocao;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string tipo_promocao
        {
            get
            {
                return _tipo_promocao;
            }
            set
            {
                ReportPropertyChanging("tipo_promocao");
                _tipo_promocao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_promocao");
                ReportPropertyChanged("tipo_promocao");
            }
        }
        private string _tipo_promocao;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<sbyte> tipo_preco_padrao
        {
            get
            {
                return _tipo_preco_padrao;
            }
            set
            {
                ReportPropertyChanging("tipo_preco_padrao");
                _tipo_preco_padrao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "tipo_preco_padrao");
                ReportPropertyChanged("tipo_preco_padrao");
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_forma_pagamento
        {
            get
            {
                return _codi_forma_pagamento;
            }
            set
            {
                ReportPropertyChanging("codi_forma_pagamento");
                _codi_forma_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                ReportPropertyChanged("codi_forma_pagamento");
            }
        }
        private global::System.Nullable<short> _codi_forma_pagamento;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
            }
        }
        private global::System.Nullable<short> _codi_relacionamento;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_departamento
        {
            get
            {
                return _codi_departamento;
            }
            set
            {
                ReportPropertyChanging("codi_departamento");
                _codi_departamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_departamento");
                ReportPropertyChanged("codi_departamento");
            }
        }
        private global::System.Nullable<short> _codi_departamento;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_empresa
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
        private global::System.Nullable<short> _codi_empresa;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_hora_inicio
        {
            get
            {
                return _data_hora_inicio;
            }
            set
            {
                ReportPropertyChanging("data_hora_inicio");
                _data_hora_inicio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_hora_inicio");
                ReportPropertyChanged("data_hora_inicio");
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_hora_final
        {
            get
            {
                return _data_hora_final;
            }
            set
            {
                ReportPropertyChanging("data_hora_final");
                _data_hora_final = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_hora_final");
                ReportPropertyChanged("data_hora_final");
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> qtde_inicial
        {
            get
            {
                return _qtde_inicial;
            }
            set
            {
                ReportPropertyChanging("qtde_inicial");
                _qtde_inicial = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_inicial");
                ReportPropertyChanged("qtde_inicial");
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> qtde_final
        {
            get
            {
                return _qtde_final;
            }
            set
            {
                ReportPropertyChanging("qtde_final");
                _qtde_final = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_final");
                ReportPropertyChanged("qtde_final");
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> prec_unitario_promocao
        {
            get
            {
                return _prec_unitario_promocao;
            }
            set
            {
                ReportPropertyChanging("prec_unitario_promocao");
                _prec_unitario_promocao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "prec_unitario_promocao");
                ReportPropertyChanged("prec_unitario_promocao");
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> perc_desconto
        {
            get
            {
                return _perc_desconto;
            }
            set
            {
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> perc_acrescimo
        {
            get
            {
                return _perc_acrescimo;
            }
            set
            {
                ReportPropertyChanging("perc_acrescimo");
                _perc_acrescimo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_acrescimo");
                ReportPropertyChanged("perc_acrescimo");
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string obse_promocao
        {
            get
            {
                return _obse_promocao;
            }
            set
            {
                ReportPropertyChanging("obse_promocao");
                _obse_promocao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_promocao");
                ReportPropertyChanged("obse_promocao");
            }
        }
        private string _obse_promocao;

        #endregion

    }
    
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_promocao_produto_associacao")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class ralritor_promocao_produto_associacao : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new ralritor_promocao_produto_associacao object.
        /// </summary>
        /// <param name="codi_ralritor_promocao_produto_associacao">Initial value of the codi_ralritor_promocao_produto_associacao property.</param>
        public static ralritor_promocao_produto_associacao Createsupra_promocao_produto_associacao(int codi_ralritor_promocao_produto_associacao)
        {
            ralritor_promocao_produto_associacao ralritor_promocao_produto_associacao = new ralritor_promocao_produto_associacao();
            ralritor_promocao_produto_associacao.codi_ralritor_promocao_produto_associacao = codi_ralritor_promocao_produto_associacao;
            return ralritor_promocao_produto_associacao;
        }
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_ralritor_promocao_produto_associacao
        {
            get
            {
                return _codi_ralritor_promocao_produto_associacao;
            }
            set
            {
                if (_codi_ralritor_promocao_produto_associacao != value)
                {
                    ReportPropertyChanging("codi_ralritor_promocao_produto_associacao");
                    _codi_ralritor_promocao_produto_associacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_ralritor_promocao_produto_associacao");
                    ReportPropertyChanged("codi_ralritor_promocao_produto_associacao");
                }
            }
        }
        private int _codi_ralritor_promocao_produto_associacao;
        private global::System.Nullable<int> _codi_promocao;
        private global::System.Nullable<int> _codi_produto;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> codi_promocao
        {
            get
            {
                return _codi_promocao;
            }
            set
            {
                ReportPropertyChanging("codi_promocao");
                _codi_promocao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_promocao");
                ReportPropertyChanged("codi_promocao");
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> codi_produto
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

        #endregion

    }
    
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_promocao_sorteio")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class ralritor_promocao_sorteio : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new ralritor_promocao_sorteio object.
        /// </summary>
        /// <param name="codi_promocao_sorteio">Initial value of the codi_promocao_sorteio property.</param>
        public static ralritor_promocao_sorteio Createsupra_promocao_sorteio(short codi_promocao_sorteio)
        {
            ralritor_promocao_sorteio ralritor_promocao_sorteio = new ralritor_promocao_sorteio();
            ralritor_promocao_sorteio.codi_promocao_sorteio = codi_promocao_sorteio;
            return ralritor_promocao_sorteio;
        }
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short codi_promocao_sorteio
        {
            get
            {
                return _codi_promocao_sorteio;
            }
            set
            {
                if (_codi_promocao_sorteio != value)
                {
                    ReportPropertyChanging("codi_promocao_sorteio");
                    _codi_promocao_sorteio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_promocao_sorteio");
                    ReportPropertyChanged("codi_promocao_sorteio");
                }
            }
        }
        private short _codi_promocao_sorteio;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string titu_promocao
        {
            get
            {
                return _titu_promocao;
            }
            set
            {
                ReportPropertyChanging("titu_promocao");
                _titu_promocao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "titu_promocao");
                ReportPropertyChanged("titu_promocao");
            }
        }
        private string _titu_promocao;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string obse_promocao
        {
            get
            {
                return _obse_promocao;
            }
            set
            {
                ReportPropertyChanging("obse_promocao");
                _obse_promocao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_promocao");
                ReportPropertyChanged("obse_promocao");
            }
        }
        private string _obse_promocao;

        #endregion

    }
    
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_romaneio_entrega")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class ralritor_romaneio_entrega : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new ralritor_romaneio_entrega object.
        /// </summary>
        /// <param name="codi_romaneio_entrega">Initial value of the codi_romaneio_entrega property.</param>
        public static ralritor_romaneio_entrega Createsupra_romaneio_entrega(int codi_romaneio_entrega)
        {
            ralritor_romaneio_entrega ralritor_romaneio_entrega = new ralritor_romaneio_entrega();
            ralritor_romaneio_entrega.codi_romaneio_entrega = codi_romaneio_entrega;
            return ralritor_romaneio_entrega;
        }
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_romaneio_entrega
        {
            get
            {
                return _codi_romaneio_entrega;
            }
            set
            {
                if (_codi_romaneio_entrega != value)
                {
                    ReportPropertyChanging("codi_romaneio_entrega");
                    _codi_romaneio_entrega = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_romaneio_entrega");
                    ReportPropertyChanged("codi_romaneio_entrega");
                }
            }
        }
        private int _codi_romaneio_entrega;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_empresa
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
        private global::System.Nullable<short> _codi_empresa;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_usuario
        {
            get
            {
                return _codi_usuario;
            }
            set
            {
                ReportPropertyChanging("codi_usuario");
                _codi_usuario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_usuario");
                ReportPropertyChanged("codi_usuario");
            }
        }
        private global::System.Nullable<short> _codi_usuario;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string iden_romaneio
        {
            get
            {
                return _iden_romaneio;
            }
            set
            {
                ReportPropertyChanging("iden_romaneio");
                _iden_romaneio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "iden_romaneio");
                ReportPropertyChanged("iden_romaneio");
            }
        }
        private string _iden_romaneio;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_romaneio
        {
            get
            {
                return _data_romaneio;
            }
            set
            {
                ReportPropertyChanging("data_romaneio");
                _data_romaneio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_romaneio");
                ReportPropertyChanged("data_romaneio");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_romaneio;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string situ_romaneio
        {
            get
            {
                return _situ_romaneio;
            }
            set
            {
                ReportPropertyChanging("situ_romaneio");
                _situ_romaneio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "situ_romaneio");
                ReportPropertyChanged("situ_romaneio");
            }
        }
        private string _situ_romaneio;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string obse_romaneio
        {
            get
            {
                return _obse_romaneio;
            }
            set
            {
                ReportPropertyChanging("obse_romaneio");
                _obse_romaneio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_romaneio");
                ReportPropertyChanged("obse_romaneio");
            }
        }
        private string _obse_romaneio;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string regi_log
        {
            get
            {
                return _regi_log;
            }
            set
            {
                ReportPropertyChanging("regi_log");
                _regi_log = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "regi_log");
                ReportPropertyChanged("regi_log");
            }
        }
        private string _regi_log;

        #endregion

    }
    
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_romaneio_entrega_item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class ralritor_romaneio_entrega_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new ralritor_romaneio_entrega_item object.
        /// </summary>
        /// <param name="codi_romaneio_entrega_item">Initial value of the codi_romaneio_entrega_item property.</param>
        /// <param name="codi_venda">Initial value of the codi_venda property.</param>
        /// <param name="codi_prevenda">Initial value of the codi_prevenda property.</param>
        public static ralritor_romaneio_entrega_item Createsupra_romaneio_entrega_item(int codi_romaneio_entrega_item, int codi_venda, int codi_prevenda)
        {
            ralritor_romaneio_entrega_item ralritor_romaneio_entrega_item = new ralritor_romaneio_entrega_item();
            ralritor_romaneio_entrega_item.codi_romaneio_entrega_item = codi_romaneio_entrega_item;
            ralritor_romaneio_entrega_item.codi_venda = codi_venda;
            ralritor_romaneio_entrega_item.codi_prevenda = codi_prevenda;
            return ralritor_romaneio_entrega_item;
        }
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_romaneio_entrega_item
        {
            get
            {
                return _codi_romaneio_entrega_item;
            }
            set
            {
                if (_codi_romaneio_entrega_item != value)
                {
                    ReportPropertyChanging("codi_romaneio_entrega_item");
                    _codi_romaneio_entrega_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_romaneio_entrega_item");
                    ReportPropertyChanged("codi_romaneio_entrega_item");
                }
            }
        }
        private int _codi_romaneio_entrega_item;
        private global::System.Nullable<int> _codi_romaneio_entrega;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> codi_romaneio_entrega
        {
            get
            {
                return _codi_romaneio_entrega;
            }
            set
            {
                ReportPropertyChanging("codi_romaneio_entrega");
                _codi_romaneio_entrega = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_romaneio_entrega");
                ReportPropertyChanged("codi_romaneio_entrega");
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_venda
        {
            get
            {
                return _codi_venda;
            }
            set
            {
                ReportPropertyChanging("codi_venda");
                _codi_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda");
                ReportPropertyChanged("codi_venda");
            }
        }
        private int _codi_venda;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_prevenda
        {
            get
            {
                return _codi_prevenda;
            }
            set
            {
                ReportPropertyChanging("codi_prevenda");
                _codi_prevenda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_prevenda");
                ReportPropertyChanged("codi_prevenda");
            }
        }
        private int _codi_prevenda;

        #endregion

    }
    
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_saida_produto")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class ralritor_saida_produto : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new ralritor_saida_produto object.
        /// </summary>
        /// <param name="codi_saida">Initial value of the codi_saida property.</param>
        /// <param name="esto_balcao_deposito">Initial value of the esto_balcao_deposito property.</param>
        /// <param name="valo_total_saida">Initial value of the valo_total_saida property.</param>
        /// <param name="valo_custo_saida">Initial value of the valo_custo_saida property.</param>
        /// <param name="codi_nfe">Initial value of the codi_nfe property.</param>
        public static ralritor_saida_produto Createsupra_saida_produto(int codi_saida, string esto_balcao_deposito, decimal valo_total_saida, decimal valo_custo_saida, int codi_nfe)
        {
            ralritor_saida_produto ralritor_saida_produto = new ralritor_saida_produto();
            ralritor_saida_produto.codi_saida = codi_saida;
            ralritor_saida_produto.esto_balcao_deposito = esto_balcao_deposito;
            ralritor_saida_produto.valo_total_saida = valo_total_saida;
            ralritor_saida_produto.valo_custo_saida = valo_custo_saida;
            ralritor_saida_produto.codi_nfe = codi_nfe;
            return ralritor_saida_produto;
        }
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_saida
        {
            get
            {
                return _codi_saida;
            }
            set
            {
                if (_codi_saida != value)
                {
                    ReportPropertyChanging("codi_saida");
                    _codi_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_saida");
                    ReportPropertyChanged("codi_saida");
                }
            }
        }
        private int _codi_saida;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_empresa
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
        private global::System.Nullable<short> _codi_empresa;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string tipo_saida
        {
            get
            {
                return _tipo_saida;
            }
            set
            {
                ReportPropertyChanging("tipo_saida");
                _tipo_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_saida");
                ReportPropertyChanged("tipo_saida");
            }
        }
        private string _tipo_saida;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string esto_balcao_deposito
        {
            get
            {
                return _esto_balcao_deposito;
            }
            set
            {
                ReportPropertyChanging("esto_balcao_deposito");
                _esto_balcao_deposito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "esto_balcao_deposito");
                ReportPropertyChanged("esto_balcao_deposito");
            }
        }
        private string _esto_balcao_deposito;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_saida
        {
            get
            {
                return _data_saida;
            }
            set
            {
                ReportPropertyChanging("data_saida");
                _data_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_saida");
                ReportPropertyChanged("data_saida");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_saida;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nume_documento_saida
        {
            get
            {
                return _nume_documento_saida;
            }
            set
            {
                ReportPropertyChanging("nume_documento_saida");
                _nume_documento_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_documento_saida");
                ReportPropertyChanged("nume_documento_saida");
            }
        }
        private string _nume_documento_saida;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
            }
        }
        private global::System.Nullable<short> _codi_relacionamento;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string obse_saida_produto
        {
            get
            {
                return _obse_saida_produto;
            }
            set
            {
                ReportPropertyChanging("obse_saida_produto");
                _obse_saida_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_saida_produto");
                ReportPropertyChanged("obse_saida_produto");
            }
        }
        private string _obse_saida_produto;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_total_saida
        {
            get
            {
                return _valo_total_saida;
            }
            set
            {
                ReportPropertyChanging("valo_total_saida");
                _valo_total_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_saida");
                ReportPropertyChanged("valo_total_saida");
            }
        }
        private decimal _valo_total_saida;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_custo_saida
        {
            get
            {
                return _valo_custo_saida;
            }
            set
            {
                ReportPropertyChanging("valo_custo_saida");
                _valo_custo_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_custo_saida");
                ReportPropertyChanged("valo_custo_saida");
            }
        }
        private decimal _valo_custo_saida;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_nfe
        {
            get
            {
                return _codi_nfe;
            }
            set
            {
                ReportPropertyChanging("codi_nfe");
                _codi_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfe");
                ReportPropertyChanged("codi_nfe");
            }
        }
        private int _codi_nfe;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> nume_nfe
        {
            get
            {
                return _nume_nfe;
            }
            set
            {
                ReportPropertyChanging("nume_nfe");
                _nume_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nfe");
                ReportPropertyChanged("nume_nfe");
            }
        }
        private global::System.Nullable<int> _nume_nfe;

        #endregion

    }

    #endregion

}
