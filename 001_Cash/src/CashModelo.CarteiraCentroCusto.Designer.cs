using System;

namespace Cash
{
    #region Entidades
    
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_caixa_diario_rateio")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class cash_caixa_diario_rateio : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto cash_caixa_diario_rateio novo.
        /// </summary>
        /// <param name="codi_caixa_diario_rateio">Valor inicial da propriedade codi_caixa_diario_rateio.</param>
        /// <param name="codi_conta_radar">Valor inicial da propriedade codi_conta_radar.</param>
        public static cash_caixa_diario_rateio Createcash_caixa_diario_rateio(global::System.Int32 codi_caixa_diario_rateio, global::System.Int32 codi_conta_radar)
        {
            cash_caixa_diario_rateio cash_caixa_diario_rateio = new cash_caixa_diario_rateio();
            cash_caixa_diario_rateio.codi_caixa_diario_rateio = codi_caixa_diario_rateio;
            cash_caixa_diario_rateio.codi_conta_radar = codi_conta_radar;
            return cash_caixa_diario_rateio;
        }
        #endregion
        #region Propriedades Primitivas
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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
                    this.ReportPropertyChanging("codi_caixa_diario_rateio");
                    _codi_caixa_diario_rateio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario_rateio");
                    this.ReportPropertyChanged("codi_caixa_diario_rateio");
                }
            }
        }
        private global::System.Int32 _codi_caixa_diario_rateio;
        #endregion
        #region Propriedades Primitivas
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_caixa_diario
        {
            get
            {
                return _codi_caixa_diario;
            }
            set
            {
                this.ReportPropertyChanging("codi_caixa_diario");
                _codi_caixa_diario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario");
                this.ReportPropertyChanged("codi_caixa_diario");
            }
        }
        private Nullable<global::System.Int32> _codi_caixa_diario;
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_centro_custo
        {
            get
            {
                return _codi_centro_custo;
            }
            set
            {
                this.ReportPropertyChanging("codi_centro_custo");
                _codi_centro_custo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo");
                this.ReportPropertyChanged("codi_centro_custo");
            }
        }
        private Nullable<global::System.Int16> _codi_centro_custo;
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_conta_operacional
        {
            get
            {
                return _codi_conta_operacional;
            }
            set
            {
                this.ReportPropertyChanging("codi_conta_operacional");
                _codi_conta_operacional = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional");
                this.ReportPropertyChanged("codi_conta_operacional");
            }
        }
        private Nullable<global::System.Int16> _codi_conta_operacional;
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_conta_contabil_debito
        {
            get
            {
                return _codi_conta_contabil_debito;
            }
            set
            {
                this.ReportPropertyChanging("codi_conta_contabil_debito");
                _codi_conta_contabil_debito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_contabil_debito");
                this.ReportPropertyChanged("codi_conta_contabil_debito");
            }
        }
        private Nullable<global::System.Int16> _codi_conta_contabil_debito;
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_conta_contabil_credito
        {
            get
            {
                return _codi_conta_contabil_credito;
            }
            set
            {
                this.ReportPropertyChanging("codi_conta_contabil_credito");
                _codi_conta_contabil_credito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_contabil_credito");
                this.ReportPropertyChanged("codi_conta_contabil_credito");
            }
        }
        private Nullable<global::System.Int16> _codi_conta_contabil_credito;
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                this.ReportPropertyChanging("codi_veiculo_maquina");
                _codi_veiculo_maquina = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                this.ReportPropertyChanged("codi_veiculo_maquina");
            }
        }
        private Nullable<global::System.Int16> _codi_veiculo_maquina;
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_safra
        {
            get
            {
                return _codi_safra;
            }
            set
            {
                this.ReportPropertyChanging("codi_safra");
                _codi_safra = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_safra");
                this.ReportPropertyChanged("codi_safra");
            }
        }
        private Nullable<global::System.Int16> _codi_safra;
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_rateio
        {
            get
            {
                return _valo_rateio;
            }
            set
            {
                this.ReportPropertyChanging("valo_rateio");
                _valo_rateio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_rateio");
                this.ReportPropertyChanged("valo_rateio");
            }
        }
        private Nullable<global::System.Decimal> _valo_rateio;
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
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
                this.ReportPropertyChanging("codi_conta_radar");
                _codi_conta_radar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_radar");
                this.ReportPropertyChanged("codi_conta_radar");
            }
        }
        private global::System.Int32 _codi_conta_radar;
        #endregion
        #region Propriedades de Navegação
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_caixa_diariocash_caixa_diario_rateio", "cash_caixa_diario")]
        public global::Cash.cash_caixa_diario cash_caixa_diario
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Cash.cash_caixa_diario>("CashModelo.cash_caixa_diariocash_caixa_diario_rateio", "cash_caixa_diario").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Cash.cash_caixa_diario>("CashModelo.cash_caixa_diariocash_caixa_diario_rateio", "cash_caixa_diario").Value = value;
            }
        }
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Cash.cash_caixa_diario> cash_caixa_diarioReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Cash.cash_caixa_diario>("CashModelo.cash_caixa_diariocash_caixa_diario_rateio", "cash_caixa_diario");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Cash.cash_caixa_diario>("CashModelo.cash_caixa_diariocash_caixa_diario_rateio", "cash_caixa_diario", value);
                }
            }
        }
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_caixa_diario_rateiocash_conta_operacional", "cash_conta_operacional")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::Cash.cash_conta_operacional cash_conta_operacional
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Cash.cash_conta_operacional>("CashModelo.cash_caixa_diario_rateiocash_conta_operacional", "cash_conta_operacional").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Cash.cash_conta_operacional>("CashModelo.cash_caixa_diario_rateiocash_conta_operacional", "cash_conta_operacional").Value = value;
            }
        }
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Cash.cash_conta_operacional> cash_conta_operacionalReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Cash.cash_conta_operacional>("CashModelo.cash_caixa_diario_rateiocash_conta_operacional", "cash_conta_operacional");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Cash.cash_conta_operacional>("CashModelo.cash_caixa_diario_rateiocash_conta_operacional", "cash_conta_operacional", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_cartao_prepago")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class cash_cartao_prepago : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto cash_cartao_prepago novo.
        /// </summary>
        /// <param name="codi_cartao_prepago">Valor inicial da propriedade codi_cartao_prepago.</param>
        /// <param name="codi_cartao_prepago_estornado">Valor inicial da propriedade codi_cartao_prepago_estornado.</param>
        /// <param name="codi_cartao_prepago_estorno">Valor inicial da propriedade codi_cartao_prepago_estorno.</param>
        public static cash_cartao_prepago Createcash_cartao_prepago(global::System.Int32 codi_cartao_prepago, global::System.Int32 codi_cartao_prepago_estornado, global::System.Int32 codi_cartao_prepago_estorno)
        {
            cash_cartao_prepago cash_cartao_prepago = new cash_cartao_prepago();
            cash_cartao_prepago.codi_cartao_prepago = codi_cartao_prepago;
            cash_cartao_prepago.codi_cartao_prepago_estornado = codi_cartao_prepago_estornado;
            cash_cartao_prepago.codi_cartao_prepago_estorno = codi_cartao_prepago_estorno;
            return cash_cartao_prepago;
        }
        #endregion
        #region Propriedades Primitivas
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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
                    this.ReportPropertyChanging("codi_cartao_prepago");
                    _codi_cartao_prepago = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cartao_prepago");
                    this.ReportPropertyChanged("codi_cartao_prepago");
                }
            }
        }
        private global::System.Int32 _codi_cartao_prepago;
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_movimento
        {
            get
            {
                return _data_movimento;
            }
            set
            {
                this.ReportPropertyChanging("data_movimento");
                _data_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_movimento");
                this.ReportPropertyChanged("data_movimento");
            }
        }
        private Nullable<global::System.DateTime> _data_movimento;
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_movimento
        {
            get
            {
                return _tipo_movimento;
            }
            set
            {
                this.ReportPropertyChanging("tipo_movimento");
                _tipo_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_movimento");
                this.ReportPropertyChanged("tipo_movimento");
            }
        }
        private global::System.String _tipo_movimento;

        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_movimento
        {
            get
            {
                return _valo_movimento;
            }
            set
            {
                this.ReportPropertyChanging("valo_movimento");
                _valo_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_movimento");
                this.ReportPropertyChanged("valo_movimento");
            }
        }
        private Nullable<global::System.Decimal> _valo_movimento;

        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String hist_movimento
        {
            get
            {
                return _hist_movimento;
            }
            set
            {
                this.ReportPropertyChanging("hist_movimento");
                _hist_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "hist_movimento");
                this.ReportPropertyChanged("hist_movimento");
            }
        }
        private global::System.String _hist_movimento;

        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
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
                this.ReportPropertyChanging("nume_documento");
                _nume_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_documento");
                this.ReportPropertyChanged("nume_documento");
            }
        }
        private global::System.String _nume_documento;
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_conta_receber_recebimento
        {
            get
            {
                return _codi_conta_receber_recebimento;
            }
            set
            {
                this.ReportPropertyChanging("codi_conta_receber_recebimento");
                _codi_conta_receber_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_receber_recebimento");
                this.ReportPropertyChanged("codi_conta_receber_recebimento");
            }
        }
        private Nullable<global::System.Int32> _codi_conta_receber_recebimento;
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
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
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_devolucao_venda
        {
            get
            {
                return _codi_devolucao_venda;
            }
            set
            {
                this.ReportPropertyChanging("codi_devolucao_venda");
                _codi_devolucao_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_devolucao_venda");
                this.ReportPropertyChanged("codi_devolucao_venda");
            }
        }
        private Nullable<global::System.Int32> _codi_devolucao_venda;
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_cartao_prepago_estornado
        {
            get
            {
                return _codi_cartao_prepago_estornado;
            }
            set
            {
                this.ReportPropertyChanging("codi_cartao_prepago_estornado");
                _codi_cartao_prepago_estornado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cartao_prepago_estornado");
                this.ReportPropertyChanged("codi_cartao_prepago_estornado");
            }
        }
        private global::System.Int32 _codi_cartao_prepago_estornado;
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_cartao_prepago_estorno
        {
            get
            {
                return _codi_cartao_prepago_estorno;
            }
            set
            {
                this.ReportPropertyChanging("codi_cartao_prepago_estorno");
                _codi_cartao_prepago_estorno = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cartao_prepago_estorno");
                this.ReportPropertyChanged("codi_cartao_prepago_estorno");
            }
        }
        private global::System.Int32 _codi_cartao_prepago_estorno;

        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                this.ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento");
                this.ReportPropertyChanged("codi_relacionamento");
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;
        #endregion
        #region Propriedades de Navegação
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_cartao_prepagogeral_relacionamento", "geral_relacionamento")]
        public global::Cash.geral_relacionamento geral_relacionamento
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Cash.geral_relacionamento>("CashModelo.cash_cartao_prepagogeral_relacionamento", "geral_relacionamento").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Cash.geral_relacionamento>("CashModelo.cash_cartao_prepagogeral_relacionamento", "geral_relacionamento").Value = value;
            }
        }
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Cash.geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Cash.geral_relacionamento>("CashModelo.cash_cartao_prepagogeral_relacionamento", "geral_relacionamento");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Cash.geral_relacionamento>("CashModelo.cash_cartao_prepagogeral_relacionamento", "geral_relacionamento", value);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_carteira_cobranca")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class cash_carteira_cobranca : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto cash_carteira_cobranca novo.
        /// </summary>
        /// <param name="codi_carteira_cobranca">Valor inicial da propriedade codi_carteira_cobranca.</param>
        public static cash_carteira_cobranca Createcash_carteira_cobranca(global::System.Int16 codi_carteira_cobranca)
        {
            cash_carteira_cobranca cash_carteira_cobranca = new cash_carteira_cobranca();
            cash_carteira_cobranca.codi_carteira_cobranca = codi_carteira_cobranca;
            return cash_carteira_cobranca;
        }
        #endregion
        #region Propriedades Primitivas
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_carteira_cobranca
        {
            get
            {
                return _codi_carteira_cobranca;
            }
            set
            {
                if (_codi_carteira_cobranca != value)
                {
                    this.ReportPropertyChanging("codi_carteira_cobranca");
                    _codi_carteira_cobranca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_carteira_cobranca");
                    this.ReportPropertyChanged("codi_carteira_cobranca");
                }
            }
        }
        private global::System.Int16 _codi_carteira_cobranca;
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String desc_carteira_cobranca
        {
            get
            {
                return _desc_carteira_cobranca;
            }
            set
            {
                this.ReportPropertyChanging("desc_carteira_cobranca");
                _desc_carteira_cobranca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_carteira_cobranca");
                this.ReportPropertyChanged("desc_carteira_cobranca");
            }
        }
        private global::System.String _desc_carteira_cobranca;

        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String abre_carteira_cobranca
        {
            get
            {
                return _abre_carteira_cobranca;
            }
            set
            {
                this.ReportPropertyChanging("abre_carteira_cobranca");
                _abre_carteira_cobranca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "abre_carteira_cobranca");
                this.ReportPropertyChanged("abre_carteira_cobranca");
            }
        }
        private global::System.String _abre_carteira_cobranca;
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_centro_custo_exclusivo
        {
            get
            {
                return _codi_centro_custo_exclusivo;
            }
            set
            {
                this.ReportPropertyChanging("codi_centro_custo_exclusivo");
                _codi_centro_custo_exclusivo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo_exclusivo");
                this.ReportPropertyChanged("codi_centro_custo_exclusivo");
            }
        }
        private Nullable<global::System.Int16> _codi_centro_custo_exclusivo;
        #endregion
        #region Propriedades de Navegação
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_pagarcash_carteira_cobranca", "cash_conta_pagar")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Cash.cash_conta_pagar> cash_conta_pagar
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Cash.cash_conta_pagar>("CashModelo.cash_conta_pagarcash_carteira_cobranca", "cash_conta_pagar");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Cash.cash_conta_pagar>("CashModelo.cash_conta_pagarcash_carteira_cobranca", "cash_conta_pagar", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_centro_custo")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class cash_centro_custo : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto cash_centro_custo novo.
        /// </summary>
        /// <param name="codi_centro_custo">Valor inicial da propriedade codi_centro_custo.</param>
        /// <param name="codi_empresa_radar">Valor inicial da propriedade codi_empresa_radar.</param>
        public static cash_centro_custo Createcash_centro_custo(global::System.Int16 codi_centro_custo, global::System.Int16 codi_empresa_radar)
        {
            cash_centro_custo cash_centro_custo = new cash_centro_custo();
            cash_centro_custo.codi_centro_custo = codi_centro_custo;
            cash_centro_custo.codi_empresa_radar = codi_empresa_radar;
            return cash_centro_custo;
        }
        #endregion
        #region Propriedades Primitivas
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_centro_custo
        {
            get
            {
                return _codi_centro_custo;
            }
            set
            {
                if (_codi_centro_custo != value)
                {
                    this.ReportPropertyChanging("codi_centro_custo");
                    _codi_centro_custo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo");
                    this.ReportPropertyChanged("codi_centro_custo");
                }
            }
        }
        private global::System.Int16 _codi_centro_custo;
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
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
        /// Não há uma descrição disponível para essa propriedade.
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
                this.ReportPropertyChanging("nume_codigo_reduzido");
                _nume_codigo_reduzido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_codigo_reduzido");
                this.ReportPropertyChanged("nume_codigo_reduzido");
            }
        }
        private global::System.String _nume_codigo_reduzido;
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_centro_custo
        {
            get
            {
                return _nome_centro_custo;
            }
            set
            {
                this.ReportPropertyChanging("nome_centro_custo");
                _nome_centro_custo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_centro_custo");
                this.ReportPropertyChanged("nome_centro_custo");
            }
        }
        private global::System.String _nome_centro_custo;

        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_empresa_radar
        {
            get
            {
                return _codi_empresa_radar;
            }
            set
            {
                this.ReportPropertyChanging("codi_empresa_radar");
                _codi_empresa_radar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa_radar");
                this.ReportPropertyChanged("codi_empresa_radar");
            }
        }
        private global::System.Int16 _codi_empresa_radar;
        #endregion
        #region Propriedades de Navegação
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_pagar_rateiocash_centro_custo", "cash_conta_pagar_rateio")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Cash.cash_conta_pagar_rateio> cash_conta_pagar_rateio
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Cash.cash_conta_pagar_rateio>("CashModelo.cash_conta_pagar_rateiocash_centro_custo", "cash_conta_pagar_rateio");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Cash.cash_conta_pagar_rateio>("CashModelo.cash_conta_pagar_rateiocash_centro_custo", "cash_conta_pagar_rateio", value);
                }
            }
        }
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_receber_rateiocash_centro_custo", "cash_conta_receber_rateio")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Cash.cash_conta_receber_rateio> cash_conta_receber_rateio
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Cash.cash_conta_receber_rateio>("CashModelo.cash_conta_receber_rateiocash_centro_custo", "cash_conta_receber_rateio");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Cash.cash_conta_receber_rateio>("CashModelo.cash_conta_receber_rateiocash_centro_custo", "cash_conta_receber_rateio", value);
                }
            }
        }
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_corrente_rateiocash_centro_custo", "cash_conta_corrente_rateio")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Cash.cash_conta_corrente_rateio> cash_conta_corrente_rateio
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Cash.cash_conta_corrente_rateio>("CashModelo.cash_conta_corrente_rateiocash_centro_custo", "cash_conta_corrente_rateio");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Cash.cash_conta_corrente_rateio>("CashModelo.cash_conta_corrente_rateiocash_centro_custo", "cash_conta_corrente_rateio", value);
                }
            }
        }
        #endregion
    }
    #endregion

}
