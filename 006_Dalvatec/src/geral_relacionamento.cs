using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// O objeto EntityObject 'geral_relacionamento' está mapeado para a 'geral_relacionamento' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="geral_relacionamento")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class geral_relacionamento : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'geral_relacionamento'.
        /// </summary>
        public static geral_relacionamento Creategeral_relacionamento(global::System.Int16 codi_relacionamento, global::System.Boolean stat_ativo, global::System.Boolean stat_restricao, global::System.Boolean stat_usa_credito_outorgado_mt, global::System.Boolean stat_checar_debito_online, global::System.Boolean stat_nf_consumo) {
            geral_relacionamento geral_relacionamento = new geral_relacionamento();
            geral_relacionamento.codi_relacionamento = codi_relacionamento;
            geral_relacionamento.stat_ativo = stat_ativo;
            geral_relacionamento.stat_restricao = stat_restricao;
            geral_relacionamento.stat_usa_credito_outorgado_mt = stat_usa_credito_outorgado_mt;
            geral_relacionamento.stat_checar_debito_online = stat_checar_debito_online;
            geral_relacionamento.stat_nf_consumo = stat_nf_consumo;
            return geral_relacionamento;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_relacionamento {
            get {
                return _codi_relacionamento;
            }
            set {
                if (_codi_relacionamento != value) {
                    Oncodi_relacionamentoChanging(value);
                    ReportPropertyChanging("codi_relacionamento");
                    _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                    ReportPropertyChanged("codi_relacionamento");
                    Oncodi_relacionamentoChanged();
                }
            }
        }
        private global::System.Int16 _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(global::System.Int16 value);
        partial void Oncodi_relacionamentoChanged();
    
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
        public global::System.Nullable<global::System.Int16> nume_codigo_reduzido {
            get {
                return _nume_codigo_reduzido;
            }
            set {
                Onnume_codigo_reduzidoChanging(value);
                ReportPropertyChanging("nume_codigo_reduzido");
                _nume_codigo_reduzido = StructuralObject.SetValidValue(value, "nume_codigo_reduzido");
                ReportPropertyChanged("nume_codigo_reduzido");
                Onnume_codigo_reduzidoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _nume_codigo_reduzido;
        partial void Onnume_codigo_reduzidoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onnume_codigo_reduzidoChanged();
    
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
        public global::System.String nume_ie {
            get {
                return _nume_ie;
            }
            set {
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
        public global::System.String tipo_fisica_juridica {
            get {
                return _tipo_fisica_juridica;
            }
            set {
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
        public global::System.Nullable<global::System.DateTime> data_nascimento {
            get {
                return _data_nascimento;
            }
            set {
                Ondata_nascimentoChanging(value);
                ReportPropertyChanging("data_nascimento");
                _data_nascimento = StructuralObject.SetValidValue(value, "data_nascimento");
                ReportPropertyChanged("data_nascimento");
                Ondata_nascimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_nascimento;
        partial void Ondata_nascimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_nascimentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_ativo {
            get {
                return _stat_ativo;
            }
            set {
                Onstat_ativoChanging(value);
                ReportPropertyChanging("stat_ativo");
                _stat_ativo = StructuralObject.SetValidValue(value, "stat_ativo");
                ReportPropertyChanged("stat_ativo");
                Onstat_ativoChanged();
            }
        }
        private global::System.Boolean _stat_ativo;
        partial void Onstat_ativoChanging(global::System.Boolean value);
        partial void Onstat_ativoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_restricao {
            get {
                return _stat_restricao;
            }
            set {
                Onstat_restricaoChanging(value);
                ReportPropertyChanging("stat_restricao");
                _stat_restricao = StructuralObject.SetValidValue(value, "stat_restricao");
                ReportPropertyChanged("stat_restricao");
                Onstat_restricaoChanged();
            }
        }
        private global::System.Boolean _stat_restricao;
        partial void Onstat_restricaoChanging(global::System.Boolean value);
        partial void Onstat_restricaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> limi_disponivel {
            get {
                return _limi_disponivel;
            }
            set {
                Onlimi_disponivelChanging(value);
                ReportPropertyChanging("limi_disponivel");
                _limi_disponivel = StructuralObject.SetValidValue(value, "limi_disponivel");
                ReportPropertyChanged("limi_disponivel");
                Onlimi_disponivelChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _limi_disponivel;
        partial void Onlimi_disponivelChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onlimi_disponivelChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> limi_total_cliente {
            get {
                return _limi_total_cliente;
            }
            set {
                Onlimi_total_clienteChanging(value);
                ReportPropertyChanging("limi_total_cliente");
                _limi_total_cliente = StructuralObject.SetValidValue(value, "limi_total_cliente");
                ReportPropertyChanged("limi_total_cliente");
                Onlimi_total_clienteChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _limi_total_cliente;
        partial void Onlimi_total_clienteChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onlimi_total_clienteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_relacionamento {
            get {
                return _tipo_relacionamento;
            }
            set {
                Ontipo_relacionamentoChanging(value);
                ReportPropertyChanging("tipo_relacionamento");
                _tipo_relacionamento = StructuralObject.SetValidValue(value, true, "tipo_relacionamento");
                ReportPropertyChanged("tipo_relacionamento");
                Ontipo_relacionamentoChanged();
            }
        }
        private global::System.String _tipo_relacionamento;
        partial void Ontipo_relacionamentoChanging(global::System.String value);
        partial void Ontipo_relacionamentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String esta_civil {
            get {
                return _esta_civil;
            }
            set {
                Onesta_civilChanging(value);
                ReportPropertyChanging("esta_civil");
                _esta_civil = StructuralObject.SetValidValue(value, true, "esta_civil");
                ReportPropertyChanged("esta_civil");
                Onesta_civilChanged();
            }
        }
        private global::System.String _esta_civil;
        partial void Onesta_civilChanging(global::System.String value);
        partial void Onesta_civilChanged();
    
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
        public global::System.String mail_relacionamento {
            get {
                return _mail_relacionamento;
            }
            set {
                Onmail_relacionamentoChanging(value);
                ReportPropertyChanging("mail_relacionamento");
                _mail_relacionamento = StructuralObject.SetValidValue(value, true, "mail_relacionamento");
                ReportPropertyChanged("mail_relacionamento");
                Onmail_relacionamentoChanged();
            }
        }
        private global::System.String _mail_relacionamento;
        partial void Onmail_relacionamentoChanging(global::System.String value);
        partial void Onmail_relacionamentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_usa_credito_outorgado_mt {
            get {
                return _stat_usa_credito_outorgado_mt;
            }
            set {
                Onstat_usa_credito_outorgado_mtChanging(value);
                ReportPropertyChanging("stat_usa_credito_outorgado_mt");
                _stat_usa_credito_outorgado_mt = StructuralObject.SetValidValue(value, "stat_usa_credito_outorgado_mt");
                ReportPropertyChanged("stat_usa_credito_outorgado_mt");
                Onstat_usa_credito_outorgado_mtChanged();
            }
        }
        private global::System.Boolean _stat_usa_credito_outorgado_mt;
        partial void Onstat_usa_credito_outorgado_mtChanging(global::System.Boolean value);
        partial void Onstat_usa_credito_outorgado_mtChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_cadastro {
            get {
                return _data_cadastro;
            }
            set {
                Ondata_cadastroChanging(value);
                ReportPropertyChanging("data_cadastro");
                _data_cadastro = StructuralObject.SetValidValue(value, "data_cadastro");
                ReportPropertyChanged("data_cadastro");
                Ondata_cadastroChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_cadastro;
        partial void Ondata_cadastroChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_cadastroChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_rg {
            get {
                return _nume_rg;
            }
            set {
                Onnume_rgChanging(value);
                ReportPropertyChanging("nume_rg");
                _nume_rg = StructuralObject.SetValidValue(value, true, "nume_rg");
                ReportPropertyChanged("nume_rg");
                Onnume_rgChanged();
            }
        }
        private global::System.String _nume_rg;
        partial void Onnume_rgChanging(global::System.String value);
        partial void Onnume_rgChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_checar_debito_online {
            get {
                return _stat_checar_debito_online;
            }
            set {
                Onstat_checar_debito_onlineChanging(value);
                ReportPropertyChanging("stat_checar_debito_online");
                _stat_checar_debito_online = StructuralObject.SetValidValue(value, "stat_checar_debito_online");
                ReportPropertyChanged("stat_checar_debito_online");
                Onstat_checar_debito_onlineChanged();
            }
        }
        private global::System.Boolean _stat_checar_debito_online;
        partial void Onstat_checar_debito_onlineChanging(global::System.Boolean value);
        partial void Onstat_checar_debito_onlineChanged();
    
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
        public global::System.Nullable<global::System.Decimal> limi_usado {
            get {
                return _limi_usado;
            }
            set {
                Onlimi_usadoChanging(value);
                ReportPropertyChanging("limi_usado");
                _limi_usado = StructuralObject.SetValidValue(value, "limi_usado");
                ReportPropertyChanged("limi_usado");
                Onlimi_usadoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _limi_usado;
        partial void Onlimi_usadoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onlimi_usadoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String codi_pais_exterior {
            get {
                return _codi_pais_exterior;
            }
            set {
                Oncodi_pais_exteriorChanging(value);
                ReportPropertyChanging("codi_pais_exterior");
                _codi_pais_exterior = StructuralObject.SetValidValue(value, true, "codi_pais_exterior");
                ReportPropertyChanged("codi_pais_exterior");
                Oncodi_pais_exteriorChanged();
            }
        }
        private global::System.String _codi_pais_exterior;
        partial void Oncodi_pais_exteriorChanging(global::System.String value);
        partial void Oncodi_pais_exteriorChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String func_contato {
            get {
                return _func_contato;
            }
            set {
                Onfunc_contatoChanging(value);
                ReportPropertyChanging("func_contato");
                _func_contato = StructuralObject.SetValidValue(value, true, "func_contato");
                ReportPropertyChanged("func_contato");
                Onfunc_contatoChanged();
            }
        }
        private global::System.String _func_contato;
        partial void Onfunc_contatoChanging(global::System.String value);
        partial void Onfunc_contatoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_autorizado1 {
            get {
                return _nome_autorizado1;
            }
            set {
                Onnome_autorizado1Changing(value);
                ReportPropertyChanging("nome_autorizado1");
                _nome_autorizado1 = StructuralObject.SetValidValue(value, true, "nome_autorizado1");
                ReportPropertyChanged("nome_autorizado1");
                Onnome_autorizado1Changed();
            }
        }
        private global::System.String _nome_autorizado1;
        partial void Onnome_autorizado1Changing(global::System.String value);
        partial void Onnome_autorizado1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_autorizado2 {
            get {
                return _nome_autorizado2;
            }
            set {
                Onnome_autorizado2Changing(value);
                ReportPropertyChanging("nome_autorizado2");
                _nome_autorizado2 = StructuralObject.SetValidValue(value, true, "nome_autorizado2");
                ReportPropertyChanged("nome_autorizado2");
                Onnome_autorizado2Changed();
            }
        }
        private global::System.String _nome_autorizado2;
        partial void Onnome_autorizado2Changing(global::System.String value);
        partial void Onnome_autorizado2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_autorizado3 {
            get {
                return _nome_autorizado3;
            }
            set {
                Onnome_autorizado3Changing(value);
                ReportPropertyChanging("nome_autorizado3");
                _nome_autorizado3 = StructuralObject.SetValidValue(value, true, "nome_autorizado3");
                ReportPropertyChanged("nome_autorizado3");
                Onnome_autorizado3Changed();
            }
        }
        private global::System.String _nome_autorizado3;
        partial void Onnome_autorizado3Changing(global::System.String value);
        partial void Onnome_autorizado3Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_autorizado4 {
            get {
                return _nome_autorizado4;
            }
            set {
                Onnome_autorizado4Changing(value);
                ReportPropertyChanging("nome_autorizado4");
                _nome_autorizado4 = StructuralObject.SetValidValue(value, true, "nome_autorizado4");
                ReportPropertyChanged("nome_autorizado4");
                Onnome_autorizado4Changed();
            }
        }
        private global::System.String _nome_autorizado4;
        partial void Onnome_autorizado4Changing(global::System.String value);
        partial void Onnome_autorizado4Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_autorizado5 {
            get {
                return _nome_autorizado5;
            }
            set {
                Onnome_autorizado5Changing(value);
                ReportPropertyChanging("nome_autorizado5");
                _nome_autorizado5 = StructuralObject.SetValidValue(value, true, "nome_autorizado5");
                ReportPropertyChanged("nome_autorizado5");
                Onnome_autorizado5Changed();
            }
        }
        private global::System.String _nome_autorizado5;
        partial void Onnome_autorizado5Changing(global::System.String value);
        partial void Onnome_autorizado5Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_pais_exterior {
            get {
                return _nome_pais_exterior;
            }
            set {
                Onnome_pais_exteriorChanging(value);
                ReportPropertyChanging("nome_pais_exterior");
                _nome_pais_exterior = StructuralObject.SetValidValue(value, true, "nome_pais_exterior");
                ReportPropertyChanged("nome_pais_exterior");
                Onnome_pais_exteriorChanged();
            }
        }
        private global::System.String _nome_pais_exterior;
        partial void Onnome_pais_exteriorChanging(global::System.String value);
        partial void Onnome_pais_exteriorChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_cidade_ibge {
            get {
                return _nume_cidade_ibge;
            }
            set {
                Onnume_cidade_ibgeChanging(value);
                ReportPropertyChanging("nume_cidade_ibge");
                _nume_cidade_ibge = StructuralObject.SetValidValue(value, true, "nume_cidade_ibge");
                ReportPropertyChanged("nume_cidade_ibge");
                Onnume_cidade_ibgeChanged();
            }
        }
        private global::System.String _nume_cidade_ibge;
        partial void Onnume_cidade_ibgeChanging(global::System.String value);
        partial void Onnume_cidade_ibgeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_adicionais {
            get {
                return _obse_adicionais;
            }
            set {
                Onobse_adicionaisChanging(value);
                ReportPropertyChanging("obse_adicionais");
                _obse_adicionais = StructuralObject.SetValidValue(value, true, "obse_adicionais");
                ReportPropertyChanged("obse_adicionais");
                Onobse_adicionaisChanged();
            }
        }
        private global::System.String _obse_adicionais;
        partial void Onobse_adicionaisChanging(global::System.String value);
        partial void Onobse_adicionaisChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String refe_pessoal1 {
            get {
                return _refe_pessoal1;
            }
            set {
                Onrefe_pessoal1Changing(value);
                ReportPropertyChanging("refe_pessoal1");
                _refe_pessoal1 = StructuralObject.SetValidValue(value, true, "refe_pessoal1");
                ReportPropertyChanged("refe_pessoal1");
                Onrefe_pessoal1Changed();
            }
        }
        private global::System.String _refe_pessoal1;
        partial void Onrefe_pessoal1Changing(global::System.String value);
        partial void Onrefe_pessoal1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_nf_consumo {
            get {
                return _stat_nf_consumo;
            }
            set {
                Onstat_nf_consumoChanging(value);
                ReportPropertyChanging("stat_nf_consumo");
                _stat_nf_consumo = StructuralObject.SetValidValue(value, "stat_nf_consumo");
                ReportPropertyChanged("stat_nf_consumo");
                Onstat_nf_consumoChanged();
            }
        }
        private global::System.Boolean _stat_nf_consumo;
        partial void Onstat_nf_consumoChanging(global::System.Boolean value);
        partial void Onstat_nf_consumoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_rua {
            get {
                return _desc_rua;
            }
            set {
                Ondesc_ruaChanging(value);
                ReportPropertyChanging("desc_rua");
                _desc_rua = StructuralObject.SetValidValue(value, true, "desc_rua");
                ReportPropertyChanged("desc_rua");
                Ondesc_ruaChanged();
            }
        }
        private global::System.String _desc_rua;
        partial void Ondesc_ruaChanging(global::System.String value);
        partial void Ondesc_ruaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> limi_pre_pago {
            get {
                return _limi_pre_pago;
            }
            set {
                Onlimi_pre_pagoChanging(value);
                ReportPropertyChanging("limi_pre_pago");
                _limi_pre_pago = StructuralObject.SetValidValue(value, "limi_pre_pago");
                ReportPropertyChanged("limi_pre_pago");
                Onlimi_pre_pagoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _limi_pre_pago;
        partial void Onlimi_pre_pagoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onlimi_pre_pagoChanged();
    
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
    
        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "sistema_municipiogeral_relacionamento", "sistema_municipio")]
        public sistema_municipio sistema_municipio {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.sistema_municipio>("DalvatecModelo.sistema_municipiogeral_relacionamento", "sistema_municipio").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.sistema_municipio>("DalvatecModelo.sistema_municipiogeral_relacionamento", "sistema_municipio").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<sistema_municipio> sistema_municipioReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.sistema_municipio>("DalvatecModelo.sistema_municipiogeral_relacionamento", "sistema_municipio");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.sistema_municipio>("DalvatecModelo.sistema_municipiogeral_relacionamento", "sistema_municipio", value);
                }
            }
        }
    
        #endregion
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_contrato
        {
            get
            {
                return _tipo_contrato;
            }
            set
            {
                Ontipo_contratoChanging(value);
                ReportPropertyChanging("tipo_contrato");
                _tipo_contrato = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_contrato");
                ReportPropertyChanged("tipo_contrato");
                Ontipo_contratoChanged();
            }
        }
        private global::System.String _tipo_contrato;
        partial void Ontipo_contratoChanging(global::System.String value);
        partial void Ontipo_contratoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_cnae
        {
            get
            {
                return _codi_cnae;
            }
            set
            {
                Oncodi_cnaeChanging(value);
                ReportPropertyChanging("codi_cnae");
                _codi_cnae = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cnae");
                ReportPropertyChanged("codi_cnae");
                Oncodi_cnaeChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_cnae;
        partial void Oncodi_cnaeChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_cnaeChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_centro_custo
        {
            get
            {
                return _codi_centro_custo;
            }
            set
            {
                Oncodi_centro_custoChanging(value);
                ReportPropertyChanging("codi_centro_custo");
                _codi_centro_custo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo");
                ReportPropertyChanged("codi_centro_custo");
                Oncodi_centro_custoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_centro_custo;
        partial void Oncodi_centro_custoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_centro_custoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_conta_operacional
        {
            get
            {
                return _codi_conta_operacional;
            }
            set
            {
                Oncodi_conta_operacionalChanging(value);
                ReportPropertyChanging("codi_conta_operacional");
                _codi_conta_operacional = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional");
                ReportPropertyChanged("codi_conta_operacional");
                Oncodi_conta_operacionalChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_conta_operacional;
        partial void Oncodi_conta_operacionalChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_conta_operacionalChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_radar
        {
            get
            {
                return _codi_conta_radar;
            }
            set
            {
                Oncodi_conta_radarChanging(value);
                ReportPropertyChanging("codi_conta_radar");
                _codi_conta_radar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_radar");
                ReportPropertyChanged("codi_conta_radar");
                Oncodi_conta_radarChanged();
            }
        }
        private global::System.Int32 _codi_conta_radar;
        partial void Oncodi_conta_radarChanging(global::System.Int32 value);
        partial void Oncodi_conta_radarChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                Oncodi_veiculo_maquinaChanging(value);
                ReportPropertyChanging("codi_veiculo_maquina");
                _codi_veiculo_maquina = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                ReportPropertyChanged("codi_veiculo_maquina");
                Oncodi_veiculo_maquinaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_veiculo_maquina;
        partial void Oncodi_veiculo_maquinaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_veiculo_maquinaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_relacionamento
        {
            get
            {
                return _obse_relacionamento;
            }
            set
            {
                Onobse_relacionamentoChanging(value);
                ReportPropertyChanging("obse_relacionamento");
                _obse_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_relacionamento");
                ReportPropertyChanged("obse_relacionamento");
                Onobse_relacionamentoChanged();
            }
        }
        private global::System.String _obse_relacionamento;
        partial void Onobse_relacionamentoChanging(global::System.String value);
        partial void Onobse_relacionamentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_banco1
        {
            get
            {
                return _codi_banco1;
            }
            set
            {
                Oncodi_banco1Changing(value);
                ReportPropertyChanging("codi_banco1");
                _codi_banco1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco1");
                ReportPropertyChanged("codi_banco1");
                Oncodi_banco1Changed();
            }
        }
        private Nullable<global::System.Int16> _codi_banco1;
        partial void Oncodi_banco1Changing(Nullable<global::System.Int16> value);
        partial void Oncodi_banco1Changed();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_agencia1
        {
            get
            {
                return _nume_agencia1;
            }
            set
            {
                Onnume_agencia1Changing(value);
                ReportPropertyChanging("nume_agencia1");
                _nume_agencia1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_agencia1");
                ReportPropertyChanged("nume_agencia1");
                Onnume_agencia1Changed();
            }
        }
        private global::System.String _nume_agencia1;
        partial void Onnume_agencia1Changing(global::System.String value);
        partial void Onnume_agencia1Changed();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_conta1
        {
            get
            {
                return _nume_conta1;
            }
            set
            {
                Onnume_conta1Changing(value);
                ReportPropertyChanging("nume_conta1");
                _nume_conta1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_conta1");
                ReportPropertyChanged("nume_conta1");
                Onnume_conta1Changed();
            }
        }
        private global::System.String _nume_conta1;
        partial void Onnume_conta1Changing(global::System.String value);
        partial void Onnume_conta1Changed();
}
}
