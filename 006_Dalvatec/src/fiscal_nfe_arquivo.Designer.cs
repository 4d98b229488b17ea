using System;

namespace Dalvatec
{
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_nfe_arquivo")]
    [global::System.Serializable()]
    public partial class fiscal_nfe_arquivo : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_nfe_arquivo object.
        /// </summary>
        /// <param name="codi_nfe">Initial value of the codi_nfe property.</param>
        /// <param name="total_ICMSTot_vPISST">Initial value of the total_ICMSTot_vPISST property.</param>
        /// <param name="total_ICMSTot_vCOFINSST">Initial value of the total_ICMSTot_vCOFINSST property.</param>
        /// <param name="codi_embarque_grao_comercial">Initial value of the codi_embarque_grao_comercial property.</param>
        /// <param name="stat_emissao_sefaz">Initial value of the stat_emissao_sefaz property.</param>
        /// <param name="stat_retirada_balcao">Initial value of the stat_retirada_balcao property.</param>
        /// <param name="tipo_ind_emit">Initial value of the tipo_ind_emit property.</param>
        /// <param name="tipo_operacao_presencial">Initial value of the tipo_operacao_presencial property.</param>
        public static fiscal_nfe_arquivo Createfiscal_nfe_arquivo(global::System.Int32 codi_nfe, global::System.Decimal total_ICMSTot_vPISST, global::System.Decimal total_ICMSTot_vCOFINSST, global::System.Int32 codi_embarque_grao_comercial, global::System.Boolean stat_emissao_sefaz, global::System.Boolean stat_retirada_balcao, global::System.String tipo_ind_emit, global::System.String tipo_operacao_presencial)
        {
            fiscal_nfe_arquivo fiscal_nfe_arquivo = new fiscal_nfe_arquivo();
            fiscal_nfe_arquivo.codi_nfe = codi_nfe;
            fiscal_nfe_arquivo.total_ICMSTot_vPISST = total_ICMSTot_vPISST;
            fiscal_nfe_arquivo.total_ICMSTot_vCOFINSST = total_ICMSTot_vCOFINSST;
            fiscal_nfe_arquivo.codi_embarque_grao_comercial = codi_embarque_grao_comercial;
            fiscal_nfe_arquivo.stat_emissao_sefaz = stat_emissao_sefaz;
            fiscal_nfe_arquivo.stat_retirada_balcao = stat_retirada_balcao;
            fiscal_nfe_arquivo.tipo_ind_emit = tipo_ind_emit;
            fiscal_nfe_arquivo.tipo_operacao_presencial = tipo_operacao_presencial;
            return fiscal_nfe_arquivo;
        }

