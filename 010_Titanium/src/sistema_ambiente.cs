namespace Titanium
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="sistema_ambiente")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_ambiente : EntityObject
    {
        public static sistema_ambiente Createsistema_ambiente(global::System.Int16 codi_parametro)
        {
            sistema_ambiente sistema_ambiente = new sistema_ambiente();
            sistema_ambiente.codi_parametro = codi_parametro;
            return sistema_ambiente;
        }

        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_parametro
        {
            get
            {
                return _codi_parametro;
            }
            set
            {
                if (_codi_parametro != value)
                {
                    Oncodi_parametroChanging(value);
                    ReportPropertyChanging("codi_parametro");
                    _codi_parametro = StructuralObject.SetValidValue(value, "codi_parametro");
                    ReportPropertyChanged("codi_parametro");
                    Oncodi_parametroChanged();
                }
            }
        }
        private global::System.Int16 _codi_parametro;
        partial void Oncodi_parametroChanging(global::System.Int16 value);
        partial void Oncodi_parametroChanged();
    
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
        public Nullable<global::System.Int16> codi_usuario
        {
            get
            {
                return _codi_usuario;
            }
            set
            {
                Oncodi_usuarioChanging(value);
                ReportPropertyChanging("codi_usuario");
                _codi_usuario = StructuralObject.SetValidValue(value, "codi_usuario");
                ReportPropertyChanged("codi_usuario");
                Oncodi_usuarioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_usuario;
        partial void Oncodi_usuarioChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_usuarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_clientepacto
        {
            get
            {
                return _codi_clientepacto;
            }
            set
            {
                Oncodi_clientepactoChanging(value);
                ReportPropertyChanging("codi_clientepacto");
                _codi_clientepacto = StructuralObject.SetValidValue(value, "codi_clientepacto");
                ReportPropertyChanged("codi_clientepacto");
                Oncodi_clientepactoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_clientepacto;
        partial void Oncodi_clientepactoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_clientepactoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_parametro
        {
            get
            {
                return _tipo_parametro;
            }
            set
            {
                Ontipo_parametroChanging(value);
                ReportPropertyChanging("tipo_parametro");
                _tipo_parametro = StructuralObject.SetValidValue(value, true, "tipo_parametro");
                ReportPropertyChanged("tipo_parametro");
                Ontipo_parametroChanged();
            }
        }
        private global::System.String _tipo_parametro;
        partial void Ontipo_parametroChanging(global::System.String value);
        partial void Ontipo_parametroChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_parametro
        {
            get
            {
                return _nome_parametro;
            }
            set
            {
                Onnome_parametroChanging(value);
                ReportPropertyChanging("nome_parametro");
                _nome_parametro = StructuralObject.SetValidValue(value, true, "nome_parametro");
                ReportPropertyChanged("nome_parametro");
                Onnome_parametroChanged();
            }
        }
        private global::System.String _nome_parametro;
        partial void Onnome_parametroChanging(global::System.String value);
        partial void Onnome_parametroChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_sistema
        {
            get
            {
                return _tipo_sistema;
            }
            set
            {
                Ontipo_sistemaChanging(value);
                ReportPropertyChanging("tipo_sistema");
                _tipo_sistema = StructuralObject.SetValidValue(value, true, "tipo_sistema");
                ReportPropertyChanged("tipo_sistema");
                Ontipo_sistemaChanged();
            }
        }
        private global::System.String _tipo_sistema;
        partial void Ontipo_sistemaChanging(global::System.String value);
        partial void Ontipo_sistemaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_parametro
        {
            get
            {
                return _desc_parametro;
            }
            set
            {
                Ondesc_parametroChanging(value);
                ReportPropertyChanging("desc_parametro");
                _desc_parametro = StructuralObject.SetValidValue(value, true, "desc_parametro");
                ReportPropertyChanged("desc_parametro");
                Ondesc_parametroChanged();
            }
        }
        private global::System.String _desc_parametro;
        partial void Ondesc_parametroChanging(global::System.String value);
        partial void Ondesc_parametroChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_ponto_de_acesso
        {
            get
            {
                return _codi_ponto_de_acesso;
            }
            set
            {
                Oncodi_ponto_de_acessoChanging(value);
                ReportPropertyChanging("codi_ponto_de_acesso");
                _codi_ponto_de_acesso = StructuralObject.SetValidValue(value, "codi_ponto_de_acesso");
                ReportPropertyChanged("codi_ponto_de_acesso");
                Oncodi_ponto_de_acessoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_ponto_de_acesso;
        partial void Oncodi_ponto_de_acessoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_ponto_de_acessoChanged();

        #endregion
    }
}
