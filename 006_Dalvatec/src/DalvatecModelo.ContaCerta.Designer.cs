namespace Dalvatec
{
    #region Entidades
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="contacerta_filial_contabil")]
    public partial class contacerta_filial_contabil : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new contacerta_filial_contabil object.
        /// </summary>
        /// <param name="codi_filial_contabil">Initial value of the codi_filial_contabil property.</param>
        /// <param name="nume_identificacao">Initial value of the nume_identificacao property.</param>
        public static contacerta_filial_contabil Createcontacerta_filial_contabil(global::System.Int16 codi_filial_contabil, global::System.Int16 nume_identificacao)
        {
            contacerta_filial_contabil contacerta_filial_contabil = new contacerta_filial_contabil();
            contacerta_filial_contabil.codi_filial_contabil = codi_filial_contabil;
            contacerta_filial_contabil.nume_identificacao = nume_identificacao;
            return contacerta_filial_contabil;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_filial_contabil
        {
            get
            {
                return _codi_filial_contabil;
            }
            set
            {
                if (_codi_filial_contabil != value)
                {
                    OncodigodofilialchangedChanging(value);
                    ReportPropertyChanging("codi_filial_contabil");
                    _codi_filial_contabil = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_filial_contabil");
                    ReportPropertyChanged("codi_filial_contabil");
                    Oncodigodofilialchanged();
                }
            }
        }
        private global::System.Int16 _codi_filial_contabil;
        partial void OncodigodofilialchangedChanging(global::System.Int16 value);
        partial void Oncodigodofilialchanged();
    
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
                OncodieempresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                OncodieempresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        partial void OncodieempresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void OncodieempresaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_filial_contabil
        {
            get
            {
                return _nome_filial_contabil;
            }
            set
            {
                OnnomedafilialcontabilChanging(value);
                ReportPropertyChanging("nome_filial_contabil");
                _nome_filial_contabil = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_filial_contabil");
                ReportPropertyChanged("nome_filial_contabil");
                OnnomedafilialcontabilChanged();
            }
        }
        private global::System.String _nome_filial_contabil;
        partial void OnnomedafilialcontabilChanging(global::System.String value);
        partial void OnnomedafilialcontabilChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 nume_identificacao
        {
            get
            {
                return _nume_identificacao;
            }
            set
            {
                OnnumeroIdentificacaoChanging(value);
                ReportPropertyChanging("nume_identificacao");
                _nume_identificacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_identificacao");
                ReportPropertyChanged("nume_identificacao");
                OnnumeroIdentificacaoChanged();
            }
        }
        private global::System.Int16 _nume_identificacao;
        partial void OnnumeroIdentificacaoChanging(global::System.Int16 value);
        partial void OnnumeroIdentificacaoChanged();

        #endregion
    
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="contacerta_lancamento")]
    public partial class contacerta_lancamento : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new contacerta_lancamento object.
        /// </summary>
        /// <param name="codi_lancamento">Initial value of the codi_lancamento property.</param>
        /// <param name="codi_filial_contabil">Initial value of the codi_filial_contabil property.</param>
        /// <param name="codi_conta_debito">Initial value of the codi_conta_debito property.</param>
        /// <param name="codi_conta_credito">Initial value of the codi_conta_credito property.</param>
        /// <param name="valo_lancamento">Initial value of the valo_lancamento property.</param>
        /// <param name="valo_saldo">Initial value of the valo_saldo property.</param>
        /// <param name="stat_exclusao">Initial value of the stat_exclusao property.</param>
        public static contacerta_lancamento Createcontacerta_lancamento(global::System.Int32 codi_lancamento, global::System.Int16 codi_filial_contabil, global::System.Int16 codi_conta_debito, global::System.Int16 codi_conta_credito, global::System.Decimal valo_lancamento, global::System.Decimal valo_saldo, global::System.Boolean stat_exclusao)
        {
            contacerta_lancamento contacerta_lancamento = new contacerta_lancamento();
            contacerta_lancamento.codi_lancamento = codi_lancamento;
            contacerta_lancamento.codi_filial_contabil = codi_filial_contabil;
            contacerta_lancamento.codi_conta_debito = codi_conta_debito;
            contacerta_lancamento.codi_conta_credito = codi_conta_credito;
            contacerta_lancamento.valo_lancamento = valo_lancamento;
            contacerta_lancamento.valo_saldo = valo_saldo;
            contacerta_lancamento.stat_exclusao = stat_exclusao;
            return contacerta_lancamento;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_lancamento
        {
            get
            {
                return _codi_lancamento;
            }
            set
            {
                if (_codi_lancamento != value)
                {
                    Oncodigodolancamentochanging(value);
                    ReportPropertyChanging("codi_lancamento");
                    _codi_lancamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_lancamento");
                    ReportPropertyChanged("codi_lancamento");
                    Oncodigodolancamentochanged();
                }
            }
        }
        private global::System.Int32 _codi_lancamento;
        partial void Oncodigodolancamentochanging(global::System.Int32 value);
        partial void Oncodigodolancamentochanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_controle_importacao
        {
            get
            {
                return _codi_controle_importacao;
            }
            set
            {
                Oncodigodocontroledeimportacaochanging(value);
                ReportPropertyChanging("codi_controle_importacao");
                _codi_controle_importacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_controle_importacao");
                ReportPropertyChanged("codi_controle_importacao");
                Oncodigodocontroledeimportacaochanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_controle_importacao;
        partial void Oncodigodocontroledeimportacaochanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodigodocontroledeimportacaochanged();
    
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
                OncodieempresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                OncodieempresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        partial void OncodieempresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void OncodieempresaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_filial_contabil
        {
            get
            {
                return _codi_filial_contabil;
            }
            set
            {
                Oncodigodafilialcontabilchanging(value);
                ReportPropertyChanging("codi_filial_contabil");
                _codi_filial_contabil = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_filial_contabil");
                ReportPropertyChanged("codi_filial_contabil");
                Oncodigodafilialcontabilchanged();
            }
        }
        private global::System.Int16 _codi_filial_contabil;
        partial void Oncodigodafilialcontabilchanging(global::System.Int16 value);
        partial void Oncodigodafilialcontabilchanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_lancamento
        {
            get
            {
                return _data_lancamento;
            }
            set
            {
                Ondatadolancamentochanging(value);
                ReportPropertyChanging("data_lancamento");
                _data_lancamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_lancamento");
                ReportPropertyChanged("data_lancamento");
                Ondatadolancamentochanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_lancamento;
        partial void Ondatadolancamentochanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondatadolancamentochanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_conta_debito
        {
            get
            {
                return _codi_conta_debito;
            }
            set
            {
                Oncodigodapartidadebitochanging(value);
                ReportPropertyChanging("codi_conta_debito");
                _codi_conta_debito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_debito");
                ReportPropertyChanged("codi_conta_debito");
                Oncodigodapartidadebitochanged();
            }
        }
        private global::System.Int16 _codi_conta_debito;
        partial void Oncodigodapartidadebitochanging(global::System.Int16 value);
        partial void Oncodigodapartidadebitochanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_conta_credito
        {
            get
            {
                return _codi_conta_credito;
            }
            set
            {
                Oncodigodapartidacreditochanging(value);
                ReportPropertyChanging("codi_conta_credito");
                _codi_conta_credito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_credito");
                ReportPropertyChanged("codi_conta_credito");
                Oncodigodapartidacreditochanged();
            }
        }
        private global::System.Int16 _codi_conta_credito;
        partial void Oncodigodapartidacreditochanging(global::System.Int16 value);
        partial void Oncodigodapartidacreditochanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_lancamento
        {
            get
            {
                return _valo_lancamento;
            }
            set
            {
                Onvalordolancamentochanging(value);
                ReportPropertyChanging("valo_lancamento");
                _valo_lancamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_lancamento");
                ReportPropertyChanged("valo_lancamento");
                Onvalordolancamentochanged();
            }
        }
        private global::System.Decimal _valo_lancamento;
        partial void Onvalordolancamentochanging(global::System.Decimal value);
        partial void Onvalordolancamentochanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_saldo
        {
            get
            {
                return _valo_saldo;
            }
            set
            {
                Onvalordosaldochanging(value);
                ReportPropertyChanging("valo_saldo");
                _valo_saldo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_saldo");
                ReportPropertyChanged("valo_saldo");
                Onvalordosaldochanged();
            }
        }
        private global::System.Decimal _valo_saldo;
        partial void Onvalordosaldochanging(global::System.Decimal value);
        partial void Onvalordosaldochanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
                OnhistricoChanging(value);
                ReportPropertyChanging("hist_lancamento");
                _hist_lancamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "hist_lancamento");
                ReportPropertyChanged("hist_lancamento");
                OnhistricoChanged();
            }
        }
        private global::System.String _hist_lancamento;
        partial void OnhistricoChanging(global::System.String value);
        partial void OnhistricoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String hist_inclusao_edicao
        {
            get
            {
                return _hist_inclusao_edicao;
            }
            set
            {
                Onhistoricodeinclusaoeedicaochanging(value);
                ReportPropertyChanging("hist_inclusao_edicao");
                _hist_inclusao_edicao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "hist_inclusao_edicao");
                ReportPropertyChanged("hist_inclusao_edicao");
                Onhistoricodeinclusaoeedicaochanged();
            }
        }
        private global::System.String _hist_inclusao_edicao;
        partial void Onhistoricodeinclusaoeedicaochanging(global::System.String value);
        partial void Onhistoricodeinclusaoeedicaochanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String hist_exclusao
        {
            get
            {
                return _hist_exclusao;
            }
            set
            {
                Onhistoricodeexclusaochanging(value);
                ReportPropertyChanging("hist_exclusao");
                _hist_exclusao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "hist_exclusao");
                ReportPropertyChanged("hist_exclusao");
                Onhistoricodeexclusaochanged();
            }
        }
        private global::System.String _hist_exclusao;
        partial void Onhistoricodeexclusaochanging(global::System.String value);
        partial void Onhistoricodeexclusaochanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_exclusao
        {
            get
            {
                return _stat_exclusao;
            }
            set
            {
                Onstatusdeexclusaochanging(value);
                ReportPropertyChanging("stat_exclusao");
                _stat_exclusao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_exclusao");
                ReportPropertyChanged("stat_exclusao");
                Onstatusdeexclusaochanged();
            }
        }
        private global::System.Boolean _stat_exclusao;
        partial void Onstatusdeexclusaochanging(global::System.Boolean value);
        partial void Onstatusdeexclusaochanged();

        #endregion
    
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="contacerta_plano_de_contas")]
    public partial class contacerta_plano_de_contas : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new contacerta_plano_de_contas object.
        /// </summary>
        /// <param name="codi_conta">Initial value of the codi_conta property.</param>
        /// <param name="nume_nivel_primeiro">Initial value of the nume_nivel_primeiro property.</param>
        /// <param name="nume_nivel_segundo">Initial value of the nume_nivel_segundo property.</param>
        /// <param name="nume_nivel_terceiro">Initial value of the nume_nivel_terceiro property.</param>
        /// <param name="nume_nivel_quarto">Initial value of the nume_nivel_quarto property.</param>
        /// <param name="nume_nivel_quinto">Initial value of the nume_nivel_quinto property.</param>
        /// <param name="nume_nivel_sexto">Initial value of the nume_nivel_sexto property.</param>
        /// <param name="stat_analitica">Initial value of the stat_analitica property.</param>
        /// <param name="stat_inativo">Initial value of the stat_inativo property.</param>
        /// <param name="codi_filial_padrao">Initial value of the codi_filial_padrao property.</param>
        public static contacerta_plano_de_contas Createcontacerta_plano_de_contas(global::System.Int16 codi_conta, global::System.Int16 nume_nivel_primeiro, global::System.Int16 nume_nivel_segundo, global::System.Int16 nume_nivel_terceiro, global::System.Int16 nume_nivel_quarto, global::System.Int16 nume_nivel_quinto, global::System.Int16 nume_nivel_sexto, global::System.Boolean stat_analitica, global::System.Boolean stat_inativo, global::System.Int16 codi_filial_padrao)
        {
            contacerta_plano_de_contas contacerta_plano_de_contas = new contacerta_plano_de_contas();
            contacerta_plano_de_contas.codi_conta = codi_conta;
            contacerta_plano_de_contas.nume_nivel_primeiro = nume_nivel_primeiro;
            contacerta_plano_de_contas.nume_nivel_segundo = nume_nivel_segundo;
            contacerta_plano_de_contas.nume_nivel_terceiro = nume_nivel_terceiro;
            contacerta_plano_de_contas.nume_nivel_quarto = nume_nivel_quarto;
            contacerta_plano_de_contas.nume_nivel_quinto = nume_nivel_quinto;
            contacerta_plano_de_contas.nume_nivel_sexto = nume_nivel_sexto;
            contacerta_plano_de_contas.stat_analitica = stat_analitica;
            contacerta_plano_de_contas.stat_inativo = stat_inativo;
            contacerta_plano_de_contas.codi_filial_padrao = codi_filial_padrao;
            return contacerta_plano_de_contas;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                    OncodigodaContachanging(value);
                    ReportPropertyChanging("codi_conta");
                    _codi_conta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta");
                    ReportPropertyChanged("codi_conta");
                    OncodigodaContachanged();
                }
            }
        }
        private global::System.Int16 _codi_conta;
        partial void OncodigodaContachanging(global::System.Int16 value);
        partial void OncodigodaContachanged();
    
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
                OncodieempresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                OncodieempresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        partial void OncodieempresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void OncodieempresaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                OnnomedacontacontabilChanging(value);
                ReportPropertyChanging("nome_conta");
                _nome_conta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_conta");
                ReportPropertyChanged("nome_conta");
                OnnomedacontacontabilChanged();
            }
        }
        private global::System.String _nome_conta;
        partial void OnnomedacontacontabilChanging(global::System.String value);
        partial void OnnomedacontacontabilChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_codigo_reduzido
        {
            get
            {
                return _nume_codigo_reduzido;
            }
            set
            {
                OncodigoreduzidodaContachanging(value);
                ReportPropertyChanging("nume_codigo_reduzido");
                _nume_codigo_reduzido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_codigo_reduzido");
                ReportPropertyChanged("nume_codigo_reduzido");
                OncodigoreduzidodaContachanged();
            }
        }
        private global::System.String _nume_codigo_reduzido;
        partial void OncodigoreduzidodaContachanging(global::System.String value);
        partial void OncodigoreduzidodaContachanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 nume_nivel_primeiro
        {
            get
            {
                return _nume_nivel_primeiro;
            }
            set
            {
                Onnumeronivel1changing(value);
                ReportPropertyChanging("nume_nivel_primeiro");
                _nume_nivel_primeiro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nivel_primeiro");
                ReportPropertyChanged("nume_nivel_primeiro");
                Onnumeronivel1changed();
            }
        }
        private global::System.Int16 _nume_nivel_primeiro;
        partial void Onnumeronivel1changing(global::System.Int16 value);
        partial void Onnumeronivel1changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 nume_nivel_segundo
        {
            get
            {
                return _nume_nivel_segundo;
            }
            set
            {
                Onnumeronivel2changing(value);
                ReportPropertyChanging("nume_nivel_segundo");
                _nume_nivel_segundo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nivel_segundo");
                ReportPropertyChanged("nume_nivel_segundo");
                Onnumeronivel2changed();
            }
        }
        private global::System.Int16 _nume_nivel_segundo;
        partial void Onnumeronivel2changing(global::System.Int16 value);
        partial void Onnumeronivel2changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 nume_nivel_terceiro
        {
            get
            {
                return _nume_nivel_terceiro;
            }
            set
            {
                Onnumeronivel3changing(value);
                ReportPropertyChanging("nume_nivel_terceiro");
                _nume_nivel_terceiro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nivel_terceiro");
                ReportPropertyChanged("nume_nivel_terceiro");
                Onnumeronivel3changed();
            }
        }
        private global::System.Int16 _nume_nivel_terceiro;
        partial void Onnumeronivel3changing(global::System.Int16 value);
        partial void Onnumeronivel3changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 nume_nivel_quarto
        {
            get
            {
                return _nume_nivel_quarto;
            }
            set
            {
                Onnumeronivel4changing(value);
                ReportPropertyChanging("nume_nivel_quarto");
                _nume_nivel_quarto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nivel_quarto");
                ReportPropertyChanged("nume_nivel_quarto");
                Onnumeronivel4changed();
            }
        }
        private global::System.Int16 _nume_nivel_quarto;
        partial void Onnumeronivel4changing(global::System.Int16 value);
        partial void Onnumeronivel4changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 nume_nivel_quinto
        {
            get
            {
                return _nume_nivel_quinto;
            }
            set
            {
                Onnumeronivel5changing(value);
                ReportPropertyChanging("nume_nivel_quinto");
                _nume_nivel_quinto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nivel_quinto");
                ReportPropertyChanged("nume_nivel_quinto");
                Onnumeronivel5changed();
            }
        }
        private global::System.Int16 _nume_nivel_quinto;
        partial void Onnumeronivel5changing(global::System.Int16 value);
        partial void Onnumeronivel5changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 nume_nivel_sexto
        {
            get
            {
                return _nume_nivel_sexto;
            }
            set
            {
                Onnumeronivel6changing(value);
                ReportPropertyChanging("nume_nivel_sexto");
                _nume_nivel_sexto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nivel_sexto");
                ReportPropertyChanged("nume_nivel_sexto");
                Onnumeronivel6changed();
            }
        }
        private global::System.Int16 _nume_nivel_sexto;
        partial void Onnumeronivel6changing(global::System.Int16 value);
        partial void Onnumeronivel6changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_codigo_extendido
        {
            get
            {
                return _nume_codigo_extendido;
            }
            set
            {
                Oncodigoextendidodacontachanging(value);
                ReportPropertyChanging("nume_codigo_extendido");
                _nume_codigo_extendido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_codigo_extendido");
                ReportPropertyChanged("nume_codigo_extendido");
                Oncodigoextendidodacontachanged();
            }
        }
        private global::System.String _nume_codigo_extendido;
        partial void Oncodigoextendidodacontachanging(global::System.String value);
        partial void Oncodigoextendidodacontachanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_atividade
        {
            get
            {
                return _tipo_atividade;
            }
            set
            {
                Ontipodeatividadechanging(value);
                ReportPropertyChanging("tipo_atividade");
                _tipo_atividade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_atividade");
                ReportPropertyChanged("tipo_atividade");
                Ontipodeatividadechanged();
            }
        }
        private global::System.String _tipo_atividade;
        partial void Ontipodeatividadechanging(global::System.String value);
        partial void Ontipodeatividadechanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_natureza_conta
        {
            get
            {
                return _tipo_natureza_conta;
            }
            set
            {
                Ontipodenaturezadacontachanging(value);
                ReportPropertyChanging("tipo_natureza_conta");
                _tipo_natureza_conta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_natureza_conta");
                ReportPropertyChanged("tipo_natureza_conta");
                Ontipodenaturezadacontachanged();
            }
        }
        private global::System.String _tipo_natureza_conta;
        partial void Ontipodenaturezadacontachanging(global::System.String value);
        partial void Ontipodenaturezadacontachanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_analitica
        {
            get
            {
                return _stat_analitica;
            }
            set
            {
                Onstatusdecontaanaliticachanging(value);
                ReportPropertyChanging("stat_analitica");
                _stat_analitica = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_analitica");
                ReportPropertyChanged("stat_analitica");
                Onstatusdecontaanaliticachanged();
            }
        }
        private global::System.Boolean _stat_analitica;
        partial void Onstatusdecontaanaliticachanging(global::System.Boolean value);
        partial void Onstatusdecontaanaliticachanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_inativo
        {
            get
            {
                return _stat_inativo;
            }
            set
            {
                Onstatusdecontainativachanging(value);
                ReportPropertyChanging("stat_inativo");
                _stat_inativo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_inativo");
                ReportPropertyChanged("stat_inativo");
                Onstatusdecontainativachanged();
            }
        }
        private global::System.Boolean _stat_inativo;
        partial void Onstatusdecontainativachanging(global::System.Boolean value);
        partial void Onstatusdecontainativachanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_filial_padrao
        {
            get
            {
                return _codi_filial_padrao;
            }
            set
            {
                Oncodigodafilialpadraochanging(value);
                ReportPropertyChanging("codi_filial_padrao");
                _codi_filial_padrao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_filial_padrao");
                ReportPropertyChanged("codi_filial_padrao");
                Oncodigodafilialpadraochanged();
            }
        }
        private global::System.Int16 _codi_filial_padrao;
        partial void Oncodigodafilialpadraochanging(global::System.Int16 value);
        partial void Oncodigodafilialpadraochanged();

        #endregion
    
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="contacerta_saldo_conta")]
    public partial class contacerta_saldo_conta : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new contacerta_saldo_conta object.
        /// </summary>
        /// <param name="codi_saldo_conta">Initial value of the codi_saldo_conta property.</param>
        /// <param name="codi_empresa">Initial value of the codi_empresa property.</param>
        /// <param name="codi_filial">Initial value of the codi_filial property.</param>
        /// <param name="codi_conta">Initial value of the codi_conta property.</param>
        /// <param name="valo_saldo">Initial value of the valo_saldo property.</param>
        public static contacerta_saldo_conta Createcontacerta_saldo_conta(global::System.Int32 codi_saldo_conta, global::System.Int16 codi_empresa, global::System.Int16 codi_filial, global::System.Int16 codi_conta, global::System.Decimal valo_saldo)
        {
            contacerta_saldo_conta contacerta_saldo_conta = new contacerta_saldo_conta();
            contacerta_saldo_conta.codi_saldo_conta = codi_saldo_conta;
            contacerta_saldo_conta.codi_empresa = codi_empresa;
            contacerta_saldo_conta.codi_filial = codi_filial;
            contacerta_saldo_conta.codi_conta = codi_conta;
            contacerta_saldo_conta.valo_saldo = valo_saldo;
            return contacerta_saldo_conta;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_saldo_conta
        {
            get
            {
                return _codi_saldo_conta;
            }
            set
            {
                if (_codi_saldo_conta != value)
                {
                    OncodigodosaldochangedChanging(value);
                    ReportPropertyChanging("codi_saldo_conta");
                    _codi_saldo_conta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_saldo_conta");
                    ReportPropertyChanged("codi_saldo_conta");
                    OncodigodosaldochangedChanged();
                }
            }
        }
        private global::System.Int32 _codi_saldo_conta;
        partial void OncodigodosaldochangedChanging(global::System.Int32 value);
        partial void OncodigodosaldochangedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                OncodieempresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                OncodieempresaChanged();
            }
        }
        private global::System.Int16 _codi_empresa;
        partial void OncodieempresaChanging(global::System.Int16 value);
        partial void OncodieempresaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_filial
        {
            get
            {
                return _codi_filial;
            }
            set
            {
                OncodigodafilialChanging(value);
                ReportPropertyChanging("codi_filial");
                _codi_filial = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_filial");
                ReportPropertyChanged("codi_filial");
                OncodigodafilialChanged();
            }
        }
        private global::System.Int16 _codi_filial;
        partial void OncodigodafilialChanging(global::System.Int16 value);
        partial void OncodigodafilialChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_conta
        {
            get
            {
                return _codi_conta;
            }
            set
            {
                OncodigodaContachanging(value);
                ReportPropertyChanging("codi_conta");
                _codi_conta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta");
                ReportPropertyChanged("codi_conta");
                OncodigodaContachanged();
            }
        }
        private global::System.Int16 _codi_conta;
        partial void OncodigodaContachanging(global::System.Int16 value);
        partial void OncodigodaContachanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_saldo
        {
            get
            {
                return _data_saldo;
            }
            set
            {
                OndatadosaldoChanging(value);
                ReportPropertyChanging("data_saldo");
                _data_saldo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_saldo");
                ReportPropertyChanged("data_saldo");
                OndatadosaldoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_saldo;
        partial void OndatadosaldoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OndatadosaldoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_saldo
        {
            get
            {
                return _valo_saldo;
            }
            set
            {
                OnvalordosaldoChanging(value);
                ReportPropertyChanging("valo_saldo");
                _valo_saldo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_saldo");
                ReportPropertyChanged("valo_saldo");
                OnvalordosaldoChanged();
            }
        }
        private global::System.Decimal _valo_saldo;
        partial void OnvalordosaldoChanging(global::System.Decimal value);
        partial void OnvalordosaldoChanged();

        #endregion
    
    
    }

    #endregion
    
}
