[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("DalvatecModelo", "geral_motorista_operadorgeral_veiculo_maquina", "geral_motorista_operador", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Dalvatec.geral_motorista_operador), "geral_veiculo_maquina", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Dalvatec.geral_veiculo_maquina), true)]

namespace Dalvatec
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    #pragma warning disable 1591

    /// <summary>
    /// Nenhuma documentação disponível.
    /// </summary>
    /// <KeyProperties>
    /// codi_transportadora
    /// </KeyProperties>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="geral_transportadora")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class geral_transportadora : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Criar um novo objeto geral_transportadora.
        /// </summary>
        /// <param name="codi_transportadora">Valor inicial da propriedade codi_transportadora.</param>
        public static geral_transportadora Creategeral_transportadora(global::System.Int16 codi_transportadora)
        {
            geral_transportadora geral_transportadora = new geral_transportadora();
            geral_transportadora.codi_transportadora = codi_transportadora;
            return geral_transportadora;
        }
        #endregion
        
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_transportadora
        {
            get
            {
                return _codi_transportadora;
            }
            set
            {
                if (_codi_transportadora != value)
                {
                    ReportPropertyChanging("codi_transportadora");
                    _codi_transportadora = StructuralObject.SetValidValue(value, "codi_transportadora");
                    ReportPropertyChanged("codi_transportadora");
                }
            }
        }
        private global::System.Int16 _codi_transportadora;
    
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
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_transportadora
        {
            get
            {
                return _nome_transportadora;
            }
            set
            {
                ReportPropertyChanging("nome_transportadora");
                _nome_transportadora = StructuralObject.SetValidValue(value, true, "nome_transportadora");
                ReportPropertyChanged("nome_transportadora");
            }
        }
        private global::System.String _nome_transportadora;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_transportadora
        {
            get
            {
                return _tipo_transportadora;
            }
            set
            {
                ReportPropertyChanging("tipo_transportadora");
                _tipo_transportadora = StructuralObject.SetValidValue(value, true, "tipo_transportadora");
                ReportPropertyChanged("tipo_transportadora");
            }
        }
        private global::System.String _tipo_transportadora;
    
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
                ReportPropertyChanging("nume_cpf");
                _nume_cpf = StructuralObject.SetValidValue(value, true, "nume_cpf");
                ReportPropertyChanged("nume_cpf");
            }
        }
        private global::System.String _nume_cpf;
    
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
                ReportPropertyChanging("nume_cnpj");
                _nume_cnpj = StructuralObject.SetValidValue(value, true, "nume_cnpj");
                ReportPropertyChanged("nume_cnpj");
            }
        }
        private global::System.String _nume_cnpj;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_transportadora
        {
            get
            {
                return _ende_transportadora;
            }
            set
            {
                ReportPropertyChanging("ende_transportadora");
                _ende_transportadora = StructuralObject.SetValidValue(value, true, "ende_transportadora");
                ReportPropertyChanged("ende_transportadora");
            }
        }
        private global::System.String _ende_transportadora;
    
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
                ReportPropertyChanging("ende_nume");
                _ende_nume = StructuralObject.SetValidValue(value, true, "ende_nume");
                ReportPropertyChanged("ende_nume");
            }
        }
        private global::System.String _ende_nume;
    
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
                ReportPropertyChanging("ende_complemento");
                _ende_complemento = StructuralObject.SetValidValue(value, true, "ende_complemento");
                ReportPropertyChanged("ende_complemento");
            }
        }
        private global::System.String _ende_complemento;
    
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
                ReportPropertyChanging("ende_bairro");
                _ende_bairro = StructuralObject.SetValidValue(value, true, "ende_bairro");
                ReportPropertyChanged("ende_bairro");
            }
        }
        private global::System.String _ende_bairro;
    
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
                ReportPropertyChanging("codi_municipio");
                _codi_municipio = StructuralObject.SetValidValue(value, "codi_municipio");
                ReportPropertyChanged("codi_municipio");
            }
        }
        private Nullable<global::System.Int16> _codi_municipio;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> stat_contribuinte_icms
        {
            get
            {
                return _stat_contribuinte_icms;
            }
            set
            {
                ReportPropertyChanging("stat_contribuinte_icms");
                _stat_contribuinte_icms = StructuralObject.SetValidValue(value, "stat_contribuinte_icms");
                ReportPropertyChanged("stat_contribuinte_icms");
            }
        }
        private Nullable<global::System.Boolean> _stat_contribuinte_icms;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_inscricao_estadual
        {
            get
            {
                return _nume_inscricao_estadual;
            }
            set
            {
                ReportPropertyChanging("nume_inscricao_estadual");
                _nume_inscricao_estadual = StructuralObject.SetValidValue(value, true, "nume_inscricao_estadual");
                ReportPropertyChanged("nume_inscricao_estadual");
            }
        }
        private global::System.String _nume_inscricao_estadual;
    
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
                ReportPropertyChanging("ende_cep");
                _ende_cep = StructuralObject.SetValidValue(value, true, "ende_cep");
                ReportPropertyChanged("ende_cep");
            }
        }
        private global::System.String _ende_cep;
    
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
                ReportPropertyChanging("fone_primario");
                _fone_primario = StructuralObject.SetValidValue(value, true, "fone_primario");
                ReportPropertyChanged("fone_primario");
            }
        }
        private global::System.String _fone_primario;
    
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
                ReportPropertyChanging("fone_secundario");
                _fone_secundario = StructuralObject.SetValidValue(value, true, "fone_secundario");
                ReportPropertyChanged("fone_secundario");
            }
        }
        private global::System.String _fone_secundario;
    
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
                ReportPropertyChanging("fone_celular");
                _fone_celular = StructuralObject.SetValidValue(value, true, "fone_celular");
                ReportPropertyChanged("fone_celular");
            }
        }
        private global::System.String _fone_celular;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_transportadora
        {
            get
            {
                return _obse_transportadora;
            }
            set
            {
                ReportPropertyChanging("obse_transportadora");
                _obse_transportadora = StructuralObject.SetValidValue(value, true, "obse_transportadora");
                ReportPropertyChanged("obse_transportadora");
            }
        }
        private global::System.String _obse_transportadora;

        #endregion


    }
    /// <summary>
    /// Nenhuma documentação disponível.
    /// </summary>
    /// <KeyProperties>
    /// codi_unidade_medida
    /// </KeyProperties>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="geral_unidade_medida")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class geral_unidade_medida : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Criar um novo objeto geral_unidade_medida.
        /// </summary>
        /// <param name="codi_unidade_medida">Valor inicial da propriedade codi_unidade_medida.</param>
        public static geral_unidade_medida Creategeral_unidade_medida(global::System.Int16 codi_unidade_medida)
        {
            geral_unidade_medida geral_unidade_medida = new geral_unidade_medida();
            geral_unidade_medida.codi_unidade_medida = codi_unidade_medida;
            return geral_unidade_medida;
        }
        #endregion
        
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_unidade_medida
        {
            get
            {
                return _codi_unidade_medida;
            }
            set
            {
                if (_codi_unidade_medida != value)
                {
                    ReportPropertyChanging("codi_unidade_medida");
                    _codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
                    ReportPropertyChanged("codi_unidade_medida");
                }
            }
        }
        private global::System.Int16 _codi_unidade_medida;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String unid_medida
        {
            get
            {
                return _unid_medida;
            }
            set
            {
                ReportPropertyChanging("unid_medida");
                _unid_medida = StructuralObject.SetValidValue(value, true, "unid_medida");
                ReportPropertyChanged("unid_medida");
            }
        }
        private global::System.String _unid_medida;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_unidade_medida
        {
            get
            {
                return _desc_unidade_medida;
            }
            set
            {
                ReportPropertyChanging("desc_unidade_medida");
                _desc_unidade_medida = StructuralObject.SetValidValue(value, true, "desc_unidade_medida");
                ReportPropertyChanged("desc_unidade_medida");
            }
        }
        private global::System.String _desc_unidade_medida;

        #endregion


    }
    /// <summary>
    /// Nenhuma documentação disponível.
    /// </summary>
    /// <KeyProperties>
    /// codi_veiculo_maquina
    /// </KeyProperties>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="geral_veiculo_maquina")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class geral_veiculo_maquina : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Criar um novo objeto geral_veiculo_maquina.
        /// </summary>
        /// <param name="codi_veiculo_maquina">Valor inicial da propriedade codi_veiculo_maquina.</param>
        /// <param name="codi_centro_custo_padrao">Valor inicial da propriedade codi_centro_custo_padrao.</param>
        public static geral_veiculo_maquina Creategeral_veiculo_maquina(global::System.Int16 codi_veiculo_maquina, global::System.Int16 codi_centro_custo_padrao)
        {
            geral_veiculo_maquina geral_veiculo_maquina = new geral_veiculo_maquina();
            geral_veiculo_maquina.codi_veiculo_maquina = codi_veiculo_maquina;
            geral_veiculo_maquina.codi_centro_custo_padrao = codi_centro_custo_padrao;
            return geral_veiculo_maquina;
        }
        #endregion
        
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                if (_codi_veiculo_maquina != value)
                {
                    ReportPropertyChanging("codi_veiculo_maquina");
                    _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                    ReportPropertyChanged("codi_veiculo_maquina");
                }
            }
        }
        private global::System.Int16 _codi_veiculo_maquina;
    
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
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_veiculo_maquina
        {
            get
            {
                return _desc_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("desc_veiculo_maquina");
                _desc_veiculo_maquina = StructuralObject.SetValidValue(value, true, "desc_veiculo_maquina");
                ReportPropertyChanged("desc_veiculo_maquina");
            }
        }
        private global::System.String _desc_veiculo_maquina;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String afab_veiculo_maquina
        {
            get
            {
                return _afab_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("afab_veiculo_maquina");
                _afab_veiculo_maquina = StructuralObject.SetValidValue(value, true, "afab_veiculo_maquina");
                ReportPropertyChanged("afab_veiculo_maquina");
            }
        }
        private global::System.String _afab_veiculo_maquina;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String mode_veiculo_maquina
        {
            get
            {
                return _mode_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("mode_veiculo_maquina");
                _mode_veiculo_maquina = StructuralObject.SetValidValue(value, true, "mode_veiculo_maquina");
                ReportPropertyChanged("mode_veiculo_maquina");
            }
        }
        private global::System.String _mode_veiculo_maquina;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_serie
        {
            get
            {
                return _nume_serie;
            }
            set
            {
                ReportPropertyChanging("nume_serie");
                _nume_serie = StructuralObject.SetValidValue(value, true, "nume_serie");
                ReportPropertyChanged("nume_serie");
            }
        }
        private global::System.String _nume_serie;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_veiculo_maquina
        {
            get
            {
                return _tipo_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("tipo_veiculo_maquina");
                _tipo_veiculo_maquina = StructuralObject.SetValidValue(value, true, "tipo_veiculo_maquina");
                ReportPropertyChanged("tipo_veiculo_maquina");
            }
        }
        private global::System.String _tipo_veiculo_maquina;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_combustivel
        {
            get
            {
                return _tipo_combustivel;
            }
            set
            {
                ReportPropertyChanging("tipo_combustivel");
                _tipo_combustivel = StructuralObject.SetValidValue(value, true, "tipo_combustivel");
                ReportPropertyChanged("tipo_combustivel");
            }
        }
        private global::System.String _tipo_combustivel;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_marcador
        {
            get
            {
                return _tipo_marcador;
            }
            set
            {
                ReportPropertyChanging("tipo_marcador");
                _tipo_marcador = StructuralObject.SetValidValue(value, true, "tipo_marcador");
                ReportPropertyChanged("tipo_marcador");
            }
        }
        private global::System.String _tipo_marcador;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_veiculo_maquina
        {
            get
            {
                return _obse_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("obse_veiculo_maquina");
                _obse_veiculo_maquina = StructuralObject.SetValidValue(value, true, "obse_veiculo_maquina");
                ReportPropertyChanged("obse_veiculo_maquina");
            }
        }
        private global::System.String _obse_veiculo_maquina;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String plac_veiculo
        {
            get
            {
                return _plac_veiculo;
            }
            set
            {
                ReportPropertyChanging("plac_veiculo");
                _plac_veiculo = StructuralObject.SetValidValue(value, true, "plac_veiculo");
                ReportPropertyChanged("plac_veiculo");
            }
        }
        private global::System.String _plac_veiculo;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String stat_veiculo_maquina
        {
            get
            {
                return _stat_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("stat_veiculo_maquina");
                _stat_veiculo_maquina = StructuralObject.SetValidValue(value, true, "stat_veiculo_maquina");
                ReportPropertyChanged("stat_veiculo_maquina");
            }
        }
        private global::System.String _stat_veiculo_maquina;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> hora_km_atual
        {
            get
            {
                return _hora_km_atual;
            }
            set
            {
                ReportPropertyChanging("hora_km_atual");
                _hora_km_atual = StructuralObject.SetValidValue(value, "hora_km_atual");
                ReportPropertyChanged("hora_km_atual");
            }
        }
        private Nullable<global::System.Decimal> _hora_km_atual;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_centro_custo_padrao
        {
            get
            {
                return _codi_centro_custo_padrao;
            }
            set
            {
                ReportPropertyChanging("codi_centro_custo_padrao");
                _codi_centro_custo_padrao = StructuralObject.SetValidValue(value, "codi_centro_custo_padrao");
                ReportPropertyChanged("codi_centro_custo_padrao");
            }
        }
        private global::System.Int16 _codi_centro_custo_padrao;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_renavam
        {
            get
            {
                return _nume_renavam;
            }
            set
            {
                ReportPropertyChanging("nume_renavam");
                _nume_renavam = StructuralObject.SetValidValue(value, true, "nume_renavam");
                ReportPropertyChanged("nume_renavam");
            }
        }
        private global::System.String _nume_renavam;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> stat_maquina_colheitadeira
        {
            get
            {
                return _stat_maquina_colheitadeira;
            }
            set
            {
                ReportPropertyChanging("stat_maquina_colheitadeira");
                _stat_maquina_colheitadeira = StructuralObject.SetValidValue(value, "stat_maquina_colheitadeira");
                ReportPropertyChanged("stat_maquina_colheitadeira");
            }
        }
        private Nullable<global::System.Boolean> _stat_maquina_colheitadeira;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_aquisicao
        {
            get
            {
                return _data_aquisicao;
            }
            set
            {
                ReportPropertyChanging("data_aquisicao");
                _data_aquisicao = StructuralObject.SetValidValue(value, "data_aquisicao");
                ReportPropertyChanged("data_aquisicao");
            }
        }
        private Nullable<global::System.DateTime> _data_aquisicao;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_aquisicao
        {
            get
            {
                return _valo_aquisicao;
            }
            set
            {
                ReportPropertyChanging("valo_aquisicao");
                _valo_aquisicao = StructuralObject.SetValidValue(value, "valo_aquisicao");
                ReportPropertyChanged("valo_aquisicao");
            }
        }
        private Nullable<global::System.Decimal> _valo_aquisicao;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> vida_util_meses
        {
            get
            {
                return _vida_util_meses;
            }
            set
            {
                ReportPropertyChanging("vida_util_meses");
                _vida_util_meses = StructuralObject.SetValidValue(value, "vida_util_meses");
                ReportPropertyChanged("vida_util_meses");
            }
        }
        private Nullable<global::System.Int16> _vida_util_meses;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_baixa
        {
            get
            {
                return _data_baixa;
            }
            set
            {
                ReportPropertyChanging("data_baixa");
                _data_baixa = StructuralObject.SetValidValue(value, "data_baixa");
                ReportPropertyChanged("data_baixa");
            }
        }
        private Nullable<global::System.DateTime> _data_baixa;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_motorista_operador
        {
            get
            {
                return _codi_motorista_operador;
            }
            set
            {
                ReportPropertyChanging("codi_motorista_operador");
                _codi_motorista_operador = StructuralObject.SetValidValue(value, "codi_motorista_operador");
                ReportPropertyChanged("codi_motorista_operador");
            }
        }
        private Nullable<global::System.Int16> _codi_motorista_operador;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String codi_patrimonio
        {
            get
            {
                return _codi_patrimonio;
            }
            set
            {
                ReportPropertyChanging("codi_patrimonio");
                _codi_patrimonio = StructuralObject.SetValidValue(value, true, "codi_patrimonio");
                ReportPropertyChanged("codi_patrimonio");
            }
        }
        private global::System.String _codi_patrimonio;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> stat_aeronave
        {
            get
            {
                return _stat_aeronave;
            }
            set
            {
                ReportPropertyChanging("stat_aeronave");
                _stat_aeronave = StructuralObject.SetValidValue(value, "stat_aeronave");
                ReportPropertyChanged("stat_aeronave");
            }
        }
        private Nullable<global::System.Boolean> _stat_aeronave;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_categoria_imobilizado
        {
            get
            {
                return _codi_categoria_imobilizado;
            }
            set
            {
                ReportPropertyChanging("codi_categoria_imobilizado");
                _codi_categoria_imobilizado = StructuralObject.SetValidValue(value, "codi_categoria_imobilizado");
                ReportPropertyChanged("codi_categoria_imobilizado");
            }
        }
        private Nullable<global::System.Int16> _codi_categoria_imobilizado;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// Nenhuma documentação disponível.
        /// </summary>
        /// <LongDescription>Par de propriedades de navegação para a relação geral_motorista_operadorgeral_veiculo_maquina</LongDescription>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "geral_motorista_operadorgeral_veiculo_maquina", "geral_motorista_operador")]
        public geral_motorista_operador geral_motorista_operador
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_motorista_operador>("DalvatecModelo.geral_motorista_operadorgeral_veiculo_maquina", "geral_motorista_operador").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_motorista_operador>("DalvatecModelo.geral_motorista_operadorgeral_veiculo_maquina", "geral_motorista_operador").Value = value;
            }
        }
        /// <summary>
        /// Nenhuma documentação disponível.
        /// </summary>
        /// <LongDescription>Par de propriedades de navegação para a relação geral_motorista_operadorgeral_veiculo_maquina</LongDescription>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_motorista_operador> geral_motorista_operadorReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_motorista_operador>("DalvatecModelo.geral_motorista_operadorgeral_veiculo_maquina", "geral_motorista_operador");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_motorista_operador>("DalvatecModelo.geral_motorista_operadorgeral_veiculo_maquina", "geral_motorista_operador", value);
                }
            }
        }
        #endregion
        
    }
    #pragma warning restore 1591
}
