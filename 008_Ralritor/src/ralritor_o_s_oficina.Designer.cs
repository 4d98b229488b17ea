using System;

namespace Ralritor
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_o_s_oficina")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class ralritor_o_s_oficina : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_o_s_oficina object.
        /// </summary>
        /// <param name="codi_ordem_servico_oficina">Initial value of the codi_ordem_servico_oficina property.</param>
        /// <param name="nome_consumidor">Initial value of the nome_consumidor property.</param>
        /// <param name="valo_bruto">Initial value of the valo_bruto property.</param>
        /// <param name="valo_liquido">Initial value of the valo_liquido property.</param>
        /// <param name="perc_desconto">Initial value of the perc_desconto property.</param>
        /// <param name="valo_desconto">Initial value of the valo_desconto property.</param>
        /// <param name="valo_custo_ordem_servico_oficina">Initial value of the valo_custo_ordem_servico_oficina property.</param>
        /// <param name="codi_orcamento">Initial value of the codi_orcamento property.</param>
        /// <param name="codi_venda">Initial value of the codi_venda property.</param>
        /// <param name="nume_o_s_anac">Initial value of the nume_o_s_anac property.</param>
        /// <param name="nume_o_s_anual">Initial value of the nume_o_s_anual property.</param>
        /// <param name="veic_km_atual">Initial value of the veic_km_atual property.</param>
        /// <param name="veic_km_prox_troca">Initial value of the veic_km_prox_troca property.</param>
        /// <param name="codi_nfe">Initial value of the codi_nfe property.</param>
        public static ralritor_o_s_oficina Createsupra_o_s_oficina(global::System.Int32 codi_ordem_servico_oficina, global::System.String nome_consumidor, global::System.Decimal valo_bruto, global::System.Decimal valo_liquido, global::System.Decimal perc_desconto, global::System.Decimal valo_desconto, global::System.Decimal valo_custo_ordem_servico_oficina, global::System.Int32 codi_orcamento, global::System.Int32 codi_venda, global::System.Int16 nume_o_s_anac, global::System.Int16 nume_o_s_anual, global::System.Int32 veic_km_atual, global::System.Int32 veic_km_prox_troca, global::System.Int32 codi_nfe)
        {
            ralritor_o_s_oficina ralritor_o_s_oficina = new ralritor_o_s_oficina();
            ralritor_o_s_oficina.codi_ordem_servico_oficina = codi_ordem_servico_oficina;
            ralritor_o_s_oficina.nome_consumidor = nome_consumidor;
            ralritor_o_s_oficina.valo_bruto = valo_bruto;
            ralritor_o_s_oficina.valo_liquido = valo_liquido;
            ralritor_o_s_oficina.perc_desconto = perc_desconto;
            ralritor_o_s_oficina.valo_desconto = valo_desconto;
            ralritor_o_s_oficina.valo_custo_ordem_servico_oficina = valo_custo_ordem_servico_oficina;
            ralritor_o_s_oficina.codi_orcamento = codi_orcamento;
            ralritor_o_s_oficina.codi_venda = codi_venda;
            ralritor_o_s_oficina.nume_o_s_anac = nume_o_s_anac;
            ralritor_o_s_oficina.nume_o_s_anual = nume_o_s_anual;
            ralritor_o_s_oficina.veic_km_atual = veic_km_atual;
            ralritor_o_s_oficina.veic_km_prox_troca = veic_km_prox_troca;
            ralritor_o_s_oficina.codi_nfe = codi_nfe;
            return ralritor_o_s_oficina;
        }

        #endregion Factory Method
        #region Primitive Properties

        private global::System.Int32 _codi_ordem_servico_oficina;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 codi_ordem_servico_oficina
        {
            get
            {
                return _codi_ordem_servico_oficina;
            }
            set
            {
                if (_codi_ordem_servico_oficina != value)
                {
                    ReportPropertyChanging("codi_ordem_servico_oficina");
                    _codi_ordem_servico_oficina = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_ordem_servico_oficina");
                    ReportPropertyChanged("codi_ordem_servico_oficina");
                }
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> codi_empresa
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
        private Nullable<global::System.Int16> _codi_forma_pagamento;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> codi_forma_pagamento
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
        private Nullable<global::System.DateTime> _data_ordem_servico_oficina;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> data_ordem_servico_oficina
        {
            get
            {
                return _data_ordem_servico_oficina;
            }
            set
            {
                ReportPropertyChanging("data_ordem_servico_oficina");
                _data_ordem_servico_oficina = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_ordem_servico_oficina");
                ReportPropertyChanged("data_ordem_servico_oficina");
            }
        }
        private Nullable<global::System.TimeSpan> _hora_ordem_servico_oficina;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.TimeSpan> hora_ordem_servico_oficina
        {
            get
            {
                return _hora_ordem_servico_oficina;
            }
            set
            {
                ReportPropertyChanging("hora_ordem_servico_oficina");
                _hora_ordem_servico_oficina = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "hora_ordem_servico_oficina");
                ReportPropertyChanged("hora_ordem_servico_oficina");
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento_cliente;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> codi_relacionamento_cliente
        {
            get
            {
                return _codi_relacionamento_cliente;
            }
            set
            {
                ReportPropertyChanging("codi_relacionamento_cliente");
                _codi_relacionamento_cliente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento_cliente");
                ReportPropertyChanged("codi_relacionamento_cliente");
            }
        }
        private Nullable<global::System.Int16> _codi_aeronave;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> codi_aeronave
        {
            get
            {
                return _codi_aeronave;
            }
            set
            {
                ReportPropertyChanging("codi_aeronave");
                _codi_aeronave = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_aeronave");
                ReportPropertyChanged("codi_aeronave");
            }
        }
        private global::System.String _nome_consumidor;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String nome_consumidor
        {
            get
            {
                return _nome_consumidor;
            }
            set
            {
                ReportPropertyChanging("nome_consumidor");
                _nome_consumidor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "nome_consumidor");
                ReportPropertyChanged("nome_consumidor");
            }
        }
        private Nullable<global::System.Int16> _codi_funcionario_vendedor;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> codi_funcionario_vendedor
        {
            get
            {
                return _codi_funcionario_vendedor;
            }
            set
            {
                ReportPropertyChanging("codi_funcionario_vendedor");
                _codi_funcionario_vendedor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_funcionario_vendedor");
                ReportPropertyChanged("codi_funcionario_vendedor");
            }
        }
        private Nullable<global::System.Int16> _codi_usuario_responsavel;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> codi_usuario_responsavel
        {
            get
            {
                return _codi_usuario_responsavel;
            }
            set
            {
                ReportPropertyChanging("codi_usuario_responsavel");
                _codi_usuario_responsavel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_usuario_responsavel");
                ReportPropertyChanged("codi_usuario_responsavel");
            }
        }
        private global::System.Decimal _valo_bruto;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_bruto
        {
            get
            {
                return _valo_bruto;
            }
            set
            {
                ReportPropertyChanging("valo_bruto");
                _valo_bruto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_bruto");
                ReportPropertyChanged("valo_bruto");
            }
        }
        private global::System.Decimal _valo_liquido;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_liquido
        {
            get
            {
                return _valo_liquido;
            }
            set
            {
                ReportPropertyChanging("valo_liquido");
                _valo_liquido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_liquido");
                ReportPropertyChanged("valo_liquido");
            }
        }
        private global::System.Decimal _perc_desconto;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal perc_desconto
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
        private global::System.Decimal _valo_desconto;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
            }
        }
        private global::System.Decimal _valo_custo_ordem_servico_oficina;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_custo_ordem_servico_oficina
        {
            get
            {
                return _valo_custo_ordem_servico_oficina;
            }
            set
            {
                ReportPropertyChanging("valo_custo_ordem_servico_oficina");
                _valo_custo_ordem_servico_oficina = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_custo_ordem_servico_oficina");
                ReportPropertyChanged("valo_custo_ordem_servico_oficina");
            }
        }
        private global::System.String _obse_ordem_servico_oficina;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String obse_ordem_servico_oficina
        {
            get
            {
                return _obse_ordem_servico_oficina;
            }
            set
            {
                ReportPropertyChanging("obse_ordem_servico_oficina");
                _obse_ordem_servico_oficina = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_ordem_servico_oficina");
                ReportPropertyChanged("obse_ordem_servico_oficina");
            }
        }
        private global::System.String _situ_ordem_servico_oficina;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String situ_ordem_servico_oficina
        {
            get
            {
                return _situ_ordem_servico_oficina;
            }
            set
            {
                ReportPropertyChanging("situ_ordem_servico_oficina");
                _situ_ordem_servico_oficina = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "situ_ordem_servico_oficina");
                ReportPropertyChanged("situ_ordem_servico_oficina");
            }
        }
        private global::System.Int32 _codi_orcamento;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 codi_orcamento
        {
            get
            {
                return _codi_orcamento;
            }
            set
            {
                ReportPropertyChanging("codi_orcamento");
                _codi_orcamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_orcamento");
                ReportPropertyChanged("codi_orcamento");
            }
        }
        private global::System.Int32 _codi_venda;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 codi_venda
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
        private global::System.Int16 _nume_o_s_anac;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int16 nume_o_s_anac
        {
            get
            {
                return _nume_o_s_anac;
            }
            set
            {
                ReportPropertyChanging("nume_o_s_anac");
                _nume_o_s_anac = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_o_s_anac");
                ReportPropertyChanged("nume_o_s_anac");
            }
        }
        private global::System.Int16 _nume_o_s_anual;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int16 nume_o_s_anual
        {
            get
            {
                return _nume_o_s_anual;
            }
            set
            {
                ReportPropertyChanging("nume_o_s_anual");
                _nume_o_s_anual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_o_s_anual");
                ReportPropertyChanged("nume_o_s_anual");
            }
        }
        private Nullable<global::System.DateTime> _data_saida_aeronave;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> data_saida_aeronave
        {
            get
            {
                return _data_saida_aeronave;
            }
            set
            {
                ReportPropertyChanging("data_saida_aeronave");
                _data_saida_aeronave = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_saida_aeronave");
                ReportPropertyChanged("data_saida_aeronave");
            }
        }
        private Nullable<global::System.Int32> _codi_veiculo_cliente;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> codi_veiculo_cliente
        {
            get
            {
                return _codi_veiculo_cliente;
            }
            set
            {
                ReportPropertyChanging("codi_veiculo_cliente");
                _codi_veiculo_cliente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_veiculo_cliente");
                ReportPropertyChanged("codi_veiculo_cliente");
            }
        }
        private Nullable<global::System.DateTime> _data_saida_veiculo_aeronave;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> data_saida_veiculo_aeronave
        {
            get
            {
                return _data_saida_veiculo_aeronave;
            }
            set
            {
                ReportPropertyChanging("data_saida_veiculo_aeronave");
                _data_saida_veiculo_aeronave = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_saida_veiculo_aeronave");
                ReportPropertyChanged("data_saida_veiculo_aeronave");
            }
        }
        private global::System.Int32 _veic_km_atual;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 veic_km_atual
        {
            get
            {
                return _veic_km_atual;
            }
            set
            {
                ReportPropertyChanging("veic_km_atual");
                _veic_km_atual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "veic_km_atual");
                ReportPropertyChanged("veic_km_atual");
            }
        }
        private global::System.Int32 _veic_km_prox_troca;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 veic_km_prox_troca
        {
            get
            {
                return _veic_km_prox_troca;
            }
            set
            {
                ReportPropertyChanging("veic_km_prox_troca");
                _veic_km_prox_troca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "veic_km_prox_troca");
                ReportPropertyChanged("veic_km_prox_troca");
            }
        }
        private global::System.String _nume_cpf_cnpj;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String nume_cpf_cnpj
        {
            get
            {
                return _nume_cpf_cnpj;
            }
            set
            {
                ReportPropertyChanging("nume_cpf_cnpj");
                _nume_cpf_cnpj = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_cpf_cnpj");
                ReportPropertyChanged("nume_cpf_cnpj");
            }
        }
        private global::System.Int32 _codi_nfe;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 codi_nfe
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
        private Nullable<global::System.Int32> _nume_nfe;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> nume_nfe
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
        #endregion Primitive Properties
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_o_s_oficinasupra_o_s_oficina_item", "ralritor_o_s_oficina_item")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ralritor_o_s_oficina_item> ralritor_o_s_oficina_item
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_o_s_oficina_item>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_item", "ralritor_o_s_oficina_item");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_o_s_oficina_item>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_item", "ralritor_o_s_oficina_item", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_o_s_oficinasupra_o_s_oficina_parcela", "ralritor_o_s_oficina_parcela")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ralritor_o_s_oficina_parcela> ralritor_o_s_oficina_parcela
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_o_s_oficina_parcela>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_parcela", "ralritor_o_s_oficina_parcela");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_o_s_oficina_parcela>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_parcela", "ralritor_o_s_oficina_parcela", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "geral_relacionamentosupra_o_s_oficina", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_o_s_oficina", "geral_relacionamento").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_o_s_oficina", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_o_s_oficina", "geral_relacionamento");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_o_s_oficina", "geral_relacionamento", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_aeronavesupra_o_s_oficina", "ralritor_aeronave")]
        public ralritor_aeronave ralritor_aeronave
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_aeronave>("RalritorModelo.ralritor_aeronavesupra_o_s_oficina", "ralritor_aeronave").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_aeronave>("RalritorModelo.ralritor_aeronavesupra_o_s_oficina", "ralritor_aeronave").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ralritor_aeronave> ralritor_aeronaveReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_aeronave>("RalritorModelo.ralritor_aeronavesupra_o_s_oficina", "ralritor_aeronave");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_aeronave>("RalritorModelo.ralritor_aeronavesupra_o_s_oficina", "ralritor_aeronave", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_o_s_oficinasupra_o_s_oficina_item_nao_cad", "ralritor_o_s_oficina_item_nao_cad")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ralritor_o_s_oficina_item_nao_cad> ralritor_o_s_oficina_item_nao_cad
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_o_s_oficina_item_nao_cad>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_item_nao_cad", "ralritor_o_s_oficina_item_nao_cad");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_o_s_oficina_item_nao_cad>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_item_nao_cad", "ralritor_o_s_oficina_item_nao_cad", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_o_s_oficinasupra_o_s_oficina_servico_executar", "ralritor_o_s_oficina_servico_executar")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ralritor_o_s_oficina_servico_executar> ralritor_o_s_oficina_servico_executar
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_o_s_oficina_servico_executar>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_servico_executar", "ralritor_o_s_oficina_servico_executar");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_o_s_oficina_servico_executar>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_servico_executar", "ralritor_o_s_oficina_servico_executar", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_o_s_oficinasupra_veiculo_cliente", "ralritor_veiculo_cliente")]
        public ralritor_veiculo_cliente ralritor_veiculo_cliente
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_veiculo_cliente>("RalritorModelo.ralritor_o_s_oficinasupra_veiculo_cliente", "ralritor_veiculo_cliente").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_veiculo_cliente>("RalritorModelo.ralritor_o_s_oficinasupra_veiculo_cliente", "ralritor_veiculo_cliente").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ralritor_veiculo_cliente> ralritor_veiculo_clienteReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_veiculo_cliente>("RalritorModelo.ralritor_o_s_oficinasupra_veiculo_cliente", "ralritor_veiculo_cliente");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_veiculo_cliente>("RalritorModelo.ralritor_o_s_oficinasupra_veiculo_cliente", "ralritor_veiculo_cliente", value);
                }
            }
        }

        #endregion
    }
}
