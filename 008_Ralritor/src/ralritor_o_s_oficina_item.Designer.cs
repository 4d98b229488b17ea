namespace Ralritor
{
    #region Entities
    /// <summary>
    /// No Metadoc available for entityType.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_o_s_oficina_item")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class ralritor_o_s_oficina_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new ralritor_o_s_oficina_item object.
        /// </summary>
        /// <param name="codi_ordem_servico_oficina_item">Initial value of the codi_ordem_servico_oficina_item property.</param>
        /// <param name="qtde_produto">Initial value of the qtde_produto property.</param>
        /// <param name="valo_unitario">Initial value of the valo_unitario property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        /// <param name="valo_desconto">Initial value of the valo_desconto property.</param>
        /// <param name="perc_desconto">Initial value of the perc_desconto property.</param>
        /// <param name="cust_unitario">Initial value of the cust_unitario property.</param>
        /// <param name="cust_total">Initial value of the cust_total property.</param>
        /// <param name="stat_somente_custo">Initial value of the stat_somente_custo property.</param>
        /// <param name="perc_encargos_sobre_venda">Initial value of the perc_encargos_sobre_venda property.</param>
        public static ralritor_o_s_oficina_item Createsupra_o_s_oficina_item(global::System.Int32 codi_ordem_servico_oficina_item, global::System.Decimal qtde_produto, global::System.Decimal valo_unitario, global::System.Decimal valo_total, global::System.Decimal valo_desconto, global::System.Decimal perc_desconto, global::System.Decimal cust_unitario, global::System.Decimal cust_total, global::System.Boolean stat_somente_custo, global::System.Decimal perc_encargos_sobre_venda)
        {
            ralritor_o_s_oficina_item ralritor_o_s_oficina_item = new ralritor_o_s_oficina_item();
            ralritor_o_s_oficina_item.codi_ordem_servico_oficina_item = codi_ordem_servico_oficina_item;
            ralritor_o_s_oficina_item.qtde_produto = qtde_produto;
            ralritor_o_s_oficina_item.valo_unitario = valo_unitario;
            ralritor_o_s_oficina_item.valo_total = valo_total;
            ralritor_o_s_oficina_item.valo_desconto = valo_desconto;
            ralritor_o_s_oficina_item.perc_desconto = perc_desconto;
            ralritor_o_s_oficina_item.cust_unitario = cust_unitario;
            ralritor_o_s_oficina_item.cust_total = cust_total;
            ralritor_o_s_oficina_item.stat_somente_custo = stat_somente_custo;
            ralritor_o_s_oficina_item.perc_encargos_sobre_venda = perc_encargos_sobre_venda;
            return ralritor_o_s_oficina_item;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_ordem_servico_oficina_item
        {
            get
            {
                return _codi_ordem_servico_oficina_item;
            }
            set
            {
                if (_codi_ordem_servico_oficina_item != value)
                {
                    OnCodi_ordem_servico_oficina_itemChanging(value);
                    ReportPropertyChanging("codi_ordem_servico_oficina_item");
                    _codi_ordem_servico_oficina_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_ordem_servico_oficina_item");
                    ReportPropertyChanged("codi_ordem_servico_oficina_item");
                    Oncodi_ordem_servico_oficina_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_ordem_servico_oficina_item;
        partial void OnCodi_ordem_servico_oficina_itemChanging(global::System.Int32 value);
        partial void Oncodi_ordem_servico_oficina_itemChanged();
    
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_ordem_servico_oficina
        {
            get
            {
                return _codi_ordem_servico_oficina;
            }
            set
            {
                Oncodi_ordem_servico_oficinaChanging(value);
                ReportPropertyChanging("codi_ordem_servico_oficina");
                _codi_ordem_servico_oficina = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_ordem_servico_oficina");
                ReportPropertyChanged("codi_ordem_servico_oficina");
                Oncodi_ordem_servico_oficinaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_ordem_servico_oficina;
        partial void Oncodi_ordem_servico_oficinaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_ordem_servico_oficinaChanged();
    
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                Oncodi_produtoChanging(value);
                ReportPropertyChanging("codi_produto");
                _codi_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
                Oncodi_produtoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_produto;
        partial void Oncodi_produtoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_produtoChanged();
    
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_combinacao_grade
        {
            get
            {
                return _codi_combinacao_grade;
            }
            set
            {
                Oncodi_combinacao_gradeChanging(value);
                ReportPropertyChanging("codi_combinacao_grade");
                _codi_combinacao_grade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_combinacao_grade");
                ReportPropertyChanged("codi_combinacao_grade");
                Oncodi_combinacao_gradeChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_combinacao_grade;
        partial void Oncodi_combinacao_gradeChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_combinacao_gradeChanged();
    
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_unidade_medida
        {
            get
            {
                return _codi_unidade_medida;
            }
            set
            {
                Oncodi_unidade_medidaChanging(value);
                ReportPropertyChanging("codi_unidade_medida");
                _codi_unidade_medida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_unidade_medida");
                ReportPropertyChanged("codi_unidade_medida");
                Oncodi_unidade_medidaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_unidade_medida;
        partial void Oncodi_unidade_medidaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_unidade_medidaChanged();
    
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal qtde_produto
        {
            get
            {
                return _qtde_produto;
            }
            set
            {
                Onqtde_produtoChanging(value);
                ReportPropertyChanging("qtde_produto");
                _qtde_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_produto");
                ReportPropertyChanged("qtde_produto");
                Onqtde_produtoChanged();
            }
        }
        private global::System.Decimal _qtde_produto;
        partial void Onqtde_produtoChanging(global::System.Decimal value);
        partial void Onqtde_produtoChanged();
    
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                Onvalo_unitarioChanging(value);
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
                Onvalo_unitarioChanged();
            }
        }
        private global::System.Decimal _valo_unitario;
        partial void Onvalo_unitarioChanging(global::System.Decimal value);
        partial void Onvalo_unitarioChanged();
    
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                Onvalo_totalChanging(value);
                ReportPropertyChanging("valo_total");
                _valo_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
                Onvalo_totalChanged();
            }
        }
        private global::System.Decimal _valo_total;
        partial void Onvalo_totalChanging(global::System.Decimal value);
        partial void Onvalo_totalChanged();
    
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                Onvalo_descontoChanging(value);
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
                Onvalo_descontoChanged();
            }
        }
        private global::System.Decimal _valo_desconto;
        partial void Onvalo_descontoChanging(global::System.Decimal value);
        partial void Onvalo_descontoChanged();
    
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal perc_desconto
        {
            get
            {
                return _perc_desconto;
            }
            set
            {
                Onperc_descontoChanging(value);
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
                Onperc_descontoChanged();
            }
        }
        private global::System.Decimal _perc_desconto;
        partial void Onperc_descontoChanging(global::System.Decimal value);
        partial void Onperc_descontoChanged();
    
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal cust_unitario
        {
            get
            {
                return _cust_unitario;
            }
            set
            {
                Oncust_unitarioChanging(value);
                ReportPropertyChanging("cust_unitario");
                _cust_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "cust_unitario");
                ReportPropertyChanged("cust_unitario");
                Oncust_unitarioChanged();
            }
        }
        private global::System.Decimal _cust_unitario;
        partial void Oncust_unitarioChanging(global::System.Decimal value);
        partial void Oncust_unitarioChanged();
    
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal cust_total
        {
            get
            {
                return _cust_total;
            }
            set
            {
                Oncust_totalChanging(value);
                ReportPropertyChanging("cust_total");
                _cust_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "cust_total");
                ReportPropertyChanged("cust_total");
                Oncust_totalChanged();
            }
        }
        private global::System.Decimal _cust_total;
        partial void Oncust_totalChanging(global::System.Decimal value);
        partial void Oncust_totalChanged();
    
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_baixa_estoque
        {
            get
            {
                return _data_baixa_estoque;
            }
            set
            {
                Ondata_baixa_estoqueChanging(value);
                ReportPropertyChanging("data_baixa_estoque");
                _data_baixa_estoque = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_baixa_estoque");
                ReportPropertyChanged("data_baixa_estoque");
                Ondata_baixa_estoqueChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_baixa_estoque;
        partial void Ondata_baixa_estoqueChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_baixa_estoqueChanged();
    
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_somente_custo
        {
            get
            {
                return _stat_somente_custo;
            }
            set
            {
                Onstat_somente_custoChanging(value);
                ReportPropertyChanging("stat_somente_custo");
                _stat_somente_custo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_somente_custo");
                ReportPropertyChanged("stat_somente_custo");
                Onstat_somente_custoChanged();
            }
        }
        private global::System.Boolean _stat_somente_custo;
        partial void Onstat_somente_custoChanging(global::System.Boolean value);
        partial void Onstat_somente_custoChanged();
    
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> stat_preco_manual
        {
            get
            {
                return _stat_preco_manual;
            }
            set
            {
                Onstat_preco_manualChanging(value);
                ReportPropertyChanging("stat_preco_manual");
                _stat_preco_manual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_preco_manual");
                ReportPropertyChanged("stat_preco_manual");
                Onstat_preco_manualChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _stat_preco_manual;
        partial void Onstat_preco_manualChanging(global::System.Nullable<global::System.Boolean> value);
        partial void Onstat_preco_manualChanged();
    
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal perc_encargos_sobre_venda
        {
            get
            {
                return _perc_encargos_sobre_venda;
            }
            set
            {
                Onperc_encargos_sobre_vendaChanging(value);
                ReportPropertyChanging("perc_encargos_sobre_venda");
                _perc_encargos_sobre_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_encargos_sobre_venda");
                ReportPropertyChanged("perc_encargos_sobre_venda");
                Onperc_encargos_sobre_vendaChanged();
            }
        }
        private global::System.Decimal _perc_encargos_sobre_venda;
        partial void Onperc_encargos_sobre_vendaChanging(global::System.Decimal value);
        partial void Onperc_encargos_sobre_vendaChanged();
    
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String info_adicionais
        {
            get
            {
                return _info_adicionais;
            }
            set
            {
                Oninfo_adicionaisChanging(value);
                ReportPropertyChanging("info_adicionais");
                _info_adicionais = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "info_adicionais");
                ReportPropertyChanged("info_adicionais");
                Oninfo_adicionaisChanged();
            }
        }
        private global::System.String _info_adicionais;
        partial void Oninfo_adicionaisChanging(global::System.String value);
        partial void Oninfo_adicionaisChanged();
    
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 veic_km_aplicacao
        {
            get
            {
                return _veic_km_aplicacao;
            }
            set
            {
                Onveic_km_aplicacaoChanging(value);
                ReportPropertyChanging("veic_km_aplicacao");
                _veic_km_aplicacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "veic_km_aplicacao");
                ReportPropertyChanged("veic_km_aplicacao");
                Onveic_km_aplicacaoChanged();
            }
        }
        private global::System.Int32 _veic_km_aplicacao;
        partial void Onveic_km_aplicacaoChanging(global::System.Int32 value);
        partial void Onveic_km_aplicacaoChanged();

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_o_s_oficinasupra_o_s_oficina_item", "ralritor_o_s_oficina")]
        public global::Ralritor.ralritor_o_s_oficina ralritor_o_s_oficina
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.ralritor_o_s_oficina>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_item", "ralritor_o_s_oficina").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.ralritor_o_s_oficina>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_item", "ralritor_o_s_oficina").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Ralritor.ralritor_o_s_oficina> ralritor_o_s_oficinaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.ralritor_o_s_oficina>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_item", "ralritor_o_s_oficina");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ralritor.ralritor_o_s_oficina>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_item", "ralritor_o_s_oficina", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_produtosupra_o_s_oficina_item", "ralritor_produto")]
        public global::Ralritor.ralritor_produto ralritor_produto
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.ralritor_produto>("RalritorModelo.ralritor_produtosupra_o_s_oficina_item", "ralritor_produto").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.ralritor_produto>("RalritorModelo.ralritor_produtosupra_o_s_oficina_item", "ralritor_produto").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Ralritor.ralritor_produto> ralritor_produtoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.ralritor_produto>("RalritorModelo.ralritor_produtosupra_o_s_oficina_item", "ralritor_produto");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ralritor.ralritor_produto>("RalritorModelo.ralritor_produtosupra_o_s_oficina_item", "ralritor_produto", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "geral_unidade_medidasupra_o_s_oficina_item", "geral_unidade_medida")]
        public global::Ralritor.geral_unidade_medida geral_unidade_medida
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_o_s_oficina_item", "geral_unidade_medida").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_o_s_oficina_item", "geral_unidade_medida").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Ralritor.geral_unidade_medida> geral_unidade_medidaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_o_s_oficina_item", "geral_unidade_medida");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ralritor.geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_o_s_oficina_item", "geral_unidade_medida", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_combinacao_gradesupra_o_s_oficina_item", "ralritor_combinacao_grade")]
        public global::Ralritor.ralritor_combinacao_grade ralritor_combinacao_grade
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.ralritor_combinacao_grade>("RalritorModelo.ralritor_combinacao_gradesupra_o_s_oficina_item", "ralritor_combinacao_grade").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.ralritor_combinacao_grade>("RalritorModelo.ralritor_combinacao_gradesupra_o_s_oficina_item", "ralritor_combinacao_grade").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Ralritor.ralritor_combinacao_grade> ralritor_combinacao_gradeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.ralritor_combinacao_grade>("RalritorModelo.ralritor_combinacao_gradesupra_o_s_oficina_item", "ralritor_combinacao_grade");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ralritor.ralritor_combinacao_grade>("RalritorModelo.ralritor_combinacao_gradesupra_o_s_oficina_item", "ralritor_combinacao_grade", value);
                }
            }
        }
        #endregion
    }

    #endregion
    
}
