namespace Ralritor {
    using System;
    using System.ComponentModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    #region Entidades
    
    /// <summary>
    /// Nenhuma documentação de metadados disponível.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_promocao_produto")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_promocao_produto : EntityObject {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um novo objeto de entidade ralritor_promocao_produto.
        /// </summary>
        /// <param name="codi_ralritor_promocao_produto">Valor inicial da propriedade codi_ralritor_promocao_produto.</param>
        public static ralritor_promocao_produto Createsupra_promocao_produto(global::System.Int32 codi_ralritor_promocao_produto) {
            ralritor_promocao_produto ralritor_promocao_produto = new ralritor_promocao_produto();
            ralritor_promocao_produto.codi_ralritor_promocao_produto = codi_ralritor_promocao_produto;
            return ralritor_promocao_produto;
        }
        #endregion
        #region Propriedades primitivas
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_ralritor_promocao_produto {
            get {
                return _codi_ralritor_promocao_produto;
            }
            set {
                if (_codi_ralritor_promocao_produto != value) {
                    codi_ralritor_promocao_produtoChanging(value);
                    ReportPropertyChanging("codi_ralritor_promocao_produto");
                    _codi_ralritor_promocao_produto = StructuralObject.SetValidValue(value, "codi_ralritor_promocao_produto");
                    ReportPropertyChanged("codi_ralritor_promocao_produto");
                    codi_ralritor_promocao_produtoChanged();
                }
            }
        }
        private global::System.Int32 _codi_ralritor_promocao_produto;
        partial void codi_ralritor_promocao_produtoChanging(global::System.Int32 value);
        partial void codi_ralritor_promocao_produtoChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String titu_promocao {
            get {
                return _titu_promocao;
            }
            set {
                titu_promocaoChanging(value);
                ReportPropertyChanging("titu_promocao");
                _titu_promocao = StructuralObject.SetValidValue(value, true, "titu_promocao");
                ReportPropertyChanged("titu_promocao");
                titu_promocaoChanged();
            }
        }
        private global::System.String _titu_promocao;
        partial void titu_promocaoChanging(global::System.String value);
        partial void titu_promocaoChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_promocao {
            get {
                return _tipo_promocao;
            }
            set {
                tipo_promocaoChanging(value);
                ReportPropertyChanging("tipo_promocao");
                _tipo_promocao = StructuralObject.SetValidValue(value, true, "tipo_promocao");
                ReportPropertyChanged("tipo_promocao");
                tipo_promocaoChanged();
            }
        }
        private global::System.String _tipo_promocao;
        partial void tipo_promocaoChanging(global::System.String value);
        partial void tipo_promocaoChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa {
            get {
                return _codi_empresa;
            }
            set {
                codi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                codi_empresaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        partial void codi_empresaChanging(Nullable<global::System.Int16> value);
        partial void codi_empresaChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_hora_inicio {
            get {
                return _data_hora_inicio;
            }
            set {
                data_hora_inicioChanging(value);
                ReportPropertyChanging("data_hora_inicio");
                _data_hora_inicio = StructuralObject.SetValidValue(value, "data_hora_inicio");
                ReportPropertyChanged("data_hora_inicio");
                data_hora_inicioChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_hora_inicio;
        partial void data_hora_inicioChanging(Nullable<global::System.DateTime> value);
        partial void data_hora_inicioChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_hora_final {
            get {
                return _data_hora_final;
            }
            set {
                data_hora_finalChanging(value);
                ReportPropertyChanging("data_hora_final");
                _data_hora_final = StructuralObject.SetValidValue(value, "data_hora_final");
                ReportPropertyChanged("data_hora_final");
                data_hora_finalChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_hora_final;
        partial void data_hora_finalChanging(Nullable<global::System.DateTime> value);
        partial void data_hora_finalChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_promocao {
            get {
                return _obse_promocao;
            }
            set {
                obse_promocaoChanging(value);
                ReportPropertyChanging("obse_promocao");
                _obse_promocao = StructuralObject.SetValidValue(value, true, "obse_promocao");
                ReportPropertyChanged("obse_promocao");
                obse_promocaoChanged();
            }
        }
        private global::System.String _obse_promocao;
        partial void obse_promocaoChanging(global::System.String value);
        partial void obse_promocaoChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> qtde_inicial {
            get {
                return _qtde_inicial;
            }
            set {
                qtde_inicialChanging(value);
                ReportPropertyChanging("qtde_inicial");
                _qtde_inicial = StructuralObject.SetValidValue(value, "qtde_inicial");
                ReportPropertyChanged("qtde_inicial");
                qtde_inicialChanged();
            }
        }
        private Nullable<global::System.Int16> _qtde_inicial;
        partial void qtde_inicialChanging(Nullable<global::System.Int16> value);
        partial void qtde_inicialChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> qtde_final {
            get {
                return _qtde_final;
            }
            set {
                qtde_finalChanging(value);
                ReportPropertyChanging("qtde_final");
                _qtde_final = StructuralObject.SetValidValue(value, "qtde_final");
                ReportPropertyChanged("qtde_final");
                qtde_finalChanged();
            }
        }
        private Nullable<global::System.Int16> _qtde_final;
        partial void qtde_finalChanging(Nullable<global::System.Int16> value);
        partial void qtde_finalChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> prec_unitario_promocao {
            get {
                return _prec_unitario_promocao;
            }
            set {
                prec_unitario_promocaoChanging(value);
                ReportPropertyChanging("prec_unitario_promocao");
                _prec_unitario_promocao = StructuralObject.SetValidValue(value, "prec_unitario_promocao");
                ReportPropertyChanged("prec_unitario_promocao");
                prec_unitario_promocaoChanged();
            }
        }
        private Nullable<global::System.Decimal> _prec_unitario_promocao;
        partial void prec_unitario_promocaoChanging(Nullable<global::System.Decimal> value);
        partial void prec_unitario_promocaoChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.SByte> tipo_preco_padrao {
            get {
                return _tipo_preco_padrao;
            }
            set {
                tipo_preco_padraoChanging(value);
                ReportPropertyChanging("tipo_preco_padrao");
                _tipo_preco_padrao = StructuralObject.SetValidValue(value, "tipo_preco_padrao");
                ReportPropertyChanged("tipo_preco_padrao");
                tipo_preco_padraoChanged();
            }
        }
        private Nullable<global::System.SByte> _tipo_preco_padrao;
        partial void tipo_preco_padraoChanging(Nullable<global::System.SByte> value);
        partial void tipo_preco_padraoChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_forma_pagamento {
            get {
                return _codi_forma_pagamento;
            }
            set {
                codi_forma_pagamentoChanging(value);
                ReportPropertyChanging("codi_forma_pagamento");
                _codi_forma_pagamento = StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                ReportPropertyChanged("codi_forma_pagamento");
                codi_forma_pagamentoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_forma_pagamento;
        partial void codi_forma_pagamentoChanging(Nullable<global::System.Int16> value);
        partial void codi_forma_pagamentoChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento {
            get {
                return _codi_relacionamento;
            }
            set {
                codi_relacionamentoChanging(value);
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
                codi_relacionamentoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;
        partial void codi_relacionamentoChanging(Nullable<global::System.Int16> value);
        partial void codi_relacionamentoChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_departamento {
            get {
                return _codi_departamento;
            }
            set {
                codi_departamentoChanging(value);
                ReportPropertyChanging("codi_departamento");
                _codi_departamento = StructuralObject.SetValidValue(value, "codi_departamento");
                ReportPropertyChanged("codi_departamento");
                codi_departamentoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_departamento;
        partial void codi_departamentoChanging(Nullable<global::System.Int16> value);
        partial void codi_departamentoChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_desconto {
            get {
                return _perc_desconto;
            }
            set {
                perc_descontoChanging(value);
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
                perc_descontoChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto;
        partial void perc_descontoChanging(Nullable<global::System.Decimal> value);
        partial void perc_descontoChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_acrescimo {
            get {
                return _perc_acrescimo;
            }
            set {
                perc_acrescimoChanging(value);
                ReportPropertyChanging("perc_acrescimo");
                _perc_acrescimo = StructuralObject.SetValidValue(value, "perc_acrescimo");
                ReportPropertyChanged("perc_acrescimo");
                perc_acrescimoChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_acrescimo;
        partial void perc_acrescimoChanging(Nullable<global::System.Decimal> value);
        partial void perc_acrescimoChanged();
        #endregion
        #region Propriedades de navegação
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_promocao_produtosupra_promocao_produto_associacao", "ralritor_promocao_produto_associacao")]
        public EntityCollection<ralritor_promocao_produto_associacao> ralritor_promocao_produto_associacao {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_promocao_produto_associacao>("RalritorModelo.ralritor_promocao_produtosupra_promocao_produto_associacao", "ralritor_promocao_produto_associacao");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_promocao_produto_associacao>("RalritorModelo.ralritor_promocao_produtosupra_promocao_produto_associacao", "ralritor_promocao_produto_associacao", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Nenhuma documentação de metadados disponível.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_promocao_produto_associacao")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_promocao_produto_associacao : EntityObject {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um novo objeto de entidade ralritor_promocao_produto_associacao.
        /// </summary>
        /// <param name="codi_ralritor_promocao_produto_associacao">Valor inicial da propriedade codi_ralritor_promocao_produto_associacao.</param>
        public static ralritor_promocao_produto_associacao Createsupra_promocao_produto_associacao(global::System.Int32 codi_ralritor_promocao_produto_associacao) {
            ralritor_promocao_produto_associacao ralritor_promocao_produto_associacao = new ralritor_promocao_produto_associacao();
            ralritor_promocao_produto_associacao.codi_ralritor_promocao_produto_associacao = codi_ralritor_promocao_produto_associacao;
            return ralritor_promocao_produto_associacao;
        }
        #endregion
        #region Propriedades primitivas
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_ralritor_promocao_produto_associacao {
            get {
                return _codi_ralritor_promocao_produto_associacao;
            }
            set {
                if (_codi_ralritor_promocao_produto_associacao != value) {
                    codi_ralritor_promocao_produto_associacaoChanging(value);
                    ReportPropertyChanging("codi_ralritor_promocao_produto_associacao");
                    _codi_ralritor_promocao_produto_associacao = StructuralObject.SetValidValue(value, "codi_ralritor_promocao_produto_associacao");
                    ReportPropertyChanged("codi_ralritor_promocao_produto_associacao");
                    codi_ralritor_promocao_produto_associacaoChanged();
                }
            }
        }
        private global::System.Int32 _codi_ralritor_promocao_produto_associacao;
        partial void codi_ralritor_promocao_produto_associacaoChanging(global::System.Int32 value);
        partial void codi_ralritor_promocao_produto_associacaoChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_promocao {
            get {
                return _codi_promocao;
            }
            set {
                codi_promocaoChanging(value);
                ReportPropertyChanging("codi_promocao");
                _codi_promocao = StructuralObject.SetValidValue(value, "codi_promocao");
                ReportPropertyChanged("codi_promocao");
                codi_promocaoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_promocao;
        partial void codi_promocaoChanging(Nullable<global::System.Int32> value);
        partial void codi_promocaoChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_produto {
            get {
                return _codi_produto;
            }
            set {
                codi_produtoChanging(value);
                ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
                codi_produtoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_produto;
        partial void codi_produtoChanging(Nullable<global::System.Int32> value);
        partial void codi_produtoChanged();
        #endregion
        #region Propriedades de navegação
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_promocao_produtosupra_promocao_produto_associacao", "ralritor_promocao_produto")]
        public ralritor_promocao_produto ralritor_promocao_produto {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_promocao_produto>("RalritorModelo.ralritor_promocao_produtosupra_promocao_produto_associacao", "ralritor_promocao_produto").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_promocao_produto>("RalritorModelo.ralritor_promocao_produtosupra_promocao_produto_associacao", "ralritor_promocao_produto").Value = value;
            }
        }
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_promocao_produto> ralritor_promocao_produtoReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_promocao_produto>("RalritorModelo.ralritor_promocao_produtosupra_promocao_produto_associacao", "ralritor_promocao_produto");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_promocao_produto>("RalritorModelo.ralritor_promocao_produtosupra_promocao_produto_associacao", "ralritor_promocao_produto", value);
                }
            }
        }
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_promocao_produto_associacaosupra_produto", "ralritor_produto")]
        public ralritor_produto ralritor_produto {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_promocao_produto_associacaosupra_produto", "ralritor_produto").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_promocao_produto_associacaosupra_produto", "ralritor_produto").Value = value;
            }
        }
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_produto> ralritor_produtoReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_promocao_produto_associacaosupra_produto", "ralritor_produto");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_produto>("RalritorModelo.ralritor_promocao_produto_associacaosupra_produto", "ralritor_produto", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Nenhuma documentação de metadados disponível.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_promocao_sorteio")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_promocao_sorteio : EntityObject {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um novo objeto de entidade ralritor_promocao_sorteio.
        /// </summary>
        /// <param name="codi_promocao_sorteio">Valor inicial da propriedade codi_promocao_sorteio.</param>
        public static ralritor_promocao_sorteio Createsupra_promocao_sorteio(global::System.Int16 codi_promocao_sorteio) {
            ralritor_promocao_sorteio ralritor_promocao_sorteio = new ralritor_promocao_sorteio();
            ralritor_promocao_sorteio.codi_promocao_sorteio = codi_promocao_sorteio;
            return ralritor_promocao_sorteio;
        }
        #endregion
        #region Propriedades primitivas
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_promocao_sorteio {
            get {
                return _codi_promocao_sorteio;
            }
            set {
                if (_codi_promocao_sorteio != value) {
                    codi_promocao_sorteioChanging(value);
                    ReportPropertyChanging("codi_promocao_sorteio");
                    _codi_promocao_sorteio = StructuralObject.SetValidValue(value, "codi_promocao_sorteio");
                    ReportPropertyChanged("codi_promocao_sorteio");
                    codi_promocao_sorteioChanged();
                }
            }
        }
        private global::System.Int16 _codi_promocao_sorteio;
        partial void codi_promocao_sorteioChanging(global::System.Int16 value);
        partial void codi_promocao_sorteioChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String titu_promocao {
            get {
                return _titu_promocao;
            }
            set {
                titu_promocaoChanging(value);
                ReportPropertyChanging("titu_promocao");
                _titu_promocao = StructuralObject.SetValidValue(value, true, "titu_promocao");
                ReportPropertyChanged("titu_promocao");
                titu_promocaoChanged();
            }
        }
        private global::System.String _titu_promocao;
        partial void titu_promocaoChanging(global::System.String value);
        partial void titu_promocaoChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_promocao {
            get {
                return _obse_promocao;
            }
            set {
                obse_promocaoChanging(value);
                ReportPropertyChanging("obse_promocao");
                _obse_promocao = StructuralObject.SetValidValue(value, true, "obse_promocao");
                ReportPropertyChanged("obse_promocao");
                obse_promocaoChanged();
            }
        }
        private global::System.String _obse_promocao;
        partial void obse_promocaoChanging(global::System.String value);
        partial void obse_promocaoChanged();
        #endregion
        #region Propriedades de navegação
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_promocao_sorteiosupra_cupom_sorteio", "ralritor_cupom_sorteio")]
        public EntityCollection<ralritor_cupom_sorteio> ralritor_cupom_sorteio {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_cupom_sorteio>("RalritorModelo.ralritor_promocao_sorteiosupra_cupom_sorteio", "ralritor_cupom_sorteio");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_cupom_sorteio>("RalritorModelo.ralritor_promocao_sorteiosupra_cupom_sorteio", "ralritor_cupom_sorteio", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Nenhuma documentação de metadados disponível.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_romaneio_entrega")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_romaneio_entrega : EntityObject {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um novo objeto de entidade ralritor_romaneio_entrega.
        /// </summary>
        /// <param name="codi_romaneio_entrega">Valor inicial da propriedade codi_romaneio_entrega.</param>
        public static ralritor_romaneio_entrega Createsupra_romaneio_entrega(global::System.Int32 codi_romaneio_entrega) {
            ralritor_romaneio_entrega ralritor_romaneio_entrega = new ralritor_romaneio_entrega();
            ralritor_romaneio_entrega.codi_romaneio_entrega = codi_romaneio_entrega;
            return ralritor_romaneio_entrega;
        }
        #endregion
        #region Propriedades primitivas
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_romaneio_entrega {
            get {
                return _codi_romaneio_entrega;
            }
            set {
                if (_codi_romaneio_entrega != value) {
                    codi_romaneio_entregaChanging(value);
                    ReportPropertyChanging("codi_romaneio_entrega");
                    _codi_romaneio_entrega = StructuralObject.SetValidValue(value, "codi_romaneio_entrega");
                    ReportPropertyChanged("codi_romaneio_entrega");
                    codi_romaneio_entregaChanged();
                }
            }
        }
        private global::System.Int32 _codi_romaneio_entrega;
        partial void codi_romaneio_entregaChanging(global::System.Int32 value);
        partial void codi_romaneio_entregaChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa {
            get {
                return _codi_empresa;
            }
            set {
                codi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                codi_empresaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        partial void codi_empresaChanging(Nullable<global::System.Int16> value);
        partial void codi_empresaChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_usuario {
            get {
                return _codi_usuario;
            }
            set {
                codi_usuarioChanging(value);
                ReportPropertyChanging("codi_usuario");
                _codi_usuario = StructuralObject.SetValidValue(value, "codi_usuario");
                ReportPropertyChanged("codi_usuario");
                codi_usuarioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_usuario;
        partial void codi_usuarioChanging(Nullable<global::System.Int16> value);
        partial void codi_usuarioChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String iden_romaneio {
            get {
                return _iden_romaneio;
            }
            set {
                iden_romaneioChanging(value);
                ReportPropertyChanging("iden_romaneio");
                _iden_romaneio = StructuralObject.SetValidValue(value, true, "iden_romaneio");
                ReportPropertyChanged("iden_romaneio");
                iden_romaneioChanged();
            }
        }
        private global::System.String _iden_romaneio;
        partial void iden_romaneioChanging(global::System.String value);
        partial void iden_romaneioChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_romaneio {
            get {
                return _data_romaneio;
            }
            set {
                data_romaneioChanging(value);
                ReportPropertyChanging("data_romaneio");
                _data_romaneio = StructuralObject.SetValidValue(value, "data_romaneio");
                ReportPropertyChanged("data_romaneio");
                data_romaneioChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_romaneio;
        partial void data_romaneioChanging(Nullable<global::System.DateTime> value);
        partial void data_romaneioChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String situ_romaneio {
            get {
                return _situ_romaneio;
            }
            set {
                situ_romaneioChanging(value);
                ReportPropertyChanging("situ_romaneio");
                _situ_romaneio = StructuralObject.SetValidValue(value, true, "situ_romaneio");
                ReportPropertyChanged("situ_romaneio");
                situ_romaneioChanged();
            }
        }
        private global::System.String _situ_romaneio;
        partial void situ_romaneioChanging(global::System.String value);
        partial void situ_romaneioChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_romaneio {
            get {
                return _obse_romaneio;
            }
            set {
                obse_romaneioChanging(value);
                ReportPropertyChanging("obse_romaneio");
                _obse_romaneio = StructuralObject.SetValidValue(value, true, "obse_romaneio");
                ReportPropertyChanged("obse_romaneio");
                obse_romaneioChanged();
            }
        }
        private global::System.String _obse_romaneio;
        partial void obse_romaneioChanging(global::System.String value);
        partial void obse_romaneioChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String regi_log {
            get {
                return _regi_log;
            }
            set {
                regi_logChanging(value);
                ReportPropertyChanging("regi_log");
                _regi_log = StructuralObject.SetValidValue(value, true, "regi_log");
                ReportPropertyChanged("regi_log");
                regi_logChanged();
            }
        }
        private global::System.String _regi_log;
        partial void regi_logChanging(global::System.String value);
        partial void regi_logChanged();
        #endregion
        #region Propriedades de navegação
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_romaneio_entregasupra_romaneio_entrega_item", "ralritor_romaneio_entrega_item")]
        public EntityCollection<ralritor_romaneio_entrega_item> ralritor_romaneio_entrega_item {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_romaneio_entrega_item>("RalritorModelo.ralritor_romaneio_entregasupra_romaneio_entrega_item", "ralritor_romaneio_entrega_item");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_romaneio_entrega_item>("RalritorModelo.ralritor_romaneio_entregasupra_romaneio_entrega_item", "ralritor_romaneio_entrega_item", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Nenhuma documentação de metadados disponível.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_romaneio_entrega_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_romaneio_entrega_item : EntityObject {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um novo objeto de entidade ralritor_romaneio_entrega_item.
        /// </summary>
        /// <param name="codi_romaneio_entrega_item">Valor inicial da propriedade codi_romaneio_entrega_item.</param>
        /// <param name="codi_venda">Valor inicial da propriedade codi_venda.</param>
        /// <param name="codi_prevenda">Valor inicial da propriedade codi_prevenda.</param>
        public static ralritor_romaneio_entrega_item Createsupra_romaneio_entrega_item(global::System.Int32 codi_romaneio_entrega_item, global::System.Int32 codi_venda, global::System.Int32 codi_prevenda) {
            ralritor_romaneio_entrega_item ralritor_romaneio_entrega_item = new ralritor_romaneio_entrega_item();
            ralritor_romaneio_entrega_item.codi_romaneio_entrega_item = codi_romaneio_entrega_item;
            ralritor_romaneio_entrega_item.codi_venda = codi_venda;
            ralritor_romaneio_entrega_item.codi_prevenda = codi_prevenda;
            return ralritor_romaneio_entrega_item;
        }
        #endregion
        #region Propriedades primitivas
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_romaneio_entrega_item {
            get {
                return _codi_romaneio_entrega_item;
            }
            set {
                if (_codi_romaneio_entrega_item != value) {
                    codi_romaneio_entrega_itemChanging(value);
                    ReportPropertyChanging("codi_romaneio_entrega_item");
                    _codi_romaneio_entrega_item = StructuralObject.SetValidValue(value, "codi_romaneio_entrega_item");
                    ReportPropertyChanged("codi_romaneio_entrega_item");
                    codi_romaneio_entrega_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_romaneio_entrega_item;
        partial void codi_romaneio_entrega_itemChanging(global::System.Int32 value);
        partial void codi_romaneio_entrega_itemChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_romaneio_entrega {
            get {
                return _codi_romaneio_entrega;
            }
            set {
                codi_romaneio_entregaChanging(value);
                ReportPropertyChanging("codi_romaneio_entrega");
                _codi_romaneio_entrega = StructuralObject.SetValidValue(value, "codi_romaneio_entrega");
                ReportPropertyChanged("codi_romaneio_entrega");
                codi_romaneio_entregaChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_romaneio_entrega;
        partial void codi_romaneio_entregaChanging(Nullable<global::System.Int32> value);
        partial void codi_romaneio_entregaChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_venda {
            get {
                return _codi_venda;
            }
            set {
                codi_vendaChanging(value);
                ReportPropertyChanging("codi_venda");
                _codi_venda = StructuralObject.SetValidValue(value, "codi_venda");
                ReportPropertyChanged("codi_venda");
                codi_vendaChanged();
            }
        }
        private global::System.Int32 _codi_venda;
        partial void codi_vendaChanging(global::System.Int32 value);
        partial void codi_vendaChanged();
        
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_prevenda {
            get {
                return _codi_prevenda;
            }
            set {
                codi_prevendaChanging(value);
                ReportPropertyChanging("codi_prevenda");
                _codi_prevenda = StructuralObject.SetValidValue(value, "codi_prevenda");
                ReportPropertyChanged("codi_prevenda");
                codi_prevendaChanged();
            }
        }
        private global::System.Int32 _codi_prevenda;
        partial void codi_prevendaChanging(global::System.Int32 value);
        partial void codi_prevendaChanged();
        #endregion
    }
    #endregion
    
}
