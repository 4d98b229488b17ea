using System;

namespace Frota
{
    #region Entidades

    /// <summary>
    /// There are no comments for FrotaModelo.fiscal_nfe in the schema.
    /// </summary>
    /// <KeyProperties>
    /// codi_nfe
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="fiscal_nfe")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class fiscal_nfe : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_nfe object.
        /// </summary>
        /// <param name="codi_nfe">Initial value of the codi_nfe property.</param>
        /// <param name="total_ICMSTot_vPISST">Initial value of the total_ICMSTot_vPISST property.</param>
        /// <param name="total_ICMSTot_vCOFINSST">Initial value of the total_ICMSTot_vCOFINSST property.</param>
        /// <param name="codi_embarque_grao_comercial">Initial value of the codi_embarque_grao_comercial property.</param>
        /// <param name="stat_emissao_sefaz">Initial value of the stat_emissao_sefaz property.</param>
        /// <param name="stat_retirada_balcao">Initial value of the stat_retirada_balcao property.</param>
        /// <param name="tipo_ind_emit">Initial value of the tipo_ind_emit property.</param>
        /// <param name="tipo_operacao_presencial">Initial value of the tipo_operacao_presencial property.</param>
        public static fiscal_nfe Createfiscal_nfe(global::System.Int32 codi_nfe, global::System.Decimal total_ICMSTot_vPISST, global::System.Decimal total_ICMSTot_vCOFINSST, global::System.Int32 codi_embarque_grao_comercial, global::System.Boolean stat_emissao_sefaz, global::System.Boolean stat_retirada_balcao, global::System.String tipo_ind_emit, global::System.String tipo_operacao_presencial)
        {
            fiscal_nfe fiscal_nfe = new fiscal_nfe();
            fiscal_nfe.codi_nfe = codi_nfe;
            fiscal_nfe.total_ICMSTot_vPISST = total_ICMSTot_vPISST;
            fiscal_nfe.total_ICMSTot_vCOFINSST = total_ICMSTot_vCOFINSST;
            fiscal_nfe.codi_embarque_grao_comercial = codi_embarque_grao_comercial;
            fiscal_nfe.stat_emissao_sefaz = stat_emissao_sefaz;
            fiscal_nfe.stat_retirada_balcao = stat_retirada_balcao;
            fiscal_nfe.tipo_ind_emit = tipo_ind_emit;
            fiscal_nfe.tipo_operacao_presencial = tipo_operacao_presencial;
            return fiscal_nfe;
        }
        #endregion
            
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for codi_nfe in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_nfe
        {
            get
            {
                return this._codi_nfe;
            }
            set
            {
                if (this._codi_nfe != value)
                {
                    this.Oncodi_nfeChanging(value);
                    this.ReportPropertyChanging("codi_nfe");
                    this._codi_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfe");
                    this.ReportPropertyChanged("codi_nfe");
                    this.Oncodi_nfeChanged();
                }
            }
        }
        private global::System.Int32 _codi_nfe;
        partial void Oncodi_nfeChanging(global::System.Int32 value);
        partial void Oncodi_nfeChanged();
    
        /// <summary>
        /// There are no comments for codi_empresa in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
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
        private Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// There are no comments for situ_nfe in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String situ_nfe
        {
            get
            {
                return this._situ_nfe;
            }
            set
            {
                this.Onsitu_nfeChanging(value);
                this.ReportPropertyChanging("situ_nfe");
                this._situ_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "situ_nfe");
                this.ReportPropertyChanged("situ_nfe");
                this.Onsitu_nfeChanged();
            }
        }
        private global::System.String _situ_nfe;
        partial void Onsitu_nfeChanging(global::System.String value);
        partial void Onsitu_nfeChanged();
    
        /// <summary>
        /// There are no comments for stat_danfe_impresso in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> stat_danfe_impresso
        {
            get
            {
                return this._stat_danfe_impresso;
            }
            set
            {
                this.Onstat_danfe_impressoChanging(value);
                this.ReportPropertyChanging("stat_danfe_impresso");
                this._stat_danfe_impresso = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_danfe_impresso");
                this.ReportPropertyChanged("stat_danfe_impresso");
                this.Onstat_danfe_impressoChanged();
            }
        }
        private Nullable<global::System.Boolean> _stat_danfe_impresso;
        partial void Onstat_danfe_impressoChanging(Nullable<global::System.Boolean> value);
        partial void Onstat_danfe_impressoChanged();
    
        /// <summary>
        /// There are no comments for codi_cfop in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_cfop
        {
            get
            {
                return this._codi_cfop;
            }
            set
            {
                this.Oncodi_cfopChanging(value);
                this.ReportPropertyChanging("codi_cfop");
                this._codi_cfop = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cfop");
                this.ReportPropertyChanged("codi_cfop");
                this.Oncodi_cfopChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_cfop;
        partial void Oncodi_cfopChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_cfopChanged();
    
        /// <summary>
        /// There are no comments for tipo_nfe_entrada_saida in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_nfe_entrada_saida
        {
            get
            {
                return this._tipo_nfe_entrada_saida;
            }
            set
            {
                this.Ontipo_nfe_entrada_saidaChanging(value);
                this.ReportPropertyChanging("tipo_nfe_entrada_saida");
                this._tipo_nfe_entrada_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_nfe_entrada_saida");
                this.ReportPropertyChanged("tipo_nfe_entrada_saida");
                this.Ontipo_nfe_entrada_saidaChanged();
            }
        }
        private global::System.String _tipo_nfe_entrada_saida;
        partial void Ontipo_nfe_entrada_saidaChanging(global::System.String value);
        partial void Ontipo_nfe_entrada_saidaChanged();
    
        /// <summary>
        /// There are no comments for tipo_nfe_origem in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_nfe_origem
        {
            get
            {
                return this._tipo_nfe_origem;
            }
            set
            {
                this.Ontipo_nfe_origemChanging(value);
                this.ReportPropertyChanging("tipo_nfe_origem");
                this._tipo_nfe_origem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_nfe_origem");
                this.ReportPropertyChanged("tipo_nfe_origem");
                this.Ontipo_nfe_origemChanged();
            }
        }
        private global::System.String _tipo_nfe_origem;
        partial void Ontipo_nfe_origemChanging(global::System.String value);
        partial void Ontipo_nfe_origemChanged();
    
        /// <summary>
        /// There are no comments for ide_cUF in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_cUF
        {
            get
            {
                return this._ide_cUF;
            }
            set
            {
                this.Ideide_cUFChanging(value);
                this.ReportPropertyChanging("ide_cUF");
                this._ide_cUF = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_cUF");
                this.ReportPropertyChanged("ide_cUF");
                this.Ideide_cUFChanged();
            }
        }
        private global::System.String _ide_cUF;
        partial void Ideide_cUFChanging(global::System.String value);
        partial void Ideide_cUFChanged();
    
        /// <summary>
        /// There are no comments for ide_cNF in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_cNF
        {
            get
            {
                return this._ide_cNF;
            }
            set
            {
                this.Ideide_cNFChanging(value);
                this.ReportPropertyChanging("ide_cNF");
                this._ide_cNF = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_cNF");
                this.ReportPropertyChanged("ide_cNF");
                this.Ideide_cNFChanged();
            }
        }
        private global::System.String _ide_cNF;
        partial void Ideide_cNFChanging(global::System.String value);
        partial void Ideide_cNFChanged();
    
        /// <summary>
        /// There are no comments for ide_natOp in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_natOp
        {
            get
            {
                return this._ide_natOp;
            }
            set
            {
                this.Ideide_natOpChanging(value);
                this.ReportPropertyChanging("ide_natOp");
                this._ide_natOp = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_natOp");
                this.ReportPropertyChanged("ide_natOp");
                this.Ideide_natOpChanged();
            }
        }
        private global::System.String _ide_natOp;
        partial void Ideide_natOpChanging(global::System.String value);
        partial void Ideide_natOpChanged();
    
        /// <summary>
        /// There are no comments for ide_indPag in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_indPag
        {
            get
            {
                return this._ide_indPag;
            }
            set
            {
                this.Ideide_indPagChanging(value);
                this.ReportPropertyChanging("ide_indPag");
                this._ide_indPag = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_indPag");
                this.ReportPropertyChanged("ide_indPag");
                this.Ideide_indPagChanged();
            }
        }
        private global::System.String _ide_indPag;
        partial void Ideide_indPagChanging(global::System.String value);
        partial void Ideide_indPagChanged();
    
        /// <summary>
        /// There are no comments for ide_xPag in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_xPag
        {
            get
            {
                return this._ide_xPag;
            }
            set
            {
                this.Ideide_xPagChanging(value);
                this.ReportPropertyChanging("ide_xPag");
                this._ide_xPag = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_xPag");
                this.ReportPropertyChanged("ide_xPag");
                this.Ideide_xPagChanged();
            }
        }
        private global::System.String _ide_xPag;
        partial void Ideide_xPagChanging(global::System.String value);
        partial void Ideide_xPagChanged();
    
        /// <summary>
        /// There are no comments for ide_mod in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_mod
        {
            get
            {
                return this._ide_mod;
            }
            set
            {
                this.Ideide_modChanging(value);
                this.ReportPropertyChanging("ide_mod");
                this._ide_mod = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_mod");
                this.ReportPropertyChanged("ide_mod");
                this.Ideide_modChanged();
            }
        }
        private global::System.String _ide_mod;
        partial void Ideide_modChanging(global::System.String value);
        partial void Ideide_modChanged();
    
        /// <summary>
        /// There are no comments for ide_serie in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_serie
        {
            get
            {
                return this._ide_serie;
            }
            set
            {
                this.Ideide_serieChanging(value);
                this.ReportPropertyChanging("ide_serie");
                this._ide_serie = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_serie");
                this.ReportPropertyChanged("ide_serie");
                this.Ideide_serieChanged();
            }
        }
        private global::System.String _ide_serie;
        partial void Ideide_serieChanging(global::System.String value);
        partial void Ideide_serieChanged();
    
        /// <summary>
        /// There are no comments for ide_nNF in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ide_nNF
        {
            get
            {
                return this._ide_nNF;
            }
            set
            {
                this.Ideide_nNFChanging(value);
                this.ReportPropertyChanging("ide_nNF");
                this._ide_nNF = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ide_nNF");
                this.ReportPropertyChanged("ide_nNF");
                this.Ideide_nNFChanged();
            }
        }
        private Nullable<global::System.Int32> _ide_nNF;
        partial void Ideide_nNFChanging(Nullable<global::System.Int32> value);
        partial void Ideide_nNFChanged();
    
        /// <summary>
        /// There are no comments for ide_dEmi in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> ide_dEmi
        {
            get
            {
                return this._ide_dEmi;
            }
            set
            {
                this.Ideide_dEmiChanging(value);
                this.ReportPropertyChanging("ide_dEmi");
                this._ide_dEmi = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ide_dEmi");
                this.ReportPropertyChanged("ide_dEmi");
                this.Ideide_dEmiChanged();
            }
        }
        private Nullable<global::System.DateTime> _ide_dEmi;
        partial void Ideide_dEmiChanging(Nullable<global::System.DateTime> value);
        partial void Ideide_dEmiChanged();
    
        /// <summary>
        /// There are no comments for ide_dSaiEnt in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> ide_dSaiEnt
        {
            get
            {
                return this._ide_dSaiEnt;
            }
            set
            {
                this.Ideide_dSaiEntChanging(value);
                this.ReportPropertyChanging("ide_dSaiEnt");
                this._ide_dSaiEnt = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ide_dSaiEnt");
                this.ReportPropertyChanged("ide_dSaiEnt");
                this.Ideide_dSaiEntChanged();
            }
        }
        private Nullable<global::System.DateTime> _ide_dSaiEnt;
        partial void Ideide_dSaiEntChanging(Nullable<global::System.DateTime> value);
        partial void Ideide_dSaiEntChanged();
    
        /// <summary>
        /// There are no comments for ide_hSaiEnt in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.TimeSpan> ide_hSaiEnt
        {
            get
            {
                return this._ide_hSaiEnt;
            }
            set
            {
                this.Ideide_hSaiEntChanging(value);
                this.ReportPropertyChanging("ide_hSaiEnt");
                this._ide_hSaiEnt = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ide_hSaiEnt");
                this.ReportPropertyChanged("ide_hSaiEnt");
                this.Ideide_hSaiEntChanged();
            }
        }
        private Nullable<global::System.TimeSpan> _ide_hSaiEnt;
        partial void Ideide_hSaiEntChanging(Nullable<global::System.TimeSpan> value);
        partial void Ideide_hSaiEntChanged();
    
        /// <summary>
        /// There are no comments for data_sped in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_sped
        {
            get
            {
                return this._data_sped;
            }
            set
            {
                this.Ondata_spedChanging(value);
                this.ReportPropertyChanging("data_sped");
                this._data_sped = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_sped");
                this.ReportPropertyChanged("data_sped");
                this.Ondata_spedChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_sped;
        partial void Ondata_spedChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_spedChanged();
    
        /// <summary>
        /// There are no comments for ide_tpNF in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_tpNF
        {
            get
            {
                return this._ide_tpNF;
            }
            set
            {
                this.Ideide_tpNFChanging(value);
                this.ReportPropertyChanging("ide_tpNF");
                this._ide_tpNF = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_tpNF");
                this.ReportPropertyChanged("ide_tpNF");
                this.Ideide_tpNFChanged();
            }
        }
        private global::System.String _ide_tpNF;
        partial void Ideide_tpNFChanging(global::System.String value);
        partial void Ideide_tpNFChanged();
    
        /// <summary>
        /// There are no comments for ide_codi_cMunFG in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ide_codi_cMunFG
        {
            get
            {
                return this._ide_codi_cMunFG;
            }
            set
            {
                this.Ideide_codi_cMunFGChanging(value);
                this.ReportPropertyChanging("ide_codi_cMunFG");
                this._ide_codi_cMunFG = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ide_codi_cMunFG");
                this.ReportPropertyChanged("ide_codi_cMunFG");
                this.Ideide_codi_cMunFGChanged();
            }
        }
        private Nullable<global::System.Int32> _ide_codi_cMunFG;
        partial void Ideide_codi_cMunFGChanging(Nullable<global::System.Int32> value);
        partial void Ideide_codi_cMunFGChanged();
    
        /// <summary>
        /// There are no comments for ide_tpImp in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_tpImp
        {
            get
            {
                return this._ide_tpImp;
            }
            set
            {
                this.Ideide_tpImpChanging(value);
                this.ReportPropertyChanging("ide_tpImp");
                this._ide_tpImp = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_tpImp");
                this.ReportPropertyChanged("ide_tpImp");
                this.Ideide_tpImpChanged();
            }
        }
        private global::System.String _ide_tpImp;
        partial void Ideide_tpImpChanging(global::System.String value);
        partial void Ideide_tpImpChanged();
    
        /// <summary>
        /// There are no comments for ide_tpEmis in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_tpEmis
        {
            get
            {
                return this._ide_tpEmis;
            }
            set
            {
                this.Ideide_tpEmisChanging(value);
                this.ReportPropertyChanging("ide_tpEmis");
                this._ide_tpEmis = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_tpEmis");
                this.ReportPropertyChanged("ide_tpEmis");
                this.Ideide_tpEmisChanged();
            }
        }
        private global::System.String _ide_tpEmis;
        partial void Ideide_tpEmisChanging(global::System.String value);
        partial void Ideide_tpEmisChanged();
    
        /// <summary>
        /// There are no comments for ide_cDV in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_cDV
        {
            get
            {
                return this._ide_cDV;
            }
            set
            {
                this.Ideide_cDVChanging(value);
                this.ReportPropertyChanging("ide_cDV");
                this._ide_cDV = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_cDV");
                this.ReportPropertyChanged("ide_cDV");
                this.Ideide_cDVChanged();
            }
        }
        private global::System.String _ide_cDV;
        partial void Ideide_cDVChanging(global::System.String value);
        partial void Ideide_cDVChanged();
    
        /// <summary>
        /// There are no comments for ide_tpAmb in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_tpAmb
        {
            get
            {
                return this._ide_tpAmb;
            }
            set
            {
                this.Ideide_tpAmbChanging(value);
                this.ReportPropertyChanging("ide_tpAmb");
                this._ide_tpAmb = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_tpAmb");
                this.ReportPropertyChanged("ide_tpAmb");
                this.Ideide_tpAmbChanged();
            }
        }
        private global::System.String _ide_tpAmb;
        partial void Ideide_tpAmbChanging(global::System.String value);
        partial void Ideide_tpAmbChanged();
    
        /// <summary>
        /// There are no comments for ide_finNFe in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_finNFe
        {
            get
            {
                return this._ide_finNFe;
            }
            set
            {
                this.Ideide_finNFeChanging(value);
                this.ReportPropertyChanging("ide_finNFe");
                this._ide_finNFe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_finNFe");
                this.ReportPropertyChanged("ide_finNFe");
                this.Ideide_finNFeChanged();
            }
        }
        private global::System.String _ide_finNFe;
        partial void Ideide_finNFeChanging(global::System.String value);
        partial void Ideide_finNFeChanged();
    
        /// <summary>
        /// There are no comments for ide_refNFe in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_refNFe
        {
            get
            {
                return this._ide_refNFe;
            }
            set
            {
                this.Ideide_refNFeChanging(value);
                this.ReportPropertyChanging("ide_refNFe");
                this._ide_refNFe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_refNFe");
                this.ReportPropertyChanged("ide_refNFe");
                this.Ideide_refNFeChanged();
            }
        }
        private global::System.String _ide_refNFe;
        partial void Ideide_refNFeChanging(global::System.String value);
        partial void Ideide_refNFeChanged();
    
        /// <summary>
        /// There are no comments for ide_procEmi in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_procEmi
        {
            get
            {
                return this._ide_procEmi;
            }
            set
            {
                this.Ideide_procEmiChanging(value);
                this.ReportPropertyChanging("ide_procEmi");
                this._ide_procEmi = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_procEmi");
                this.ReportPropertyChanged("ide_procEmi");
                this.Ideide_procEmiChanged();
            }
        }
        private global::System.String _ide_procEmi;
        partial void Ideide_procEmiChanging(global::System.String value);
        partial void Ideide_procEmiChanged();
    
        /// <summary>
        /// There are no comments for ide_verProc in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_verProc
        {
            get
            {
                return this._ide_verProc;
            }
            set
            {
                this.Ideide_verProcChanging(value);
                this.ReportPropertyChanging("ide_verProc");
                this._ide_verProc = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_verProc");
                this.ReportPropertyChanged("ide_verProc");
                this.Ideide_verProcChanged();
            }
        }
        private global::System.String _ide_verProc;
        partial void Ideide_verProcChanging(global::System.String value);
        partial void Ideide_verProcChanged();
    
        /// <summary>
        /// There are no comments for ide_cont_dhCont in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> ide_cont_dhCont
        {
            get
            {
                return this._ide_cont_dhCont;
            }
            set
            {
                this.Ideide_cont_dhContChanging(value);
                this.ReportPropertyChanging("ide_cont_dhCont");
                this._ide_cont_dhCont = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ide_cont_dhCont");
                this.ReportPropertyChanged("ide_cont_dhCont");
                this.Ideide_cont_dhContChanged();
            }
        }
        private Nullable<global::System.DateTime> _ide_cont_dhCont;
        partial void Ideide_cont_dhContChanging(Nullable<global::System.DateTime> value);
        partial void Ideide_cont_dhContChanged();
    
        /// <summary>
        /// There are no comments for ide_cont_xJust in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_cont_xJust
        {
            get
            {
                return this._ide_cont_xJust;
            }
            set
            {
                this.Ideide_cont_xJustChanging(value);
                this.ReportPropertyChanging("ide_cont_xJust");
                this._ide_cont_xJust = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_cont_xJust");
                this.ReportPropertyChanged("ide_cont_xJust");
                this.Ideide_cont_xJustChanged();
            }
        }
        private global::System.String _ide_cont_xJust;
        partial void Ideide_cont_xJustChanging(global::System.String value);
        partial void Ideide_cont_xJustChanged();
    
        /// <summary>
        /// There are no comments for codi_empresa_emitente in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa_emitente
        {
            get
            {
                return this._codi_empresa_emitente;
            }
            set
            {
                this.Oncodi_empresa_emitenteChanging(value);
                this.ReportPropertyChanging("codi_empresa_emitente");
                this._codi_empresa_emitente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa_emitente");
                this.ReportPropertyChanged("codi_empresa_emitente");
                this.Oncodi_empresa_emitenteChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa_emitente;
        partial void Oncodi_empresa_emitenteChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresa_emitenteChanged();
    
        /// <summary>
        /// There are no comments for codi_relacionamento_emitente in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento_emitente
        {
            get
            {
                return this._codi_relacionamento_emitente;
            }
            set
            {
                this.Oncodi_relacionamento_emitenteChanging(value);
                this.ReportPropertyChanging("codi_relacionamento_emitente");
                this._codi_relacionamento_emitente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento_emitente");
                this.ReportPropertyChanged("codi_relacionamento_emitente");
                this.Oncodi_relacionamento_emitenteChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento_emitente;
        partial void Oncodi_relacionamento_emitenteChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamento_emitenteChanged();
    
        /// <summary>
        /// There are no comments for ide_emit_cnpj in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_emit_cnpj
        {
            get
            {
                return this._ide_emit_cnpj;
            }
            set
            {
                this.Ideide_emit_cnpjChanging(value);
                this.ReportPropertyChanging("ide_emit_cnpj");
                this._ide_emit_cnpj = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_emit_cnpj");
                this.ReportPropertyChanged("ide_emit_cnpj");
                this.Ideide_emit_cnpjChanged();
            }
        }
        private global::System.String _ide_emit_cnpj;
        partial void Ideide_emit_cnpjChanging(global::System.String value);
        partial void Ideide_emit_cnpjChanged();
    
        /// <summary>
        /// There are no comments for ide_emit_cpf in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_emit_cpf
        {
            get
            {
                return this._ide_emit_cpf;
            }
            set
            {
                this.Ideide_emit_cpfChanging(value);
                this.ReportPropertyChanging("ide_emit_cpf");
                this._ide_emit_cpf = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_emit_cpf");
                this.ReportPropertyChanged("ide_emit_cpf");
                this.Ideide_emit_cpfChanged();
            }
        }
        private global::System.String _ide_emit_cpf;
        partial void Ideide_emit_cpfChanging(global::System.String value);
        partial void Ideide_emit_cpfChanged();
    
        /// <summary>
        /// There are no comments for ide_emit_xNome in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_emit_xNome
        {
            get
            {
                return this._ide_emit_xNome;
            }
            set
            {
                this.Ideide_emit_xNomeChanging(value);
                this.ReportPropertyChanging("ide_emit_xNome");
                this._ide_emit_xNome = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_emit_xNome");
                this.ReportPropertyChanged("ide_emit_xNome");
                this.Ideide_emit_xNomeChanged();
            }
        }
        private global::System.String _ide_emit_xNome;
        partial void Ideide_emit_xNomeChanging(global::System.String value);
        partial void Ideide_emit_xNomeChanged();
    
        /// <summary>
        /// There are no comments for ide_emit_xFant in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_emit_xFant
        {
            get
            {
                return this._ide_emit_xFant;
            }
            set
            {
                this.Ideide_emit_xFantChanging(value);
                this.ReportPropertyChanging("ide_emit_xFant");
                this._ide_emit_xFant = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_emit_xFant");
                this.ReportPropertyChanged("ide_emit_xFant");
                this.Ideide_emit_xFantChanged();
            }
        }
        private global::System.String _ide_emit_xFant;
        partial void Ideide_emit_xFantChanging(global::System.String value);
        partial void Ideide_emit_xFantChanged();
    
        /// <summary>
        /// There are no comments for ide_emit_xLgr in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_emit_xLgr
        {
            get
            {
                return this._ide_emit_xLgr;
            }
            set
            {
                this.Ideide_emit_xLgrChanging(value);
                this.ReportPropertyChanging("ide_emit_xLgr");
                this._ide_emit_xLgr = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_emit_xLgr");
                this.ReportPropertyChanged("ide_emit_xLgr");
                this.Ideide_emit_xLgrChanged();
            }
        }
        private global::System.String _ide_emit_xLgr;
        partial void Ideide_emit_xLgrChanging(global::System.String value);
        partial void Ideide_emit_xLgrChanged();
    
        /// <summary>
        /// There are no comments for ide_emit_nro in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_emit_nro
        {
            get
            {
                return this._ide_emit_nro;
            }
            set
            {
                this.Ideide_emit_nroChanging(value);
                this.ReportPropertyChanging("ide_emit_nro");
                this._ide_emit_nro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_emit_nro");
                this.ReportPropertyChanged("ide_emit_nro");
                this.Ideide_emit_nroChanged();
            }
        }
        private global::System.String _ide_emit_nro;
        partial void Ideide_emit_nroChanging(global::System.String value);
        partial void Ideide_emit_nroChanged();
    
        /// <summary>
        /// There are no comments for ide_emit_xCpl in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_emit_xCpl
        {
            get
            {
                return this._ide_emit_xCpl;
            }
            set
            {
                this.Ideide_emit_xCplChanging(value);
                this.ReportPropertyChanging("ide_emit_xCpl");
                this._ide_emit_xCpl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_emit_xCpl");
                this.ReportPropertyChanged("ide_emit_xCpl");
                this.Ideide_emit_xCplChanged();
            }
        }
        private global::System.String _ide_emit_xCpl;
        partial void Ideide_emit_xCplChanging(global::System.String value);
        partial void Ideide_emit_xCplChanged();
    
        /// <summary>
        /// There are no comments for ide_emit_xBairro in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_emit_xBairro
        {
            get
            {
                return this._ide_emit_xBairro;
            }
            set
            {
                this.Ideide_emit_xBairroChanging(value);
                this.ReportPropertyChanging("ide_emit_xBairro");
                this._ide_emit_xBairro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_emit_xBairro");
                this.ReportPropertyChanged("ide_emit_xBairro");
                this.Ideide_emit_xBairroChanged();
            }
        }
        private global::System.String _ide_emit_xBairro;
        partial void Ideide_emit_xBairroChanging(global::System.String value);
        partial void Ideide_emit_xBairroChanged();
    
        /// <summary>
        /// There are no comments for ide_emit_codi_municipio in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> ide_emit_codi_municipio
        {
            get
            {
                return this._ide_emit_codi_municipio;
            }
            set
            {
                this.Ideide_emit_codi_municipioChanging(value);
                this.ReportPropertyChanging("ide_emit_codi_municipio");
                this._ide_emit_codi_municipio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ide_emit_codi_municipio");
                this.ReportPropertyChanged("ide_emit_codi_municipio");
                this.Ideide_emit_codi_municipioChanged();
            }
        }
        private Nullable<global::System.Int16> _ide_emit_codi_municipio;
        partial void Ideide_emit_codi_municipioChanging(Nullable<global::System.Int16> value);
        partial void Ideide_emit_codi_municipioChanged();
    
        /// <summary>
        /// There are no comments for ide_emit_cep in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_emit_cep
        {
            get
            {
                return this._ide_emit_cep;
            }
            set
            {
                this.Ideide_emit_cepChanging(value);
                this.ReportPropertyChanging("ide_emit_cep");
                this._ide_emit_cep = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_emit_cep");
                this.ReportPropertyChanged("ide_emit_cep");
                this.Ideide_emit_cepChanged();
            }
        }
        private global::System.String _ide_emit_cep;
        partial void Ideide_emit_cepChanging(global::System.String value);
        partial void Ideide_emit_cepChanged();
    
        /// <summary>
        /// There are no comments for ide_emit_ie in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_emit_ie
        {
            get
            {
                return this._ide_emit_ie;
            }
            set
            {
                this.Ideide_emit_ieChanging(value);
                this.ReportPropertyChanging("ide_emit_ie");
                this._ide_emit_ie = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_emit_ie");
                this.ReportPropertyChanged("ide_emit_ie");
                this.Ideide_emit_ieChanged();
            }
        }
        private global::System.String _ide_emit_ie;
        partial void Ideide_emit_ieChanging(global::System.String value);
        partial void Ideide_emit_ieChanged();
    
        /// <summary>
        /// There are no comments for ide_emit_crt in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_emit_crt
        {
            get
            {
                return this._ide_emit_crt;
            }
            set
            {
                this.Ideide_emit_crtChanging(value);
                this.ReportPropertyChanging("ide_emit_crt");
                this._ide_emit_crt = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_emit_crt");
                this.ReportPropertyChanged("ide_emit_crt");
                this.Ideide_emit_crtChanged();
            }
        }
        private global::System.String _ide_emit_crt;
        partial void Ideide_emit_crtChanging(global::System.String value);
        partial void Ideide_emit_crtChanged();
    
        /// <summary>
        /// There are no comments for tipo_destinatario in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_destinatario
        {
            get
            {
                return this._tipo_destinatario;
            }
            set
            {
                this.Ontipo_destinatarioChanging(value);
                this.ReportPropertyChanging("tipo_destinatario");
                this._tipo_destinatario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_destinatario");
                this.ReportPropertyChanged("tipo_destinatario");
                this.Ontipo_destinatarioChanged();
            }
        }
        private global::System.String _tipo_destinatario;
        partial void Ontipo_destinatarioChanging(global::System.String value);
        partial void Ontipo_destinatarioChanged();
    
        /// <summary>
        /// There are no comments for codi_empresa_destinatario in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa_destinatario
        {
            get
            {
                return this._codi_empresa_destinatario;
            }
            set
            {
                this.Oncodi_empresa_destinatarioChanging(value);
                this.ReportPropertyChanging("codi_empresa_destinatario");
                this._codi_empresa_destinatario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa_destinatario");
                this.ReportPropertyChanged("codi_empresa_destinatario");
                this.Oncodi_empresa_destinatarioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa_destinatario;
        partial void Oncodi_empresa_destinatarioChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresa_destinatarioChanged();
    
        /// <summary>
        /// There are no comments for codi_relacionamento_destinatario in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento_destinatario
        {
            get
            {
                return this._codi_relacionamento_destinatario;
            }
            set
            {
                this.Oncodi_relacionamento_destinatarioChanging(value);
                this.ReportPropertyChanging("codi_relacionamento_destinatario");
                this._codi_relacionamento_destinatario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento_destinatario");
                this.ReportPropertyChanged("codi_relacionamento_destinatario");
                this.Oncodi_relacionamento_destinatarioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento_destinatario;
        partial void Oncodi_relacionamento_destinatarioChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamento_destinatarioChanged();
    
        /// <summary>
        /// There are no comments for ide_dest_cnpj in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_dest_cnpj
        {
            get
            {
                return this._ide_dest_cnpj;
            }
            set
            {
                this.Ideide_dest_cnpjChanging(value);
                this.ReportPropertyChanging("ide_dest_cnpj");
                this._ide_dest_cnpj = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_dest_cnpj");
                this.ReportPropertyChanged("ide_dest_cnpj");
                this.Ideide_dest_cnpjChanged();
            }
        }
        private global::System.String _ide_dest_cnpj;
        partial void Ideide_dest_cnpjChanging(global::System.String value);
        partial void Ideide_dest_cnpjChanged();
    
        /// <summary>
        /// There are no comments for ide_dest_cpf in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_dest_cpf
        {
            get
            {
                return this._ide_dest_cpf;
            }
            set
            {
                this.Ideide_dest_cpfChanging(value);
                this.ReportPropertyChanging("ide_dest_cpf");
                this._ide_dest_cpf = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_dest_cpf");
                this.ReportPropertyChanged("ide_dest_cpf");
                this.Ideide_dest_cpfChanged();
            }
        }
        private global::System.String _ide_dest_cpf;
        partial void Ideide_dest_cpfChanging(global::System.String value);
        partial void Ideide_dest_cpfChanged();
    
        /// <summary>
        /// There are no comments for ide_dest_xNome in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_dest_xNome
        {
            get
            {
                return this._ide_dest_xNome;
            }
            set
            {
                this.Ideide_dest_xNomeChanging(value);
                this.ReportPropertyChanging("ide_dest_xNome");
                this._ide_dest_xNome = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_dest_xNome");
                this.ReportPropertyChanged("ide_dest_xNome");
                this.Ideide_dest_xNomeChanged();
            }
        }
        private global::System.String _ide_dest_xNome;
        partial void Ideide_dest_xNomeChanging(global::System.String value);
        partial void Ideide_dest_xNomeChanged();
    
        /// <summary>
        /// There are no comments for ide_dest_xLgr in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_dest_xLgr
        {
            get
            {
                return this._ide_dest_xLgr;
            }
            set
            {
                this.Ideide_dest_xLgrChanging(value);
                this.ReportPropertyChanging("ide_dest_xLgr");
                this._ide_dest_xLgr = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_dest_xLgr");
                this.ReportPropertyChanged("ide_dest_xLgr");
                this.Ideide_dest_xLgrChanged();
            }
        }
        private global::System.String _ide_dest_xLgr;
        partial void Ideide_dest_xLgrChanging(global::System.String value);
        partial void Ideide_dest_xLgrChanged();
    
        /// <summary>
        /// There are no comments for ide_dest_nro in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_dest_nro
        {
            get
            {
                return this._ide_dest_nro;
            }
            set
            {
                this.Ideide_dest_nroChanging(value);
                this.ReportPropertyChanging("ide_dest_nro");
                this._ide_dest_nro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_dest_nro");
                this.ReportPropertyChanged("ide_dest_nro");
                this.Ideide_dest_nroChanged();
            }
        }
        private global::System.String _ide_dest_nro;
        partial void Ideide_dest_nroChanging(global::System.String value);
        partial void Ideide_dest_nroChanged();
    
        /// <summary>
        /// There are no comments for ide_dest_xCpl in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_dest_xCpl
        {
            get
            {
                return this._ide_dest_xCpl;
            }
            set
            {
                this.Ideide_dest_xCplChanging(value);
                this.ReportPropertyChanging("ide_dest_xCpl");
                this._ide_dest_xCpl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_dest_xCpl");
                this.ReportPropertyChanged("ide_dest_xCpl");
                this.Ideide_dest_xCplChanged();
            }
        }
        private global::System.String _ide_dest_xCpl;
        partial void Ideide_dest_xCplChanging(global::System.String value);
        partial void Ideide_dest_xCplChanged();
    
        /// <summary>
        /// There are no comments for ide_dest_xBairro in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_dest_xBairro
        {
            get
            {
                return this._ide_dest_xBairro;
            }
            set
            {
                this.Ideide_dest_xBairroChanging(value);
                this.ReportPropertyChanging("ide_dest_xBairro");
                this._ide_dest_xBairro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_dest_xBairro");
                this.ReportPropertyChanged("ide_dest_xBairro");
                this.Ideide_dest_xBairroChanged();
            }
        }
        private global::System.String _ide_dest_xBairro;
        partial void Ideide_dest_xBairroChanging(global::System.String value);
        partial void Ideide_dest_xBairroChanged();
    
        /// <summary>
        /// There are no comments for ide_dest_codi_municipio in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> ide_dest_codi_municipio
        {
            get
            {
                return this._ide_dest_codi_municipio;
            }
            set
            {
                this.Ideide_dest_codi_municipioChanging(value);
                this.ReportPropertyChanging("ide_dest_codi_municipio");
                this._ide_dest_codi_municipio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ide_dest_codi_municipio");
                this.ReportPropertyChanged("ide_dest_codi_municipio");
                this.Ideide_dest_codi_municipioChanged();
            }
        }
        private Nullable<global::System.Int16> _ide_dest_codi_municipio;
        partial void Ideide_dest_codi_municipioChanging(Nullable<global::System.Int16> value);
        partial void Ideide_dest_codi_municipioChanged();
    
        /// <summary>
        /// There are no comments for ide_dest_cep in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_dest_cep
        {
            get
            {
                return this._ide_dest_cep;
            }
            set
            {
                this.Ideide_dest_cepChanging(value);
                this.ReportPropertyChanging("ide_dest_cep");
                this._ide_dest_cep = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_dest_cep");
                this.ReportPropertyChanged("ide_dest_cep");
                this.Ideide_dest_cepChanged();
            }
        }
        private global::System.String _ide_dest_cep;
        partial void Ideide_dest_cepChanging(global::System.String value);
        partial void Ideide_dest_cepChanged();
    
        /// <summary>
        /// There are no comments for ide_dest_ie in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_dest_ie
        {
            get
            {
                return this._ide_dest_ie;
            }
            set
            {
                this.Ideide_dest_ieChanging(value);
                this.ReportPropertyChanging("ide_dest_ie");
                this._ide_dest_ie = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_dest_ie");
                this.ReportPropertyChanged("ide_dest_ie");
                this.Ideide_dest_ieChanged();
            }
        }
        private global::System.String _ide_dest_ie;
        partial void Ideide_dest_ieChanging(global::System.String value);
        partial void Ideide_dest_ieChanged();
    
        /// <summary>
        /// There are no comments for total_ICMSTot_vBC in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vBC
        {
            get
            {
                return this._total_ICMSTot_vBC;
            }
            set
            {
                this.Ontotal_ICMSTot_vBCChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vBC");
                this._total_ICMSTot_vBC = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vBC");
                this.ReportPropertyChanged("total_ICMSTot_vBC");
                this.Ontotal_ICMSTot_vBCChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vBC;
        partial void Ontotal_ICMSTot_vBCChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vBCChanged();
    
        /// <summary>
        /// There are no comments for total_ICMSTot_vICMS in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vICMS
        {
            get
            {
                return this._total_ICMSTot_vICMS;
            }
            set
            {
                this.Ontotal_ICMSTot_vICMSChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vICMS");
                this._total_ICMSTot_vICMS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vICMS");
                this.ReportPropertyChanged("total_ICMSTot_vICMS");
                this.Ontotal_ICMSTot_vICMSChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vICMS;
        partial void Ontotal_ICMSTot_vICMSChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vICMSChanged();
    
        /// <summary>
        /// There are no comments for total_ICMSTot_vBCST in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vBCST
        {
            get
            {
                return this._total_ICMSTot_vBCST;
            }
            set
            {
                this.Ontotal_ICMSTot_vBCSTChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vBCST");
                this._total_ICMSTot_vBCST = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vBCST");
                this.ReportPropertyChanged("total_ICMSTot_vBCST");
                this.Ontotal_ICMSTot_vBCSTChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vBCST;
        partial void Ontotal_ICMSTot_vBCSTChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vBCSTChanged();
    
        /// <summary>
        /// There are no comments for total_ICMSTot_vST in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vST
        {
            get
            {
                return this._total_ICMSTot_vST;
            }
            set
            {
                this.Ontotal_ICMSTot_vSTChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vST");
                this._total_ICMSTot_vST = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vST");
                this.ReportPropertyChanged("total_ICMSTot_vST");
                this.Ontotal_ICMSTot_vSTChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vST;
        partial void Ontotal_ICMSTot_vSTChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vSTChanged();
    
        /// <summary>
        /// There are no comments for total_ICMSTot_vProd in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vProd
        {
            get
            {
                return this._total_ICMSTot_vProd;
            }
            set
            {
                this.Ontotal_ICMSTot_vProdChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vProd");
                this._total_ICMSTot_vProd = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vProd");
                this.ReportPropertyChanged("total_ICMSTot_vProd");
                this.Ontotal_ICMSTot_vProdChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vProd;
        partial void Ontotal_ICMSTot_vProdChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vProdChanged();
    
        /// <summary>
        /// There are no comments for total_ICMSTot_vFrete in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vFrete
        {
            get
            {
                return this._total_ICMSTot_vFrete;
            }
            set
            {
                this.Ontotal_ICMSTot_vFreteChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vFrete");
                this._total_ICMSTot_vFrete = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vFrete");
                this.ReportPropertyChanged("total_ICMSTot_vFrete");
                this.Ontotal_ICMSTot_vFreteChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vFrete;
        partial void Ontotal_ICMSTot_vFreteChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vFreteChanged();
    
        /// <summary>
        /// There are no comments for total_ICMSTot_vSeg in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vSeg
        {
            get
            {
                return this._total_ICMSTot_vSeg;
            }
            set
            {
                this.Ontotal_ICMSTot_vSegChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vSeg");
                this._total_ICMSTot_vSeg = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vSeg");
                this.ReportPropertyChanged("total_ICMSTot_vSeg");
                this.Ontotal_ICMSTot_vSegChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vSeg;
        partial void Ontotal_ICMSTot_vSegChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vSegChanged();
    
        /// <summary>
        /// There are no comments for total_ICMSTot_vDesc in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vDesc
        {
            get
            {
                return this._total_ICMSTot_vDesc;
            }
            set
            {
                this.Ontotal_ICMSTot_vDescChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vDesc");
                this._total_ICMSTot_vDesc = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vDesc");
                this.ReportPropertyChanged("total_ICMSTot_vDesc");
                this.Ontotal_ICMSTot_vDescChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vDesc;
        partial void Ontotal_ICMSTot_vDescChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vDescChanged();
    
        /// <summary>
        /// There are no comments for total_ICMSTot_vII in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vII
        {
            get
            {
                return this._total_ICMSTot_vII;
            }
            set
            {
                this.Ontotal_ICMSTot_vIIChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vII");
                this._total_ICMSTot_vII = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vII");
                this.ReportPropertyChanged("total_ICMSTot_vII");
                this.Ontotal_ICMSTot_vIIChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vII;
        partial void Ontotal_ICMSTot_vIIChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vIIChanged();
    
        /// <summary>
        /// There are no comments for total_ICMSTot_vIPI in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vIPI
        {
            get
            {
                return this._total_ICMSTot_vIPI;
            }
            set
            {
                this.Ontotal_ICMSTot_vIPIChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vIPI");
                this._total_ICMSTot_vIPI = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vIPI");
                this.ReportPropertyChanged("total_ICMSTot_vIPI");
                this.Ontotal_ICMSTot_vIPIChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vIPI;
        partial void Ontotal_ICMSTot_vIPIChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vIPIChanged();
    
        /// <summary>
        /// There are no comments for total_ICMSTot_vPIS in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vPIS
        {
            get
            {
                return this._total_ICMSTot_vPIS;
            }
            set
            {
                this.Ontotal_ICMSTot_vPISChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vPIS");
                this._total_ICMSTot_vPIS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vPIS");
                this.ReportPropertyChanged("total_ICMSTot_vPIS");
                this.Ontotal_ICMSTot_vPISChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vPIS;
        partial void Ontotal_ICMSTot_vPISChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vPISChanged();
    
        /// <summary>
        /// There are no comments for total_ICMSTot_vCOFINS in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vCOFINS
        {
            get
            {
                return this._total_ICMSTot_vCOFINS;
            }
            set
            {
                this.Ontotal_ICMSTot_vCOFINSChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vCOFINS");
                this._total_ICMSTot_vCOFINS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vCOFINS");
                this.ReportPropertyChanged("total_ICMSTot_vCOFINS");
                this.Ontotal_ICMSTot_vCOFINSChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vCOFINS;
        partial void Ontotal_ICMSTot_vCOFINSChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vCOFINSChanged();
    
        /// <summary>
        /// There are no comments for total_ICMSTot_vPISST in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal total_ICMSTot_vPISST
        {
            get
            {
                return this._total_ICMSTot_vPISST;
            }
            set
            {
                this.Ontotal_ICMSTot_vPISSTChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vPISST");
                this._total_ICMSTot_vPISST = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vPISST");
                this.ReportPropertyChanged("total_ICMSTot_vPISST");
                this.Ontotal_ICMSTot_vPISSTChanged();
            }
        }
        private global::System.Decimal _total_ICMSTot_vPISST;
        partial void Ontotal_ICMSTot_vPISSTChanging(global::System.Decimal value);
        partial void Ontotal_ICMSTot_vPISSTChanged();
    
        /// <summary>
        /// There are no comments for total_ICMSTot_vCOFINSST in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal total_ICMSTot_vCOFINSST
        {
            get
            {
                return this._total_ICMSTot_vCOFINSST;
            }
            set
            {
                this.Ontotal_ICMSTot_vCOFINSSTChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vCOFINSST");
                this._total_ICMSTot_vCOFINSST = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vCOFINSST");
                this.ReportPropertyChanged("total_ICMSTot_vCOFINSST");
                this.Ontotal_ICMSTot_vCOFINSSTChanged();
            }
        }
        private global::System.Decimal _total_ICMSTot_vCOFINSST;
        partial void Ontotal_ICMSTot_vCOFINSSTChanging(global::System.Decimal value);
        partial void Ontotal_ICMSTot_vCOFINSSTChanged();
    
        /// <summary>
        /// There are no comments for total_ICMSTot_vOutro in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vOutro
        {
            get
            {
                return this._total_ICMSTot_vOutro;
            }
            set
            {
                this.Ontotal_ICMSTot_vOutroChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vOutro");
                this._total_ICMSTot_vOutro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vOutro");
                this.ReportPropertyChanged("total_ICMSTot_vOutro");
                this.Ontotal_ICMSTot_vOutroChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vOutro;
        partial void Ontotal_ICMSTot_vOutroChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vOutroChanged();
    
        /// <summary>
        /// There are no comments for total_ICMSTot_vNF in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vNF
        {
            get
            {
                return this._total_ICMSTot_vNF;
            }
            set
            {
                this.Ontotal_ICMSTot_vNFChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vNF");
                this._total_ICMSTot_vNF = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vNF");
                this.ReportPropertyChanged("total_ICMSTot_vNF");
                this.Ontotal_ICMSTot_vNFChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vNF;
        partial void Ontotal_ICMSTot_vNFChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vNFChanged();
    
        /// <summary>
        /// There are no comments for codi_transportador in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_transportador
        {
            get
            {
                return this._codi_transportador;
            }
            set
            {
                this.Oncodi_transportadorChanging(value);
                this.ReportPropertyChanging("codi_transportador");
                this._codi_transportador = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_transportador");
                this.ReportPropertyChanged("codi_transportador");
                this.Oncodi_transportadorChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_transportador;
        partial void Oncodi_transportadorChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_transportadorChanged();
    
        /// <summary>
        /// There are no comments for transp_modFrete in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_modFrete
        {
            get
            {
                return this._transp_modFrete;
            }
            set
            {
                this.Ontransp_modFreteChanging(value);
                this.ReportPropertyChanging("transp_modFrete");
                this._transp_modFrete = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_modFrete");
                this.ReportPropertyChanged("transp_modFrete");
                this.Ontransp_modFreteChanged();
            }
        }
        private global::System.String _transp_modFrete;
        partial void Ontransp_modFreteChanging(global::System.String value);
        partial void Ontransp_modFreteChanged();
    
        /// <summary>
        /// There are no comments for transp_qVol in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> transp_qVol
        {
            get
            {
                return this._transp_qVol;
            }
            set
            {
                this.Ontransp_qVolChanging(value);
                this.ReportPropertyChanging("transp_qVol");
                this._transp_qVol = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "transp_qVol");
                this.ReportPropertyChanged("transp_qVol");
                this.Ontransp_qVolChanged();
            }
        }
        private Nullable<global::System.Decimal> _transp_qVol;
        partial void Ontransp_qVolChanging(Nullable<global::System.Decimal> value);
        partial void Ontransp_qVolChanged();
    
        /// <summary>
        /// There are no comments for transp_ufPlaca in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_ufPlaca
        {
            get
            {
                return this._transp_ufPlaca;
            }
            set
            {
                this.Ontransp_ufPlacaChanging(value);
                this.ReportPropertyChanging("transp_ufPlaca");
                this._transp_ufPlaca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_ufPlaca");
                this.ReportPropertyChanged("transp_ufPlaca");
                this.Ontransp_ufPlacaChanged();
            }
        }
        private global::System.String _transp_ufPlaca;
        partial void Ontransp_ufPlacaChanging(global::System.String value);
        partial void Ontransp_ufPlacaChanged();
    
        /// <summary>
        /// There are no comments for transp_codi_municipio in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> transp_codi_municipio
        {
            get
            {
                return this._transp_codi_municipio;
            }
            set
            {
                this.Ontransp_codi_municipioChanging(value);
                this.ReportPropertyChanging("transp_codi_municipio");
                this._transp_codi_municipio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "transp_codi_municipio");
                this.ReportPropertyChanged("transp_codi_municipio");
                this.Ontransp_codi_municipioChanged();
            }
        }
        private Nullable<global::System.Int16> _transp_codi_municipio;
        partial void Ontransp_codi_municipioChanging(Nullable<global::System.Int16> value);
        partial void Ontransp_codi_municipioChanged();
    
        /// <summary>
        /// There are no comments for transp_esp in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_esp
        {
            get
            {
                return this._transp_esp;
            }
            set
            {
                this.Ontransp_espChanging(value);
                this.ReportPropertyChanging("transp_esp");
                this._transp_esp = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_esp");
                this.ReportPropertyChanged("transp_esp");
                this.Ontransp_espChanged();
            }
        }
        private global::System.String _transp_esp;
        partial void Ontransp_espChanging(global::System.String value);
        partial void Ontransp_espChanged();
    
        /// <summary>
        /// There are no comments for transp_marca in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_marca
        {
            get
            {
                return this._transp_marca;
            }
            set
            {
                this.Ontransp_marcaChanging(value);
                this.ReportPropertyChanging("transp_marca");
                this._transp_marca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_marca");
                this.ReportPropertyChanged("transp_marca");
                this.Ontransp_marcaChanged();
            }
        }
        private global::System.String _transp_marca;
        partial void Ontransp_marcaChanging(global::System.String value);
        partial void Ontransp_marcaChanged();
    
        /// <summary>
        /// There are no comments for transp_cnpj in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_cnpj
        {
            get
            {
                return this._transp_cnpj;
            }
            set
            {
                this.Ontransp_cnpjChanging(value);
                this.ReportPropertyChanging("transp_cnpj");
                this._transp_cnpj = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_cnpj");
                this.ReportPropertyChanged("transp_cnpj");
                this.Ontransp_cnpjChanged();
            }
        }
        private global::System.String _transp_cnpj;
        partial void Ontransp_cnpjChanging(global::System.String value);
        partial void Ontransp_cnpjChanged();
    
        /// <summary>
        /// There are no comments for transp_cpf in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_cpf
        {
            get
            {
                return this._transp_cpf;
            }
            set
            {
                this.Ontransp_cpfChanging(value);
                this.ReportPropertyChanging("transp_cpf");
                this._transp_cpf = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_cpf");
                this.ReportPropertyChanged("transp_cpf");
                this.Ontransp_cpfChanged();
            }
        }
        private global::System.String _transp_cpf;
        partial void Ontransp_cpfChanging(global::System.String value);
        partial void Ontransp_cpfChanged();
    
        /// <summary>
        /// There are no comments for transp_ie in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_ie
        {
            get
            {
                return this._transp_ie;
            }
            set
            {
                this.Ontransp_ieChanging(value);
                this.ReportPropertyChanging("transp_ie");
                this._transp_ie = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_ie");
                this.ReportPropertyChanged("transp_ie");
                this.Ontransp_ieChanged();
            }
        }
        private global::System.String _transp_ie;
        partial void Ontransp_ieChanging(global::System.String value);
        partial void Ontransp_ieChanged();
    
        /// <summary>
        /// There are no comments for transp_xNome in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_xNome
        {
            get
            {
                return this._transp_xNome;
            }
            set
            {
                this.Ontransp_xNomeChanging(value);
                this.ReportPropertyChanging("transp_xNome");
                this._transp_xNome = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_xNome");
                this.ReportPropertyChanged("transp_xNome");
                this.Ontransp_xNomeChanged();
            }
        }
        private global::System.String _transp_xNome;
        partial void Ontransp_xNomeChanging(global::System.String value);
        partial void Ontransp_xNomeChanged();
    
        /// <summary>
        /// There are no comments for transp_placa in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_placa
        {
            get
            {
                return this._transp_placa;
            }
            set
            {
                this.Ontransp_placaChanging(value);
                this.ReportPropertyChanging("transp_placa");
                this._transp_placa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_placa");
                this.ReportPropertyChanged("transp_placa");
                this.Ontransp_placaChanged();
            }
        }
        private global::System.String _transp_placa;
        partial void Ontransp_placaChanging(global::System.String value);
        partial void Ontransp_placaChanged();
    
        /// <summary>
        /// There are no comments for transp_codigo_antt in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_codigo_antt
        {
            get
            {
                return this._transp_codigo_antt;
            }
            set
            {
                this.Ontransp_codigo_anttChanging(value);
                this.ReportPropertyChanging("transp_codigo_antt");
                this._transp_codigo_antt = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_codigo_antt");
                this.ReportPropertyChanged("transp_codigo_antt");
                this.Ontransp_codigo_anttChanged();
            }
        }
        private global::System.String _transp_codigo_antt;
        partial void Ontransp_codigo_anttChanging(global::System.String value);
        partial void Ontransp_codigo_anttChanged();
    
        /// <summary>
        /// There are no comments for transp_xEnder in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_xEnder
        {
            get
            {
                return this._transp_xEnder;
            }
            set
            {
                this.Ontransp_xEnderChanging(value);
                this.ReportPropertyChanging("transp_xEnder");
                this._transp_xEnder = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_xEnder");
                this.ReportPropertyChanged("transp_xEnder");
                this.Ontransp_xEnderChanged();
            }
        }
        private global::System.String _transp_xEnder;
        partial void Ontransp_xEnderChanging(global::System.String value);
        partial void Ontransp_xEnderChanged();
    
        /// <summary>
        /// There are no comments for transp_vServ in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> transp_vServ
        {
            get
            {
                return this._transp_vServ;
            }
            set
            {
                this.Ontransp_vServChanging(value);
                this.ReportPropertyChanging("transp_vServ");
                this._transp_vServ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "transp_vServ");
                this.ReportPropertyChanged("transp_vServ");
                this.Ontransp_vServChanged();
            }
        }
        private Nullable<global::System.Decimal> _transp_vServ;
        partial void Ontransp_vServChanging(Nullable<global::System.Decimal> value);
        partial void Ontransp_vServChanged();
    
        /// <summary>
        /// There are no comments for transp_vBCRet in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> transp_vBCRet
        {
            get
            {
                return this._transp_vBCRet;
            }
            set
            {
                this.Ontransp_vBCRetChanging(value);
                this.ReportPropertyChanging("transp_vBCRet");
                this._transp_vBCRet = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "transp_vBCRet");
                this.ReportPropertyChanged("transp_vBCRet");
                this.Ontransp_vBCRetChanged();
            }
        }
        private Nullable<global::System.Decimal> _transp_vBCRet;
        partial void Ontransp_vBCRetChanging(Nullable<global::System.Decimal> value);
        partial void Ontransp_vBCRetChanged();
    
        /// <summary>
        /// There are no comments for transp_pICMSRet in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> transp_pICMSRet
        {
            get
            {
                return this._transp_pICMSRet;
            }
            set
            {
                this.Ontransp_pICMSRetChanging(value);
                this.ReportPropertyChanging("transp_pICMSRet");
                this._transp_pICMSRet = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "transp_pICMSRet");
                this.ReportPropertyChanged("transp_pICMSRet");
                this.Ontransp_pICMSRetChanged();
            }
        }
        private Nullable<global::System.Decimal> _transp_pICMSRet;
        partial void Ontransp_pICMSRetChanging(Nullable<global::System.Decimal> value);
        partial void Ontransp_pICMSRetChanged();
    
        /// <summary>
        /// There are no comments for transp_vICMSRet in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> transp_vICMSRet
        {
            get
            {
                return this._transp_vICMSRet;
            }
            set
            {
                this.Ontransp_vICMSRetChanging(value);
                this.ReportPropertyChanging("transp_vICMSRet");
                this._transp_vICMSRet = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "transp_vICMSRet");
                this.ReportPropertyChanged("transp_vICMSRet");
                this.Ontransp_vICMSRetChanged();
            }
        }
        private Nullable<global::System.Decimal> _transp_vICMSRet;
        partial void Ontransp_vICMSRetChanging(Nullable<global::System.Decimal> value);
        partial void Ontransp_vICMSRetChanged();
    
        /// <summary>
        /// There are no comments for transp_CFOP in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_CFOP
        {
            get
            {
                return this._transp_CFOP;
            }
            set
            {
                this.Ontransp_CFOPChanging(value);
                this.ReportPropertyChanging("transp_CFOP");
                this._transp_CFOP = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_CFOP");
                this.ReportPropertyChanged("transp_CFOP");
                this.Ontransp_CFOPChanged();
            }
        }
        private global::System.String _transp_CFOP;
        partial void Ontransp_CFOPChanging(global::System.String value);
        partial void Ontransp_CFOPChanged();
    
        /// <summary>
        /// There are no comments for transp_cMunFG in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_cMunFG
        {
            get
            {
                return this._transp_cMunFG;
            }
            set
            {
                this.Ontransp_cMunFGChanging(value);
                this.ReportPropertyChanging("transp_cMunFG");
                this._transp_cMunFG = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_cMunFG");
                this.ReportPropertyChanged("transp_cMunFG");
                this.Ontransp_cMunFGChanged();
            }
        }
        private global::System.String _transp_cMunFG;
        partial void Ontransp_cMunFGChanging(global::System.String value);
        partial void Ontransp_cMunFGChanged();
    
        /// <summary>
        /// There are no comments for transp_pesoL in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> transp_pesoL
        {
            get
            {
                return this._transp_pesoL;
            }
            set
            {
                this.Ontransp_pesoLChanging(value);
                this.ReportPropertyChanging("transp_pesoL");
                this._transp_pesoL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "transp_pesoL");
                this.ReportPropertyChanged("transp_pesoL");
                this.Ontransp_pesoLChanged();
            }
        }
        private Nullable<global::System.Decimal> _transp_pesoL;
        partial void Ontransp_pesoLChanging(Nullable<global::System.Decimal> value);
        partial void Ontransp_pesoLChanged();
    
        /// <summary>
        /// There are no comments for transp_pesoB in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> transp_pesoB
        {
            get
            {
                return this._transp_pesoB;
            }
            set
            {
                this.Ontransp_pesoBChanging(value);
                this.ReportPropertyChanging("transp_pesoB");
                this._transp_pesoB = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "transp_pesoB");
                this.ReportPropertyChanged("transp_pesoB");
                this.Ontransp_pesoBChanged();
            }
        }
        private Nullable<global::System.Decimal> _transp_pesoB;
        partial void Ontransp_pesoBChanging(Nullable<global::System.Decimal> value);
        partial void Ontransp_pesoBChanged();
    
        /// <summary>
        /// There are no comments for infAdic_infCpl in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String infAdic_infCpl
        {
            get
            {
                return this._infAdic_infCpl;
            }
            set
            {
                this.InfAdic_infCplChanging(value);
                this.ReportPropertyChanging("infAdic_infCpl");
                this._infAdic_infCpl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "infAdic_infCpl");
                this.ReportPropertyChanged("infAdic_infCpl");
                this.InfAdic_infCplChanged();
            }
        }
        private global::System.String _infAdic_infCpl;
        partial void InfAdic_infCplChanging(global::System.String value);
        partial void InfAdic_infCplChanged();
    
        /// <summary>
        /// There are no comments for infAdic_infAdFisco in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String infAdic_infAdFisco
        {
            get
            {
                return this._infAdic_infAdFisco;
            }
            set
            {
                this.InfAdic_infAdFiscoChanging(value);
                this.ReportPropertyChanging("infAdic_infAdFisco");
                this._infAdic_infAdFisco = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "infAdic_infAdFisco");
                this.ReportPropertyChanged("infAdic_infAdFisco");
                this.InfAdic_infAdFiscoChanged();
            }
        }
        private global::System.String _infAdic_infAdFisco;
        partial void InfAdic_infAdFiscoChanging(global::System.String value);
        partial void InfAdic_infAdFiscoChanged();
    
        /// <summary>
        /// There are no comments for protNFe_infProt_chNFe in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String protNFe_infProt_chNFe
        {
            get
            {
                return this._protNFe_infProt_chNFe;
            }
            set
            {
                this.ProtNFe_infProt_chNFeChanging(value);
                this.ReportPropertyChanging("protNFe_infProt_chNFe");
                this._protNFe_infProt_chNFe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "protNFe_infProt_chNFe");
                this.ReportPropertyChanged("protNFe_infProt_chNFe");
                this.ProtNFe_infProt_chNFeChanged();
            }
        }
        private global::System.String _protNFe_infProt_chNFe;
        partial void ProtNFe_infProt_chNFeChanging(global::System.String value);
        partial void ProtNFe_infProt_chNFeChanged();
    
        /// <summary>
        /// There are no comments for protNFe_infProt_dhRecbto in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> protNFe_infProt_dhRecbto
        {
            get
            {
                return this._protNFe_infProt_dhRecbto;
            }
            set
            {
                this.ProtNFe_infProt_dhRecbtoChanging(value);
                this.ReportPropertyChanging("protNFe_infProt_dhRecbto");
                this._protNFe_infProt_dhRecbto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "protNFe_infProt_dhRecbto");
                this.ReportPropertyChanged("protNFe_infProt_dhRecbto");
                this.ProtNFe_infProt_dhRecbtoChanged();
            }
        }
        private Nullable<global::System.DateTime> _protNFe_infProt_dhRecbto;
        partial void ProtNFe_infProt_dhRecbtoChanging(Nullable<global::System.DateTime> value);
        partial void ProtNFe_infProt_dhRecbtoChanged();
    
        /// <summary>
        /// There are no comments for protNFe_infProt_nProt in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String protNFe_infProt_nProt
        {
            get
            {
                return this._protNFe_infProt_nProt;
            }
            set
            {
                this.ProtNFe_infProt_nProtChanging(value);
                this.ReportPropertyChanging("protNFe_infProt_nProt");
                this._protNFe_infProt_nProt = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "protNFe_infProt_nProt");
                this.ReportPropertyChanged("protNFe_infProt_nProt");
                this.ProtNFe_infProt_nProtChanged();
            }
        }
        private global::System.String _protNFe_infProt_nProt;
        partial void ProtNFe_infProt_nProtChanging(global::System.String value);
        partial void ProtNFe_infProt_nProtChanged();
    
        /// <summary>
        /// There are no comments for protNFe_infProt_digVal in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String protNFe_infProt_digVal
        {
            get
            {
                return this._protNFe_infProt_digVal;
            }
            set
            {
                this.ProtNFe_infProt_digValChanging(value);
                this.ReportPropertyChanging("protNFe_infProt_digVal");
                this._protNFe_infProt_digVal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "protNFe_infProt_digVal");
                this.ReportPropertyChanged("protNFe_infProt_digVal");
                this.ProtNFe_infProt_digValChanged();
            }
        }
        private global::System.String _protNFe_infProt_digVal;
        partial void ProtNFe_infProt_digValChanging(global::System.String value);
        partial void ProtNFe_infProt_digValChanged();
    
        /// <summary>
        /// There are no comments for cancNFe_xJust in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String cancNFe_xJust
        {
            get
            {
                return this._cancNFe_xJust;
            }
            set
            {
                this.CancNFe_xJustChanging(value);
                this.ReportPropertyChanging("cancNFe_xJust");
                this._cancNFe_xJust = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "cancNFe_xJust");
                this.ReportPropertyChanged("cancNFe_xJust");
                this.CancNFe_xJustChanged();
            }
        }
        private global::System.String _cancNFe_xJust;
        partial void CancNFe_xJustChanging(global::System.String value);
        partial void CancNFe_xJustChanged();
    
        /// <summary>
        /// There are no comments for cancNFe_dhEnvio in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> cancNFe_dhEnvio
        {
            get
            {
                return this._cancNFe_dhEnvio;
            }
            set
            {
                this.CancNFe_dhEnvioChanging(value);
                this.ReportPropertyChanging("cancNFe_dhEnvio");
                this._cancNFe_dhEnvio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "cancNFe_dhEnvio");
                this.ReportPropertyChanged("cancNFe_dhEnvio");
                this.CancNFe_dhEnvioChanged();
            }
        }
        private Nullable<global::System.DateTime> _cancNFe_dhEnvio;
        partial void CancNFe_dhEnvioChanging(Nullable<global::System.DateTime> value);
        partial void CancNFe_dhEnvioChanged();
    
        /// <summary>
        /// There are no comments for cancNFe_dhRetorno in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> cancNFe_dhRetorno
        {
            get
            {
                return this._cancNFe_dhRetorno;
            }
            set
            {
                this.CancNFe_dhRetornoChanging(value);
                this.ReportPropertyChanging("cancNFe_dhRetorno");
                this._cancNFe_dhRetorno = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "cancNFe_dhRetorno");
                this.ReportPropertyChanged("cancNFe_dhRetorno");
                this.CancNFe_dhRetornoChanged();
            }
        }
        private Nullable<global::System.DateTime> _cancNFe_dhRetorno;
        partial void CancNFe_dhRetornoChanging(Nullable<global::System.DateTime> value);
        partial void CancNFe_dhRetornoChanged();
    
        /// <summary>
        /// There are no comments for nome_txt_importacao in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_txt_importacao
        {
            get
            {
                return this._nome_txt_importacao;
            }
            set
            {
                this.Nome_txt_importacaoChanging(value);
                this.ReportPropertyChanging("nome_txt_importacao");
                this._nome_txt_importacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_txt_importacao");
                this.ReportPropertyChanged("nome_txt_importacao");
                this.Nome_txt_importacaoChanged();
            }
        }
        private global::System.String _nome_txt_importacao;
        partial void Nome_txt_importacaoChanging(global::System.String value);
        partial void Nome_txt_importacaoChanged();
    
        /// <summary>
        /// There are no comments for codi_embarque_grao_comercial in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_embarque_grao_comercial
        {
            get
            {
                return this._codi_embarque_grao_comercial;
            }
            set
            {
                this.Oncodi_embarque_grao_comercialChanging(value);
                this.ReportPropertyChanging("codi_embarque_grao_comercial");
                this._codi_embarque_grao_comercial = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_embarque_grao_comercial");
                this.ReportPropertyChanged("codi_embarque_grao_comercial");
                this.Oncodi_embarque_grao_comercialChanged();
            }
        }
        private global::System.Int32 _codi_embarque_grao_comercial;
        partial void Oncodi_embarque_grao_comercialChanging(global::System.Int32 value);
        partial void Oncodi_embarque_grao_comercialChanged();
    
        /// <summary>
        /// There are no comments for stat_emissao_sefaz in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_emissao_sefaz
        {
            get
            {
                return this._stat_emissao_sefaz;
            }
            set
            {
                this.Onstat_emissao_sefazChanging(value);
                this.ReportPropertyChanging("stat_emissao_sefaz");
                this._stat_emissao_sefaz = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_emissao_sefaz");
                this.ReportPropertyChanged("stat_emissao_sefaz");
                this.Onstat_emissao_sefazChanged();
            }
        }
        private global::System.Boolean _stat_emissao_sefaz;
        partial void Onstat_emissao_sefazChanging(global::System.Boolean value);
        partial void Onstat_emissao_sefazChanged();
    
        /// <summary>
        /// There are no comments for stat_retirada_balcao in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_retirada_balcao
        {
            get
            {
                return this._stat_retirada_balcao;
            }
            set
            {
                this.Onstat_retirada_balcaoChanging(value);
                this.ReportPropertyChanging("stat_retirada_balcao");
                this._stat_retirada_balcao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_retirada_balcao");
                this.ReportPropertyChanged("stat_retirada_balcao");
                this.Onstat_retirada_balcaoChanged();
            }
        }
        private global::System.Boolean _stat_retirada_balcao;
        partial void Onstat_retirada_balcaoChanging(global::System.Boolean value);
        partial void Onstat_retirada_balcaoChanged();
    
        /// <summary>
        /// There are no comments for tipo_ind_emit in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_ind_emit
        {
            get
            {
                return this._tipo_ind_emit;
            }
            set
            {
                this.Ontipo_ind_emitChanging(value);
                this.ReportPropertyChanging("tipo_ind_emit");
                this._tipo_ind_emit = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "tipo_ind_emit");
                this.ReportPropertyChanged("tipo_ind_emit");
                this.Ontipo_ind_emitChanged();
            }
        }
        private global::System.String _tipo_ind_emit;
        partial void Ontipo_ind_emitChanging(global::System.String value);
        partial void Ontipo_ind_emitChanged();
    
        /// <summary>
        /// There are no comments for tipo_destino_mercadoria in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_destino_mercadoria
        {
            get
            {
                return this._tipo_destino_mercadoria;
            }
            set
            {
                this.Ontipo_destino_mercadoriaChanging(value);
                this.ReportPropertyChanging("tipo_destino_mercadoria");
                this._tipo_destino_mercadoria = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_destino_mercadoria");
                this.ReportPropertyChanged("tipo_destino_mercadoria");
                this.Ontipo_destino_mercadoriaChanged();
            }
        }
        private global::System.String _tipo_destino_mercadoria;
        partial void Ontipo_destino_mercadoriaChanging(global::System.String value);
        partial void Ontipo_destino_mercadoriaChanged();
    
        /// <summary>
        /// There are no comments for tipo_operacao_presencial in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_operacao_presencial
        {
            get
            {
                return this._tipo_operacao_presencial;
            }
            set
            {
                this.Ontipo_operacao_presencialChanging(value);
                this.ReportPropertyChanging("tipo_operacao_presencial");
                this._tipo_operacao_presencial = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "tipo_operacao_presencial");
                this.ReportPropertyChanged("tipo_operacao_presencial");
                this.Ontipo_operacao_presencialChanged();
            }
        }
        private global::System.String _tipo_operacao_presencial;
        partial void Ontipo_operacao_presencialChanging(global::System.String value);
        partial void Ontipo_operacao_presencialChanged();

        #endregion
    }

    #endregion

}
