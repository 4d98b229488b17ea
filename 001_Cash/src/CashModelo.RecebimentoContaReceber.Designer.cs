using System;

namespace Cash
{
    #region Entidades

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_conta_receber_recebimento")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class cash_conta_receber_recebimento : global::System.Data.Objects.DataClasses.EntityObject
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    this.ReportPropertyChanging("codi_conta_receber_recebimento");
                    _codi_conta_receber_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_receber_recebimento");
                    this.ReportPropertyChanged("codi_conta_receber_recebimento");
                }
            }
        }
        private global::System.Int32 _codi_conta_receber_recebimento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                this.ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_conta_receber
        {
            get
            {
                return _codi_conta_receber;
            }
            set
            {
                this.ReportPropertyChanging("codi_conta_receber");
                _codi_conta_receber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_receber");
                this.ReportPropertyChanged("codi_conta_receber");
            }
        }
        private Nullable<global::System.Int32> _codi_conta_receber;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_recebimento
        {
            get
            {
                return _data_recebimento;
            }
            set
            {
                this.ReportPropertyChanging("data_recebimento");
                _data_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_recebimento");
                this.ReportPropertyChanged("data_recebimento");
            }
        }
        private Nullable<global::System.DateTime> _data_recebimento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_recebimento
        {
            get
            {
                return _valo_recebimento;
            }
            set
            {
                this.ReportPropertyChanging("valo_recebimento");
                _valo_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_recebimento");
                this.ReportPropertyChanged("valo_recebimento");
            }
        }
        private Nullable<global::System.Decimal> _valo_recebimento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_banco_caixa
        {
            get
            {
                return _codi_banco_caixa;
            }
            set
            {
                this.ReportPropertyChanging("codi_banco_caixa");
                _codi_banco_caixa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco_caixa");
                this.ReportPropertyChanged("codi_banco_caixa");
            }
        }
        private Nullable<global::System.Int16> _codi_banco_caixa;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_cheque
        {
            get
            {
                return _codi_cheque;
            }
            set
            {
                this.ReportPropertyChanging("codi_cheque");
                _codi_cheque = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque");
                this.ReportPropertyChanged("codi_cheque");
            }
        }
        private Nullable<global::System.Int32> _codi_cheque;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_modalidade
        {
            get
            {
                return _nume_modalidade;
            }
            set
            {
                this.ReportPropertyChanging("nume_modalidade");
                _nume_modalidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_modalidade");
                this.ReportPropertyChanged("nume_modalidade");
            }
        }
        private Nullable<global::System.Int16> _nume_modalidade;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_agrupamento_conta_receber_recebimento
        {
            get
            {
                return _codi_agrupamento_conta_receber_recebimento;
            }
            set
            {
                this.ReportPropertyChanging("codi_agrupamento_conta_receber_recebimento");
                _codi_agrupamento_conta_receber_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber_recebimento");
                this.ReportPropertyChanged("codi_agrupamento_conta_receber_recebimento");
            }
        }
        private Nullable<global::System.Int32> _codi_agrupamento_conta_receber_recebimento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_caixa_diario_controle
        {
            get
            {
                return _codi_caixa_diario_controle;
            }
            set
            {
                this.ReportPropertyChanging("codi_caixa_diario_controle");
                _codi_caixa_diario_controle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario_controle");
                this.ReportPropertyChanged("codi_caixa_diario_controle");
            }
        }
        private global::System.Int32 _codi_caixa_diario_controle;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_receber_destino
        {
            get
            {
                return _codi_conta_receber_destino;
            }
            set
            {
                this.ReportPropertyChanging("codi_conta_receber_destino");
                _codi_conta_receber_destino = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_receber_destino");
                this.ReportPropertyChanged("codi_conta_receber_destino");
            }
        }
        private global::System.Int32 _codi_conta_receber_destino;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String usua_responsavel
        {
            get
            {
                return _usua_responsavel;
            }
            set
            {
                this.ReportPropertyChanging("usua_responsavel");
                _usua_responsavel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "usua_responsavel");
                this.ReportPropertyChanged("usua_responsavel");
            }
        }
        private global::System.String _usua_responsavel;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_instituicao_financeira
        {
            get
            {
                return _codi_instituicao_financeira;
            }
            set
            {
                this.ReportPropertyChanging("codi_instituicao_financeira");
                _codi_instituicao_financeira = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_instituicao_financeira");
                this.ReportPropertyChanged("codi_instituicao_financeira");
            }
        }
        private Nullable<global::System.Int16> _codi_instituicao_financeira;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_nsu_meio_eletronico
        {
            get
            {
                return _nume_nsu_meio_eletronico;
            }
            set
            {
                this.ReportPropertyChanging("nume_nsu_meio_eletronico");
                _nume_nsu_meio_eletronico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_nsu_meio_eletronico");
                this.ReportPropertyChanged("nume_nsu_meio_eletronico");
            }
        }
        private global::System.String _nume_nsu_meio_eletronico;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_receber_recebimentocash_cheque", "cash_cheque_recebido")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<cash_cheque_recebido> cash_cheque_recebido
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_cheque_recebido>("CashModelo.cash_conta_receber_recebimentocash_cheque", "cash_cheque_recebido");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_cheque_recebido>("CashModelo.cash_conta_receber_recebimentocash_cheque", "cash_cheque_recebido", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_correntecash_conta_receber_recebimento", "cash_conta_corrente")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<cash_conta_corrente> cash_conta_corrente
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_conta_corrente>("CashModelo.cash_conta_correntecash_conta_receber_recebimento", "cash_conta_corrente");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_conta_corrente>("CashModelo.cash_conta_correntecash_conta_receber_recebimento", "cash_conta_corrente", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_recebercash_conta_receber_recebimento", "cash_conta_receber")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public cash_conta_receber cash_conta_receber
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("CashModelo.cash_conta_recebercash_conta_receber_recebimento", "cash_conta_receber").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("CashModelo.cash_conta_recebercash_conta_receber_recebimento", "cash_conta_receber").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<cash_conta_receber> cash_conta_receberReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("CashModelo.cash_conta_recebercash_conta_receber_recebimento", "cash_conta_receber");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_receber>("CashModelo.cash_conta_recebercash_conta_receber_recebimento", "cash_conta_receber", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_receber_recebimentocash_caixa_diario", "cash_caixa_diario")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<cash_caixa_diario> cash_caixa_diario
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_caixa_diario>("CashModelo.cash_conta_receber_recebimentocash_caixa_diario", "cash_caixa_diario");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_caixa_diario>("CashModelo.cash_conta_receber_recebimentocash_caixa_diario", "cash_caixa_diario", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_conta_receber_recebimento_arquivo")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class cash_conta_receber_recebimento_arquivo : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new cash_conta_receber_recebimento_arquivo object.
        /// </summary>
        /// <param name="codi_conta_receber_recebimento">Initial value of the codi_conta_receber_recebimento property.</param>
        /// <param name="codi_caixa_diario_controle">Initial value of the codi_caixa_diario_controle property.</param>
        /// <param name="codi_conta_receber_destino">Initial value of the codi_conta_receber_destino property.</param>
        public static cash_conta_receber_recebimento_arquivo Createcash_conta_receber_recebimento_arquivo(global::System.Int32 codi_conta_receber_recebimento, global::System.Int32 codi_caixa_diario_controle, global::System.Int32 codi_conta_receber_destino)
        {
            cash_conta_receber_recebimento_arquivo cash_conta_receber_recebimento_arquivo = new cash_conta_receber_recebimento_arquivo();
            cash_conta_receber_recebimento_arquivo.codi_conta_receber_recebimento = codi_conta_receber_recebimento;
            cash_conta_receber_recebimento_arquivo.codi_caixa_diario_controle = codi_caixa_diario_controle;
            cash_conta_receber_recebimento_arquivo.codi_conta_receber_destino = codi_conta_receber_destino;
            return cash_conta_receber_recebimento_arquivo;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    this.ReportPropertyChanging("codi_conta_receber_recebimento");
                    _codi_conta_receber_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_receber_recebimento");
                    this.ReportPropertyChanged("codi_conta_receber_recebimento");
                }
            }
        }
        private global::System.Int32 _codi_conta_receber_recebimento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                this.ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_conta_receber
        {
            get
            {
                return _codi_conta_receber;
            }
            set
            {
                this.ReportPropertyChanging("codi_conta_receber");
                _codi_conta_receber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_receber");
                this.ReportPropertyChanged("codi_conta_receber");
            }
        }
        private Nullable<global::System.Int32> _codi_conta_receber;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_agrupamento_conta_receber_recebimento
        {
            get
            {
                return _codi_agrupamento_conta_receber_recebimento;
            }
            set
            {
                this.ReportPropertyChanging("codi_agrupamento_conta_receber_recebimento");
                _codi_agrupamento_conta_receber_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber_recebimento");
                this.ReportPropertyChanged("codi_agrupamento_conta_receber_recebimento");
            }
        }
        private Nullable<global::System.Int32> _codi_agrupamento_conta_receber_recebimento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_recebimento
        {
            get
            {
                return _data_recebimento;
            }
            set
            {
                this.ReportPropertyChanging("data_recebimento");
                _data_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_recebimento");
                this.ReportPropertyChanged("data_recebimento");
            }
        }
        private Nullable<global::System.DateTime> _data_recebimento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_recebimento
        {
            get
            {
                return _valo_recebimento;
            }
            set
            {
                this.ReportPropertyChanging("valo_recebimento");
                _valo_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_recebimento");
                this.ReportPropertyChanged("valo_recebimento");
            }
        }
        private Nullable<global::System.Decimal> _valo_recebimento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_banco_caixa
        {
            get
            {
                return _codi_banco_caixa;
            }
            set
            {
                this.ReportPropertyChanging("codi_banco_caixa");
                _codi_banco_caixa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco_caixa");
                this.ReportPropertyChanged("codi_banco_caixa");
            }
        }
        private Nullable<global::System.Int16> _codi_banco_caixa;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_caixa_diario_controle
        {
            get
            {
                return _codi_caixa_diario_controle;
            }
            set
            {
                this.ReportPropertyChanging("codi_caixa_diario_controle");
                _codi_caixa_diario_controle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario_controle");
                this.ReportPropertyChanged("codi_caixa_diario_controle");
            }
        }
        private global::System.Int32 _codi_caixa_diario_controle;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_cheque
        {
            get
            {
                return _codi_cheque;
            }
            set
            {
                this.ReportPropertyChanging("codi_cheque");
                _codi_cheque = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque");
                this.ReportPropertyChanged("codi_cheque");
            }
        }
        private Nullable<global::System.Int32> _codi_cheque;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_receber_destino
        {
            get
            {
                return _codi_conta_receber_destino;
            }
            set
            {
                this.ReportPropertyChanging("codi_conta_receber_destino");
                _codi_conta_receber_destino = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_receber_destino");
                this.ReportPropertyChanged("codi_conta_receber_destino");
            }
        }
        private global::System.Int32 _codi_conta_receber_destino;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_modalidade
        {
            get
            {
                return _nume_modalidade;
            }
            set
            {
                this.ReportPropertyChanging("nume_modalidade");
                _nume_modalidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_modalidade");
                this.ReportPropertyChanged("nume_modalidade");
            }
        }
        private Nullable<global::System.Int16> _nume_modalidade;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String usua_responsavel
        {
            get
            {
                return _usua_responsavel;
            }
            set
            {
                this.ReportPropertyChanging("usua_responsavel");
                _usua_responsavel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "usua_responsavel");
                this.ReportPropertyChanged("usua_responsavel");
            }
        }
        private global::System.String _usua_responsavel;

        #endregion

    }

    #endregion

    
}
