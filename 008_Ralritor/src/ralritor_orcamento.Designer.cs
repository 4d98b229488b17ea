namespace Ralritor
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_orcamento")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_orcamento : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_orcamento object.
        /// </summary>
        /// <param name="codi_orcamento">Initial value of the codi_orcamento property.</param>
        /// <param name="situ_orcamento">Initial value of the situ_orcamento property.</param>
        public static ralritor_orcamento Createsupra_orcamento(global::System.Int32 codi_orcamento, global::System.String situ_orcamento)
        {
            ralritor_orcamento ralritor_orcamento = new ralritor_orcamento();
            ralritor_orcamento.codi_orcamento = codi_orcamento;
            ralritor_orcamento.situ_orcamento = situ_orcamento;
            return ralritor_orcamento;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_orcamento
        {
            get
            {
                return _codi_orcamento;
            }
            set
            {
                if (_codi_orcamento != value)
                {
                    this.ReportPropertyChanging("codi_orcamento");
                    _codi_orcamento = StructuralObject.SetValidValue(value, "codi_orcamento");
                    this.ReportPropertyChanged("codi_orcamento");
                }
            }
        }
        private global::System.Int32 _codi_orcamento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                this.ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_forma_pagamento
        {
            get
            {
                return _codi_forma_pagamento;
            }
            set
            {
                this.ReportPropertyChanging("codi_forma_pagamento");
                _codi_forma_pagamento = StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                this.ReportPropertyChanged("codi_forma_pagamento");
            }
        }
        private Nullable<global::System.Int16> _codi_forma_pagamento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_orcamento
        {
            get
            {
                return _data_orcamento;
            }
            set
            {
                this.ReportPropertyChanging("data_orcamento");
                _data_orcamento = StructuralObject.SetValidValue(value, "data_orcamento");
                this.ReportPropertyChanged("data_orcamento");
            }
        }
        private Nullable<global::System.DateTime> _data_orcamento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento_cliente
        {
            get
            {
                return _codi_relacionamento_cliente;
            }
            set
            {
                this.ReportPropertyChanging("codi_relacionamento_cliente");
                _codi_relacionamento_cliente = StructuralObject.SetValidValue(value, "codi_relacionamento_cliente");
                this.ReportPropertyChanged("codi_relacionamento_cliente");
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento_cliente;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_funcionario_vendedor
        {
            get
            {
                return _codi_funcionario_vendedor;
            }
            set
            {
                this.ReportPropertyChanging("codi_funcionario_vendedor");
                _codi_funcionario_vendedor = StructuralObject.SetValidValue(value, "codi_funcionario_vendedor");
                this.ReportPropertyChanged("codi_funcionario_vendedor");
            }
        }
        private Nullable<global::System.Int16> _codi_funcionario_vendedor;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_bruto
        {
            get
            {
                return _valo_bruto;
            }
            set
            {
                this.ReportPropertyChanging("valo_bruto");
                _valo_bruto = StructuralObject.SetValidValue(value, "valo_bruto");
                this.ReportPropertyChanged("valo_bruto");
            }
        }
        private Nullable<global::System.Decimal> _valo_bruto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_liquido
        {
            get
            {
                return _valo_liquido;
            }
            set
            {
                this.ReportPropertyChanging("valo_liquido");
                _valo_liquido = StructuralObject.SetValidValue(value, "valo_liquido");
                this.ReportPropertyChanged("valo_liquido");
            }
        }
        private Nullable<global::System.Decimal> _valo_liquido;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_desconto
        {
            get
            {
                return _perc_desconto;
            }
            set
            {
                this.ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                this.ReportPropertyChanged("perc_desconto");
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                this.ReportPropertyChanging("valo_desconto");
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                this.ReportPropertyChanged("valo_desconto");
            }
        }
        private Nullable<global::System.Decimal> _valo_desconto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_orcamento
        {
            get
            {
                return _obse_orcamento;
            }
            set
            {
                this.ReportPropertyChanging("obse_orcamento");
                _obse_orcamento = StructuralObject.SetValidValue(value, true, "obse_orcamento");
                this.ReportPropertyChanged("obse_orcamento");
            }
        }
        private global::System.String _obse_orcamento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String dado_entrega
        {
            get
            {
                return _dado_entrega;
            }
            set
            {
                this.ReportPropertyChanging("dado_entrega");
                _dado_entrega = StructuralObject.SetValidValue(value, true, "dado_entrega");
                this.ReportPropertyChanged("dado_entrega");
            }
        }
        private global::System.String _dado_entrega;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String situ_orcamento
        {
            get
            {
                return _situ_orcamento;
            }
            set
            {
                this.ReportPropertyChanging("situ_orcamento");
                _situ_orcamento = StructuralObject.SetValidValue(value, false, "situ_orcamento");
                this.ReportPropertyChanged("situ_orcamento");
            }
        }
        private global::System.String _situ_orcamento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_usuario_responsavel
        {
            get
            {
                return _codi_usuario_responsavel;
            }
            set
            {
                this.ReportPropertyChanging("codi_usuario_responsavel");
                _codi_usuario_responsavel = StructuralObject.SetValidValue(value, "codi_usuario_responsavel");
                this.ReportPropertyChanged("codi_usuario_responsavel");
            }
        }
        private Nullable<global::System.Int16> _codi_usuario_responsavel;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_consumidor
        {
            get
            {
                return _nome_consumidor;
            }
            set
            {
                this.ReportPropertyChanging("nome_consumidor");
                _nome_consumidor = StructuralObject.SetValidValue(value, true, "nome_consumidor");
                this.ReportPropertyChanged("nome_consumidor");
            }
        }
        private global::System.String _nome_consumidor;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_aeronave
        {
            get
            {
                return _codi_aeronave;
            }
            set
            {
                this.ReportPropertyChanging("codi_aeronave");
                _codi_aeronave = StructuralObject.SetValidValue(value, "codi_aeronave");
                this.ReportPropertyChanged("codi_aeronave");
            }
        }
        private Nullable<global::System.Int16> _codi_aeronave;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String regi_log
        {
            get
            {
                return _regi_log;
            }
            set
            {
                this.ReportPropertyChanging("regi_log");
                _regi_log = StructuralObject.SetValidValue(value, true, "regi_log");
                this.ReportPropertyChanged("regi_log");
            }
        }
        private global::System.String _regi_log;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.TimeSpan> hora_orcamento
        {
            get
            {
                return _hora_orcamento;
            }
            set
            {
                this.ReportPropertyChanging("hora_orcamento");
                _hora_orcamento = StructuralObject.SetValidValue(value, "hora_orcamento");
                this.ReportPropertyChanged("hora_orcamento");
            }
        }
        private Nullable<global::System.TimeSpan> _hora_orcamento;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_orcamentosupra_orcamento_item", "ralritor_orcamento_item")]
        public EntityCollection<ralritor_orcamento_item> ralritor_orcamento_item
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_orcamento_item>("RalritorModelo.ralritor_orcamentosupra_orcamento_item", "ralritor_orcamento_item");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_orcamento_item>("RalritorModelo.ralritor_orcamentosupra_orcamento_item", "ralritor_orcamento_item", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_orcamentogeral_relacionamento", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.ralritor_orcamentogeral_relacionamento", "geral_relacionamento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.ralritor_orcamentogeral_relacionamento", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.ralritor_orcamentogeral_relacionamento", "geral_relacionamento");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("RalritorModelo.ralritor_orcamentogeral_relacionamento", "geral_relacionamento", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_vendasupra_orcamento", "ralritor_venda")]
        public EntityCollection<ralritor_venda> ralritor_venda
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_venda>("RalritorModelo.ralritor_vendasupra_orcamento", "ralritor_venda");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_venda>("RalritorModelo.ralritor_vendasupra_orcamento", "ralritor_venda", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_orcamentogeral_funcionario", "geral_funcionario")]
        public geral_funcionario geral_funcionario
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("RalritorModelo.ralritor_orcamentogeral_funcionario", "geral_funcionario").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("RalritorModelo.ralritor_orcamentogeral_funcionario", "geral_funcionario").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_funcionario> geral_funcionarioReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("RalritorModelo.ralritor_orcamentogeral_funcionario", "geral_funcionario");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_funcionario>("RalritorModelo.ralritor_orcamentogeral_funcionario", "geral_funcionario", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_forma_pagamentosupra_orcamento", "cash_forma_pagamento")]
        public cash_forma_pagamento cash_forma_pagamento
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_forma_pagamento>("RalritorModelo.cash_forma_pagamentosupra_orcamento", "cash_forma_pagamento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_forma_pagamento>("RalritorModelo.cash_forma_pagamentosupra_orcamento", "cash_forma_pagamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_forma_pagamento> cash_forma_pagamentoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_forma_pagamento>("RalritorModelo.cash_forma_pagamentosupra_orcamento", "cash_forma_pagamento");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_forma_pagamento>("RalritorModelo.cash_forma_pagamentosupra_orcamento", "cash_forma_pagamento", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_orcamentosupra_orcamento_parcela", "ralritor_orcamento_parcela")]
        public EntityCollection<ralritor_orcamento_parcela> ralritor_orcamento_parcela
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_orcamento_parcela>("RalritorModelo.ralritor_orcamentosupra_orcamento_parcela", "ralritor_orcamento_parcela");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_orcamento_parcela>("RalritorModelo.ralritor_orcamentosupra_orcamento_parcela", "ralritor_orcamento_parcela", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_orcamentosupra_orcamento_item_nao_cad", "ralritor_orcamento_item_nao_cad")]
        public EntityCollection<ralritor_orcamento_item_nao_cad> ralritor_orcamento_item_nao_cad
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_orcamento_item_nao_cad>("RalritorModelo.ralritor_orcamentosupra_orcamento_item_nao_cad", "ralritor_orcamento_item_nao_cad");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_orcamento_item_nao_cad>("RalritorModelo.ralritor_orcamentosupra_orcamento_item_nao_cad", "ralritor_orcamento_item_nao_cad", value);
                }
            }
        }

        #endregion
    }
}
