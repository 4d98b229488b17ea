namespace Cash
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_conta_pagar_provisao")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class cash_conta_pagar_provisao : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new cash_conta_pagar_provisao object.
        /// </summary>
        /// <param name="codi_conta_pagar_provisao">Initial value of the codi_conta_pagar_provisao property.</param>
        /// <param name="stat_debita_ficha_funcionario">Initial value of the stat_debita_ficha_funcionario property.</param>
        public static cash_conta_pagar_provisao Createcash_conta_pagar_provisao(global::System.Int32 codi_conta_pagar_provisao, global::System.Boolean stat_debita_ficha_funcionario)
        {
            cash_conta_pagar_provisao cash_conta_pagar_provisao = new cash_conta_pagar_provisao();
            cash_conta_pagar_provisao.codi_conta_pagar_provisao = codi_conta_pagar_provisao;
            cash_conta_pagar_provisao.stat_debita_ficha_funcionario = stat_debita_ficha_funcionario;
            return cash_conta_pagar_provisao;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_pagar_provisao
        {
            get
            {
                return _codi_conta_pagar_provisao;
            }
            set
            {
                if (_codi_conta_pagar_provisao != value)
                {
                    ReportPropertyChanging("codi_conta_pagar_provisao");
                    _codi_conta_pagar_provisao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_pagar_provisao");
                    ReportPropertyChanged("codi_conta_pagar_provisao");
                }
            }
        }
        private global::System.Int32 _codi_conta_pagar_provisao;
    
        /// <summary>
        /// No Metadata Documentation available.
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
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_carteira_cobranca
        {
            get
            {
                return _codi_carteira_cobranca;
            }
            set
            {
                ReportPropertyChanging("codi_carteira_cobranca");
                _codi_carteira_cobranca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_carteira_cobranca");
                ReportPropertyChanged("codi_carteira_cobranca");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_carteira_cobranca;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_documento
        {
            get
            {
                return _nume_documento;
            }
            set
            {
                ReportPropertyChanging("nume_documento");
                _nume_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
            }
        }
        private global::System.String _nume_documento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> qtde_parcela
        {
            get
            {
                return _qtde_parcela;
            }
            set
            {
                ReportPropertyChanging("qtde_parcela");
                _qtde_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_parcela");
                ReportPropertyChanged("qtde_parcela");
            }
        }
        private global::System.Nullable<global::System.Int16> _qtde_parcela;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> tipo_frequencia_parcela
        {
            get
            {
                return _tipo_frequencia_parcela;
            }
            set
            {
                ReportPropertyChanging("tipo_frequencia_parcela");
                _tipo_frequencia_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "tipo_frequencia_parcela");
                ReportPropertyChanged("tipo_frequencia_parcela");
            }
        }
        private global::System.Nullable<global::System.Int16> _tipo_frequencia_parcela;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> dias_intervalo
        {
            get
            {
                return _dias_intervalo;
            }
            set
            {
                ReportPropertyChanging("dias_intervalo");
                _dias_intervalo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "dias_intervalo");
                ReportPropertyChanged("dias_intervalo");
            }
        }
        private global::System.Nullable<global::System.Int16> _dias_intervalo;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_primeiro_vencimento
        {
            get
            {
                return _data_primeiro_vencimento;
            }
            set
            {
                ReportPropertyChanging("data_primeiro_vencimento");
                _data_primeiro_vencimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_primeiro_vencimento");
                ReportPropertyChanged("data_primeiro_vencimento");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_primeiro_vencimento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                ReportPropertyChanging("valo_total");
                _valo_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_total;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_documento
        {
            get
            {
                return _obse_documento;
            }
            set
            {
                ReportPropertyChanging("obse_documento");
                _obse_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_documento");
                ReportPropertyChanged("obse_documento");
            }
        }
        private global::System.String _obse_documento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_emissao
        {
            get
            {
                return _data_emissao;
            }
            set
            {
                ReportPropertyChanging("data_emissao");
                _data_emissao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_emissao");
                ReportPropertyChanged("data_emissao");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_emissao;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_favorecido
        {
            get
            {
                return _tipo_favorecido;
            }
            set
            {
                ReportPropertyChanging("tipo_favorecido");
                _tipo_favorecido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_favorecido");
                ReportPropertyChanged("tipo_favorecido");
            }
        }
        private global::System.String _tipo_favorecido;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_favorecido
        {
            get
            {
                return _nome_favorecido;
            }
            set
            {
                ReportPropertyChanging("nome_favorecido");
                _nome_favorecido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_favorecido");
                ReportPropertyChanged("nome_favorecido");
            }
        }
        private global::System.String _nome_favorecido;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_relacionamento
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
        private global::System.Nullable<global::System.Int16> _codi_relacionamento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_funcionario
        {
            get
            {
                return _codi_funcionario;
            }
            set
            {
                ReportPropertyChanging("codi_funcionario");
                _codi_funcionario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_funcionario");
                ReportPropertyChanged("codi_funcionario");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_funcionario;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_debita_ficha_funcionario
        {
            get
            {
                return _stat_debita_ficha_funcionario;
            }
            set
            {
                ReportPropertyChanging("stat_debita_ficha_funcionario");
                _stat_debita_ficha_funcionario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_debita_ficha_funcionario");
                ReportPropertyChanged("stat_debita_ficha_funcionario");
            }
        }
        private global::System.Boolean _stat_debita_ficha_funcionario;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_pagar_provisaocash_conta_pagar", "cash_conta_pagar")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Cash.cash_conta_pagar> cash_conta_pagar
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Cash.cash_conta_pagar>("CashModelo.cash_conta_pagar_provisaocash_conta_pagar", "cash_conta_pagar");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Cash.cash_conta_pagar>("CashModelo.cash_conta_pagar_provisaocash_conta_pagar", "cash_conta_pagar", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_pagar_provisao_rateiocash_conta_pagar_provisao", "cash_conta_pagar_provisao_rateio")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Cash.cash_conta_pagar_provisao_rateio> cash_conta_pagar_provisao_rateio
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Cash.cash_conta_pagar_provisao_rateio>("CashModelo.cash_conta_pagar_provisao_rateiocash_conta_pagar_provisao", "cash_conta_pagar_provisao_rateio");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Cash.cash_conta_pagar_provisao_rateio>("CashModelo.cash_conta_pagar_provisao_rateiocash_conta_pagar_provisao", "cash_conta_pagar_provisao_rateio", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_conta_pagar_provisao_rateio")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class cash_conta_pagar_provisao_rateio : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new cash_conta_pagar_provisao_rateio object.
        /// </summary>
        /// <param name="codi_conta_pagar_provisao_rateio">Initial value of the codi_conta_pagar_provisao_rateio property.</param>
        /// <param name="codi_conta_radar">Initial value of the codi_conta_radar property.</param>
        public static cash_conta_pagar_provisao_rateio Createcash_conta_pagar_provisao_rateio(global::System.Int32 codi_conta_pagar_provisao_rateio, global::System.Int32 codi_conta_radar)
        {
            cash_conta_pagar_provisao_rateio cash_conta_pagar_provisao_rateio = new cash_conta_pagar_provisao_rateio();
            cash_conta_pagar_provisao_rateio.codi_conta_pagar_provisao_rateio = codi_conta_pagar_provisao_rateio;
            cash_conta_pagar_provisao_rateio.codi_conta_radar = codi_conta_radar;
            return cash_conta_pagar_provisao_rateio;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_pagar_provisao_rateio
        {
            get
            {
                return _codi_conta_pagar_provisao_rateio;
            }
            set
            {
                if (_codi_conta_pagar_provisao_rateio != value)
                {
                    ReportPropertyChanging("codi_conta_pagar_provisao_rateio");
                    _codi_conta_pagar_provisao_rateio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_pagar_provisao_rateio");
                    ReportPropertyChanged("codi_conta_pagar_provisao_rateio");
                }
            }
        }
        private global::System.Int32 _codi_conta_pagar_provisao_rateio;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_pagar_provisao
        {
            get
            {
                return _codi_conta_pagar_provisao;
            }
            set
            {
                ReportPropertyChanging("codi_conta_pagar_provisao");
                _codi_conta_pagar_provisao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_pagar_provisao");
                ReportPropertyChanged("codi_conta_pagar_provisao");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_pagar_provisao;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo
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
        private global::System.Nullable<global::System.Int16> _codi_centro_custo;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional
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
        private global::System.Nullable<global::System.Int16> _codi_conta_operacional;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("codi_veiculo_maquina");
                _codi_veiculo_maquina = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                ReportPropertyChanged("codi_veiculo_maquina");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_veiculo_maquina;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_safra
        {
            get
            {
                return _codi_safra;
            }
            set
            {
                ReportPropertyChanging("codi_safra");
                _codi_safra = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_safra");
                ReportPropertyChanged("codi_safra");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_safra;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_rateio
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
        private global::System.Nullable<global::System.Decimal> _valo_rateio;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_radar
        {
            get
            {
                return _codi_conta_radar;
            }
            set
            {
                ReportPropertyChanging("codi_conta_radar");
                _codi_conta_radar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_radar");
                ReportPropertyChanged("codi_conta_radar");
            }
        }
        private global::System.Int32 _codi_conta_radar;

        #endregion

    
    }
}
