#pragma warning disable 1591

namespace Dalvatec
{
    /// <summary>
    /// There are no comments for DalvatecModelo.ralritor_orcamento_item in the schema.
    /// </summary>
    /// <KeyProperties>
    /// codi_orcamento_item
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_orcamento_item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_orcamento_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_orcamento_item object.
        /// </summary>
        /// <param name="codi_orcamento_item">Initial value of the codi_orcamento_item property.</param>
        public static ralritor_orcamento_item Createsupra_orcamento_item(global::System.Int32 codi_orcamento_item)
        {
            ralritor_orcamento_item ralritor_orcamento_item = new ralritor_orcamento_item();
            ralritor_orcamento_item.codi_orcamento_item = codi_orcamento_item;
            return ralritor_orcamento_item;
        }

        #endregion

        #region Simple Properties
    
        /// <summary>
        /// There are no comments for codi_orcamento_item in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_orcamento_item
        {
            get
            {
                return _codi_orcamento_item;
            }
            set
            {
                if (_codi_orcamento_item != value)
                {
                    codi_orcamento_itemChanging(value);
                    ReportPropertyChanging("codi_orcamento_item");
                    _codi_orcamento_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_orcamento_item");
                    ReportPropertyChanged("codi_orcamento_item");
                    codi_orcamento_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_orcamento_item;
        partial void codi_orcamento_itemChanging(global::System.Int32 value);
        partial void codi_orcamento_itemChanged();
    
        /// <summary>
        /// There are no comments for codi_orcamento in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _codi_orcamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_orcamento");
                ReportPropertyChanged("codi_orcamento");
                codi_orcamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_orcamento;
        partial void codi_orcamentoChanging(global::System.Nullable<global::System.Int32> value);
        partial void codi_orcamentoChanged();
    
        /// <summary>
        /// There are no comments for codi_unidade_medida in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_unidade_medida
        {
            get
            {
                return _codi_unidade_medida;
            }
            set
            {
                codi_unidade_medidaChanging(value);
                ReportPropertyChanging("codi_unidade_medida");
                _codi_unidade_medida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_unidade_medida");
                ReportPropertyChanged("codi_unidade_medida");
                codi_unidade_medidaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_unidade_medida;
        partial void codi_unidade_medidaChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_unidade_medidaChanged();
    
        /// <summary>
        /// There are no comments for codi_produto in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                codi_produtoChanging(value);
                ReportPropertyChanging("codi_produto");
                _codi_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
                codi_produtoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_produto;
        partial void codi_produtoChanging(global::System.Nullable<global::System.Int32> value);
        partial void codi_produtoChanged();
    
        /// <summary>
        /// There are no comments for codi_combinacao_grade in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_combinacao_grade
        {
            get
            {
                return _codi_combinacao_grade;
            }
            set
            {
                codi_combinacao_gradeChanging(value);
                ReportPropertyChanging("codi_combinacao_grade");
                _codi_combinacao_grade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_combinacao_grade");
                ReportPropertyChanged("codi_combinacao_grade");
                codi_combinacao_gradeChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_combinacao_grade;
        partial void codi_combinacao_gradeChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_combinacao_gradeChanged();
    
        /// <summary>
        /// There are no comments for qtde_produto in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> qtde_produto
        {
            get
            {
                return _qtde_produto;
            }
            set
            {
                qtde_produtoChanging(value);
                ReportPropertyChanging("qtde_produto");
                _qtde_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_produto");
                ReportPropertyChanged("qtde_produto");
                qtde_produtoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _qtde_produto;
        partial void qtde_produtoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void qtde_produtoChanged();
    
        /// <summary>
        /// There are no comments for valo_unitario in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                valo_unitarioChanging(value);
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
                valo_unitarioChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_unitario;
        partial void valo_unitarioChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_unitarioChanged();
    
        /// <summary>
        /// There are no comments for valo_total in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                valo_totalChanging(value);
                ReportPropertyChanging("valo_total");
                _valo_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
                valo_totalChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_total;
        partial void valo_totalChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_totalChanged();
    
        /// <summary>
        /// There are no comments for valo_desconto in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _valo_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
                valo_descontoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_desconto;
        partial void valo_descontoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_descontoChanged();
    
        /// <summary>
        /// There are no comments for perc_desconto in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _perc_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
                perc_descontoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_desconto;
        partial void perc_descontoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void perc_descontoChanged();
    
        /// <summary>
        /// There are no comments for comp_peca_metro in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> comp_peca_metro
        {
            get
            {
                return _comp_peca_metro;
            }
            set
            {
                comp_peca_metroChanging(value);
                ReportPropertyChanging("comp_peca_metro");
                _comp_peca_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "comp_peca_metro");
                ReportPropertyChanged("comp_peca_metro");
                comp_peca_metroChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _comp_peca_metro;
        partial void comp_peca_metroChanging(global::System.Nullable<global::System.Decimal> value);
        partial void comp_peca_metroChanged();
    
        /// <summary>
        /// There are no comments for stat_preco_manual in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> stat_preco_manual
        {
            get
            {
                return _stat_preco_manual;
            }
            set
            {
                stat_preco_manualChanging(value);
                ReportPropertyChanging("stat_preco_manual");
                _stat_preco_manual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_preco_manual");
                ReportPropertyChanged("stat_preco_manual");
                stat_preco_manualChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _stat_preco_manual;
        partial void stat_preco_manualChanging(global::System.Nullable<global::System.Boolean> value);
        partial void stat_preco_manualChanged();
    
        /// <summary>
        /// There are no comments for info_adicionais in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String info_adicionais
        {
            get
            {
                return _info_adicionais;
            }
            set
            {
                info_adicionaisChanging(value);
                ReportPropertyChanging("info_adicionais");
                _info_adicionais = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "info_adicionais");
                ReportPropertyChanged("info_adicionais");
                info_adicionaisChanged();
            }
        }
        private global::System.String _info_adicionais;
        partial void info_adicionaisChanging(global::System.String value);
        partial void info_adicionaisChanged();
    
        #endregion
    
    
    }
    
    /// <summary>
    /// There are no comments for DalvatecModelo.ralritor_orcamento_item_nao_cad in the schema.
    /// </summary>
    /// <KeyProperties>
    /// codi_orcamento_item_nao_cad
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_orcamento_item_nao_cad")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_orcamento_item_nao_cad : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_orcamento_item_nao_cad object.
        /// </summary>
        /// <param name="codi_orcamento_item_nao_cad">Initial value of the codi_orcamento_item_nao_cad property.</param>
        /// <param name="qtde_produto">Initial value of the qtde_produto property.</param>
        /// <param name="valo_unitario">Initial value of the valo_unitario property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        /// <param name="valo_desconto">Initial value of the valo_desconto property.</param>
        /// <param name="perc_desconto">Initial value of the perc_desconto property.</param>
        /// <param name="cust_unitario">Initial value of the cust_unitario property.</param>
        /// <param name="cust_total">Initial value of the cust_total property.</param>
        public static ralritor_orcamento_item_nao_cad Createsupra_orcamento_item_nao_cad(global::System.Int32 codi_orcamento_item_nao_cad, global::System.Decimal qtde_produto, global::System.Decimal valo_unitario, global::System.Decimal valo_total, global::System.Decimal valo_desconto, global::System.Decimal perc_desconto, global::System.Decimal cust_unitario, global::System.Decimal cust_total)
        {
            ralritor_orcamento_item_nao_cad ralritor_orcamento_item_nao_cad = new ralritor_orcamento_item_nao_cad();
            ralritor_orcamento_item_nao_cad.codi_orcamento_item_nao_cad = codi_orcamento_item_nao_cad;
            ralritor_orcamento_item_nao_cad.qtde_produto = qtde_produto;
            ralritor_orcamento_item_nao_cad.valo_unitario = valo_unitario;
            ralritor_orcamento_item_nao_cad.valo_total = valo_total;
            ralritor_orcamento_item_nao_cad.valo_desconto = valo_desconto;
            ralritor_orcamento_item_nao_cad.perc_desconto = perc_desconto;
            ralritor_orcamento_item_nao_cad.cust_unitario = cust_unitario;
            ralritor_orcamento_item_nao_cad.cust_total = cust_total;
            return ralritor_orcamento_item_nao_cad;
        }

        #endregion

        #region Simple Properties
    
        /// <summary>
        /// There are no comments for codi_orcamento_item_nao_cad in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_orcamento_item_nao_cad
        {
            get
            {
                return _codi_orcamento_item_nao_cad;
            }
            set
            {
                if (_codi_orcamento_item_nao_cad != value)
                {
                    codi_orcamento_item_nao_cadChanging(value);
                    ReportPropertyChanging("codi_orcamento_item_nao_cad");
                    _codi_orcamento_item_nao_cad = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_orcamento_item_nao_cad");
                    ReportPropertyChanged("codi_orcamento_item_nao_cad");
                    codi_orcamento_item_nao_cadChanged();
                }
            }
        }
        private global::System.Int32 _codi_orcamento_item_nao_cad;
        partial void codi_orcamento_item_nao_cadChanging(global::System.Int32 value);
        partial void codi_orcamento_item_nao_cadChanged();
    
        /// <summary>
        /// There are no comments for codi_orcamento in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _codi_orcamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_orcamento");
                ReportPropertyChanged("codi_orcamento");
                codi_orcamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_orcamento;
        partial void codi_orcamentoChanging(global::System.Nullable<global::System.Int32> value);
        partial void codi_orcamentoChanged();
    
        /// <summary>
        /// There are no comments for desc_produto_servico in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String desc_produto_servico
        {
            get
            {
                return _desc_produto_servico;
            }
            set
            {
                desc_produto_servicoChanging(value);
                ReportPropertyChanging("desc_produto_servico");
                _desc_produto_servico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_produto_servico");
                ReportPropertyChanged("desc_produto_servico");
                desc_produto_servicoChanged();
            }
        }
        private global::System.String _desc_produto_servico;
        partial void desc_produto_servicoChanging(global::System.String value);
        partial void desc_produto_servicoChanged();
    
        /// <summary>
        /// There are no comments for codi_unidade_medida in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_unidade_medida
        {
            get
            {
                return _codi_unidade_medida;
            }
            set
            {
                codi_unidade_medidaChanging(value);
                ReportPropertyChanging("codi_unidade_medida");
                _codi_unidade_medida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_unidade_medida");
                ReportPropertyChanged("codi_unidade_medida");
                codi_unidade_medidaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_unidade_medida;
        partial void codi_unidade_medidaChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_unidade_medidaChanged();
    
        /// <summary>
        /// There are no comments for qtde_produto in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal qtde_produto
        {
            get
            {
                return _qtde_produto;
            }
            set
            {
                qtde_produtoChanging(value);
                ReportPropertyChanging("qtde_produto");
                _qtde_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_produto");
                ReportPropertyChanged("qtde_produto");
                qtde_produtoChanged();
            }
        }
        private global::System.Decimal _qtde_produto;
        partial void qtde_produtoChanging(global::System.Decimal value);
        partial void qtde_produtoChanged();
    
        /// <summary>
        /// There are no comments for valo_unitario in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                valo_unitarioChanging(value);
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
                valo_unitarioChanged();
            }
        }
        private global::System.Decimal _valo_unitario;
        partial void valo_unitarioChanging(global::System.Decimal value);
        partial void valo_unitarioChanged();
    
        /// <summary>
        /// There are no comments for valo_total in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                valo_totalChanging(value);
                ReportPropertyChanging("valo_total");
                _valo_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
                valo_totalChanged();
            }
        }
        private global::System.Decimal _valo_total;
        partial void valo_totalChanging(global::System.Decimal value);
        partial void valo_totalChanged();
    
        /// <summary>
        /// There are no comments for valo_desconto in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                valo_descontoChanging(value);
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
                valo_descontoChanged();
            }
        }
        private global::System.Decimal _valo_desconto;
        partial void valo_descontoChanging(global::System.Decimal value);
        partial void valo_descontoChanged();
    
        /// <summary>
        /// There are no comments for perc_desconto in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal perc_desconto
        {
            get
            {
                return _perc_desconto;
            }
            set
            {
                perc_descontoChanging(value);
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
                perc_descontoChanged();
            }
        }
        private global::System.Decimal _perc_desconto;
        partial void perc_descontoChanging(global::System.Decimal value);
        partial void perc_descontoChanged();
    
        /// <summary>
        /// There are no comments for cust_unitario in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal cust_unitario
        {
            get
            {
                return _cust_unitario;
            }
            set
            {
                cust_unitarioChanging(value);
                ReportPropertyChanging("cust_unitario");
                _cust_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "cust_unitario");
                ReportPropertyChanged("cust_unitario");
                cust_unitarioChanged();
            }
        }
        private global::System.Decimal _cust_unitario;
        partial void cust_unitarioChanging(global::System.Decimal value);
        partial void cust_unitarioChanged();
    
        /// <summary>
        /// There are no comments for cust_total in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal cust_total
        {
            get
            {
                return _cust_total;
            }
            set
            {
                cust_totalChanging(value);
                ReportPropertyChanging("cust_total");
                _cust_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "cust_total");
                ReportPropertyChanged("cust_total");
                cust_totalChanged();
            }
        }
        private global::System.Decimal _cust_total;
        partial void cust_totalChanging(global::System.Decimal value);
        partial void cust_totalChanged();
    
        #endregion
    
    
    }
    
    /// <summary>
    /// There are no comments for DalvatecModelo.ralritor_orcamento_parcela in the schema.
    /// </summary>
    /// <KeyProperties>
    /// codi_orcamento_parcela
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_orcamento_parcela")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_orcamento_parcela : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_orcamento_parcela object.
        /// </summary>
        /// <param name="codi_orcamento_parcela">Initial value of the codi_orcamento_parcela property.</param>
        public static ralritor_orcamento_parcela Createsupra_orcamento_parcela(global::System.Int32 codi_orcamento_parcela)
        {
            ralritor_orcamento_parcela ralritor_orcamento_parcela = new ralritor_orcamento_parcela();
            ralritor_orcamento_parcela.codi_orcamento_parcela = codi_orcamento_parcela;
            return ralritor_orcamento_parcela;
        }

        #endregion

        #region Simple Properties
    
        /// <summary>
        /// There are no comments for codi_orcamento_parcela in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_orcamento_parcela
        {
            get
            {
                return _codi_orcamento_parcela;
            }
            set
            {
                if (_codi_orcamento_parcela != value)
                {
                    codi_orcamento_parcelaChanging(value);
                    ReportPropertyChanging("codi_orcamento_parcela");
                    _codi_orcamento_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_orcamento_parcela");
                    ReportPropertyChanged("codi_orcamento_parcela");
                    codi_orcamento_parcelaChanged();
                }
            }
        }
        private global::System.Int32 _codi_orcamento_parcela;
        partial void codi_orcamento_parcelaChanging(global::System.Int32 value);
        partial void codi_orcamento_parcelaChanged();
    
        /// <summary>
        /// There are no comments for codi_orcamento in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _codi_orcamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_orcamento");
                ReportPropertyChanged("codi_orcamento");
                codi_orcamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_orcamento;
        partial void codi_orcamentoChanging(global::System.Nullable<global::System.Int32> value);
        partial void codi_orcamentoChanged();
    
        /// <summary>
        /// There are no comments for nume_parcela in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> nume_parcela
        {
            get
            {
                return _nume_parcela;
            }
            set
            {
                nume_parcelaChanging(value);
                ReportPropertyChanging("nume_parcela");
                _nume_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_parcela");
                ReportPropertyChanged("nume_parcela");
                nume_parcelaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _nume_parcela;
        partial void nume_parcelaChanging(global::System.Nullable<global::System.Int16> value);
        partial void nume_parcelaChanged();
    
        /// <summary>
        /// There are no comments for nume_modalidade in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> nume_modalidade
        {
            get
            {
                return _nume_modalidade;
            }
            set
            {
                nume_modalidadeChanging(value);
                ReportPropertyChanging("nume_modalidade");
                _nume_modalidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_modalidade");
                ReportPropertyChanged("nume_modalidade");
                nume_modalidadeChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _nume_modalidade;
        partial void nume_modalidadeChanging(global::System.Nullable<global::System.Int16> value);
        partial void nume_modalidadeChanged();
    
        /// <summary>
        /// There are no comments for valo_parcela in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_parcela
        {
            get
            {
                return _valo_parcela;
            }
            set
            {
                valo_parcelaChanging(value);
                ReportPropertyChanging("valo_parcela");
                _valo_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_parcela");
                ReportPropertyChanged("valo_parcela");
                valo_parcelaChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_parcela;
        partial void valo_parcelaChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_parcelaChanged();
    
        /// <summary>
        /// There are no comments for codi_caixa in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_caixa
        {
            get
            {
                return _codi_caixa;
            }
            set
            {
                codi_caixaChanging(value);
                ReportPropertyChanging("codi_caixa");
                _codi_caixa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa");
                ReportPropertyChanged("codi_caixa");
                codi_caixaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_caixa;
        partial void codi_caixaChanging(global::System.Nullable<global::System.Int32> value);
        partial void codi_caixaChanged();
    
        /// <summary>
        /// There are no comments for codi_conta_corrente in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_corrente
        {
            get
            {
                return _codi_conta_corrente;
            }
            set
            {
                codi_conta_correnteChanging(value);
                ReportPropertyChanging("codi_conta_corrente");
                _codi_conta_corrente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_corrente");
                ReportPropertyChanged("codi_conta_corrente");
                codi_conta_correnteChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_corrente;
        partial void codi_conta_correnteChanging(global::System.Nullable<global::System.Int32> value);
        partial void codi_conta_correnteChanged();
    
        /// <summary>
        /// There are no comments for codi_conta_receber in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_receber
        {
            get
            {
                return _codi_conta_receber;
            }
            set
            {
                codi_conta_receberChanging(value);
                ReportPropertyChanging("codi_conta_receber");
                _codi_conta_receber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_receber");
                ReportPropertyChanged("codi_conta_receber");
                codi_conta_receberChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_receber;
        partial void codi_conta_receberChanging(global::System.Nullable<global::System.Int32> value);
        partial void codi_conta_receberChanged();
    
        /// <summary>
        /// There are no comments for codi_cheque_recebido in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_cheque_recebido
        {
            get
            {
                return _codi_cheque_recebido;
            }
            set
            {
                codi_cheque_recebidoChanging(value);
                ReportPropertyChanging("codi_cheque_recebido");
                _codi_cheque_recebido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque_recebido");
                ReportPropertyChanged("codi_cheque_recebido");
                codi_cheque_recebidoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_cheque_recebido;
        partial void codi_cheque_recebidoChanging(global::System.Nullable<global::System.Int32> value);
        partial void codi_cheque_recebidoChanged();
    
        /// <summary>
        /// There are no comments for codi_cliente in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_cliente
        {
            get
            {
                return _codi_cliente;
            }
            set
            {
                codi_clienteChanging(value);
                ReportPropertyChanging("codi_cliente");
                _codi_cliente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cliente");
                ReportPropertyChanged("codi_cliente");
                codi_clienteChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_cliente;
        partial void codi_clienteChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_clienteChanged();
    
        /// <summary>
        /// There are no comments for data_vencimento in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_vencimento
        {
            get
            {
                return _data_vencimento;
            }
            set
            {
                data_vencimentoChanging(value);
                ReportPropertyChanging("data_vencimento");
                _data_vencimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_vencimento");
                ReportPropertyChanged("data_vencimento");
                data_vencimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_vencimento;
        partial void data_vencimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void data_vencimentoChanged();
    
        /// <summary>
        /// There are no comments for stat_emissao_nfce_auto in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> stat_emissao_nfce_auto
        {
            get
            {
                return _stat_emissao_nfce_auto;
            }
            set
            {
                stat_emissao_nfce_autoChanging(value);
                ReportPropertyChanging("stat_emissao_nfce_auto");
                _stat_emissao_nfce_auto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_emissao_nfce_auto");
                ReportPropertyChanged("stat_emissao_nfce_auto");
                stat_emissao_nfce_autoChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _stat_emissao_nfce_auto;
        partial void stat_emissao_nfce_autoChanging(global::System.Nullable<global::System.Boolean> value);
        partial void stat_emissao_nfce_autoChanged();
    
        #endregion
    
    
    }
    
    /// <summary>
    /// There are no comments for DalvatecModelo.ralritor_pdv_movimento in the schema.
    /// </summary>
    /// <KeyProperties>
    /// codi_pdv_movimento
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_pdv_movimento")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_pdv_movimento : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_pdv_movimento object.
        /// </summary>
        /// <param name="codi_pdv_movimento">Initial value of the codi_pdv_movimento property.</param>
        public static ralritor_pdv_movimento Createsupra_pdv_movimento(global::System.Int32 codi_pdv_movimento)
        {
            ralritor_pdv_movimento ralritor_pdv_movimento = new ralritor_pdv_movimento();
            ralritor_pdv_movimento.codi_pdv_movimento = codi_pdv_movimento;
            return ralritor_pdv_movimento;
        }

        #endregion

        #region Simple Properties
    
        /// <summary>
        /// There are no comments for codi_pdv_movimento in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_pdv_movimento
        {
            get
            {
                return _codi_pdv_movimento;
            }
            set
            {
                if (_codi_pdv_movimento != value)
                {
                    codi_pdv_movimentoChanging(value);
                    ReportPropertyChanging("codi_pdv_movimento");
                    _codi_pdv_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_pdv_movimento");
                    ReportPropertyChanged("codi_pdv_movimento");
                    codi_pdv_movimentoChanged();
                }
            }
        }
        private global::System.Int32 _codi_pdv_movimento;
        partial void codi_pdv_movimentoChanging(global::System.Int32 value);
        partial void codi_pdv_movimentoChanged();
    
        /// <summary>
        /// There are no comments for codi_ponto_de_acesso in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _codi_ponto_de_acesso = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_ponto_de_acesso");
                ReportPropertyChanged("codi_ponto_de_acesso");
                codi_ponto_de_acessoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_ponto_de_acesso;
        partial void codi_ponto_de_acessoChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_ponto_de_acessoChanged();
    
        /// <summary>
        /// There are no comments for data_movimento in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_movimento
        {
            get
            {
                return _data_movimento;
            }
            set
            {
                data_movimentoChanging(value);
                ReportPropertyChanging("data_movimento");
                _data_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_movimento");
                ReportPropertyChanged("data_movimento");
                data_movimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_movimento;
        partial void data_movimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void data_movimentoChanged();
    
        /// <summary>
        /// There are no comments for hora_abertura in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> hora_abertura
        {
            get
            {
                return _hora_abertura;
            }
            set
            {
                hora_aberturaChanging(value);
                ReportPropertyChanging("hora_abertura");
                _hora_abertura = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "hora_abertura");
                ReportPropertyChanged("hora_abertura");
                hora_aberturaChanged();
            }
        }
        private global::System.Nullable<global::System.TimeSpan> _hora_abertura;
        partial void hora_aberturaChanging(global::System.Nullable<global::System.TimeSpan> value);
        partial void hora_aberturaChanged();
    
        /// <summary>
        /// There are no comments for codi_usuario_abertura in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_usuario_abertura
        {
            get
            {
                return _codi_usuario_abertura;
            }
            set
            {
                codi_usuario_aberturaChanging(value);
                ReportPropertyChanging("codi_usuario_abertura");
                _codi_usuario_abertura = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_usuario_abertura");
                ReportPropertyChanged("codi_usuario_abertura");
                codi_usuario_aberturaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_usuario_abertura;
        partial void codi_usuario_aberturaChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_usuario_aberturaChanged();
    
        /// <summary>
        /// There are no comments for hora_fechamento in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> hora_fechamento
        {
            get
            {
                return _hora_fechamento;
            }
            set
            {
                hora_fechamentoChanging(value);
                ReportPropertyChanging("hora_fechamento");
                _hora_fechamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "hora_fechamento");
                ReportPropertyChanged("hora_fechamento");
                hora_fechamentoChanged();
            }
        }
        private global::System.Nullable<global::System.TimeSpan> _hora_fechamento;
        partial void hora_fechamentoChanging(global::System.Nullable<global::System.TimeSpan> value);
        partial void hora_fechamentoChanged();
    
        /// <summary>
        /// There are no comments for codi_usuario_fechamento in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_usuario_fechamento
        {
            get
            {
                return _codi_usuario_fechamento;
            }
            set
            {
                codi_usuario_fechamentoChanging(value);
                ReportPropertyChanging("codi_usuario_fechamento");
                _codi_usuario_fechamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_usuario_fechamento");
                ReportPropertyChanged("codi_usuario_fechamento");
                codi_usuario_fechamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_usuario_fechamento;
        partial void codi_usuario_fechamentoChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_usuario_fechamentoChanged();
    
        #endregion
    
    
    }

}
#pragma warning restore 1591
