namespace Ralritor
{
    #region Entities
    /// <summary>
    /// No Metadoc available for entityType.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_o_s_oficina_item_nao_cad")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class ralritor_o_s_oficina_item_nao_cad : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new ralritor_o_s_oficina_item_nao_cad object.
        /// </summary>
        /// <param name="codi_ordem_servico_oficina_item_nao_cad">Initial value of the codi_ordem_servico_oficina_item_nao_cad property.</param>
        /// <param name="qtde_produto">Initial value of the qtde_produto property.</param>
        /// <param name="valo_unitario">Initial value of the valo_unitario property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        /// <param name="valo_desconto">Initial value of the valo_desconto property.</param>
        /// <param name="perc_desconto">Initial value of the perc_desconto property.</param>
        /// <param name="cust_unitario">Initial value of the cust_unitario property.</param>
        /// <param name="cust_total">Initial value of the cust_total property.</param>
        public static ralritor_o_s_oficina_item_nao_cad Createsupra_o_s_oficina_item_nao_cad(global::System.Int32 codi_ordem_servico_oficina_item_nao_cad, global::System.Decimal qtde_produto, global::System.Decimal valo_unitario, global::System.Decimal valo_total, global::System.Decimal valo_desconto, global::System.Decimal perc_desconto, global::System.Decimal cust_unitario, global::System.Decimal cust_total)
        {
            ralritor_o_s_oficina_item_nao_cad ralritor_o_s_oficina_item_nao_cad = new ralritor_o_s_oficina_item_nao_cad();
            ralritor_o_s_oficina_item_nao_cad.codi_ordem_servico_oficina_item_nao_cad = codi_ordem_servico_oficina_item_nao_cad;
            ralritor_o_s_oficina_item_nao_cad.qtde_produto = qtde_produto;
            ralritor_o_s_oficina_item_nao_cad.valo_unitario = valo_unitario;
            ralritor_o_s_oficina_item_nao_cad.valo_total = valo_total;
            ralritor_o_s_oficina_item_nao_cad.valo_desconto = valo_desconto;
            ralritor_o_s_oficina_item_nao_cad.perc_desconto = perc_desconto;
            ralritor_o_s_oficina_item_nao_cad.cust_unitario = cust_unitario;
            ralritor_o_s_oficina_item_nao_cad.cust_total = cust_total;
            return ralritor_o_s_oficina_item_nao_cad;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_ordem_servico_oficina_item_nao_cad
        {
            get
            {
                return _codi_ordem_servico_oficina_item_nao_cad;
            }
            set
            {
                if (_codi_ordem_servico_oficina_item_nao_cad != value)
                {
                    OnCodi_ordem_servico_oficina_item_nao_cadChanging(value);
                    ReportPropertyChanging("codi_ordem_servico_oficina_item_nao_cad");
                    _codi_ordem_servico_oficina_item_nao_cad = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_ordem_servico_oficina_item_nao_cad");
                    ReportPropertyChanged("codi_ordem_servico_oficina_item_nao_cad");
                    Oncodi_ordem_servico_oficina_item_nao_cadChanged();
                }
            }
        }
        private global::System.Int32 _codi_ordem_servico_oficina_item_nao_cad;
        partial void OnCodi_ordem_servico_oficina_item_nao_cadChanging(global::System.Int32 value);
        partial void Oncodi_ordem_servico_oficina_item_nao_cadChanged();
    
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
        public global::System.String desc_produto_servico
        {
            get
            {
                return _desc_produto_servico;
            }
            set
            {
                Ondesc_produto_servicoChanging(value);
                ReportPropertyChanging("desc_produto_servico");
                _desc_produto_servico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_produto_servico");
                ReportPropertyChanged("desc_produto_servico");
                Ondesc_produto_servicoChanged();
            }
        }
        private global::System.String _desc_produto_servico;
        partial void Ondesc_produto_servicoChanging(global::System.String value);
        partial void Ondesc_produto_servicoChanged();
    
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
        public global::System.String tipo_produto
        {
            get
            {
                return _tipo_produto;
            }
            set
            {
                Ontipo_produtoChanging(value);
                ReportPropertyChanging("tipo_produto");
                _tipo_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_produto");
                ReportPropertyChanged("tipo_produto");
                Ontipo_produtoChanged();
            }
        }
        private global::System.String _tipo_produto;
        partial void Ontipo_produtoChanging(global::System.String value);
        partial void Ontipo_produtoChanged();

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_o_s_oficinasupra_o_s_oficina_item_nao_cad", "ralritor_o_s_oficina")]
        public global::Ralritor.ralritor_o_s_oficina ralritor_o_s_oficina
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.ralritor_o_s_oficina>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_item_nao_cad", "ralritor_o_s_oficina").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.ralritor_o_s_oficina>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_item_nao_cad", "ralritor_o_s_oficina").Value = value;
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
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.ralritor_o_s_oficina>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_item_nao_cad", "ralritor_o_s_oficina");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ralritor.ralritor_o_s_oficina>("RalritorModelo.ralritor_o_s_oficinasupra_o_s_oficina_item_nao_cad", "ralritor_o_s_oficina", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadoc available for this property.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_o_s_oficina_item_nao_cadgeral_unidade_medida", "geral_unidade_medida")]
        public global::Ralritor.geral_unidade_medida geral_unidade_medida
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.geral_unidade_medida>("RalritorModelo.ralritor_o_s_oficina_item_nao_cadgeral_unidade_medida", "geral_unidade_medida").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.geral_unidade_medida>("RalritorModelo.ralritor_o_s_oficina_item_nao_cadgeral_unidade_medida", "geral_unidade_medida").Value = value;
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
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.geral_unidade_medida>("RalritorModelo.ralritor_o_s_oficina_item_nao_cadgeral_unidade_medida", "geral_unidade_medida");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ralritor.geral_unidade_medida>("RalritorModelo.ralritor_o_s_oficina_item_nao_cadgeral_unidade_medida", "geral_unidade_medida", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
