using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    ///<summary>
    /// No Metadata Documentation available.
    ///</summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="sistema_empresa")]
    public partial class sistema_empresa : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new sistema_empresa object.
        /// </summary>
        /// <param name="codi_empresa">Initial value of the codi_empresa property.</param>
        /// <param name="nume_inscricao_estadual">Initial value of the nume_inscricao_estadual property.</param>
        /// <param name="nume_junta_comercial">Initial value of the nume_junta_comercial property.</param>
        /// <param name="codi_cnae">Initial value of the codi_cnae property.</param>
        /// <param name="nume_ultNSU">Initial value of the nume_ultNSU property.</param>
        /// <param name="nume_maxNSU">Initial value of the nume_maxNSU property.</param>
        /// <param name="tipo_tributacao_lucro">Initial value of the tipo_tributacao_lucro property.</param>
        /// <param name="stat_ativa">Initial value of the stat_ativa property.</param>
        /// <param name="port_smtp_server">Initial value of the port_smtp_server property.</param>
        /// <param name="prot_smtp_ssl_tls">Initial value of the prot_smtp_ssl_tls property.</param>
        public static sistema_empresa Createsistema_empresa(global::System.Int16 codi_empresa, global::System.String nume_inscricao_estadual, global::System.String nume_junta_comercial, global::System.Int16 codi_cnae, global::System.String nume_ultNSU, global::System.String nume_maxNSU, global::System.String tipo_tributacao_lucro, global::System.Boolean stat_ativa, global::System.Int16 port_smtp_server, global::System.Boolean prot_smtp_ssl_tls)
        {
            // Every non-nullable property of the entity is set here. Passing null for any of the
            // string arguments makes SetValidValue throw a ConstraintException, so no half-filled
            // object is returned. The nullable columns start as null and are set afterwards.
            sistema_empresa sistema_empresa = new sistema_empresa();
            sistema_empresa.codi_empresa = codi_empresa;
            sistema_empresa.nume_inscricao_estadual = nume_inscricao_estadual;
            sistema_empresa.nume_junta_comercial = nume_junta_comercial;
            sistema_empresa.codi_cnae = codi_cnae;
            sistema_empresa.nume_ultNSU = nume_ultNSU;
            sistema_empresa.nume_maxNSU = nume_maxNSU;
            sistema_empresa.tipo_tributacao_lucro = tipo_tributacao_lucro;
            sistema_empresa.stat_ativa = stat_ativa;
            sistema_empresa.port_smtp_server = port_smtp_server;
            sistema_empresa.prot_smtp_ssl_tls = prot_smtp_ssl_tls;
            return sistema_empresa;
        }
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // The key is the only property that checks for an unchanged value first. Assigning
                // the same number to a tracked entity therefore raises no change events and leaves
                // its state alone. Assigning a different number to an entity the context already
                // tracks makes Entity Framework throw, because an entity key cannot be changed
                // once the entity is attached.
                if (_codi_empresa != value)
                {
                    // The partial hook runs before the change is reported. An implementation that
                    // throws here rejects the value before the field or the context state has been
                    // touched.
                    OncodiEmpresaChanging(value);
                    ReportPropertyChanging("codi_empresa");
                    // The Int16 key limits company codes to -32768 through 32767.
                    _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                    ReportPropertyChanged("codi_empresa");
                    OncodiEmpresaChanged();
                }
            }
        }
        private global::System.Int16 _codi_empresa;
        partial void OncodiEmpresaChanging(global::System.Int16 value);
        partial void OncodiEmpresaChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_cnpj
        {
            get
            {
                return _nume_cnpj;
            }
            set
            {
                // Unlike the key, this setter does not compare the old and new values. Assigning
                // the current value again still raises both events, and a tracked entity then has
                // the column marked as modified for the next SaveChanges.
                Onnume_cnpjChanging(value);
                ReportPropertyChanging("nume_cnpj");
                // Passing true lets null through, matching IsNullable=true on the mapping. An
                // empty string is stored as an empty string, not turned into null.
                _nume_cnpj = StructuralObject.SetValidValue(value, true, "nume_cnpj");
                ReportPropertyChanged("nume_cnpj");
                Onnume_cnpjChanged();
            }
        }
        private global::System.String _nume_cnpj;
        partial void Onnume_cnpjChanging(global::System.String value);
        partial void Onnume_cnpjChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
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
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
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
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_numero
        {
            get
            {
                return _ende_numero;
            }
            set
            {
                Onende_numeroChanging(value);
                ReportPropertyChanging("ende_numero");
                _ende_numero = StructuralObject.SetValidValue(value, true, "ende_numero");
                ReportPropertyChanged("ende_numero");
                Onende_numeroChanged();
            }
        }
        private global::System.String _ende_numero;
        partial void Onende_numeroChanging(global::System.String value);
        partial void Onende_numeroChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_complemento
        {
            get
            {
                return _ende_complemento;
            }
            set
            {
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
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_bairro
        {
            get
            {
                return _ende_bairro;
            }
            set
            {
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
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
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
                // This scalar is kept next to the sistema_municipio navigation property. Setting
                // one does not update the other in the code here.
                _codi_municipio = StructuralObject.SetValidValue(value, "codi_municipio");
                ReportPropertyChanged("codi_municipio");
                Oncodi_municipioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_municipio;
        partial void Oncodi_municipioChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_municipioChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_cep
        {
            get
            {
                return _ende_cep;
            }
            set
            {
                Onende_cepChanging(value);
                ReportPropertyChanging("ende_cep");
                // The postal code is a string, so any leading zeros are kept as typed.
                _ende_cep = StructuralObject.SetValidValue(value, true, "ende_cep");
                ReportPropertyChanged("ende_cep");
                Onende_cepChanged();
            }
        }
        private global::System.String _ende_cep;
        partial void Onende_cepChanging(global::System.String value);
        partial void Onende_cepChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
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
                // This is a free-text field that may be null or empty. The format is not validated
                // here.
                _fone_primario = StructuralObject.SetValidValue(value, true, "fone_primario");
                ReportPropertyChanged("fone_primario");
                Onfone_primarioChanged();
            }
        }
        private global::System.String _fone_primario;
        partial void Onfone_primarioChanging(global::System.String value);
        partial void Onfone_primarioChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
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
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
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
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String mail_empresa
        {
            get
            {
                return _mail_empresa;
            }
            set
            {
                Onmail_empresaChanging(value);
                ReportPropertyChanging("mail_empresa");
                // The address is not validated. Any string, including an empty one, is accepted.
                _mail_empresa = StructuralObject.SetValidValue(value, true, "mail_empresa");
                ReportPropertyChanged("mail_empresa");
                Onmail_empresaChanged();
            }
        }
        private global::System.String _mail_empresa;
        partial void Onmail_empresaChanging(global::System.String value);
        partial void Onmail_empresaChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_contato
        {
            get
            {
                return _nome_contato;
            }
            set
            {
                Onnome_contatoChanging(value);
                ReportPropertyChanging("nome_contato");
                _nome_contato = StructuralObject.SetValidValue(value, true, "nome_contato");
                ReportPropertyChanged("nome_contato");
                Onnome_contatoChanged();
            }
        }
        private global::System.String _nome_contato;
        partial void Onnome_contatoChanging(global::System.String value);
        partial void Onnome_contatoChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_inicio
        {
            get
            {
                return _data_inicio;
            }
            set
            {
                Ondata_inicioChanging(value);
                ReportPropertyChanging("data_inicio");
                // Null is allowed. The value is stored without changing its DateTime kind, so the
                // same kind must be used whenever dates are compared.
                _data_inicio = StructuralObject.SetValidValue(value, "data_inicio");
                ReportPropertyChanged("data_inicio");
                Ondata_inicioChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_inicio;
        partial void Ondata_inicioChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_inicioChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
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
                // This field sits beside the sistema_clientepacto navigation property. Changing
                // this number does not reload or replace the related object held by that
                // reference.
                _codi_clientepacto = StructuralObject.SetValidValue(value, "codi_clientepacto");
                ReportPropertyChanged("codi_clientepacto");
                Oncodi_clientepactoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_clientepacto;
        partial void Oncodi_clientepactoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_clientepactoChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_logradouro
        {
            get
            {
                return _ende_logradouro;
            }
            set
            {
                Onende_logradouroChanging(value);
                ReportPropertyChanging("ende_logradouro");
                _ende_logradouro = StructuralObject.SetValidValue(value, true, "ende_logradouro");
                ReportPropertyChanged("ende_logradouro");
                Onende_logradouroChanged();
            }
        }
        private global::System.String _ende_logradouro;
        partial void Onende_logradouroChanging(global::System.String value);
        partial void Onende_logradouroChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_empresa
        {
            get
            {
                return _obse_empresa;
            }
            set
            {
                Onobse_empresaChanging(value);
                ReportPropertyChanging("obse_empresa");
                // This is nullable free text with no length check in this class. The database
                // column limit applies only at SaveChanges.
                _obse_empresa = StructuralObject.SetValidValue(value, true, "obse_empresa");
                ReportPropertyChanged("obse_empresa");
                Onobse_empresaChanged();
            }
        }
        private global::System.String _obse_empresa;
        partial void Onobse_empresaChanging(global::System.String value);
        partial void Onobse_empresaChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String nume_inscricao_estadual
        {
            get
            {
                return _nume_inscricao_estadual;
            }
            set
            {
                Onnume_inscricao_estadualChanging(value);
                ReportPropertyChanging("nume_inscricao_estadual");
                // Passing false makes null throw a ConstraintException before the field changes.
                // An empty string is still accepted, so a blank value has to be rejected
                // elsewhere.
                _nume_inscricao_estadual = StructuralObject.SetValidValue(value, false, "nume_inscricao_estadual");
                ReportPropertyChanged("nume_inscricao_estadual");
                Onnume_inscricao_estadualChanged();
            }
        }
        private global::System.String _nume_inscricao_estadual;
        partial void Onnume_inscricao_estadualChanging(global::System.String value);
        partial void Onnume_inscricao_estadualChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String nume_junta_comercial
        {
            get
            {
                return _nume_junta_comercial;
            }
            set
            {
                Onnume_junta_comercialChanging(value);
                ReportPropertyChanging("nume_junta_comercial");
                // Null throws here for the same reason as the state registration number: the
                // column is mapped with IsNullable=false.
                _nume_junta_comercial = StructuralObject.SetValidValue(value, false, "nume_junta_comercial");
                ReportPropertyChanged("nume_junta_comercial");
                Onnume_junta_comercialChanged();
            }
        }
        private global::System.String _nume_junta_comercial;
        partial void Onnume_junta_comercialChanging(global::System.String value);
        partial void Onnume_junta_comercialChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_cnae
        {
            get
            {
                return _codi_cnae;
            }
            set
            {
                Oncodi_cnaeChanging(value);
                ReportPropertyChanging("codi_cnae");
                // The Int16 type limits the code to 32767, so any value above that cannot be
                // stored in this field.
                _codi_cnae = StructuralObject.SetValidValue(value, "codi_cnae");
                ReportPropertyChanged("codi_cnae");
                Oncodi_cnaeChanged();
            }
        }
        private global::System.Int16 _codi_cnae;
        partial void Oncodi_cnaeChanging(global::System.Int16 value);
        partial void Oncodi_cnaeChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String codi_regime_tributario
        {
            get
            {
                return _codi_regime_tributario;
            }
            set
            {
                Oncodi_regime_tributarioChanging(value);
                ReportPropertyChanging("codi_regime_tributario");
                // This is stored as a string and is nullable, unlike tipo_tributacao_lucro, which
                // cannot be null.
                _codi_regime_tributario = StructuralObject.SetValidValue(value, true, "codi_regime_tributario");
                ReportPropertyChanged("codi_regime_tributario");
                Oncodi_regime_tributarioChanged();
            }
        }
        private global::System.String _codi_regime_tributario;
        partial void Oncodi_regime_tributarioChanging(global::System.String value);
        partial void Oncodi_regime_tributarioChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String nume_ultNSU
        {
            get
            {
                return _nume_ultNSU;
            }
            set
            {
                Onnume_ultNSUChanging(value);
                ReportPropertyChanging("nume_ultNSU");
                // The counter is kept as a string, so comparing two values as strings gives the
                // wrong order once their lengths differ. For example, "9" sorts after "10". Parse
                // both values to a number before deciding which is greater. Null throws a
                // ConstraintException.
                _nume_ultNSU = StructuralObject.SetValidValue(value, false, "nume_ultNSU");
                ReportPropertyChanged("nume_ultNSU");
                Onnume_ultNSUChanged();
            }
        }
        private global::System.String _nume_ultNSU;
        partial void Onnume_ultNSUChanging(global::System.String value);
        partial void Onnume_ultNSUChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String nume_maxNSU
        {
            get
            {
                return _nume_maxNSU;
            }
            set
            {
                Onnume_maxNSUChanging(value);
                ReportPropertyChanging("nume_maxNSU");
                // This is a string like nume_ultNSU and follows the same comparison rule. Compare
                // it with the last counter only after converting both. Null is rejected.
                _nume_maxNSU = StructuralObject.SetValidValue(value, false, "nume_maxNSU");
                ReportPropertyChanged("nume_maxNSU");
                Onnume_maxNSUChanged();
            }
        }
        private global::System.String _nume_maxNSU;
        partial void Onnume_maxNSUChanging(global::System.String value);
        partial void Onnume_maxNSUChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_cpf
        {
            get
            {
                return _nume_cpf;
            }
            set
            {
                Onnume_cpfChanging(value);
                ReportPropertyChanging("nume_cpf");
                // This is nullable and unchecked here. Nothing in this class enforces that this
                // value and nume_cnpj are mutually exclusive.
                _nume_cpf = StructuralObject.SetValidValue(value, true, "nume_cpf");
                ReportPropertyChanged("nume_cpf");
                Onnume_cpfChanged();
            }
        }
        private global::System.String _nume_cpf;
        partial void Onnume_cpfChanging(global::System.String value);
        partial void Onnume_cpfChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String mail_login_usuario
        {
            get
            {
                return _mail_login_usuario;
            }
            set
            {
                Onmail_login_usuarioChanging(value);
                ReportPropertyChanging("mail_login_usuario");
                _mail_login_usuario = StructuralObject.SetValidValue(value, true, "mail_login_usuario");
                ReportPropertyChanged("mail_login_usuario");
                Onmail_login_usuarioChanged();
            }
        }
        private global::System.String _mail_login_usuario;
        partial void Onmail_login_usuarioChanging(global::System.String value);
        partial void Onmail_login_usuarioChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String mail_senha_usuario
        {
            get
            {
                return _mail_senha_usuario;
            }
            set
            {
                Onmail_senha_usuarioChanging(value);
                ReportPropertyChanging("mail_senha_usuario");
                // The value is stored and serialized as given, because the property carries
                // DataMember. It therefore travels with any serialized copy of the entity.
                _mail_senha_usuario = StructuralObject.SetValidValue(value, true, "mail_senha_usuario");
                ReportPropertyChanged("mail_senha_usuario");
                Onmail_senha_usuarioChanged();
            }
        }
        private global::System.String _mail_senha_usuario;
        partial void Onmail_senha_usuarioChanging(global::System.String value);
        partial void Onmail_senha_usuarioChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String mail_smtp_server
        {
            get
            {
                return _mail_smtp_server;
            }
            set
            {
                Onmail_smtp_serverChanging(value);
                ReportPropertyChanging("mail_smtp_server");
                // Null is accepted. Code that sends mail must check for a server name before using
                // port_smtp_server and prot_smtp_ssl_tls.
                _mail_smtp_server = StructuralObject.SetValidValue(value, true, "mail_smtp_server");
                ReportPropertyChanged("mail_smtp_server");
                Onmail_smtp_serverChanged();
            }
        }
        private global::System.String _mail_smtp_server;
        partial void Onmail_smtp_serverChanging(global::System.String value);
        partial void Onmail_smtp_serverChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_razao_social_emitente
        {
            get
            {
                return _nome_razao_social_emitente;
            }
            set
            {
                Onnome_razao_social_emitenteChanging(value);
                ReportPropertyChanging("nome_razao_social_emitente");
                // This is a separate field from nome_razao_social. Changing one never updates the
                // other.
                _nome_razao_social_emitente = StructuralObject.SetValidValue(value, true, "nome_razao_social_emitente");
                ReportPropertyChanged("nome_razao_social_emitente");
                Onnome_razao_social_emitenteChanged();
            }
        }
        private global::System.String _nome_razao_social_emitente;
        partial void Onnome_razao_social_emitenteChanging(global::System.String value);
        partial void Onnome_razao_social_emitenteChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_fantasia_emitente
        {
            get
            {
                return _nome_fantasia_emitente;
            }
            set
            {
                Onnome_fantasia_emitenteChanging(value);
                ReportPropertyChanging("nome_fantasia_emitente");
                // This is independent of nome_fantasia. Both may be null.
                _nome_fantasia_emitente = StructuralObject.SetValidValue(value, true, "nome_fantasia_emitente");
                ReportPropertyChanged("nome_fantasia_emitente");
                Onnome_fantasia_emitenteChanged();
            }
        }
        private global::System.String _nome_fantasia_emitente;
        partial void Onnome_fantasia_emitenteChanging(global::System.String value);
        partial void Onnome_fantasia_emitenteChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String tipo_tributacao_lucro
        {
            get
            {
                return _tipo_tributacao_lucro;
            }
            set
            {
                Ontipo_tributacao_lucroChanging(value);
                ReportPropertyChanging("tipo_tributacao_lucro");
                // This is a non-nullable string. Null throws a ConstraintException, so every
                // company record must carry a value.
                _tipo_tributacao_lucro = StructuralObject.SetValidValue(value, false, "tipo_tributacao_lucro");
                ReportPropertyChanged("tipo_tributacao_lucro");
                Ontipo_tributacao_lucroChanged();
            }
        }
        private global::System.String _tipo_tributacao_lucro;
        partial void Ontipo_tributacao_lucroChanging(global::System.String value);
        partial void Ontipo_tributacao_lucroChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_final_atividade
        {
            get
            {
                return _data_final_atividade;
            }
            set
            {
                Ondata_final_atividadeChanging(value);
                ReportPropertyChanging("data_final_atividade");
                // The date is kept apart from hora_final_atividade. A caller that needs the exact
                // end moment must combine the two, and either one may be null on its own.
                _data_final_atividade = StructuralObject.SetValidValue(value, "data_final_atividade");
                ReportPropertyChanged("data_final_atividade");
                Ondata_final_atividadeChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_final_atividade;
        partial void Ondata_final_atividadeChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_final_atividadeChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.TimeSpan> hora_final_atividade
        {
            get
            {
                return _hora_final_atividade;
            }
            set
            {
                Onhora_final_atividadeChanging(value);
                ReportPropertyChanging("hora_final_atividade");
                // This holds only the time of day that goes with data_final_atividade. It is
                // nullable independently, so a date may be present with no time.
                _hora_final_atividade = StructuralObject.SetValidValue(value, "hora_final_atividade");
                ReportPropertyChanged("hora_final_atividade");
                Onhora_final_atividadeChanged();
            }
        }
        private Nullable<global::System.TimeSpan> _hora_final_atividade;
        partial void Onhora_final_atividadeChanging(Nullable<global::System.TimeSpan> value);
        partial void Onhora_final_atividadeChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_usuario_final_atividade
        {
            get
            {
                return _nome_usuario_final_atividade;
            }
            set
            {
                Onnome_usuario_final_atividadeChanging(value);
                ReportPropertyChanging("nome_usuario_final_atividade");
                // This is nullable, so a final date may exist without the name of the user who
                // recorded it.
                _nome_usuario_final_atividade = StructuralObject.SetValidValue(value, true, "nome_usuario_final_atividade");
                ReportPropertyChanged("nome_usuario_final_atividade");
                Onnome_usuario_final_atividadeChanged();
            }
        }
        private global::System.String _nome_usuario_final_atividade;
        partial void Onnome_usuario_final_atividadeChanging(global::System.String value);
        partial void Onnome_usuario_final_atividadeChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_ativa
        {
            get
            {
                return _stat_ativa;
            }
            set
            {
                Onstat_ativaChanging(value);
                ReportPropertyChanging("stat_ativa");
                // A bool cannot be null, so a new object starts as false (inactive) until the
                // factory or caller sets it.
                _stat_ativa = StructuralObject.SetValidValue(value, "stat_ativa");
                ReportPropertyChanged("stat_ativa");
                Onstat_ativaChanged();
            }
        }
        private global::System.Boolean _stat_ativa;
        partial void Onstat_ativaChanging(global::System.Boolean value);
        partial void Onstat_ativaChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 port_smtp_server
        {
            get
            {
                return _port_smtp_server;
            }
            set
            {
                Onport_smtp_serverChanging(value);
                ReportPropertyChanging("port_smtp_server");
                // An Int16 holds values only up to 32767. A port number above that cannot be
                // assigned without overflowing, and nothing here rejects zero or negative numbers.
                _port_smtp_server = StructuralObject.SetValidValue(value, "port_smtp_server");
                ReportPropertyChanged("port_smtp_server");
                Onport_smtp_serverChanged();
            }
        }
        private global::System.Int16 _port_smtp_server;
        partial void Onport_smtp_serverChanging(global::System.Int16 value);
        partial void Onport_smtp_serverChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean prot_smtp_ssl_tls
        {
            get
            {
                return _prot_smtp_ssl_tls;
            }
            set
            {
                Onprot_smtp_ssl_tlsChanging(value);
                ReportPropertyChanging("prot_smtp_ssl_tls");
                // This is a single flag with no separate protocol choice. It does not say whether
                // an encrypted connection starts at connect time or is upgraded later.
                _prot_smtp_ssl_tls = StructuralObject.SetValidValue(value, "prot_smtp_ssl_tls");
                ReportPropertyChanged("prot_smtp_ssl_tls");
                Onprot_smtp_ssl_tlsChanged();
            }
        }
        private global::System.Boolean _prot_smtp_ssl_tls;
        partial void Onprot_smtp_ssl_tlsChanging(global::System.Boolean value);
        partial void Onprot_smtp_ssl_tlsChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_codigo_agente_simp
        {
            get
            {
                return _nume_codigo_agente_simp;
            }
            set
            {
                Onnume_codigo_agente_simpChanging(value);
                ReportPropertyChanging("nume_codigo_agente_simp");
                // This is an optional text value. Null and empty are both stored as given.
                _nume_codigo_agente_simp = StructuralObject.SetValidValue(value, true, "nume_codigo_agente_simp");
                ReportPropertyChanged("nume_codigo_agente_simp");
                Onnume_codigo_agente_simpChanged();
            }
        }
        private global::System.String _nume_codigo_agente_simp;
        partial void Onnume_codigo_agente_simpChanging(global::System.String value);
        partial void Onnume_codigo_agente_simpChanged();
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_codigo_instalacao_simp
        {
            get
            {
                return _nume_codigo_instalacao_simp;
            }
            set
            {
                Onnume_codigo_instalacao_simpChanging(value);
                ReportPropertyChanging("nume_codigo_instalacao_simp");
                // This is optional like nume_codigo_agente_simp. The two fields are not checked
                // against each other here.
                _nume_codigo_instalacao_simp = StructuralObject.SetValidValue(value, true, "nume_codigo_instalacao_simp");
                ReportPropertyChanged("nume_codigo_instalacao_simp");
                Onnume_codigo_instalacao_simpChanged();
            }
        }
        private global::System.String _nume_codigo_instalacao_simp;
        partial void Onnume_codigo_instalacao_simpChanging(global::System.String value);
        partial void Onnume_codigo_instalacao_simpChanged();

        #endregion


        #region Navigation Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "sistema_empresasistema_municipio", "sistema_municipio")]
        public sistema_municipio sistema_municipio
        {
            get
            {
                // .Value returns null when the related municipality has not been loaded into the
                // context, not only when no link exists. Call sistema_municipioReference.Load(),
                // or include the relation in the query, before relying on a null here.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("DalvatecModelo.sistema_empresasistema_municipio", "sistema_municipio").Value;
            }
            // Assigning null removes the relationship. Assigning an entity from another context
            // throws, because both ends must be tracked by the same context.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("DalvatecModelo.sistema_empresasistema_municipio", "sistema_municipio").Value = value;
            }
        }
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<sistema_municipio> sistema_municipioReference
        {
            get
            {
                // This returns the live EntityReference object. Its IsLoaded and Load() tell
                // whether the municipality has been fetched yet.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("DalvatecModelo.sistema_empresasistema_municipio", "sistema_municipio");
            }
            set
            {
                // A null assignment is silently ignored, so the existing reference is kept. To
                // clear the relationship, set sistema_municipio to null instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_municipio>("DalvatecModelo.sistema_empresasistema_municipio", "sistema_municipio", value);
                }
            }
        }
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "sistema_clientepactosistema_empresa", "sistema_clientepacto")]
        public sistema_clientepacto sistema_clientepacto
        {
            get
            {
                // This returns null both when no contract is linked and when the contract has not
                // been loaded yet. Check sistema_clientepactoReference.IsLoaded to tell the two
                // cases apart.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_clientepacto>("DalvatecModelo.sistema_clientepactosistema_empresa", "sistema_clientepacto").Value;
            }
            // Setting this moves the contract link. Setting null detaches it, and both entities
            // must belong to the same context.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_clientepacto>("DalvatecModelo.sistema_clientepactosistema_empresa", "sistema_clientepacto").Value = value;
            }
        }
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<sistema_clientepacto> sistema_clientepactoReference
        {
            get
            {
                // Use this to load the contract explicitly, or to check whether it has been
                // fetched.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_clientepacto>("DalvatecModelo.sistema_clientepactosistema_empresa", "sistema_clientepacto");
            }
            set
            {
                // As with the municipality reference, null is ignored here and does not clear
                // anything.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_clientepacto>("DalvatecModelo.sistema_clientepactosistema_empresa", "sistema_clientepacto", value);
                }
            }
        }

        #endregion

    }
}
