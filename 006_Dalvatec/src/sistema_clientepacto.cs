using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="sistema_clientepacto")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_clientepacto : EntityObject
    {
        public static sistema_clientepacto Createsistema_clientepacto(global::System.Int16 codi_clientepacto)
        {
            sistema_clientepacto sistema_clientepacto = new sistema_clientepacto();
            sistema_clientepacto.codi_clientepacto = codi_clientepacto;
            return sistema_clientepacto;
        }

        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_clientepacto
        {
            get
            {
                return _codi_clientepacto;
            }
            set
            {
                if (_codi_clientepacto != value)
                {
                    Oncodi_clientepactoChanging(value);
                    ReportPropertyChanging("codi_clientepacto");
                    _codi_clientepacto = StructuralObject.SetValidValue(value, "codi_clientepacto");
                    ReportPropertyChanged("codi_clientepacto");
                    Oncodi_clientepactoChanged();
                }
            }
        }
        private global::System.Int16 _codi_clientepacto;
        partial void Oncodi_clientepactoChanging(global::System.Int16 value);
        partial void Oncodi_clientepactoChanged();
    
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
        public global::System.String nume_cnpj
        {
            get
            {
                return _nume_cnpj;
            }
            set
            {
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_nume
        {
            get
            {
                return _ende_nume;
            }
            set
            {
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
        public global::System.String mail_clientepacto
        {
            get
            {
                return _mail_clientepacto;
            }
            set
            {
                Onmail_clientepactoChanging(value);
                ReportPropertyChanging("mail_clientepacto");
                _mail_clientepacto = StructuralObject.SetValidValue(value, true, "mail_clientepacto");
                ReportPropertyChanged("mail_clientepacto");
                Onmail_clientepactoChanged();
            }
        }
        private global::System.String _mail_clientepacto;
        partial void Onmail_clientepactoChanging(global::System.String value);
        partial void Onmail_clientepactoChanged();
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_periodo_ativo
        {
            get
            {
                return _data_periodo_ativo;
            }
            set
            {
                Ondata_periodo_ativoChanging(value);
                ReportPropertyChanging("data_periodo_ativo");
                _data_periodo_ativo = StructuralObject.SetValidValue(value, "data_periodo_ativo");
                ReportPropertyChanged("data_periodo_ativo");
                Ondata_periodo_ativoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_periodo_ativo;
        partial void Ondata_periodo_ativoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_periodo_ativoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_versao_instalada
        {
            get
            {
                return _nume_versao_instalada;
            }
            set
            {
                Onnume_versao_instaladaChanging(value);
                ReportPropertyChanging("nume_versao_instalada");
                _nume_versao_instalada = StructuralObject.SetValidValue(value, true, "nume_versao_instalada");
                ReportPropertyChanged("nume_versao_instalada");
                Onnume_versao_instaladaChanged();
            }
        }
        private global::System.String _nume_versao_instalada;
        partial void Onnume_versao_instaladaChanging(global::System.String value);
        partial void Onnume_versao_instaladaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_versao_contacerta
        {
            get
            {
                return _nume_versao_contacerta;
            }
            set
            {
                Onnume_versao_contacertaChanging(value);
                ReportPropertyChanging("nume_versao_contacerta");
                _nume_versao_contacerta = StructuralObject.SetValidValue(value, true, "nume_versao_contacerta");
                ReportPropertyChanged("nume_versao_contacerta");
                Onnume_versao_contacertaChanged();
            }
        }
        private global::System.String _nume_versao_contacerta;
        partial void Onnume_versao_contacertaChanging(global::System.String value);
        partial void Onnume_versao_contacertaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_versao_gdoc
        {
            get
            {
                return _nume_versao_gdoc;
            }
            set
            {
                Onnume_versao_gdocChanging(value);
                ReportPropertyChanging("nume_versao_gdoc");
                _nume_versao_gdoc = StructuralObject.SetValidValue(value, true, "nume_versao_gdoc");
                ReportPropertyChanged("nume_versao_gdoc");
                Onnume_versao_gdocChanged();
            }
        }
        private global::System.String _nume_versao_gdoc;
        partial void Onnume_versao_gdocChanging(global::System.String value);
        partial void Onnume_versao_gdocChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_versao_gourmet
        {
            get
            {
                return _nume_versao_gourmet;
            }
            set
            {
                Onnume_versao_gourmetChanging(value);
                ReportPropertyChanging("nume_versao_gourmet");
                _nume_versao_gourmet = StructuralObject.SetValidValue(value, true, "nume_versao_gourmet");
                ReportPropertyChanged("nume_versao_gourmet");
                Onnume_versao_gourmetChanged();
            }
        }
        private global::System.String _nume_versao_gourmet;
        partial void Onnume_versao_gourmetChanging(global::System.String value);
        partial void Onnume_versao_gourmetChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_versao_personal
        {
            get
            {
                return _nume_versao_personal;
            }
            set
            {
                Onnume_versao_personalChanging(value);
                ReportPropertyChanging("nume_versao_personal");
                _nume_versao_personal = StructuralObject.SetValidValue(value, true, "nume_versao_personal");
                ReportPropertyChanged("nume_versao_personal");
                Onnume_versao_personalChanged();
            }
        }
        private global::System.String _nume_versao_personal;
        partial void Onnume_versao_personalChanging(global::System.String value);
        partial void Onnume_versao_personalChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String vali_licenca_cash
        {
            get
            {
                return _vali_licenca_cash;
            }
            set
            {
                Onvali_licenca_cashChanging(value);
                ReportPropertyChanging("vali_licenca_cash");
                _vali_licenca_cash = StructuralObject.SetValidValue(value, true, "vali_licenca_cash");
                ReportPropertyChanged("vali_licenca_cash");
                Onvali_licenca_cashChanged();
            }
        }
        private global::System.String _vali_licenca_cash;
        partial void Onvali_licenca_cashChanging(global::System.String value);
        partial void Onvali_licenca_cashChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String vali_licenca_contacerta
        {
            get
            {
                return _vali_licenca_contacerta;
            }
            set
            {
                Onvali_licenca_contacertaChanging(value);
                ReportPropertyChanging("vali_licenca_contacerta");
                _vali_licenca_contacerta = StructuralObject.SetValidValue(value, true, "vali_licenca_contacerta");
                ReportPropertyChanged("vali_licenca_contacerta");
                Onvali_licenca_contacertaChanged();
            }
        }
        private global::System.String _vali_licenca_contacerta;
        partial void Onvali_licenca_contacertaChanging(global::System.String value);
        partial void Onvali_licenca_contacertaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String vali_licenca_dalvatec
        {
            get
            {
                return _vali_licenca_dalvatec;
            }
            set
            {
                Onvali_licenca_dalvatecChanging(value);
                ReportPropertyChanging("vali_licenca_dalvatec");
                _vali_licenca_dalvatec = StructuralObject.SetValidValue(value, true, "vali_licenca_dalvatec");
                ReportPropertyChanged("vali_licenca_dalvatec");
                Onvali_licenca_dalvatecChanged();
            }
        }
        private global::System.String _vali_licenca_dalvatec;
        partial void Onvali_licenca_dalvatecChanging(global::System.String value);
        partial void Onvali_licenca_dalvatecChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String vali_licenca_epark
        {
            get
            {
                return _vali_licenca_epark;
            }
            set
            {
                Onvali_licenca_eparkChanging(value);
                ReportPropertyChanging("vali_licenca_epark");
                _vali_licenca_epark = StructuralObject.SetValidValue(value, true, "vali_licenca_epark");
                ReportPropertyChanged("vali_licenca_epark");
                Onvali_licenca_eparkChanged();
            }
        }
        private global::System.String _vali_licenca_epark;
        partial void Onvali_licenca_eparkChanging(global::System.String value);
        partial void Onvali_licenca_eparkChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String vali_licenca_farms
        {
            get
            {
                return _vali_licenca_farms;
            }
            set
            {
                Onvali_licenca_farmsChanging(value);
                ReportPropertyChanging("vali_licenca_farms");
                _vali_licenca_farms = StructuralObject.SetValidValue(value, true, "vali_licenca_farms");
                ReportPropertyChanged("vali_licenca_farms");
                Onvali_licenca_farmsChanged();
            }
        }
        private global::System.String _vali_licenca_farms;
        partial void Onvali_licenca_farmsChanging(global::System.String value);
        partial void Onvali_licenca_farmsChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String vali_licenca_frota
        {
            get
            {
                return _vali_licenca_frota;
            }
            set
            {
                Onvali_licenca_frotaChanging(value);
                ReportPropertyChanging("vali_licenca_frota");
                _vali_licenca_frota = StructuralObject.SetValidValue(value, true, "vali_licenca_frota");
                ReportPropertyChanged("vali_licenca_frota");
                Onvali_licenca_frotaChanged();
            }
        }
        private global::System.String _vali_licenca_frota;
        partial void Onvali_licenca_frotaChanging(global::System.String value);
        partial void Onvali_licenca_frotaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String vali_licenca_gdoc
        {
            get
            {
                return _vali_licenca_gdoc;
            }
            set
            {
                Onvali_licenca_gdocChanging(value);
                ReportPropertyChanging("vali_licenca_gdoc");
                _vali_licenca_gdoc = StructuralObject.SetValidValue(value, true, "vali_licenca_gdoc");
                ReportPropertyChanged("vali_licenca_gdoc");
                Onvali_licenca_gdocChanged();
            }
        }
        private global::System.String _vali_licenca_gdoc;
        partial void Onvali_licenca_gdocChanging(global::System.String value);
        partial void Onvali_licenca_gdocChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String vali_licenca_gourmet
        {
            get
            {
                return _vali_licenca_gourmet;
            }
            set
            {
                Onvali_licenca_gourmetChanging(value);
                ReportPropertyChanging("vali_licenca_gourmet");
                _vali_licenca_gourmet = StructuralObject.SetValidValue(value, true, "vali_licenca_gourmet");
                ReportPropertyChanged("vali_licenca_gourmet");
                Onvali_licenca_gourmetChanged();
            }
        }
        private global::System.String _vali_licenca_gourmet;
        partial void Onvali_licenca_gourmetChanging(global::System.String value);
        partial void Onvali_licenca_gourmetChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String vali_licenca_hospedare
        {
            get
            {
                return _vali_licenca_hospedare;
            }
            set
            {
                Onvali_licenca_hospedareChanging(value);
                ReportPropertyChanging("vali_licenca_hospedare");
                _vali_licenca_hospedare = StructuralObject.SetValidValue(value, true, "vali_licenca_hospedare");
                ReportPropertyChanged("vali_licenca_hospedare");
                Onvali_licenca_hospedareChanged();
            }
        }
        private global::System.String _vali_licenca_hospedare;
        partial void Onvali_licenca_hospedareChanging(global::System.String value);
        partial void Onvali_licenca_hospedareChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String vali_licenca_multitaxi
        {
            get
            {
                return _vali_licenca_multitaxi;
            }
            set
            {
                Onvali_licenca_multitaxiChanging(value);
                ReportPropertyChanging("vali_licenca_multitaxi");
                _vali_licenca_multitaxi = StructuralObject.SetValidValue(value, true, "vali_licenca_multitaxi");
                ReportPropertyChanged("vali_licenca_multitaxi");
                Onvali_licenca_multitaxiChanged();
            }
        }
        private global::System.String _vali_licenca_multitaxi;
        partial void Onvali_licenca_multitaxiChanging(global::System.String value);
        partial void Onvali_licenca_multitaxiChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String vali_licenca_personal
        {
            get
            {
                return _vali_licenca_personal;
            }
            set
            {
                Onvali_licenca_personalChanging(value);
                ReportPropertyChanging("vali_licenca_personal");
                _vali_licenca_personal = StructuralObject.SetValidValue(value, true, "vali_licenca_personal");
                ReportPropertyChanged("vali_licenca_personal");
                Onvali_licenca_personalChanged();
            }
        }
        private global::System.String _vali_licenca_personal;
        partial void Onvali_licenca_personalChanging(global::System.String value);
        partial void Onvali_licenca_personalChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String vali_licenca_ralritor
        {
            get
            {
                return _vali_licenca_ralritor;
            }
            set
            {
                Onvali_licenca_ralritorChanging(value);
                ReportPropertyChanging("vali_licenca_ralritor");
                _vali_licenca_ralritor = StructuralObject.SetValidValue(value, true, "vali_licenca_ralritor");
                ReportPropertyChanged("vali_licenca_ralritor");
                Onvali_licenca_ralritorChanged();
            }
        }
        private global::System.String _vali_licenca_ralritor;
        partial void Onvali_licenca_ralritorChanging(global::System.String value);
        partial void Onvali_licenca_ralritorChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String vali_licenca_suprapdv
        {
            get
            {
                return _vali_licenca_suprapdv;
            }
            set
            {
                Onvali_licenca_suprapdvChanging(value);
                ReportPropertyChanging("vali_licenca_suprapdv");
                _vali_licenca_suprapdv = StructuralObject.SetValidValue(value, true, "vali_licenca_suprapdv");
                ReportPropertyChanged("vali_licenca_suprapdv");
                Onvali_licenca_suprapdvChanged();
            }
        }
        private global::System.String _vali_licenca_suprapdv;
        partial void Onvali_licenca_suprapdvChanging(global::System.String value);
        partial void Onvali_licenca_suprapdvChanged();

        #endregion
    }
}
