namespace Ralritor {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_prevenda")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_prevenda : EntityObject {
        /// <summary>
        /// Create a new ralritor_prevenda object.
        /// </summary>
        /// <param name="codi_prevenda">Inicializar a propriedade codi_prevenda com um valor</param>
        /// <param name="valo_total_contrato">Inicializar a propriedade valo_total_contrato com um valor</param>
        /// <param name="nume_contrato">Inicializar a propriedade nume_contrato com um valor</param>
        public static ralritor_prevenda Createsupra_prevenda(global::System.Int32 codi_prevenda, global::System.Decimal valo_total_contrato, global::System.Int16 nume_contrato) {
            ralritor_prevenda ralritor_prevenda = new ralritor_prevenda();
            ralritor_prevenda.codi_prevenda = codi_prevenda;
            ralritor_prevenda.valo_total_contrato = valo_total_contrato;
            ralritor_prevenda.nume_contrato = nume_contrato;
            return ralritor_prevenda;
        }
        #region Propriedades de escalar primitivo
        /// <summary>
        /// N&amp;atilde;o h&amp;aacute; documenta&amp;ccedil;&amp;atilde;o para esta propriedade.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_prevenda {
            get {
                return _codi_prevenda;
            }
            set {
                if (_codi_prevenda != value) {
                    ReportPropertyChanging("codi_prevenda");
                    _codi_prevenda = StructuralObject.SetValidValue(value, "codi_prevenda");
                    ReportPropertyChanged("codi_prevenda");
                }
            }
        }
        private global::System.Int32 _codi_prevenda;
        /// <summary>
        /// There are no comments for Property codi_empresa in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa {
            get {
                return _codi_empresa;
            }
            set {
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        /// <summary>
        /// There are no comments for Property codi_forma_pagamento in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_forma_pagamento {
            get {
                return _codi_forma_pagamento;
            }
            set {
                ReportPropertyChanging("codi_forma_pagamento");
                _codi_forma_pagamento = StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                ReportPropertyChanged("codi_forma_pagamento");
            }
        }
        private Nullable<global::System.Int16> _codi_forma_pagamento;
        /// <summary>
        /// There are no comments for Property data_prevenda in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_prevenda {
            get {
                return _data_prevenda;
            }
            set {
                ReportPropertyChanging("data_prevenda");
                _data_prevenda = StructuralObject.SetValidValue(value, "data_prevenda");
                ReportPropertyChanged("data_prevenda");
            }
        }
        private Nullable<global::System.DateTime> _data_prevenda;
        /// <summary>
        /// There are no comments for Property hora_prevenda in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.TimeSpan> hora_prevenda {
            get {
                return _hora_prevenda;
            }
            set {
                ReportPropertyChanging("hora_prevenda");
                _hora_prevenda = StructuralObject.SetValidValue(value, "hora_prevenda");
                ReportPropertyChanged("hora_prevenda");
            }
        }
        private Nullable<global::System.TimeSpan> _hora_prevenda;
        /// <summary>
        /// There are no comments for Property codi_relacionamento_cliente in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento_cliente {
            get {
                return _codi_relacionamento_cliente;
            }
            set {
                ReportPropertyChanging("codi_relacionamento_cliente");
                _codi_relacionamento_cliente = StructuralObject.SetValidValue(value, "codi_relacionamento_cliente");
                ReportPropertyChanged("codi_relacionamento_cliente");
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento_cliente;
        /// <summary>
        /// There are no comments for Property codi_funcionario_vendedor in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_funcionario_vendedor {
            get {
                return _codi_funcionario_vendedor;
            }
            set {
                ReportPropertyChanging("codi_funcionario_vendedor");
                _codi_funcionario_vendedor = StructuralObject.SetValidValue(value, "codi_funcionario_vendedor");
                ReportPropertyChanged("codi_funcionario_vendedor");
            }
        }
        private Nullable<global::System.Int16> _codi_funcionario_vendedor;
        /// <summary>
        /// There are no comments for Property codi_orcamento in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_orcamento {
            get {
                return _codi_orcamento;
            }
            set {
                ReportPropertyChanging("codi_orcamento");
                _codi_orcamento = StructuralObject.SetValidValue(value, "codi_orcamento");
                ReportPropertyChanged("codi_orcamento");
            }
        }
        private Nullable<global::System.Int32> _codi_orcamento;
        /// <summary>
        /// There are no comments for Property valo_bruto in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_bruto {
            get {
                return _valo_bruto;
            }
            set {
                ReportPropertyChanging("valo_bruto");
                _valo_bruto = StructuralObject.SetValidValue(value, "valo_bruto");
                ReportPropertyChanged("valo_bruto");
            }
        }
        private Nullable<global::System.Decimal> _valo_bruto;
        /// <summary>
        /// There are no comments for Property valo_liquido in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_liquido {
            get {
                return _valo_liquido;
            }
            set {
                ReportPropertyChanging("valo_liquido");
                _valo_liquido = StructuralObject.SetValidValue(value, "valo_liquido");
                ReportPropertyChanged("valo_liquido");
            }
        }
        private Nullable<global::System.Decimal> _valo_liquido;
        /// <summary>
        /// There are no comments for Property perc_desconto in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_desconto {
            get {
                return _perc_desconto;
            }
            set {
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto;
        /// <summary>
        /// There are no comments for Property valo_desconto in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_desconto {
            get {
                return _valo_desconto;
            }
            set {
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
            }
        }
        private Nullable<global::System.Decimal> _valo_desconto;
        /// <summary>
        /// There are no comments for Property obse_prevenda in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_prevenda {
            get {
                return _obse_prevenda;
            }
            set {
                ReportPropertyChanging("obse_prevenda");
                _obse_prevenda = StructuralObject.SetValidValue(value, true, "obse_prevenda");
                ReportPropertyChanged("obse_prevenda");
            }
        }
        private global::System.String _obse_prevenda;
        /// <summary>
        /// There are no comments for Property tipo_operacao in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_operacao {
            get {
                return _tipo_operacao;
            }
            set {
                ReportPropertyChanging("tipo_operacao");
                _tipo_operacao = StructuralObject.SetValidValue(value, true, "tipo_operacao");
                ReportPropertyChanged("tipo_operacao");
            }
        }
        private global::System.String _tipo_operacao;
        /// <summary>
        /// There are no comments for Property dado_entrega in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String dado_entrega {
            get {
                return _dado_entrega;
            }
            set {
                ReportPropertyChanging("dado_entrega");
                _dado_entrega = StructuralObject.SetValidValue(value, true, "dado_entrega");
                ReportPropertyChanged("dado_entrega");
            }
        }
        private global::System.String _dado_entrega;
        /// <summary>
        /// There are no comments for Property situ_prevenda in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String situ_prevenda {
            get {
                return _situ_prevenda;
            }
            set {
                ReportPropertyChanging("situ_prevenda");
                _situ_prevenda = StructuralObject.SetValidValue(value, true, "situ_prevenda");
                ReportPropertyChanged("situ_prevenda");
            }
        }
        private global::System.String _situ_prevenda;
        /// <summary>
        /// There are no comments for Property codi_usuario_responsavel in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_usuario_responsavel {
            get {
                return _codi_usuario_responsavel;
            }
            set {
                ReportPropertyChanging("codi_usuario_responsavel");
                _codi_usuario_responsavel = StructuralObject.SetValidValue(value, "codi_usuario_responsavel");
                ReportPropertyChanged("codi_usuario_responsavel");
            }
        }
        private Nullable<global::System.Int16> _codi_usuario_responsavel;
        /// <summary>
        /// There are no comments for Property nome_consumidor in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_consumidor {
            get {
                return _nome_consumidor;
            }
            set {
                ReportPropertyChanging("nome_consumidor");
                _nome_consumidor = StructuralObject.SetValidValue(value, true, "nome_consumidor");
                ReportPropertyChanged("nome_consumidor");
            }
        }
        private global::System.String _nome_consumidor;
        /// <summary>
        /// There are no comments for Property valo_custo_prevenda in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_custo_prevenda {
            get {
                return _valo_custo_prevenda;
            }
            set {
                ReportPropertyChanging("valo_custo_prevenda");
                _valo_custo_prevenda = StructuralObject.SetValidValue(value, "valo_custo_prevenda");
                ReportPropertyChanged("valo_custo_prevenda");
            }
        }
        private Nullable<global::System.Decimal> _valo_custo_prevenda;
        /// <summary>
        /// There are no comments for Property nume_cpf_cnpj in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_cpf_cnpj {
            get {
                return _nume_cpf_cnpj;
            }
            set {
                ReportPropertyChanging("nume_cpf_cnpj");
                _nume_cpf_cnpj = StructuralObject.SetValidValue(value, true, "nume_cpf_cnpj");
                ReportPropertyChanged("nume_cpf_cnpj");
            }
        }
        private global::System.String _nume_cpf_cnpj;
        /// <summary>
        /// There are no comments for Property regi_log in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String regi_log {
            get {
                return _regi_log;
            }
            set {
                ReportPropertyChanging("regi_log");
                _regi_log = StructuralObject.SetValidValue(value, true, "regi_log");
                ReportPropertyChanged("regi_log");
            }
        }
        private global::System.String _regi_log;
        /// <summary>
        /// There are no comments for Property form_pagto_contrato in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String form_pagto_contrato {
            get {
                return _form_pagto_contrato;
            }
            set {
                ReportPropertyChanging("form_pagto_contrato");
                _form_pagto_contrato = StructuralObject.SetValidValue(value, true, "form_pagto_contrato");
                ReportPropertyChanged("form_pagto_contrato");
            }
        }
        private global::System.String _form_pagto_contrato;
        /// <summary>
        /// There are no comments for Property valo_total_contrato in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total_contrato {
            get {
                return _valo_total_contrato;
            }
            set {
                ReportPropertyChanging("valo_total_contrato");
                _valo_total_contrato = StructuralObject.SetValidValue(value, "valo_total_contrato");
                ReportPropertyChanged("valo_total_contrato");
            }
        }
        private global::System.Decimal _valo_total_contrato;
        /// <summary>
        /// There are no comments for Property desc_valor_total_contrato in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_valor_total_contrato {
            get {
                return _desc_valor_total_contrato;
            }
            set {
                ReportPropertyChanging("desc_valor_total_contrato");
                _desc_valor_total_contrato = StructuralObject.SetValidValue(value, true, "desc_valor_total_contrato");
                ReportPropertyChanged("desc_valor_total_contrato");
            }
        }
        private global::System.String _desc_valor_total_contrato;
        /// <summary>
        /// There are no comments for Property codi_comprador2_contrato in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_comprador2_contrato {
            get {
                return _codi_comprador2_contrato;
            }
            set {
                ReportPropertyChanging("codi_comprador2_contrato");
                _codi_comprador2_contrato = StructuralObject.SetValidValue(value, "codi_comprador2_contrato");
                ReportPropertyChanged("codi_comprador2_contrato");
            }
        }
        private Nullable<global::System.Int16> _codi_comprador2_contrato;
        /// <summary>
        /// There are no comments for Property nume_contrato in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 nume_contrato {
            get {
                return _nume_contrato;
            }
            set {
                ReportPropertyChanging("nume_contrato");
                _nume_contrato = StructuralObject.SetValidValue(value, "nume_contrato");
                ReportPropertyChanged("nume_contrato");
            }
        }
        private global::System.Int16 _nume_contrato;
        #endregion
        #region Propriedades de Navega&amp;ccedil;&amp;atilde;o
        /// <summary>
        /// N&amp;atilde;o h&amp;aacute; documenta&amp;ccedil;&amp;atilde;o para esta propriedade.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_prevendasupra_prevenda_item", "ralritor_prevenda_item")]
        public EntityCollection<ralritor_prevenda_item> ralritor_prevenda_item {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_prevenda_item>("RalritorModelo.ralritor_prevendasupra_prevenda_item", "ralritor_prevenda_item");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_prevenda_item>("RalritorModelo.ralritor_prevendasupra_prevenda_item", "ralritor_prevenda_item", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for ralritor_venda in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_vendasupra_prevenda", "ralritor_venda")]
        public EntityCollection<ralritor_venda> ralritor_venda {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_venda>("RalritorModelo.ralritor_vendasupra_prevenda", "ralritor_venda");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_venda>("RalritorModelo.ralritor_vendasupra_prevenda", "ralritor_venda", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for geral_funcionario in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_prevendageral_funcionario", "geral_funcionario")]
        public geral_funcionario geral_funcionario {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("RalritorModelo.ralritor_prevendageral_funcionario", "geral_funcionario").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("RalritorModelo.ralritor_prevendageral_funcionario", "geral_funcionario").Value = value;
            }
        }
        /// <summary>
        /// N&amp;atilde;o h&amp;aacute; documenta&amp;ccedil;&amp;atilde;o para esta propriedade.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_funcionario> geral_funcionarioReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("RalritorModelo.ralritor_prevendageral_funcionario", "geral_funcionario");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_funcionario>("RalritorModelo.ralritor_prevendageral_funcionario", "geral_funcionario", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for cash_forma_pagamento in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_forma_pagamentosupra_prevenda", "cash_forma_pagamento")]
        public cash_forma_pagamento cash_forma_pagamento {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_forma_pagamento>("RalritorModelo.cash_forma_pagamentosupra_prevenda", "cash_forma_pagamento").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_forma_pagamento>("RalritorModelo.cash_forma_pagamentosupra_prevenda", "cash_forma_pagamento").Value = value;
            }
        }
        /// <summary>
        /// N&amp;atilde;o h&amp;aacute; documenta&amp;ccedil;&amp;atilde;o para esta propriedade.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_forma_pagamento> cash_forma_pagamentoReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_forma_pagamento>("RalritorModelo.cash_forma_pagamentosupra_prevenda", "cash_forma_pagamento");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_forma_pagamento>("RalritorModelo.cash_forma_pagamentosupra_prevenda", "cash_forma_pagamento", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for ralritor_prevenda_parcela in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_prevendasupra_prevenda_parcela", "ralritor_prevenda_parcela")]
        public EntityCollection<ralritor_prevenda_parcela> ralritor_prevenda_parcela {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_prevenda_parcela>("RalritorModelo.ralritor_prevendasupra_prevenda_parcela", "ralritor_prevenda_parcela");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_prevenda_parcela>("RalritorModelo.ralritor_prevendasupra_prevenda_parcela", "ralritor_prevenda_parcela", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for geral_relacionamento in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_prevendageral_relacionamento", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.ralritor_prevendageral_relacionamento", "geral_relacionamento").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.ralritor_prevendageral_relacionamento", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// N&amp;atilde;o h&amp;aacute; documenta&amp;ccedil;&amp;atilde;o para esta propriedade.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.ralritor_prevendageral_relacionamento", "geral_relacionamento");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("RalritorModelo.ralritor_prevendageral_relacionamento", "geral_relacionamento", value);
                }
            }
        }
        #endregion
    }
}
