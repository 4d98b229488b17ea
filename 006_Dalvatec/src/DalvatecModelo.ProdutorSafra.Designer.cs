namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_producao_semente")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class farms_producao_semente : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new farms_producao_semente object.
        /// </summary>
        /// <param name="codi_producao_semente">Initial value of the codi_producao_semente property.</param>
        /// <param name="qtde_saco_producao_semente">Initial value of the qtde_saco_producao_semente property.</param>
        /// <param name="qtde_bag_producao_semente">Initial value of the qtde_bag_producao_semente property.</param>
        /// <param name="tipo_producao_compra">Initial value of the tipo_producao_compra property.</param>
        public static farms_producao_semente Createfarms_producao_semente(global::System.Int16 codi_producao_semente, global::System.Decimal qtde_saco_producao_semente, global::System.Int32 qtde_bag_producao_semente, global::System.String tipo_producao_compra)
        {
            farms_producao_semente farms_producao_semente = new farms_producao_semente();
            farms_producao_semente.codi_producao_semente = codi_producao_semente;
            farms_producao_semente.qtde_saco_producao_semente = qtde_saco_producao_semente;
            farms_producao_semente.qtde_bag_producao_semente = qtde_bag_producao_semente;
            farms_producao_semente.tipo_producao_compra = tipo_producao_compra;
            return farms_producao_semente;
        }

        #endregion
        #region Simple Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_producao_semente
        {
            get
            {
                return _codi_producao_semente;
            }
            set
            {
                if (_codi_producao_semente != value)
                {
                    ReportPropertyChanging("codi_producao_semente");
                    _codi_producao_semente = StructuralObject.SetValidValue(value, "codi_producao_semente");
                    ReportPropertyChanged("codi_producao_semente");
                }
            }
        }
        private global::System.Int16 _codi_producao_semente;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> nume_producao_semente
        {
            get
            {
                return _nume_producao_semente;
            }
            set
            {
                ReportPropertyChanging("nume_producao_semente");
                _nume_producao_semente = StructuralObject.SetValidValue(value, "nume_producao_semente");
                ReportPropertyChanged("nume_producao_semente");
            }
        }
        private global::System.Nullable<global::System.Int16> _nume_producao_semente;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_producao_semente
        {
            get
            {
                return _data_producao_semente;
            }
            set
            {
                ReportPropertyChanging("data_producao_semente");
                _data_producao_semente = StructuralObject.SetValidValue(value, "data_producao_semente");
                ReportPropertyChanged("data_producao_semente");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_producao_semente;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.String turn_producao_semente
        {
            get
            {
                return _turn_producao_semente;
            }
            set
            {
                ReportPropertyChanging("turn_producao_semente");
                _turn_producao_semente = StructuralObject.SetValidValue(value, true, "turn_producao_semente");
                ReportPropertyChanged("turn_producao_semente");
            }
        }
        private global::System.String _turn_producao_semente;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_chapa_tonelada
        {
            get
            {
                return _valo_chapa_tonelada;
            }
            set
            {
                ReportPropertyChanging("valo_chapa_tonelada");
                _valo_chapa_tonelada = StructuralObject.SetValidValue(value, "valo_chapa_tonelada");
                ReportPropertyChanged("valo_chapa_tonelada");
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_chapa_tonelada;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_lote_semente
        {
            get
            {
                return _codi_lote_semente;
            }
            set
            {
                ReportPropertyChanging("codi_lote_semente");
                _codi_lote_semente = StructuralObject.SetValidValue(value, "codi_lote_semente");
                ReportPropertyChanged("codi_lote_semente");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_lote_semente;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_safra
        {
            get
            {
                return _codi_safra;
            }
            set
            {
                ReportPropertyChanging("codi_safra");
                _codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                ReportPropertyChanged("codi_safra");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_safra;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_armazem_ubs_origem
        {
            get
            {
                return _codi_armazem_ubs_origem;
            }
            set
            {
                ReportPropertyChanging("codi_armazem_ubs_origem");
                _codi_armazem_ubs_origem = StructuralObject.SetValidValue(value, "codi_armazem_ubs_origem");
                ReportPropertyChanged("codi_armazem_ubs_origem");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_armazem_ubs_origem;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    	[DataMemberAttribute()]
        public global::System.Decimal qtde_saco_producao_semente
        {
            get
            {
                return _qtde_saco_producao_semente;
            }
            set
            {
                ReportPropertyChanging("qtde_saco_producao_semente");
                _qtde_saco_producao_semente = StructuralObject.SetValidValue(value, "qtde_saco_producao_semente");
                ReportPropertyChanged("qtde_saco_producao_semente");
            }
        }
        private global::System.Decimal _qtde_saco_producao_semente;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> peso_saco_semente
        {
            get
            {
                return _peso_saco_semente;
            }
            set
            {
                ReportPropertyChanging("peso_saco_semente");
                _peso_saco_semente = StructuralObject.SetValidValue(value, "peso_saco_semente");
                ReportPropertyChanged("peso_saco_semente");
            }
        }
        private global::System.Nullable<global::System.Decimal> _peso_saco_semente;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    	[DataMemberAttribute()]
        public global::System.Int32 qtde_bag_producao_semente
        {
            get
            {
                return _qtde_bag_producao_semente;
            }
            set
            {
                ReportPropertyChanging("qtde_bag_producao_semente");
                _qtde_bag_producao_semente = StructuralObject.SetValidValue(value, "qtde_bag_producao_semente");
                ReportPropertyChanged("qtde_bag_producao_semente");
            }
        }
        private global::System.Int32 _qtde_bag_producao_semente;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> peso_bag_semente
        {
            get
            {
                return _peso_bag_semente;
            }
            set
            {
                ReportPropertyChanging("peso_bag_semente");
                _peso_bag_semente = StructuralObject.SetValidValue(value, "peso_bag_semente");
                ReportPropertyChanged("peso_bag_semente");
            }
        }
        private global::System.Nullable<global::System.Decimal> _peso_bag_semente;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> peso_producao_semente
        {
            get
            {
                return _peso_producao_semente;
            }
            set
            {
                ReportPropertyChanging("peso_producao_semente");
                _peso_producao_semente = StructuralObject.SetValidValue(value, "peso_producao_semente");
                ReportPropertyChanged("peso_producao_semente");
            }
        }
        private global::System.Nullable<global::System.Int32> _peso_producao_semente;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    	[DataMemberAttribute()]
        public global::System.String tipo_producao_compra
        {
            get
            {
                return _tipo_producao_compra;
            }
            set
            {
                ReportPropertyChanging("tipo_producao_compra");
                _tipo_producao_compra = StructuralObject.SetValidValue(value, false, "tipo_producao_compra");
                ReportPropertyChanged("tipo_producao_compra");
            }
        }
        private global::System.String _tipo_producao_compra;
    
        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_produtor")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class farms_produtor : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new farms_produtor object.
        /// </summary>
        /// <param name="codi_produtor">Initial value of the codi_produtor property.</param>
        public static farms_produtor Createfarms_produtor(global::System.Int16 codi_produtor)
        {
            farms_produtor farms_produtor = new farms_produtor();
            farms_produtor.codi_produtor = codi_produtor;
            return farms_produtor;
        }

        #endregion
        #region Simple Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_produtor
        {
            get
            {
                return _codi_produtor;
            }
            set
            {
                if (_codi_produtor != value)
                {
                    ReportPropertyChanging("codi_produtor");
                    _codi_produtor = StructuralObject.SetValidValue(value, "codi_produtor");
                    ReportPropertyChanged("codi_produtor");
                }
            }
        }
        private global::System.Int16 _codi_produtor;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.String nome_produtor
        {
            get
            {
                return _nome_produtor;
            }
            set
            {
                ReportPropertyChanging("nome_produtor");
                _nome_produtor = StructuralObject.SetValidValue(value, true, "nome_produtor");
                ReportPropertyChanged("nome_produtor");
            }
        }
        private global::System.String _nome_produtor;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.String nume_renasem
        {
            get
            {
                return _nume_renasem;
            }
            set
            {
                ReportPropertyChanging("nume_renasem");
                _nume_renasem = StructuralObject.SetValidValue(value, true, "nume_renasem");
                ReportPropertyChanged("nume_renasem");
            }
        }
        private global::System.String _nume_renasem;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> stat_rateio_despesa_ubs
        {
            get
            {
                return _stat_rateio_despesa_ubs;
            }
            set
            {
                ReportPropertyChanging("stat_rateio_despesa_ubs");
                _stat_rateio_despesa_ubs = StructuralObject.SetValidValue(value, "stat_rateio_despesa_ubs");
                ReportPropertyChanged("stat_rateio_despesa_ubs");
            }
        }
        private global::System.Nullable<global::System.Boolean> _stat_rateio_despesa_ubs;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.String ncpf_produtor
        {
            get
            {
                return _ncpf_produtor;
            }
            set
            {
                ReportPropertyChanging("ncpf_produtor");
                _ncpf_produtor = StructuralObject.SetValidValue(value, true, "ncpf_produtor");
                ReportPropertyChanged("ncpf_produtor");
            }
        }
        private global::System.String _ncpf_produtor;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.String ende_cep
        {
            get
            {
                return _ende_cep;
            }
            set
            {
                ReportPropertyChanging("ende_cep");
                _ende_cep = StructuralObject.SetValidValue(value, true, "ende_cep");
                ReportPropertyChanged("ende_cep");
            }
        }
        private global::System.String _ende_cep;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.String ende_logradouro
        {
            get
            {
                return _ende_logradouro;
            }
            set
            {
                ReportPropertyChanging("ende_logradouro");
                _ende_logradouro = StructuralObject.SetValidValue(value, true, "ende_logradouro");
                ReportPropertyChanged("ende_logradouro");
            }
        }
        private global::System.String _ende_logradouro;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.String ende_numero
        {
            get
            {
                return _ende_numero;
            }
            set
            {
                ReportPropertyChanging("ende_numero");
                _ende_numero = StructuralObject.SetValidValue(value, true, "ende_numero");
                ReportPropertyChanged("ende_numero");
            }
        }
        private global::System.String _ende_numero;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.String ende_complemento
        {
            get
            {
                return _ende_complemento;
            }
            set
            {
                ReportPropertyChanging("ende_complemento");
                _ende_complemento = StructuralObject.SetValidValue(value, true, "ende_complemento");
                ReportPropertyChanged("ende_complemento");
            }
        }
        private global::System.String _ende_complemento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.String ende_bairro
        {
            get
            {
                return _ende_bairro;
            }
            set
            {
                ReportPropertyChanging("ende_bairro");
                _ende_bairro = StructuralObject.SetValidValue(value, true, "ende_bairro");
                ReportPropertyChanged("ende_bairro");
            }
        }
        private global::System.String _ende_bairro;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_municipio
        {
            get
            {
                return _codi_municipio;
            }
            set
            {
                ReportPropertyChanging("codi_municipio");
                _codi_municipio = StructuralObject.SetValidValue(value, "codi_municipio");
                ReportPropertyChanged("codi_municipio");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_municipio;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.String fone_primario
        {
            get
            {
                return _fone_primario;
            }
            set
            {
                ReportPropertyChanging("fone_primario");
                _fone_primario = StructuralObject.SetValidValue(value, true, "fone_primario");
                ReportPropertyChanged("fone_primario");
            }
        }
        private global::System.String _fone_primario;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.String fone_celular
        {
            get
            {
                return _fone_celular;
            }
            set
            {
                ReportPropertyChanging("fone_celular");
                _fone_celular = StructuralObject.SetValidValue(value, true, "fone_celular");
                ReportPropertyChanged("fone_celular");
            }
        }
        private global::System.String _fone_celular;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.String mail_produtor
        {
            get
            {
                return _mail_produtor;
            }
            set
            {
                ReportPropertyChanging("mail_produtor");
                _mail_produtor = StructuralObject.SetValidValue(value, true, "mail_produtor");
                ReportPropertyChanged("mail_produtor");
            }
        }
        private global::System.String _mail_produtor;

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_produtor_participacao")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class farms_produtor_participacao : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new farms_produtor_participacao object.
        /// </summary>
        /// <param name="codi_produtor_participacao">Initial value of the codi_produtor_participacao property.</param>
        /// <param name="vige_ano">Initial value of the vige_ano property.</param>
        /// <param name="perc_participacao_receita">Initial value of the perc_participacao_receita property.</param>
        /// <param name="perc_participacao_despesa">Initial value of the perc_participacao_despesa property.</param>
        public static farms_produtor_participacao Createfarms_produtor_participacao(global::System.Int16 codi_produtor_participacao, global::System.Int16 vige_ano, global::System.Decimal perc_participacao_receita, global::System.Decimal perc_participacao_despesa)
        {
            farms_produtor_participacao farms_produtor_participacao = new farms_produtor_participacao();
            farms_produtor_participacao.codi_produtor_participacao = codi_produtor_participacao;
            farms_produtor_participacao.vige_ano = vige_ano;
            farms_produtor_participacao.perc_participacao_receita = perc_participacao_receita;
            farms_produtor_participacao.perc_participacao_despesa = perc_participacao_despesa;
            return farms_produtor_participacao;
        }

        #endregion
        #region Simple Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_produtor_participacao
        {
            get
            {
                return _codi_produtor_participacao;
            }
            set
            {
                if (_codi_produtor_participacao != value)
                {
                    ReportPropertyChanging("codi_produtor_participacao");
                    _codi_produtor_participacao = StructuralObject.SetValidValue(value, "codi_produtor_participacao");
                    ReportPropertyChanged("codi_produtor_participacao");
                }
            }
        }
        private global::System.Int16 _codi_produtor_participacao;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_produtor
        {
            get
            {
                return _codi_produtor;
            }
            set
            {
                ReportPropertyChanging("codi_produtor");
                _codi_produtor = StructuralObject.SetValidValue(value, "codi_produtor");
                ReportPropertyChanged("codi_produtor");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_produtor;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    	[DataMemberAttribute()]
        public global::System.Int16 vige_ano
        {
            get
            {
                return _vige_ano;
            }
            set
            {
                ReportPropertyChanging("vige_ano");
                _vige_ano = StructuralObject.SetValidValue(value, "vige_ano");
                ReportPropertyChanged("vige_ano");
            }
        }
        private global::System.Int16 _vige_ano;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    	[DataMemberAttribute()]
        public global::System.Decimal perc_participacao_receita
        {
            get
            {
                return _perc_participacao_receita;
            }
            set
            {
                ReportPropertyChanging("perc_participacao_receita");
                _perc_participacao_receita = StructuralObject.SetValidValue(value, "perc_participacao_receita");
                ReportPropertyChanged("perc_participacao_receita");
            }
        }
        private global::System.Decimal _perc_participacao_receita;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    	[DataMemberAttribute()]
        public global::System.Decimal perc_participacao_despesa
        {
            get
            {
                return _perc_participacao_despesa;
            }
            set
            {
                ReportPropertyChanging("perc_participacao_despesa");
                _perc_participacao_despesa = StructuralObject.SetValidValue(value, "perc_participacao_despesa");
                ReportPropertyChanged("perc_participacao_despesa");
            }
        }
        private global::System.Decimal _perc_participacao_despesa;

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_produtor_participacao_fazenda")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class farms_produtor_participacao_fazenda : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new farms_produtor_participacao_fazenda object.
        /// </summary>
        /// <param name="codi_produtor_participacao_fazenda">Initial value of the codi_produtor_participacao_fazenda property.</param>
        /// <param name="perc_participacao_receita">Initial value of the perc_participacao_receita property.</param>
        /// <param name="perc_participacao_despesa">Initial value of the perc_participacao_despesa property.</param>
        public static farms_produtor_participacao_fazenda Createfarms_produtor_participacao_fazenda(global::System.Int16 codi_produtor_participacao_fazenda, global::System.Decimal perc_participacao_receita, global::System.Decimal perc_participacao_despesa)
        {
            farms_produtor_participacao_fazenda farms_produtor_participacao_fazenda = new farms_produtor_participacao_fazenda();
            farms_produtor_participacao_fazenda.codi_produtor_participacao_fazenda = codi_produtor_participacao_fazenda;
            farms_produtor_participacao_fazenda.perc_participacao_receita = perc_participacao_receita;
            farms_produtor_participacao_fazenda.perc_participacao_despesa = perc_participacao_despesa;
            return farms_produtor_participacao_fazenda;
        }

        #endregion
        #region Simple Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_produtor_participacao_fazenda
        {
            get
            {
                return _codi_produtor_participacao_fazenda;
            }
            set
            {
                if (_codi_produtor_participacao_fazenda != value)
                {
                    ReportPropertyChanging("codi_produtor_participacao_fazenda");
                    _codi_produtor_participacao_fazenda = StructuralObject.SetValidValue(value, "codi_produtor_participacao_fazenda");
                    ReportPropertyChanged("codi_produtor_participacao_fazenda");
                }
            }
        }
        private global::System.Int16 _codi_produtor_participacao_fazenda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_produtor_participacao
        {
            get
            {
                return _codi_produtor_participacao;
            }
            set
            {
                ReportPropertyChanging("codi_produtor_participacao");
                _codi_produtor_participacao = StructuralObject.SetValidValue(value, "codi_produtor_participacao");
                ReportPropertyChanged("codi_produtor_participacao");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_produtor_participacao;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_fazenda
        {
            get
            {
                return _codi_fazenda;
            }
            set
            {
                ReportPropertyChanging("codi_fazenda");
                _codi_fazenda = StructuralObject.SetValidValue(value, "codi_fazenda");
                ReportPropertyChanged("codi_fazenda");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_fazenda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    	[DataMemberAttribute()]
        public global::System.Decimal perc_participacao_receita
        {
            get
            {
                return _perc_participacao_receita;
            }
            set
            {
                ReportPropertyChanging("perc_participacao_receita");
                _perc_participacao_receita = StructuralObject.SetValidValue(value, "perc_participacao_receita");
                ReportPropertyChanged("perc_participacao_receita");
            }
        }
        private global::System.Decimal _perc_participacao_receita;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    	[DataMemberAttribute()]
        public global::System.Decimal perc_participacao_despesa
        {
            get
            {
                return _perc_participacao_despesa;
            }
            set
            {
                ReportPropertyChanging("perc_participacao_despesa");
                _perc_participacao_despesa = StructuralObject.SetValidValue(value, "perc_participacao_despesa");
                ReportPropertyChanged("perc_participacao_despesa");
            }
        }
        private global::System.Decimal _perc_participacao_despesa;

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_safra")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class farms_safra : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new farms_safra object.
        /// </summary>
        /// <param name="codi_safra">Initial value of the codi_safra property.</param>
        public static farms_safra Createfarms_safra(global::System.Int16 codi_safra)
        {
            farms_safra farms_safra = new farms_safra();
            farms_safra.codi_safra = codi_safra;
            return farms_safra;
        }

        #endregion
        #region Simple Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_safra
        {
            get
            {
                return _codi_safra;
            }
            set
            {
                if (_codi_safra != value)
                {
                    ReportPropertyChanging("codi_safra");
                    _codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                    ReportPropertyChanged("codi_safra");
                }
            }
        }
        private global::System.Int16 _codi_safra;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.String nome_safra
        {
            get
            {
                return _nome_safra;
            }
            set
            {
                ReportPropertyChanging("nome_safra");
                _nome_safra = StructuralObject.SetValidValue(value, true, "nome_safra");
                ReportPropertyChanged("nome_safra");
            }
        }
        private global::System.String _nome_safra;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_especie
        {
            get
            {
                return _codi_especie;
            }
            set
            {
                ReportPropertyChanging("codi_especie");
                _codi_especie = StructuralObject.SetValidValue(value, "codi_especie");
                ReportPropertyChanged("codi_especie");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_especie;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.String nome_registro_mapa
        {
            get
            {
                return _nome_registro_mapa;
            }
            set
            {
                ReportPropertyChanging("nome_registro_mapa");
                _nome_registro_mapa = StructuralObject.SetValidValue(value, true, "nome_registro_mapa");
                ReportPropertyChanged("nome_registro_mapa");
            }
        }
        private global::System.String _nome_registro_mapa;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> area_total_plantada
        {
            get
            {
                return _area_total_plantada;
            }
            set
            {
                ReportPropertyChanging("area_total_plantada");
                _area_total_plantada = StructuralObject.SetValidValue(value, "area_total_plantada");
                ReportPropertyChanged("area_total_plantada");
            }
        }
        private global::System.Nullable<global::System.Decimal> _area_total_plantada;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> saco_total_colhido
        {
            get
            {
                return _saco_total_colhido;
            }
            set
            {
                ReportPropertyChanging("saco_total_colhido");
                _saco_total_colhido = StructuralObject.SetValidValue(value, "saco_total_colhido");
                ReportPropertyChanged("saco_total_colhido");
            }
        }
        private global::System.Nullable<global::System.Int32> _saco_total_colhido;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> saco_total_semente_produzida
        {
            get
            {
                return _saco_total_semente_produzida;
            }
            set
            {
                ReportPropertyChanging("saco_total_semente_produzida");
                _saco_total_semente_produzida = StructuralObject.SetValidValue(value, "saco_total_semente_produzida");
                ReportPropertyChanged("saco_total_semente_produzida");
            }
        }
        private global::System.Nullable<global::System.Int32> _saco_total_semente_produzida;

        #endregion

    }

    #endregion

}
