namespace Titanium
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="geral_vendedor_representante")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class geral_vendedor_representante : EntityObject
    {
        public static geral_vendedor_representante Creategeral_vendedor_representante(global::System.Int16 codi_vendedor_representante, global::System.Decimal perc_comissao, global::System.Boolean stat_vendedor)
        {
            geral_vendedor_representante geral_vendedor_representante = new geral_vendedor_representante();
            geral_vendedor_representante.codi_vendedor_representante = codi_vendedor_representante;
            geral_vendedor_representante.perc_comissao = perc_comissao;
            geral_vendedor_representante.stat_vendedor = stat_vendedor;
            return geral_vendedor_representante;
        }

        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_vendedor_representante
        {
            get
            {
                return _codi_vendedor_representante;
            }
            set
            {
                if (_codi_vendedor_representante != value)
                {
                    Oncodi_vendedor_representanteChanging(value);
                    ReportPropertyChanging("codi_vendedor_representante");
                    _codi_vendedor_representante = StructuralObject.SetValidValue(value, "codi_vendedor_representante");
                    ReportPropertyChanged("codi_vendedor_representante");
                    Oncodi_vendedor_representanteChanged();
                }
            }
        }
        private global::System.Int16 _codi_vendedor_representante;
        partial void Oncodi_vendedor_representanteChanging(global::System.Int16 value);
        partial void Oncodi_vendedor_representanteChanged();
    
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
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_vendedor_representante
        {
            get
            {
                return _tipo_vendedor_representante;
            }
            set
            {
                Ontipo_vendedor_representanteChanging(value);
                ReportPropertyChanging("tipo_vendedor_representante");
                _tipo_vendedor_representante = StructuralObject.SetValidValue(value, true, "tipo_vendedor_representante");
                ReportPropertyChanged("tipo_vendedor_representante");
                Ontipo_vendedor_representanteChanged();
            }
        }
        private global::System.String _tipo_vendedor_representante;
        partial void Ontipo_vendedor_representanteChanging(global::System.String value);
        partial void Ontipo_vendedor_representanteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_fisica_juridica
        {
            get
            {
                return _tipo_fisica_juridica;
            }
            set
            {
                Ontipo_fisica_juridicaChanging(value);
                ReportPropertyChanging("tipo_fisica_juridica");
                _tipo_fisica_juridica = StructuralObject.SetValidValue(value, true, "tipo_fisica_juridica");
                ReportPropertyChanged("tipo_fisica_juridica");
                Ontipo_fisica_juridicaChanged();
            }
        }
        private global::System.String _tipo_fisica_juridica;
        partial void Ontipo_fisica_juridicaChanging(global::System.String value);
        partial void Ontipo_fisica_juridicaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_razao_social
        {
            get
            {
                return _nome_razao_social;
            }
            set
            {
                Onnome_razao_socialChanging(value);
                ReportPropertyChanging("nome_razao_social");
                _nome_razao_social = StructuralObject.SetValidValue(value, true, "nome_razao_social");
                ReportPropertyChanged("nome_razao_social");
                Onnome_razao_socialChanged();
            }
        }
        private global::System.String _nome_razao_social;
        partial void Onnome_razao_socialChanging(global::System.String value);
        partial void Onnome_razao_socialChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_fantasia
        {
            get
            {
                return _nome_fantasia;
            }
            set
            {
                Onnome_fantasiaChanging(value);
                ReportPropertyChanging("nome_fantasia");
                _nome_fantasia = StructuralObject.SetValidValue(value, true, "nome_fantasia");
                ReportPropertyChanged("nome_fantasia");
                Onnome_fantasiaChanged();
            }
        }
        private global::System.String _nome_fantasia;
        partial void Onnome_fantasiaChanging(global::System.String value);
        partial void Onnome_fantasiaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_ie
        {
            get
            {
                return _nume_ie;
            }
            set
            {
                Onnume_ieChanging(value);
                ReportPropertyChanging("nume_ie");
                _nume_ie = StructuralObject.SetValidValue(value, true, "nume_ie");
                ReportPropertyChanged("nume_ie");
                Onnume_ieChanged();
            }
        }
        private global::System.String _nume_ie;
        partial void Onnume_ieChanging(global::System.String value);
        partial void Onnume_ieChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_funcionario
        {
            get
            {
                return _codi_funcionario;
            }
            set
            {
                Oncodi_funcionarioChanging(value);
                ReportPropertyChanging("codi_funcionario");
                _codi_funcionario = StructuralObject.SetValidValue(value, "codi_funcionario");
                ReportPropertyChanged("codi_funcionario");
                Oncodi_funcionarioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_funcionario;
        partial void Oncodi_funcionarioChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_funcionarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_municipio
        {
            get
            {
                return _codi_municipio;
            }
            set
            {
                Oncodi_municipioChanging(value);
                ReportPropertyChanging("codi_municipio");
                _codi_municipio = StructuralObject.SetValidValue(value, "codi_municipio");
                ReportPropertyChanged("codi_municipio");
                Oncodi_municipioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_municipio;
        partial void Oncodi_municipioChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_municipioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String fone_primario
        {
            get
            {
                return _fone_primario;
            }
            set
            {
                Onfone_primarioChanging(value);
                ReportPropertyChanging("fone_primario");
                _fone_primario = StructuralObject.SetValidValue(value, true, "fone_primario");
                ReportPropertyChanged("fone_primario");
                Onfone_primarioChanged();
            }
        }
        private global::System.String _fone_primario;
        partial void Onfone_primarioChanging(global::System.String value);
        partial void Onfone_primarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String fone_secundario
        {
            get
            {
                return _fone_secundario;
            }
            set
            {
                Onfone_secundarioChanging(value);
                ReportPropertyChanging("fone_secundario");
                _fone_secundario = StructuralObject.SetValidValue(value, true, "fone_secundario");
                ReportPropertyChanged("fone_secundario");
                Onfone_secundarioChanged();
            }
        }
        private global::System.String _fone_secundario;
        partial void Onfone_secundarioChanging(global::System.String value);
        partial void Onfone_secundarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String fone_celular
        {
            get
            {
                return _fone_celular;
            }
            set
            {
                Onfone_celularChanging(value);
                ReportPropertyChanging("fone_celular");
                _fone_celular = StructuralObject.SetValidValue(value, true, "fone_celular");
                ReportPropertyChanged("fone_celular");
                Onfone_celularChanged();
            }
        }
        private global::System.String _fone_celular;
        partial void Onfone_celularChanging(global::System.String value);
        partial void Onfone_celularChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String mail_vendedor_representante
        {
            get
            {
                return _mail_vendedor_representante;
            }
            set
            {
                Onmail_vendedor_representanteChanging(value);
                ReportPropertyChanging("mail_vendedor_representante");
                _mail_vendedor_representante = StructuralObject.SetValidValue(value, true, "mail_vendedor_representante");
                ReportPropertyChanged("mail_vendedor_representante");
                Onmail_vendedor_representanteChanged();
            }
        }
        private global::System.String _mail_vendedor_representante;
        partial void Onmail_vendedor_representanteChanging(global::System.String value);
        partial void Onmail_vendedor_representanteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_comissao
        {
            get
            {
                return _perc_comissao;
            }
            set
            {
                Onperc_comissaoChanging(value);
                ReportPropertyChanging("perc_comissao");
                _perc_comissao = StructuralObject.SetValidValue(value, "perc_comissao");
                ReportPropertyChanged("perc_comissao");
                Onperc_comissaoChanged();
            }
        }
        private global::System.Decimal _perc_comissao;
        partial void Onperc_comissaoChanging(global::System.Decimal value);
        partial void Onperc_comissaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_vendedor
        {
            get
            {
                return _stat_vendedor;
            }
            set
            {
                Onstat_vendedorChanging(value);
                ReportPropertyChanging("stat_vendedor");
                _stat_vendedor = StructuralObject.SetValidValue(value, "stat_vendedor");
                ReportPropertyChanged("stat_vendedor");
                Onstat_vendedorChanged();
            }
        }
        private global::System.Boolean _stat_vendedor;
        partial void Onstat_vendedorChanging(global::System.Boolean value);
        partial void Onstat_vendedorChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_cadastro
        {
            get
            {
                return _data_cadastro;
            }
            set
            {
                Ondata_cadastroChanging(value);
                ReportPropertyChanging("data_cadastro");
                _data_cadastro = StructuralObject.SetValidValue(value, "data_cadastro");
                ReportPropertyChanged("data_cadastro");
                Ondata_cadastroChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_cadastro;
        partial void Ondata_cadastroChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_cadastroChanged();

        #endregion

        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TitaniumModelo", "geral_vendedor_representantesistema_municipio", "sistema_municipio")]
        public sistema_municipio sistema_municipio
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("TitaniumModelo.geral_vendedor_representantesistema_municipio", "sistema_municipio").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("TitaniumModelo.geral_vendedor_representantesistema_municipio", "sistema_municipio").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<sistema_municipio> sistema_municipioReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("TitaniumModelo.geral_vendedor_representantesistema_municipio", "sistema_municipio");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_municipio>("TitaniumModelo.geral_vendedor_representantesistema_municipio", "sistema_municipio", value);
                }
            }
        }

        #endregion
    }
}
