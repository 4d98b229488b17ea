using System;

namespace Cash
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_cheque_proprio")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class cash_cheque_proprio : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto cash_cheque_proprio novo.
        /// </summary>
        /// <param name="codi_cheque_proprio">Valor inicial da propriedade codi_cheque_proprio.</param>
        /// <param name="stat_cancelado">Valor inicial da propriedade stat_cancelado.</param>
        /// <param name="stat_impresso">Valor inicial da propriedade stat_impresso.</param>
        public static cash_cheque_proprio Createcash_cheque_proprio(global::System.Int32 codi_cheque_proprio, global::System.Boolean stat_cancelado, global::System.Boolean stat_impresso)
        {
            cash_cheque_proprio cash_cheque_proprio = new cash_cheque_proprio();
            cash_cheque_proprio.codi_cheque_proprio = codi_cheque_proprio;
            cash_cheque_proprio.stat_cancelado = stat_cancelado;
            cash_cheque_proprio.stat_impresso = stat_impresso;
            return cash_cheque_proprio;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_cheque_proprio
        {
            get
            {
                return _codi_cheque_proprio;
            }
            set
            {
                if (_codi_cheque_proprio != value)
                {
                    Oncodi_cheque_proprioChanging(value);
                    ReportPropertyChanging("codi_cheque_proprio");
                    _codi_cheque_proprio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque_proprio");
                    ReportPropertyChanged("codi_cheque_proprio");
                    Oncodi_cheque_proprioChanged();
                }
            }
        }
        private global::System.Int32 _codi_cheque_proprio;
        partial void Oncodi_cheque_proprioChanging(global::System.Int32 value);
        partial void Oncodi_cheque_proprioChanged();
    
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
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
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
                Oncodi_banco_caixaChanging(value);
                ReportPropertyChanging("codi_banco_caixa");
                _codi_banco_caixa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco_caixa");
                ReportPropertyChanged("codi_banco_caixa");
                Oncodi_banco_caixaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_banco_caixa;
        partial void Oncodi_banco_caixaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_banco_caixaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_cheque_proprio_emitente
        {
            get
            {
                return _codi_cheque_proprio_emitente;
            }
            set
            {
                Oncodi_cheque_proprio_emitenteChanging(value);
                ReportPropertyChanging("codi_cheque_proprio_emitente");
                _codi_cheque_proprio_emitente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque_proprio_emitente");
                ReportPropertyChanged("codi_cheque_proprio_emitente");
                Oncodi_cheque_proprio_emitenteChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_cheque_proprio_emitente;
        partial void Oncodi_cheque_proprio_emitenteChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_cheque_proprio_emitenteChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> nume_cheque_proprio
        {
            get
            {
                return _nume_cheque_proprio;
            }
            set
            {
                Onnume_cheque_proprioChanging(value);
                ReportPropertyChanging("nume_cheque_proprio");
                _nume_cheque_proprio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_cheque_proprio");
                ReportPropertyChanged("nume_cheque_proprio");
                Onnume_cheque_proprioChanged();
            }
        }
        private Nullable<global::System.Int32> _nume_cheque_proprio;
        partial void Onnume_cheque_proprioChanging(Nullable<global::System.Int32> value);
        partial void Onnume_cheque_proprioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_emissao
        {
            get
            {
                return _data_emissao;
            }
            set
            {
                Ondata_emissaoChanging(value);
                ReportPropertyChanging("data_emissao");
                _data_emissao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_emissao");
                ReportPropertyChanged("data_emissao");
                Ondata_emissaoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_emissao;
        partial void Ondata_emissaoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_emissaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_vencimento
        {
            get
            {
                return _data_vencimento;
            }
            set
            {
                Ondata_vencimentoChanging(value);
                ReportPropertyChanging("data_vencimento");
                _data_vencimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_vencimento");
                ReportPropertyChanged("data_vencimento");
                Ondata_vencimentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_vencimento;
        partial void Ondata_vencimentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_vencimentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_compensacao
        {
            get
            {
                return _data_compensacao;
            }
            set
            {
                Ondata_compensacaoChanging(value);
                ReportPropertyChanging("data_compensacao");
                _data_compensacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_compensacao");
                ReportPropertyChanged("data_compensacao");
                Ondata_compensacaoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_compensacao;
        partial void Ondata_compensacaoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_compensacaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_cheque_proprio
        {
            get
            {
                return _valo_cheque_proprio;
            }
            set
            {
                Onvalo_cheque_proprioChanging(value);
                ReportPropertyChanging("valo_cheque_proprio");
                _valo_cheque_proprio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_cheque_proprio");
                ReportPropertyChanged("valo_cheque_proprio");
                Onvalo_cheque_proprioChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_cheque_proprio;
        partial void Onvalo_cheque_proprioChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_cheque_proprioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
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
                Ontipo_favorecidoChanging(value);
                ReportPropertyChanging("tipo_favorecido");
                _tipo_favorecido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_favorecido");
                ReportPropertyChanged("tipo_favorecido");
                Ontipo_favorecidoChanged();
            }
        }
        private global::System.String _tipo_favorecido;
        partial void Ontipo_favorecidoChanging(global::System.String value);
        partial void Ontipo_favorecidoChanged();
    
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
                Oncodi_relacionamentoChanging(value);
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
                Oncodi_relacionamentoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_funcionario
        {
            get
            {
                return _codi_funcionario;
            }
            set
            {
                Oncodi_funcionarioChanging(value);
                ReportPropertyChanging("codi_funcionario");
                _codi_funcionario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_funcionario");
                ReportPropertyChanged("codi_funcionario");
                Oncodi_funcionarioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_funcionario;
        partial void Oncodi_funcionarioChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_funcionarioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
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
                Onnome_favorecidoChanging(value);
                ReportPropertyChanging("nome_favorecido");
                _nome_favorecido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_favorecido");
                ReportPropertyChanged("nome_favorecido");
                Onnome_favorecidoChanged();
            }
        }
        private global::System.String _nome_favorecido;
        partial void Onnome_favorecidoChanging(global::System.String value);
        partial void Onnome_favorecidoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String desc_cheque_proprio
        {
            get
            {
                return _desc_cheque_proprio;
            }
            set
            {
                Ondesc_cheque_proprioChanging(value);
                ReportPropertyChanging("desc_cheque_proprio");
                _desc_cheque_proprio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_cheque_proprio");
                ReportPropertyChanged("desc_cheque_proprio");
                Ondesc_cheque_proprioChanged();
            }
        }
        private global::System.String _desc_cheque_proprio;
        partial void Ondesc_cheque_proprioChanging(global::System.String value);
        partial void Ondesc_cheque_proprioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_cancelado
        {
            get
            {
                return _stat_cancelado;
            }
            set
            {
                Onstat_canceladoChanging(value);
                ReportPropertyChanging("stat_cancelado");
                _stat_cancelado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_cancelado");
                ReportPropertyChanged("stat_cancelado");
                Onstat_canceladoChanged();
            }
        }
        private global::System.Boolean _stat_cancelado;
        partial void Onstat_canceladoChanging(global::System.Boolean value);
        partial void Onstat_canceladoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_impresso
        {
            get
            {
                return _stat_impresso;
            }
            set
            {
                Onstat_impressoChanging(value);
                ReportPropertyChanging("stat_impresso");
                _stat_impresso = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_impresso");
                ReportPropertyChanged("stat_impresso");
                Onstat_impressoChanged();
            }
        }
        private global::System.Boolean _stat_impresso;
        partial void Onstat_impressoChanging(global::System.Boolean value);
        partial void Onstat_impressoChanged();

        #endregion

        #region Propriedades de Navegação
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_cheque_propriocash_cheque_proprio_rateio", "cash_cheque_proprio_rateio")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Cash.cash_cheque_proprio_rateio> cash_cheque_proprio_rateio
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Cash.cash_cheque_proprio_rateio>("CashModelo.cash_cheque_propriocash_cheque_proprio_rateio", "cash_cheque_proprio_rateio");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Cash.cash_cheque_proprio_rateio>("CashModelo.cash_cheque_propriocash_cheque_proprio_rateio", "cash_cheque_proprio_rateio", value);
                }
            }
        }
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_banco_caixacash_cheque_proprio", "cash_banco_caixa")]
        public global::Cash.cash_banco_caixa cash_banco_caixa
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Cash.cash_banco_caixa>("CashModelo.cash_banco_caixacash_cheque_proprio", "cash_banco_caixa").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Cash.cash_banco_caixa>("CashModelo.cash_banco_caixacash_cheque_proprio", "cash_banco_caixa").Value = value;
            }
        }
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Cash.cash_banco_caixa> cash_banco_caixaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Cash.cash_banco_caixa>("CashModelo.cash_banco_caixacash_cheque_proprio", "cash_banco_caixa");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Cash.cash_banco_caixa>("CashModelo.cash_banco_caixacash_cheque_proprio", "cash_banco_caixa", value);
                }
            }
        }
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "geral_relacionamentocash_cheque_proprio", "geral_relacionamento")]
        public global::Cash.geral_relacionamento geral_relacionamento
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Cash.geral_relacionamento>("CashModelo.geral_relacionamentocash_cheque_proprio", "geral_relacionamento").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Cash.geral_relacionamento>("CashModelo.geral_relacionamentocash_cheque_proprio", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Cash.geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Cash.geral_relacionamento>("CashModelo.geral_relacionamentocash_cheque_proprio", "geral_relacionamento");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Cash.geral_relacionamento>("CashModelo.geral_relacionamentocash_cheque_proprio", "geral_relacionamento", value);
                }
            }
        }
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_cheque_propriocash_conta_corrente", "cash_conta_corrente")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Cash.cash_conta_corrente> cash_conta_corrente
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Cash.cash_conta_corrente>("CashModelo.cash_cheque_propriocash_conta_corrente", "cash_conta_corrente");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Cash.cash_conta_corrente>("CashModelo.cash_cheque_propriocash_conta_corrente", "cash_conta_corrente", value);
                }
            }
        }
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_corrente_transferenciacash_cheque_proprio", "cash_conta_corrente_transferencia")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Cash.cash_conta_corrente_transferencia> cash_conta_corrente_transferencia
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Cash.cash_conta_corrente_transferencia>("CashModelo.cash_conta_corrente_transferenciacash_cheque_proprio", "cash_conta_corrente_transferencia");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Cash.cash_conta_corrente_transferencia>("CashModelo.cash_conta_corrente_transferenciacash_cheque_proprio", "cash_conta_corrente_transferencia", value);
                }
            }
        }
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_cheque_propriocash_conta_pagar_pagamento", "cash_conta_pagar_pagamento")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Cash.cash_conta_pagar_pagamento> cash_conta_pagar_pagamento
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Cash.cash_conta_pagar_pagamento>("CashModelo.cash_cheque_propriocash_conta_pagar_pagamento", "cash_conta_pagar_pagamento");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Cash.cash_conta_pagar_pagamento>("CashModelo.cash_cheque_propriocash_conta_pagar_pagamento", "cash_conta_pagar_pagamento", value);
                }
            }
        }

        #endregion
    }
}
