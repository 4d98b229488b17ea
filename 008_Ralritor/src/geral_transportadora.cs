using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor {
    /// <summary>
    /// O objeto EntityObject 'geral_transportadora' está mapeado para a 'geral_transportadora' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="geral_transportadora")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class geral_transportadora : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'geral_transportadora'.
        /// </summary>
        public static geral_transportadora Creategeral_transportadora(global::System.Int16 codi_transportadora) {
            geral_transportadora geral_transportadora = new geral_transportadora();
            geral_transportadora.codi_transportadora = codi_transportadora;
            return geral_transportadora;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_transportadora {
            get {
                return _codi_transportadora;
            }
            set {
                if (_codi_transportadora != value) {
                    Oncodi_transportadoraChanging(value);
                    ReportPropertyChanging("codi_transportadora");
                    _codi_transportadora = StructuralObject.SetValidValue(value, "codi_transportadora");
                    ReportPropertyChanged("codi_transportadora");
                    Oncodi_transportadoraChanged();
                }
            }
        }
        private global::System.Int16 _codi_transportadora;
        partial void Oncodi_transportadoraChanging(global::System.Int16 value);
        partial void Oncodi_transportadoraChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa {
            get {
                return _codi_empresa;
            }
            set {
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_transportadora {
            get {
                return _nome_transportadora;
            }
            set {
                Onnome_transportadoraChanging(value);
                ReportPropertyChanging("nome_transportadora");
                _nome_transportadora = StructuralObject.SetValidValue(value, true, "nome_transportadora");
                ReportPropertyChanged("nome_transportadora");
                Onnome_transportadoraChanged();
            }
        }
        private global::System.String _nome_transportadora;
        partial void Onnome_transportadoraChanging(global::System.String value);
        partial void Onnome_transportadoraChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_transportadora {
            get {
                return _tipo_transportadora;
            }
            set {
                Ontipo_transportadoraChanging(value);
                ReportPropertyChanging("tipo_transportadora");
                _tipo_transportadora = StructuralObject.SetValidValue(value, true, "tipo_transportadora");
                ReportPropertyChanged("tipo_transportadora");
                Ontipo_transportadoraChanged();
            }
        }
        private global::System.String _tipo_transportadora;
        partial void Ontipo_transportadoraChanging(global::System.String value);
        partial void Ontipo_transportadoraChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_cpf {
            get {
                return _nume_cpf;
            }
            set {
                Onnume_cpfChanging(value);
                ReportPropertyChanging("nume_cpf");
                _nume_cpf = StructuralObject.SetValidValue(value, true, "nume_cpf");
                ReportPropertyChanged("nume_cpf");
                Onnume_cpfChanged();
            }
        }
        private global::System.String _nume_cpf;
        partial void Onnume_cpfChanging(global::System.String value);
        partial void Onnume_cpfChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_cnpj {
            get {
                return _nume_cnpj;
            }
            set {
                Onnume_cnpjChanging(value);
                ReportPropertyChanging("nume_cnpj");
                _nume_cnpj = StructuralObject.SetValidValue(value, true, "nume_cnpj");
                ReportPropertyChanged("nume_cnpj");
                Onnume_cnpjChanged();
            }
        }
        private global::System.String _nume_cnpj;
        partial void Onnume_cnpjChanging(global::System.String value);
        partial void Onnume_cnpjChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_transportadora {
            get {
                return _ende_transportadora;
            }
            set {
                Onende_transportadoraChanging(value);
                ReportPropertyChanging("ende_transportadora");
                _ende_transportadora = StructuralObject.SetValidValue(value, true, "ende_transportadora");
                ReportPropertyChanged("ende_transportadora");
                Onende_transportadoraChanged();
            }
        }
        private global::System.String _ende_transportadora;
        partial void Onende_transportadoraChanging(global::System.String value);
        partial void Onende_transportadoraChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_municipio {
            get {
                return _codi_municipio;
            }
            set {
                Oncodi_municipioChanging(value);
                ReportPropertyChanging("codi_municipio");
                _codi_municipio = StructuralObject.SetValidValue(value, "codi_municipio");
                ReportPropertyChanged("codi_municipio");
                Oncodi_municipioChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_municipio;
        partial void Oncodi_municipioChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_municipioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String fone_primario {
            get {
                return _fone_primario;
            }
            set {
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
        public global::System.String fone_secundario {
            get {
                return _fone_secundario;
            }
            set {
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
        public global::System.String fone_celular {
            get {
                return _fone_celular;
            }
            set {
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
        public global::System.String obse_transportadora {
            get {
                return _obse_transportadora;
            }
            set {
                Onobse_transportadoraChanging(value);
                ReportPropertyChanging("obse_transportadora");
                _obse_transportadora = StructuralObject.SetValidValue(value, true, "obse_transportadora");
                ReportPropertyChanged("obse_transportadora");
                Onobse_transportadoraChanged();
            }
        }
        private global::System.String _obse_transportadora;
        partial void Onobse_transportadoraChanging(global::System.String value);
        partial void Onobse_transportadoraChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_nume {
            get {
                return _ende_nume;
            }
            set {
                Onende_numeChanging(value);
                ReportPropertyChanging("ende_nume");
                _ende_nume = StructuralObject.SetValidValue(value, true, "ende_nume");
                ReportPropertyChanged("ende_nume");
                Onende_numeChanged();
            }
        }
        private global::System.String _ende_nume;
        partial void Onende_numeChanging(global::System.String value);
        partial void Onende_numeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_complemento {
            get {
                return _ende_complemento;
            }
            set {
                Onende_complementoChanging(value);
                ReportPropertyChanging("ende_complemento");
                _ende_complemento = StructuralObject.SetValidValue(value, true, "ende_complemento");
                ReportPropertyChanged("ende_complemento");
                Onende_complementoChanged();
            }
        }
        private global::System.String _ende_complemento;
        partial void Onende_complementoChanging(global::System.String value);
        partial void Onende_complementoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_bairro {
            get {
                return _ende_bairro;
            }
            set {
                Onende_bairroChanging(value);
                ReportPropertyChanging("ende_bairro");
                _ende_bairro = StructuralObject.SetValidValue(value, true, "ende_bairro");
                ReportPropertyChanged("ende_bairro");
                Onende_bairroChanged();
            }
        }
        private global::System.String _ende_bairro;
        partial void Onende_bairroChanging(global::System.String value);
        partial void Onende_bairroChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_cep {
            get {
                return _ende_cep;
            }
            set {
                Onende_cepChanging(value);
                ReportPropertyChanging("ende_cep");
                _ende_cep = StructuralObject.SetValidValue(value, true, "ende_cep");
                ReportPropertyChanged("ende_cep");
                Onende_cepChanged();
            }
        }
        private global::System.String _ende_cep;
        partial void Onende_cepChanging(global::System.String value);
        partial void Onende_cepChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> stat_contribuinte_icms {
            get {
                return _stat_contribuinte_icms;
            }
            set {
                Onstat_contribuinte_icmsChanging(value);
                ReportPropertyChanging("stat_contribuinte_icms");
                _stat_contribuinte_icms = StructuralObject.SetValidValue(value, "stat_contribuinte_icms");
                ReportPropertyChanged("stat_contribuinte_icms");
                Onstat_contribuinte_icmsChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _stat_contribuinte_icms;
        partial void Onstat_contribuinte_icmsChanging(global::System.Nullable<global::System.Boolean> value);
        partial void Onstat_contribuinte_icmsChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_inscricao_estadual {
            get {
                return _nume_inscricao_estadual;
            }
            set {
                Onnume_inscricao_estadualChanging(value);
                ReportPropertyChanging("nume_inscricao_estadual");
                _nume_inscricao_estadual = StructuralObject.SetValidValue(value, true, "nume_inscricao_estadual");
                ReportPropertyChanged("nume_inscricao_estadual");
                Onnume_inscricao_estadualChanged();
            }
        }
        private global::System.String _nume_inscricao_estadual;
        partial void Onnume_inscricao_estadualChanging(global::System.String value);
        partial void Onnume_inscricao_estadualChanged();
    
        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "geral_transportadorasistema_municipio", "sistema_municipio")]
        public sistema_municipio sistema_municipio {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralritor.sistema_municipio>("RalritorModelo.geral_transportadorasistema_municipio", "sistema_municipio").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralritor.sistema_municipio>("RalritorModelo.geral_transportadorasistema_municipio", "sistema_municipio").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<sistema_municipio> sistema_municipioReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralritor.sistema_municipio>("RalritorModelo.geral_transportadorasistema_municipio", "sistema_municipio");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Ralritor.sistema_municipio>("RalritorModelo.geral_transportadorasistema_municipio", "sistema_municipio", value);
                }
            }
        }
    
        #endregion
    }
}
