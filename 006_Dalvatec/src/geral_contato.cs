using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// No Metadoc information is available for this Entity.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="geral_contato")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class geral_contato : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new geral_contato object.
        /// </summary>
        /// <param name="codi_contato">Initial value of the codi_contato property.</param>
        public static geral_contato Creategeral_contato(global::System.Int16 codi_contato)
        {
            geral_contato geral_contato = new geral_contato();
            geral_contato.codi_contato = codi_contato;
            return geral_contato;
        }

        /// <summary>
        /// There are no comments for Property codi_contato in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_contato
        {
            get
            {
                return _codi_contato;
            }
            set
            {
                if (_codi_contato != value)
                {
                    OnCodi_contatoChanging(value);
                    ReportPropertyChanging("codi_contato");
                    _codi_contato = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_contato");
                    ReportPropertyChanged("codi_contato");
                    OnCodi_contatoChanged();
                }
            }
        }
        private global::System.Int16 _codi_contato;
        partial void OnCodi_contatoChanging(global::System.Int16 value);
        partial void OnCodi_contatoChanged();

        /// <summary>
        /// There are no comments for Property codi_empresa in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                OnCodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                OnCodi_empresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        partial void OnCodi_empresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void OnCodi_empresaChanged();

        /// <summary>
        /// There are no comments for Property nome_contato in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_contato
        {
            get
            {
                return _nome_contato;
            }
            set
            {
                OnNome_contatoChanging(value);
                ReportPropertyChanging("nome_contato");
                _nome_contato = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_contato");
                ReportPropertyChanged("nome_contato");
                OnNome_contatoChanged();
            }
        }
        private global::System.String _nome_contato;
        partial void OnNome_contatoChanging(global::System.String value);
        partial void OnNome_contatoChanged();

        /// <summary>
        /// There are no comments for Property ende_contato in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_contato
        {
            get
            {
                return _ende_contato;
            }
            set
            {
                OnEnde_contatoChanging(value);
                ReportPropertyChanging("ende_contato");
                _ende_contato = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_contato");
                ReportPropertyChanged("ende_contato");
                OnEnde_contatoChanged();
            }
        }
        private global::System.String _ende_contato;
        partial void OnEnde_contatoChanging(global::System.String value);
        partial void OnEnde_contatoChanged();

        /// <summary>
        /// There are no comments for Property ende_bairro in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_bairro
        {
            get
            {
                return _ende_bairro;
            }
            set
            {
                OnEnde_bairroChanging(value);
                ReportPropertyChanging("ende_bairro");
                _ende_bairro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_bairro");
                ReportPropertyChanged("ende_bairro");
                OnEnde_bairroChanged();
            }
        }
        private global::System.String _ende_bairro;
        partial void OnEnde_bairroChanging(global::System.String value);
        partial void OnEnde_bairroChanged();

        /// <summary>
        /// There are no comments for Property codi_municipio in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_municipio
        {
            get
            {
                return _codi_municipio;
            }
            set
            {
                OnCodi_municipioChanging(value);
                ReportPropertyChanging("codi_municipio");
                _codi_municipio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_municipio");
                ReportPropertyChanged("codi_municipio");
                OnCodi_municipioChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_municipio;
        partial void OnCodi_municipioChanging(global::System.Nullable<global::System.Int16> value);
        partial void OnCodi_municipioChanged();

        /// <summary>
        /// There are no comments for Property ende_cep in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_cep
        {
            get
            {
                return _ende_cep;
            }
            set
            {
                OnEnde_cepChanging(value);
                ReportPropertyChanging("ende_cep");
                _ende_cep = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_cep");
                ReportPropertyChanged("ende_cep");
                OnEnde_cepChanged();
            }
        }
        private global::System.String _ende_cep;
        partial void OnEnde_cepChanging(global::System.String value);
        partial void OnEnde_cepChanged();

        /// <summary>
        /// There are no comments for Property fone_primario in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String fone_primario
        {
            get
            {
                return _fone_primario;
            }
            set
            {
                OnFone_primarioChanging(value);
                ReportPropertyChanging("fone_primario");
                _fone_primario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "fone_primario");
                ReportPropertyChanged("fone_primario");
                OnFone_primarioChanged();
            }
        }
        private global::System.String _fone_primario;
        partial void OnFone_primarioChanging(global::System.String value);
        partial void OnFone_primarioChanged();

        /// <summary>
        /// There are no comments for Property fone_secundario in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String fone_secundario
        {
            get
            {
                return _fone_secundario;
            }
            set
            {
                OnFone_secundarioChanging(value);
                ReportPropertyChanging("fone_secundario");
                _fone_secundario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "fone_secundario");
                ReportPropertyChanged("fone_secundario");
                OnFone_secundarioChanged();
            }
        }
        private global::System.String _fone_secundario;
        partial void OnFone_secundarioChanging(global::System.String value);
        partial void OnFone_secundarioChanged();

        /// <summary>
        /// There are no comments for Property fone_celular in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String fone_celular
        {
            get
            {
                return _fone_celular;
            }
            set
            {
                OnFone_celularChanging(value);
                ReportPropertyChanging("fone_celular");
                _fone_celular = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "fone_celular");
                ReportPropertyChanged("fone_celular");
                OnFone_celularChanged();
            }
        }
        private global::System.String _fone_celular;
        partial void OnFone_celularChanging(global::System.String value);
        partial void OnFone_celularChanged();

        /// <summary>
        /// There are no comments for Property mail_contato in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String mail_contato
        {
            get
            {
                return _mail_contato;
            }
            set
            {
                OnMail_contatoChanging(value);
                ReportPropertyChanging("mail_contato");
                _mail_contato = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "mail_contato");
                ReportPropertyChanged("mail_contato");
                OnMail_contatoChanged();
            }
        }
        private global::System.String _mail_contato;
        partial void OnMail_contatoChanging(global::System.String value);
        partial void OnMail_contatoChanged();

        /// <summary>
        /// There are no comments for Property data_nascimento in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_nascimento
        {
            get
            {
                return _data_nascimento;
            }
            set
            {
                OnData_nascimentoChanging(value);
                ReportPropertyChanging("data_nascimento");
                _data_nascimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_nascimento");
                ReportPropertyChanged("data_nascimento");
                OnData_nascimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_nascimento;
        partial void OnData_nascimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnData_nascimentoChanged();

        /// <summary>
        /// There are no comments for Property nome_pessoa_contato in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_pessoa_contato
        {
            get
            {
                return _nome_pessoa_contato;
            }
            set
            {
                OnNome_pessoa_contatoChanging(value);
                ReportPropertyChanging("nome_pessoa_contato");
                _nome_pessoa_contato = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_pessoa_contato");
                ReportPropertyChanged("nome_pessoa_contato");
                OnNome_pessoa_contatoChanged();
            }
        }
        private global::System.String _nome_pessoa_contato;
        partial void OnNome_pessoa_contatoChanging(global::System.String value);
        partial void OnNome_pessoa_contatoChanged();

        /// <summary>
        /// There are no comments for Property codi_contato_grupo in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_contato_grupo
        {
            get
            {
                return _codi_contato_grupo;
            }
            set
            {
                OnCodi_contato_grupoChanging(value);
                ReportPropertyChanging("codi_contato_grupo");
                _codi_contato_grupo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_contato_grupo");
                ReportPropertyChanged("codi_contato_grupo");
                OnCodi_contato_grupoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_contato_grupo;
        partial void OnCodi_contato_grupoChanging(global::System.Nullable<global::System.Int16> value);
        partial void OnCodi_contato_grupoChanged();

        /// <summary>
        /// There are no comments for Property obse_contato in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_contato
        {
            get
            {
                return _obse_contato;
            }
            set
            {
                OnObse_contatoChanging(value);
                ReportPropertyChanging("obse_contato");
                _obse_contato = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_contato");
                ReportPropertyChanged("obse_contato");
                OnObse_contatoChanged();
            }
        }
        private global::System.String _obse_contato;
        partial void OnObse_contatoChanging(global::System.String value);
        partial void OnObse_contatoChanged();

        /// <summary>
        /// There are no comments for Property tipo_pessoa in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_pessoa
        {
            get
            {
                return _tipo_pessoa;
            }
            set
            {
                OnTipo_pessoaChanging(value);
                ReportPropertyChanging("tipo_pessoa");
                _tipo_pessoa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_pessoa");
                ReportPropertyChanged("tipo_pessoa");
                OnTipo_pessoaChanged();
            }
        }
        private global::System.String _tipo_pessoa;
        partial void OnTipo_pessoaChanging(global::System.String value);
        partial void OnTipo_pessoaChanged();

        /// <summary>
        /// There are no comments for Property codi_pessoa in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_pessoa
        {
            get
            {
                return _codi_pessoa;
            }
            set
            {
                OnCodi_pessoaChanging(value);
                ReportPropertyChanging("codi_pessoa");
                _codi_pessoa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_pessoa");
                ReportPropertyChanged("codi_pessoa");
                OnCodi_pessoaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_pessoa;
        partial void OnCodi_pessoaChanging(global::System.Nullable<global::System.Int16> value);
        partial void OnCodi_pessoaChanged();

        /// <summary>
        /// No Metadoc information is available for the navigation property  geral_contato_grupo.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "geral_contatogeral_contato_grupo", "geral_contato_grupo")]
        public geral_contato_grupo geral_contato_grupo
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_contato_grupo>("DalvatecModelo.geral_contatogeral_contato_grupo", "geral_contato_grupo").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_contato_grupo>("DalvatecModelo.geral_contatogeral_contato_grupo", "geral_contato_grupo").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc information is available for the navigation property  geral_contato_grupo.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<geral_contato_grupo> geral_contato_grupoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_contato_grupo>("DalvatecModelo.geral_contatogeral_contato_grupo", "geral_contato_grupo");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_contato_grupo>("DalvatecModelo.geral_contatogeral_contato_grupo", "geral_contato_grupo", value);
                }
            }
        }

        /// <summary>
        /// No Metadoc information is available for the navigation property  sistema_municipio.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "geral_contatosistema_municipio", "sistema_municipio")]
        public sistema_municipio sistema_municipio
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("DalvatecModelo.geral_contatosistema_municipio", "sistema_municipio").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("DalvatecModelo.geral_contatosistema_municipio", "sistema_municipio").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc information is available for the navigation property  sistema_municipio.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<sistema_municipio> sistema_municipioReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("DalvatecModelo.geral_contatosistema_municipio", "sistema_municipio");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_municipio>("DalvatecModelo.geral_contatosistema_municipio", "sistema_municipio", value);
                }
            }
        }
    }
}