        #endregion

        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_nfe
        {
            get
            {
                return _codi_nfe;
            }
            set
            {
                if (_codi_nfe != value)
                {
                    this.Oncodi_nfeChanging(value);
                    this.ReportPropertyChanging("codi_nfe");
                    _codi_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfe");
                    this.ReportPropertyChanged("codi_nfe");
                    this.Oncodi_nfeChanged();
                }
            }
        }
        private global::System.Int32 _codi_nfe;
        partial void Oncodi_nfeChanging(global::System.Int32 value);
        partial void Oncodi_nfeChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                this.Oncodi_empresaChanging(value);
                this.ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
                this.Oncodi_empresaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String situ_nfe
        {
            get
            {
                return _situ_nfe;
            }
            set
            {
                this.Onsitu_nfeChanging(value);
                this.ReportPropertyChanging("situ_nfe");
                _situ_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "situ_nfe");
                this.ReportPropertyChanged("situ_nfe");
                this.Onsitu_nfeChanged();
            }
        }
        private global::System.String _situ_nfe;
        partial void Onsitu_nfeChanging(global::System.String value);
        partial void Onsitu_nfeChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> stat_danfe_impresso
        {
            get
            {
                return _stat_danfe_impresso;
            }
            set
            {
                this.Onstat_danfe_impressoChanging(value);
                this.ReportPropertyChanging("stat_danfe_impresso");
                _stat_danfe_impresso = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_danfe_impresso");
                this.ReportPropertyChanged("stat_danfe_impresso");
                this.Onstat_danfe_impressoChanged();
            }
        }
        private Nullable<global::System.Boolean> _stat_danfe_impresso;
        partial void Onstat_danfe_impressoChanging(Nullable<global::System.Boolean> value);
        partial void Onstat_danfe_impressoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_cfop
        {
            get
            {
                return _codi_cfop;
            }
            set
            {
                this.Oncodi_cfopChanging(value);
                this.ReportPropertyChanging("codi_cfop");
                _codi_cfop = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cfop");
                this.ReportPropertyChanged("codi_cfop");
                this.Oncodi_cfopChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_cfop;
        partial void Oncodi_cfopChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_cfopChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_forma_pagamento
        {
            get
            {
                return _codi_forma_pagamento;
            }
            set
            {
                this.Oncodi_forma_pagamentoChanging(value);
                this.ReportPropertyChanging("codi_forma_pagamento");
                _codi_forma_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                this.ReportPropertyChanged("codi_forma_pagamento");
                this.Oncodi_forma_pagamentoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_forma_pagamento;
        partial void Oncodi_forma_pagamentoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_forma_pagamentoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_nfe_entrada_saida
        {
            get
            {
                return _tipo_nfe_entrada_saida;
            }
            set
            {
                this.Ontipo_nfe_entrada_saidaChanging(value);
                this.ReportPropertyChanging("tipo_nfe_entrada_saida");
                _tipo_nfe_entrada_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_nfe_entrada_saida");
                this.ReportPropertyChanged("tipo_nfe_entrada_saida");
                this.Ontipo_nfe_entrada_saidaChanged();
            }
        }
        private global::System.String _tipo_nfe_entrada_saida;
        partial void Ontipo_nfe_entrada_saidaChanging(global::System.String value);
        partial void Ontipo_nfe_entrada_saidaChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_nfe_origem
        {
            get
            {
                return _tipo_nfe_origem;
            }
            set
            {
                this.Ontipo_nfe_origemChanging(value);
                this.ReportPropertyChanging("tipo_nfe_origem");
                _tipo_nfe_origem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_nfe_origem");
                this.ReportPropertyChanged("tipo_nfe_origem");
                this.Ontipo_nfe_origemChanged();
            }
        }
        private global::System.String _tipo_nfe_origem;
        partial void Ontipo_nfe_origemChanging(global::System.String value);
        partial void Ontipo_nfe_origemChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_cUF
        {
            get
            {
                return _ide_cUF;
            }
            set
            {
                this.Onide_cUFChanging(value);
                this.ReportPropertyChanging("ide_cUF");
                _ide_cUF = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_cUF");
                this.ReportPropertyChanged("ide_cUF");
                this.Onide_cUFChanged();
            }
        }
        private global::System.String _ide_cUF;
        partial void Onide_cUFChanging(global::System.String value);
        partial void Onide_cUFChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_cNF
        {
            get
            {
                return _ide_cNF;
            }
            set
            {
                this.Onide_cNFChanging(value);
                this.ReportPropertyChanging("ide_cNF");
                _ide_cNF = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_cNF");
                this.ReportPropertyChanged("ide_cNF");
                this.Onide_cNFChanged();
            }
        }
        private global::System.String _ide_cNF;
        partial void Onide_cNFChanging(global::System.String value);
        partial void Onide_cNFChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_natOp
        {
            get
            {
                return _ide_natOp;
            }
            set
            {
                this.Onide_natOpChanging(value);
                this.ReportPropertyChanging("ide_natOp");
                _ide_natOp = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_natOp");
                this.ReportPropertyChanged("ide_natOp");
                this.Onide_natOpChanged();
            }
        }
        private global::System.String _ide_natOp;
        partial void Onide_natOpChanging(global::System.String value);
        partial void Onide_natOpChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_indPag
        {
            get
            {
                return _ide_indPag;
            }
            set
            {
                this.Onide_indPagChanging(value);
                this.ReportPropertyChanging("ide_indPag");
                _ide_indPag = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_indPag");
                this.ReportPropertyChanged("ide_indPag");
                this.Onide_indPagChanged();
            }
        }
        private global::System.String _ide_indPag;
        partial void Onide_indPagChanging(global::System.String value);
        partial void Onide_indPagChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_xPag
        {
            get
            {
                return _ide_xPag;
            }
            set
            {
                this.Onide_xPagChanging(value);
                this.ReportPropertyChanging("ide_xPag");
                _ide_xPag = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_xPag");
                this.ReportPropertyChanged("ide_xPag");
                this.Onide_xPagChanged();
            }
        }
        private global::System.String _ide_xPag;
        partial void Onide_xPagChanging(global::System.String value);
        partial void Onide_xPagChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_mod
        {
            get
            {
                return _ide_mod;
            }
            set
            {
                this.Onide_modChanging(value);
                this.ReportPropertyChanging("ide_mod");
                _ide_mod = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_mod");
                this.ReportPropertyChanged("ide_mod");
                this.Onide_modChanged();
            }
        }
        private global::System.String _ide_mod;
        partial void Onide_modChanging(global::System.String value);
        partial void Onide_modChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_serie
        {
            get
            {
                return _ide_serie;
            }
            set
            {
                this.Onide_serieChanging(value);
                this.ReportPropertyChanging("ide_serie");
                _ide_serie = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_serie");
                this.ReportPropertyChanged("ide_serie");
                this.Onide_serieChanged();
            }
        }
        private global::System.String _ide_serie;
        partial void Onide_serieChanging(global::System.String value);
        partial void Onide_serieChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ide_nNF
        {
            get
            {
                return _ide_nNF;
            }
            set
            {
                this.Onide_nNFChanging(value);
                this.ReportPropertyChanging("ide_nNF");
                _ide_nNF = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ide_nNF");
                this.ReportPropertyChanged("ide_nNF");
                this.Onide_nNFChanged();
            }
        }
        private Nullable<global::System.Int32> _ide_nNF;
        partial void Onide_nNFChanging(Nullable<global::System.Int32> value);
        partial void Onide_nNFChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> ide_dEmi
        {
            get
            {
                return _ide_dEmi;
            }
            set
            {
                this.Onide_dEmiChanging(value);
                this.ReportPropertyChanging("ide_dEmi");
                _ide_dEmi = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ide_dEmi");
                this.ReportPropertyChanged("ide_dEmi");
                this.Onide_dEmiChanged();
            }
        }
        private Nullable<global::System.DateTime> _ide_dEmi;
        partial void Onide_dEmiChanging(Nullable<global::System.DateTime> value);
        partial void Onide_dEmiChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> ide_dSaiEnt
        {
            get
            {
                return _ide_dSaiEnt;
            }
            set
            {
                this.Onide_dSaiEntChanging(value);
                this.ReportPropertyChanging("ide_dSaiEnt");
                _ide_dSaiEnt = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ide_dSaiEnt");
                this.ReportPropertyChanged("ide_dSaiEnt");
                this.Onide_dSaiEntChanged();
            }
        }
        private Nullable<global::System.DateTime> _ide_dSaiEnt;
        partial void Onide_dSaiEntChanging(Nullable<global::System.DateTime> value);
        partial void Onide_dSaiEntChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.TimeSpan> ide_hSaiEnt
        {
            get
            {
                return _ide_hSaiEnt;
            }
            set
            {
                this.Onide_hSaiEntChanging(value);
                this.ReportPropertyChanging("ide_hSaiEnt");
                _ide_hSaiEnt = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ide_hSaiEnt");
                this.ReportPropertyChanged("ide_hSaiEnt");
                this.Onide_hSaiEntChanged();
            }
        }
        private Nullable<global::System.TimeSpan> _ide_hSaiEnt;
        partial void Onide_hSaiEntChanging(Nullable<global::System.TimeSpan> value);
        partial void Onide_hSaiEntChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_sped
        {
            get
            {
                return _data_sped;
            }
            set
            {
                this.Ondata_spedChanging(value);
                this.ReportPropertyChanging("data_sped");
                _data_sped = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_sped");
                this.ReportPropertyChanged("data_sped");
                this.Ondata_spedChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_sped;
        partial void Ondata_spedChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_spedChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_tpNF
        {
            get
            {
                return _ide_tpNF;
            }
            set
            {
                this.Onide_tpNFChanging(value);
                this.ReportPropertyChanging("ide_tpNF");
                _ide_tpNF = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_tpNF");
                this.ReportPropertyChanged("ide_tpNF");
                this.Onide_tpNFChanged();
            }
        }
        private global::System.String _ide_tpNF;
        partial void Onide_tpNFChanging(global::System.String value);
        partial void Onide_tpNFChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ide_codi_cMunFG
        {
            get
            {
                return _ide_codi_cMunFG;
            }
            set
            {
                this.Onide_codi_cMunFGChanging(value);
                this.ReportPropertyChanging("ide_codi_cMunFG");
                _ide_codi_cMunFG = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ide_codi_cMunFG");
                this.ReportPropertyChanged("ide_codi_cMunFG");
                this.Onide_codi_cMunFGChanged();
            }
        }
        private Nullable<global::System.Int32> _ide_codi_cMunFG;
        partial void Onide_codi_cMunFGChanging(Nullable<global::System.Int32> value);
        partial void Onide_codi_cMunFGChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_tpImp
        {
            get
            {
                return _ide_tpImp;
            }
            set
            {
                this.Onide_tpImpChanging(value);
                this.ReportPropertyChanging("ide_tpImp");
                _ide_tpImp = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_tpImp");
                this.ReportPropertyChanged("ide_tpImp");
                this.Onide_tpImpChanged();
            }
        }
        private global::System.String _ide_tpImp;
        partial void Onide_tpImpChanging(global::System.String value);
        partial void Onide_tpImpChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_tpEmis
        {
            get
            {
                return _ide_tpEmis;
            }
            set
            {
                this.Onide_tpEmisChanging(value);
                this.ReportPropertyChanging("ide_tpEmis");
                _ide_tpEmis = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_tpEmis");
                this.ReportPropertyChanged("ide_tpEmis");
                this.Onide_tpEmisChanged();
            }
        }
        private global::System.String _ide_tpEmis;
        partial void Onide_tpEmisChanging(global::System.String value);
        partial void Onide_tpEmisChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_cDV
        {
            get
            {
                return _ide_cDV;
            }
            set
            {
                this.Onide_cDVChanging(value);
                this.ReportPropertyChanging("ide_cDV");
                _ide_cDV = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_cDV");
                this.ReportPropertyChanged("ide_cDV");
                this.Onide_cDVChanged();
            }
        }
        private global::System.String _ide_cDV;
        partial void Onide_cDVChanging(global::System.String value);
        partial void Onide_cDVChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_tpAmb
        {
            get
            {
                return _ide_tpAmb;
            }
            set
            {
                this.Onide_tpAmbChanging(value);
                this.ReportPropertyChanging("ide_tpAmb");
                _ide_tpAmb = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_tpAmb");
                this.ReportPropertyChanged("ide_tpAmb");
                this.Onide_tpAmbChanged();
            }
        }
        private global::System.String _ide_tpAmb;
        partial void Onide_tpAmbChanging(global::System.String value);
        partial void Onide_tpAmbChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_finNFe
        {
            get
            {
                return _ide_finNFe;
            }
            set
            {
                this.Onide_finNFeChanging(value);
                this.ReportPropertyChanging("ide_finNFe");
                _ide_finNFe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_finNFe");
                this.ReportPropertyChanged("ide_finNFe");
                this.Onide_finNFeChanged();
            }
        }
        private global::System.String _ide_finNFe;
        partial void Onide_finNFeChanging(global::System.String value);
        partial void Onide_finNFeChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_refNFe
        {
            get
            {
                return _ide_refNFe;
            }
            set
            {
                this.Onide_refNFeChanging(value);
                this.ReportPropertyChanging("ide_refNFe");
                _ide_refNFe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_refNFe");
                this.ReportPropertyChanged("ide_refNFe");
                this.Onide_refNFeChanged();
            }
        }
        private global::System.String _ide_refNFe;
        partial void Onide_refNFeChanging(global::System.String value);
        partial void Onide_refNFeChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_procEmi
        {
            get
            {
                return _ide_procEmi;
            }
            set
            {
                this.Onide_procEmiChanging(value);
                this.ReportPropertyChanging("ide_procEmi");
                _ide_procEmi = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_procEmi");
                this.ReportPropertyChanged("ide_procEmi");
                this.Onide_procEmiChanged();
            }
        }
        private global::System.String _ide_procEmi;
        partial void Onide_procEmiChanging(global::System.String value);
        partial void Onide_procEmiChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_verProc
        {
            get
            {
                return _ide_verProc;
            }
            set
            {
                this.Onide_verProcChanging(value);
                this.ReportPropertyChanging("ide_verProc");
                _ide_verProc = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_verProc");
                this.ReportPropertyChanged("ide_verProc");
                this.Onide_verProcChanged();
            }
        }
        private global::System.String _ide_verProc;
        partial void Onide_verProcChanging(global::System.String value);
        partial void Onide_verProcChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> ide_cont_dhCont
        {
            get
            {
                return _ide_cont_dhCont;
            }
            set
            {
                this.Onide_cont_dhContChanging(value);
                this.ReportPropertyChanging("ide_cont_dhCont");
                _ide_cont_dhCont = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ide_cont_dhCont");
                this.ReportPropertyChanged("ide_cont_dhCont");
                this.Onide_cont_dhContChanged();
            }
        }
        private Nullable<global::System.DateTime> _ide_cont_dhCont;
        partial void Onide_cont_dhContChanging(Nullable<global::System.DateTime> value);
        partial void Onide_cont_dhContChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_cont_xJust
        {
            get
            {
                return _ide_cont_xJust;
            }
            set
            {
                this.Onide_cont_xJustChanging(value);
                this.ReportPropertyChanging("ide_cont_xJust");
                _ide_cont_xJust = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_cont_xJust");
                this.ReportPropertyChanged("ide_cont_xJust");
                this.Onide_cont_xJustChanged();
            }
        }
        private global::System.String _ide_cont_xJust;
        partial void Onide_cont_xJustChanging(global::System.String value);
        partial void Onide_cont_xJustChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa_emitente
        {
            get
            {
                return _codi_empresa_emitente;
            }
            set
            {
                this.Oncodi_empresa_emitenteChanging(value);
                this.ReportPropertyChanging("codi_empresa_emitente");
                _codi_empresa_emitente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa_emitente");
                this.ReportPropertyChanged("codi_empresa_emitente");
                this.Oncodi_empresa_emitenteChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa_emitente;
        partial void Oncodi_empresa_emitenteChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresa_emitenteChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento_emitente
        {
            get
            {
                return _codi_relacionamento_emitente;
            }
            set
            {
                this.Oncodi_relacionamento_emitenteChanging(value);
                this.ReportPropertyChanging("codi_relacionamento_emitente");
                _codi_relacionamento_emitente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento_emitente");
                this.ReportPropertyChanged("codi_relacionamento_emitente");
                this.Oncodi_relacionamento_emitenteChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento_emitente;
        partial void Oncodi_relacionamento_emitenteChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamento_emitenteChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_emit_cnpj
        {
            get
            {
                return _ide_emit_cnpj;
            }
            set
            {
                this.Onide_emit_cnpjChanging(value);
                this.ReportPropertyChanging("ide_emit_cnpj");
                _ide_emit_cnpj = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_emit_cnpj");
                this.ReportPropertyChanged("ide_emit_cnpj");
                this.Onide_emit_cnpjChanged();
            }
        }
        private global::System.String _ide_emit_cnpj;
        partial void Onide_emit_cnpjChanging(global::System.String value);
        partial void Onide_emit_cnpjChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_emit_cpf
        {
            get
            {
                return _ide_emit_cpf;
            }
            set
            {
                this.Onide_emit_cpfChanging(value);
                this.ReportPropertyChanging("ide_emit_cpf");
                _ide_emit_cpf = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_emit_cpf");
                this.ReportPropertyChanged("ide_emit_cpf");
                this.Onide_emit_cpfChanged();
            }
        }
        private global::System.String _ide_emit_cpf;
        partial void Onide_emit_cpfChanging(global::System.String value);
        partial void Onide_emit_cpfChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_emit_xNome
        {
            get
            {
                return _ide_emit_xNome;
            }
            set
            {
                this.Onide_emit_xNomeChanging(value);
                this.ReportPropertyChanging("ide_emit_xNome");
                _ide_emit_xNome = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_emit_xNome");
                this.ReportPropertyChanged("ide_emit_xNome");
                this.Onide_emit_xNomeChanged();
            }
        }
        private global::System.String _ide_emit_xNome;
        partial void Onide_emit_xNomeChanging(global::System.String value);
        partial void Onide_emit_xNomeChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_emit_xFant
        {
            get
            {
                return _ide_emit_xFant;
            }
            set
            {
                this.Onide_emit_xFantChanging(value);
                this.ReportPropertyChanging("ide_emit_xFant");
                _ide_emit_xFant = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_emit_xFant");
                this.ReportPropertyChanged("ide_emit_xFant");
                this.Onide_emit_xFantChanged();
            }
        }
        private global::System.String _ide_emit_xFant;
        partial void Onide_emit_xFantChanging(global::System.String value);
        partial void Onide_emit_xFantChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_emit_xLgr
        {
            get
            {
                return _ide_emit_xLgr;
            }
            set
            {
                this.Onide_emit_xLgrChanging(value);
                this.ReportPropertyChanging("ide_emit_xLgr");
                _ide_emit_xLgr = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_emit_xLgr");
                this.ReportPropertyChanged("ide_emit_xLgr");
                this.Onide_emit_xLgrChanged();
            }
        }
        private global::System.String _ide_emit_xLgr;
        partial void Onide_emit_xLgrChanging(global::System.String value);
        partial void Onide_emit_xLgrChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_emit_nro
        {
            get
            {
                return _ide_emit_nro;
            }
            set
            {
                this.Onide_emit_nroChanging(value);
                this.ReportPropertyChanging("ide_emit_nro");
                _ide_emit_nro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_emit_nro");
                this.ReportPropertyChanged("ide_emit_nro");
                this.Onide_emit_nroChanged();
            }
        }
        private global::System.String _ide_emit_nro;
        partial void Onide_emit_nroChanging(global::System.String value);
        partial void Onide_emit_nroChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_emit_xCpl
        {
            get
            {
                return _ide_emit_xCpl;
            }
            set
            {
                this.Onide_emit_xCplChanging(value);
                this.ReportPropertyChanging("ide_emit_xCpl");
                _ide_emit_xCpl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_emit_xCpl");
                this.ReportPropertyChanged("ide_emit_xCpl");
                this.Onide_emit_xCplChanged();
            }
        }
        private global::System.String _ide_emit_xCpl;
        partial void Onide_emit_xCplChanging(global::System.String value);
        partial void Onide_emit_xCplChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_emit_xBairro
        {
            get
            {
                return _ide_emit_xBairro;
            }
            set
            {
                this.Onide_emit_xBairroChanging(value);
                this.ReportPropertyChanging("ide_emit_xBairro");
                _ide_emit_xBairro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_emit_xBairro");
                this.ReportPropertyChanged("ide_emit_xBairro");
                this.Onide_emit_xBairroChanged();
            }
        }
        private global::System.String _ide_emit_xBairro;
        partial void Onide_emit_xBairroChanging(global::System.String value);
        partial void Onide_emit_xBairroChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> ide_emit_codi_municipio
        {
            get
            {
                return _ide_emit_codi_municipio;
            }
            set
            {
                this.Onide_emit_codi_municipioChanging(value);
                this.ReportPropertyChanging("ide_emit_codi_municipio");
                _ide_emit_codi_municipio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ide_emit_codi_municipio");
                this.ReportPropertyChanged("ide_emit_codi_municipio");
                this.Onide_emit_codi_municipioChanged();
            }
        }
        private Nullable<global::System.Int16> _ide_emit_codi_municipio;
        partial void Onide_emit_codi_municipioChanging(Nullable<global::System.Int16> value);
        partial void Onide_emit_codi_municipioChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_emit_cep
        {
            get
            {
                return _ide_emit_cep;
            }
            set
            {
                this.Onide_emit_cepChanging(value);
                this.ReportPropertyChanging("ide_emit_cep");
                _ide_emit_cep = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_emit_cep");
                this.ReportPropertyChanged("ide_emit_cep");
                this.Onide_emit_cepChanged();
            }
        }
        private global::System.String _ide_emit_cep;
        partial void Onide_emit_cepChanging(global::System.String value);
        partial void Onide_emit_cepChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_emit_ie
        {
            get
            {
                return _ide_emit_ie;
            }
            set
            {
                this.Onide_emit_ieChanging(value);
                this.ReportPropertyChanging("ide_emit_ie");
                _ide_emit_ie = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_emit_ie");
                this.ReportPropertyChanged("ide_emit_ie");
                this.Onide_emit_ieChanged();
            }
        }
        private global::System.String _ide_emit_ie;
        partial void Onide_emit_ieChanging(global::System.String value);
        partial void Onide_emit_ieChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_emit_crt
        {
            get
            {
                return _ide_emit_crt;
            }
            set
            {
                this.Onide_emit_crtChanging(value);
                this.ReportPropertyChanging("ide_emit_crt");
                _ide_emit_crt = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_emit_crt");
                this.ReportPropertyChanged("ide_emit_crt");
                this.Onide_emit_crtChanged();
            }
        }
        private global::System.String _ide_emit_crt;
        partial void Onide_emit_crtChanging(global::System.String value);
        partial void Onide_emit_crtChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_destinatario
        {
            get
            {
                return _tipo_destinatario;
            }
            set
            {
                this.Ontipo_destinatarioChanging(value);
                this.ReportPropertyChanging("tipo_destinatario");
                _tipo_destinatario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_destinatario");
                this.ReportPropertyChanged("tipo_destinatario");
                this.Ontipo_destinatarioChanged();
            }
        }
        private global::System.String _tipo_destinatario;
        partial void Ontipo_destinatarioChanging(global::System.String value);
        partial void Ontipo_destinatarioChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa_destinatario
        {
            get
            {
                return _codi_empresa_destinatario;
            }
            set
            {
                this.Oncodi_empresa_destinatarioChanging(value);
                this.ReportPropertyChanging("codi_empresa_destinatario");
                _codi_empresa_destinatario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa_destinatario");
                this.ReportPropertyChanged("codi_empresa_destinatario");
                this.Oncodi_empresa_destinatarioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa_destinatario;
        partial void Oncodi_empresa_destinatarioChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresa_destinatarioChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento_destinatario
        {
            get
            {
                return _codi_relacionamento_destinatario;
            }
            set
            {
                this.Oncodi_relacionamento_destinatarioChanging(value);
                this.ReportPropertyChanging("codi_relacionamento_destinatario");
                _codi_relacionamento_destinatario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento_destinatario");
                this.ReportPropertyChanged("codi_relacionamento_destinatario");
                this.Oncodi_relacionamento_destinatarioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento_destinatario;
        partial void Oncodi_relacionamento_destinatarioChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamento_destinatarioChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_dest_cnpj
        {
            get
            {
                return _ide_dest_cnpj;
            }
            set
            {
                this.Onide_dest_cnpjChanging(value);
                this.ReportPropertyChanging("ide_dest_cnpj");
                _ide_dest_cnpj = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_dest_cnpj");
                this.ReportPropertyChanged("ide_dest_cnpj");
                this.Onide_dest_cnpjChanged();
            }
        }
        private global::System.String _ide_dest_cnpj;
        partial void Onide_dest_cnpjChanging(global::System.String value);
        partial void Onide_dest_cnpjChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_dest_cpf
        {
            get
            {
                return _ide_dest_cpf;
            }
            set
            {
                this.Onide_dest_cpfChanging(value);
                this.ReportPropertyChanging("ide_dest_cpf");
                _ide_dest_cpf = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_dest_cpf");
                this.ReportPropertyChanged("ide_dest_cpf");
                this.Onide_dest_cpfChanged();
            }
        }
        private global::System.String _ide_dest_cpf;
        partial void Onide_dest_cpfChanging(global::System.String value);
        partial void Onide_dest_cpfChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_dest_xNome
        {
            get
            {
                return _ide_dest_xNome;
            }
            set
            {
                this.Onide_dest_xNomeChanging(value);
                this.ReportPropertyChanging("ide_dest_xNome");
                _ide_dest_xNome = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_dest_xNome");
                this.ReportPropertyChanged("ide_dest_xNome");
                this.Onide_dest_xNomeChanged();
            }
        }
        private global::System.String _ide_dest_xNome;
        partial void Onide_dest_xNomeChanging(global::System.String value);
        partial void Onide_dest_xNomeChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_dest_xLgr
        {
            get
            {
                return _ide_dest_xLgr;
            }
            set
            {
                this.Onide_dest_xLgrChanging(value);
                this.ReportPropertyChanging("ide_dest_xLgr");
                _ide_dest_xLgr = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_dest_xLgr");
                this.ReportPropertyChanged("ide_dest_xLgr");
                this.Onide_dest_xLgrChanged();
            }
        }
        private global::System.String _ide_dest_xLgr;
        partial void Onide_dest_xLgrChanging(global::System.String value);
        partial void Onide_dest_xLgrChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_dest_nro
        {
            get
            {
                return _ide_dest_nro;
            }
            set
            {
                this.Onide_dest_nroChanging(value);
                this.ReportPropertyChanging("ide_dest_nro");
                _ide_dest_nro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_dest_nro");
                this.ReportPropertyChanged("ide_dest_nro");
                this.Onide_dest_nroChanged();
            }
        }
        private global::System.String _ide_dest_nro;
        partial void Onide_dest_nroChanging(global::System.String value);
        partial void Onide_dest_nroChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_dest_xCpl
        {
            get
            {
                return _ide_dest_xCpl;
            }
            set
            {
                this.Onide_dest_xCplChanging(value);
                this.ReportPropertyChanging("ide_dest_xCpl");
                _ide_dest_xCpl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_dest_xCpl");
                this.ReportPropertyChanged("ide_dest_xCpl");
                this.Onide_dest_xCplChanged();
            }
        }
        private global::System.String _ide_dest_xCpl;
        partial void Onide_dest_xCplChanging(global::System.String value);
        partial void Onide_dest_xCplChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_dest_xBairro
        {
            get
            {
                return _ide_dest_xBairro;
            }
            set
            {
                this.Onide_dest_xBairroChanging(value);
                this.ReportPropertyChanging("ide_dest_xBairro");
                _ide_dest_xBairro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_dest_xBairro");
                this.ReportPropertyChanged("ide_dest_xBairro");
                this.Onide_dest_xBairroChanged();
            }
        }
        private global::System.String _ide_dest_xBairro;
        partial void Onide_dest_xBairroChanging(global::System.String value);
        partial void Onide_dest_xBairroChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> ide_dest_codi_municipio
        {
            get
            {
                return _ide_dest_codi_municipio;
            }
            set
            {
                this.Onide_dest_codi_municipioChanging(value);
                this.ReportPropertyChanging("ide_dest_codi_municipio");
                _ide_dest_codi_municipio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ide_dest_codi_municipio");
                this.ReportPropertyChanged("ide_dest_codi_municipio");
                this.Onide_dest_codi_municipioChanged();
            }
        }
        private Nullable<global::System.Int16> _ide_dest_codi_municipio;
        partial void Onide_dest_codi_municipioChanging(Nullable<global::System.Int16> value);
        partial void Onide_dest_codi_municipioChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_dest_cep
        {
            get
            {
                return _ide_dest_cep;
            }
            set
            {
                this.Onide_dest_cepChanging(value);
                this.ReportPropertyChanging("ide_dest_cep");
                _ide_dest_cep = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_dest_cep");
                this.ReportPropertyChanged("ide_dest_cep");
                this.Onide_dest_cepChanged();
            }
        }
        private global::System.String _ide_dest_cep;
        partial void Onide_dest_cepChanging(global::System.String value);
        partial void Onide_dest_cepChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ide_dest_ie
        {
            get
            {
                return _ide_dest_ie;
            }
            set
            {
                this.Onide_dest_ieChanging(value);
                this.ReportPropertyChanging("ide_dest_ie");
                _ide_dest_ie = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ide_dest_ie");
                this.ReportPropertyChanged("ide_dest_ie");
                this.Onide_dest_ieChanged();
            }
        }
        private global::System.String _ide_dest_ie;
        partial void Onide_dest_ieChanging(global::System.String value);
        partial void Onide_dest_ieChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vBC
        {
            get
            {
                return _total_ICMSTot_vBC;
            }
            set
            {
                this.Ontotal_ICMSTot_vBCChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vBC");
                _total_ICMSTot_vBC = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vBC");
                this.ReportPropertyChanged("total_ICMSTot_vBC");
                this.Ontotal_ICMSTot_vBCChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vBC;
        partial void Ontotal_ICMSTot_vBCChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vBCChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vICMS
        {
            get
            {
                return _total_ICMSTot_vICMS;
            }
            set
            {
                this.Ontotal_ICMSTot_vICMSChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vICMS");
                _total_ICMSTot_vICMS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vICMS");
                this.ReportPropertyChanged("total_ICMSTot_vICMS");
                this.Ontotal_ICMSTot_vICMSChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vICMS;
        partial void Ontotal_ICMSTot_vICMSChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vICMSChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vBCST
        {
            get
            {
                return _total_ICMSTot_vBCST;
            }
            set
            {
                this.Ontotal_ICMSTot_vBCSTChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vBCST");
                _total_ICMSTot_vBCST = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vBCST");
                this.ReportPropertyChanged("total_ICMSTot_vBCST");
                this.Ontotal_ICMSTot_vBCSTChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vBCST;
        partial void Ontotal_ICMSTot_vBCSTChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vBCSTChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vST
        {
            get
            {
                return _total_ICMSTot_vST;
            }
            set
            {
                this.Ontotal_ICMSTot_vSTChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vST");
                _total_ICMSTot_vST = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vST");
                this.ReportPropertyChanged("total_ICMSTot_vST");
                this.Ontotal_ICMSTot_vSTChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vST;
        partial void Ontotal_ICMSTot_vSTChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vSTChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vProd
        {
            get
            {
                return _total_ICMSTot_vProd;
            }
            set
            {
                this.Ontotal_ICMSTot_vProdChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vProd");
                _total_ICMSTot_vProd = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vProd");
                this.ReportPropertyChanged("total_ICMSTot_vProd");
                this.Ontotal_ICMSTot_vProdChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vProd;
        partial void Ontotal_ICMSTot_vProdChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vProdChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vFrete
        {
            get
            {
                return _total_ICMSTot_vFrete;
            }
            set
            {
                this.Ontotal_ICMSTot_vFreteChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vFrete");
                _total_ICMSTot_vFrete = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vFrete");
                this.ReportPropertyChanged("total_ICMSTot_vFrete");
                this.Ontotal_ICMSTot_vFreteChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vFrete;
        partial void Ontotal_ICMSTot_vFreteChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vFreteChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vSeg
        {
            get
            {
                return _total_ICMSTot_vSeg;
            }
            set
            {
                this.Ontotal_ICMSTot_vSegChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vSeg");
                _total_ICMSTot_vSeg = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vSeg");
                this.ReportPropertyChanged("total_ICMSTot_vSeg");
                this.Ontotal_ICMSTot_vSegChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vSeg;
        partial void Ontotal_ICMSTot_vSegChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vSegChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vDesc
        {
            get
            {
                return _total_ICMSTot_vDesc;
            }
            set
            {
                this.Ontotal_ICMSTot_vDescChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vDesc");
                _total_ICMSTot_vDesc = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vDesc");
                this.ReportPropertyChanged("total_ICMSTot_vDesc");
                this.Ontotal_ICMSTot_vDescChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vDesc;
        partial void Ontotal_ICMSTot_vDescChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vDescChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vII
        {
            get
            {
                return _total_ICMSTot_vII;
            }
            set
            {
                this.Ontotal_ICMSTot_vIIChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vII");
                _total_ICMSTot_vII = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vII");
                this.ReportPropertyChanged("total_ICMSTot_vII");
                this.Ontotal_ICMSTot_vIIChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vII;
        partial void Ontotal_ICMSTot_vIIChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vIIChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vIPI
        {
            get
            {
                return _total_ICMSTot_vIPI;
            }
            set
            {
                this.Ontotal_ICMSTot_vIPIChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vIPI");
                _total_ICMSTot_vIPI = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vIPI");
                this.ReportPropertyChanged("total_ICMSTot_vIPI");
                this.Ontotal_ICMSTot_vIPIChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vIPI;
        partial void Ontotal_ICMSTot_vIPIChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vIPIChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vPIS
        {
            get
            {
                return _total_ICMSTot_vPIS;
            }
            set
            {
                this.Ontotal_ICMSTot_vPISChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vPIS");
                _total_ICMSTot_vPIS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vPIS");
                this.ReportPropertyChanged("total_ICMSTot_vPIS");
                this.Ontotal_ICMSTot_vPISChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vPIS;
        partial void Ontotal_ICMSTot_vPISChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vPISChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vCOFINS
        {
            get
            {
                return _total_ICMSTot_vCOFINS;
            }
            set
            {
                this.Ontotal_ICMSTot_vCOFINSChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vCOFINS");
                _total_ICMSTot_vCOFINS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vCOFINS");
                this.ReportPropertyChanged("total_ICMSTot_vCOFINS");
                this.Ontotal_ICMSTot_vCOFINSChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vCOFINS;
        partial void Ontotal_ICMSTot_vCOFINSChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vCOFINSChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal total_ICMSTot_vPISST
        {
            get
            {
                return _total_ICMSTot_vPISST;
            }
            set
            {
                this.Ontotal_ICMSTot_vPISSTChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vPISST");
                _total_ICMSTot_vPISST = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vPISST");
                this.ReportPropertyChanged("total_ICMSTot_vPISST");
                this.Ontotal_ICMSTot_vPISSTChanged();
            }
        }
        private global::System.Decimal _total_ICMSTot_vPISST;
        partial void Ontotal_ICMSTot_vPISSTChanging(global::System.Decimal value);
        partial void Ontotal_ICMSTot_vPISSTChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal total_ICMSTot_vCOFINSST
        {
            get
            {
                return _total_ICMSTot_vCOFINSST;
            }
            set
            {
                this.Ontotal_ICMSTot_vCOFINSSTChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vCOFINSST");
                _total_ICMSTot_vCOFINSST = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vCOFINSST");
                this.ReportPropertyChanged("total_ICMSTot_vCOFINSST");
                this.Ontotal_ICMSTot_vCOFINSSTChanged();
            }
        }
        private global::System.Decimal _total_ICMSTot_vCOFINSST;
        partial void Ontotal_ICMSTot_vCOFINSSTChanging(global::System.Decimal value);
        partial void Ontotal_ICMSTot_vCOFINSSTChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vOutro
        {
            get
            {
                return _total_ICMSTot_vOutro;
            }
            set
            {
                this.Ontotal_ICMSTot_vOutroChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vOutro");
                _total_ICMSTot_vOutro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vOutro");
                this.ReportPropertyChanged("total_ICMSTot_vOutro");
                this.Ontotal_ICMSTot_vOutroChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vOutro;
        partial void Ontotal_ICMSTot_vOutroChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vOutroChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> total_ICMSTot_vNF
        {
            get
            {
                return _total_ICMSTot_vNF;
            }
            set
            {
                this.Ontotal_ICMSTot_vNFChanging(value);
                this.ReportPropertyChanging("total_ICMSTot_vNF");
                _total_ICMSTot_vNF = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "total_ICMSTot_vNF");
                this.ReportPropertyChanged("total_ICMSTot_vNF");
                this.Ontotal_ICMSTot_vNFChanged();
            }
        }
        private Nullable<global::System.Decimal> _total_ICMSTot_vNF;
        partial void Ontotal_ICMSTot_vNFChanging(Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vNFChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_transportador
        {
            get
            {
                return _codi_transportador;
            }
            set
            {
                this.Oncodi_transportadorChanging(value);
                this.ReportPropertyChanging("codi_transportador");
                _codi_transportador = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_transportador");
                this.ReportPropertyChanged("codi_transportador");
                this.Oncodi_transportadorChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_transportador;
        partial void Oncodi_transportadorChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_transportadorChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_modFrete
        {
            get
            {
                return _transp_modFrete;
            }
            set
            {
                this.Ontransp_modFreteChanging(value);
                this.ReportPropertyChanging("transp_modFrete");
                _transp_modFrete = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_modFrete");
                this.ReportPropertyChanged("transp_modFrete");
                this.Ontransp_modFreteChanged();
            }
        }
        private global::System.String _transp_modFrete;
        partial void Ontransp_modFreteChanging(global::System.String value);
        partial void Ontransp_modFreteChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> transp_qVol
        {
            get
            {
                return _transp_qVol;
            }
            set
            {
                this.Ontransp_qVolChanging(value);
                this.ReportPropertyChanging("transp_qVol");
                _transp_qVol = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "transp_qVol");
                this.ReportPropertyChanged("transp_qVol");
                this.Ontransp_qVolChanged();
            }
        }
        private Nullable<global::System.Decimal> _transp_qVol;
        partial void Ontransp_qVolChanging(Nullable<global::System.Decimal> value);
        partial void Ontransp_qVolChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_ufPlaca
        {
            get
            {
                return _transp_ufPlaca;
            }
            set
            {
                this.Ontransp_ufPlacaChanging(value);
                this.ReportPropertyChanging("transp_ufPlaca");
                _transp_ufPlaca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_ufPlaca");
                this.ReportPropertyChanged("transp_ufPlaca");
                this.Ontransp_ufPlacaChanged();
            }
        }
        private global::System.String _transp_ufPlaca;
        partial void Ontransp_ufPlacaChanging(global::System.String value);
        partial void Ontransp_ufPlacaChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> transp_codi_municipio
        {
            get
            {
                return _transp_codi_municipio;
            }
            set
            {
                this.Ontransp_codi_municipioChanging(value);
                this.ReportPropertyChanging("transp_codi_municipio");
                _transp_codi_municipio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "transp_codi_municipio");
                this.ReportPropertyChanged("transp_codi_municipio");
                this.Ontransp_codi_municipioChanged();
            }
        }
        private Nullable<global::System.Int16> _transp_codi_municipio;
        partial void Ontransp_codi_municipioChanging(Nullable<global::System.Int16> value);
        partial void Ontransp_codi_municipioChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_esp
        {
            get
            {
                return _transp_esp;
            }
            set
            {
                this.Ontransp_espChanging(value);
                this.ReportPropertyChanging("transp_esp");
                _transp_esp = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_esp");
                this.ReportPropertyChanged("transp_esp");
                this.Ontransp_espChanged();
            }
        }
        private global::System.String _transp_esp;
        partial void Ontransp_espChanging(global::System.String value);
        partial void Ontransp_espChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_marca
        {
            get
            {
                return _transp_marca;
            }
            set
            {
                this.Ontransp_marcaChanging(value);
                this.ReportPropertyChanging("transp_marca");
                _transp_marca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_marca");
                this.ReportPropertyChanged("transp_marca");
                this.Ontransp_marcaChanged();
            }
        }
        private global::System.String _transp_marca;
        partial void Ontransp_marcaChanging(global::System.String value);
        partial void Ontransp_marcaChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_cnpj
        {
            get
            {
                return _transp_cnpj;
            }
            set
            {
                this.Ontransp_cnpjChanging(value);
                this.ReportPropertyChanging("transp_cnpj");
                _transp_cnpj = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_cnpj");
                this.ReportPropertyChanged("transp_cnpj");
                this.Ontransp_cnpjChanged();
            }
        }
        private global::System.String _transp_cnpj;
        partial void Ontransp_cnpjChanging(global::System.String value);
        partial void Ontransp_cnpjChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_cpf
        {
            get
            {
                return _transp_cpf;
            }
            set
            {
                this.Ontransp_cpfChanging(value);
                this.ReportPropertyChanging("transp_cpf");
                _transp_cpf = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_cpf");
                this.ReportPropertyChanged("transp_cpf");
                this.Ontransp_cpfChanged();
            }
        }
        private global::System.String _transp_cpf;
        partial void Ontransp_cpfChanging(global::System.String value);
        partial void Ontransp_cpfChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_ie
        {
            get
            {
                return _transp_ie;
            }
            set
            {
                this.Ontransp_ieChanging(value);
                this.ReportPropertyChanging("transp_ie");
                _transp_ie = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_ie");
                this.ReportPropertyChanged("transp_ie");
                this.Ontransp_ieChanged();
            }
        }
        private global::System.String _transp_ie;
        partial void Ontransp_ieChanging(global::System.String value);
        partial void Ontransp_ieChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_xNome
        {
            get
            {
                return _transp_xNome;
            }
            set
            {
                this.Ontransp_xNomeChanging(value);
                this.ReportPropertyChanging("transp_xNome");
                _transp_xNome = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_xNome");
                this.ReportPropertyChanged("transp_xNome");
                this.Ontransp_xNomeChanged();
            }
        }
        private global::System.String _transp_xNome;
        partial void Ontransp_xNomeChanging(global::System.String value);
        partial void Ontransp_xNomeChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_placa
        {
            get
            {
                return _transp_placa;
            }
            set
            {
                this.Ontransp_placaChanging(value);
                this.ReportPropertyChanging("transp_placa");
                _transp_placa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_placa");
                this.ReportPropertyChanged("transp_placa");
                this.Ontransp_placaChanged();
            }
        }
        private global::System.String _transp_placa;
        partial void Ontransp_placaChanging(global::System.String value);
        partial void Ontransp_placaChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_codigo_antt
        {
            get
            {
                return _transp_codigo_antt;
            }
            set
            {
                this.Ontransp_codigo_anttChanging(value);
                this.ReportPropertyChanging("transp_codigo_antt");
                _transp_codigo_antt = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_codigo_antt");
                this.ReportPropertyChanged("transp_codigo_antt");
                this.Ontransp_codigo_anttChanged();
            }
        }
        private global::System.String _transp_codigo_antt;
        partial void Ontransp_codigo_anttChanging(global::System.String value);
        partial void Ontransp_codigo_anttChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_xEnder
        {
            get
            {
                return _transp_xEnder;
            }
            set
            {
                this.Ontransp_xEnderChanging(value);
                this.ReportPropertyChanging("transp_xEnder");
                _transp_xEnder = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_xEnder");
                this.ReportPropertyChanged("transp_xEnder");
                this.Ontransp_xEnderChanged();
            }
        }
        private global::System.String _transp_xEnder;
        partial void Ontransp_xEnderChanging(global::System.String value);
        partial void Ontransp_xEnderChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> transp_vServ
        {
            get
            {
                return _transp_vServ;
            }
            set
            {
                this.Ontransp_vServChanging(value);
                this.ReportPropertyChanging("transp_vServ");
                _transp_vServ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "transp_vServ");
                this.ReportPropertyChanged("transp_vServ");
                this.Ontransp_vServChanged();
            }
        }
        private Nullable<global::System.Decimal> _transp_vServ;
        partial void Ontransp_vServChanging(Nullable<global::System.Decimal> value);
        partial void Ontransp_vServChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> transp_vBCRet
        {
            get
            {
                return _transp_vBCRet;
            }
            set
            {
                this.Ontransp_vBCRetChanging(value);
                this.ReportPropertyChanging("transp_vBCRet");
                _transp_vBCRet = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "transp_vBCRet");
                this.ReportPropertyChanged("transp_vBCRet");
                this.Ontransp_vBCRetChanged();
            }
        }
        private Nullable<global::System.Decimal> _transp_vBCRet;
        partial void Ontransp_vBCRetChanging(Nullable<global::System.Decimal> value);
        partial void Ontransp_vBCRetChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> transp_pICMSRet
        {
            get
            {
                return _transp_pICMSRet;
            }
            set
            {
                this.Ontransp_pICMSRetChanging(value);
                this.ReportPropertyChanging("transp_pICMSRet");
                _transp_pICMSRet = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "transp_pICMSRet");
                this.ReportPropertyChanged("transp_pICMSRet");
                this.Ontransp_pICMSRetChanged();
            }
        }
        private Nullable<global::System.Decimal> _transp_pICMSRet;
        partial void Ontransp_pICMSRetChanging(Nullable<global::System.Decimal> value);
        partial void Ontransp_pICMSRetChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> transp_vICMSRet
        {
            get
            {
                return _transp_vICMSRet;
            }
            set
            {
                this.Ontransp_vICMSRetChanging(value);
                this.ReportPropertyChanging("transp_vICMSRet");
                _transp_vICMSRet = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "transp_vICMSRet");
                this.ReportPropertyChanged("transp_vICMSRet");
                this.Ontransp_vICMSRetChanged();
            }
        }
        private Nullable<global::System.Decimal> _transp_vICMSRet;
        partial void Ontransp_vICMSRetChanging(Nullable<global::System.Decimal> value);
        partial void Ontransp_vICMSRetChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_CFOP
        {
            get
            {
                return _transp_CFOP;
            }
            set
            {
                this.Ontransp_CFOPChanging(value);
                this.ReportPropertyChanging("transp_CFOP");
                _transp_CFOP = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_CFOP");
                this.ReportPropertyChanged("transp_CFOP");
                this.Ontransp_CFOPChanged();
            }
        }
        private global::System.String _transp_CFOP;
        partial void Ontransp_CFOPChanging(global::System.String value);
        partial void Ontransp_CFOPChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String transp_cMunFG
        {
            get
            {
                return _transp_cMunFG;
            }
            set
            {
                this.Ontransp_cMunFGChanging(value);
                this.ReportPropertyChanging("transp_cMunFG");
                _transp_cMunFG = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "transp_cMunFG");
                this.ReportPropertyChanged("transp_cMunFG");
                this.Ontransp_cMunFGChanged();
            }
        }
        private global::System.String _transp_cMunFG;
        partial void Ontransp_cMunFGChanging(global::System.String value);
        partial void Ontransp_cMunFGChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> transp_pesoL
        {
            get
            {
                return _transp_pesoL;
            }
            set
            {
                this.Ontransp_pesoLChanging(value);
                this.ReportPropertyChanging("transp_pesoL");
                _transp_pesoL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "transp_pesoL");
                this.ReportPropertyChanged("transp_pesoL");
                this.Ontransp_pesoLChanged();
            }
        }
        private Nullable<global::System.Decimal> _transp_pesoL;
        partial void Ontransp_pesoLChanging(Nullable<global::System.Decimal> value);
        partial void Ontransp_pesoLChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> transp_pesoB
        {
            get
            {
                return _transp_pesoB;
            }
            set
            {
                this.Ontransp_pesoBChanging(value);
                this.ReportPropertyChanging("transp_pesoB");
                _transp_pesoB = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "transp_pesoB");
                this.ReportPropertyChanged("transp_pesoB");
                this.Ontransp_pesoBChanged();
            }
        }
        private Nullable<global::System.Decimal> _transp_pesoB;
        partial void Ontransp_pesoBChanging(Nullable<global::System.Decimal> value);
        partial void Ontransp_pesoBChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String infAdic_infCpl
        {
            get
            {
                return _infAdic_infCpl;
            }
            set
            {
                this.OninfAdic_infCplChanging(value);
                this.ReportPropertyChanging("infAdic_infCpl");
                _infAdic_infCpl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "infAdic_infCpl");
                this.ReportPropertyChanged("infAdic_infCpl");
                this.OninfAdic_infCplChanged();
            }
        }
        private global::System.String _infAdic_infCpl;
        partial void OninfAdic_infCplChanging(global::System.String value);
        partial void OninfAdic_infCplChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String infAdic_infAdFisco
        {
            get
            {
                return _infAdic_infAdFisco;
            }
            set
            {
                this.OninfAdic_infAdFiscoChanging(value);
                this.ReportPropertyChanging("infAdic_infAdFisco");
                _infAdic_infAdFisco = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "infAdic_infAdFisco");
                this.ReportPropertyChanged("infAdic_infAdFisco");
                this.OninfAdic_infAdFiscoChanged();
            }
        }
        private global::System.String _infAdic_infAdFisco;
        partial void OninfAdic_infAdFiscoChanging(global::System.String value);
        partial void OninfAdic_infAdFiscoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String protNFe_infProt_chNFe
        {
            get
            {
                return _protNFe_infProt_chNFe;
            }
            set
            {
                this.OnprotNFe_infProt_chNFeChanging(value);
                this.ReportPropertyChanging("protNFe_infProt_chNFe");
                _protNFe_infProt_chNFe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "protNFe_infProt_chNFe");
                this.ReportPropertyChanged("protNFe_infProt_chNFe");
                this.OnprotNFe_infProt_chNFeChanged();
            }
        }
        private global::System.String _protNFe_infProt_chNFe;
        partial void OnprotNFe_infProt_chNFeChanging(global::System.String value);
        partial void OnprotNFe_infProt_chNFeChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> protNFe_infProt_dhRecbto
        {
            get
            {
                return _protNFe_infProt_dhRecbto;
            }
            set
            {
                this.OnprotNFe_infProt_dhRecbtoChanging(value);
                this.ReportPropertyChanging("protNFe_infProt_dhRecbto");
                _protNFe_infProt_dhRecbto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "protNFe_infProt_dhRecbto");
                this.ReportPropertyChanged("protNFe_infProt_dhRecbto");
                this.OnprotNFe_infProt_dhRecbtoChanged();
            }
        }
        private Nullable<global::System.DateTime> _protNFe_infProt_dhRecbto;
        partial void OnprotNFe_infProt_dhRecbtoChanging(Nullable<global::System.DateTime> value);
        partial void OnprotNFe_infProt_dhRecbtoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String protNFe_infProt_nProt
        {
            get
            {
                return _protNFe_infProt_nProt;
            }
            set
            {
                this.OnprotNFe_infProt_nProtChanging(value);
                this.ReportPropertyChanging("protNFe_infProt_nProt");
                _protNFe_infProt_nProt = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "protNFe_infProt_nProt");
                this.ReportPropertyChanged("protNFe_infProt_nProt");
                this.OnprotNFe_infProt_nProtChanged();
            }
        }
        private global::System.String _protNFe_infProt_nProt;
        partial void OnprotNFe_infProt_nProtChanging(global::System.String value);
        partial void OnprotNFe_infProt_nProtChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String protNFe_infProt_digVal
        {
            get
            {
                return _protNFe_infProt_digVal;
            }
            set
            {
                this.OnprotNFe_infProt_digValChanging(value);
                this.ReportPropertyChanging("protNFe_infProt_digVal");
                _protNFe_infProt_digVal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "protNFe_infProt_digVal");
                this.ReportPropertyChanged("protNFe_infProt_digVal");
                this.OnprotNFe_infProt_digValChanged();
            }
        }
        private global::System.String _protNFe_infProt_digVal;
        partial void OnprotNFe_infProt_digValChanging(global::System.String value);
        partial void OnprotNFe_infProt_digValChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String cancNFe_xJust
        {
            get
            {
                return _cancNFe_xJust;
            }
            set
            {
                this.OncancNFe_xJustChanging(value);
                this.ReportPropertyChanging("cancNFe_xJust");
                _cancNFe_xJust = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "cancNFe_xJust");
                this.ReportPropertyChanged("cancNFe_xJust");
                this.OncancNFe_xJustChanged();
            }
        }
        private global::System.String _cancNFe_xJust;
        partial void OncancNFe_xJustChanging(global::System.String value);
        partial void OncancNFe_xJustChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> cancNFe_dhEnvio
        {
            get
            {
                return _cancNFe_dhEnvio;
            }
            set
            {
                this.OncancNFe_dhEnvioChanging(value);
                this.ReportPropertyChanging("cancNFe_dhEnvio");
                _cancNFe_dhEnvio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "cancNFe_dhEnvio");
                this.ReportPropertyChanged("cancNFe_dhEnvio");
                this.OncancNFe_dhEnvioChanged();
            }
        }
        private Nullable<global::System.DateTime> _cancNFe_dhEnvio;
        partial void OncancNFe_dhEnvioChanging(Nullable<global::System.DateTime> value);
        partial void OncancNFe_dhEnvioChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> cancNFe_dhRetorno
        {
            get
            {
                return _cancNFe_dhRetorno;
            }
            set
            {
                this.OncancNFe_dhRetornoChanging(value);
                this.ReportPropertyChanging("cancNFe_dhRetorno");
                _cancNFe_dhRetorno = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "cancNFe_dhRetorno");
                this.ReportPropertyChanged("cancNFe_dhRetorno");
                this.OncancNFe_dhRetornoChanged();
            }
        }
        private Nullable<global::System.DateTime> _cancNFe_dhRetorno;
        partial void OncancNFe_dhRetornoChanging(Nullable<global::System.DateTime> value);
        partial void OncancNFe_dhRetornoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_txt_importacao
        {
            get
            {
                return _nome_txt_importacao;
            }
            set
            {
                this.Onnome_txt_importacaoChanging(value);
                this.ReportPropertyChanging("nome_txt_importacao");
                _nome_txt_importacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_txt_importacao");
                this.ReportPropertyChanged("nome_txt_importacao");
                this.Onnome_txt_importacaoChanged();
            }
        }
        private global::System.String _nome_txt_importacao;
        partial void Onnome_txt_importacaoChanging(global::System.String value);
        partial void Onnome_txt_importacaoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_embarque_grao_comercial
        {
            get
            {
                return _codi_embarque_grao_comercial;
            }
            set
            {
                this.Oncodi_embarque_grao_comercialChanging(value);
                this.ReportPropertyChanging("codi_embarque_grao_comercial");
                _codi_embarque_grao_comercial = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_embarque_grao_comercial");
                this.ReportPropertyChanged("codi_embarque_grao_comercial");
                this.Oncodi_embarque_grao_comercialChanged();
            }
        }
        private global::System.Int32 _codi_embarque_grao_comercial;
        partial void Oncodi_embarque_grao_comercialChanging(global::System.Int32 value);
        partial void Oncodi_embarque_grao_comercialChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_emissao_sefaz
        {
            get
            {
                return _stat_emissao_sefaz;
            }
            set
            {
                this.Onstat_emissao_sefazChanging(value);
                this.ReportPropertyChanging("stat_emissao_sefaz");
                _stat_emissao_sefaz = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_emissao_sefaz");
                this.ReportPropertyChanged("stat_emissao_sefaz");
                this.Onstat_emissao_sefazChanged();
            }
        }
        private global::System.Boolean _stat_emissao_sefaz;
        partial void Onstat_emissao_sefazChanging(global::System.Boolean value);
        partial void Onstat_emissao_sefazChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_retirada_balcao
        {
            get
            {
                return _stat_retirada_balcao;
            }
            set
            {
                this.Onstat_retirada_balcaoChanging(value);
                this.ReportPropertyChanging("stat_retirada_balcao");
                _stat_retirada_balcao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_retirada_balcao");
                this.ReportPropertyChanged("stat_retirada_balcao");
                this.Onstat_retirada_balcaoChanged();
            }
        }
        private global::System.Boolean _stat_retirada_balcao;
        partial void Onstat_retirada_balcaoChanging(global::System.Boolean value);
        partial void Onstat_retirada_balcaoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_ind_emit
        {
            get
            {
                return _tipo_ind_emit;
            }
            set
            {
                this.Ontipo_ind_emitChanging(value);
                this.ReportPropertyChanging("tipo_ind_emit");
                _tipo_ind_emit = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "tipo_ind_emit");
                this.ReportPropertyChanged("tipo_ind_emit");
                this.Ontipo_ind_emitChanged();
            }
        }
        private global::System.String _tipo_ind_emit;
        partial void Ontipo_ind_emitChanging(global::System.String value);
        partial void Ontipo_ind_emitChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_destino_mercadoria
        {
            get
            {
                return _tipo_destino_mercadoria;
            }
            set
            {
                this.Ontipo_destino_mercadoriaChanging(value);
                this.ReportPropertyChanging("tipo_destino_mercadoria");
                _tipo_destino_mercadoria = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_destino_mercadoria");
                this.ReportPropertyChanged("tipo_destino_mercadoria");
                this.Ontipo_destino_mercadoriaChanged();
            }
        }
        private global::System.String _tipo_destino_mercadoria;
        partial void Ontipo_destino_mercadoriaChanging(global::System.String value);
        partial void Ontipo_destino_mercadoriaChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_operacao_presencial
        {
            get
            {
                return _tipo_operacao_presencial;
            }
            set
            {
                this.Ontipo_operacao_presencialChanging(value);
                this.ReportPropertyChanging("tipo_operacao_presencial");
                _tipo_operacao_presencial = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "tipo_operacao_presencial");
                this.ReportPropertyChanged("tipo_operacao_presencial");
                this.Ontipo_operacao_presencialChanged();
            }
        }
        private global::System.String _tipo_operacao_presencial;
        partial void Ontipo_operacao_presencialChanging(global::System.String value);
        partial void Ontipo_operacao_presencialChanged();

        #endregion

    
    }
}
