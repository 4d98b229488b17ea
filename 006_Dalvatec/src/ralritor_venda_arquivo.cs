using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// O objeto EntityObject 'ralritor_venda_arquivo' está mapeado para a 'ralritor_venda_arquivo' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_venda_arquivo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_venda_arquivo : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'ralritor_venda_arquivo'.
        /// </summary>
        public static ralritor_venda_arquivo Createralritor_venda_arquivo(global::System.Int32 codi_venda, global::System.Decimal qtde_unidades_vendidas, global::System.Int16 nume_senha_atendimento, global::System.Int32 nume_ticket_frentista, global::System.Int16 codi_frentista, global::System.Decimal valo_total_contrato, global::System.Int16 nume_contrato, global::System.Int32 nume_venda_empresa) {
            ralritor_venda_arquivo ralritor_venda_arquivo = new ralritor_venda_arquivo();
            ralritor_venda_arquivo.codi_venda = codi_venda;
            ralritor_venda_arquivo.qtde_unidades_vendidas = qtde_unidades_vendidas;
            ralritor_venda_arquivo.nume_senha_atendimento = nume_senha_atendimento;
            ralritor_venda_arquivo.nume_ticket_frentista = nume_ticket_frentista;
            ralritor_venda_arquivo.codi_frentista = codi_frentista;
            ralritor_venda_arquivo.valo_total_contrato = valo_total_contrato;
            ralritor_venda_arquivo.nume_contrato = nume_contrato;
            ralritor_venda_arquivo.nume_venda_empresa = nume_venda_empresa;
            return ralritor_venda_arquivo;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_venda {
            get {
                return _codi_venda;
            }
            set {
                if (_codi_venda != value) {
                    Oncodi_vendaChanging(value);
                    ReportPropertyChanging("codi_venda");
                    _codi_venda = StructuralObject.SetValidValue(value, "codi_venda");
                    ReportPropertyChanged("codi_venda");
                    Oncodi_vendaChanged();
                }
            }
        }
        private global::System.Int32 _codi_venda;
        partial void Oncodi_vendaChanging(global::System.Int32 value);
        partial void Oncodi_vendaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa {
            get {
                return _codi_empresa;
            }
            set {
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_bruto {
            get {
                return _valo_bruto;
            }
            set {
                Onvalo_brutoChanging(value);
                ReportPropertyChanging("valo_bruto");
                _valo_bruto = StructuralObject.SetValidValue(value, "valo_bruto");
                ReportPropertyChanged("valo_bruto");
                Onvalo_brutoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_bruto;
        partial void Onvalo_brutoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_brutoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_liquido {
            get {
                return _valo_liquido;
            }
            set {
                Onvalo_liquidoChanging(value);
                ReportPropertyChanging("valo_liquido");
                _valo_liquido = StructuralObject.SetValidValue(value, "valo_liquido");
                ReportPropertyChanged("valo_liquido");
                Onvalo_liquidoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_liquido;
        partial void Onvalo_liquidoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_liquidoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_desconto {
            get {
                return _perc_desconto;
            }
            set {
                Onperc_descontoChanging(value);
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
                Onperc_descontoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_desconto;
        partial void Onperc_descontoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onperc_descontoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_desconto {
            get {
                return _valo_desconto;
            }
            set {
                Onvalo_descontoChanging(value);
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
                Onvalo_descontoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_desconto;
        partial void Onvalo_descontoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_descontoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_venda {
            get {
                return _obse_venda;
            }
            set {
                Onobse_vendaChanging(value);
                ReportPropertyChanging("obse_venda");
                _obse_venda = StructuralObject.SetValidValue(value, true, "obse_venda");
                ReportPropertyChanged("obse_venda");
                Onobse_vendaChanged();
            }
        }
        private global::System.String _obse_venda;
        partial void Onobse_vendaChanging(global::System.String value);
        partial void Onobse_vendaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_forma_pagamento {
            get {
                return _codi_forma_pagamento;
            }
            set {
                Oncodi_forma_pagamentoChanging(value);
                ReportPropertyChanging("codi_forma_pagamento");
                _codi_forma_pagamento = StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                ReportPropertyChanged("codi_forma_pagamento");
                Oncodi_forma_pagamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_forma_pagamento;
        partial void Oncodi_forma_pagamentoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_forma_pagamentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_venda {
            get {
                return _data_venda;
            }
            set {
                Ondata_vendaChanging(value);
                ReportPropertyChanging("data_venda");
                _data_venda = StructuralObject.SetValidValue(value, "data_venda");
                ReportPropertyChanged("data_venda");
                Ondata_vendaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_venda;
        partial void Ondata_vendaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_vendaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_relacionamento_cliente {
            get {
                return _codi_relacionamento_cliente;
            }
            set {
                Oncodi_relacionamento_clienteChanging(value);
                ReportPropertyChanging("codi_relacionamento_cliente");
                _codi_relacionamento_cliente = StructuralObject.SetValidValue(value, "codi_relacionamento_cliente");
                ReportPropertyChanged("codi_relacionamento_cliente");
                Oncodi_relacionamento_clienteChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_relacionamento_cliente;
        partial void Oncodi_relacionamento_clienteChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamento_clienteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_funcionario_vendedor {
            get {
                return _codi_funcionario_vendedor;
            }
            set {
                Oncodi_funcionario_vendedorChanging(value);
                ReportPropertyChanging("codi_funcionario_vendedor");
                _codi_funcionario_vendedor = StructuralObject.SetValidValue(value, "codi_funcionario_vendedor");
                ReportPropertyChanged("codi_funcionario_vendedor");
                Oncodi_funcionario_vendedorChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_funcionario_vendedor;
        partial void Oncodi_funcionario_vendedorChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_funcionario_vendedorChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String situ_venda {
            get {
                return _situ_venda;
            }
            set {
                Onsitu_vendaChanging(value);
                ReportPropertyChanging("situ_venda");
                _situ_venda = StructuralObject.SetValidValue(value, true, "situ_venda");
                ReportPropertyChanged("situ_venda");
                Onsitu_vendaChanged();
            }
        }
        private global::System.String _situ_venda;
        partial void Onsitu_vendaChanging(global::System.String value);
        partial void Onsitu_vendaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_orcamento {
            get {
                return _codi_orcamento;
            }
            set {
                Oncodi_orcamentoChanging(value);
                ReportPropertyChanging("codi_orcamento");
                _codi_orcamento = StructuralObject.SetValidValue(value, "codi_orcamento");
                ReportPropertyChanged("codi_orcamento");
                Oncodi_orcamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_orcamento;
        partial void Oncodi_orcamentoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_orcamentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_prevenda {
            get {
                return _codi_prevenda;
            }
            set {
                Oncodi_prevendaChanging(value);
                ReportPropertyChanging("codi_prevenda");
                _codi_prevenda = StructuralObject.SetValidValue(value, "codi_prevenda");
                ReportPropertyChanged("codi_prevenda");
                Oncodi_prevendaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_prevenda;
        partial void Oncodi_prevendaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_prevendaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_usuario_responsavel {
            get {
                return _codi_usuario_responsavel;
            }
            set {
                Oncodi_usuario_responsavelChanging(value);
                ReportPropertyChanging("codi_usuario_responsavel");
                _codi_usuario_responsavel = StructuralObject.SetValidValue(value, "codi_usuario_responsavel");
                ReportPropertyChanged("codi_usuario_responsavel");
                Oncodi_usuario_responsavelChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_usuario_responsavel;
        partial void Oncodi_usuario_responsavelChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_usuario_responsavelChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_nfe {
            get {
                return _codi_nfe;
            }
            set {
                Oncodi_nfeChanging(value);
                ReportPropertyChanging("codi_nfe");
                _codi_nfe = StructuralObject.SetValidValue(value, "codi_nfe");
                ReportPropertyChanged("codi_nfe");
                Oncodi_nfeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_nfe;
        partial void Oncodi_nfeChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_nfeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_custo_venda {
            get {
                return _valo_custo_venda;
            }
            set {
                Onvalo_custo_vendaChanging(value);
                ReportPropertyChanging("valo_custo_venda");
                _valo_custo_venda = StructuralObject.SetValidValue(value, "valo_custo_venda");
                ReportPropertyChanged("valo_custo_venda");
                Onvalo_custo_vendaChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_custo_venda;
        partial void Onvalo_custo_vendaChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_custo_vendaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_nfce {
            get {
                return _codi_nfce;
            }
            set {
                Oncodi_nfceChanging(value);
                ReportPropertyChanging("codi_nfce");
                _codi_nfce = StructuralObject.SetValidValue(value, "codi_nfce");
                ReportPropertyChanged("codi_nfce");
                Oncodi_nfceChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_nfce;
        partial void Oncodi_nfceChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_nfceChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> nume_nfe {
            get {
                return _nume_nfe;
            }
            set {
                Onnume_nfeChanging(value);
                ReportPropertyChanging("nume_nfe");
                _nume_nfe = StructuralObject.SetValidValue(value, "nume_nfe");
                ReportPropertyChanged("nume_nfe");
                Onnume_nfeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _nume_nfe;
        partial void Onnume_nfeChanging(global::System.Nullable<global::System.Int32> value);
        partial void Onnume_nfeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> nume_nfce {
            get {
                return _nume_nfce;
            }
            set {
                Onnume_nfceChanging(value);
                ReportPropertyChanging("nume_nfce");
                _nume_nfce = StructuralObject.SetValidValue(value, "nume_nfce");
                ReportPropertyChanged("nume_nfce");
                Onnume_nfceChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _nume_nfce;
        partial void Onnume_nfceChanging(global::System.Nullable<global::System.Int32> value);
        partial void Onnume_nfceChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_consumidor {
            get {
                return _nome_consumidor;
            }
            set {
                Onnome_consumidorChanging(value);
                ReportPropertyChanging("nome_consumidor");
                _nome_consumidor = StructuralObject.SetValidValue(value, true, "nome_consumidor");
                ReportPropertyChanged("nome_consumidor");
                Onnome_consumidorChanged();
            }
        }
        private global::System.String _nome_consumidor;
        partial void Onnome_consumidorChanging(global::System.String value);
        partial void Onnome_consumidorChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_ponto_de_acesso {
            get {
                return _codi_ponto_de_acesso;
            }
            set {
                Oncodi_ponto_de_acessoChanging(value);
                ReportPropertyChanging("codi_ponto_de_acesso");
                _codi_ponto_de_acesso = StructuralObject.SetValidValue(value, "codi_ponto_de_acesso");
                ReportPropertyChanged("codi_ponto_de_acesso");
                Oncodi_ponto_de_acessoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_ponto_de_acesso;
        partial void Oncodi_ponto_de_acessoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_ponto_de_acessoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_cpf_cnpj {
            get {
                return _nume_cpf_cnpj;
            }
            set {
                Onnume_cpf_cnpjChanging(value);
                ReportPropertyChanging("nume_cpf_cnpj");
                _nume_cpf_cnpj = StructuralObject.SetValidValue(value, true, "nume_cpf_cnpj");
                ReportPropertyChanged("nume_cpf_cnpj");
                Onnume_cpf_cnpjChanged();
            }
        }
        private global::System.String _nume_cpf_cnpj;
        partial void Onnume_cpf_cnpjChanging(global::System.String value);
        partial void Onnume_cpf_cnpjChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_taxa_servico {
            get {
                return _perc_taxa_servico;
            }
            set {
                Onperc_taxa_servicoChanging(value);
                ReportPropertyChanging("perc_taxa_servico");
                _perc_taxa_servico = StructuralObject.SetValidValue(value, "perc_taxa_servico");
                ReportPropertyChanged("perc_taxa_servico");
                Onperc_taxa_servicoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_taxa_servico;
        partial void Onperc_taxa_servicoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onperc_taxa_servicoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_taxa_servico {
            get {
                return _valo_taxa_servico;
            }
            set {
                Onvalo_taxa_servicoChanging(value);
                ReportPropertyChanging("valo_taxa_servico");
                _valo_taxa_servico = StructuralObject.SetValidValue(value, "valo_taxa_servico");
                ReportPropertyChanged("valo_taxa_servico");
                Onvalo_taxa_servicoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_taxa_servico;
        partial void Onvalo_taxa_servicoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_taxa_servicoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.SByte> qtde_pessoas {
            get {
                return _qtde_pessoas;
            }
            set {
                Onqtde_pessoasChanging(value);
                ReportPropertyChanging("qtde_pessoas");
                _qtde_pessoas = StructuralObject.SetValidValue(value, "qtde_pessoas");
                ReportPropertyChanged("qtde_pessoas");
                Onqtde_pessoasChanged();
            }
        }
        private global::System.Nullable<global::System.SByte> _qtde_pessoas;
        partial void Onqtde_pessoasChanging(global::System.Nullable<global::System.SByte> value);
        partial void Onqtde_pessoasChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_unitario_couvert_artistico {
            get {
                return _valo_unitario_couvert_artistico;
            }
            set {
                Onvalo_unitario_couvert_artisticoChanging(value);
                ReportPropertyChanging("valo_unitario_couvert_artistico");
                _valo_unitario_couvert_artistico = StructuralObject.SetValidValue(value, "valo_unitario_couvert_artistico");
                ReportPropertyChanged("valo_unitario_couvert_artistico");
                Onvalo_unitario_couvert_artisticoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_unitario_couvert_artistico;
        partial void Onvalo_unitario_couvert_artisticoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_unitario_couvert_artisticoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_total_couvert_artistico {
            get {
                return _valo_total_couvert_artistico;
            }
            set {
                Onvalo_total_couvert_artisticoChanging(value);
                ReportPropertyChanging("valo_total_couvert_artistico");
                _valo_total_couvert_artistico = StructuralObject.SetValidValue(value, "valo_total_couvert_artistico");
                ReportPropertyChanged("valo_total_couvert_artistico");
                Onvalo_total_couvert_artisticoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_total_couvert_artistico;
        partial void Onvalo_total_couvert_artisticoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_total_couvert_artisticoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.SByte> qtde_pessoas_couvert {
            get {
                return _qtde_pessoas_couvert;
            }
            set {
                Onqtde_pessoas_couvertChanging(value);
                ReportPropertyChanging("qtde_pessoas_couvert");
                _qtde_pessoas_couvert = StructuralObject.SetValidValue(value, "qtde_pessoas_couvert");
                ReportPropertyChanged("qtde_pessoas_couvert");
                Onqtde_pessoas_couvertChanged();
            }
        }
        private global::System.Nullable<global::System.SByte> _qtde_pessoas_couvert;
        partial void Onqtde_pessoas_couvertChanging(global::System.Nullable<global::System.SByte> value);
        partial void Onqtde_pessoas_couvertChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_caixa_diario_controle {
            get {
                return _codi_caixa_diario_controle;
            }
            set {
                Oncodi_caixa_diario_controleChanging(value);
                ReportPropertyChanging("codi_caixa_diario_controle");
                _codi_caixa_diario_controle = StructuralObject.SetValidValue(value, "codi_caixa_diario_controle");
                ReportPropertyChanged("codi_caixa_diario_controle");
                Oncodi_caixa_diario_controleChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_caixa_diario_controle;
        partial void Oncodi_caixa_diario_controleChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_caixa_diario_controleChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_unidades_vendidas {
            get {
                return _qtde_unidades_vendidas;
            }
            set {
                Onqtde_unidades_vendidasChanging(value);
                ReportPropertyChanging("qtde_unidades_vendidas");
                _qtde_unidades_vendidas = StructuralObject.SetValidValue(value, "qtde_unidades_vendidas");
                ReportPropertyChanged("qtde_unidades_vendidas");
                Onqtde_unidades_vendidasChanged();
            }
        }
        private global::System.Decimal _qtde_unidades_vendidas;
        partial void Onqtde_unidades_vendidasChanging(global::System.Decimal value);
        partial void Onqtde_unidades_vendidasChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 nume_senha_atendimento {
            get {
                return _nume_senha_atendimento;
            }
            set {
                Onnume_senha_atendimentoChanging(value);
                ReportPropertyChanging("nume_senha_atendimento");
                _nume_senha_atendimento = StructuralObject.SetValidValue(value, "nume_senha_atendimento");
                ReportPropertyChanged("nume_senha_atendimento");
                Onnume_senha_atendimentoChanged();
            }
        }
        private global::System.Int16 _nume_senha_atendimento;
        partial void Onnume_senha_atendimentoChanging(global::System.Int16 value);
        partial void Onnume_senha_atendimentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_ordem_servico_oficina {
            get {
                return _codi_ordem_servico_oficina;
            }
            set {
                Oncodi_ordem_servico_oficinaChanging(value);
                ReportPropertyChanging("codi_ordem_servico_oficina");
                _codi_ordem_servico_oficina = StructuralObject.SetValidValue(value, "codi_ordem_servico_oficina");
                ReportPropertyChanged("codi_ordem_servico_oficina");
                Oncodi_ordem_servico_oficinaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_ordem_servico_oficina;
        partial void Oncodi_ordem_servico_oficinaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_ordem_servico_oficinaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_aeronave {
            get {
                return _codi_aeronave;
            }
            set {
                Oncodi_aeronaveChanging(value);
                ReportPropertyChanging("codi_aeronave");
                _codi_aeronave = StructuralObject.SetValidValue(value, "codi_aeronave");
                ReportPropertyChanged("codi_aeronave");
                Oncodi_aeronaveChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_aeronave;
        partial void Oncodi_aeronaveChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_aeronaveChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_animal {
            get {
                return _codi_animal;
            }
            set {
                Oncodi_animalChanging(value);
                ReportPropertyChanging("codi_animal");
                _codi_animal = StructuralObject.SetValidValue(value, "codi_animal");
                ReportPropertyChanged("codi_animal");
                Oncodi_animalChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_animal;
        partial void Oncodi_animalChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_animalChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_autorizado {
            get {
                return _nome_autorizado;
            }
            set {
                Onnome_autorizadoChanging(value);
                ReportPropertyChanging("nome_autorizado");
                _nome_autorizado = StructuralObject.SetValidValue(value, true, "nome_autorizado");
                ReportPropertyChanged("nome_autorizado");
                Onnome_autorizadoChanged();
            }
        }
        private global::System.String _nome_autorizado;
        partial void Onnome_autorizadoChanging(global::System.String value);
        partial void Onnome_autorizadoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_ticket_frentista {
            get {
                return _nume_ticket_frentista;
            }
            set {
                Onnume_ticket_frentistaChanging(value);
                ReportPropertyChanging("nume_ticket_frentista");
                _nume_ticket_frentista = StructuralObject.SetValidValue(value, "nume_ticket_frentista");
                ReportPropertyChanged("nume_ticket_frentista");
                Onnume_ticket_frentistaChanged();
            }
        }
        private global::System.Int32 _nume_ticket_frentista;
        partial void Onnume_ticket_frentistaChanging(global::System.Int32 value);
        partial void Onnume_ticket_frentistaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_frentista {
            get {
                return _codi_frentista;
            }
            set {
                Oncodi_frentistaChanging(value);
                ReportPropertyChanging("codi_frentista");
                _codi_frentista = StructuralObject.SetValidValue(value, "codi_frentista");
                ReportPropertyChanged("codi_frentista");
                Oncodi_frentistaChanged();
            }
        }
        private global::System.Int16 _codi_frentista;
        partial void Oncodi_frentistaChanging(global::System.Int16 value);
        partial void Oncodi_frentistaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String form_pagto_contrato {
            get {
                return _form_pagto_contrato;
            }
            set {
                Onform_pagto_contratoChanging(value);
                ReportPropertyChanging("form_pagto_contrato");
                _form_pagto_contrato = StructuralObject.SetValidValue(value, true, "form_pagto_contrato");
                ReportPropertyChanged("form_pagto_contrato");
                Onform_pagto_contratoChanged();
            }
        }
        private global::System.String _form_pagto_contrato;
        partial void Onform_pagto_contratoChanging(global::System.String value);
        partial void Onform_pagto_contratoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total_contrato {
            get {
                return _valo_total_contrato;
            }
            set {
                Onvalo_total_contratoChanging(value);
                ReportPropertyChanging("valo_total_contrato");
                _valo_total_contrato = StructuralObject.SetValidValue(value, "valo_total_contrato");
                ReportPropertyChanged("valo_total_contrato");
                Onvalo_total_contratoChanged();
            }
        }
        private global::System.Decimal _valo_total_contrato;
        partial void Onvalo_total_contratoChanging(global::System.Decimal value);
        partial void Onvalo_total_contratoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_valor_total_contrato {
            get {
                return _desc_valor_total_contrato;
            }
            set {
                Ondesc_valor_total_contratoChanging(value);
                ReportPropertyChanging("desc_valor_total_contrato");
                _desc_valor_total_contrato = StructuralObject.SetValidValue(value, true, "desc_valor_total_contrato");
                ReportPropertyChanged("desc_valor_total_contrato");
                Ondesc_valor_total_contratoChanged();
            }
        }
        private global::System.String _desc_valor_total_contrato;
        partial void Ondesc_valor_total_contratoChanging(global::System.String value);
        partial void Ondesc_valor_total_contratoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_comprador2_contrato {
            get {
                return _codi_comprador2_contrato;
            }
            set {
                Oncodi_comprador2_contratoChanging(value);
                ReportPropertyChanging("codi_comprador2_contrato");
                _codi_comprador2_contrato = StructuralObject.SetValidValue(value, "codi_comprador2_contrato");
                ReportPropertyChanged("codi_comprador2_contrato");
                Oncodi_comprador2_contratoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_comprador2_contrato;
        partial void Oncodi_comprador2_contratoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_comprador2_contratoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_cancelamento {
            get {
                return _data_cancelamento;
            }
            set {
                Ondata_cancelamentoChanging(value);
                ReportPropertyChanging("data_cancelamento");
                _data_cancelamento = StructuralObject.SetValidValue(value, "data_cancelamento");
                ReportPropertyChanged("data_cancelamento");
                Ondata_cancelamentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_cancelamento;
        partial void Ondata_cancelamentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_cancelamentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 nume_contrato {
            get {
                return _nume_contrato;
            }
            set {
                Onnume_contratoChanging(value);
                ReportPropertyChanging("nume_contrato");
                _nume_contrato = StructuralObject.SetValidValue(value, "nume_contrato");
                ReportPropertyChanged("nume_contrato");
                Onnume_contratoChanged();
            }
        }
        private global::System.Int16 _nume_contrato;
        partial void Onnume_contratoChanging(global::System.Int16 value);
        partial void Onnume_contratoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_venda_empresa {
            get {
                return _nume_venda_empresa;
            }
            set {
                Onnume_venda_empresaChanging(value);
                ReportPropertyChanging("nume_venda_empresa");
                _nume_venda_empresa = StructuralObject.SetValidValue(value, "nume_venda_empresa");
                ReportPropertyChanged("nume_venda_empresa");
                Onnume_venda_empresaChanged();
            }
        }
        private global::System.Int32 _nume_venda_empresa;
        partial void Onnume_venda_empresaChanging(global::System.Int32 value);
        partial void Onnume_venda_empresaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_veiculo_cliente {
            get {
                return _codi_veiculo_cliente;
            }
            set {
                Oncodi_veiculo_clienteChanging(value);
                ReportPropertyChanging("codi_veiculo_cliente");
                _codi_veiculo_cliente = StructuralObject.SetValidValue(value, "codi_veiculo_cliente");
                ReportPropertyChanged("codi_veiculo_cliente");
                Oncodi_veiculo_clienteChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_veiculo_cliente;
        partial void Oncodi_veiculo_clienteChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_veiculo_clienteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String tipo_atend_balcao_delivery {
            get {
                return _tipo_atend_balcao_delivery;
            }
            set {
                Ontipo_atend_balcao_deliveryChanging(value);
                ReportPropertyChanging("tipo_atend_balcao_delivery");
                _tipo_atend_balcao_delivery = StructuralObject.SetValidValue(value, false, "tipo_atend_balcao_delivery");
                ReportPropertyChanged("tipo_atend_balcao_delivery");
                Ontipo_atend_balcao_deliveryChanged();
            }
        }
        private global::System.String _tipo_atend_balcao_delivery;
        partial void Ontipo_atend_balcao_deliveryChanging(global::System.String value);
        partial void Ontipo_atend_balcao_deliveryChanged();
    
        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "ralritor_venda_arquivosupra_venda_item_arquivo", "ralritor_venda_item_arquivo")]
        public EntityCollection<ralritor_venda_item_arquivo> ralritor_venda_item_arquivo {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Dalvatec.ralritor_venda_item_arquivo>("DalvatecModelo.ralritor_venda_arquivosupra_venda_item_arquivo", "ralritor_venda_item_arquivo");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Dalvatec.ralritor_venda_item_arquivo>("DalvatecModelo.ralritor_venda_arquivosupra_venda_item_arquivo", "ralritor_venda_item_arquivo", value);
                }
            }
        }
    
        #endregion
    }
}
