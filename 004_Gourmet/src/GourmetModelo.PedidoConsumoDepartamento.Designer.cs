namespace Gourmet
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    #region Entities

    /// <summary>
    /// No Metadoc comments were found for type 'GourmetModelo.gourmet_pedido_consumo'.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="GourmetModelo", Name="gourmet_pedido_consumo")]
    public class gourmet_pedido_consumo : EntityObject
    {
        /// <summary>
        /// Create a new gourmet_pedido_consumo object.
        /// </summary>
        /// <param name="codi_pedido_consumo">Initial value of the codi_pedido_consumo property.</param>
        public static gourmet_pedido_consumo Creategourmet_pedido_consumo(global::System.Int32 codi_pedido_consumo)
        {
            gourmet_pedido_consumo gourmet_pedido_consumo = new gourmet_pedido_consumo();
            gourmet_pedido_consumo.codi_pedido_consumo = codi_pedido_consumo;
            return gourmet_pedido_consumo;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc comments were found for property codi_pedido_consumo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_pedido_consumo
        {
            get
            {
                return _codi_pedido_consumo;
            }
            set
            {
                if (_codi_pedido_consumo != value)
                {
                    ReportPropertyChanging("codi_pedido_consumo");
                   _codi_pedido_consumo = StructuralObject.SetValidValue(value, "codi_pedido_consumo");
                    ReportPropertyChanged("codi_pedido_consumo");
                }
            }
        }
        private global::System.Int32 _codi_pedido_consumo;

        /// <summary>
        /// No Metadoc comments were found for property data_pedido.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_pedido
        {
            get
            {
                return _data_pedido;
            }
            set
            {
                ReportPropertyChanging("data_pedido");
               _data_pedido = StructuralObject.SetValidValue(value, "data_pedido");
                ReportPropertyChanged("data_pedido");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_pedido;

        /// <summary>
        /// No Metadoc comments were found for property hora_pedido.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> hora_pedido
        {
            get
            {
                return _hora_pedido;
            }
            set
            {
                ReportPropertyChanging("hora_pedido");
               _hora_pedido = StructuralObject.SetValidValue(value, "hora_pedido");
                ReportPropertyChanged("hora_pedido");
            }
        }
        private global::System.Nullable<global::System.TimeSpan> _hora_pedido;

        /// <summary>
        /// No Metadoc comments were found for property nome_cliente.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_cliente
        {
            get
            {
                return _nome_cliente;
            }
            set
            {
                ReportPropertyChanging("nome_cliente");
               _nome_cliente = StructuralObject.SetValidValue(value, true, "nome_cliente");
                ReportPropertyChanged("nome_cliente");
            }
        }
        private global::System.String _nome_cliente;

        /// <summary>
        /// No Metadoc comments were found for property obse_pedido.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_pedido
        {
            get
            {
                return _obse_pedido;
            }
            set
            {
                ReportPropertyChanging("obse_pedido");
               _obse_pedido = StructuralObject.SetValidValue(value, true, "obse_pedido");
                ReportPropertyChanged("obse_pedido");
            }
        }
        private global::System.String _obse_pedido;

        /// <summary>
        /// No Metadoc comments were found for property nume_pedido.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> nume_pedido
        {
            get
            {
                return _nume_pedido;
            }
            set
            {
                ReportPropertyChanging("nume_pedido");
               _nume_pedido = StructuralObject.SetValidValue(value, "nume_pedido");
                ReportPropertyChanged("nume_pedido");
            }
        }
        private global::System.Nullable<global::System.Int32> _nume_pedido;

        #endregion
    }
    
    /// <summary>
    /// No Metadoc comments were found for type 'GourmetModelo.ralritor_departamento_produto'.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="GourmetModelo", Name="ralritor_departamento_produto")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_departamento_produto : EntityObject
    {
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

        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc comments were found for property codi_departamento_produto.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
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
                   _codi_departamento_produto = StructuralObject.SetValidValue(value, "codi_departamento_produto");
                    ReportPropertyChanged("codi_departamento_produto");
                }
            }
        }
        private global::System.Int16 _codi_departamento_produto;

        /// <summary>
        /// No Metadoc comments were found for property nome_departamento_produto.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_departamento_produto
        {
            get
            {
                return _nome_departamento_produto;
            }
            set
            {
                ReportPropertyChanging("nome_departamento_produto");
               _nome_departamento_produto = StructuralObject.SetValidValue(value, true, "nome_departamento_produto");
                ReportPropertyChanged("nome_departamento_produto");
            }
        }
        private global::System.String _nome_departamento_produto;

        /// <summary>
        /// No Metadoc comments were found for property codi_grupo_produto.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_grupo_produto
        {
            get
            {
                return _codi_grupo_produto;
            }
            set
            {
                ReportPropertyChanging("codi_grupo_produto");
               _codi_grupo_produto = StructuralObject.SetValidValue(value, "codi_grupo_produto");
                ReportPropertyChanged("codi_grupo_produto");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_grupo_produto;

        /// <summary>
        /// No Metadoc comments were found for property codi_combinacao_tributaria.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_combinacao_tributaria
        {
            get
            {
                return _codi_combinacao_tributaria;
            }
            set
            {
                ReportPropertyChanging("codi_combinacao_tributaria");
               _codi_combinacao_tributaria = StructuralObject.SetValidValue(value, "codi_combinacao_tributaria");
                ReportPropertyChanged("codi_combinacao_tributaria");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_combinacao_tributaria;

        /// <summary>
        /// No Metadoc comments were found for property codi_conta_operacional_venda.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional_venda
        {
            get
            {
                return _codi_conta_operacional_venda;
            }
            set
            {
                ReportPropertyChanging("codi_conta_operacional_venda");
               _codi_conta_operacional_venda = StructuralObject.SetValidValue(value, "codi_conta_operacional_venda");
                ReportPropertyChanged("codi_conta_operacional_venda");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_operacional_venda;

        /// <summary>
        /// No Metadoc comments were found for property codi_centro_custo_venda.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo_venda
        {
            get
            {
                return _codi_centro_custo_venda;
            }
            set
            {
                ReportPropertyChanging("codi_centro_custo_venda");
               _codi_centro_custo_venda = StructuralObject.SetValidValue(value, "codi_centro_custo_venda");
                ReportPropertyChanged("codi_centro_custo_venda");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_centro_custo_venda;

        /// <summary>
        /// No Metadoc comments were found for property codi_ncm_padrao.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_ncm_padrao
        {
            get
            {
                return _codi_ncm_padrao;
            }
            set
            {
                ReportPropertyChanging("codi_ncm_padrao");
               _codi_ncm_padrao = StructuralObject.SetValidValue(value, "codi_ncm_padrao");
                ReportPropertyChanged("codi_ncm_padrao");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_ncm_padrao;

        /// <summary>
        /// No Metadoc comments were found for property codi_natureza_receita_pis_cofins.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_natureza_receita_pis_cofins
        {
            get
            {
                return _codi_natureza_receita_pis_cofins;
            }
            set
            {
                ReportPropertyChanging("codi_natureza_receita_pis_cofins");
               _codi_natureza_receita_pis_cofins = StructuralObject.SetValidValue(value, "codi_natureza_receita_pis_cofins");
                ReportPropertyChanged("codi_natureza_receita_pis_cofins");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_natureza_receita_pis_cofins;

        /// <summary>
        /// No Metadoc comments were found for property codi_conta_operacional_venda_emp1.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional_venda_emp1
        {
            get
            {
                return _codi_conta_operacional_venda_emp1;
            }
            set
            {
                ReportPropertyChanging("codi_conta_operacional_venda_emp1");
               _codi_conta_operacional_venda_emp1 = StructuralObject.SetValidValue(value, "codi_conta_operacional_venda_emp1");
                ReportPropertyChanged("codi_conta_operacional_venda_emp1");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_operacional_venda_emp1;

        /// <summary>
        /// No Metadoc comments were found for property codi_centro_custo_venda_emp1.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo_venda_emp1
        {
            get
            {
                return _codi_centro_custo_venda_emp1;
            }
            set
            {
                ReportPropertyChanging("codi_centro_custo_venda_emp1");
               _codi_centro_custo_venda_emp1 = StructuralObject.SetValidValue(value, "codi_centro_custo_venda_emp1");
                ReportPropertyChanged("codi_centro_custo_venda_emp1");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_centro_custo_venda_emp1;

        /// <summary>
        /// No Metadoc comments were found for property codi_conta_operacional_venda_emp2.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional_venda_emp2
        {
            get
            {
                return _codi_conta_operacional_venda_emp2;
            }
            set
            {
                ReportPropertyChanging("codi_conta_operacional_venda_emp2");
               _codi_conta_operacional_venda_emp2 = StructuralObject.SetValidValue(value, "codi_conta_operacional_venda_emp2");
                ReportPropertyChanged("codi_conta_operacional_venda_emp2");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_operacional_venda_emp2;

        /// <summary>
        /// No Metadoc comments were found for property codi_centro_custo_venda_emp2.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo_venda_emp2
        {
            get
            {
                return _codi_centro_custo_venda_emp2;
            }
            set
            {
                ReportPropertyChanging("codi_centro_custo_venda_emp2");
               _codi_centro_custo_venda_emp2 = StructuralObject.SetValidValue(value, "codi_centro_custo_venda_emp2");
                ReportPropertyChanged("codi_centro_custo_venda_emp2");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_centro_custo_venda_emp2;

        /// <summary>
        /// No Metadoc comments were found for property codi_conta_operacional_venda_emp3.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional_venda_emp3
        {
            get
            {
                return _codi_conta_operacional_venda_emp3;
            }
            set
            {
                ReportPropertyChanging("codi_conta_operacional_venda_emp3");
               _codi_conta_operacional_venda_emp3 = StructuralObject.SetValidValue(value, "codi_conta_operacional_venda_emp3");
                ReportPropertyChanged("codi_conta_operacional_venda_emp3");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_operacional_venda_emp3;

        /// <summary>
        /// No Metadoc comments were found for property codi_centro_custo_venda_emp3.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo_venda_emp3
        {
            get
            {
                return _codi_centro_custo_venda_emp3;
            }
            set
            {
                ReportPropertyChanging("codi_centro_custo_venda_emp3");
               _codi_centro_custo_venda_emp3 = StructuralObject.SetValidValue(value, "codi_centro_custo_venda_emp3");
                ReportPropertyChanged("codi_centro_custo_venda_emp3");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_centro_custo_venda_emp3;

        /// <summary>
        /// No Metadoc comments were found for property codi_conta_operacional_venda_emp4.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional_venda_emp4
        {
            get
            {
                return _codi_conta_operacional_venda_emp4;
            }
            set
            {
                ReportPropertyChanging("codi_conta_operacional_venda_emp4");
               _codi_conta_operacional_venda_emp4 = StructuralObject.SetValidValue(value, "codi_conta_operacional_venda_emp4");
                ReportPropertyChanged("codi_conta_operacional_venda_emp4");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_operacional_venda_emp4;

        /// <summary>
        /// No Metadoc comments were found for property codi_centro_custo_venda_emp4.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo_venda_emp4
        {
            get
            {
                return _codi_centro_custo_venda_emp4;
            }
            set
            {
                ReportPropertyChanging("codi_centro_custo_venda_emp4");
               _codi_centro_custo_venda_emp4 = StructuralObject.SetValidValue(value, "codi_centro_custo_venda_emp4");
                ReportPropertyChanged("codi_centro_custo_venda_emp4");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_centro_custo_venda_emp4;

        /// <summary>
        /// No Metadoc comments were found for property codi_conta_operacional_venda_emp5.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional_venda_emp5
        {
            get
            {
                return _codi_conta_operacional_venda_emp5;
            }
            set
            {
                ReportPropertyChanging("codi_conta_operacional_venda_emp5");
               _codi_conta_operacional_venda_emp5 = StructuralObject.SetValidValue(value, "codi_conta_operacional_venda_emp5");
                ReportPropertyChanged("codi_conta_operacional_venda_emp5");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_operacional_venda_emp5;

        /// <summary>
        /// No Metadoc comments were found for property codi_centro_custo_venda_emp5.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo_venda_emp5
        {
            get
            {
                return _codi_centro_custo_venda_emp5;
            }
            set
            {
                ReportPropertyChanging("codi_centro_custo_venda_emp5");
               _codi_centro_custo_venda_emp5 = StructuralObject.SetValidValue(value, "codi_centro_custo_venda_emp5");
                ReportPropertyChanged("codi_centro_custo_venda_emp5");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_centro_custo_venda_emp5;

        /// <summary>
        /// No Metadoc comments were found for property codi_conta_operacional_venda_emp6.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional_venda_emp6
        {
            get
            {
                return _codi_conta_operacional_venda_emp6;
            }
            set
            {
                ReportPropertyChanging("codi_conta_operacional_venda_emp6");
               _codi_conta_operacional_venda_emp6 = StructuralObject.SetValidValue(value, "codi_conta_operacional_venda_emp6");
                ReportPropertyChanged("codi_conta_operacional_venda_emp6");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_operacional_venda_emp6;

        /// <summary>
        /// No Metadoc comments were found for property codi_centro_custo_venda_emp6.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo_venda_emp6
        {
            get
            {
                return _codi_centro_custo_venda_emp6;
            }
            set
            {
                ReportPropertyChanging("codi_centro_custo_venda_emp6");
               _codi_centro_custo_venda_emp6 = StructuralObject.SetValidValue(value, "codi_centro_custo_venda_emp6");
                ReportPropertyChanged("codi_centro_custo_venda_emp6");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_centro_custo_venda_emp6;

        /// <summary>
        /// No Metadoc comments were found for property codi_redu_conta_contabil.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_redu_conta_contabil
        {
            get
            {
                return _codi_redu_conta_contabil;
            }
            set
            {
                ReportPropertyChanging("codi_redu_conta_contabil");
               _codi_redu_conta_contabil = StructuralObject.SetValidValue(value, "codi_redu_conta_contabil");
                ReportPropertyChanged("codi_redu_conta_contabil");
            }
        }
        private global::System.Int32 _codi_redu_conta_contabil;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadoc comments were found for property ralritor_produto.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GourmetModelo", "ralritor_departamento_produtosupra_produto", "ralritor_produto")]
        public EntityCollection<ralritor_produto> ralritor_produto
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_produto>("GourmetModelo.ralritor_departamento_produtosupra_produto", "ralritor_produto");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_produto>("GourmetModelo.ralritor_departamento_produtosupra_produto", "ralritor_produto", value);
                }
            }
        }

        #endregion
    }

    #endregion
}
