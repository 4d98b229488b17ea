namespace Frota
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="geral_relacionamento")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class geral_relacionamento : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new geral_relacionamento object.
        /// </summary>
        /// <param name="codi_relacionamento">Initial value of the codi_relacionamento property.</param>
        public static geral_relacionamento Creategeral_relacionamento(global::System.Int16 codi_relacionamento)
        {
            geral_relacionamento geral_relacionamento = new geral_relacionamento();
            geral_relacionamento.codi_relacionamento = codi_relacionamento;
            return geral_relacionamento;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                if (_codi_relacionamento != value)
                {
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _nume_cpf = StructuralObject.SetValidValue(value, true, "nume_cpf");
                ReportPropertyChanged("nume_cpf");
                Onnume_cpfChanged();
            }
        }
        private global::System.String _nume_cpf;
        partial void Onnume_cpfChanging(global::System.String value);
        partial void Onnume_cpfChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_rg
        {
            get
            {
                return _nume_rg;
            }
            set
            {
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String mail_relacionamento
        {
            get
            {
                return _mail_relacionamento;
            }
            set
            {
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_ativo
        {
            get
            {
                return _stat_ativo;
            }
            set
            {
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_restricao
        {
            get
            {
                return _stat_restricao;
            }
            set
            {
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

        #endregion

    }
}
