namespace Dalvatec
{
    #region Entidades(types)
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_ncm")]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class fiscal_ncm : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Creação de Objectos
        public static fiscal_ncm Createfiscal_ncm(short codi_ncm)
        {
            fiscal_ncm fiscal_ncm = new fiscal_ncm();
            fiscal_ncm.codi_ncm = codi_ncm;
            return fiscal_ncm;
        }
        #endregion
        #region Propriedades Primitivas
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short codi_ncm
        {
            get
            {
                return _codi_ncm;
            }
            set
            {
                if (_codi_ncm != value)
                {
                    ReportPropertyChanging("codi_ncm");
                    _codi_ncm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_ncm");
                    ReportPropertyChanged("codi_ncm");
                }
            }
        }
        private short _codi_ncm;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nume_codigo_ncm
        {
            get
            {
                return _nume_codigo_ncm;
            }
            set
            {
                ReportPropertyChanging("nume_codigo_ncm");
                _nume_codigo_ncm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_codigo_ncm");
                ReportPropertyChanged("nume_codigo_ncm");
            }
        }
        private string _nume_codigo_ncm;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string desc_ncm
        {
            get
            {
                return _desc_ncm;
            }
            set
            {
                ReportPropertyChanging("desc_ncm");
                _desc_ncm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_ncm");
                ReportPropertyChanged("desc_ncm");
            }
        }
        private string _desc_ncm;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string perc_imposto_nacional
        {
            get
            {
                return _perc_imposto_nacional;
            }
            set
            {
                ReportPropertyChanging("perc_imposto_nacional");
                _perc_imposto_nacional = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "perc_imposto_nacional");
                ReportPropertyChanged("perc_imposto_nacional");
            }
        }
        private string _perc_imposto_nacional;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string perc_imposto_importacao
        {
            get
            {
                return _perc_imposto_importacao;
            }
            set
            {
                ReportPropertyChanging("perc_imposto_importacao");
                _perc_imposto_importacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "perc_imposto_importacao");
                ReportPropertyChanged("perc_imposto_importacao");
            }
        }
        private string _perc_imposto_importacao;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string perc_imposto_estadual
        {
            get
            {
                return _perc_imposto_estadual;
            }
            set
            {
                ReportPropertyChanging("perc_imposto_estadual");
                _perc_imposto_estadual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "perc_imposto_estadual");
                ReportPropertyChanged("perc_imposto_estadual");
            }
        }
        private string _perc_imposto_estadual;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<bool> stat_inclusao_manual
        {
            get
            {
                return _stat_inclusao_manual;
            }
            set
            {
                ReportPropertyChanging("stat_inclusao_manual");
                _stat_inclusao_manual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_inclusao_manual");
                ReportPropertyChanged("stat_inclusao_manual");
            }
        }
        private global::System.Nullable<bool> _stat_inclusao_manual;
        #endregion
    }

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_nf_comunicacao")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class fiscal_nf_comunicacao : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Creação de Objectos
        public static fiscal_nf_comunicacao Createfiscal_nf_comunicacao(int codi_nf_comunicacao)
        {
            fiscal_nf_comunicacao fiscal_nf_comunicacao = new fiscal_nf_comunicacao();
            fiscal_nf_comunicacao.codi_nf_comunicacao = codi_nf_comunicacao;
            return fiscal_nf_comunicacao;
        }
        #endregion
        #region Propriedades Primitivas
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_nf_comunicacao
        {
            get
            {
                return _codi_nf_comunicacao;
            }
            set
            {
                if (_codi_nf_comunicacao != value)
                {
                    ReportPropertyChanging("codi_nf_comunicacao");
                    _codi_nf_comunicacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nf_comunicacao");
                    ReportPropertyChanged("codi_nf_comunicacao");
                }
            }
        }
        private int _codi_nf_comunicacao;
        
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
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private global::System.Nullable<short> _codi_empresa;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string indi_oper
        {
            get
            {
                return _indi_oper;
            }
            set
            {
                ReportPropertyChanging("indi_oper");
                _indi_oper = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "indi_oper");
                ReportPropertyChanged("indi_oper");
            }
        }
        private string _indi_oper;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string indi_emit
        {
            get
            {
                return _indi_emit;
            }
            set
            {
                ReportPropertyChanging("indi_emit");
                _indi_emit = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "indi_emit");
                ReportPropertyChanged("indi_emit");
            }
        }
        private string _indi_emit;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
            }
        }
        private global::System.Nullable<short> _codi_relacionamento;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string codi_modelo_documento
        {
            get
            {
                return _codi_modelo_documento;
            }
            set
            {
                ReportPropertyChanging("codi_modelo_documento");
                _codi_modelo_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "codi_modelo_documento");
                ReportPropertyChanged("codi_modelo_documento");
            }
        }
        private string _codi_modelo_documento;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string codi_situacao_documento
        {
            get
            {
                return _codi_situacao_documento;
            }
            set
            {
                ReportPropertyChanging("codi_situacao_documento");
                _codi_situacao_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "codi_situacao_documento");
                ReportPropertyChanged("codi_situacao_documento");
            }
        }
        private string _codi_situacao_documento;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nume_documento
        {
            get
            {
                return _nume_documento;
            }
            set
            {
                ReportPropertyChanging("nume_documento");
                _nume_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
            }
        }
        private string _nume_documento;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string seri_nf
        {
            get
            {
                return _seri_nf;
            }
            set
            {
                ReportPropertyChanging("seri_nf");
                _seri_nf = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "seri_nf");
                ReportPropertyChanged("seri_nf");
            }
        }
        private string _seri_nf;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string seri_subserie_nf
        {
            get
            {
                return _seri_subserie_nf;
            }
            set
            {
                ReportPropertyChanging("seri_subserie_nf");
                _seri_subserie_nf = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "seri_subserie_nf");
                ReportPropertyChanged("seri_subserie_nf");
            }
        }
        private string _seri_subserie_nf;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<System.DateTime> data_emissao
        {
            get
            {
                return _data_emissao;
            }
            set
            {
                ReportPropertyChanging("data_emissao");
                _data_emissao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_emissao");
                ReportPropertyChanged("data_emissao");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_emissao;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<System.DateTime> data_entrada
        {
            get
            {
                return _data_entrada;
            }
            set
            {
                ReportPropertyChanging("data_entrada");
                _data_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_entrada");
                ReportPropertyChanged("data_entrada");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_entrada;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_total_documento
        {
            get
            {
                return _valo_total_documento;
            }
            set
            {
                ReportPropertyChanging("valo_total_documento");
                _valo_total_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_documento");
                ReportPropertyChanged("valo_total_documento");
            }
        }
        private global::System.Nullable<decimal> _valo_total_documento;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
            }
        }
        private global::System.Nullable<decimal> _valo_desconto;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_serv
        {
            get
            {
                return _valo_serv;
            }
            set
            {
                ReportPropertyChanging("valo_serv");
                _valo_serv = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_serv");
                ReportPropertyChanged("valo_serv");
            }
        }
        private global::System.Nullable<decimal> _valo_serv;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_terceiros
        {
            get
            {
                return _valo_terceiros;
            }
            set
            {
                ReportPropertyChanging("valo_terceiros");
                _valo_terceiros = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_terceiros");
                ReportPropertyChanged("valo_terceiros");
            }
        }
        private global::System.Nullable<decimal> _valo_terceiros;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_outras_despesas
        {
            get
            {
                return _valo_outras_despesas;
            }
            set
            {
                ReportPropertyChanging("valo_outras_despesas");
                _valo_outras_despesas = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_outras_despesas");
                ReportPropertyChanged("valo_outras_despesas");
            }
        }
        private global::System.Nullable<decimal> _valo_outras_despesas;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_serv_nao_trib
        {
            get
            {
                return _valo_serv_nao_trib;
            }
            set
            {
                ReportPropertyChanging("valo_serv_nao_trib");
                _valo_serv_nao_trib = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_serv_nao_trib");
                ReportPropertyChanged("valo_serv_nao_trib");
            }
        }
        private global::System.Nullable<decimal> _valo_serv_nao_trib;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_bc_icms
        {
            get
            {
                return _valo_bc_icms;
            }
            set
            {
                ReportPropertyChanging("valo_bc_icms");
                _valo_bc_icms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_bc_icms");
                ReportPropertyChanged("valo_bc_icms");
            }
        }
        private global::System.Nullable<decimal> _valo_bc_icms;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_icms
        {
            get
            {
                return _valo_icms;
            }
            set
            {
                ReportPropertyChanging("valo_icms");
                _valo_icms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_icms");
                ReportPropertyChanged("valo_icms");
            }
        }
        private global::System.Nullable<decimal> _valo_icms;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_bc_pis_cofins
        {
            get
            {
                return _valo_bc_pis_cofins;
            }
            set
            {
                ReportPropertyChanging("valo_bc_pis_cofins");
                _valo_bc_pis_cofins = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_bc_pis_cofins");
                ReportPropertyChanged("valo_bc_pis_cofins");
            }
        }
        private global::System.Nullable<decimal> _valo_bc_pis_cofins;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_pis
        {
            get
            {
                return _valo_pis;
            }
            set
            {
                ReportPropertyChanging("valo_pis");
                _valo_pis = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_pis");
                ReportPropertyChanged("valo_pis");
            }
        }
        private global::System.Nullable<decimal> _valo_pis;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_cofins
        {
            get
            {
                return _valo_cofins;
            }
            set
            {
                ReportPropertyChanging("valo_cofins");
                _valo_cofins = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_cofins");
                ReportPropertyChanged("valo_cofins");
            }
        }
        private global::System.Nullable<decimal> _valo_cofins;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string tipo_conta
        {
            get
            {
                return _tipo_conta;
            }
            set
            {
                ReportPropertyChanging("tipo_conta");
                _tipo_conta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_conta");
                ReportPropertyChanged("tipo_conta");
            }
        }
        private string _tipo_conta;
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string tipo_assinatura
        {
            get
            {
                return _tipo_assinatura;
            }
            set
            {
                ReportPropertyChanging("tipo_assinatura");
                _tipo_assinatura = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_assinatura");
                ReportPropertyChanged("tipo_assinatura");
            }
        }
        private string _tipo_assinatura;
        #endregion

    }
    #endregion

}
