namespace Ralritor {
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_nfe_item_d_i")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class fiscal_nfe_item_d_i : EntityObject {
        public static fiscal_nfe_item_d_i Createfiscal_nfe_item_d_i(global::System.Int32 codi_nfe_item_d_i, global::System.Decimal valo_afrmm) {
            global::Ralritor.fiscal_nfe_item_d_i fiscal_nfe_item_d_i = new global::Ralritor.fiscal_nfe_item_d_i();
            fiscal_nfe_item_d_i.codi_nfe_item_d_i = codi_nfe_item_d_i;
            fiscal_nfe_item_d_i.valo_afrmm = valo_afrmm;
            return fiscal_nfe_item_d_i;
        }
        private global::System.Int32 _codi_nfe_item_d_i;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_nfe_item_d_i {
            get {
                return _codi_nfe_item_d_i;
            }
            set {
                if (_codi_nfe_item_d_i != value) {
                    ReportPropertyChanging("codi_nfe_item_d_i");
                    _codi_nfe_item_d_i = StructuralObject.SetValidValue(value, "codi_nfe_item_d_i");
                    ReportPropertyChanged("codi_nfe_item_d_i");
                }
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_nfe_item;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_nfe_item {
            get {
                return _codi_nfe_item;
            }
            set {
                ReportPropertyChanging("codi_nfe_item");
                _codi_nfe_item = StructuralObject.SetValidValue(value, "codi_nfe_item");
                ReportPropertyChanged("codi_nfe_item");
            }
        }
        private global::System.String _nume_d_i;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_d_i {
            get {
                return _nume_d_i;
            }
            set {
                ReportPropertyChanging("nume_d_i");
                _nume_d_i = StructuralObject.SetValidValue(value, true, "nume_d_i");
                ReportPropertyChanged("nume_d_i");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_registro_d_i;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_registro_d_i {
            get {
                return _data_registro_d_i;
            }
            set {
                ReportPropertyChanging("data_registro_d_i");
                _data_registro_d_i = StructuralObject.SetValidValue(value, "data_registro_d_i");
                ReportPropertyChanged("data_registro_d_i");
            }
        }
        private global::System.String _cida_desembaraco;
        /// <summary>
        /// Cidade do desembaraço aduaneiro.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String cida_desembaraco {
            get {
                return _cida_desembaraco;
            }
            set {
                ReportPropertyChanging("cida_desembaraco");
                _cida_desembaraco = StructuralObject.SetValidValue(value, true, "cida_desembaraco");
                ReportPropertyChanged("cida_desembaraco");
            }
        }
        private global::System.String _esta_uf_desembaraco;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String esta_uf_desembaraco {
            get {
                return _esta_uf_desembaraco;
            }
            set {
                ReportPropertyChanging("esta_uf_desembaraco");
                _esta_uf_desembaraco = StructuralObject.SetValidValue(value, true, "esta_uf_desembaraco");
                ReportPropertyChanged("esta_uf_desembaraco");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_desembaraco;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_desembaraco {
            get {
                return _data_desembaraco;
            }
            set {
                ReportPropertyChanging("data_desembaraco");
                _data_desembaraco = StructuralObject.SetValidValue(value, "data_desembaraco");
                ReportPropertyChanged("data_desembaraco");
            }
        }
        private global::System.String _tipo_via_transporte;
        /// <summary>
        /// Tipo de transporte.
        /// (01) Marítima;
        /// (02) Fluvial;
        /// (03) Lacustre;
        /// (04) Aérea;
        /// (05) Postal;
        /// (06) Ferroviária;
        /// (07) Rodoviária;
        /// (08) Conduto / Rede Transmissão;
        /// (09) Meios Próprios;
        /// (10) Entrada / Saída ficta;
        /// (11) Courier;
        /// (12) Handcarry.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_via_transporte {
            get {
                return _tipo_via_transporte;
            }
            set {
                ReportPropertyChanging("tipo_via_transporte");
                _tipo_via_transporte = StructuralObject.SetValidValue(value, true, "tipo_via_transporte");
                ReportPropertyChanged("tipo_via_transporte");
            }
        }
        private global::System.String _tipo_intermedio_importacao;
        /// <summary>
        /// Forma de importação quanto à intermediação.
        /// 1=Importação por conta própria;
        /// 2=Importação por conta e ordem;
        /// 3=Importação por encomenda
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_intermedio_importacao {
            get {
                return _tipo_intermedio_importacao;
            }
            set {
                ReportPropertyChanging("tipo_intermedio_importacao");
                _tipo_intermedio_importacao = StructuralObject.SetValidValue(value, true, "tipo_intermedio_importacao");
                ReportPropertyChanged("tipo_intermedio_importacao");
            }
        }
        private global::System.String _codi_exportador;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String codi_exportador {
            get {
                return _codi_exportador;
            }
            set {
                ReportPropertyChanging("codi_exportador");
                _codi_exportador = StructuralObject.SetValidValue(value, true, "codi_exportador");
                ReportPropertyChanged("codi_exportador");
            }
        }
        private global::System.String _codi_fabricante;
        /// <summary>
        /// Código do fabricante Estrangeiro utilizado no Sistema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String codi_fabricante {
            get {
                return _codi_fabricante;
            }
            set {
                ReportPropertyChanging("codi_fabricante");
                _codi_fabricante = StructuralObject.SetValidValue(value, true, "codi_fabricante");
                ReportPropertyChanged("codi_fabricante");
            }
        }
        private global::System.Decimal _valo_afrmm;
        /// <summary>
        /// Valor da AFRMM (Adicional ao Frete para Renovação da Marinha Mercante) em moeda nacional referente à operação de importação.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_afrmm {
            get {
                return _valo_afrmm;
            }
            set {
                ReportPropertyChanging("valo_afrmm");
                _valo_afrmm = StructuralObject.SetValidValue(value, "valo_afrmm");
                ReportPropertyChanged("valo_afrmm");
            }
        }
    }
    
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_nfe_item_rastro_medicamento")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class fiscal_nfe_item_rastro_medicamento : EntityObject {
        public static fiscal_nfe_item_rastro_medicamento Createfiscal_nfe_item_rastro_medicamento(global::System.Int32 codi_nfe_item_rastro_medicamento) {
            global::Ralritor.fiscal_nfe_item_rastro_medicamento fiscal_nfe_item_rastro_medicamento = new global::Ralritor.fiscal_nfe_item_rastro_medicamento();
            fiscal_nfe_item_rastro_medicamento.codi_nfe_item_rastro_medicamento = codi_nfe_item_rastro_medicamento;
            return fiscal_nfe_item_rastro_medicamento;
        }
        private global::System.Int32 _codi_nfe_item_rastro_medicamento;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_nfe_item_rastro_medicamento {
            get {
                return _codi_nfe_item_rastro_medicamento;
            }
            set {
                if (_codi_nfe_item_rastro_medicamento != value) {
                    ReportPropertyChanging("codi_nfe_item_rastro_medicamento");
                    _codi_nfe_item_rastro_medicamento = StructuralObject.SetValidValue(value, "codi_nfe_item_rastro_medicamento");
                    ReportPropertyChanged("codi_nfe_item_rastro_medicamento");
                }
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_nfe_item;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_nfe_item {
            get {
                return _codi_nfe_item;
            }
            set {
                ReportPropertyChanging("codi_nfe_item");
                _codi_nfe_item = StructuralObject.SetValidValue(value, "codi_nfe_item");
                ReportPropertyChanged("codi_nfe_item");
            }
        }
        private global::System.String _nume_codigo_produto_anvisa;
        /// <summary>
        /// Numero: Número de código de produto da ANVISA.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_codigo_produto_anvisa {
            get {
                return _nume_codigo_produto_anvisa;
            }
            set {
                ReportPropertyChanging("nume_codigo_produto_anvisa");
                _nume_codigo_produto_anvisa = StructuralObject.SetValidValue(value, true, "nume_codigo_produto_anvisa");
                ReportPropertyChanged("nume_codigo_produto_anvisa");
            }
        }
        private global::System.Nullable<global::System.Decimal> _prec_maximo_consumidor;
        /// <summary>
        /// Preço máximo consumidor: Preço máximo consumidor.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> prec_maximo_consumidor {
            get {
                return _prec_maximo_consumidor;
            }
            set {
                ReportPropertyChanging("prec_maximo_consumidor");
                _prec_maximo_consumidor = StructuralObject.SetValidValue(value, "prec_maximo_consumidor");
                ReportPropertyChanged("prec_maximo_consumidor");
            }
        }
        private global::System.String _nume_lote_produto;
        /// <summary>
        /// Informar o número do lote.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_lote_produto {
            get {
                return _nume_lote_produto;
            }
            set {
                ReportPropertyChanging("nume_lote_produto");
                _nume_lote_produto = StructuralObject.SetValidValue(value, true, "nume_lote_produto");
                ReportPropertyChanged("nume_lote_produto");
            }
        }
        private global::System.Nullable<global::System.Decimal> _qtde_produto_lote;
        /// <summary>
        /// Quantidade de produtos no lote.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> qtde_produto_lote {
            get {
                return _qtde_produto_lote;
            }
            set {
                ReportPropertyChanging("qtde_produto_lote");
                _qtde_produto_lote = StructuralObject.SetValidValue(value, "qtde_produto_lote");
                ReportPropertyChanged("qtde_produto_lote");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_fabricacao;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_fabricacao {
            get {
                return _data_fabricacao;
            }
            set {
                ReportPropertyChanging("data_fabricacao");
                _data_fabricacao = StructuralObject.SetValidValue(value, "data_fabricacao");
                ReportPropertyChanged("data_fabricacao");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_vencimento;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_vencimento {
            get {
                return _data_vencimento;
            }
            set {
                ReportPropertyChanging("data_vencimento");
                _data_vencimento = StructuralObject.SetValidValue(value, "data_vencimento");
                ReportPropertyChanged("data_vencimento");
            }
        }
    }
    
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_nfe_local_entrega")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class fiscal_nfe_local_entrega : EntityObject {
        public static fiscal_nfe_local_entrega Createfiscal_nfe_local_entrega(global::System.Int32 codi_nfe_local_entrega) {
            global::Ralritor.fiscal_nfe_local_entrega fiscal_nfe_local_entrega = new global::Ralritor.fiscal_nfe_local_entrega();
            fiscal_nfe_local_entrega.codi_nfe_local_entrega = codi_nfe_local_entrega;
            return fiscal_nfe_local_entrega;
        }
        private global::System.Int32 _codi_nfe_local_entrega;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_nfe_local_entrega {
            get {
                return _codi_nfe_local_entrega;
            }
            set {
                if (_codi_nfe_local_entrega != value) {
                    ReportPropertyChanging("codi_nfe_local_entrega");
                    _codi_nfe_local_entrega = StructuralObject.SetValidValue(value, "codi_nfe_local_entrega");
                    ReportPropertyChanged("codi_nfe_local_entrega");
                }
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_nfe;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_nfe {
            get {
                return _codi_nfe;
            }
            set {
                ReportPropertyChanging("codi_nfe");
                _codi_nfe = StructuralObject.SetValidValue(value, "codi_nfe");
                ReportPropertyChanged("codi_nfe");
            }
        }
        private global::System.String _nome_razao_social;
        /// <summary>
        /// Nome/Razão Social
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_razao_social {
            get {
                return _nome_razao_social;
            }
            set {
                ReportPropertyChanging("nome_razao_social");
                _nome_razao_social = StructuralObject.SetValidValue(value, true, "nome_razao_social");
                ReportPropertyChanged("nome_razao_social");
            }
        }
        private global::System.String _nume_cnpj;
        /// <summary>
        /// Número do CNPJ completo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_cnpj {
            get {
                return _nume_cnpj;
            }
            set {
                ReportPropertyChanging("nume_cnpj");
                _nume_cnpj = StructuralObject.SetValidValue(value, true, "nume_cnpj");
                ReportPropertyChanged("nume_cnpj");
            }
        }
        private global::System.String _nume_cpf;
        /// <summary>
        /// Número do CPF completo
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_cpf {
            get {
                return _nume_cpf;
            }
            set {
                ReportPropertyChanging("nume_cpf");
                _nume_cpf = StructuralObject.SetValidValue(value, true, "nume_cpf");
                ReportPropertyChanged("nume_cpf");
            }
        }
        private global::System.String _nume_ie;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_ie {
            get {
                return _nume_ie;
            }
            set {
                ReportPropertyChanging("nume_ie");
                _nume_ie = StructuralObject.SetValidValue(value, true, "nume_ie");
                ReportPropertyChanged("nume_ie");
            }
        }
        private global::System.String _ende_logradouro;
        /// <summary>
        /// Logradouro
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_logradouro {
            get {
                return _ende_logradouro;
            }
            set {
                ReportPropertyChanging("ende_logradouro");
                _ende_logradouro = StructuralObject.SetValidValue(value, true, "ende_logradouro");
                ReportPropertyChanged("ende_logradouro");
            }
        }
        private global::System.String _ende_nume;
        /// <summary>
        /// Número
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_nume {
            get {
                return _ende_nume;
            }
            set {
                ReportPropertyChanging("ende_nume");
                _ende_nume = StructuralObject.SetValidValue(value, true, "ende_nume");
                ReportPropertyChanged("ende_nume");
            }
        }
        private global::System.String _ende_complemento;
        /// <summary>
        /// Complemento
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_complemento {
            get {
                return _ende_complemento;
            }
            set {
                ReportPropertyChanging("ende_complemento");
                _ende_complemento = StructuralObject.SetValidValue(value, true, "ende_complemento");
                ReportPropertyChanged("ende_complemento");
            }
        }
        private global::System.String _ende_bairro;
        /// <summary>
        /// Bairro
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_bairro {
            get {
                return _ende_bairro;
            }
            set {
                ReportPropertyChanging("ende_bairro");
                _ende_bairro = StructuralObject.SetValidValue(value, true, "ende_bairro");
                ReportPropertyChanged("ende_bairro");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_municipio;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_municipio {
            get {
                return _codi_municipio;
            }
            set {
                ReportPropertyChanging("codi_municipio");
                _codi_municipio = StructuralObject.SetValidValue(value, "codi_municipio");
                ReportPropertyChanged("codi_municipio");
            }
        }
        private global::System.String _ende_cep;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_cep {
            get {
                return _ende_cep;
            }
            set {
                ReportPropertyChanging("ende_cep");
                _ende_cep = StructuralObject.SetValidValue(value, true, "ende_cep");
                ReportPropertyChanged("ende_cep");
            }
        }
        private global::System.String _fone_celular;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String fone_celular {
            get {
                return _fone_celular;
            }
            set {
                ReportPropertyChanging("fone_celular");
                _fone_celular = StructuralObject.SetValidValue(value, true, "fone_celular");
                ReportPropertyChanged("fone_celular");
            }
        }
        
        #region Navigation Properties
        
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_nfefiscal_nfe_local_entrega", "fiscal_nfe")]
        public fiscal_nfe fiscal_nfe {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_nfe>("RalritorModelo.fiscal_nfefiscal_nfe_local_entrega", "fiscal_nfe").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_nfe>("RalritorModelo.fiscal_nfefiscal_nfe_local_entrega", "fiscal_nfe").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<fiscal_nfe> fiscal_nfeReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_nfe>("RalritorModelo.fiscal_nfefiscal_nfe_local_entrega", "fiscal_nfe");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<fiscal_nfe>("RalritorModelo.fiscal_nfefiscal_nfe_local_entrega", "fiscal_nfe", value);
                }
            }
        }

        #endregion
    }
    
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_nfe_modalidade_pagamento")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class fiscal_nfe_modalidade_pagamento : EntityObject {
        public static fiscal_nfe_modalidade_pagamento Createfiscal_nfe_modalidade_pagamento(global::System.Int32 codi_nfe_modalidade_pagamento, global::System.Int16 nume_modalidade, global::System.Decimal valo_modalidade, global::System.Int16 nume_parcela, global::System.Int16 codi_bandeira_cartao_nfe) {
            global::Ralritor.fiscal_nfe_modalidade_pagamento fiscal_nfe_modalidade_pagamento = new global::Ralritor.fiscal_nfe_modalidade_pagamento();
            fiscal_nfe_modalidade_pagamento.codi_nfe_modalidade_pagamento = codi_nfe_modalidade_pagamento;
            fiscal_nfe_modalidade_pagamento.nume_modalidade = nume_modalidade;
            fiscal_nfe_modalidade_pagamento.valo_modalidade = valo_modalidade;
            fiscal_nfe_modalidade_pagamento.nume_parcela = nume_parcela;
            fiscal_nfe_modalidade_pagamento.codi_bandeira_cartao_nfe = codi_bandeira_cartao_nfe;
            return fiscal_nfe_modalidade_pagamento;
        }
        private global::System.Int32 _codi_nfe_modalidade_pagamento;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_nfe_modalidade_pagamento {
            get {
                return _codi_nfe_modalidade_pagamento;
            }
            set {
                if (_codi_nfe_modalidade_pagamento != value) {
                    ReportPropertyChanging("codi_nfe_modalidade_pagamento");
                    _codi_nfe_modalidade_pagamento = StructuralObject.SetValidValue(value, "codi_nfe_modalidade_pagamento");
                    ReportPropertyChanged("codi_nfe_modalidade_pagamento");
                }
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_nfe;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_nfe {
            get {
                return _codi_nfe;
            }
            set {
                ReportPropertyChanging("codi_nfe");
                _codi_nfe = StructuralObject.SetValidValue(value, "codi_nfe");
                ReportPropertyChanged("codi_nfe");
            }
        }
        private global::System.Int16 _nume_modalidade;
        /// <summary>
        /// 01 = Dinheiro
        /// 02 = Cheque
        /// 03 = Cartão de Crédito
        /// 04 = Cartão de Debito
        /// 05 = Crédito Loja
        /// 10 = Vale Alimentação
        /// 11 = Vale Refeição
        /// 12 = Vale Presente
        /// 13 = Vale Combustível
        /// 99 = Outros
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 nume_modalidade {
            get {
                return _nume_modalidade;
            }
            set {
                ReportPropertyChanging("nume_modalidade");
                _nume_modalidade = StructuralObject.SetValidValue(value, "nume_modalidade");
                ReportPropertyChanged("nume_modalidade");
            }
        }
        private global::System.Decimal _valo_modalidade;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_modalidade {
            get {
                return _valo_modalidade;
            }
            set {
                ReportPropertyChanging("valo_modalidade");
                _valo_modalidade = StructuralObject.SetValidValue(value, "valo_modalidade");
                ReportPropertyChanged("valo_modalidade");
            }
        }
        private global::System.Int16 _nume_parcela;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 nume_parcela {
            get {
                return _nume_parcela;
            }
            set {
                ReportPropertyChanging("nume_parcela");
                _nume_parcela = StructuralObject.SetValidValue(value, "nume_parcela");
                ReportPropertyChanged("nume_parcela");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_vencimento;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_vencimento {
            get {
                return _data_vencimento;
            }
            set {
                ReportPropertyChanging("data_vencimento");
                _data_vencimento = StructuralObject.SetValidValue(value, "data_vencimento");
                ReportPropertyChanged("data_vencimento");
            }
        }
        private global::System.String _nume_duplicata;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_duplicata {
            get {
                return _nume_duplicata;
            }
            set {
                ReportPropertyChanging("nume_duplicata");
                _nume_duplicata = StructuralObject.SetValidValue(value, true, "nume_duplicata");
                ReportPropertyChanged("nume_duplicata");
            }
        }
        private global::System.Int16 _codi_bandeira_cartao_nfe;
        /// <summary>
        /// Indicador da bandeira da operadora de cartão de crédito/débito
        /// 01 = Visa
        /// 02 = Mastercard
        /// 03 = American Express
        /// 04 = Sorocred
        /// 05 = Diners Club
        /// 06 = Elo
        /// 07 = Hipercard
        /// 08 = Aura
        /// 09 = Cabal 
        /// 99 = Outros
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_bandeira_cartao_nfe {
            get {
                return _codi_bandeira_cartao_nfe;
            }
            set {
                ReportPropertyChanging("codi_bandeira_cartao_nfe");
                _codi_bandeira_cartao_nfe = StructuralObject.SetValidValue(value, "codi_bandeira_cartao_nfe");
                ReportPropertyChanged("codi_bandeira_cartao_nfe");
            }
        }
        private global::System.String _nume_autorizacao_meio_eletronico;
        /// <summary>
        /// NSU: Número de Seqüência Única da Transação Cartão
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_autorizacao_meio_eletronico {
            get {
                return _nume_autorizacao_meio_eletronico;
            }
            set {
                ReportPropertyChanging("nume_autorizacao_meio_eletronico");
                _nume_autorizacao_meio_eletronico = StructuralObject.SetValidValue(value, true, "nume_autorizacao_meio_eletronico");
                ReportPropertyChanged("nume_autorizacao_meio_eletronico");
            }
        }
        private global::System.String _desc_modalidade_outros;
        /// <summary>
        /// Informe a descrição quando a modalidade for outros
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_modalidade_outros {
            get {
                return _desc_modalidade_outros;
            }
            set {
                ReportPropertyChanging("desc_modalidade_outros");
                _desc_modalidade_outros = StructuralObject.SetValidValue(value, true, "desc_modalidade_outros");
                ReportPropertyChanged("desc_modalidade_outros");
            }
        }
    }
}
