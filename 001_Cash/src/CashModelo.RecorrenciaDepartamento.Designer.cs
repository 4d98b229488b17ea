namespace Cash
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="ralritor_contrato_recorrencia_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_contrato_recorrencia_item : EntityObject
    {
        public static ralritor_contrato_recorrencia_item Createsupra_contrato_recorrencia_item(global::System.Int32 codi_contrato_recorrencia_item, global::System.Decimal valo_recorrencia, global::System.Decimal perc_comissao)
        {
            ralritor_contrato_recorrencia_item ralritor_contrato_recorrencia_item = new ralritor_contrato_recorrencia_item();
            ralritor_contrato_recorrencia_item.codi_contrato_recorrencia_item = codi_contrato_recorrencia_item;
            ralritor_contrato_recorrencia_item.valo_recorrencia = valo_recorrencia;
            ralritor_contrato_recorrencia_item.perc_comissao = perc_comissao;
            return ralritor_contrato_recorrencia_item;
        }
    
        private Int32 _codi_contrato_recorrencia_item;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_contrato_recorrencia_item
        {
            get
            {
                return _codi_contrato_recorrencia_item;
            }
            set
            {
                if (_codi_contrato_recorrencia_item != value)
                {
                    ReportPropertyChanging("codi_contrato_recorrencia_item");
                    _codi_contrato_recorrencia_item = StructuralObject.SetValidValue(value, "codi_contrato_recorrencia_item");
                    ReportPropertyChanged("codi_contrato_recorrencia_item");
                }
            }
        }

        private Nullable<Int32> _codi_contrato_recorrencia;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_contrato_recorrencia
        {
            get
            {
                return _codi_contrato_recorrencia;
            }
            set
            {
                ReportPropertyChanging("codi_contrato_recorrencia");
                _codi_contrato_recorrencia = StructuralObject.SetValidValue(value, "codi_contrato_recorrencia");
                ReportPropertyChanged("codi_contrato_recorrencia");
            }
        }

        private Nullable<Int32> _codi_produto;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
            }
        }

        private global::System.Decimal _valo_recorrencia;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_recorrencia
        {
            get
            {
                return _valo_recorrencia;
            }
            set
            {
                ReportPropertyChanging("valo_recorrencia");
                _valo_recorrencia = StructuralObject.SetValidValue(value, "valo_recorrencia");
                ReportPropertyChanged("valo_recorrencia");
            }
        }

        private Nullable<DateTime> _data_inicio_recorrencia;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_inicio_recorrencia
        {
            get
            {
                return _data_inicio_recorrencia;
            }
            set
            {
                ReportPropertyChanging("data_inicio_recorrencia");
                _data_inicio_recorrencia = StructuralObject.SetValidValue(value, "data_inicio_recorrencia");
                ReportPropertyChanged("data_inicio_recorrencia");
            }
        }

        private Decimal _perc_comissao;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_comissao
        {
            get
            {
                return _perc_comissao;
            }
            set
            {
                ReportPropertyChanging("perc_comissao");
                _perc_comissao = StructuralObject.SetValidValue(value, "perc_comissao");
                ReportPropertyChanged("perc_comissao");
            }
        }

        private Nullable<DateTime> _data_final_recorrencia;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_final_recorrencia
        {
            get
            {
                return _data_final_recorrencia;
            }
            set
            {
                ReportPropertyChanging("data_final_recorrencia");
                _data_final_recorrencia = StructuralObject.SetValidValue(value, "data_final_recorrencia");
                ReportPropertyChanged("data_final_recorrencia");
            }
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="ralritor_departamento_produto")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_departamento_produto : EntityObject
    {
        public static ralritor_departamento_produto Createsupra_departamento_produto(global::System.Int16 codi_departamento_produto, global::System.Int32 codi_redu_conta_contabil)
        {
            ralritor_departamento_produto ralritor_departamento_produto = new ralritor_departamento_produto();
            ralritor_departamento_produto.codi_departamento_produto = codi_departamento_produto;
            ralritor_departamento_produto.codi_redu_conta_contabil = codi_redu_conta_contabil;
            return ralritor_departamento_produto;
        }

        private Int16 _codi_departamento_produto;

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
    
        private String _nome_departamento_produto;
    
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
    
        private Nullable<Int16> _codi_grupo_produto;
    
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
    
        private Nullable<Int16> _codi_combinacao_tributaria;
    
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
    
        private Nullable<Int16> _codi_ncm_padrao;
    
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
    
        private Nullable<Int16> _codi_natureza_receita_pis_cofins;
    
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

        private Nullable<Int16> _codi_conta_operacional_venda_emp1;
    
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
    
        private Nullable<Int16> _codi_centro_custo_venda_emp1;
    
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
    
        private Nullable<Int16> _codi_conta_operacional_venda_emp2;
    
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
    
        private Nullable<Int16> _codi_centro_custo_venda_emp2;
    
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
    
        private Nullable<Int16> _codi_conta_operacional_venda_emp3;
    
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
    
        private Nullable<Int16> _codi_centro_custo_venda_emp3;
    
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
    
        private Nullable<Int16> _codi_conta_operacional_venda_emp4;
    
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
    
        private Nullable<Int16> _codi_centro_custo_venda_emp4;
    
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
    
        private Nullable<Int16> _codi_conta_operacional_venda_emp5;
    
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
    
        private Nullable<Int16> _codi_centro_custo_venda_emp5;
    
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
    
        private Nullable<Int16> _codi_conta_operacional_venda_emp6;
    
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
    
        private Nullable<Int16> _codi_centro_custo_venda_emp6;
    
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

        private Int32 _codi_redu_conta_contabil;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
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

        private Nullable<Int16> _codi_conta_operacional_venda;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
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

        private Nullable<Int16> _codi_centro_custo_venda;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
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
    }
    
}
