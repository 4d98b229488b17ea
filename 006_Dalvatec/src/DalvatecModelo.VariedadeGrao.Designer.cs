namespace Dalvatec
{
    #region Entidades
    
    /// <summary>
    /// Definição de Entidade farms_tecnologia_variedade
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_tecnologia_variedade")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class farms_tecnologia_variedade : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Criar um novo objeto farms_tecnologia_variedade.
        /// </summary>
        public static farms_tecnologia_variedade Createfarms_tecnologia_variedade(global::System.Int16 codi_tecnologia)
        {
            farms_tecnologia_variedade farms_tecnologia_variedade = new farms_tecnologia_variedade();
            farms_tecnologia_variedade.codi_tecnologia = codi_tecnologia;
            return farms_tecnologia_variedade;
        }
        /// <summary>
        /// Não há nenhuma documentação do Propriedade codi_tecnologia na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_tecnologia
        {
            get
            {
                return this._codi_tecnologia;
            }
            set
            {
                if (this._codi_tecnologia != value)
                {
                    this.Oncodi_tecnologiaChanging(value);
                    this.ReportPropertyChanging("codi_tecnologia");
                    this._codi_tecnologia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_tecnologia");
                    this.ReportPropertyChanged("codi_tecnologia");
                    this.Oncodi_tecnologiaChanged();
                }
            }
        }
        private global::System.Int16 _codi_tecnologia;
        partial void Oncodi_tecnologiaChanging(global::System.Int16 value);
        partial void Oncodi_tecnologiaChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade nome_tecnologia na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_tecnologia
        {
            get
            {
                return this._nome_tecnologia;
            }
            set
            {
                this.Onnome_tecnologiaChanging(value);
                this.ReportPropertyChanging("nome_tecnologia");
                this._nome_tecnologia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_tecnologia");
                this.ReportPropertyChanged("nome_tecnologia");
                this.Onnome_tecnologiaChanged();
            }
        }
        private global::System.String _nome_tecnologia;
        partial void Onnome_tecnologiaChanging(global::System.String value);
        partial void Onnome_tecnologiaChanged();
    }
    
    /// <summary>
    /// Definição de Entidade farms_termo_conformidade
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_termo_conformidade")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class farms_termo_conformidade : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Criar um novo objeto farms_termo_conformidade.
        /// </summary>
        public static farms_termo_conformidade Createfarms_termo_conformidade(global::System.Int16 codi_termo_conformidade)
        {
            farms_termo_conformidade farms_termo_conformidade = new farms_termo_conformidade();
            farms_termo_conformidade.codi_termo_conformidade = codi_termo_conformidade;
            return farms_termo_conformidade;
        }
        /// <summary>
        /// Não há nenhuma documentação do Propriedade codi_termo_conformidade na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_termo_conformidade
        {
            get
            {
                return this._codi_termo_conformidade;
            }
            set
            {
                if (this._codi_termo_conformidade != value)
                {
                    this.Oncodi_termo_conformidadeChanging(value);
                    this.ReportPropertyChanging("codi_termo_conformidade");
                    this._codi_termo_conformidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_termo_conformidade");
                    this.ReportPropertyChanged("codi_termo_conformidade");
                    this.Oncodi_termo_conformidadeChanged();
                }
            }
        }
        private global::System.Int16 _codi_termo_conformidade;
        partial void Oncodi_termo_conformidadeChanging(global::System.Int16 value);
        partial void Oncodi_termo_conformidadeChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade nume_termo_conformidade na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_termo_conformidade
        {
            get
            {
                return this._nume_termo_conformidade;
            }
            set
            {
                this.Onnume_termo_conformidadeChanging(value);
                this.ReportPropertyChanging("nume_termo_conformidade");
                this._nume_termo_conformidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_termo_conformidade");
                this.ReportPropertyChanged("nume_termo_conformidade");
                this.Onnume_termo_conformidadeChanged();
            }
        }
        private global::System.String _nume_termo_conformidade;
        partial void Onnume_termo_conformidadeChanging(global::System.String value);
        partial void Onnume_termo_conformidadeChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade data_termo_conformidade na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_termo_conformidade
        {
            get
            {
                return this._data_termo_conformidade;
            }
            set
            {
                this.Ondata_termo_conformidadeChanging(value);
                this.ReportPropertyChanging("data_termo_conformidade");
                this._data_termo_conformidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_termo_conformidade");
                this.ReportPropertyChanged("data_termo_conformidade");
                this.Ondata_termo_conformidadeChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_termo_conformidade;
        partial void Ondata_termo_conformidadeChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_termo_conformidadeChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade codi_safra na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_safra
        {
            get
            {
                return this._codi_safra;
            }
            set
            {
                this.Oncodi_safraChanging(value);
                this.ReportPropertyChanging("codi_safra");
                this._codi_safra = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_safra");
                this.ReportPropertyChanged("codi_safra");
                this.Oncodi_safraChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_safra;
        partial void Oncodi_safraChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_safraChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade codi_boletim_analise na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_boletim_analise
        {
            get
            {
                return this._codi_boletim_analise;
            }
            set
            {
                this.Oncodi_boletim_analiseChanging(value);
                this.ReportPropertyChanging("codi_boletim_analise");
                this._codi_boletim_analise = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_boletim_analise");
                this.ReportPropertyChanged("codi_boletim_analise");
                this.Oncodi_boletim_analiseChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_boletim_analise;
        partial void Oncodi_boletim_analiseChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_boletim_analiseChanged();
    }
    
    /// <summary>
    /// Definição de Entidade farms_variedade
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_variedade")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class farms_variedade : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Criar um novo objeto farms_variedade.
        /// </summary>
        public static farms_variedade Createfarms_variedade(global::System.Int16 codi_variedade, global::System.Decimal valo_royalties_por_kg, global::System.Decimal valo_royalties_por_bag)
        {
            farms_variedade farms_variedade = new farms_variedade();
            farms_variedade.codi_variedade = codi_variedade;
            farms_variedade.valo_royalties_por_kg = valo_royalties_por_kg;
            farms_variedade.valo_royalties_por_bag = valo_royalties_por_bag;
            return farms_variedade;
        }
        /// <summary>
        /// Não há nenhuma documentação do Propriedade codi_variedade na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_variedade
        {
            get
            {
                return this._codi_variedade;
            }
            set
            {
                if (this._codi_variedade != value)
                {
                    this.Oncodi_variedadeChanging(value);
                    this.ReportPropertyChanging("codi_variedade");
                    this._codi_variedade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_variedade");
                    this.ReportPropertyChanged("codi_variedade");
                    this.Oncodi_variedadeChanged();
                }
            }
        }
        private global::System.Int16 _codi_variedade;
        partial void Oncodi_variedadeChanging(global::System.Int16 value);
        partial void Oncodi_variedadeChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade codi_especie na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_especie
        {
            get
            {
                return this._codi_especie;
            }
            set
            {
                this.Oncodi_especieChanging(value);
                this.ReportPropertyChanging("codi_especie");
                this._codi_especie = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_especie");
                this.ReportPropertyChanged("codi_especie");
                this.Oncodi_especieChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_especie;
        partial void Oncodi_especieChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_especieChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade nome_variedade na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_variedade
        {
            get
            {
                return this._nome_variedade;
            }
            set
            {
                this.Onnome_variedadeChanging(value);
                this.ReportPropertyChanging("nome_variedade");
                this._nome_variedade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_variedade");
                this.ReportPropertyChanged("nome_variedade");
                this.Onnome_variedadeChanged();
            }
        }
        private global::System.String _nome_variedade;
        partial void Onnome_variedadeChanging(global::System.String value);
        partial void Onnome_variedadeChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade nome_registro_mapa na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_registro_mapa
        {
            get
            {
                return this._nome_registro_mapa;
            }
            set
            {
                this.Onnome_registro_mapaChanging(value);
                this.ReportPropertyChanging("nome_registro_mapa");
                this._nome_registro_mapa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_registro_mapa");
                this.ReportPropertyChanged("nome_registro_mapa");
                this.Onnome_registro_mapaChanged();
            }
        }
        private global::System.String _nome_registro_mapa;
        partial void Onnome_registro_mapaChanging(global::System.String value);
        partial void Onnome_registro_mapaChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade nome_convenio na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_convenio
        {
            get
            {
                return this._nome_convenio;
            }
            set
            {
                this.Onnome_convenioChanging(value);
                this.ReportPropertyChanging("nome_convenio");
                this._nome_convenio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_convenio");
                this.ReportPropertyChanged("nome_convenio");
                this.Onnome_convenioChanged();
            }
        }
        private global::System.String _nome_convenio;
        partial void Onnome_convenioChanging(global::System.String value);
        partial void Onnome_convenioChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade tipo_convencional_transgenico na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_convencional_transgenico
        {
            get
            {
                return this._tipo_convencional_transgenico;
            }
            set
            {
                this.Ontipo_convencional_transgenicoChanging(value);
                this.ReportPropertyChanging("tipo_convencional_transgenico");
                this._tipo_convencional_transgenico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_convencional_transgenico");
                this.ReportPropertyChanged("tipo_convencional_transgenico");
                this.Ontipo_convencional_transgenicoChanged();
            }
        }
        private global::System.String _tipo_convencional_transgenico;
        partial void Ontipo_convencional_transgenicoChanging(global::System.String value);
        partial void Ontipo_convencional_transgenicoChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade regu_plan_35cm na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String regu_plan_35cm
        {
            get
            {
                return this._regu_plan_35cm;
            }
            set
            {
                this.Onregu_plan_35cmChanging(value);
                this.ReportPropertyChanging("regu_plan_35cm");
                this._regu_plan_35cm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "regu_plan_35cm");
                this.ReportPropertyChanged("regu_plan_35cm");
                this.Onregu_plan_35cmChanged();
            }
        }
        private global::System.String _regu_plan_35cm;
        partial void Onregu_plan_35cmChanging(global::System.String value);
        partial void Onregu_plan_35cmChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade regu_plan_40cm na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String regu_plan_40cm
        {
            get
            {
                return this._regu_plan_40cm;
            }
            set
            {
                this.Onregu_plan_40cmChanging(value);
                this.ReportPropertyChanging("regu_plan_40cm");
                this._regu_plan_40cm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "regu_plan_40cm");
                this.ReportPropertyChanged("regu_plan_40cm");
                this.Onregu_plan_40cmChanged();
            }
        }
        private global::System.String _regu_plan_40cm;
        partial void Onregu_plan_40cmChanging(global::System.String value);
        partial void Onregu_plan_40cmChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade regu_plan_45cm na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String regu_plan_45cm
        {
            get
            {
                return this._regu_plan_45cm;
            }
            set
            {
                this.Onregu_plan_45cmChanging(value);
                this.ReportPropertyChanging("regu_plan_45cm");
                this._regu_plan_45cm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "regu_plan_45cm");
                this.ReportPropertyChanged("regu_plan_45cm");
                this.Onregu_plan_45cmChanged();
            }
        }
        private global::System.String _regu_plan_45cm;
        partial void Onregu_plan_45cmChanging(global::System.String value);
        partial void Onregu_plan_45cmChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade peso_saco_bruto na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> peso_saco_bruto
        {
            get
            {
                return this._peso_saco_bruto;
            }
            set
            {
                this.Onpeso_saco_brutoChanging(value);
                this.ReportPropertyChanging("peso_saco_bruto");
                this._peso_saco_bruto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "peso_saco_bruto");
                this.ReportPropertyChanged("peso_saco_bruto");
                this.Onpeso_saco_brutoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _peso_saco_bruto;
        partial void Onpeso_saco_brutoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onpeso_saco_brutoChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade peso_saco_beneficiado na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> peso_saco_beneficiado
        {
            get
            {
                return this._peso_saco_beneficiado;
            }
            set
            {
                this.Onpeso_saco_beneficiadoChanging(value);
                this.ReportPropertyChanging("peso_saco_beneficiado");
                this._peso_saco_beneficiado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "peso_saco_beneficiado");
                this.ReportPropertyChanged("peso_saco_beneficiado");
                this.Onpeso_saco_beneficiadoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _peso_saco_beneficiado;
        partial void Onpeso_saco_beneficiadoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onpeso_saco_beneficiadoChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade valo_royalties_por_kg na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_royalties_por_kg
        {
            get
            {
                return this._valo_royalties_por_kg;
            }
            set
            {
                this.Onvalo_royalties_por_kgChanging(value);
                this.ReportPropertyChanging("valo_royalties_por_kg");
                this._valo_royalties_por_kg = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_royalties_por_kg");
                this.ReportPropertyChanged("valo_royalties_por_kg");
                this.Onvalo_royalties_por_kgChanged();
            }
        }
        private global::System.Decimal _valo_royalties_por_kg;
        partial void Onvalo_royalties_por_kgChanging(global::System.Decimal value);
        partial void Onvalo_royalties_por_kgChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade valo_royalties_por_bag na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_royalties_por_bag
        {
            get
            {
                return this._valo_royalties_por_bag;
            }
            set
            {
                this.Onvalo_royalties_por_bagChanging(value);
                this.ReportPropertyChanging("valo_royalties_por_bag");
                this._valo_royalties_por_bag = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_royalties_por_bag");
                this.ReportPropertyChanged("valo_royalties_por_bag");
                this.Onvalo_royalties_por_bagChanged();
            }
        }
        private global::System.Decimal _valo_royalties_por_bag;
        partial void Onvalo_royalties_por_bagChanging(global::System.Decimal value);
        partial void Onvalo_royalties_por_bagChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade codi_tecnologia na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_tecnologia
        {
            get
            {
                return this._codi_tecnologia;
            }
            set
            {
                this.Oncodi_tecnologiaChanging(value);
                this.ReportPropertyChanging("codi_tecnologia");
                this._codi_tecnologia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_tecnologia");
                this.ReportPropertyChanged("codi_tecnologia");
                this.Oncodi_tecnologiaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_tecnologia;
        partial void Oncodi_tecnologiaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_tecnologiaChanged();
    }
    
    /// <summary>
    /// Definição de Entidade farms_venda_grao_comercial
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_venda_grao_comercial")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class farms_venda_grao_comercial : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Criar um novo objeto farms_venda_grao_comercial.
        /// </summary>
        public static farms_venda_grao_comercial Createfarms_venda_grao_comercial(global::System.Int16 codi_venda_grao_comercial, global::System.Int32 codi_conta_receber)
        {
            farms_venda_grao_comercial farms_venda_grao_comercial = new farms_venda_grao_comercial();
            farms_venda_grao_comercial.codi_venda_grao_comercial = codi_venda_grao_comercial;
            farms_venda_grao_comercial.codi_conta_receber = codi_conta_receber;
            return farms_venda_grao_comercial;
        }
        /// <summary>
        /// Não há nenhuma documentação do Propriedade codi_venda_grao_comercial na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_venda_grao_comercial
        {
            get
            {
                return this._codi_venda_grao_comercial;
            }
            set
            {
                if (this._codi_venda_grao_comercial != value)
                {
                    this.Oncodi_venda_grao_comercialChanging(value);
                    this.ReportPropertyChanging("codi_venda_grao_comercial");
                    this._codi_venda_grao_comercial = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda_grao_comercial");
                    this.ReportPropertyChanged("codi_venda_grao_comercial");
                    this.Oncodi_venda_grao_comercialChanged();
                }
            }
        }
        private global::System.Int16 _codi_venda_grao_comercial;
        partial void Oncodi_venda_grao_comercialChanging(global::System.Int16 value);
        partial void Oncodi_venda_grao_comercialChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade codi_safra na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_safra
        {
            get
            {
                return this._codi_safra;
            }
            set
            {
                this.Oncodi_safraChanging(value);
                this.ReportPropertyChanging("codi_safra");
                this._codi_safra = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_safra");
                this.ReportPropertyChanged("codi_safra");
                this.Oncodi_safraChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_safra;
        partial void Oncodi_safraChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_safraChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade nume_venda_grao_comercial na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> nume_venda_grao_comercial
        {
            get
            {
                return this._nume_venda_grao_comercial;
            }
            set
            {
                this.Onnume_venda_grao_comercialChanging(value);
                this.ReportPropertyChanging("nume_venda_grao_comercial");
                this._nume_venda_grao_comercial = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_venda_grao_comercial");
                this.ReportPropertyChanged("nume_venda_grao_comercial");
                this.Onnume_venda_grao_comercialChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _nume_venda_grao_comercial;
        partial void Onnume_venda_grao_comercialChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onnume_venda_grao_comercialChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade nume_contrato_venda na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_contrato_venda
        {
            get
            {
                return this._nume_contrato_venda;
            }
            set
            {
                this.Onnume_contrato_vendaChanging(value);
                this.ReportPropertyChanging("nume_contrato_venda");
                this._nume_contrato_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_contrato_venda");
                this.ReportPropertyChanged("nume_contrato_venda");
                this.Onnume_contrato_vendaChanged();
            }
        }
        private global::System.String _nume_contrato_venda;
        partial void Onnume_contrato_vendaChanging(global::System.String value);
        partial void Onnume_contrato_vendaChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade data_venda_grao_comercial na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_venda_grao_comercial
        {
            get
            {
                return this._data_venda_grao_comercial;
            }
            set
            {
                this.Ondata_venda_grao_comercialChanging(value);
                this.ReportPropertyChanging("data_venda_grao_comercial");
                this._data_venda_grao_comercial = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_venda_grao_comercial");
                this.ReportPropertyChanged("data_venda_grao_comercial");
                this.Ondata_venda_grao_comercialChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_venda_grao_comercial;
        partial void Ondata_venda_grao_comercialChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_venda_grao_comercialChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade data_recebimento na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_recebimento
        {
            get
            {
                return this._data_recebimento;
            }
            set
            {
                this.Ondata_recebimentoChanging(value);
                this.ReportPropertyChanging("data_recebimento");
                this._data_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_recebimento");
                this.ReportPropertyChanged("data_recebimento");
                this.Ondata_recebimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_recebimento;
        partial void Ondata_recebimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_recebimentoChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade codi_armazem_externo na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_armazem_externo
        {
            get
            {
                return this._codi_armazem_externo;
            }
            set
            {
                this.Oncodi_armazem_externoChanging(value);
                this.ReportPropertyChanging("codi_armazem_externo");
                this._codi_armazem_externo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_armazem_externo");
                this.ReportPropertyChanged("codi_armazem_externo");
                this.Oncodi_armazem_externoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_armazem_externo;
        partial void Oncodi_armazem_externoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_armazem_externoChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade codi_produtor na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_produtor
        {
            get
            {
                return this._codi_produtor;
            }
            set
            {
                this.Oncodi_produtorChanging(value);
                this.ReportPropertyChanging("codi_produtor");
                this._codi_produtor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_produtor");
                this.ReportPropertyChanged("codi_produtor");
                this.Oncodi_produtorChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_produtor;
        partial void Oncodi_produtorChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_produtorChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade codi_relacionamento na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return this._codi_relacionamento;
            }
            set
            {
                this.Oncodi_relacionamentoChanging(value);
                this.ReportPropertyChanging("codi_relacionamento");
                this._codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento");
                this.ReportPropertyChanged("codi_relacionamento");
                this.Oncodi_relacionamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamentoChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade peso_kg_venda na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> peso_kg_venda
        {
            get
            {
                return this._peso_kg_venda;
            }
            set
            {
                this.Onpeso_kg_vendaChanging(value);
                this.ReportPropertyChanging("peso_kg_venda");
                this._peso_kg_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "peso_kg_venda");
                this.ReportPropertyChanged("peso_kg_venda");
                this.Onpeso_kg_vendaChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _peso_kg_venda;
        partial void Onpeso_kg_vendaChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onpeso_kg_vendaChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade peso_sc_venda na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> peso_sc_venda
        {
            get
            {
                return this._peso_sc_venda;
            }
            set
            {
                this.Onpeso_sc_vendaChanging(value);
                this.ReportPropertyChanging("peso_sc_venda");
                this._peso_sc_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "peso_sc_venda");
                this.ReportPropertyChanged("peso_sc_venda");
                this.Onpeso_sc_vendaChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _peso_sc_venda;
        partial void Onpeso_sc_vendaChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onpeso_sc_vendaChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade qtde_sc_venda na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> qtde_sc_venda
        {
            get
            {
                return this._qtde_sc_venda;
            }
            set
            {
                this.Onqtde_sc_vendaChanging(value);
                this.ReportPropertyChanging("qtde_sc_venda");
                this._qtde_sc_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_sc_venda");
                this.ReportPropertyChanged("qtde_sc_venda");
                this.Onqtde_sc_vendaChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _qtde_sc_venda;
        partial void Onqtde_sc_vendaChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onqtde_sc_vendaChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade valo_ptax_dolar na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_ptax_dolar
        {
            get
            {
                return this._valo_ptax_dolar;
            }
            set
            {
                this.Onvalo_ptax_dolarChanging(value);
                this.ReportPropertyChanging("valo_ptax_dolar");
                this._valo_ptax_dolar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_ptax_dolar");
                this.ReportPropertyChanged("valo_ptax_dolar");
                this.Onvalo_ptax_dolarChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_ptax_dolar;
        partial void Onvalo_ptax_dolarChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_ptax_dolarChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade prec_sc_venda_dolar na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> prec_sc_venda_dolar
        {
            get
            {
                return this._prec_sc_venda_dolar;
            }
            set
            {
                this.Onprec_sc_venda_dolarChanging(value);
                this.ReportPropertyChanging("prec_sc_venda_dolar");
                this._prec_sc_venda_dolar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "prec_sc_venda_dolar");
                this.ReportPropertyChanged("prec_sc_venda_dolar");
                this.Onprec_sc_venda_dolarChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _prec_sc_venda_dolar;
        partial void Onprec_sc_venda_dolarChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onprec_sc_venda_dolarChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade valo_total_venda_dolar na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_total_venda_dolar
        {
            get
            {
                return this._valo_total_venda_dolar;
            }
            set
            {
                this.Onvalo_total_venda_dolarChanging(value);
                this.ReportPropertyChanging("valo_total_venda_dolar");
                this._valo_total_venda_dolar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_venda_dolar");
                this.ReportPropertyChanged("valo_total_venda_dolar");
                this.Onvalo_total_venda_dolarChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_total_venda_dolar;
        partial void Onvalo_total_venda_dolarChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_total_venda_dolarChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade prec_sc_venda_real na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> prec_sc_venda_real
        {
            get
            {
                return this._prec_sc_venda_real;
            }
            set
            {
                this.Onprec_sc_venda_realChanging(value);
                this.ReportPropertyChanging("prec_sc_venda_real");
                this._prec_sc_venda_real = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "prec_sc_venda_real");
                this.ReportPropertyChanged("prec_sc_venda_real");
                this.Onprec_sc_venda_realChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _prec_sc_venda_real;
        partial void Onprec_sc_venda_realChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onprec_sc_venda_realChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade valo_total_venda_real na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_total_venda_real
        {
            get
            {
                return this._valo_total_venda_real;
            }
            set
            {
                this.Onvalo_total_venda_realChanging(value);
                this.ReportPropertyChanging("valo_total_venda_real");
                this._valo_total_venda_real = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_venda_real");
                this.ReportPropertyChanged("valo_total_venda_real");
                this.Onvalo_total_venda_realChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_total_venda_real;
        partial void Onvalo_total_venda_realChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_total_venda_realChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade codi_conta_receber na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_receber
        {
            get
            {
                return this._codi_conta_receber;
            }
            set
            {
                this.Oncodi_conta_receberChanging(value);
                this.ReportPropertyChanging("codi_conta_receber");
                this._codi_conta_receber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_receber");
                this.ReportPropertyChanged("codi_conta_receber");
                this.Oncodi_conta_receberChanged();
            }
        }
        private global::System.Int32 _codi_conta_receber;
        partial void Oncodi_conta_receberChanging(global::System.Int32 value);
        partial void Oncodi_conta_receberChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade obse_contrato_venda na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_contrato_venda
        {
            get
            {
                return this._obse_contrato_venda;
            }
            set
            {
                this.Onobse_contrato_vendaChanging(value);
                this.ReportPropertyChanging("obse_contrato_venda");
                this._obse_contrato_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_contrato_venda");
                this.ReportPropertyChanged("obse_contrato_venda");
                this.Onobse_contrato_vendaChanged();
            }
        }
        private global::System.String _obse_contrato_venda;
        partial void Onobse_contrato_vendaChanging(global::System.String value);
        partial void Onobse_contrato_vendaChanged();

        /// <summary>
        /// Não há nenhuma documentação do Propriedade situ_recebimento na entidade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String situ_recebimento
        {
            get
            {
                return this._situ_recebimento;
            }
            set
            {
                this.Onsitu_recebimentoChanging(value);
                this.ReportPropertyChanging("situ_recebimento");
                this._situ_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "situ_recebimento");
                this.ReportPropertyChanged("situ_recebimento");
                this.Onsitu_recebimentoChanged();
            }
        }
        private global::System.String _situ_recebimento;
        partial void Onsitu_recebimentoChanging(global::System.String value);
        partial void Onsitu_recebimentoChanged();
    }
    #endregion
    
}
