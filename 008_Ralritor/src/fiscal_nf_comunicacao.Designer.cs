namespace Ralritor {
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_nf_comunicacao")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class fiscal_nf_comunicacao : EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new fiscal_nf_comunicacao object.
        /// </summary>
        /// <param name="codi_nf_comunicacao">Initial value of the codi_nf_comunicacao property.</param>
        public static fiscal_nf_comunicacao Createfiscal_nf_comunicacao(global::System.Int32 codi_nf_comunicacao) {
            fiscal_nf_comunicacao fiscal_nf_comunicacao = new fiscal_nf_comunicacao();
            fiscal_nf_comunicacao.codi_nf_comunicacao = codi_nf_comunicacao;
            return fiscal_nf_comunicacao;
        }
        #endregion
        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_nf_comunicacao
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
                    _codi_nf_comunicacao = StructuralObject.SetValidValue(value, "codi_nf_comunicacao");
                    ReportPropertyChanged("codi_nf_comunicacao");
                }
            }
        }
        private global::System.Int32 _codi_nf_comunicacao;
        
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
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_serv
        {
            get
            {
                return _valo_serv;
            }
            set
            {
                ReportPropertyChanging("valo_serv");
                _valo_serv = StructuralObject.SetValidValue(value, "valo_serv");
                ReportPropertyChanged("valo_serv");
            }
        }
        private Nullable<global::System.Decimal> _valo_serv;
        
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
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_conta
        {
            get
            {
                return _tipo_conta;
            }
            set
            {
                ReportPropertyChanging("tipo_conta");
                _tipo_conta = StructuralObject.SetValidValue(value, true, "tipo_conta");
                ReportPropertyChanged("tipo_conta");
            }
        }
        private global::System.String _tipo_conta;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_assinatura
        {
            get
            {
                return _tipo_assinatura;
            }
            set
            {
                ReportPropertyChanging("tipo_assinatura");
                _tipo_assinatura = StructuralObject.SetValidValue(value, true, "tipo_assinatura");
                ReportPropertyChanged("tipo_assinatura");
            }
        }
        private global::System.String _tipo_assinatura;
        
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_outras_despesas
        {
            get
            {
                return _valo_outras_despesas;
            }
            set
            {
                ReportPropertyChanging("valo_outras_despesas");
                _valo_outras_despesas = StructuralObject.SetValidValue(value, "valo_outras_despesas");
                ReportPropertyChanged("valo_outras_despesas");
            }
        }
        private Nullable<global::System.Decimal> _valo_outras_despesas;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_bc_pis_cofins
        {
            get
            {
                return _valo_bc_pis_cofins;
            }
            set
            {
                ReportPropertyChanging("valo_bc_pis_cofins");
                _valo_bc_pis_cofins = StructuralObject.SetValidValue(value, "valo_bc_pis_cofins");
                ReportPropertyChanged("valo_bc_pis_cofins");
            }
        }
        private Nullable<global::System.Decimal> _valo_bc_pis_cofins;
        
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

        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_nf_comunicacaogeral_relacionamento", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.fiscal_nf_comunicacaogeral_relacionamento", "geral_relacionamento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.fiscal_nf_comunicacaogeral_relacionamento", "geral_relacionamento").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.fiscal_nf_comunicacaogeral_relacionamento", "geral_relacionamento");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("RalritorModelo.fiscal_nf_comunicacaogeral_relacionamento", "geral_relacionamento", value);
                }
            }
        }

        #endregion
    }
}
