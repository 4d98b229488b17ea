using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Ralritor
{
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_nf_energia")]
    public class fiscal_nf_energia : EntityObject
    {
        public static fiscal_nf_energia Createfiscal_nf_energia(int codi_nf_energia)
        {
            fiscal_nf_energia fiscal_nf_energia = new fiscal_nf_energia();
            fiscal_nf_energia.codi_nf_energia = codi_nf_energia;
            return fiscal_nf_energia;
        }

        private int _codi_nf_energia;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int codi_nf_energia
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
        private string _indi_oper;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string indi_oper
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
        private string _indi_emit;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string indi_emit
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
        private Nullable<global::System.Int16> _codi_relacionamento;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        private string _codi_modelo_documento;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string codi_modelo_documento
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
        private string _codi_situacao_documento;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string codi_situacao_documento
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
        private string _seri_nf;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string seri_nf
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
        private string _seri_subserie_nf;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string seri_subserie_nf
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
        private string _codi_classe_cons;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string codi_classe_cons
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
        private string _nume_documento;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string nume_documento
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
        private Nullable<global::System.DateTime> _data_emissao;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        private Nullable<global::System.DateTime> _data_entrada;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        private Nullable<decimal> _valo_total_documento;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> valo_total_documento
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
        private Nullable<decimal> _valo_desconto;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> valo_desconto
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
        private Nullable<decimal> _valo_consumo;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> valo_consumo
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
        private string _qtde_consumo;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string qtde_consumo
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
        private Nullable<decimal> _valo_serv_nao_trib;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> valo_serv_nao_trib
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
        private Nullable<decimal> _valo_terceiros;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> valo_terceiros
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
        private Nullable<decimal> _valo_desp_acessorias;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> valo_desp_acessorias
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
        private Nullable<decimal> _valo_bc_icms;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> valo_bc_icms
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
        private Nullable<decimal> _valo_icms;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> valo_icms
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
        private Nullable<decimal> _valo_bc_icms_st;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> valo_bc_icms_st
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
        private Nullable<decimal> _valo_icms_st;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> valo_icms_st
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
        private Nullable<decimal> _valo_pis;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> valo_pis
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
        private Nullable<decimal> _valo_cofins;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> valo_cofins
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
        private string _tipo_ligacao;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string tipo_ligacao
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
        private string _codi_grupo_tensao;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string codi_grupo_tensao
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
        private Nullable<decimal> _valo_bc_pis;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> valo_bc_pis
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
        private Nullable<decimal> _valo_bc_cofins;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> valo_bc_cofins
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
        private Nullable<global::System.Int16> _codi_empresa;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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

        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "geral_relacionamentofiscal_nf_energia", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentofiscal_nf_energia", "geral_relacionamento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentofiscal_nf_energia", "geral_relacionamento").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentofiscal_nf_energia", "geral_relacionamento");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentofiscal_nf_energia", "geral_relacionamento", value);
                }
            }
        }

        #endregion
    }
}
