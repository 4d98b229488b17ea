namespace Ralritor
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    #region ralritor_departamento_produto
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_departamento_produto")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class ralritor_departamento_produto : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_departamento_produto object.
        /// </summary>
        /// <param name="codi_departamento_produto">Initial value of the codi_departamento_produto property.</param>
        /// <param name="codi_redu_conta_contabil">Initial value of the codi_redu_conta_contabil property.</param>
        public static ralritor_departamento_produto Createsupra_departamento_produto(global::System.Int16 codi_departamento_produto, global::System.Int32 codi_redu_conta_contabil)
        {
            ralritor_departamento_produto ralritor_departamento_produto = new ralritor_departamento_produto();
            ralritor_departamento_produto.codi_departamento_produto = codi_departamento_produto;
            ralritor_departamento_produto.codi_redu_conta_contabil = codi_redu_conta_contabil;
            return ralritor_departamento_produto;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_departamento_produto
        {
            get
            {
                return _codi_departamento_produto;
            }
            set
            {
                if (_codi_departamento_produto != value)
                {
                    ReportPropertyChanging("codi_departamento_produto");
                    _codi_departamento_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_departamento_produto");
                    ReportPropertyChanged("codi_departamento_produto");
                }
            }
        }
        private global::System.Int16 _codi_departamento_produto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_departamento_produto
        {
            get
            {
                return _nome_departamento_produto;
            }
            set
            {
                ReportPropertyChanging("nome_departamento_produto");
                _nome_departamento_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_departamento_produto");
                ReportPropertyChanged("nome_departamento_produto");
            }
        }
        private global::System.String _nome_departamento_produto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_grupo_produto
        {
            get
            {
                return _codi_grupo_produto;
            }
            set
            {
                ReportPropertyChanging("codi_grupo_produto");
                _codi_grupo_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_grupo_produto");
                ReportPropertyChanged("codi_grupo_produto");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_grupo_produto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_combinacao_tributaria
        {
            get
            {
                return _codi_combinacao_tributaria;
            }
            set
            {
                ReportPropertyChanging("codi_combinacao_tributaria");
                _codi_combinacao_tributaria = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_combinacao_tributaria");
                ReportPropertyChanged("codi_combinacao_tributaria");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_combinacao_tributaria;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_ncm_padrao
        {
            get
            {
                return _codi_ncm_padrao;
            }
            set
            {
                ReportPropertyChanging("codi_ncm_padrao");
                _codi_ncm_padrao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_ncm_padrao");
                ReportPropertyChanged("codi_ncm_padrao");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_ncm_padrao;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_natureza_receita_pis_cofins
        {
            get
            {
                return _codi_natureza_receita_pis_cofins;
            }
            set
            {
                ReportPropertyChanging("codi_natureza_receita_pis_cofins");
                _codi_natureza_receita_pis_cofins = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_natureza_receita_pis_cofins");
                ReportPropertyChanged("codi_natureza_receita_pis_cofins");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_natureza_receita_pis_cofins;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional_venda_emp1
        {
            get
            {
                return _codi_conta_operacional_venda_emp1;
            }
            set
            {
                ReportPropertyChanging("codi_conta_operacional_venda_emp1");
                _codi_conta_operacional_venda_emp1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional_venda_emp1");
                ReportPropertyChanged("codi_conta_operacional_venda_emp1");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_operacional_venda_emp1;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo_venda_emp1
        {
            get
            {
                return _codi_centro_custo_venda_emp1;
            }
            set
            {
                ReportPropertyChanging("codi_centro_custo_venda_emp1");
                _codi_centro_custo_venda_emp1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo_venda_emp1");
                ReportPropertyChanged("codi_centro_custo_venda_emp1");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_centro_custo_venda_emp1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional_venda_emp2
        {
            get
            {
                return _codi_conta_operacional_venda_emp2;
            }
            set
            {
                ReportPropertyChanging("codi_conta_operacional_venda_emp2");
                _codi_conta_operacional_venda_emp2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional_venda_emp2");
                ReportPropertyChanged("codi_conta_operacional_venda_emp2");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_operacional_venda_emp2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo_venda_emp2
        {
            get
            {
                return _codi_centro_custo_venda_emp2;
            }
            set
            {
                ReportPropertyChanging("codi_centro_custo_venda_emp2");
                _codi_centro_custo_venda_emp2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo_venda_emp2");
                ReportPropertyChanged("codi_centro_custo_venda_emp2");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_centro_custo_venda_emp2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional_venda_emp3
        {
            get
            {
                return _codi_conta_operacional_venda_emp3;
            }
            set
            {
                ReportPropertyChanging("codi_conta_operacional_venda_emp3");
                _codi_conta_operacional_venda_emp3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional_venda_emp3");
                ReportPropertyChanged("codi_conta_operacional_venda_emp3");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_operacional_venda_emp3;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo_venda_emp3
        {
            get
            {
                return _codi_centro_custo_venda_emp3;
            }
            set
            {
                ReportPropertyChanging("codi_centro_custo_venda_emp3");
                _codi_centro_custo_venda_emp3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo_venda_emp3");
                ReportPropertyChanged("codi_centro_custo_venda_emp3");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_centro_custo_venda_emp3;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional_venda_emp4
        {
            get
            {
                return _codi_conta_operacional_venda_emp4;
            }
            set
            {
                ReportPropertyChanging("codi_conta_operacional_venda_emp4");
                _codi_conta_operacional_venda_emp4 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional_venda_emp4");
                ReportPropertyChanged("codi_conta_operacional_venda_emp4");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_operacional_venda_emp4;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo_venda_emp4
        {
            get
            {
                return _codi_centro_custo_venda_emp4;
            }
            set
            {
                ReportPropertyChanging("codi_centro_custo_venda_emp4");
                _codi_centro_custo_venda_emp4 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo_venda_emp4");
                ReportPropertyChanged("codi_centro_custo_venda_emp4");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_centro_custo_venda_emp4;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional_venda_emp5
        {
            get
            {
                return _codi_conta_operacional_venda_emp5;
            }
            set
            {
                ReportPropertyChanging("codi_conta_operacional_venda_emp5");
                _codi_conta_operacional_venda_emp5 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional_venda_emp5");
                ReportPropertyChanged("codi_conta_operacional_venda_emp5");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_operacional_venda_emp5;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo_venda_emp5
        {
            get
            {
                return _codi_centro_custo_venda_emp5;
            }
            set
            {
                ReportPropertyChanging("codi_centro_custo_venda_emp5");
                _codi_centro_custo_venda_emp5 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo_venda_emp5");
                ReportPropertyChanged("codi_centro_custo_venda_emp5");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_centro_custo_venda_emp5;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional_venda_emp6
        {
            get
            {
                return _codi_conta_operacional_venda_emp6;
            }
            set
            {
                ReportPropertyChanging("codi_conta_operacional_venda_emp6");
                _codi_conta_operacional_venda_emp6 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional_venda_emp6");
                ReportPropertyChanged("codi_conta_operacional_venda_emp6");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_operacional_venda_emp6;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo_venda_emp6
        {
            get
            {
                return _codi_centro_custo_venda_emp6;
            }
            set
            {
                ReportPropertyChanging("codi_centro_custo_venda_emp6");
                _codi_centro_custo_venda_emp6 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo_venda_emp6");
                ReportPropertyChanged("codi_centro_custo_venda_emp6");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_centro_custo_venda_emp6;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_redu_conta_contabil
        {
            get
            {
                return _codi_redu_conta_contabil;
            }
            set
            {
                ReportPropertyChanging("codi_redu_conta_contabil");
                _codi_redu_conta_contabil = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_redu_conta_contabil");
                ReportPropertyChanged("codi_redu_conta_contabil");
            }
        }
        private global::System.Int32 _codi_redu_conta_contabil;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional_venda
        {
            get
            {
                return _codi_conta_operacional_venda;
            }
            set
            {
                ReportPropertyChanging("codi_conta_operacional_venda");
                _codi_conta_operacional_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional_venda");
                ReportPropertyChanged("codi_conta_operacional_venda");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_operacional_venda;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo_venda
        {
            get
            {
                return _codi_centro_custo_venda;
            }
            set
            {
                ReportPropertyChanging("codi_centro_custo_venda");
                _codi_centro_custo_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo_venda");
                ReportPropertyChanged("codi_centro_custo_venda");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_centro_custo_venda;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_grupo_produtosupra_departamento_produto", "ralritor_grupo_produto")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Ralritor.ralritor_grupo_produto ralritor_grupo_produto
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.ralritor_grupo_produto>("RalritorModelo.ralritor_grupo_produtosupra_departamento_produto", "ralritor_grupo_produto").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.ralritor_grupo_produto>("RalritorModelo.ralritor_grupo_produtosupra_departamento_produto", "ralritor_grupo_produto").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Ralritor.ralritor_grupo_produto> ralritor_grupo_produtoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.ralritor_grupo_produto>("RalritorModelo.ralritor_grupo_produtosupra_departamento_produto", "ralritor_grupo_produto");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ralritor.ralritor_grupo_produto>("RalritorModelo.ralritor_grupo_produtosupra_departamento_produto", "ralritor_grupo_produto", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_departamento_produtofiscal_ncm", "fiscal_ncm")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Ralritor.fiscal_ncm fiscal_ncm
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_ncm>("RalritorModelo.ralritor_departamento_produtofiscal_ncm", "fiscal_ncm").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_ncm>("RalritorModelo.ralritor_departamento_produtofiscal_ncm", "fiscal_ncm").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Ralritor.fiscal_ncm> fiscal_ncmReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_ncm>("RalritorModelo.ralritor_departamento_produtofiscal_ncm", "fiscal_ncm");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ralritor.fiscal_ncm>("RalritorModelo.ralritor_departamento_produtofiscal_ncm", "fiscal_ncm", value);
                }
            }
        }
        #endregion

    }
    #endregion

}
