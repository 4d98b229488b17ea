using System;

namespace Cash
{
    #region Entidades de Contexto

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="ralritor_venda_item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_venda_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new ralritor_venda_item object.
        /// </summary>
        /// <param name="codi_venda_item">Initial value of the codi_venda_item property.</param>
        /// <param name="codi_leitura_abastecimento">Initial value of the codi_leitura_abastecimento property.</param>
        /// <param name="perc_encargos_sobre_venda">Initial value of the perc_encargos_sobre_venda property.</param>
        public static ralritor_venda_item Createsupra_venda_item(int codi_venda_item, int codi_leitura_abastecimento, decimal perc_encargos_sobre_venda)
        {
            global::Cash.ralritor_venda_item ralritor_venda_item = new global::Cash.ralritor_venda_item();
            ralritor_venda_item.codi_venda_item = codi_venda_item;
            ralritor_venda_item.codi_leitura_abastecimento = codi_leitura_abastecimento;
            ralritor_venda_item.perc_encargos_sobre_venda = perc_encargos_sobre_venda;
            return ralritor_venda_item;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_venda_item
        {
            get
            {
                return this._codi_venda_item;
            }
            set
            {
                if (this._codi_venda_item != value)
                {
                    this.ReportPropertyChanging("codi_venda_item");
                    this._codi_venda_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda_item");
                    this.ReportPropertyChanged("codi_venda_item");
                }
            }
        }
        private int _codi_venda_item;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> codi_venda
        {
            get
            {
                return this._codi_venda;
            }
            set
            {
                this.ReportPropertyChanging("codi_venda");
                this._codi_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda");
                this.ReportPropertyChanged("codi_venda");
            }
        }
        private Nullable<int> _codi_venda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> codi_produto
        {
            get
            {
                return this._codi_produto;
            }
            set
            {
                this.ReportPropertyChanging("codi_produto");
                this._codi_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_produto");
                this.ReportPropertyChanged("codi_produto");
            }
        }
        private Nullable<int> _codi_produto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<short> codi_combinacao_grade
        {
            get
            {
                return this._codi_combinacao_grade;
            }
            set
            {
                this.ReportPropertyChanging("codi_combinacao_grade");
                this._codi_combinacao_grade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_combinacao_grade");
                this.ReportPropertyChanged("codi_combinacao_grade");
            }
        }
        private Nullable<short> _codi_combinacao_grade;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<short> codi_unidade_medida
        {
            get
            {
                return this._codi_unidade_medida;
            }
            set
            {
                this.ReportPropertyChanging("codi_unidade_medida");
                this._codi_unidade_medida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_unidade_medida");
                this.ReportPropertyChanged("codi_unidade_medida");
            }
        }
        private Nullable<short> _codi_unidade_medida;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<decimal> qtde_produto
        {
            get
            {
                return this._qtde_produto;
            }
            set
            {
                this.ReportPropertyChanging("qtde_produto");
                this._qtde_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_produto");
                this.ReportPropertyChanged("qtde_produto");
            }
        }
        private Nullable<decimal> _qtde_produto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<decimal> valo_unitario
        {
            get
            {
                return this._valo_unitario;
            }
            set
            {
                this.ReportPropertyChanging("valo_unitario");
                this._valo_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_unitario");
                this.ReportPropertyChanged("valo_unitario");
            }
        }
        private Nullable<decimal> _valo_unitario;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<decimal> valo_total
        {
            get
            {
                return this._valo_total;
            }
            set
            {
                this.ReportPropertyChanging("valo_total");
                this._valo_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total");
                this.ReportPropertyChanged("valo_total");
            }
        }
        private Nullable<decimal> _valo_total;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<decimal> cust_unitario
        {
            get
            {
                return this._cust_unitario;
            }
            set
            {
                this.ReportPropertyChanging("cust_unitario");
                this._cust_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "cust_unitario");
                this.ReportPropertyChanged("cust_unitario");
            }
        }
        private Nullable<decimal> _cust_unitario;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<decimal> valo_desconto
        {
            get
            {
                return this._valo_desconto;
            }
            set
            {
                this.ReportPropertyChanging("valo_desconto");
                this._valo_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_desconto");
                this.ReportPropertyChanged("valo_desconto");
            }
        }
        private Nullable<decimal> _valo_desconto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<decimal> perc_desconto
        {
            get
            {
                return this._perc_desconto;
            }
            set
            {
                this.ReportPropertyChanging("perc_desconto");
                this._perc_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_desconto");
                this.ReportPropertyChanged("perc_desconto");
            }
        }
        private Nullable<decimal> _perc_desconto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<decimal> comp_peca_metro
        {
            get
            {
                return this._comp_peca_metro;
            }
            set
            {
                this.ReportPropertyChanging("comp_peca_metro");
                this._comp_peca_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "comp_peca_metro");
                this.ReportPropertyChanged("comp_peca_metro");
            }
        }
        private Nullable<decimal> _comp_peca_metro;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string orig_lancamento
        {
            get
            {
                return this._orig_lancamento;
            }
            set
            {
                this.ReportPropertyChanging("orig_lancamento");
                this._orig_lancamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "orig_lancamento");
                this.ReportPropertyChanged("orig_lancamento");
            }
        }
        private string _orig_lancamento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_leitura_abastecimento
        {
            get
            {
                return this._codi_leitura_abastecimento;
            }
            set
            {
                this.ReportPropertyChanging("codi_leitura_abastecimento");
                this._codi_leitura_abastecimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_leitura_abastecimento");
                this.ReportPropertyChanged("codi_leitura_abastecimento");
            }
        }
        private int _codi_leitura_abastecimento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<bool> stat_preco_manual
        {
            get
            {
                return this._stat_preco_manual;
            }
            set
            {
                this.ReportPropertyChanging("stat_preco_manual");
                this._stat_preco_manual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_preco_manual");
                this.ReportPropertyChanged("stat_preco_manual");
            }
        }
        private Nullable<bool> _stat_preco_manual;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_abastecimento
        {
            get
            {
                return this._data_abastecimento;
            }
            set
            {
                this.ReportPropertyChanging("data_abastecimento");
                this._data_abastecimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_abastecimento");
                this.ReportPropertyChanged("data_abastecimento");
            }
        }
        private Nullable<global::System.DateTime> _data_abastecimento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<sbyte> nume_bico_abastecimento
        {
            get
            {
                return this._nume_bico_abastecimento;
            }
            set
            {
                this.ReportPropertyChanging("nume_bico_abastecimento");
                this._nume_bico_abastecimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_bico_abastecimento");
                this.ReportPropertyChanged("nume_bico_abastecimento");
            }
        }
        private Nullable<sbyte> _nume_bico_abastecimento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string info_adicionais
        {
            get
            {
                return this._info_adicionais;
            }
            set
            {
                this.ReportPropertyChanging("info_adicionais");
                this._info_adicionais = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "info_adicionais");
                this.ReportPropertyChanged("info_adicionais");
            }
        }
        private string _info_adicionais;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal perc_encargos_sobre_venda
        {
            get
            {
                return this._perc_encargos_sobre_venda;
            }
            set
            {
                this.ReportPropertyChanging("perc_encargos_sobre_venda");
                this._perc_encargos_sobre_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_encargos_sobre_venda");
                this.ReportPropertyChanged("perc_encargos_sobre_venda");
            }
        }
        private decimal _perc_encargos_sobre_venda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nume_pedido_compra
        {
            get
            {
                return this._nume_pedido_compra;
            }
            set
            {
                this.ReportPropertyChanging("nume_pedido_compra");
                this._nume_pedido_compra = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_pedido_compra");
                this.ReportPropertyChanged("nume_pedido_compra");
            }
        }
        private string _nume_pedido_compra;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<short> qtde_item_pedido_compra
        {
            get
            {
                return this._qtde_item_pedido_compra;
            }
            set
            {
                this.ReportPropertyChanging("qtde_item_pedido_compra");
                this._qtde_item_pedido_compra = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_item_pedido_compra");
                this.ReportPropertyChanged("qtde_item_pedido_compra");
            }
        }
        private Nullable<short> _qtde_item_pedido_compra;
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "ralritor_vendasupra_venda_item", "ralritor_venda")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::Cash.ralritor_venda ralritor_venda
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Cash.ralritor_venda>("CashModelo.ralritor_vendasupra_venda_item", "ralritor_venda").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Cash.ralritor_venda>("CashModelo.ralritor_vendasupra_venda_item", "ralritor_venda").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Cash.ralritor_venda> ralritor_vendaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Cash.ralritor_venda>("CashModelo.ralritor_vendasupra_venda_item", "ralritor_venda");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Cash.ralritor_venda>("CashModelo.ralritor_vendasupra_venda_item", "ralritor_venda", value);
                }
            }
        }
    
        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="ralritor_venda_item_nao_cad")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_venda_item_nao_cad : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new ralritor_venda_item_nao_cad object.
        /// </summary>
        /// <param name="codi_venda_item_nao_cad">Initial value of the codi_venda_item_nao_cad property.</param>
        /// <param name="qtde_produto">Initial value of the qtde_produto property.</param>
        /// <param name="valo_unitario">Initial value of the valo_unitario property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        /// <param name="valo_desconto">Initial value of the valo_desconto property.</param>
        /// <param name="perc_desconto">Initial value of the perc_desconto property.</param>
        /// <param name="cust_unitario">Initial value of the cust_unitario property.</param>
        /// <param name="stat_nota_fiscal">Initial value of the stat_nota_fiscal property.</param>
        public static ralritor_venda_item_nao_cad Createsupra_venda_item_nao_cad(int codi_venda_item_nao_cad, decimal qtde_produto, decimal valo_unitario, decimal valo_total, decimal valo_desconto, decimal perc_desconto, decimal cust_unitario, bool stat_nota_fiscal)
        {
            global::Cash.ralritor_venda_item_nao_cad ralritor_venda_item_nao_cad = new global::Cash.ralritor_venda_item_nao_cad();
            ralritor_venda_item_nao_cad.codi_venda_item_nao_cad = codi_venda_item_nao_cad;
            ralritor_venda_item_nao_cad.qtde_produto = qtde_produto;
            ralritor_venda_item_nao_cad.valo_unitario = valo_unitario;
            ralritor_venda_item_nao_cad.valo_total = valo_total;
            ralritor_venda_item_nao_cad.valo_desconto = valo_desconto;
            ralritor_venda_item_nao_cad.perc_desconto = perc_desconto;
            ralritor_venda_item_nao_cad.cust_unitario = cust_unitario;
            ralritor_venda_item_nao_cad.stat_nota_fiscal = stat_nota_fiscal;
            return ralritor_venda_item_nao_cad;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_venda_item_nao_cad
        {
            get
            {
                return this._codi_venda_item_nao_cad;
            }
            set
            {
                if (this._codi_venda_item_nao_cad != value)
                {
                    this.ReportPropertyChanging("codi_venda_item_nao_cad");
                    this._codi_venda_item_nao_cad = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda_item_nao_cad");
                    this.ReportPropertyChanged("codi_venda_item_nao_cad");
                }
            }
        }
        private int _codi_venda_item_nao_cad;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> codi_venda
        {
            get
            {
                return this._codi_venda;
            }
            set
            {
                this.ReportPropertyChanging("codi_venda");
                this._codi_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda");
                this.ReportPropertyChanged("codi_venda");
            }
        }
        private Nullable<int> _codi_venda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string desc_produto_servico
        {
            get
            {
                return this._desc_produto_servico;
            }
            set
            {
                this.ReportPropertyChanging("desc_produto_servico");
                this._desc_produto_servico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_produto_servico");
                this.ReportPropertyChanged("desc_produto_servico");
            }
        }
        private string _desc_produto_servico;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<short> codi_unidade_medida
        {
            get
            {
                return this._codi_unidade_medida;
            }
            set
            {
                this.ReportPropertyChanging("codi_unidade_medida");
                this._codi_unidade_medida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_unidade_medida");
                this.ReportPropertyChanged("codi_unidade_medida");
            }
        }
        private Nullable<short> _codi_unidade_medida;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal qtde_produto
        {
            get
            {
                return this._qtde_produto;
            }
            set
            {
                this.ReportPropertyChanging("qtde_produto");
                this._qtde_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_produto");
                this.ReportPropertyChanged("qtde_produto");
            }
        }
        private decimal _qtde_produto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_unitario
        {
            get
            {
                return this._valo_unitario;
            }
            set
            {
                this.ReportPropertyChanging("valo_unitario");
                this._valo_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_unitario");
                this.ReportPropertyChanged("valo_unitario");
            }
        }
        private decimal _valo_unitario;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_total
        {
            get
            {
                return this._valo_total;
            }
            set
            {
                this.ReportPropertyChanging("valo_total");
                this._valo_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total");
                this.ReportPropertyChanged("valo_total");
            }
        }
        private decimal _valo_total;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_desconto
        {
            get
            {
                return this._valo_desconto;
            }
            set
            {
                this.ReportPropertyChanging("valo_desconto");
                this._valo_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_desconto");
                this.ReportPropertyChanged("valo_desconto");
            }
        }
        private decimal _valo_desconto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal perc_desconto
        {
            get
            {
                return this._perc_desconto;
            }
            set
            {
                this.ReportPropertyChanging("perc_desconto");
                this._perc_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_desconto");
                this.ReportPropertyChanged("perc_desconto");
            }
        }
        private decimal _perc_desconto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal cust_unitario
        {
            get
            {
                return this._cust_unitario;
            }
            set
            {
                this.ReportPropertyChanging("cust_unitario");
                this._cust_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "cust_unitario");
                this.ReportPropertyChanged("cust_unitario");
            }
        }
        private decimal _cust_unitario;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool stat_nota_fiscal
        {
            get
            {
                return this._stat_nota_fiscal;
            }
            set
            {
                this.ReportPropertyChanging("stat_nota_fiscal");
                this._stat_nota_fiscal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_nota_fiscal");
                this.ReportPropertyChanged("stat_nota_fiscal");
            }
        }
        private bool _stat_nota_fiscal;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<short> codi_combinacao_tributaria
        {
            get
            {
                return this._codi_combinacao_tributaria;
            }
            set
            {
                this.ReportPropertyChanging("codi_combinacao_tributaria");
                this._codi_combinacao_tributaria = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_combinacao_tributaria");
                this.ReportPropertyChanged("codi_combinacao_tributaria");
            }
        }
        private Nullable<short> _codi_combinacao_tributaria;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<short> codi_ncm
        {
            get
            {
                return this._codi_ncm;
            }
            set
            {
                this.ReportPropertyChanging("codi_ncm");
                this._codi_ncm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_ncm");
                this.ReportPropertyChanged("codi_ncm");
            }
        }
        private Nullable<short> _codi_ncm;
    }

    #endregion

    
}
