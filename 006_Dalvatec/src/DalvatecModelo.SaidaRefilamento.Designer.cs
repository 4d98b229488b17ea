namespace Dalvatec
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_saida_madeira_serrada_refilamento")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class dalvatec_saida_madeira_serrada_refilamento : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new dalvatec_saida_madeira_serrada_refilamento object.
        /// </summary>
        /// <param name="codi_saida_madeira_serrada_refilamento">Initial value of the codi_saida_madeira_serrada_refilamento property.</param>
        public static dalvatec_saida_madeira_serrada_refilamento Createsawer_saida_madeira_serrada_refilamento(int codi_saida_madeira_serrada_refilamento)
        {
            dalvatec_saida_madeira_serrada_refilamento dalvatec_saida_madeira_serrada_refilamento = new dalvatec_saida_madeira_serrada_refilamento();
            dalvatec_saida_madeira_serrada_refilamento.codi_saida_madeira_serrada_refilamento = codi_saida_madeira_serrada_refilamento;
            return dalvatec_saida_madeira_serrada_refilamento;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_saida_madeira_serrada_refilamento
        {
            get
            {
                return _codi_saida_madeira_serrada_refilamento;
            }
            set
            {
                if (_codi_saida_madeira_serrada_refilamento != value)
                {
                    Oncodi_saida_madeira_serrada_refilamentoChanging(value);
                    ReportPropertyChanging("codi_saida_madeira_serrada_refilamento");
                    _codi_saida_madeira_serrada_refilamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_saida_madeira_serrada_refilamento");
                    ReportPropertyChanged("codi_saida_madeira_serrada_refilamento");
                    Oncodi_saida_madeira_serrada_refilamentoChanged();
                }
            }
        }
        private int _codi_saida_madeira_serrada_refilamento;
        partial void Oncodi_saida_madeira_serrada_refilamentoChanging(int value);
        partial void Oncodi_saida_madeira_serrada_refilamentoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private global::System.Nullable<short> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<short> value);
        partial void Oncodi_empresaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_patio_estoque_madeira_serrada
        {
            get
            {
                return _codi_patio_estoque_madeira_serrada;
            }
            set
            {
                Oncodi_patio_estoque_madeira_serradaChanging(value);
                ReportPropertyChanging("codi_patio_estoque_madeira_serrada");
                _codi_patio_estoque_madeira_serrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_patio_estoque_madeira_serrada");
                ReportPropertyChanged("codi_patio_estoque_madeira_serrada");
                Oncodi_patio_estoque_madeira_serradaChanged();
            }
        }
        private global::System.Nullable<short> _codi_patio_estoque_madeira_serrada;
        partial void Oncodi_patio_estoque_madeira_serradaChanging(global::System.Nullable<short> value);
        partial void Oncodi_patio_estoque_madeira_serradaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> metr_cubico_total
        {
            get
            {
                return _metr_cubico_total;
            }
            set
            {
                Onmetr_cubico_totalChanging(value);
                ReportPropertyChanging("metr_cubico_total");
                _metr_cubico_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "metr_cubico_total");
                ReportPropertyChanged("metr_cubico_total");
                Onmetr_cubico_totalChanged();
            }
        }
        private global::System.Nullable<decimal> _metr_cubico_total;
        partial void Onmetr_cubico_totalChanging(global::System.Nullable<decimal> value);
        partial void Onmetr_cubico_totalChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> metr_linear_total
        {
            get
            {
                return _metr_linear_total;
            }
            set
            {
                Onmetr_linear_totalChanging(value);
                ReportPropertyChanging("metr_linear_total");
                _metr_linear_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "metr_linear_total");
                ReportPropertyChanged("metr_linear_total");
                Onmetr_linear_totalChanged();
            }
        }
        private global::System.Nullable<decimal> _metr_linear_total;
        partial void Onmetr_linear_totalChanging(global::System.Nullable<decimal> value);
        partial void Onmetr_linear_totalChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> qtde_pecas_total
        {
            get
            {
                return _qtde_pecas_total;
            }
            set
            {
                Onqtde_pecas_totalChanging(value);
                ReportPropertyChanging("qtde_pecas_total");
                _qtde_pecas_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_pecas_total");
                ReportPropertyChanged("qtde_pecas_total");
                Onqtde_pecas_totalChanged();
            }
        }
        private global::System.Nullable<decimal> _qtde_pecas_total;
        partial void Onqtde_pecas_totalChanging(global::System.Nullable<decimal> value);
        partial void Onqtde_pecas_totalChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_saida_refilamento
        {
            get
            {
                return _data_saida_refilamento;
            }
            set
            {
                Ondata_saida_madeira_serradaChanging(value);
                ReportPropertyChanging("data_saida_refilamento");
                _data_saida_refilamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_saida_refilamento");
                ReportPropertyChanged("data_saida_refilamento");
                Ondata_saida_madeira_serradaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_saida_refilamento;
        partial void Ondata_saida_madeira_serradaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_saida_madeira_serradaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string obse_saida_refilamento
        {
            get
            {
                return _obse_saida_refilamento;
            }
            set
            {
                Onobse_saida_madeira_serradaChanging(value);
                ReportPropertyChanging("obse_saida_refilamento");
                _obse_saida_refilamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_saida_refilamento");
                ReportPropertyChanged("obse_saida_refilamento");
                Onobse_saida_madeira_serradaChanged();
            }
        }
        private string _obse_saida_refilamento;
        partial void Onobse_saida_madeira_serradaChanging(string value);
        partial void Onobse_saida_madeira_serradaChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_saida_madeira_serrada_refilamentosawer_saida_madeira_serrada_refilam" +
            "ento_item", "dalvatec_saida_madeira_serrada_refilamento_item")]
        public global::System.Data.Objects.DataClasses.EntityCollection<dalvatec_saida_madeira_serrada_refilamento_item> dalvatec_saida_madeira_serrada_refilamento_item
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<dalvatec_saida_madeira_serrada_refilamento_item>("DalvatecModelo.dalvatec_saida_madeira_serrada_refilamentosawer_saida_madeira_serrada_refilam" +
                        "ento_item", "dalvatec_saida_madeira_serrada_refilamento_item");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<dalvatec_saida_madeira_serrada_refilamento_item>("DalvatecModelo.dalvatec_saida_madeira_serrada_refilamentosawer_saida_madeira_serrada_refilam" +
                            "ento_item", "dalvatec_saida_madeira_serrada_refilamento_item", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_patio_estoque_madeira_serradasawer_saida_madeira_serrada_refilamento" +
            "", "dalvatec_patio_estoque_madeira_serrada")]
        public dalvatec_patio_estoque_madeira_serrada dalvatec_patio_estoque_madeira_serrada
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_patio_estoque_madeira_serradasawer_saida_madeira_serrada_refilamento" +
                        "", "dalvatec_patio_estoque_madeira_serrada").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_patio_estoque_madeira_serradasawer_saida_madeira_serrada_refilamento" +
                        "", "dalvatec_patio_estoque_madeira_serrada").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<dalvatec_patio_estoque_madeira_serrada> dalvatec_patio_estoque_madeira_serradaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_patio_estoque_madeira_serradasawer_saida_madeira_serrada_refilamento" +
                        "", "dalvatec_patio_estoque_madeira_serrada");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_patio_estoque_madeira_serradasawer_saida_madeira_serrada_refilamento" +
                            "", "dalvatec_patio_estoque_madeira_serrada", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_saida_madeira_serrada_refilamento_item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class dalvatec_saida_madeira_serrada_refilamento_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new dalvatec_saida_madeira_serrada_refilamento_item object.
        /// </summary>
        /// <param name="codi_saida_madeira_serrada_refilamento_item">Initial value of the codi_saida_madeira_serrada_refilamento_item property.</param>
        public static dalvatec_saida_madeira_serrada_refilamento_item Createsawer_saida_madeira_serrada_refilamento_item(int codi_saida_madeira_serrada_refilamento_item)
        {
            dalvatec_saida_madeira_serrada_refilamento_item dalvatec_saida_madeira_serrada_refilamento_item = new dalvatec_saida_madeira_serrada_refilamento_item();
            dalvatec_saida_madeira_serrada_refilamento_item.codi_saida_madeira_serrada_refilamento_item = codi_saida_madeira_serrada_refilamento_item;
            return dalvatec_saida_madeira_serrada_refilamento_item;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_saida_madeira_serrada_refilamento_item
        {
            get
            {
                return _codi_saida_madeira_serrada_refilamento_item;
            }
            set
            {
                if (_codi_saida_madeira_serrada_refilamento_item != value)
                {
                    Oncodi_saida_madeira_serrada_refilamento_itemChanging(value);
                    ReportPropertyChanging("codi_saida_madeira_serrada_refilamento_item");
                    _codi_saida_madeira_serrada_refilamento_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_saida_madeira_serrada_refilamento_item");
                    ReportPropertyChanged("codi_saida_madeira_serrada_refilamento_item");
                    Oncodi_saida_madeira_serrada_refilamento_itemChanged();
                }
            }
        }
        private int _codi_saida_madeira_serrada_refilamento_item;
        partial void Oncodi_saida_madeira_serrada_refilamento_itemChanging(int value);
        partial void Oncodi_saida_madeira_serrada_refilamento_itemChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> codi_saida_madeira_serrada_refilamento
        {
            get
            {
                return _codi_saida_madeira_serrada_refilamento;
            }
            set
            {
                Oncodi_saida_madeira_serrada_refilamentoChanging(value);
                ReportPropertyChanging("codi_saida_madeira_serrada_refilamento");
                _codi_saida_madeira_serrada_refilamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_saida_madeira_serrada_refilamento");
                ReportPropertyChanged("codi_saida_madeira_serrada_refilamento");
                Oncodi_saida_madeira_serrada_refilamentoChanged();
            }
        }
        private global::System.Nullable<int> _codi_saida_madeira_serrada_refilamento;
        partial void Oncodi_saida_madeira_serrada_refilamentoChanging(global::System.Nullable<int> value);
        partial void Oncodi_saida_madeira_serrada_refilamentoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_especie_madeira
        {
            get
            {
                return _codi_especie_madeira;
            }
            set
            {
                Oncodi_especie_madeiraChanging(value);
                ReportPropertyChanging("codi_especie_madeira");
                _codi_especie_madeira = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_especie_madeira");
                ReportPropertyChanged("codi_especie_madeira");
                Oncodi_especie_madeiraChanged();
            }
        }
        private global::System.Nullable<short> _codi_especie_madeira;
        partial void Oncodi_especie_madeiraChanging(global::System.Nullable<short> value);
        partial void Oncodi_especie_madeiraChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_madeira_serrada
        {
            get
            {
                return _codi_madeira_serrada;
            }
            set
            {
                Oncodi_madeira_serradaChanging(value);
                ReportPropertyChanging("codi_madeira_serrada");
                _codi_madeira_serrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_madeira_serrada");
                ReportPropertyChanged("codi_madeira_serrada");
                Oncodi_madeira_serradaChanged();
            }
        }
        private global::System.Nullable<short> _codi_madeira_serrada;
        partial void Oncodi_madeira_serradaChanging(global::System.Nullable<short> value);
        partial void Oncodi_madeira_serradaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> qtde_pecas
        {
            get
            {
                return _qtde_pecas;
            }
            set
            {
                Onqtde_pecasChanging(value);
                ReportPropertyChanging("qtde_pecas");
                _qtde_pecas = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_pecas");
                ReportPropertyChanged("qtde_pecas");
                Onqtde_pecasChanged();
            }
        }
        private global::System.Nullable<int> _qtde_pecas;
        partial void Onqtde_pecasChanging(global::System.Nullable<int> value);
        partial void Onqtde_pecasChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> comp_peca_metro
        {
            get
            {
                return _comp_peca_metro;
            }
            set
            {
                Oncomp_peca_metroChanging(value);
                ReportPropertyChanging("comp_peca_metro");
                _comp_peca_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "comp_peca_metro");
                ReportPropertyChanged("comp_peca_metro");
                Oncomp_peca_metroChanged();
            }
        }
        private global::System.Nullable<decimal> _comp_peca_metro;
        partial void Oncomp_peca_metroChanging(global::System.Nullable<decimal> value);
        partial void Oncomp_peca_metroChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> cabe_peca_metro
        {
            get
            {
                return _cabe_peca_metro;
            }
            set
            {
                Oncabe_peca_metroChanging(value);
                ReportPropertyChanging("cabe_peca_metro");
                _cabe_peca_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "cabe_peca_metro");
                ReportPropertyChanged("cabe_peca_metro");
                Oncabe_peca_metroChanged();
            }
        }
        private global::System.Nullable<decimal> _cabe_peca_metro;
        partial void Oncabe_peca_metroChanging(global::System.Nullable<decimal> value);
        partial void Oncabe_peca_metroChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> larg_peca_cm
        {
            get
            {
                return _larg_peca_cm;
            }
            set
            {
                Onlarg_peca_cmChanging(value);
                ReportPropertyChanging("larg_peca_cm");
                _larg_peca_cm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "larg_peca_cm");
                ReportPropertyChanged("larg_peca_cm");
                Onlarg_peca_cmChanged();
            }
        }
        private global::System.Nullable<decimal> _larg_peca_cm;
        partial void Onlarg_peca_cmChanging(global::System.Nullable<decimal> value);
        partial void Onlarg_peca_cmChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> espe_peca_cm
        {
            get
            {
                return _espe_peca_cm;
            }
            set
            {
                Onespe_peca_cmChanging(value);
                ReportPropertyChanging("espe_peca_cm");
                _espe_peca_cm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "espe_peca_cm");
                ReportPropertyChanged("espe_peca_cm");
                Onespe_peca_cmChanged();
            }
        }
        private global::System.Nullable<decimal> _espe_peca_cm;
        partial void Onespe_peca_cmChanging(global::System.Nullable<decimal> value);
        partial void Onespe_peca_cmChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> reba_peca_cm
        {
            get
            {
                return _reba_peca_cm;
            }
            set
            {
                Onreba_peca_cmChanging(value);
                ReportPropertyChanging("reba_peca_cm");
                _reba_peca_cm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "reba_peca_cm");
                ReportPropertyChanged("reba_peca_cm");
                Onreba_peca_cmChanged();
            }
        }
        private global::System.Nullable<decimal> _reba_peca_cm;
        partial void Onreba_peca_cmChanging(global::System.Nullable<decimal> value);
        partial void Onreba_peca_cmChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> metr_cubico_total_peca
        {
            get
            {
                return _metr_cubico_total_peca;
            }
            set
            {
                Onmetr_cubico_total_pecaChanging(value);
                ReportPropertyChanging("metr_cubico_total_peca");
                _metr_cubico_total_peca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "metr_cubico_total_peca");
                ReportPropertyChanged("metr_cubico_total_peca");
                Onmetr_cubico_total_pecaChanged();
            }
        }
        private global::System.Nullable<decimal> _metr_cubico_total_peca;
        partial void Onmetr_cubico_total_pecaChanging(global::System.Nullable<decimal> value);
        partial void Onmetr_cubico_total_pecaChanged();

        #endregion

    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_saida_madeira_serrada_refilamentosawer_saida_madeira_serrada_refilam" +
            "ento_item", "dalvatec_saida_madeira_serrada_refilamento")]
        public dalvatec_saida_madeira_serrada_refilamento dalvatec_saida_madeira_serrada_refilamento
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_saida_madeira_serrada_refilamento>("DalvatecModelo.dalvatec_saida_madeira_serrada_refilamentosawer_saida_madeira_serrada_refilam" +
                        "ento_item", "dalvatec_saida_madeira_serrada_refilamento").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_saida_madeira_serrada_refilamento>("DalvatecModelo.dalvatec_saida_madeira_serrada_refilamentosawer_saida_madeira_serrada_refilam" +
                        "ento_item", "dalvatec_saida_madeira_serrada_refilamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<dalvatec_saida_madeira_serrada_refilamento> dalvatec_saida_madeira_serrada_refilamentoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_saida_madeira_serrada_refilamento>("DalvatecModelo.dalvatec_saida_madeira_serrada_refilamentosawer_saida_madeira_serrada_refilam" +
                        "ento_item", "dalvatec_saida_madeira_serrada_refilamento");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_saida_madeira_serrada_refilamento>("DalvatecModelo.dalvatec_saida_madeira_serrada_refilamentosawer_saida_madeira_serrada_refilam" +
                            "ento_item", "dalvatec_saida_madeira_serrada_refilamento", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_especie_madeirasawer_saida_madeira_serrada_refilamento_item", "dalvatec_especie_madeira")]
        public dalvatec_especie_madeira dalvatec_especie_madeira
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_saida_madeira_serrada_refilamento_item", "dalvatec_especie_madeira").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_saida_madeira_serrada_refilamento_item", "dalvatec_especie_madeira").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<dalvatec_especie_madeira> dalvatec_especie_madeiraReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_saida_madeira_serrada_refilamento_item", "dalvatec_especie_madeira");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_saida_madeira_serrada_refilamento_item", "dalvatec_especie_madeira", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_madeira_serradasawer_saida_madeira_serrada_refilamento_item", "dalvatec_madeira_serrada")]
        public dalvatec_madeira_serrada dalvatec_madeira_serrada
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_saida_madeira_serrada_refilamento_item", "dalvatec_madeira_serrada").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_saida_madeira_serrada_refilamento_item", "dalvatec_madeira_serrada").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<dalvatec_madeira_serrada> dalvatec_madeira_serradaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_saida_madeira_serrada_refilamento_item", "dalvatec_madeira_serrada");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_saida_madeira_serrada_refilamento_item", "dalvatec_madeira_serrada", value);
                }
            }
        }

        #endregion
    }

    #endregion
}
