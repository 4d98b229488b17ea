using System;

namespace Ralritor
{
    #region Entidades

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_venda_item_nao_cad")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class ralritor_venda_item_nao_cad : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Métodos de Fábrica
    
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
        public static ralritor_venda_item_nao_cad Createsupra_venda_item_nao_cad(global::System.Int32 codi_venda_item_nao_cad, global::System.Decimal qtde_produto, global::System.Decimal valo_unitario, global::System.Decimal valo_total, global::System.Decimal valo_desconto, global::System.Decimal perc_desconto, global::System.Decimal cust_unitario, global::System.Boolean stat_nota_fiscal)
        {
            ralritor_venda_item_nao_cad ralritor_venda_item_nao_cad = new ralritor_venda_item_nao_cad();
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

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_venda_item_nao_cad
        {
            get
            {
                return _codi_venda_item_nao_cad;
            }
            set
            {
                if (_codi_venda_item_nao_cad != value)
                {
                    Oncodi_venda_item_nao_cadChanging(value);
                    ReportPropertyChanging("codi_venda_item_nao_cad");
                    _codi_venda_item_nao_cad = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda_item_nao_cad");
                    ReportPropertyChanged("codi_venda_item_nao_cad");
                    Oncodi_venda_item_nao_cadChanged();
                }
            }
        }
        private global::System.Int32 _codi_venda_item_nao_cad;
        partial void Oncodi_venda_item_nao_cadChanging(global::System.Int32 value);
        partial void Oncodi_venda_item_nao_cadChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_venda
        {
            get
            {
                return _codi_venda;
            }
            set
            {
                Oncodi_vendaChanging(value);
                ReportPropertyChanging("codi_venda");
                _codi_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda");
                ReportPropertyChanged("codi_venda");
                Oncodi_vendaChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_venda;
        partial void Oncodi_vendaChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_vendaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String desc_produto_servico
        {
            get
            {
                return _desc_produto_servico;
            }
            set
            {
                Odesc_produto_servicoChanging(value);
                ReportPropertyChanging("desc_produto_servico");
                _desc_produto_servico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_produto_servico");
                ReportPropertyChanged("desc_produto_servico");
                Odesc_produto_servicoChanged();
            }
        }
        private global::System.String _desc_produto_servico;
        partial void Odesc_produto_servicoChanging(global::System.String value);
        partial void Odesc_produto_servicoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_unidade_medida
        {
            get
            {
                return _codi_unidade_medida;
            }
            set
            {
                Ocodi_unidade_medidaChanging(value);
                ReportPropertyChanging("codi_unidade_medida");
                _codi_unidade_medida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_unidade_medida");
                ReportPropertyChanged("codi_unidade_medida");
                Ocodi_unidade_medidaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_unidade_medida;
        partial void Ocodi_unidade_medidaChanging(Nullable<global::System.Int16> value);
        partial void Ocodi_unidade_medidaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
                Oqtde_produtoChanging(value);
                ReportPropertyChanging("qtde_produto");
                _qtde_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_produto");
                ReportPropertyChanged("qtde_produto");
                Oqtde_produtoChanged();
            }
        }
        private global::System.Decimal _qtde_produto;
        partial void Oqtde_produtoChanging(global::System.Decimal value);
        partial void Oqtde_produtoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
                Ovalo_unitarioChanging(value);
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
                Ovalo_unitarioChanged();
            }
        }
        private global::System.Decimal _valo_unitario;
        partial void Ovalo_unitarioChanging(global::System.Decimal value);
        partial void Ovalo_unitarioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
                Ovalo_totalChanging(value);
                ReportPropertyChanging("valo_total");
                _valo_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
                Ovalo_totalChanged();
            }
        }
        private global::System.Decimal _valo_total;
        partial void Ovalo_totalChanging(global::System.Decimal value);
        partial void Ovalo_totalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
                Ovalo_descontoChanging(value);
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
                Ovalo_descontoChanged();
            }
        }
        private global::System.Decimal _valo_desconto;
        partial void Ovalo_descontoChanging(global::System.Decimal value);
        partial void Ovalo_descontoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
                Operc_descontoChanging(value);
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
                Operc_descontoChanged();
            }
        }
        private global::System.Decimal _perc_desconto;
        partial void Operc_descontoChanging(global::System.Decimal value);
        partial void Operc_descontoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
                Ocust_unitarioChanging(value);
                ReportPropertyChanging("cust_unitario");
                _cust_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "cust_unitario");
                ReportPropertyChanged("cust_unitario");
                Ocust_unitarioChanged();
            }
        }
        private global::System.Decimal _cust_unitario;
        partial void Ocust_unitarioChanging(global::System.Decimal value);
        partial void Ocust_unitarioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_combinacao_tributaria
        {
            get
            {
                return _codi_combinacao_tributaria;
            }
            set
            {
                Ocodi_combinacao_tributariaChanging(value);
                ReportPropertyChanging("codi_combinacao_tributaria");
                _codi_combinacao_tributaria = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_combinacao_tributaria");
                ReportPropertyChanged("codi_combinacao_tributaria");
                Ocodi_combinacao_tributariaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_combinacao_tributaria;
        partial void Ocodi_combinacao_tributariaChanging(Nullable<global::System.Int16> value);
        partial void Ocodi_combinacao_tributariaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_ncm
        {
            get
            {
                return _codi_ncm;
            }
            set
            {
                Ocodi_ncmChanging(value);
                ReportPropertyChanging("codi_ncm");
                _codi_ncm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_ncm");
                ReportPropertyChanged("codi_ncm");
                Ocodi_ncmChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_ncm;
        partial void Ocodi_ncmChanging(Nullable<global::System.Int16> value);
        partial void Ocodi_ncmChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_nota_fiscal
        {
            get
            {
                return _stat_nota_fiscal;
            }
            set
            {
                Ostat_nota_fiscalChanging(value);
                ReportPropertyChanging("stat_nota_fiscal");
                _stat_nota_fiscal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_nota_fiscal");
                ReportPropertyChanged("stat_nota_fiscal");
                Ostat_nota_fiscalChanged();
            }
        }
        private global::System.Boolean _stat_nota_fiscal;
        partial void Ostat_nota_fiscalChanging(global::System.Boolean value);
        partial void Ostat_nota_fiscalChanged();

        #endregion

    
        #region Propriedades de Navegação
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_vendasupra_venda_item_nao_cad", "ralritor_venda")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ralritor_venda ralritor_venda
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_venda_item_nao_cad", "ralritor_venda").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_venda_item_nao_cad", "ralritor_venda").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ralritor_venda> ralritor_vendaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_venda_item_nao_cad", "ralritor_venda");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_venda>("RalritorModelo.ralritor_vendasupra_venda_item_nao_cad", "ralritor_venda", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "geral_unidade_medidasupra_venda_item_nao_cad", "geral_unidade_medida")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public geral_unidade_medida geral_unidade_medida
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_venda_item_nao_cad", "geral_unidade_medida").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_venda_item_nao_cad", "geral_unidade_medida").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<geral_unidade_medida> geral_unidade_medidaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_venda_item_nao_cad", "geral_unidade_medida");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_unidade_medida>("RalritorModelo.geral_unidade_medidasupra_venda_item_nao_cad", "geral_unidade_medida", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_venda_item_arquivo")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class ralritor_venda_item_arquivo : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Métodos de Fábrica
    
        /// <summary>
        /// Create a new ralritor_venda_item_arquivo object.
        /// </summary>
        /// <param name="codi_venda_item">Initial value of the codi_venda_item property.</param>
        /// <param name="codi_leitura_abastecimento">Initial value of the codi_leitura_abastecimento property.</param>
        /// <param name="perc_encargos_sobre_venda">Initial value of the perc_encargos_sobre_venda property.</param>
        public static ralritor_venda_item_arquivo Createsupra_venda_item_arquivo(global::System.Int32 codi_venda_item, global::System.Int32 codi_leitura_abastecimento, global::System.Decimal perc_encargos_sobre_venda)
        {
            ralritor_venda_item_arquivo ralritor_venda_item_arquivo = new ralritor_venda_item_arquivo();
            ralritor_venda_item_arquivo.codi_venda_item = codi_venda_item;
            ralritor_venda_item_arquivo.codi_leitura_abastecimento = codi_leitura_abastecimento;
            ralritor_venda_item_arquivo.perc_encargos_sobre_venda = perc_encargos_sobre_venda;
            return ralritor_venda_item_arquivo;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_venda_item
        {
            get
            {
                return _codi_venda_item;
            }
            set
            {
                if (_codi_venda_item != value)
                {
                    Oncodi_venda_itemChanging(value);
                    ReportPropertyChanging("codi_venda_item");
                    _codi_venda_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda_item");
                    ReportPropertyChanged("codi_venda_item");
                    Oncodi_venda_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_venda_item;
        partial void Oncodi_venda_itemChanging(global::System.Int32 value);
        partial void Oncodi_venda_itemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_venda
        {
            get
            {
                return _codi_venda;
            }
            set
            {
                Oncodi_vendaChanging(value);
                ReportPropertyChanging("codi_venda");
                _codi_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda");
                ReportPropertyChanged("codi_venda");
                Oncodi_vendaChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_venda;
        partial void Oncodi_vendaChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_vendaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_produto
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
        private Nullable<global::System.Int32> _codi_produto;
        partial void Oncodi_produtoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_produtoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
                Oinfo_adicionaisChanging(value);
                ReportPropertyChanging("info_adicionais");
                _info_adicionais = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "info_adicionais");
                ReportPropertyChanged("info_adicionais");
                Oinfo_adicionaisChanged();
            }
        }
        private global::System.String _info_adicionais;
        partial void Oinfo_adicionaisChanging(global::System.String value);
        partial void Oinfo_adicionaisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_combinacao_grade
        {
            get
            {
                return _codi_combinacao_grade;
            }
            set
            {
                Ocodi_combinacao_gradeChanging(value);
                ReportPropertyChanging("codi_combinacao_grade");
                _codi_combinacao_grade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_combinacao_grade");
                ReportPropertyChanged("codi_combinacao_grade");
                Ocodi_combinacao_gradeChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_combinacao_grade;
        partial void Ocodi_combinacao_gradeChanging(Nullable<global::System.Int16> value);
        partial void Ocodi_combinacao_gradeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_unidade_medida
        {
            get
            {
                return _codi_unidade_medida;
            }
            set
            {
                Ocodi_unidade_medidaChanging(value);
                ReportPropertyChanging("codi_unidade_medida");
                _codi_unidade_medida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_unidade_medida");
                ReportPropertyChanged("codi_unidade_medida");
                Ocodi_unidade_medidaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_unidade_medida;
        partial void Ocodi_unidade_medidaChanging(Nullable<global::System.Int16> value);
        partial void Ocodi_unidade_medidaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_produto
        {
            get
            {
                return _qtde_produto;
            }
            set
            {
                Oqtde_produtoChanging(value);
                ReportPropertyChanging("qtde_produto");
                _qtde_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_produto");
                ReportPropertyChanged("qtde_produto");
                Oqtde_produtoChanged();
            }
        }
        private Nullable<global::System.Decimal> _qtde_produto;
        partial void Oqtde_produtoChanging(Nullable<global::System.Decimal> value);
        partial void Oqtde_produtoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                Ovalo_unitarioChanging(value);
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
                Ovalo_unitarioChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_unitario;
        partial void Ovalo_unitarioChanging(Nullable<global::System.Decimal> value);
        partial void Ovalo_unitarioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                Ovalo_totalChanging(value);
                ReportPropertyChanging("valo_total");
                _valo_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
                Ovalo_totalChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_total;
        partial void Ovalo_totalChanging(Nullable<global::System.Decimal> value);
        partial void Ovalo_totalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> cust_unitario
        {
            get
            {
                return _cust_unitario;
            }
            set
            {
                Ocust_unitarioChanging(value);
                ReportPropertyChanging("cust_unitario");
                _cust_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "cust_unitario");
                ReportPropertyChanged("cust_unitario");
                Ocust_unitarioChanged();
            }
        }
        private Nullable<global::System.Decimal> _cust_unitario;
        partial void Ocust_unitarioChanging(Nullable<global::System.Decimal> value);
        partial void Ocust_unitarioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                Ovalo_descontoChanging(value);
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
                Ovalo_descontoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_desconto;
        partial void Ovalo_descontoChanging(Nullable<global::System.Decimal> value);
        partial void Ovalo_descontoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_desconto
        {
            get
            {
                return _perc_desconto;
            }
            set
            {
                Operc_descontoChanging(value);
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
                Operc_descontoChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto;
        partial void Operc_descontoChanging(Nullable<global::System.Decimal> value);
        partial void Operc_descontoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> comp_peca_metro
        {
            get
            {
                return _comp_peca_metro;
            }
            set
            {
                Ocomp_peca_metroChanging(value);
                ReportPropertyChanging("comp_peca_metro");
                _comp_peca_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "comp_peca_metro");
                ReportPropertyChanged("comp_peca_metro");
                Ocomp_peca_metroChanged();
            }
        }
        private Nullable<global::System.Decimal> _comp_peca_metro;
        partial void Ocomp_peca_metroChanging(Nullable<global::System.Decimal> value);
        partial void Ocomp_peca_metroChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String orig_lancamento
        {
            get
            {
                return _orig_lancamento;
            }
            set
            {
                Oorig_lancamentoChanging(value);
                ReportPropertyChanging("orig_lancamento");
                _orig_lancamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "orig_lancamento");
                ReportPropertyChanged("orig_lancamento");
                Oorig_lancamentoChanged();
            }
        }
        private global::System.String _orig_lancamento;
        partial void Oorig_lancamentoChanging(global::System.String value);
        partial void Oorig_lancamentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_leitura_abastecimento
        {
            get
            {
                return _codi_leitura_abastecimento;
            }
            set
            {
                Ocodi_leitura_abastecimentoChanging(value);
                ReportPropertyChanging("codi_leitura_abastecimento");
                _codi_leitura_abastecimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_leitura_abastecimento");
                ReportPropertyChanged("codi_leitura_abastecimento");
                Ocodi_leitura_abastecimentoChanged();
            }
        }
        private global::System.Int32 _codi_leitura_abastecimento;
        partial void Ocodi_leitura_abastecimentoChanging(global::System.Int32 value);
        partial void Ocodi_leitura_abastecimentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> stat_preco_manual
        {
            get
            {
                return _stat_preco_manual;
            }
            set
            {
                Ostat_preco_manualChanging(value);
                ReportPropertyChanging("stat_preco_manual");
                _stat_preco_manual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_preco_manual");
                ReportPropertyChanged("stat_preco_manual");
                Ostat_preco_manualChanged();
            }
        }
        private Nullable<global::System.Boolean> _stat_preco_manual;
        partial void Ostat_preco_manualChanging(Nullable<global::System.Boolean> value);
        partial void Ostat_preco_manualChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_abastecimento
        {
            get
            {
                return _data_abastecimento;
            }
            set
            {
                Odata_abastecimentoChanging(value);
                ReportPropertyChanging("data_abastecimento");
                _data_abastecimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_abastecimento");
                ReportPropertyChanged("data_abastecimento");
                Odata_abastecimentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_abastecimento;
        partial void Odata_abastecimentoChanging(Nullable<global::System.DateTime> value);
        partial void Odata_abastecimentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.SByte> nume_bico_abastecimento
        {
            get
            {
                return _nume_bico_abastecimento;
            }
            set
            {
                Onume_bico_abastecimentoChanging(value);
                ReportPropertyChanging("nume_bico_abastecimento");
                _nume_bico_abastecimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_bico_abastecimento");
                ReportPropertyChanged("nume_bico_abastecimento");
                Onume_bico_abastecimentoChanged();
            }
        }
        private Nullable<global::System.SByte> _nume_bico_abastecimento;
        partial void Onume_bico_abastecimentoChanging(Nullable<global::System.SByte> value);
        partial void Onume_bico_abastecimentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
                Operc_encargos_sobre_vendaChanging(value);
                ReportPropertyChanging("perc_encargos_sobre_venda");
                _perc_encargos_sobre_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_encargos_sobre_venda");
                ReportPropertyChanged("perc_encargos_sobre_venda");
                Operc_encargos_sobre_vendaChanged();
            }
        }
        private global::System.Decimal _perc_encargos_sobre_venda;
        partial void Operc_encargos_sobre_vendaChanging(global::System.Decimal value);
        partial void Operc_encargos_sobre_vendaChanged();

        #endregion

    
        #region Propriedades de Navegação
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_venda_arquivosupra_venda_item_arquivo", "ralritor_venda_arquivo")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ralritor_venda_arquivo ralritor_venda_arquivo
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda_arquivo>("RalritorModelo.ralritor_venda_arquivosupra_venda_item_arquivo", "ralritor_venda_arquivo").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda_arquivo>("RalritorModelo.ralritor_venda_arquivosupra_venda_item_arquivo", "ralritor_venda_arquivo").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ralritor_venda_arquivo> ralritor_venda_arquivoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda_arquivo>("RalritorModelo.ralritor_venda_arquivosupra_venda_item_arquivo", "ralritor_venda_arquivo");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_venda_arquivo>("RalritorModelo.ralritor_venda_arquivosupra_venda_item_arquivo", "ralritor_venda_arquivo", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_venda_item_arquivosupra_produto", "ralritor_produto")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ralritor_produto ralritor_produto
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_venda_item_arquivosupra_produto", "ralritor_produto").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_venda_item_arquivosupra_produto", "ralritor_produto").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ralritor_produto> ralritor_produtoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_venda_item_arquivosupra_produto", "ralritor_produto");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_produto>("RalritorModelo.ralritor_venda_item_arquivosupra_produto", "ralritor_produto", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
