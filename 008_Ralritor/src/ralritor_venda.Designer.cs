using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_venda")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_venda : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new ralritor_venda object.
        /// </summary>
        /// <param name="codi_venda">Initial value of the codi_venda property.</param>
        /// <param name="qtde_unidades_vendidas">Initial value of the qtde_unidades_vendidas property.</param>
        /// <param name="nume_senha_atendimento">Initial value of the nume_senha_atendimento property.</param>
        /// <param name="nume_ticket_frentista">Initial value of the nume_ticket_frentista property.</param>
        /// <param name="codi_frentista">Initial value of the codi_frentista property.</param>
        /// <param name="valo_total_contrato">Initial value of the valo_total_contrato property.</param>
        /// <param name="nume_contrato">Initial value of the nume_contrato property.</param>
        /// <param name="nume_venda_empresa">Initial value of the nume_venda_empresa property.</param>
        /// <param name="tipo_atend_balcao_delivery">Initial value of the tipo_atend_balcao_delivery property.</param>
        public static ralritor_venda Createsupra_venda(global::System.Int32 codi_venda, global::System.Decimal qtde_unidades_vendidas, global::System.Int16 nume_senha_atendimento, global::System.Int32 nume_ticket_frentista, global::System.Int16 codi_frentista, global::System.Decimal valo_total_contrato, global::System.Int16 nume_contrato, global::System.Int32 nume_venda_empresa, global::System.String tipo_atend_balcao_delivery)
        {
            ralritor_venda ralritor_venda = new ralritor_venda();
            ralritor_venda.codi_venda = codi_venda;
            ralritor_venda.qtde_unidades_vendidas = qtde_unidades_vendidas;
            ralritor_venda.nume_senha_atendimento = nume_senha_atendimento;
            ralritor_venda.nume_ticket_frentista = nume_ticket_frentista;
            ralritor_venda.codi_frentista = codi_frentista;
            ralritor_venda.valo_total_contrato = valo_total_contrato;
            ralritor_venda.nume_contrato = nume_contrato;
            ralritor_venda.nume_venda_empresa = nume_venda_empresa;
            ralritor_venda.tipo_atend_balcao_delivery = tipo_atend_balcao_delivery;
            return ralritor_venda;
        }
        #endregion
    
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_venda
        {
            get
            {
                return _codi_venda;
            }
            set
            {
                if (_codi_venda != value)
                {
                    codi_vendaChanging(value);
                    ReportPropertyChanging("codi_venda");
                    _codi_venda = StructuralObject.SetValidValue(value, "codi_venda");
                    ReportPropertyChanged("codi_venda");
                    codi_vendaChanged();
                }
            }
        }
        private global::System.Int32 _codi_venda;
        partial void codi_vendaChanging(global::System.Int32 value);
        partial void codi_vendaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                codi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                codi_empresaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        partial void codi_empresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_empresaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_bruto
        {
            get
            {
                return _valo_bruto;
            }
            set
            {
                valo_brutoChanging(value);
                ReportPropertyChanging("valo_bruto");
                _valo_bruto = StructuralObject.SetValidValue(value, "valo_bruto");
                ReportPropertyChanged("valo_bruto");
                valo_brutoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_bruto;
        partial void valo_brutoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_brutoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_liquido
        {
            get
            {
                return _valo_liquido;
            }
            set
            {
                valo_liquidoChanging(value);
                ReportPropertyChanging("valo_liquido");
                _valo_liquido = StructuralObject.SetValidValue(value, "valo_liquido");
                ReportPropertyChanged("valo_liquido");
                valo_liquidoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_liquido;
        partial void valo_liquidoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_liquidoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_desconto
        {
            get
            {
                return _perc_desconto;
            }
            set
            {
                perc_descontoChanging(value);
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
                perc_descontoChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto;
        partial void perc_descontoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void perc_descontoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                valo_descontoChanging(value);
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
                valo_descontoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_desconto;
        partial void valo_descontoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_descontoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_venda
        {
            get
            {
                return _obse_venda;
            }
            set
            {
                obse_vendaChanging(value);
                ReportPropertyChanging("obse_venda");
                _obse_venda = StructuralObject.SetValidValue(value, true, "obse_venda");
                ReportPropertyChanged("obse_venda");
                obse_vendaChanged();
            }
        }
        private global::System.String _obse_venda;
        partial void obse_vendaChanging(global::System.String value);
        partial void obse_vendaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_forma_pagamento
        {
            get
            {
                return _codi_forma_pagamento;
            }
            set
            {
                codi_forma_pagamentoChanging(value);
                ReportPropertyChanging("codi_forma_pagamento");
                _codi_forma_pagamento = StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                ReportPropertyChanged("codi_forma_pagamento");
                codi_forma_pagamentoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_forma_pagamento;
        partial void codi_forma_pagamentoChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_forma_pagamentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_venda
        {
            get
            {
                return _data_venda;
            }
            set
            {
                data_vendaChanging(value);
                ReportPropertyChanging("data_venda");
                _data_venda = StructuralObject.SetValidValue(value, "data_venda");
                ReportPropertyChanged("data_venda");
                data_vendaChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_venda;
        partial void data_vendaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void data_vendaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_relacionamento_cliente
        {
            get
            {
                return _codi_relacionamento_cliente;
            }
            set
            {
                codi_relacionamento_clienteChanging(value);
                ReportPropertyChanging("codi_relacionamento_cliente");
                _codi_relacionamento_cliente = StructuralObject.SetValidValue(value, "codi_relacionamento_cliente");
                ReportPropertyChanged("codi_relacionamento_cliente");
                codi_relacionamento_clienteChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento_cliente;
        partial void codi_relacionamento_clienteChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_relacionamento_clienteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_funcionario_vendedor
        {
            get
            {
                return _codi_funcionario_vendedor;
            }
            set
            {
                codi_funcionario_vendedorChanging(value);
                ReportPropertyChanging("codi_funcionario_vendedor");
                _codi_funcionario_vendedor = StructuralObject.SetValidValue(value, "codi_funcionario_vendedor");
                ReportPropertyChanged("codi_funcionario_vendedor");
                codi_funcionario_vendedorChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_funcionario_vendedor;
        partial void codi_funcionario_vendedorChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_funcionario_vendedorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String situ_venda
        {
            get
            {
                return _situ_venda;
            }
            set
            {
                situ_vendaChanging(value);
                ReportPropertyChanging("situ_venda");
                _situ_venda = StructuralObject.SetValidValue(value, true, "situ_venda");
                ReportPropertyChanged("situ_venda");
                situ_vendaChanged();
            }
        }
        private global::System.String _situ_venda;
        partial void situ_vendaChanging(global::System.String value);
        partial void situ_vendaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_orcamento
        {
            get
            {
                return _codi_orcamento;
            }
            set
            {
                codi_orcamentoChanging(value);
                ReportPropertyChanging("codi_orcamento");
                _codi_orcamento = StructuralObject.SetValidValue(value, "codi_orcamento");
                ReportPropertyChanged("codi_orcamento");
                codi_orcamentoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_orcamento;
        partial void codi_orcamentoChanging(global::System.Nullable<global::System.Int32> value);
        partial void codi_orcamentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_prevenda
        {
            get
            {
                return _codi_prevenda;
            }
            set
            {
                codi_prevendaChanging(value);
                ReportPropertyChanging("codi_prevenda");
                _codi_prevenda = StructuralObject.SetValidValue(value, "codi_prevenda");
                ReportPropertyChanged("codi_prevenda");
                codi_prevendaChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_prevenda;
        partial void codi_prevendaChanging(global::System.Nullable<global::System.Int32> value);
        partial void codi_prevendaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_usuario_responsavel
        {
            get
            {
                return _codi_usuario_responsavel;
            }
            set
            {
                codi_usuario_responsavelChanging(value);
                ReportPropertyChanging("codi_usuario_responsavel");
                _codi_usuario_responsavel = StructuralObject.SetValidValue(value, "codi_usuario_responsavel");
                ReportPropertyChanged("codi_usuario_responsavel");
                codi_usuario_responsavelChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_usuario_responsavel;
        partial void codi_usuario_responsavelChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_usuario_responsavelChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_nfe
        {
            get
            {
                return _codi_nfe;
            }
            set
            {
                codi_nfeChanging(value);
                ReportPropertyChanging("codi_nfe");
                _codi_nfe = StructuralObject.SetValidValue(value, "codi_nfe");
                ReportPropertyChanged("codi_nfe");
                codi_nfeChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_nfe;
        partial void codi_nfeChanging(global::System.Nullable<global::System.Int32> value);
        partial void codi_nfeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_custo_venda
        {
            get
            {
                return _valo_custo_venda;
            }
            set
            {
                valo_custo_vendaChanging(value);
                ReportPropertyChanging("valo_custo_venda");
                _valo_custo_venda = StructuralObject.SetValidValue(value, "valo_custo_venda");
                ReportPropertyChanged("valo_custo_venda");
                valo_custo_vendaChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_custo_venda;
        partial void valo_custo_vendaChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_custo_vendaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_nfce
        {
            get
            {
                return _codi_nfce;
            }
            set
            {
                codi_nfceChanging(value);
                ReportPropertyChanging("codi_nfce");
                _codi_nfce = StructuralObject.SetValidValue(value, "codi_nfce");
                ReportPropertyChanged("codi_nfce");
                codi_nfceChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_nfce;
        partial void codi_nfceChanging(global::System.Nullable<global::System.Int32> value);
        partial void codi_nfceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> nume_nfe
        {
            get
            {
                return _nume_nfe;
            }
            set
            {
                nume_nfeChanging(value);
                ReportPropertyChanging("nume_nfe");
                _nume_nfe = StructuralObject.SetValidValue(value, "nume_nfe");
                ReportPropertyChanged("nume_nfe");
                nume_nfeChanged();
            }
        }
        private Nullable<global::System.Int32> _nume_nfe;
        partial void nume_nfeChanging(global::System.Nullable<global::System.Int32> value);
        partial void nume_nfeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> nume_nfce
        {
            get
            {
                return _nume_nfce;
            }
            set
            {
                nume_nfceChanging(value);
                ReportPropertyChanging("nume_nfce");
                _nume_nfce = StructuralObject.SetValidValue(value, "nume_nfce");
                ReportPropertyChanged("nume_nfce");
                nume_nfceChanged();
            }
        }
        private Nullable<global::System.Int32> _nume_nfce;
        partial void nume_nfceChanging(global::System.Nullable<global::System.Int32> value);
        partial void nume_nfceChanged();
    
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
                nome_consumidorChanging(value);
                ReportPropertyChanging("nome_consumidor");
                _nome_consumidor = StructuralObject.SetValidValue(value, true, "nome_consumidor");
                ReportPropertyChanged("nome_consumidor");
                nome_consumidorChanged();
            }
        }
        private global::System.String _nome_consumidor;
        partial void nome_consumidorChanging(global::System.String value);
        partial void nome_consumidorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_ponto_de_acesso
        {
            get
            {
                return _codi_ponto_de_acesso;
            }
            set
            {
                codi_ponto_de_acessoChanging(value);
                ReportPropertyChanging("codi_ponto_de_acesso");
                _codi_ponto_de_acesso = StructuralObject.SetValidValue(value, "codi_ponto_de_acesso");
                ReportPropertyChanged("codi_ponto_de_acesso");
                codi_ponto_de_acessoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_ponto_de_acesso;
        partial void codi_ponto_de_acessoChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_ponto_de_acessoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_cpf_cnpj
        {
            get
            {
                return _nume_cpf_cnpj;
            }
            set
            {
                nume_cpf_cnpjChanging(value);
                ReportPropertyChanging("nume_cpf_cnpj");
                _nume_cpf_cnpj = StructuralObject.SetValidValue(value, true, "nume_cpf_cnpj");
                ReportPropertyChanged("nume_cpf_cnpj");
                nume_cpf_cnpjChanged();
            }
        }
        private global::System.String _nume_cpf_cnpj;
        partial void nume_cpf_cnpjChanging(global::System.String value);
        partial void nume_cpf_cnpjChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_taxa_servico
        {
            get
            {
                return _perc_taxa_servico;
            }
            set
            {
                perc_taxa_servicoChanging(value);
                ReportPropertyChanging("perc_taxa_servico");
                _perc_taxa_servico = StructuralObject.SetValidValue(value, "perc_taxa_servico");
                ReportPropertyChanged("perc_taxa_servico");
                perc_taxa_servicoChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_taxa_servico;
        partial void perc_taxa_servicoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void perc_taxa_servicoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_taxa_servico
        {
            get
            {
                return _valo_taxa_servico;
            }
            set
            {
                valo_taxa_servicoChanging(value);
                ReportPropertyChanging("valo_taxa_servico");
                _valo_taxa_servico = StructuralObject.SetValidValue(value, "valo_taxa_servico");
                ReportPropertyChanged("valo_taxa_servico");
                valo_taxa_servicoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_taxa_servico;
        partial void valo_taxa_servicoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_taxa_servicoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.SByte> qtde_pessoas
        {
            get
            {
                return _qtde_pessoas;
            }
            set
            {
                qtde_pessoasChanging(value);
                ReportPropertyChanging("qtde_pessoas");
                _qtde_pessoas = StructuralObject.SetValidValue(value, "qtde_pessoas");
                ReportPropertyChanged("qtde_pessoas");
                qtde_pessoasChanged();
            }
        }
        private Nullable<global::System.SByte> _qtde_pessoas;
        partial void qtde_pessoasChanging(global::System.Nullable<global::System.SByte> value);
        partial void qtde_pessoasChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_unitario_couvert_artistico
        {
            get
            {
                return _valo_unitario_couvert_artistico;
            }
            set
            {
                valo_unitario_couvert_artisticoChanging(value);
                ReportPropertyChanging("valo_unitario_couvert_artistico");
                _valo_unitario_couvert_artistico = StructuralObject.SetValidValue(value, "valo_unitario_couvert_artistico");
                ReportPropertyChanged("valo_unitario_couvert_artistico");
                valo_unitario_couvert_artisticoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_unitario_couvert_artistico;
        partial void valo_unitario_couvert_artisticoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_unitario_couvert_artisticoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_total_couvert_artistico
        {
            get
            {
                return _valo_total_couvert_artistico;
            }
            set
            {
                valo_total_couvert_artisticoChanging(value);
                ReportPropertyChanging("valo_total_couvert_artistico");
                _valo_total_couvert_artistico = StructuralObject.SetValidValue(value, "valo_total_couvert_artistico");
                ReportPropertyChanged("valo_total_couvert_artistico");
                valo_total_couvert_artisticoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_total_couvert_artistico;
        partial void valo_total_couvert_artisticoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_total_couvert_artisticoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.SByte> qtde_pessoas_couvert
        {
            get
            {
                return _qtde_pessoas_couvert;
            }
            set
            {
                qtde_pessoas_couvertChanging(value);
                ReportPropertyChanging("qtde_pessoas_couvert");
                _qtde_pessoas_couvert = StructuralObject.SetValidValue(value, "qtde_pessoas_couvert");
                ReportPropertyChanged("qtde_pessoas_couvert");
                qtde_pessoas_couvertChanged();
            }
        }
        private Nullable<global::System.SByte> _qtde_pessoas_couvert;
        partial void qtde_pessoas_couvertChanging(global::System.Nullable<global::System.SByte> value);
        partial void qtde_pessoas_couvertChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_caixa_diario_controle
        {
            get
            {
                return _codi_caixa_diario_controle;
            }
            set
            {
                codi_caixa_diario_controleChanging(value);
                ReportPropertyChanging("codi_caixa_diario_controle");
                _codi_caixa_diario_controle = StructuralObject.SetValidValue(value, "codi_caixa_diario_controle");
                ReportPropertyChanged("codi_caixa_diario_controle");
                codi_caixa_diario_controleChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_caixa_diario_controle;
        partial void codi_caixa_diario_controleChanging(global::System.Nullable<global::System.Int32> value);
        partial void codi_caixa_diario_controleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_unidades_vendidas
        {
            get
            {
                return _qtde_unidades_vendidas;
            }
            set
            {
                qtde_unidades_vendidasChanging(value);
                ReportPropertyChanging("qtde_unidades_vendidas");
                _qtde_unidades_vendidas = StructuralObject.SetValidValue(value, "qtde_unidades_vendidas");
                ReportPropertyChanged("qtde_unidades_vendidas");
                qtde_unidades_vendidasChanged();
            }
        }
        private global::System.Decimal _qtde_unidades_vendidas;
        partial void qtde_unidades_vendidasChanging(global::System.Decimal value);
        partial void qtde_unidades_vendidasChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 nume_senha_atendimento
        {
            get
            {
                return _nume_senha_atendimento;
            }
            set
            {
                nume_senha_atendimentoChanging(value);
                ReportPropertyChanging("nume_senha_atendimento");
                _nume_senha_atendimento = StructuralObject.SetValidValue(value, "nume_senha_atendimento");
                ReportPropertyChanged("nume_senha_atendimento");
                nume_senha_atendimentoChanged();
            }
        }
        private global::System.Int16 _nume_senha_atendimento;
        partial void nume_senha_atendimentoChanging(global::System.Int16 value);
        partial void nume_senha_atendimentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_ordem_servico_oficina
        {
            get
            {
                return _codi_ordem_servico_oficina;
            }
            set
            {
                codi_ordem_servico_oficinaChanging(value);
                ReportPropertyChanging("codi_ordem_servico_oficina");
                _codi_ordem_servico_oficina = StructuralObject.SetValidValue(value, "codi_ordem_servico_oficina");
                ReportPropertyChanged("codi_ordem_servico_oficina");
                codi_ordem_servico_oficinaChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_ordem_servico_oficina;
        partial void codi_ordem_servico_oficinaChanging(global::System.Nullable<global::System.Int32> value);
        partial void codi_ordem_servico_oficinaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_aeronave
        {
            get
            {
                return _codi_aeronave;
            }
            set
            {
                codi_aeronaveChanging(value);
                ReportPropertyChanging("codi_aeronave");
                _codi_aeronave = StructuralObject.SetValidValue(value, "codi_aeronave");
                ReportPropertyChanged("codi_aeronave");
                codi_aeronaveChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_aeronave;
        partial void codi_aeronaveChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_aeronaveChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_animal
        {
            get
            {
                return _codi_animal;
            }
            set
            {
                codi_animalChanging(value);
                ReportPropertyChanging("codi_animal");
                _codi_animal = StructuralObject.SetValidValue(value, "codi_animal");
                ReportPropertyChanged("codi_animal");
                codi_animalChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_animal;
        partial void codi_animalChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_animalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_autorizado
        {
            get
            {
                return _nome_autorizado;
            }
            set
            {
                nome_autorizadoChanging(value);
                ReportPropertyChanging("nome_autorizado");
                _nome_autorizado = StructuralObject.SetValidValue(value, true, "nome_autorizado");
                ReportPropertyChanged("nome_autorizado");
                nome_autorizadoChanged();
            }
        }
        private global::System.String _nome_autorizado;
        partial void nome_autorizadoChanging(global::System.String value);
        partial void nome_autorizadoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_ticket_frentista
        {
            get
            {
                return _nume_ticket_frentista;
            }
            set
            {
                nume_ticket_frentistaChanging(value);
                ReportPropertyChanging("nume_ticket_frentista");
                _nume_ticket_frentista = StructuralObject.SetValidValue(value, "nume_ticket_frentista");
                ReportPropertyChanged("nume_ticket_frentista");
                nume_ticket_frentistaChanged();
            }
        }
        private global::System.Int32 _nume_ticket_frentista;
        partial void nume_ticket_frentistaChanging(global::System.Int32 value);
        partial void nume_ticket_frentistaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_frentista
        {
            get
            {
                return _codi_frentista;
            }
            set
            {
                codi_frentistaChanging(value);
                ReportPropertyChanging("codi_frentista");
                _codi_frentista = StructuralObject.SetValidValue(value, "codi_frentista");
                ReportPropertyChanged("codi_frentista");
                codi_frentistaChanged();
            }
        }
        private global::System.Int16 _codi_frentista;
        partial void codi_frentistaChanging(global::System.Int16 value);
        partial void codi_frentistaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String form_pagto_contrato
        {
            get
            {
                return _form_pagto_contrato;
            }
            set
            {
                form_pagto_contratoChanging(value);
                ReportPropertyChanging("form_pagto_contrato");
                _form_pagto_contrato = StructuralObject.SetValidValue(value, true, "form_pagto_contrato");
                ReportPropertyChanged("form_pagto_contrato");
                form_pagto_contratoChanged();
            }
        }
        private global::System.String _form_pagto_contrato;
        partial void form_pagto_contratoChanging(global::System.String value);
        partial void form_pagto_contratoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total_contrato
        {
            get
            {
                return _valo_total_contrato;
            }
            set
            {
                valo_total_contratoChanging(value);
                ReportPropertyChanging("valo_total_contrato");
                _valo_total_contrato = StructuralObject.SetValidValue(value, "valo_total_contrato");
                ReportPropertyChanged("valo_total_contrato");
                valo_total_contratoChanged();
            }
        }
        private global::System.Decimal _valo_total_contrato;
        partial void valo_total_contratoChanging(global::System.Decimal value);
        partial void valo_total_contratoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_valor_total_contrato
        {
            get
            {
                return _desc_valor_total_contrato;
            }
            set
            {
                desc_valor_total_contratoChanging(value);
                ReportPropertyChanging("desc_valor_total_contrato");
                _desc_valor_total_contrato = StructuralObject.SetValidValue(value, true, "desc_valor_total_contrato");
                ReportPropertyChanged("desc_valor_total_contrato");
                desc_valor_total_contratoChanged();
            }
        }
        private global::System.String _desc_valor_total_contrato;
        partial void desc_valor_total_contratoChanging(global::System.String value);
        partial void desc_valor_total_contratoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_comprador2_contrato
        {
            get
            {
                return _codi_comprador2_contrato;
            }
            set
            {
                codi_comprador2_contratoChanging(value);
                ReportPropertyChanging("codi_comprador2_contrato");
                _codi_comprador2_contrato = StructuralObject.SetValidValue(value, "codi_comprador2_contrato");
                ReportPropertyChanged("codi_comprador2_contrato");
                codi_comprador2_contratoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_comprador2_contrato;
        partial void codi_comprador2_contratoChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_comprador2_contratoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_cancelamento
        {
            get
            {
                return _data_cancelamento;
            }
            set
            {
                data_cancelamentoChanging(value);
                ReportPropertyChanging("data_cancelamento");
                _data_cancelamento = StructuralObject.SetValidValue(value, "data_cancelamento");
                ReportPropertyChanged("data_cancelamento");
                data_cancelamentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_cancelamento;
        partial void data_cancelamentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void data_cancelamentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String pessSemLimiteSN
        {
            get
            {
                return _pessSemLimiteSN;
            }
            set
            {
                pessSemLimiteSNChanging(value);
                ReportPropertyChanging("pessSemLimiteSN");
                _pessSemLimiteSN = StructuralObject.SetValidValue(value, true, "pessSemLimiteSN");
                ReportPropertyChanged("pessSemLimiteSN");
                pessSemLimiteSNChanged();
            }
        }
        private global::System.String _pessSemLimiteSN;
        partial void pessSemLimiteSNChanging(global::System.String value);
        partial void pessSemLimiteSNChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> timestamp
        {
            get
            {
                return _timestamp;
            }
            set
            {
                timestampChanging(value);
                ReportPropertyChanging("timestamp");
                _timestamp = StructuralObject.SetValidValue(value, "timestamp");
                ReportPropertyChanged("timestamp");
                timestampChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _timestamp;
        partial void timestampChanging(global::System.Nullable<global::System.DateTime> value);
        partial void timestampChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 nume_contrato
        {
            get
            {
                return _nume_contrato;
            }
            set
            {
                nume_contratoChanging(value);
                ReportPropertyChanging("nume_contrato");
                _nume_contrato = StructuralObject.SetValidValue(value, "nume_contrato");
                ReportPropertyChanged("nume_contrato");
                nume_contratoChanged();
            }
        }
        private global::System.Int16 _nume_contrato;
        partial void nume_contratoChanging(global::System.Int16 value);
        partial void nume_contratoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_venda_empresa
        {
            get
            {
                return _nume_venda_empresa;
            }
            set
            {
                nume_venda_empresaChanging(value);
                ReportPropertyChanging("nume_venda_empresa");
                _nume_venda_empresa = StructuralObject.SetValidValue(value, "nume_venda_empresa");
                ReportPropertyChanged("nume_venda_empresa");
                nume_venda_empresaChanged();
            }
        }
        private global::System.Int32 _nume_venda_empresa;
        partial void nume_venda_empresaChanging(global::System.Int32 value);
        partial void nume_venda_empresaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_veiculo_cliente
        {
            get
            {
                return _codi_veiculo_cliente;
            }
            set
            {
                codi_veiculo_clienteChanging(value);
                ReportPropertyChanging("codi_veiculo_cliente");
                _codi_veiculo_cliente = StructuralObject.SetValidValue(value, "codi_veiculo_cliente");
                ReportPropertyChanged("codi_veiculo_cliente");
                codi_veiculo_clienteChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_veiculo_cliente;
        partial void codi_veiculo_clienteChanging(global::System.Nullable<global::System.Int32> value);
        partial void codi_veiculo_clienteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String tipo_atend_balcao_delivery
        {
            get
            {
                return _tipo_atend_balcao_delivery;
            }
            set
            {
                tipo_atend_balcao_deliveryChanging(value);
                ReportPropertyChanging("tipo_atend_balcao_delivery");
                _tipo_atend_balcao_delivery = StructuralObject.SetValidValue(value, false, "tipo_atend_balcao_delivery");
                ReportPropertyChanged("tipo_atend_balcao_delivery");
                tipo_atend_balcao_deliveryChanged();
            }
        }
        private global::System.String _tipo_atend_balcao_delivery;
        partial void tipo_atend_balcao_deliveryChanging(global::System.String value);
        partial void tipo_atend_balcao_deliveryChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_venda_devolucao
        {
            get
            {
                return _codi_venda_devolucao;
            }
            set
            {
                codi_venda_devolucaoChanging(value);
                ReportPropertyChanging("codi_venda_devolucao");
                _codi_venda_devolucao = StructuralObject.SetValidValue(value, "codi_venda_devolucao");
                ReportPropertyChanged("codi_venda_devolucao");
                codi_venda_devolucaoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_venda_devolucao;
        partial void codi_venda_devolucaoChanging(global::System.Nullable<global::System.Int32> value);
        partial void codi_venda_devolucaoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_venda_complementar
        {
            get
            {
                return _codi_venda_complementar;
            }
            set
            {
                codi_venda_complementarChanging(value);
                ReportPropertyChanging("codi_venda_complementar");
                _codi_venda_complementar = StructuralObject.SetValidValue(value, "codi_venda_complementar");
                ReportPropertyChanged("codi_venda_complementar");
                codi_venda_complementarChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_venda_complementar;
        partial void codi_venda_complementarChanging(global::System.Nullable<global::System.Int32> value);
        partial void codi_venda_complementarChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_venda_complementar_devolucao
        {
            get
            {
                return _codi_venda_complementar_devolucao;
            }
            set
            {
                codi_venda_complementar_devolucaoChanging(value);
                ReportPropertyChanging("codi_venda_complementar_devolucao");
                _codi_venda_complementar_devolucao = StructuralObject.SetValidValue(value, "codi_venda_complementar_devolucao");
                ReportPropertyChanged("codi_venda_complementar_devolucao");
                codi_venda_complementar_devolucaoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_venda_complementar_devolucao;
        partial void codi_venda_complementar_devolucaoChanging(global::System.Nullable<global::System.Int32> value);
        partial void codi_venda_complementar_devolucaoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_venda_complementar_cupom
        {
            get
            {
                return _codi_venda_complementar_cupom;
            }
            set
            {
                codi_venda_complementar_cupomChanging(value);
                ReportPropertyChanging("codi_venda_complementar_cupom");
                _codi_venda_complementar_cupom = StructuralObject.SetValidValue(value, "codi_venda_complementar_cupom");
                ReportPropertyChanged("codi_venda_complementar_cupom");
                codi_venda_complementar_cupomChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_venda_complementar_cupom;
        partial void codi_venda_complementar_cupomChanging(global::System.Nullable<global::System.Int32> value);
        partial void codi_venda_complementar_cupomChanged();
        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "geral_relacionamentosupra_venda", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_venda", "geral_relacionamento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_venda", "geral_relacionamento").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_venda", "geral_relacionamento");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_venda", "geral_relacionamento", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "geral_funcionariosupra_venda", "geral_funcionario")]
        public geral_funcionario geral_funcionario
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("RalritorModelo.geral_funcionariosupra_venda", "geral_funcionario").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("RalritorModelo.geral_funcionariosupra_venda", "geral_funcionario").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("RalritorModelo.geral_funcionariosupra_venda", "geral_funcionario");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_funcionario>("RalritorModelo.geral_funcionariosupra_venda", "geral_funcionario", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_venda_parcelasupra_venda", "ralritor_venda_parcela")]
        public EntityCollection<ralritor_venda_parcela> ralritor_venda_parcela
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_venda_parcela>("RalritorModelo.ralritor_venda_parcelasupra_venda", "ralritor_venda_parcela");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_venda_parcela>("RalritorModelo.ralritor_venda_parcelasupra_venda", "ralritor_venda_parcela", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_vendasupra_venda_item", "ralritor_venda_item")]
        public EntityCollection<ralritor_venda_item> ralritor_venda_item
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_venda_item>("RalritorModelo.ralritor_vendasupra_venda_item", "ralritor_venda_item");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_venda_item>("RalritorModelo.ralritor_vendasupra_venda_item", "ralritor_venda_item", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_forma_pagamentosupra_venda", "cash_forma_pagamento")]
        public cash_forma_pagamento cash_forma_pagamento
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_forma_pagamento>("RalritorModelo.cash_forma_pagamentosupra_venda", "cash_forma_pagamento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_forma_pagamento>("RalritorModelo.cash_forma_pagamentosupra_venda", "cash_forma_pagamento").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_forma_pagamento>("RalritorModelo.cash_forma_pagamentosupra_venda", "cash_forma_pagamento");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_forma_pagamento>("RalritorModelo.cash_forma_pagamentosupra_venda", "cash_forma_pagamento", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_vendasupra_prevenda", "ralritor_prevenda")]
        public ralritor_prevenda ralritor_prevenda
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_prevenda>("RalritorModelo.ralritor_vendasupra_prevenda", "ralritor_prevenda").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_prevenda>("RalritorModelo.ralritor_vendasupra_prevenda", "ralritor_prevenda").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_prevenda> ralritor_prevendaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_prevenda>("RalritorModelo.ralritor_vendasupra_prevenda", "ralritor_prevenda");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_prevenda>("RalritorModelo.ralritor_vendasupra_prevenda", "ralritor_prevenda", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_vendasupra_orcamento", "ralritor_orcamento")]
        public ralritor_orcamento ralritor_orcamento
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_orcamento>("RalritorModelo.ralritor_vendasupra_orcamento", "ralritor_orcamento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_orcamento>("RalritorModelo.ralritor_vendasupra_orcamento", "ralritor_orcamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_orcamento> ralritor_orcamentoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_orcamento>("RalritorModelo.ralritor_vendasupra_orcamento", "ralritor_orcamento");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_orcamento>("RalritorModelo.ralritor_vendasupra_orcamento", "ralritor_orcamento", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_vendafiscal_nfe", "fiscal_nfe")]
        public fiscal_nfe fiscal_nfe
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_nfe>("RalritorModelo.ralritor_vendafiscal_nfe", "fiscal_nfe").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_nfe>("RalritorModelo.ralritor_vendafiscal_nfe", "fiscal_nfe").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<fiscal_nfe> fiscal_nfeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_nfe>("RalritorModelo.ralritor_vendafiscal_nfe", "fiscal_nfe");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<fiscal_nfe>("RalritorModelo.ralritor_vendafiscal_nfe", "fiscal_nfe", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_vendafiscal_nfce", "fiscal_nfe")]
        public fiscal_nfe fiscal_nfce
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_nfe>("RalritorModelo.ralritor_vendafiscal_nfce", "fiscal_nfe").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_nfe>("RalritorModelo.ralritor_vendafiscal_nfce", "fiscal_nfe").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<fiscal_nfe> fiscal_nfceReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_nfe>("RalritorModelo.ralritor_vendafiscal_nfce", "fiscal_nfe");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<fiscal_nfe>("RalritorModelo.ralritor_vendafiscal_nfce", "fiscal_nfe", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_vendasistema_ponto_de_acesso", "sistema_ponto_de_acesso")]
        public sistema_ponto_de_acesso sistema_ponto_de_acesso
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_ponto_de_acesso>("RalritorModelo.ralritor_vendasistema_ponto_de_acesso", "sistema_ponto_de_acesso").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_ponto_de_acesso>("RalritorModelo.ralritor_vendasistema_ponto_de_acesso", "sistema_ponto_de_acesso").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<sistema_ponto_de_acesso> sistema_ponto_de_acessoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_ponto_de_acesso>("RalritorModelo.ralritor_vendasistema_ponto_de_acesso", "sistema_ponto_de_acesso");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_ponto_de_acesso>("RalritorModelo.ralritor_vendasistema_ponto_de_acesso", "sistema_ponto_de_acesso", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_caixa_diario_controlesupra_venda", "cash_caixa_diario_controle")]
        public cash_caixa_diario_controle cash_caixa_diario_controle
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario_controle>("RalritorModelo.cash_caixa_diario_controlesupra_venda", "cash_caixa_diario_controle").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario_controle>("RalritorModelo.cash_caixa_diario_controlesupra_venda", "cash_caixa_diario_controle").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_caixa_diario_controle> cash_caixa_diario_controleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario_controle>("RalritorModelo.cash_caixa_diario_controlesupra_venda", "cash_caixa_diario_controle");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_caixa_diario_controle>("RalritorModelo.cash_caixa_diario_controlesupra_venda", "cash_caixa_diario_controle", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_devolucao_vendasupra_venda", "ralritor_devolucao_venda")]
        public EntityCollection<ralritor_devolucao_venda> ralritor_devolucao_venda
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_devolucao_venda>("RalritorModelo.ralritor_devolucao_vendasupra_venda", "ralritor_devolucao_venda");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_devolucao_venda>("RalritorModelo.ralritor_devolucao_vendasupra_venda", "ralritor_devolucao_venda", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_vendasupra_venda_item_nao_cad", "ralritor_venda_item_nao_cad")]
        public EntityCollection<ralritor_venda_item_nao_cad> ralritor_venda_item_nao_cad
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_venda_item_nao_cad>("RalritorModelo.ralritor_vendasupra_venda_item_nao_cad", "ralritor_venda_item_nao_cad");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_venda_item_nao_cad>("RalritorModelo.ralritor_vendasupra_venda_item_nao_cad", "ralritor_venda_item_nao_cad", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_vendasupra_venda_complementar", "ralritor_venda")]
        public EntityCollection<ralritor_venda> ralritor_venda1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_venda>("RalritorModelo.ralritor_vendasupra_venda_complementar", "ralritor_venda");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_venda>("RalritorModelo.ralritor_vendasupra_venda_complementar", "ralritor_venda", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_vendasupra_venda_complementar", "complementar")]
        public ralritor_venda ralritor_venda11
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_venda_complementar", "complementar").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_venda_complementar", "complementar").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_venda> ralritor_venda11Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_venda_complementar", "complementar");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_venda_complementar", "complementar", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_vendasupra_venda_complementar_cupom", "complementar_cupom")]
        public ralritor_venda ralritor_venda2
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_venda_complementar_cupom", "complementar_cupom").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_venda_complementar_cupom", "complementar_cupom").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_venda> ralritor_venda2Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_venda_complementar_cupom", "complementar_cupom");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_venda_complementar_cupom", "complementar_cupom", value);
                }
            }
        }
        #endregion
    }

    #endregion
    
}
