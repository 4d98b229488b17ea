using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor {
    /// <summary>
    /// O objeto EntityObject 'sistema_empresa' está mapeado para a 'sistema_empresa' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="sistema_empresa")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_empresa : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'sistema_empresa'.
        /// </summary>
        public static sistema_empresa Createsistema_empresa(global::System.Int16 codi_empresa, global::System.Int16 codi_cnae, global::System.Boolean stat_ativa, global::System.Int16 port_smtp_server, global::System.Boolean prot_smtp_ssl_tls) {
            sistema_empresa sistema_empresa = new sistema_empresa();
            sistema_empresa.codi_empresa = codi_empresa;
            sistema_empresa.codi_cnae = codi_cnae;
            sistema_empresa.stat_ativa = stat_ativa;
            sistema_empresa.port_smtp_server = port_smtp_server;
            sistema_empresa.prot_smtp_ssl_tls = prot_smtp_ssl_tls;
            return sistema_empresa;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_empresa {
            get {
                return _codi_empresa;
            }
            set {
                if (_codi_empresa != value) {
                    Oncodi_empresaChanging(value);
                    ReportPropertyChanging("codi_empresa");
                    _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                    ReportPropertyChanged("codi_empresa");
                    Oncodi_empresaChanged();
                }
            }
        }
        private global::System.Int16 _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Int16 value);
        partial void Oncodi_empresaChanged();
    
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
        public global::System.String nome_razao_social {
            get {
                return _nome_razao_social;
            }
            set {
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
        public global::System.String nome_fantasia {
            get {
                return _nome_fantasia;
            }
            set {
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
        public global::System.String ende_numero {
            get {
                return _ende_numero;
            }
            set {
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
        public global::System.String mail_empresa {
            get {
                return _mail_empresa;
            }
            set {
                Onmail_empresaChanging(value);
                ReportPropertyChanging("mail_empresa");
                _mail_empresa = StructuralObject.SetValidValue(value, true, "mail_empresa");
                ReportPropertyChanged("mail_empresa");
                Onmail_empresaChanged();
            }
        }
        private global::System.String _mail_empresa;
        partial void Onmail_empresaChanging(global::System.String value);
        partial void Onmail_empresaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_contato {
            get {
                return _nome_contato;
            }
            set {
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_inicio {
            get {
                return _data_inicio;
            }
            set {
                Ondata_inicioChanging(value);
                ReportPropertyChanging("data_inicio");
                _data_inicio = StructuralObject.SetValidValue(value, "data_inicio");
                ReportPropertyChanged("data_inicio");
                Ondata_inicioChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_inicio;
        partial void Ondata_inicioChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_inicioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_clientepacto {
            get {
                return _codi_clientepacto;
            }
            set {
                Oncodi_clientepactoChanging(value);
                ReportPropertyChanging("codi_clientepacto");
                _codi_clientepacto = StructuralObject.SetValidValue(value, "codi_clientepacto");
                ReportPropertyChanged("codi_clientepacto");
                Oncodi_clientepactoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_clientepacto;
        partial void Oncodi_clientepactoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_clientepactoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_logradouro {
            get {
                return _ende_logradouro;
            }
            set {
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_empresa {
            get {
                return _obse_empresa;
            }
            set {
                Onobse_empresaChanging(value);
                ReportPropertyChanging("obse_empresa");
                _obse_empresa = StructuralObject.SetValidValue(value, true, "obse_empresa");
                ReportPropertyChanged("obse_empresa");
                Onobse_empresaChanged();
            }
        }
        private global::System.String _obse_empresa;
        partial void Onobse_empresaChanging(global::System.String value);
        partial void Onobse_empresaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String nume_inscricao_estadual {
            get {
                return _nume_inscricao_estadual;
            }
            set {
                Onnume_inscricao_estadualChanging(value);
                ReportPropertyChanging("nume_inscricao_estadual");
                _nume_inscricao_estadual = StructuralObject.SetValidValue(value, false, "nume_inscricao_estadual");
                ReportPropertyChanged("nume_inscricao_estadual");
                Onnume_inscricao_estadualChanged();
            }
        }
        private global::System.String _nume_inscricao_estadual;
        partial void Onnume_inscricao_estadualChanging(global::System.String value);
        partial void Onnume_inscricao_estadualChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String nume_junta_comercial {
            get {
                return _nume_junta_comercial;
            }
            set {
                Onnume_junta_comercialChanging(value);
                ReportPropertyChanging("nume_junta_comercial");
                _nume_junta_comercial = StructuralObject.SetValidValue(value, false, "nume_junta_comercial");
                ReportPropertyChanged("nume_junta_comercial");
                Onnume_junta_comercialChanged();
            }
        }
        private global::System.String _nume_junta_comercial;
        partial void Onnume_junta_comercialChanging(global::System.String value);
        partial void Onnume_junta_comercialChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_cnae {
            get {
                return _codi_cnae;
            }
            set {
                Oncodi_cnaeChanging(value);
                ReportPropertyChanging("codi_cnae");
                _codi_cnae = StructuralObject.SetValidValue(value, "codi_cnae");
                ReportPropertyChanged("codi_cnae");
                Oncodi_cnaeChanged();
            }
        }
        private global::System.Int16 _codi_cnae;
        partial void Oncodi_cnaeChanging(global::System.Int16 value);
        partial void Oncodi_cnaeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String codi_regime_tributario {
            get {
                return _codi_regime_tributario;
            }
            set {
                Oncodi_regime_tributarioChanging(value);
                ReportPropertyChanging("codi_regime_tributario");
                _codi_regime_tributario = StructuralObject.SetValidValue(value, true, "codi_regime_tributario");
                ReportPropertyChanged("codi_regime_tributario");
                Oncodi_regime_tributarioChanged();
            }
        }
        private global::System.String _codi_regime_tributario;
        partial void Oncodi_regime_tributarioChanging(global::System.String value);
        partial void Oncodi_regime_tributarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String nume_ultNSU {
            get {
                return _nume_ultNSU;
            }
            set {
                Onnume_ultNSUChanging(value);
                ReportPropertyChanging("nume_ultNSU");
                _nume_ultNSU = StructuralObject.SetValidValue(value, false, "nume_ultNSU");
                ReportPropertyChanged("nume_ultNSU");
                Onnume_ultNSUChanged();
            }
        }
        private global::System.String _nume_ultNSU;
        partial void Onnume_ultNSUChanging(global::System.String value);
        partial void Onnume_ultNSUChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String nume_maxNSU {
            get {
                return _nume_maxNSU;
            }
            set {
                Onnume_maxNSUChanging(value);
                ReportPropertyChanging("nume_maxNSU");
                _nume_maxNSU = StructuralObject.SetValidValue(value, false, "nume_maxNSU");
                ReportPropertyChanged("nume_maxNSU");
                Onnume_maxNSUChanged();
            }
        }
        private global::System.String _nume_maxNSU;
        partial void Onnume_maxNSUChanging(global::System.String value);
        partial void Onnume_maxNSUChanged();
    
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
        public global::System.String mail_login_usuario {
            get {
                return _mail_login_usuario;
            }
            set {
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String mail_senha_usuario {
            get {
                return _mail_senha_usuario;
            }
            set {
                Onmail_senha_usuarioChanging(value);
                ReportPropertyChanging("mail_senha_usuario");
                _mail_senha_usuario = StructuralObject.SetValidValue(value, true, "mail_senha_usuario");
                ReportPropertyChanged("mail_senha_usuario");
                Onmail_senha_usuarioChanged();
            }
        }
        private global::System.String _mail_senha_usuario;
        partial void Onmail_senha_usuarioChanging(global::System.String value);
        partial void Onmail_senha_usuarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String mail_smtp_server {
            get {
                return _mail_smtp_server;
            }
            set {
                Onmail_smtp_serverChanging(value);
                ReportPropertyChanging("mail_smtp_server");
                _mail_smtp_server = StructuralObject.SetValidValue(value, true, "mail_smtp_server");
                ReportPropertyChanged("mail_smtp_server");
                Onmail_smtp_serverChanged();
            }
        }
        private global::System.String _mail_smtp_server;
        partial void Onmail_smtp_serverChanging(global::System.String value);
        partial void Onmail_smtp_serverChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_razao_social_emitente {
            get {
                return _nome_razao_social_emitente;
            }
            set {
                Onnome_razao_social_emitenteChanging(value);
                ReportPropertyChanging("nome_razao_social_emitente");
                _nome_razao_social_emitente = StructuralObject.SetValidValue(value, true, "nome_razao_social_emitente");
                ReportPropertyChanged("nome_razao_social_emitente");
                Onnome_razao_social_emitenteChanged();
            }
        }
        private global::System.String _nome_razao_social_emitente;
        partial void Onnome_razao_social_emitenteChanging(global::System.String value);
        partial void Onnome_razao_social_emitenteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_fantasia_emitente {
            get {
                return _nome_fantasia_emitente;
            }
            set {
                Onnome_fantasia_emitenteChanging(value);
                ReportPropertyChanging("nome_fantasia_emitente");
                _nome_fantasia_emitente = StructuralObject.SetValidValue(value, true, "nome_fantasia_emitente");
                ReportPropertyChanged("nome_fantasia_emitente");
                Onnome_fantasia_emitenteChanged();
            }
        }
        private global::System.String _nome_fantasia_emitente;
        partial void Onnome_fantasia_emitenteChanging(global::System.String value);
        partial void Onnome_fantasia_emitenteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String tipo_tributacao_lucro {
            get {
                return _tipo_tributacao_lucro;
            }
            set {
                Ontipo_tributacao_lucroChanging(value);
                ReportPropertyChanging("tipo_tributacao_lucro");
                _tipo_tributacao_lucro = StructuralObject.SetValidValue(value, false, "tipo_tributacao_lucro");
                ReportPropertyChanged("tipo_tributacao_lucro");
                Ontipo_tributacao_lucroChanged();
            }
        }
        private global::System.String _tipo_tributacao_lucro;
        partial void Ontipo_tributacao_lucroChanging(global::System.String value);
        partial void Ontipo_tributacao_lucroChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_final_atividade {
            get {
                return _data_final_atividade;
            }
            set {
                Ondata_final_atividadeChanging(value);
                ReportPropertyChanging("data_final_atividade");
                _data_final_atividade = StructuralObject.SetValidValue(value, "data_final_atividade");
                ReportPropertyChanged("data_final_atividade");
                Ondata_final_atividadeChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_final_atividade;
        partial void Ondata_final_atividadeChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_final_atividadeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> hora_final_atividade {
            get {
                return _hora_final_atividade;
            }
            set {
                Onhora_final_atividadeChanging(value);
                ReportPropertyChanging("hora_final_atividade");
                _hora_final_atividade = StructuralObject.SetValidValue(value, "hora_final_atividade");
                ReportPropertyChanged("hora_final_atividade");
                Onhora_final_atividadeChanged();
            }
        }
        private global::System.Nullable<global::System.TimeSpan> _hora_final_atividade;
        partial void Onhora_final_atividadeChanging(global::System.Nullable<global::System.TimeSpan> value);
        partial void Onhora_final_atividadeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_usuario_final_atividade {
            get {
                return _nome_usuario_final_atividade;
            }
            set {
                Onnome_usuario_final_atividadeChanging(value);
                ReportPropertyChanging("nome_usuario_final_atividade");
                _nome_usuario_final_atividade = StructuralObject.SetValidValue(value, true, "nome_usuario_final_atividade");
                ReportPropertyChanged("nome_usuario_final_atividade");
                Onnome_usuario_final_atividadeChanged();
            }
        }
        private global::System.String _nome_usuario_final_atividade;
        partial void Onnome_usuario_final_atividadeChanging(global::System.String value);
        partial void Onnome_usuario_final_atividadeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_ativa {
            get {
                return _stat_ativa;
            }
            set {
                Onstat_ativaChanging(value);
                ReportPropertyChanging("stat_ativa");
                _stat_ativa = StructuralObject.SetValidValue(value, "stat_ativa");
                ReportPropertyChanged("stat_ativa");
                Onstat_ativaChanged();
            }
        }
        private global::System.Boolean _stat_ativa;
        partial void Onstat_ativaChanging(global::System.Boolean value);
        partial void Onstat_ativaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 port_smtp_server {
            get {
                return _port_smtp_server;
            }
            set {
                Onport_smtp_serverChanging(value);
                ReportPropertyChanging("port_smtp_server");
                _port_smtp_server = StructuralObject.SetValidValue(value, "port_smtp_server");
                ReportPropertyChanged("port_smtp_server");
                Onport_smtp_serverChanged();
            }
        }
        private global::System.Int16 _port_smtp_server;
        partial void Onport_smtp_serverChanging(global::System.Int16 value);
        partial void Onport_smtp_serverChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean prot_smtp_ssl_tls {
            get {
                return _prot_smtp_ssl_tls;
            }
            set {
                Onprot_smtp_ssl_tlsChanging(value);
                ReportPropertyChanging("prot_smtp_ssl_tls");
                _prot_smtp_ssl_tls = StructuralObject.SetValidValue(value, "prot_smtp_ssl_tls");
                ReportPropertyChanged("prot_smtp_ssl_tls");
                Onprot_smtp_ssl_tlsChanged();
            }
        }
        private global::System.Boolean _prot_smtp_ssl_tls;
        partial void Onprot_smtp_ssl_tlsChanging(global::System.Boolean value);
        partial void Onprot_smtp_ssl_tlsChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_codigo_agente_simp {
            get {
                return _nume_codigo_agente_simp;
            }
            set {
                Onnume_codigo_agente_simpChanging(value);
                ReportPropertyChanging("nume_codigo_agente_simp");
                _nume_codigo_agente_simp = StructuralObject.SetValidValue(value, true, "nume_codigo_agente_simp");
                ReportPropertyChanged("nume_codigo_agente_simp");
                Onnume_codigo_agente_simpChanged();
            }
        }
        private global::System.String _nume_codigo_agente_simp;
        partial void Onnume_codigo_agente_simpChanging(global::System.String value);
        partial void Onnume_codigo_agente_simpChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_codigo_instalacao_simp {
            get {
                return _nume_codigo_instalacao_simp;
            }
            set {
                Onnume_codigo_instalacao_simpChanging(value);
                ReportPropertyChanging("nume_codigo_instalacao_simp");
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
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "sistema_municipiosistema_empresa", "sistema_municipio")]
        public sistema_municipio sistema_municipio {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralritor.sistema_municipio>("RalritorModelo.sistema_municipiosistema_empresa", "sistema_municipio").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralritor.sistema_municipio>("RalritorModelo.sistema_municipiosistema_empresa", "sistema_municipio").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<sistema_municipio> sistema_municipioReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralritor.sistema_municipio>("RalritorModelo.sistema_municipiosistema_empresa", "sistema_municipio");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Ralritor.sistema_municipio>("RalritorModelo.sistema_municipiosistema_empresa", "sistema_municipio", value);
                }
            }
        }
    
        #endregion
    }
}
