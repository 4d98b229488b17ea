namespace Dalvatec
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_nf_energia")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class fiscal_nf_energia : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new fiscal_nf_energia object.
        /// </summary>
        /// <param name="codi_nf_energia">Initial value of the codi_nf_energia property.</param>
        public static fiscal_nf_energia Createfiscal_nf_energia(global::System.Int32 codi_nf_energia)
        {
            fiscal_nf_energia fiscal_nf_energia = new fiscal_nf_energia();
            fiscal_nf_energia.codi_nf_energia = codi_nf_energia;
            return fiscal_nf_energia;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_nf_energia
        {
            get
            {
                return _codi_nf_energia;
            }
            set
            {
                if (_codi_nf_energia != value)
                {
                    ReportPropertyChanging("codi_nf_energia");
                    _codi_nf_energia = StructuralObject.SetValidValue(value, "codi_nf_energia");
                    ReportPropertyChanged("codi_nf_energia");
                }
            }
        }
        private global::System.Int32 _codi_nf_energia;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String indi_oper
        {
            get
            {
                return _indi_oper;
            }
            set
            {
                ReportPropertyChanging("indi_oper");
                _indi_oper = StructuralObject.SetValidValue(value, true, "indi_oper");
                ReportPropertyChanged("indi_oper");
            }
        }
        private global::System.String _indi_oper;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String indi_emit
        {
            get
            {
                return _indi_emit;
            }
            set
            {
                ReportPropertyChanging("indi_emit");
                _indi_emit = StructuralObject.SetValidValue(value, true, "indi_emit");
                ReportPropertyChanged("indi_emit");
            }
        }
        private global::System.String _indi_emit;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String codi_modelo_documento
        {
            get
            {
                return _codi_modelo_documento;
            }
            set
            {
                ReportPropertyChanging("codi_modelo_documento");
                _codi_modelo_documento = StructuralObject.SetValidValue(value, true, "codi_modelo_documento");
                ReportPropertyChanged("codi_modelo_documento");
            }
        }
        private global::System.String _codi_modelo_documento;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String codi_situacao_documento
        {
            get
            {
                return _codi_situacao_documento;
            }
            set
            {
                ReportPropertyChanging("codi_situacao_documento");
                _codi_situacao_documento = StructuralObject.SetValidValue(value, true, "codi_situacao_documento");
                ReportPropertyChanged("codi_situacao_documento");
            }
        }
        private global::System.String _codi_situacao_documento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String seri_nf
        {
            get
            {
                return _seri_nf;
            }
            set
            {
                ReportPropertyChanging("seri_nf");
                _seri_nf = StructuralObject.SetValidValue(value, true, "seri_nf");
                ReportPropertyChanged("seri_nf");
            }
        }
        private global::System.String _seri_nf;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String seri_subserie_nf
        {
            get
            {
                return _seri_subserie_nf;
            }
            set
            {
                ReportPropertyChanging("seri_subserie_nf");
                _seri_subserie_nf = StructuralObject.SetValidValue(value, true, "seri_subserie_nf");
                ReportPropertyChanged("seri_subserie_nf");
            }
        }
        private global::System.String _seri_subserie_nf;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String codi_classe_cons
        {
            get
            {
                return _codi_classe_cons;
            }
            set
            {
                ReportPropertyChanging("codi_classe_cons");
                _codi_classe_cons = StructuralObject.SetValidValue(value, true, "codi_classe_cons");
                ReportPropertyChanged("codi_classe_cons");
            }
        }
        private global::System.String _codi_classe_cons;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_documento
        {
            get
            {
                return _nume_documento;
            }
            set
            {
                ReportPropertyChanging("nume_documento");
                _nume_documento = StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
            }
        }
        private global::System.String _nume_documento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_emissao
        {
            get
            {
                return _data_emissao;
            }
            set
            {
                ReportPropertyChanging("data_emissao");
                _data_emissao = StructuralObject.SetValidValue(value, "data_emissao");
                ReportPropertyChanged("data_emissao");
            }
        }
        private Nullable<global::System.DateTime> _data_emissao;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_entrada
        {
            get
            {
                return _data_entrada;
            }
            set
            {
                ReportPropertyChanging("data_entrada");
                _data_entrada = StructuralObject.SetValidValue(value, "data_entrada");
                ReportPropertyChanged("data_entrada");
            }
        }
        private Nullable<global::System.DateTime> _data_entrada;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_total_documento
        {
            get
            {
                return _valo_total_documento;
            }
            set
            {
                ReportPropertyChanging("valo_total_documento");
                _valo_total_documento = StructuralObject.SetValidValue(value, "valo_total_documento");
                ReportPropertyChanged("valo_total_documento");
            }
        }
        private Nullable<global::System.Decimal> _valo_total_documento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
            }
        }
        private Nullable<global::System.Decimal> _valo_desconto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_consumo
        {
            get
            {
                return _valo_consumo;
            }
            set
            {
                ReportPropertyChanging("valo_consumo");
                _valo_consumo = StructuralObject.SetValidValue(value, "valo_consumo");
                ReportPropertyChanged("valo_consumo");
            }
        }
        private Nullable<global::System.Decimal> _valo_consumo;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String qtde_consumo
        {
            get
            {
                return _qtde_consumo;
            }
            set
            {
                ReportPropertyChanging("qtde_consumo");
                _qtde_consumo = StructuralObject.SetValidValue(value, true, "qtde_consumo");
                ReportPropertyChanged("qtde_consumo");
            }
        }
        private global::System.String _qtde_consumo;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_serv_nao_trib
        {
            get
            {
                return _valo_serv_nao_trib;
            }
            set
            {
                ReportPropertyChanging("valo_serv_nao_trib");
                _valo_serv_nao_trib = StructuralObject.SetValidValue(value, "valo_serv_nao_trib");
                ReportPropertyChanged("valo_serv_nao_trib");
            }
        }
        private Nullable<global::System.Decimal> _valo_serv_nao_trib;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_terceiros
        {
            get
            {
                return _valo_terceiros;
            }
            set
            {
                ReportPropertyChanging("valo_terceiros");
                _valo_terceiros = StructuralObject.SetValidValue(value, "valo_terceiros");
                ReportPropertyChanged("valo_terceiros");
            }
        }
        private Nullable<global::System.Decimal> _valo_terceiros;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_desp_acessorias
        {
            get
            {
                return _valo_desp_acessorias;
            }
            set
            {
                ReportPropertyChanging("valo_desp_acessorias");
                _valo_desp_acessorias = StructuralObject.SetValidValue(value, "valo_desp_acessorias");
                ReportPropertyChanged("valo_desp_acessorias");
            }
        }
        private Nullable<global::System.Decimal> _valo_desp_acessorias;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_bc_icms
        {
            get
            {
                return _valo_bc_icms;
            }
            set
            {
                ReportPropertyChanging("valo_bc_icms");
                _valo_bc_icms = StructuralObject.SetValidValue(value, "valo_bc_icms");
                ReportPropertyChanged("valo_bc_icms");
            }
        }
        private Nullable<global::System.Decimal> _valo_bc_icms;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_icms
        {
            get
            {
                return _valo_icms;
            }
            set
            {
                ReportPropertyChanging("valo_icms");
                _valo_icms = StructuralObject.SetValidValue(value, "valo_icms");
                ReportPropertyChanged("valo_icms");
            }
        }
        private Nullable<global::System.Decimal> _valo_icms;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_bc_icms_st
        {
            get
            {
                return _valo_bc_icms_st;
            }
            set
            {
                ReportPropertyChanging("valo_bc_icms_st");
                _valo_bc_icms_st = StructuralObject.SetValidValue(value, "valo_bc_icms_st");
                ReportPropertyChanged("valo_bc_icms_st");
            }
        }
        private Nullable<global::System.Decimal> _valo_bc_icms_st;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_icms_st
        {
            get
            {
                return _valo_icms_st;
            }
            set
            {
                ReportPropertyChanging("valo_icms_st");
                _valo_icms_st = StructuralObject.SetValidValue(value, "valo_icms_st");
                ReportPropertyChanged("valo_icms_st");
            }
        }
        private Nullable<global::System.Decimal> _valo_icms_st;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_bc_pis
        {
            get
            {
                return _valo_bc_pis;
            }
            set
            {
                ReportPropertyChanging("valo_bc_pis");
                _valo_bc_pis = StructuralObject.SetValidValue(value, "valo_bc_pis");
                ReportPropertyChanged("valo_bc_pis");
            }
        }
        private Nullable<global::System.Decimal> _valo_bc_pis;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_pis
        {
            get
            {
                return _valo_pis;
            }
            set
            {
                ReportPropertyChanging("valo_pis");
                _valo_pis = StructuralObject.SetValidValue(value, "valo_pis");
                ReportPropertyChanged("valo_pis");
            }
        }
        private Nullable<global::System.Decimal> _valo_pis;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_bc_cofins
        {
            get
            {
                return _valo_bc_cofins;
            }
            set
            {
                ReportPropertyChanging("valo_bc_cofins");
                _valo_bc_cofins = StructuralObject.SetValidValue(value, "valo_bc_cofins");
                ReportPropertyChanged("valo_bc_cofins");
            }
        }
        private Nullable<global::System.Decimal> _valo_bc_cofins;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_cofins
        {
            get
            {
                return _valo_cofins;
            }
            set
            {
                ReportPropertyChanging("valo_cofins");
                _valo_cofins = StructuralObject.SetValidValue(value, "valo_cofins");
                ReportPropertyChanged("valo_cofins");
            }
        }
        private Nullable<global::System.Decimal> _valo_cofins;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_ligacao
        {
            get
            {
                return _tipo_ligacao;
            }
            set
            {
                ReportPropertyChanging("tipo_ligacao");
                _tipo_ligacao = StructuralObject.SetValidValue(value, true, "tipo_ligacao");
                ReportPropertyChanged("tipo_ligacao");
            }
        }
        private global::System.String _tipo_ligacao;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String codi_grupo_tensao
        {
            get
            {
                return _codi_grupo_tensao;
            }
            set
            {
                ReportPropertyChanging("codi_grupo_tensao");
                _codi_grupo_tensao = StructuralObject.SetValidValue(value, true, "codi_grupo_tensao");
                ReportPropertyChanged("codi_grupo_tensao");
            }
        }
        private global::System.String _codi_grupo_tensao;

        #endregion

    }
    
}
