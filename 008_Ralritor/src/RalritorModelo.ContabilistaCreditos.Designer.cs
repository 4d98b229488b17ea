using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor
{
    #region Entidades
    /// <summary>
    /// No Metadoc available
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_contabilista")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_contabilista : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_contabilista object.
        /// </summary>
        /// <param name="codi_contabilista">Initial value of the codi_contabilista property.</param>
        public static fiscal_contabilista Createfiscal_contabilista(global::System.Int16 codi_contabilista)
        {
            fiscal_contabilista fiscal_contabilista = new fiscal_contabilista();
            fiscal_contabilista.codi_contabilista = codi_contabilista;
            return fiscal_contabilista;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_contabilista
        {
            get
            {
                return _codi_contabilista;
            }
            set
            {
                if (_codi_contabilista != value)
                {
                    Oncodi_contabilistaChanging(value);
                    ReportPropertyChanging("codi_contabilista");
                    _codi_contabilista = StructuralObject.SetValidValue(value, "codi_contabilista");
                    ReportPropertyChanged("codi_contabilista");
                    Oncodi_contabilistaChanged();
                }
            }
        }
        private global::System.Int16 _codi_contabilista;
        partial void Oncodi_contabilistaChanging(global::System.Int16 value);
        partial void Oncodi_contabilistaChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_contabilista
        {
            get
            {
                return _nome_contabilista;
            }
            set
            {
                Onome_contabilistaChanging(value);
                ReportPropertyChanging("nome_contabilista");
                _nome_contabilista = StructuralObject.SetValidValue(value, true, "nome_contabilista");
                ReportPropertyChanged("nome_contabilista");
                Onome_contabilistaChanged();
            }
        }
        private global::System.String _nome_contabilista;
        partial void Onome_contabilistaChanging(global::System.String value);
        partial void Onome_contabilistaChanged();
    
        /// <summary>
        /// No Metadoc available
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
                Onume_cnpjChanging(value);
                ReportPropertyChanging("nume_cnpj");
                _nume_cnpj = StructuralObject.SetValidValue(value, true, "nume_cnpj");
                ReportPropertyChanged("nume_cnpj");
                Onume_cnpjChanged();
            }
        }
        private global::System.String _nume_cnpj;
        partial void Onume_cnpjChanging(global::System.String value);
        partial void Onume_cnpjChanged();
    
        /// <summary>
        /// No Metadoc available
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
                Onume_cpfChanging(value);
                ReportPropertyChanging("nume_cpf");
                _nume_cpf = StructuralObject.SetValidValue(value, true, "nume_cpf");
                ReportPropertyChanged("nume_cpf");
                Onume_cpfChanged();
            }
        }
        private global::System.String _nume_cpf;
        partial void Onume_cpfChanging(global::System.String value);
        partial void Onume_cpfChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_registro
        {
            get
            {
                return _nume_registro;
            }
            set
            {
                Onume_registroChanging(value);
                ReportPropertyChanging("nume_registro");
                _nume_registro = StructuralObject.SetValidValue(value, true, "nume_registro");
                ReportPropertyChanged("nume_registro");
                Onume_registroChanged();
            }
        }
        private global::System.String _nume_registro;
        partial void Onume_registroChanging(global::System.String value);
        partial void Onume_registroChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_telefone
        {
            get
            {
                return _nume_telefone;
            }
            set
            {
                Onume_telefoneChanging(value);
                ReportPropertyChanging("nume_telefone");
                _nume_telefone = StructuralObject.SetValidValue(value, true, "nume_telefone");
                ReportPropertyChanged("nume_telefone");
                Onume_telefoneChanged();
            }
        }
        private global::System.String _nume_telefone;
        partial void Onume_telefoneChanging(global::System.String value);
        partial void Onume_telefoneChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_fax
        {
            get
            {
                return _nume_fax;
            }
            set
            {
                Onume_faxChanging(value);
                ReportPropertyChanging("nume_fax");
                _nume_fax = StructuralObject.SetValidValue(value, true, "nume_fax");
                ReportPropertyChanged("nume_fax");
                Onume_faxChanged();
            }
        }
        private global::System.String _nume_fax;
        partial void Onume_faxChanging(global::System.String value);
        partial void Onume_faxChanged();
    
        /// <summary>
        /// No Metadoc available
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
        /// No Metadoc available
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
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_celular
        {
            get
            {
                return _nume_celular;
            }
            set
            {
                Onume_celularChanging(value);
                ReportPropertyChanging("nume_celular");
                _nume_celular = StructuralObject.SetValidValue(value, true, "nume_celular");
                ReportPropertyChanged("nume_celular");
                Onume_celularChanged();
            }
        }
        private global::System.String _nume_celular;
        partial void Onume_celularChanging(global::System.String value);
        partial void Onume_celularChanged();
    
        /// <summary>
        /// No Metadoc available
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
        /// No Metadoc available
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
        /// No Metadoc available
        /// </summary>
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
    
        /// <summary>
        /// No Metadoc available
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
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String mail_contabilista
        {
            get
            {
                return _mail_contabilista;
            }
            set
            {
                Onmail_contabilistaChanging(value);
                ReportPropertyChanging("mail_contabilista");
                _mail_contabilista = StructuralObject.SetValidValue(value, true, "mail_contabilista");
                ReportPropertyChanged("mail_contabilista");
                Onmail_contabilistaChanged();
            }
        }
        private global::System.String _mail_contabilista;
        partial void Onmail_contabilistaChanging(global::System.String value);
        partial void Onmail_contabilistaChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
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

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "sistema_municipiofiscal_contabilista", "sistema_municipio")]
        public sistema_municipio sistema_municipio
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.sistema_municipiofiscal_contabilista", "sistema_municipio").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.sistema_municipiofiscal_contabilista", "sistema_municipio").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<sistema_municipio> sistema_municipioReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.sistema_municipiofiscal_contabilista", "sistema_municipio");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_municipio>("RalritorModelo.sistema_municipiofiscal_contabilista", "sistema_municipio", value);
                }
            }
        }

        #endregion

    }
    /// <summary>
    /// No Metadoc available
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_cred_depreciacao_amortizacao")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_cred_depreciacao_amortizacao : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_cred_depreciacao_amortizacao object.
        /// </summary>
        /// <param name="codi_cred_depreciacao_amortizacao">Initial value of the codi_cred_depreciacao_amortizacao property.</param>
        /// <param name="valo_operacao">Initial value of the valo_operacao property.</param>
        /// <param name="parc_excluir_bc">Initial value of the parc_excluir_bc property.</param>
        /// <param name="valo_bc_pis_cofins">Initial value of the valo_bc_pis_cofins property.</param>
        /// <param name="perc_aliq_pis">Initial value of the perc_aliq_pis property.</param>
        /// <param name="valo_pis">Initial value of the valo_pis property.</param>
        /// <param name="perc_aliq_cofins">Initial value of the perc_aliq_cofins property.</param>
        /// <param name="valo_cofins">Initial value of the valo_cofins property.</param>
        public static fiscal_cred_depreciacao_amortizacao Createfiscal_cred_depreciacao_amortizacao(global::System.Int32 codi_cred_depreciacao_amortizacao, global::System.Decimal valo_operacao, global::System.Decimal parc_excluir_bc, global::System.Decimal valo_bc_pis_cofins, global::System.Decimal perc_aliq_pis, global::System.Decimal valo_pis, global::System.Decimal perc_aliq_cofins, global::System.Decimal valo_cofins)
        {
            fiscal_cred_depreciacao_amortizacao fiscal_cred_depreciacao_amortizacao = new fiscal_cred_depreciacao_amortizacao();
            fiscal_cred_depreciacao_amortizacao.codi_cred_depreciacao_amortizacao = codi_cred_depreciacao_amortizacao;
            fiscal_cred_depreciacao_amortizacao.valo_operacao = valo_operacao;
            fiscal_cred_depreciacao_amortizacao.parc_excluir_bc = parc_excluir_bc;
            fiscal_cred_depreciacao_amortizacao.valo_bc_pis_cofins = valo_bc_pis_cofins;
            fiscal_cred_depreciacao_amortizacao.perc_aliq_pis = perc_aliq_pis;
            fiscal_cred_depreciacao_amortizacao.valo_pis = valo_pis;
            fiscal_cred_depreciacao_amortizacao.perc_aliq_cofins = perc_aliq_cofins;
            fiscal_cred_depreciacao_amortizacao.valo_cofins = valo_cofins;
            return fiscal_cred_depreciacao_amortizacao;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_cred_depreciacao_amortizacao
        {
            get
            {
                return _codi_cred_depreciacao_amortizacao;
            }
            set
            {
                if (_codi_cred_depreciacao_amortizacao != value)
                {
                    Oncodi_cred_depreciacao_amortizacaoChanging(value);
                    ReportPropertyChanging("codi_cred_depreciacao_amortizacao");
                    _codi_cred_depreciacao_amortizacao = StructuralObject.SetValidValue(value, "codi_cred_depreciacao_amortizacao");
                    ReportPropertyChanged("codi_cred_depreciacao_amortizacao");
                    Oncodi_cred_depreciacao_amortizacaoChanged();
                }
            }
        }
        private global::System.Int32 _codi_cred_depreciacao_amortizacao;
        partial void Oncodi_cred_depreciacao_amortizacaoChanging(global::System.Int32 value);
        partial void Oncodi_cred_depreciacao_amortizacaoChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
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
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_operacao
        {
            get
            {
                return _data_operacao;
            }
            set
            {
                Ondata_operacaoChanging(value);
                ReportPropertyChanging("data_operacao");
                _data_operacao = StructuralObject.SetValidValue(value, "data_operacao");
                ReportPropertyChanged("data_operacao");
                Ondata_operacaoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_operacao;
        partial void Ondata_operacaoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_operacaoChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String natu_bc_credito
        {
            get
            {
                return _natu_bc_credito;
            }
            set
            {
                Onnatu_bc_creditoChanging(value);
                ReportPropertyChanging("natu_bc_credito");
                _natu_bc_credito = StructuralObject.SetValidValue(value, true, "natu_bc_credito");
                ReportPropertyChanged("natu_bc_credito");
                Onnatu_bc_creditoChanged();
            }
        }
        private global::System.String _natu_bc_credito;
        partial void Onnatu_bc_creditoChanging(global::System.String value);
        partial void Onnatu_bc_creditoChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String orig_credito
        {
            get
            {
                return _orig_credito;
            }
            set
            {
                Onorig_creditoChanging(value);
                ReportPropertyChanging("orig_credito");
                _orig_credito = StructuralObject.SetValidValue(value, true, "orig_credito");
                ReportPropertyChanged("orig_credito");
                Onorig_creditoChanged();
            }
        }
        private global::System.String _orig_credito;
        partial void Onorig_creditoChanging(global::System.String value);
        partial void Onorig_creditoChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String iden_bem_imobilizado
        {
            get
            {
                return _iden_bem_imobilizado;
            }
            set
            {
                Oniden_bem_imobilizadoChanging(value);
                ReportPropertyChanging("iden_bem_imobilizado");
                _iden_bem_imobilizado = StructuralObject.SetValidValue(value, true, "iden_bem_imobilizado");
                ReportPropertyChanged("iden_bem_imobilizado");
                Oniden_bem_imobilizadoChanged();
            }
        }
        private global::System.String _iden_bem_imobilizado;
        partial void Oniden_bem_imobilizadoChanging(global::System.String value);
        partial void Oniden_bem_imobilizadoChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_utilizacao_bem
        {
            get
            {
                return _tipo_utilizacao_bem;
            }
            set
            {
                Ontipo_utilizacao_bemChanging(value);
                ReportPropertyChanging("tipo_utilizacao_bem");
                _tipo_utilizacao_bem = StructuralObject.SetValidValue(value, true, "tipo_utilizacao_bem");
                ReportPropertyChanged("tipo_utilizacao_bem");
                Ontipo_utilizacao_bemChanged();
            }
        }
        private global::System.String _tipo_utilizacao_bem;
        partial void Ontipo_utilizacao_bemChanging(global::System.String value);
        partial void Ontipo_utilizacao_bemChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_bem_imobilizado
        {
            get
            {
                return _desc_bem_imobilizado;
            }
            set
            {
                Ondesc_bem_imobilizadoChanging(value);
                ReportPropertyChanging("desc_bem_imobilizado");
                _desc_bem_imobilizado = StructuralObject.SetValidValue(value, true, "desc_bem_imobilizado");
                ReportPropertyChanged("desc_bem_imobilizado");
                Ondesc_bem_imobilizadoChanged();
            }
        }
        private global::System.String _desc_bem_imobilizado;
        partial void Ondesc_bem_imobilizadoChanging(global::System.String value);
        partial void Ondesc_bem_imobilizadoChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_operacao
        {
            get
            {
                return _valo_operacao;
            }
            set
            {
                Onvalo_operacaoChanging(value);
                ReportPropertyChanging("valo_operacao");
                _valo_operacao = StructuralObject.SetValidValue(value, "valo_operacao");
                ReportPropertyChanged("valo_operacao");
                Onvalo_operacaoChanged();
            }
        }
        private global::System.Decimal _valo_operacao;
        partial void Onvalo_operacaoChanging(global::System.Decimal value);
        partial void Onvalo_operacaoChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal parc_excluir_bc
        {
            get
            {
                return _parc_excluir_bc;
            }
            set
            {
                Onparc_excluir_bcChanging(value);
                ReportPropertyChanging("parc_excluir_bc");
                _parc_excluir_bc = StructuralObject.SetValidValue(value, "parc_excluir_bc");
                ReportPropertyChanged("parc_excluir_bc");
                Onparc_excluir_bcChanged();
            }
        }
        private global::System.Decimal _parc_excluir_bc;
        partial void Onparc_excluir_bcChanging(global::System.Decimal value);
        partial void Onparc_excluir_bcChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_st_pis_cofins
        {
            get
            {
                return _codi_st_pis_cofins;
            }
            set
            {
                Oncodi_st_pis_cofinsChanging(value);
                ReportPropertyChanging("codi_st_pis_cofins");
                _codi_st_pis_cofins = StructuralObject.SetValidValue(value, "codi_st_pis_cofins");
                ReportPropertyChanged("codi_st_pis_cofins");
                Oncodi_st_pis_cofinsChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_st_pis_cofins;
        partial void Oncodi_st_pis_cofinsChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_st_pis_cofinsChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_bc_pis_cofins
        {
            get
            {
                return _valo_bc_pis_cofins;
            }
            set
            {
                Onvalo_bc_pis_cofinsChanging(value);
                ReportPropertyChanging("valo_bc_pis_cofins");
                _valo_bc_pis_cofins = StructuralObject.SetValidValue(value, "valo_bc_pis_cofins");
                ReportPropertyChanged("valo_bc_pis_cofins");
                Onvalo_bc_pis_cofinsChanged();
            }
        }
        private global::System.Decimal _valo_bc_pis_cofins;
        partial void Onvalo_bc_pis_cofinsChanging(global::System.Decimal value);
        partial void Onvalo_bc_pis_cofinsChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_aliq_pis
        {
            get
            {
                return _perc_aliq_pis;
            }
            set
            {
                Onperc_aliq_pisChanging(value);
                ReportPropertyChanging("perc_aliq_pis");
                _perc_aliq_pis = StructuralObject.SetValidValue(value, "perc_aliq_pis");
                ReportPropertyChanged("perc_aliq_pis");
                Onperc_aliq_pisChanged();
            }
        }
        private global::System.Decimal _perc_aliq_pis;
        partial void Onperc_aliq_pisChanging(global::System.Decimal value);
        partial void Onperc_aliq_pisChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_pis
        {
            get
            {
                return _valo_pis;
            }
            set
            {
                Onvalo_pisChanging(value);
                ReportPropertyChanging("valo_pis");
                _valo_pis = StructuralObject.SetValidValue(value, "valo_pis");
                ReportPropertyChanged("valo_pis");
                Onvalo_pisChanged();
            }
        }
        private global::System.Decimal _valo_pis;
        partial void Onvalo_pisChanging(global::System.Decimal value);
        partial void Onvalo_pisChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_aliq_cofins
        {
            get
            {
                return _perc_aliq_cofins;
            }
            set
            {
                Onperc_aliq_cofinsChanging(value);
                ReportPropertyChanging("perc_aliq_cofins");
                _perc_aliq_cofins = StructuralObject.SetValidValue(value, "perc_aliq_cofins");
                ReportPropertyChanged("perc_aliq_cofins");
                Onperc_aliq_cofinsChanged();
            }
        }
        private global::System.Decimal _perc_aliq_cofins;
        partial void Onperc_aliq_cofinsChanging(global::System.Decimal value);
        partial void Onperc_aliq_cofinsChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_cofins
        {
            get
            {
                return _valo_cofins;
            }
            set
            {
                Onvalo_cofinsChanging(value);
                ReportPropertyChanging("valo_cofins");
                _valo_cofins = StructuralObject.SetValidValue(value, "valo_cofins");
                ReportPropertyChanged("valo_cofins");
                Onvalo_cofinsChanged();
            }
        }
        private global::System.Decimal _valo_cofins;
        partial void Onvalo_cofinsChanging(global::System.Decimal value);
        partial void Onvalo_cofinsChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_documento
        {
            get
            {
                return _obse_documento;
            }
            set
            {
                Onobse_documentoChanging(value);
                ReportPropertyChanging("obse_documento");
                _obse_documento = StructuralObject.SetValidValue(value, true, "obse_documento");
                ReportPropertyChanged("obse_documento");
                Onobse_documentoChanged();
            }
        }
        private global::System.String _obse_documento;
        partial void Onobse_documentoChanging(global::System.String value);
        partial void Onobse_documentoChanged();

        #endregion

    }
    /// <summary>
    /// No Metadoc available
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_credito_pis_cofins")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_credito_pis_cofins : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_credito_pis_cofins object.
        /// </summary>
        /// <param name="codi_credito_pis_cofins">Initial value of the codi_credito_pis_cofins property.</param>
        /// <param name="valo_credito_total">Initial value of the valo_credito_total property.</param>
        /// <param name="valo_utilizado_antes">Initial value of the valo_utilizado_antes property.</param>
        /// <param name="valo_utilizado_periodo">Initial value of the valo_utilizado_periodo property.</param>
        /// <param name="tipo_credito">Initial value of the tipo_credito property.</param>
        /// <param name="valo_saldo_disponivel">Initial value of the valo_saldo_disponivel property.</param>
        public static fiscal_credito_pis_cofins Createfiscal_credito_pis_cofins(global::System.Int32 codi_credito_pis_cofins, global::System.Decimal valo_credito_total, global::System.Decimal valo_utilizado_antes, global::System.Decimal valo_utilizado_periodo, global::System.String tipo_credito, global::System.Decimal valo_saldo_disponivel)
        {
            fiscal_credito_pis_cofins fiscal_credito_pis_cofins = new fiscal_credito_pis_cofins();
            fiscal_credito_pis_cofins.codi_credito_pis_cofins = codi_credito_pis_cofins;
            fiscal_credito_pis_cofins.valo_credito_total = valo_credito_total;
            fiscal_credito_pis_cofins.valo_utilizado_antes = valo_utilizado_antes;
            fiscal_credito_pis_cofins.valo_utilizado_periodo = valo_utilizado_periodo;
            fiscal_credito_pis_cofins.tipo_credito = tipo_credito;
            fiscal_credito_pis_cofins.valo_saldo_disponivel = valo_saldo_disponivel;
            return fiscal_credito_pis_cofins;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_credito_pis_cofins
        {
            get
            {
                return _codi_credito_pis_cofins;
            }
            set
            {
                if (_codi_credito_pis_cofins != value)
                {
                    Oncodi_credito_pis_cofinsChanging(value);
                    ReportPropertyChanging("codi_credito_pis_cofins");
                    _codi_credito_pis_cofins = StructuralObject.SetValidValue(value, "codi_credito_pis_cofins");
                    ReportPropertyChanged("codi_credito_pis_cofins");
                    Oncodi_credito_pis_cofinsChanged();
                }
            }
        }
        private global::System.Int32 _codi_credito_pis_cofins;
        partial void Oncodi_credito_pis_cofinsChanging(global::System.Int32 value);
        partial void Oncodi_credito_pis_cofinsChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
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
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_utilizacao_credito
        {
            get
            {
                return _data_utilizacao_credito;
            }
            set
            {
                Ondata_utilizacao_creditoChanging(value);
                ReportPropertyChanging("data_utilizacao_credito");
                _data_utilizacao_credito = StructuralObject.SetValidValue(value, "data_utilizacao_credito");
                ReportPropertyChanged("data_utilizacao_credito");
                Ondata_utilizacao_creditoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_utilizacao_credito;
        partial void Ondata_utilizacao_creditoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_utilizacao_creditoChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_credito_total
        {
            get
            {
                return _valo_credito_total;
            }
            set
            {
                Onvalo_credito_totalChanging(value);
                ReportPropertyChanging("valo_credito_total");
                _valo_credito_total = StructuralObject.SetValidValue(value, "valo_credito_total");
                ReportPropertyChanged("valo_credito_total");
                Onvalo_credito_totalChanged();
            }
        }
        private global::System.Decimal _valo_credito_total;
        partial void Onvalo_credito_totalChanging(global::System.Decimal value);
        partial void Onvalo_credito_totalChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_utilizado_antes
        {
            get
            {
                return _valo_utilizado_antes;
            }
            set
            {
                Onvalo_utilizado_antesChanging(value);
                ReportPropertyChanging("valo_utilizado_antes");
                _valo_utilizado_antes = StructuralObject.SetValidValue(value, "valo_utilizado_antes");
                ReportPropertyChanged("valo_utilizado_antes");
                Onvalo_utilizado_antesChanged();
            }
        }
        private global::System.Decimal _valo_utilizado_antes;
        partial void Onvalo_utilizado_antesChanging(global::System.Decimal value);
        partial void Onvalo_utilizado_antesChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_utilizado_periodo
        {
            get
            {
                return _valo_utilizado_periodo;
            }
            set
            {
                Onvalo_utilizado_periodoChanging(value);
                ReportPropertyChanging("valo_utilizado_periodo");
                _valo_utilizado_periodo = StructuralObject.SetValidValue(value, "valo_utilizado_periodo");
                ReportPropertyChanged("valo_utilizado_periodo");
                Onvalo_utilizado_periodoChanged();
            }
        }
        private global::System.Decimal _valo_utilizado_periodo;
        partial void Onvalo_utilizado_periodoChanging(global::System.Decimal value);
        partial void Onvalo_utilizado_periodoChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_tributo
        {
            get
            {
                return _tipo_tributo;
            }
            set
            {
                Ontipo_tributoChanging(value);
                ReportPropertyChanging("tipo_tributo");
                _tipo_tributo = StructuralObject.SetValidValue(value, true, "tipo_tributo");
                ReportPropertyChanged("tipo_tributo");
                Ontipo_tributoChanged();
            }
        }
        private global::System.String _tipo_tributo;
        partial void Ontipo_tributoChanging(global::System.String value);
        partial void Ontipo_tributoChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String hist_lancamento
        {
            get
            {
                return _hist_lancamento;
            }
            set
            {
                Onhist_lancamentoChanging(value);
                ReportPropertyChanging("hist_lancamento");
                _hist_lancamento = StructuralObject.SetValidValue(value, true, "hist_lancamento");
                ReportPropertyChanged("hist_lancamento");
                Onhist_lancamentoChanged();
            }
        }
        private global::System.String _hist_lancamento;
        partial void Onhist_lancamentoChanging(global::System.String value);
        partial void Onhist_lancamentoChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String tipo_credito
        {
            get
            {
                return _tipo_credito;
            }
            set
            {
                Ontipo_creditoChanging(value);
                ReportPropertyChanging("tipo_credito");
                _tipo_credito = StructuralObject.SetValidValue(value, false, "tipo_credito");
                ReportPropertyChanged("tipo_credito");
                Ontipo_creditoChanged();
            }
        }
        private global::System.String _tipo_credito;
        partial void Ontipo_creditoChanging(global::System.String value);
        partial void Ontipo_creditoChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String peri_apuracao_credito
        {
            get
            {
                return _peri_apuracao_credito;
            }
            set
            {
                Onperi_apuracao_creditoChanging(value);
                ReportPropertyChanging("peri_apuracao_credito");
                _peri_apuracao_credito = StructuralObject.SetValidValue(value, true, "peri_apuracao_credito");
                ReportPropertyChanged("peri_apuracao_credito");
                Onperi_apuracao_creditoChanged();
            }
        }
        private global::System.String _peri_apuracao_credito;
        partial void Onperi_apuracao_creditoChanging(global::System.String value);
        partial void Onperi_apuracao_creditoChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_saldo_disponivel
        {
            get
            {
                return _valo_saldo_disponivel;
            }
            set
            {
                Onvalo_saldo_disponivelChanging(value);
                ReportPropertyChanging("valo_saldo_disponivel");
                _valo_saldo_disponivel = StructuralObject.SetValidValue(value, "valo_saldo_disponivel");
                ReportPropertyChanged("valo_saldo_disponivel");
                Onvalo_saldo_disponivelChanged();
            }
        }
        private global::System.Decimal _valo_saldo_disponivel;
        partial void Onvalo_saldo_disponivelChanging(global::System.Decimal value);
        partial void Onvalo_saldo_disponivelChanged();

        #endregion

    }

    #endregion

    #region Associações
    
    #endregion
}
