using System;

namespace Gourmet
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GourmetModelo", Name="ralritor_produto")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_produto : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto ralritor_produto novo.
        /// </summary>
        /// <param name="codi_produto">Valor inicial da propriedade codi_produto.</param>
        /// <param name="codi_barras">Valor inicial da propriedade codi_barras.</param>
        /// <param name="qtde_unidade_embalagem">Valor inicial da propriedade qtde_unidade_embalagem.</param>
        /// <param name="prec_unitario1">Valor inicial da propriedade prec_unitario1.</param>
        /// <param name="prec_unitario2">Valor inicial da propriedade prec_unitario2.</param>
        /// <param name="prec_embalagem1">Valor inicial da propriedade prec_embalagem1.</param>
        /// <param name="prec_embalagem2">Valor inicial da propriedade prec_embalagem2.</param>
        public static ralritor_produto Createralritor_produto(global::System.Int32 codi_produto, global::System.Int64 codi_barras, global::System.Int16 qtde_unidade_embalagem, global::System.Decimal prec_unitario1, global::System.Decimal prec_unitario2, global::System.Decimal prec_embalagem1, global::System.Decimal prec_embalagem2)
        {
            ralritor_produto ralritor_produto = new ralritor_produto();
            ralritor_produto.codi_produto = codi_produto;
            ralritor_produto.codi_barras = codi_barras;
            ralritor_produto.qtde_unidade_embalagem = qtde_unidade_embalagem;
            ralritor_produto.prec_unitario1 = prec_unitario1;
            ralritor_produto.prec_unitario2 = prec_unitario2;
            ralritor_produto.prec_embalagem1 = prec_embalagem1;
            ralritor_produto.prec_embalagem2 = prec_embalagem2;
            return ralritor_produto;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                if (_codi_produto != value)
                {
                    Oncodi_produtoChanging(value);
                    ReportPropertyChanging("codi_produto");
                    _codi_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_produto");
                    ReportPropertyChanged("codi_produto");
                    Oncodi_produtoChanged();
                }
            }
        }
        private global::System.Int32 _codi_produto;
        partial void Oncodi_produtoChanging(global::System.Int32 value);
        partial void Oncodi_produtoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 codi_barras
        {
            get
            {
                return _codi_barras;
            }
            set
            {
                Oncodi_barrasChanging(value);
                ReportPropertyChanging("codi_barras");
                _codi_barras = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_barras");
                ReportPropertyChanged("codi_barras");
                Oncodi_barrasChanged();
            }
        }
        private global::System.Int64 _codi_barras;
        partial void Oncodi_barrasChanging(global::System.Int64 value);
        partial void Oncodi_barrasChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_produto
        {
            get
            {
                return _nome_produto;
            }
            set
            {
                Onnome_produtoChanging(value);
                ReportPropertyChanging("nome_produto");
                _nome_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_produto");
                ReportPropertyChanged("nome_produto");
                Onnome_produtoChanged();
            }
        }
        private global::System.String _nome_produto;
        partial void Onnome_produtoChanging(global::System.String value);
        partial void Onnome_produtoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_departamento_produto
        {
            get
            {
                return _codi_departamento_produto;
            }
            set
            {
                Oncodi_departamento_produtoChanging(value);
                ReportPropertyChanging("codi_departamento_produto");
                _codi_departamento_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_departamento_produto");
                ReportPropertyChanged("codi_departamento_produto");
                Oncodi_departamento_produtoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_departamento_produto;
        partial void Oncodi_departamento_produtoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_departamento_produtoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_unidade_medida_unitaria
        {
            get
            {
                return _codi_unidade_medida_unitaria;
            }
            set
            {
                Oncodi_unidade_medida_unitariaChanging(value);
                ReportPropertyChanging("codi_unidade_medida_unitaria");
                _codi_unidade_medida_unitaria = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_unidade_medida_unitaria");
                ReportPropertyChanged("codi_unidade_medida_unitaria");
                Oncodi_unidade_medida_unitariaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_unidade_medida_unitaria;
        partial void Oncodi_unidade_medida_unitariaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_unidade_medida_unitariaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_unidade_medida_embalagem
        {
            get
            {
                return _codi_unidade_medida_embalagem;
            }
            set
            {
                Oncodi_unidade_medida_embalagemChanging(value);
                ReportPropertyChanging("codi_unidade_medida_embalagem");
                _codi_unidade_medida_embalagem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_unidade_medida_embalagem");
                ReportPropertyChanged("codi_unidade_medida_embalagem");
                Oncodi_unidade_medida_embalagemChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_unidade_medida_embalagem;
        partial void Oncodi_unidade_medida_embalagemChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_unidade_medida_embalagemChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 qtde_unidade_embalagem
        {
            get
            {
                return _qtde_unidade_embalagem;
            }
            set
            {
                Onqtde_unidade_embalagemChanging(value);
                ReportPropertyChanging("qtde_unidade_embalagem");
                _qtde_unidade_embalagem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_unidade_embalagem");
                ReportPropertyChanged("qtde_unidade_embalagem");
                Onqtde_unidade_embalagemChanged();
            }
        }
        private global::System.Int16 _qtde_unidade_embalagem;
        partial void Onqtde_unidade_embalagemChanging(global::System.Int16 value);
        partial void Onqtde_unidade_embalagemChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal prec_unitario1
        {
            get
            {
                return _prec_unitario1;
            }
            set
            {
                Onprec_unitario1Changing(value);
                ReportPropertyChanging("prec_unitario1");
                _prec_unitario1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "prec_unitario1");
                ReportPropertyChanged("prec_unitario1");
                Onprec_unitario1Changed();
            }
        }
        private global::System.Decimal _prec_unitario1;
        partial void Onprec_unitario1Changing(global::System.Decimal value);
        partial void Onprec_unitario1Changed();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal prec_unitario2
        {
            get
            {
                return _prec_unitario2;
            }
            set
            {
                Onprec_unitario2Changing(value);
                ReportPropertyChanging("prec_unitario2");
                _prec_unitario2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "prec_unitario2");
                ReportPropertyChanged("prec_unitario2");
                Onprec_unitario2Changed();
            }
        }
        private global::System.Decimal _prec_unitario2;
        partial void Onprec_unitario2Changing(global::System.Decimal value);
        partial void Onprec_unitario2Changed();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal prec_embalagem1
        {
            get
            {
                return _prec_embalagem1;
            }
            set
            {
                Onprec_embalagem1Changing(value);
                ReportPropertyChanging("prec_embalagem1");
                _prec_embalagem1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "prec_embalagem1");
                ReportPropertyChanged("prec_embalagem1");
                Onprec_embalagem1Changed();
            }
        }
        private global::System.Decimal _prec_embalagem1;
        partial void Onprec_embalagem1Changing(global::System.Decimal value);
        partial void Onprec_embalagem1Changed();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal prec_embalagem2
        {
            get
            {
                return _prec_embalagem2;
            }
            set
            {
                Onprec_embalagem2Changing(value);
                ReportPropertyChanging("prec_embalagem2");
                _prec_embalagem2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "prec_embalagem2");
                ReportPropertyChanged("prec_embalagem2");
                Onprec_embalagem2Changed();
            }
        }
        private global::System.Decimal _prec_embalagem2;
        partial void Onprec_embalagem2Changing(global::System.Decimal value);
        partial void Onprec_embalagem2Changed();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> stat_unidade_fracionavel
        {
            get
            {
                return _stat_unidade_fracionavel;
            }
            set
            {
                Onstat_unidade_fracionavelChanging(value);
                ReportPropertyChanging("stat_unidade_fracionavel");
                _stat_unidade_fracionavel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_unidade_fracionavel");
                ReportPropertyChanged("stat_unidade_fracionavel");
                Onstat_unidade_fracionavelChanged();
            }
        }
        private Nullable<global::System.Boolean> _stat_unidade_fracionavel;
        partial void Onstat_unidade_fracionavelChanging(Nullable<global::System.Boolean> value);
        partial void Onstat_unidade_fracionavelChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> stat_produto_cozinha
        {
            get
            {
                return _stat_produto_cozinha;
            }
            set
            {
                Onstat_produto_cozinhaChanging(value);
                ReportPropertyChanging("stat_produto_cozinha");
                _stat_produto_cozinha = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_produto_cozinha");
                ReportPropertyChanged("stat_produto_cozinha");
                Onstat_produto_cozinhaChanged();
            }
        }
        private Nullable<global::System.Boolean> _stat_produto_cozinha;
        partial void Onstat_produto_cozinhaChanging(Nullable<global::System.Boolean> value);
        partial void Onstat_produto_cozinhaChanged();

        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> stat_produto_bebida
        {
            get
            {
                return _stat_produto_bebida;
            }
            set
            {
                Onstat_produto_bebidaChanging(value);
                ReportPropertyChanging("stat_produto_bebida");
                _stat_produto_bebida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_produto_bebida");
                ReportPropertyChanged("stat_produto_bebida");
                Onstat_produto_bebidaChanged();
            }
        }
        private Nullable<global::System.Boolean> _stat_produto_bebida;
        partial void Onstat_produto_bebidaChanging(Nullable<global::System.Boolean> value);
        partial void Onstat_produto_bebidaChanged();

        #endregion

        #region Propriedades de Navegação
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GourmetModelo", "ralritor_departamento_produtosupra_produto", "ralritor_departamento_produto")]
        public global::Gourmet.ralritor_departamento_produto ralritor_departamento_produto
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Gourmet.ralritor_departamento_produto>("GourmetModelo.ralritor_departamento_produtosupra_produto", "ralritor_departamento_produto").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Gourmet.ralritor_departamento_produto>("GourmetModelo.ralritor_departamento_produtosupra_produto", "ralritor_departamento_produto").Value = value;
            }
        }
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Gourmet.ralritor_departamento_produto> ralritor_departamento_produtoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Gourmet.ralritor_departamento_produto>("GourmetModelo.ralritor_departamento_produtosupra_produto", "ralritor_departamento_produto");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Gourmet.ralritor_departamento_produto>("GourmetModelo.ralritor_departamento_produtosupra_produto", "ralritor_departamento_produto", value);
                }
            }
        }
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GourmetModelo", "ralritor_produtogeral_unidade_medida", "geral_unidade_medida")]
        public global::Gourmet.geral_unidade_medida geral_unidade_medida_unitaria
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Gourmet.geral_unidade_medida>("GourmetModelo.ralritor_produtogeral_unidade_medida", "geral_unidade_medida").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Gourmet.geral_unidade_medida>("GourmetModelo.ralritor_produtogeral_unidade_medida", "geral_unidade_medida").Value = value;
            }
        }
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Gourmet.geral_unidade_medida> geral_unidade_medida_unitariaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Gourmet.geral_unidade_medida>("GourmetModelo.ralritor_produtogeral_unidade_medida", "geral_unidade_medida");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Gourmet.geral_unidade_medida>("GourmetModelo.ralritor_produtogeral_unidade_medida", "geral_unidade_medida", value);
                }
            }
        }
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GourmetModelo", "geral_unidade_medidaralritor_produto_embalagem", "geral_unidade_medida")]
        public global::Gourmet.geral_unidade_medida geral_unidade_medida_embalagem
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Gourmet.geral_unidade_medida>("GourmetModelo.geral_unidade_medidaralritor_produto_embalagem", "geral_unidade_medida").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Gourmet.geral_unidade_medida>("GourmetModelo.geral_unidade_medidaralritor_produto_embalagem", "geral_unidade_medida").Value = value;
            }
        }
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Gourmet.geral_unidade_medida> geral_unidade_medida_embalagemReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Gourmet.geral_unidade_medida>("GourmetModelo.geral_unidade_medidaralritor_produto_embalagem", "geral_unidade_medida");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Gourmet.geral_unidade_medida>("GourmetModelo.geral_unidade_medidaralritor_produto_embalagem", "geral_unidade_medida", value);
                }
            }
        }
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GourmetModelo", "ralritor_produtogourmet_mesa_controle_item", "gourmet_mesa_controle_item")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Gourmet.gourmet_mesa_controle_item> gourmet_mesa_controle_item
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Gourmet.gourmet_mesa_controle_item>("GourmetModelo.ralritor_produtogourmet_mesa_controle_item", "gourmet_mesa_controle_item");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Gourmet.gourmet_mesa_controle_item>("GourmetModelo.ralritor_produtogourmet_mesa_controle_item", "gourmet_mesa_controle_item", value);
                }
            }
        }

        #endregion
    }
}
