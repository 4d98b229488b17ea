namespace Dalvatec {
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_o_s_oficina")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_o_s_oficina : EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new ralritor_o_s_oficina object.
        /// </summary>
        /// <param name="codi_ordem_servico_oficina">Initial value of the codi_ordem_servico_oficina property.</param>
        /// <param name="veic_km_atual">Initial value of the veic_km_atual property.</param>
        /// <param name="veic_km_prox_troca">Initial value of the veic_km_prox_troca property.</param>
        /// <param name="nome_consumidor">Initial value of the nome_consumidor property.</param>
        /// <param name="valo_bruto">Initial value of the valo_bruto property.</param>
        /// <param name="valo_liquido">Initial value of the valo_liquido property.</param>
        /// <param name="perc_desconto">Initial value of the perc_desconto property.</param>
        /// <param name="valo_desconto">Initial value of the valo_desconto property.</param>
        /// <param name="valo_custo_ordem_servico_oficina">Initial value of the valo_custo_ordem_servico_oficina property.</param>
        /// <param name="codi_orcamento">Initial value of the codi_orcamento property.</param>
        /// <param name="codi_venda">Initial value of the codi_venda property.</param>
        /// <param name="nume_o_s_anual">Initial value of the nume_o_s_anual property.</param>
        /// <param name="nume_o_s_anac">Initial value of the nume_o_s_anac property.</param>
        /// <param name="codi_nfe">Initial value of the codi_nfe property.</param>
        public static ralritor_o_s_oficina Createsupra_o_s_oficina(int codi_ordem_servico_oficina, int veic_km_atual, int veic_km_prox_troca, global::System.String nome_consumidor, global::System.Decimal valo_bruto, global::System.Decimal valo_liquido, global::System.Decimal perc_desconto, global::System.Decimal valo_desconto, global::System.Decimal valo_custo_ordem_servico_oficina, int codi_orcamento, int codi_venda, global::System.Int16 nume_o_s_anual, global::System.Int16 nume_o_s_anac, int codi_nfe) {
            ralritor_o_s_oficina ralritor_o_s_oficina = new ralritor_o_s_oficina();
            ralritor_o_s_oficina.codi_ordem_servico_oficina = codi_ordem_servico_oficina;
            ralritor_o_s_oficina.veic_km_atual = veic_km_atual;
            ralritor_o_s_oficina.veic_km_prox_troca = veic_km_prox_troca;
            ralritor_o_s_oficina.nome_consumidor = nome_consumidor;
            ralritor_o_s_oficina.valo_bruto = valo_bruto;
            ralritor_o_s_oficina.valo_liquido = valo_liquido;
            ralritor_o_s_oficina.perc_desconto = perc_desconto;
            ralritor_o_s_oficina.valo_desconto = valo_desconto;
            ralritor_o_s_oficina.valo_custo_ordem_servico_oficina = valo_custo_ordem_servico_oficina;
            ralritor_o_s_oficina.codi_orcamento = codi_orcamento;
            ralritor_o_s_oficina.codi_venda = codi_venda;
            ralritor_o_s_oficina.nume_o_s_anual = nume_o_s_anual;
            ralritor_o_s_oficina.nume_o_s_anac = nume_o_s_anac;
            ralritor_o_s_oficina.codi_nfe = codi_nfe;
            return ralritor_o_s_oficina;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_ordem_servico_oficina {
            get {
                return _codi_ordem_servico_oficina;
            }
            set {
                if (_codi_ordem_servico_oficina != value) {
                    OncodiordemservicooficinaChanging(value);
                    ReportPropertyChanging("codi_ordem_servico_oficina");
                    _codi_ordem_servico_oficina = StructuralObject.SetValidValue(value, "codi_ordem_servico_oficina");
                    ReportPropertyChanged("codi_ordem_servico_oficina");
                    OncodiordemservicooficinaChanged();
                }
            }
        }
        private int _codi_ordem_servico_oficina;
        partial void OncodiordemservicooficinaChanging(int value);
        partial void OncodiordemservicooficinaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa {
            get {
                return _codi_empresa;
            }
            set {
                OncodiempresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                OncodiempresaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        partial void OncodiempresaChanging(Nullable<global::System.Int16> value);
        partial void OncodiempresaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_forma_pagamento {
            get {
                return _codi_forma_pagamento;
            }
            set {
                Oncodiformapagamentochanging(value);
                ReportPropertyChanging("codi_forma_pagamento");
                _codi_forma_pagamento = StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                ReportPropertyChanged("codi_forma_pagamento");
                Oncodiformapagamentochanged();
            }
        }
        private Nullable<global::System.Int16> _codi_forma_pagamento;
        partial void Oncodiformapagamentochanging(Nullable<global::System.Int16> value);
        partial void Oncodiformapagamentochanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_ordem_servico_oficina {
            get {
                return _data_ordem_servico_oficina;
            }
            set {
                Ondataordemservicooficinachanging(value);
                ReportPropertyChanging("data_ordem_servico_oficina");
                _data_ordem_servico_oficina = StructuralObject.SetValidValue(value, "data_ordem_servico_oficina");
                ReportPropertyChanged("data_ordem_servico_oficina");
                Ondataordemservicooficinachanged();
            }
        }
        private Nullable<global::System.DateTime> _data_ordem_servico_oficina;
        partial void Ondataordemservicooficinachanging(Nullable<global::System.DateTime> value);
        partial void Ondataordemservicooficinachanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.TimeSpan> hora_ordem_servico_oficina {
            get {
                return _hora_ordem_servico_oficina;
            }
            set {
                Onhoraordemservicooficinachanging(value);
                ReportPropertyChanging("hora_ordem_servico_oficina");
                _hora_ordem_servico_oficina = StructuralObject.SetValidValue(value, "hora_ordem_servico_oficina");
                ReportPropertyChanged("hora_ordem_servico_oficina");
                Onhoraordemservicooficinachanged();
            }
        }
        private Nullable<global::System.TimeSpan> _hora_ordem_servico_oficina;
        partial void Onhoraordemservicooficinachanging(Nullable<global::System.TimeSpan> value);
        partial void Onhoraordemservicooficinachanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento_cliente {
            get {
                return _codi_relacionamento_cliente;
            }
            set {
                Oncodirelacionamentoclientechanging(value);
                ReportPropertyChanging("codi_relacionamento_cliente");
                _codi_relacionamento_cliente = StructuralObject.SetValidValue(value, "codi_relacionamento_cliente");
                ReportPropertyChanged("codi_relacionamento_cliente");
                Oncodirelacionamentoclientechanged();
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento_cliente;
        partial void Oncodirelacionamentoclientechanging(Nullable<global::System.Int16> value);
        partial void Oncodirelacionamentoclientechanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_aeronave {
            get {
                return _codi_aeronave;
            }
            set {
                Oncodiaeronavechanging(value);
                ReportPropertyChanging("codi_aeronave");
                _codi_aeronave = StructuralObject.SetValidValue(value, "codi_aeronave");
                ReportPropertyChanged("codi_aeronave");
                Oncodiaeronavechanged();
            }
        }
        private Nullable<global::System.Int16> _codi_aeronave;
        partial void Oncodiaeronavechanging(Nullable<global::System.Int16> value);
        partial void Oncodiaeronavechanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_veiculo_cliente {
            get {
                return _codi_veiculo_cliente;
            }
            set {
                Oncodiveiculoclientechanging(value);
                ReportPropertyChanging("codi_veiculo_cliente");
                _codi_veiculo_cliente = StructuralObject.SetValidValue(value, "codi_veiculo_cliente");
                ReportPropertyChanged("codi_veiculo_cliente");
                Oncodiveiculoclientechanged();
            }
        }
        private Nullable<int> _codi_veiculo_cliente;
        partial void Oncodiveiculoclientechanging(Nullable<int> value);
        partial void Oncodiveiculoclientechanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int veic_km_atual {
            get {
                return _veic_km_atual;
            }
            set {
                Onveickmatualchanging(value);
                ReportPropertyChanging("veic_km_atual");
                _veic_km_atual = StructuralObject.SetValidValue(value, "veic_km_atual");
                ReportPropertyChanged("veic_km_atual");
                Onveickmatualchanged();
            }
        }
        private int _veic_km_atual;
        partial void Onveickmatualchanging(int value);
        partial void Onveickmatualchanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int veic_km_prox_troca {
            get {
                return _veic_km_prox_troca;
            }
            set {
                Onveickmproxtrocachanging(value);
                ReportPropertyChanging("veic_km_prox_troca");
                _veic_km_prox_troca = StructuralObject.SetValidValue(value, "veic_km_prox_troca");
                ReportPropertyChanged("veic_km_prox_troca");
                Onveickmproxtrocachanged();
            }
        }
        private int _veic_km_prox_troca;
        partial void Onveickmproxtrocachanging(int value);
        partial void Onveickmproxtrocachanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String nome_consumidor {
            get {
                return _nome_consumidor;
            }
            set {
                Onnomeconsumidorchanging(value);
                ReportPropertyChanging("nome_consumidor");
                _nome_consumidor = StructuralObject.SetValidValue(value, false, "nome_consumidor");
                ReportPropertyChanged("nome_consumidor");
                Onnomeconsumidorchanged();
            }
        }
        private global::System.String _nome_consumidor;
        partial void Onnomeconsumidorchanging(global::System.String value);
        partial void Onnomeconsumidorchanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_funcionario_vendedor {
            get {
                return _codi_funcionario_vendedor;
            }
            set {
                OncodifuncionariovendedorChanging(value);
                ReportPropertyChanging("codi_funcionario_vendedor");
                _codi_funcionario_vendedor = StructuralObject.SetValidValue(value, "codi_funcionario_vendedor");
                ReportPropertyChanged("codi_funcionario_vendedor");
                OncodifuncionariovendedorChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_funcionario_vendedor;
        partial void OncodifuncionariovendedorChanging(Nullable<global::System.Int16> value);
        partial void OncodifuncionariovendedorChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_usuario_responsavel {
            get {
                return _codi_usuario_responsavel;
            }
            set {
                OncodiusuarioresponsavelChanging(value);
                ReportPropertyChanging("codi_usuario_responsavel");
                _codi_usuario_responsavel = StructuralObject.SetValidValue(value, "codi_usuario_responsavel");
                ReportPropertyChanged("codi_usuario_responsavel");
                OncodiusuarioresponsavelChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_usuario_responsavel;
        partial void OncodiusuarioresponsavelChanging(Nullable<global::System.Int16> value);
        partial void OncodiusuarioresponsavelChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_bruto {
            get {
                return _valo_bruto;
            }
            set {
                Onvalobrutochanging(value);
                ReportPropertyChanging("valo_bruto");
                _valo_bruto = StructuralObject.SetValidValue(value, "valo_bruto");
                ReportPropertyChanged("valo_bruto");
                Onvalobrutochanged();
            }
        }
        private global::System.Decimal _valo_bruto;
        partial void Onvalobrutochanging(global::System.Decimal value);
        partial void Onvalobrutochanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_liquido {
            get {
                return _valo_liquido;
            }
            set {
                Onvaloliquidochanging(value);
                ReportPropertyChanging("valo_liquido");
                _valo_liquido = StructuralObject.SetValidValue(value, "valo_liquido");
                ReportPropertyChanged("valo_liquido");
                Onvaloliquidochanged();
            }
        }
        private global::System.Decimal _valo_liquido;
        partial void Onvaloliquidochanging(global::System.Decimal value);
        partial void Onvaloliquidochanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_desconto {
            get {
                return _perc_desconto;
            }
            set {
                Onpercdescontochanging(value);
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
                Onpercdescontochanged();
            }
        }
        private global::System.Decimal _perc_desconto;
        partial void Onpercdescontochanging(global::System.Decimal value);
        partial void Onpercdescontochanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_desconto {
            get {
                return _valo_desconto;
            }
            set {
                Onvalodescontochanging(value);
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
                Onvalodescontochanged();
            }
        }
        private global::System.Decimal _valo_desconto;
        partial void Onvalodescontochanging(global::System.Decimal value);
        partial void Onvalodescontochanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_custo_ordem_servico_oficina {
            get {
                return _valo_custo_ordem_servico_oficina;
            }
            set {
                Onvalocustoordemservicooficinachanging(value);
                ReportPropertyChanging("valo_custo_ordem_servico_oficina");
                _valo_custo_ordem_servico_oficina = StructuralObject.SetValidValue(value, "valo_custo_ordem_servico_oficina");
                ReportPropertyChanged("valo_custo_ordem_servico_oficina");
                Onvalocustoordemservicooficinachanged();
            }
        }
        private global::System.Decimal _valo_custo_ordem_servico_oficina;
        partial void Onvalocustoordemservicooficinachanging(global::System.Decimal value);
        partial void Onvalocustoordemservicooficinachanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_ordem_servico_oficina {
            get {
                return _obse_ordem_servico_oficina;
            }
            set {
                Onobseordemservicooficinachanging(value);
                ReportPropertyChanging("obse_ordem_servico_oficina");
                _obse_ordem_servico_oficina = StructuralObject.SetValidValue(value, true, "obse_ordem_servico_oficina");
                ReportPropertyChanged("obse_ordem_servico_oficina");
                Onobseordemservicooficinachanged();
            }
        }
        private global::System.String _obse_ordem_servico_oficina;
        partial void Onobseordemservicooficinachanging(global::System.String value);
        partial void Onobseordemservicooficinachanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_saida_aeronave {
            get {
                return _data_saida_aeronave;
            }
            set {
                Ondatasaidaaeronavechanging(value);
                ReportPropertyChanging("data_saida_aeronave");
                _data_saida_aeronave = StructuralObject.SetValidValue(value, "data_saida_aeronave");
                ReportPropertyChanged("data_saida_aeronave");
                Ondatasaidaaeronavechanged();
            }
        }
        private Nullable<global::System.DateTime> _data_saida_aeronave;
        partial void Ondatasaidaaeronavechanging(Nullable<global::System.DateTime> value);
        partial void Ondatasaidaaeronavechanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_saida_veiculo_aeronave {
            get {
                return _data_saida_veiculo_aeronave;
            }
            set {
                Ondatasaidaveiculoaeronavechanging(value);
                ReportPropertyChanging("data_saida_veiculo_aeronave");
                _data_saida_veiculo_aeronave = StructuralObject.SetValidValue(value, "data_saida_veiculo_aeronave");
                ReportPropertyChanged("data_saida_veiculo_aeronave");
                Ondatasaidaveiculoaeronavechanged();
            }
        }
        private Nullable<global::System.DateTime> _data_saida_veiculo_aeronave;
        partial void Ondatasaidaveiculoaeronavechanging(Nullable<global::System.DateTime> value);
        partial void Ondatasaidaveiculoaeronavechanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String situ_ordem_servico_oficina {
            get {
                return _situ_ordem_servico_oficina;
            }
            set {
                Onsituordemservicooficinachanging(value);
                ReportPropertyChanging("situ_ordem_servico_oficina");
                _situ_ordem_servico_oficina = StructuralObject.SetValidValue(value, true, "situ_ordem_servico_oficina");
                ReportPropertyChanged("situ_ordem_servico_oficina");
                Onsituordemservicooficinachanged();
            }
        }
        private global::System.String _situ_ordem_servico_oficina;
        partial void Onsituordemservicooficinachanging(global::System.String value);
        partial void Onsituordemservicooficinachanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_orcamento {
            get {
                return _codi_orcamento;
            }
            set {
                Oncodiorcamentochanging(value);
                ReportPropertyChanging("codi_orcamento");
                _codi_orcamento = StructuralObject.SetValidValue(value, "codi_orcamento");
                ReportPropertyChanged("codi_orcamento");
                Oncodiorcamentochanged();
            }
        }
        private int _codi_orcamento;
        partial void Oncodiorcamentochanging(int value);
        partial void Oncodiorcamentochanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_venda {
            get {
                return _codi_venda;
            }
            set {
                Oncodivendachanging(value);
                ReportPropertyChanging("codi_venda");
                _codi_venda = StructuralObject.SetValidValue(value, "codi_venda");
                ReportPropertyChanged("codi_venda");
                Oncodivendachanged();
            }
        }
        private int _codi_venda;
        partial void Oncodivendachanging(int value);
        partial void Oncodivendachanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 nume_o_s_anual {
            get {
                return _nume_o_s_anual;
            }
            set {
                Onnumeosanualchanging(value);
                ReportPropertyChanging("nume_o_s_anual");
                _nume_o_s_anual = StructuralObject.SetValidValue(value, "nume_o_s_anual");
                ReportPropertyChanged("nume_o_s_anual");
                Onnumeosanualchanged();
            }
        }
        private global::System.Int16 _nume_o_s_anual;
        partial void Onnumeosanualchanging(global::System.Int16 value);
        partial void Onnumeosanualchanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 nume_o_s_anac {
            get {
                return _nume_o_s_anac;
            }
            set {
                Onnumeosanacchanging(value);
                ReportPropertyChanging("nume_o_s_anac");
                _nume_o_s_anac = StructuralObject.SetValidValue(value, "nume_o_s_anac");
                ReportPropertyChanged("nume_o_s_anac");
                Onnumeosanacchanged();
            }
        }
        private global::System.Int16 _nume_o_s_anac;
        partial void Onnumeosanacchanging(global::System.Int16 value);
        partial void Onnumeosanacchanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_cpf_cnpj {
            get {
                return _nume_cpf_cnpj;
            }
            set {
                Onnumecpfcnpjchanging(value);
                ReportPropertyChanging("nume_cpf_cnpj");
                _nume_cpf_cnpj = StructuralObject.SetValidValue(value, true, "nume_cpf_cnpj");
                ReportPropertyChanged("nume_cpf_cnpj");
                Onnumecpfcnpjchanged();
            }
        }
        private global::System.String _nume_cpf_cnpj;
        partial void Onnumecpfcnpjchanging(global::System.String value);
        partial void Onnumecpfcnpjchanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_nfe {
            get {
                return _codi_nfe;
            }
            set {
                Oncodinfechanging(value);
                ReportPropertyChanging("codi_nfe");
                _codi_nfe = StructuralObject.SetValidValue(value, "codi_nfe");
                ReportPropertyChanged("codi_nfe");
                Oncodinfechanged();
            }
        }
        private int _codi_nfe;
        partial void Oncodinfechanging(int value);
        partial void Oncodinfechanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> nume_nfe {
            get {
                return _nume_nfe;
            }
            set {
                Onnumenfechanging(value);
                ReportPropertyChanging("nume_nfe");
                _nume_nfe = StructuralObject.SetValidValue(value, "nume_nfe");
                ReportPropertyChanged("nume_nfe");
                Onnumenfechanged();
            }
        }
        private Nullable<int> _nume_nfe;
        partial void Onnumenfechanging(Nullable<int> value);
        partial void Onnumenfechanged();

        #endregion

    
    }

}
