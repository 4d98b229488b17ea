namespace Cash
{
    /// <summary>
    /// No Metadoc Comments for cash_balanco_financeiro, using default
    /// structure.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_balanco_financeiro")]
    [global::System.Serializable()]
    public partial class cash_balanco_financeiro : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new cash_balanco_financeiro object.
        /// </summary>
        /// <param name="codi_balanco_financeiro">Initial value of the codi_balanco_financeiro property.</param>
        /// <param name="tota_grupo">Initial value of the tota_grupo property.</param>
        public static cash_balanco_financeiro Createcash_balanco_financeiro(int codi_balanco_financeiro, bool tota_grupo)
        {
            cash_balanco_financeiro cash_balanco_financeiro = new cash_balanco_financeiro();
            cash_balanco_financeiro.codi_balanco_financeiro = codi_balanco_financeiro;
            cash_balanco_financeiro.tota_grupo = tota_grupo;
            return cash_balanco_financeiro;
        }
        /// <summary>
        /// No Metadoc Comments for Property codi_balanco_financeiro, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_balanco_financeiro
        {
            get
            {
                return this._codi_balanco_financeiro;
            }
            set
            {
                if (this._codi_balanco_financeiro != value)
                {
                    this.Oncodi_balanco_financeiroChanging(value);
                    this.ReportPropertyChanging("codi_balanco_financeiro");
                    this._codi_balanco_financeiro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_balanco_financeiro");
                    this.ReportPropertyChanged("codi_balanco_financeiro");
                    this.Oncodi_balanco_financeiroChanged();
                }
            }
        }
        private int _codi_balanco_financeiro;
        partial void Oncodi_balanco_financeiroChanging(int value);
        partial void Oncodi_balanco_financeiroChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property codi_balanco_financeiro_controle, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> codi_balanco_financeiro_controle
        {
            get
            {
                return this._codi_balanco_financeiro_controle;
            }
            set
            {
                this.Oncodi_balanco_financeiro_controleChanging(value);
                this.ReportPropertyChanging("codi_balanco_financeiro_controle");
                this._codi_balanco_financeiro_controle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_balanco_financeiro_controle");
                this.ReportPropertyChanged("codi_balanco_financeiro_controle");
                this.Oncodi_balanco_financeiro_controleChanged();
            }
        }
        private global::System.Nullable<int> _codi_balanco_financeiro_controle;
        partial void Oncodi_balanco_financeiro_controleChanging(global::System.Nullable<int> value);
        partial void Oncodi_balanco_financeiro_controleChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property nome_conta_patrimonial, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nome_conta_patrimonial
        {
            get
            {
                return this._nome_conta_patrimonial;
            }
            set
            {
                this.Onnome_conta_patrimonialChanging(value);
                this.ReportPropertyChanging("nome_conta_patrimonial");
                this._nome_conta_patrimonial = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_conta_patrimonial");
                this.ReportPropertyChanged("nome_conta_patrimonial");
                this.Onnome_conta_patrimonialChanged();
            }
        }
        private string _nome_conta_patrimonial;
        partial void Onnome_conta_patrimonialChanging(string value);
        partial void Onnome_conta_patrimonialChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property tipo_ativo_passivo, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string tipo_ativo_passivo
        {
            get
            {
                return this._tipo_ativo_passivo;
            }
            set
            {
                this.Ontipo_ativo_passivoChanging(value);
                this.ReportPropertyChanging("tipo_ativo_passivo");
                this._tipo_ativo_passivo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_ativo_passivo");
                this.ReportPropertyChanged("tipo_ativo_passivo");
                this.Ontipo_ativo_passivoChanged();
            }
        }
        private string _tipo_ativo_passivo;
        partial void Ontipo_ativo_passivoChanging(string value);
        partial void Ontipo_ativo_passivoChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property grup_conta, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string grup_conta
        {
            get
            {
                return this._grup_conta;
            }
            set
            {
                this.Ongrup_contaChanging(value);
                this.ReportPropertyChanging("grup_conta");
                this._grup_conta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "grup_conta");
                this.ReportPropertyChanged("grup_conta");
                this.Ongrup_contaChanged();
            }
        }
        private string _grup_conta;
        partial void Ongrup_contaChanging(string value);
        partial void Ongrup_contaChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property subg_conta, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string subg_conta
        {
            get
            {
                return this._subg_conta;
            }
            set
            {
                this.Onsubg_contaChanging(value);
                this.ReportPropertyChanging("subg_conta");
                this._subg_conta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "subg_conta");
                this.ReportPropertyChanged("subg_conta");
                this.Onsubg_contaChanged();
            }
        }
        private string _subg_conta;
        partial void Onsubg_contaChanging(string value);
        partial void Onsubg_contaChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property item_conta, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string item_conta
        {
            get
            {
                return this._item_conta;
            }
            set
            {
                this.Onitem_contaChanging(value);
                this.ReportPropertyChanging("item_conta");
                this._item_conta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "item_conta");
                this.ReportPropertyChanged("item_conta");
                this.Onitem_contaChanged();
            }
        }
        private string _item_conta;
        partial void Onitem_contaChanging(string value);
        partial void Onitem_contaChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property tota_grupo, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool tota_grupo
        {
            get
            {
                return this._tota_grupo;
            }
            set
            {
                this.Ontota_grupoChanging(value);
                this.ReportPropertyChanging("tota_grupo");
                this._tota_grupo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "tota_grupo");
                this.ReportPropertyChanged("tota_grupo");
                this.Ontota_grupoChanged();
            }
        }
        private bool _tota_grupo;
        partial void Ontota_grupoChanging(bool value);
        partial void Ontota_grupoChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property sald_inicial_conta, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> sald_inicial_conta
        {
            get
            {
                return this._sald_inicial_conta;
            }
            set
            {
                this.Onsald_inicial_contaChanging(value);
                this.ReportPropertyChanging("sald_inicial_conta");
                this._sald_inicial_conta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "sald_inicial_conta");
                this.ReportPropertyChanged("sald_inicial_conta");
                this.Onsald_inicial_contaChanged();
            }
        }
        private global::System.Nullable<decimal> _sald_inicial_conta;
        partial void Onsald_inicial_contaChanging(global::System.Nullable<decimal> value);
        partial void Onsald_inicial_contaChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property sald_final_conta, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> sald_final_conta
        {
            get
            {
                return this._sald_final_conta;
            }
            set
            {
                this.Onsald_final_contaChanging(value);
                this.ReportPropertyChanging("sald_final_conta");
                this._sald_final_conta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "sald_final_conta");
                this.ReportPropertyChanged("sald_final_conta");
                this.Onsald_final_contaChanged();
            }
        }
        private global::System.Nullable<decimal> _sald_final_conta;
        partial void Onsald_final_contaChanging(global::System.Nullable<decimal> value);
        partial void Onsald_final_contaChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property sald_inicial_grupo, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> sald_inicial_grupo
        {
            get
            {
                return this._sald_inicial_grupo;
            }
            set
            {
                this.Onsald_inicial_grupoChanging(value);
                this.ReportPropertyChanging("sald_inicial_grupo");
                this._sald_inicial_grupo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "sald_inicial_grupo");
                this.ReportPropertyChanged("sald_inicial_grupo");
                this.Onsald_inicial_grupoChanged();
            }
        }
        private global::System.Nullable<decimal> _sald_inicial_grupo;
        partial void Onsald_inicial_grupoChanging(global::System.Nullable<decimal> value);
        partial void Onsald_inicial_grupoChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property sald_final_grupo, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> sald_final_grupo
        {
            get
            {
                return this._sald_final_grupo;
            }
            set
            {
                this.Onsald_final_grupoChanging(value);
                this.ReportPropertyChanging("sald_final_grupo");
                this._sald_final_grupo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "sald_final_grupo");
                this.ReportPropertyChanged("sald_final_grupo");
                this.Onsald_final_grupoChanged();
            }
        }
        private global::System.Nullable<decimal> _sald_final_grupo;
        partial void Onsald_final_grupoChanging(global::System.Nullable<decimal> value);
        partial void Onsald_final_grupoChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property cash_balanco_financeiro_controle, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_balanco_financeiro_controlecash_balanco_financeiro", "cash_balanco_financeiro_controle")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public cash_balanco_financeiro_controle cash_balanco_financeiro_controle
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_balanco_financeiro_controle>("CashModelo.cash_balanco_financeiro_controlecash_balanco_financeiro", "cash_balanco_financeiro_controle").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_balanco_financeiro_controle>("CashModelo.cash_balanco_financeiro_controlecash_balanco_financeiro", "cash_balanco_financeiro_controle").Value = value;
            }
        }

        /// <summary>
        /// No Metadoc Comments for Property cash_balanco_financeiro_controleReference, using the
        /// default structure.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<cash_balanco_financeiro_controle> cash_balanco_financeiro_controleReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_balanco_financeiro_controle>("CashModelo.cash_balanco_financeiro_controlecash_balanco_financeiro", "cash_balanco_financeiro_controle");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<cash_balanco_financeiro_controle>("CashModelo.cash_balanco_financeiro_controlecash_balanco_financeiro", "cash_balanco_financeiro_controle", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadoc Comments for cash_balanco_financeiro_controle, using default
    /// structure.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_balanco_financeiro_controle")]
    public partial class cash_balanco_financeiro_controle : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new cash_balanco_financeiro_controle object.
        /// </summary>
        /// <param name="codi_balanco_financeiro_controle">Initial value of the codi_balanco_financeiro_controle property.</param>
        public static cash_balanco_financeiro_controle Createcash_balanco_financeiro_controle(int codi_balanco_financeiro_controle)
        {
            cash_balanco_financeiro_controle cash_balanco_financeiro_controle = new cash_balanco_financeiro_controle();
            cash_balanco_financeiro_controle.codi_balanco_financeiro_controle = codi_balanco_financeiro_controle;
            return cash_balanco_financeiro_controle;
        }
        /// <summary>
        /// No Metadoc Comments for Property codi_balanco_financeiro_controle, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_balanco_financeiro_controle
        {
            get
            {
                return this._codi_balanco_financeiro_controle;
            }
            set
            {
                if (this._codi_balanco_financeiro_controle != value)
                {
                    this.Oncodi_balanco_financeiro_controleChanging(value);
                    this.ReportPropertyChanging("codi_balanco_financeiro_controle");
                    this._codi_balanco_financeiro_controle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_balanco_financeiro_controle");
                    this.ReportPropertyChanged("codi_balanco_financeiro_controle");
                    this.Oncodi_balanco_financeiro_controleChanged();
                }
            }
        }
        private int _codi_balanco_financeiro_controle;
        partial void Oncodi_balanco_financeiro_controleChanging(int value);
        partial void Oncodi_balanco_financeiro_controleChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property codi_empresa, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_empresa
        {
            get
            {
                return this._codi_empresa;
            }
            set
            {
                this.Oncodi_empresaChanging(value);
                this.ReportPropertyChanging("codi_empresa");
                this._codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
                this.Oncodi_empresaChanged();
            }
        }
        private global::System.Nullable<short> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<short> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property data_hora_abertura, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_hora_abertura
        {
            get
            {
                return this._data_hora_abertura;
            }
            set
            {
                this.Ondata_hora_aberturaChanging(value);
                this.ReportPropertyChanging("data_hora_abertura");
                this._data_hora_abertura = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_hora_abertura");
                this.ReportPropertyChanged("data_hora_abertura");
                this.Ondata_hora_aberturaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_hora_abertura;
        partial void Ondata_hora_aberturaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_hora_aberturaChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property data_hora_fechamento, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_hora_fechamento
        {
            get
            {
                return this._data_hora_fechamento;
            }
            set
            {
                this.Ondata_hora_fechamentoChanging(value);
                this.ReportPropertyChanging("data_hora_fechamento");
                this._data_hora_fechamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_hora_fechamento");
                this.ReportPropertyChanged("data_hora_fechamento");
                this.Ondata_hora_fechamentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_hora_fechamento;
        partial void Ondata_hora_fechamentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_hora_fechamentoChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property usua_abertura, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string usua_abertura
        {
            get
            {
                return this._usua_abertura;
            }
            set
            {
                this.Onusua_aberturaChanging(value);
                this.ReportPropertyChanging("usua_abertura");
                this._usua_abertura = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "usua_abertura");
                this.ReportPropertyChanged("usua_abertura");
                this.Onusua_aberturaChanged();
            }
        }
        private string _usua_abertura;
        partial void Onusua_aberturaChanging(string value);
        partial void Onusua_aberturaChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property usua_fechamento, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string usua_fechamento
        {
            get
            {
                return this._usua_fechamento;
            }
            set
            {
                this.Onusua_fechamentoChanging(value);
                this.ReportPropertyChanging("usua_fechamento");
                this._usua_fechamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "usua_fechamento");
                this.ReportPropertyChanged("usua_fechamento");
                this.Onusua_fechamentoChanged();
            }
        }
        private string _usua_fechamento;
        partial void Onusua_fechamentoChanging(string value);
        partial void Onusua_fechamentoChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property cash_balanco_financeiro, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_balanco_financeiro_controlecash_balanco_financeiro", "cash_balanco_financeiro")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<cash_balanco_financeiro> cash_balanco_financeiro
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<cash_balanco_financeiro>("CashModelo.cash_balanco_financeiro_controlecash_balanco_financeiro", "cash_balanco_financeiro");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<cash_balanco_financeiro>("CashModelo.cash_balanco_financeiro_controlecash_balanco_financeiro", "cash_balanco_financeiro", value);
                }
            }
        }
    }
}
