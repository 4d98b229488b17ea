namespace Titanium
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    
    [EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="cash_centro_custo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_centro_custo : EntityObject
    {
        public static cash_centro_custo Createcash_centro_custo(global::System.Int16 codi_centro_custo, global::System.Int16 codi_empresa_radar)
    {
        cash_centro_custo cash_centro_custo = new cash_centro_custo();
        cash_centro_custo.codi_centro_custo = codi_centro_custo;
        cash_centro_custo.codi_empresa_radar = codi_empresa_radar;
        return cash_centro_custo;
    }

        #region Primitive Properties

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_centro_custo
        {
            get
            {
                return _codi_centro_custo;
            }
            set
            {
                if (_codi_centro_custo != value)
                {
                    Oncodi_centro_custoChanging(value);
                    ReportPropertyChanging("codi_centro_custo");
                    _codi_centro_custo = StructuralObject.SetValidValue(value, "codi_centro_custo");
                    ReportPropertyChanged("codi_centro_custo");
                    Oncodi_centro_custoChanged();
                }
            }
        }
        private global::System.Int16 _codi_centro_custo;
        partial void Oncodi_centro_custoChanging(global::System.Int16 value);
        partial void Oncodi_centro_custoChanged();
    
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
        public global::System.String nume_codigo_reduzido
        {
            get
            {
                return _nume_codigo_reduzido;
            }
            set
            {
                Onnume_codigo_reduzidoChanging(value);
                ReportPropertyChanging("nume_codigo_reduzido");
                _nume_codigo_reduzido = StructuralObject.SetValidValue(value, true, "nume_codigo_reduzido");
                ReportPropertyChanged("nume_codigo_reduzido");
                Onnume_codigo_reduzidoChanged();
            }
        }
        private global::System.String _nume_codigo_reduzido;
        partial void Onnume_codigo_reduzidoChanging(global::System.String value);
        partial void Onnume_codigo_reduzidoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_centro_custo
        {
            get
            {
                return _nome_centro_custo;
            }
            set
            {
                Onnome_centro_custoChanging(value);
                ReportPropertyChanging("nome_centro_custo");
                _nome_centro_custo = StructuralObject.SetValidValue(value, true, "nome_centro_custo");
                ReportPropertyChanged("nome_centro_custo");
                Onnome_centro_custoChanged();
            }
        }
        private global::System.String _nome_centro_custo;
        partial void Onnome_centro_custoChanging(global::System.String value);
        partial void Onnome_centro_custoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_empresa_radar
        {
            get
            {
                return _codi_empresa_radar;
            }
            set
            {
                Oncodi_empresa_radarChanging(value);
                ReportPropertyChanging("codi_empresa_radar");
                _codi_empresa_radar = StructuralObject.SetValidValue(value, "codi_empresa_radar");
                ReportPropertyChanged("codi_empresa_radar");
                Oncodi_empresa_radarChanged();
            }
        }
        private global::System.Int16 _codi_empresa_radar;
        partial void Oncodi_empresa_radarChanging(global::System.Int16 value);
        partial void Oncodi_empresa_radarChanged();

        #endregion

    
    }
    
    [EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="cash_conta_operacional")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_conta_operacional : EntityObject
    {
        public static cash_conta_operacional Createcash_conta_operacional(global::System.Int16 codi_conta_operacional, global::System.Int16 nume_nivel_quarto, global::System.Boolean esta_inativo, global::System.Boolean stat_oculta_relatorio_operacional, global::System.Int16 codi_centro_custo_padrao, global::System.Int32 codi_conta_radar, global::System.Int16 codi_empresa_radar, global::System.Boolean stat_nao_contabiliza)
    {
        cash_conta_operacional cash_conta_operacional = new cash_conta_operacional();
        cash_conta_operacional.codi_conta_operacional = codi_conta_operacional;
        cash_conta_operacional.nume_nivel_quarto = nume_nivel_quarto;
        cash_conta_operacional.esta_inativo = esta_inativo;
        cash_conta_operacional.stat_oculta_relatorio_operacional = stat_oculta_relatorio_operacional;
        cash_conta_operacional.codi_centro_custo_padrao = codi_centro_custo_padrao;
        cash_conta_operacional.codi_conta_radar = codi_conta_radar;
        cash_conta_operacional.codi_empresa_radar = codi_empresa_radar;
        cash_conta_operacional.stat_nao_contabiliza = stat_nao_contabiliza;
        return cash_conta_operacional;
    }

        #region Primitive Properties

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_conta_operacional
        {
            get
            {
                return _codi_conta_operacional;
            }
            set
            {
                if (_codi_conta_operacional != value)
                {
                    Oncodi_conta_operacionalChanging(value);
                    ReportPropertyChanging("codi_conta_operacional");
                    _codi_conta_operacional = StructuralObject.SetValidValue(value, "codi_conta_operacional");
                    ReportPropertyChanged("codi_conta_operacional");
                    Oncodi_conta_operacionalChanged();
                }
            }
        }
        private global::System.Int16 _codi_conta_operacional;
        partial void Oncodi_conta_operacionalChanging(global::System.Int16 value);
        partial void Oncodi_conta_operacionalChanged();
    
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
        public global::System.String nome_conta_operacional
        {
            get
            {
                return _nome_conta_operacional;
            }
            set
            {
                Onnome_conta_operacionalChanging(value);
                ReportPropertyChanging("nome_conta_operacional");
                _nome_conta_operacional = StructuralObject.SetValidValue(value, true, "nome_conta_operacional");
                ReportPropertyChanged("nome_conta_operacional");
                Onnome_conta_operacionalChanged();
            }
        }
        private global::System.String _nome_conta_operacional;
        partial void Onnome_conta_operacionalChanging(global::System.String value);
        partial void Onnome_conta_operacionalChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_nivel_primeiro
        {
            get
            {
                return _nume_nivel_primeiro;
            }
            set
            {
                Onnume_nivel_primeiroChanging(value);
                ReportPropertyChanging("nume_nivel_primeiro");
                _nume_nivel_primeiro = StructuralObject.SetValidValue(value, "nume_nivel_primeiro");
                ReportPropertyChanged("nume_nivel_primeiro");
                Onnume_nivel_primeiroChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_nivel_primeiro;
        partial void Onnume_nivel_primeiroChanging(Nullable<global::System.Int16> value);
        partial void Onnume_nivel_primeiroChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_nivel_segundo
        {
            get
            {
                return _nume_nivel_segundo;
            }
            set
            {
                Onnume_nivel_segundoChanging(value);
                ReportPropertyChanging("nume_nivel_segundo");
                _nume_nivel_segundo = StructuralObject.SetValidValue(value, "nume_nivel_segundo");
                ReportPropertyChanged("nume_nivel_segundo");
                Onnume_nivel_segundoChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_nivel_segundo;
        partial void Onnume_nivel_segundoChanging(Nullable<global::System.Int16> value);
        partial void Onnume_nivel_segundoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_nivel_terceiro
        {
            get
            {
                return _nume_nivel_terceiro;
            }
            set
            {
                Onnume_nivel_terceiroChanging(value);
                ReportPropertyChanging("nume_nivel_terceiro");
                _nume_nivel_terceiro = StructuralObject.SetValidValue(value, "nume_nivel_terceiro");
                ReportPropertyChanged("nume_nivel_terceiro");
                Onnume_nivel_terceiroChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_nivel_terceiro;
        partial void Onnume_nivel_terceiroChanging(Nullable<global::System.Int16> value);
        partial void Onnume_nivel_terceiroChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 nume_nivel_quarto
        {
            get
            {
                return _nume_nivel_quarto;
            }
            set
            {
                Onnume_nivel_quartoChanging(value);
                ReportPropertyChanging("nume_nivel_quarto");
                _nume_nivel_quarto = StructuralObject.SetValidValue(value, "nume_nivel_quarto");
                ReportPropertyChanged("nume_nivel_quarto");
                Onnume_nivel_quartoChanged();
            }
        }
        private global::System.Int16 _nume_nivel_quarto;
        partial void Onnume_nivel_quartoChanging(global::System.Int16 value);
        partial void Onnume_nivel_quartoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_codigo_reduzido
        {
            get
            {
                return _nume_codigo_reduzido;
            }
            set
            {
                Onnume_codigo_reduzidoChanging(value);
                ReportPropertyChanging("nume_codigo_reduzido");
                _nume_codigo_reduzido = StructuralObject.SetValidValue(value, true, "nume_codigo_reduzido");
                ReportPropertyChanged("nume_codigo_reduzido");
                Onnume_codigo_reduzidoChanged();
            }
        }
        private global::System.String _nume_codigo_reduzido;
        partial void Onnume_codigo_reduzidoChanging(global::System.String value);
        partial void Onnume_codigo_reduzidoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_codigo_extendido
        {
            get
            {
                return _nume_codigo_extendido;
            }
            set
            {
                Onnume_codigo_extendidoChanging(value);
                ReportPropertyChanging("nume_codigo_extendido");
                _nume_codigo_extendido = StructuralObject.SetValidValue(value, true, "nume_codigo_extendido");
                ReportPropertyChanged("nume_codigo_extendido");
                Onnume_codigo_extendidoChanged();
            }
        }
        private global::System.String _nume_codigo_extendido;
        partial void Onnume_codigo_extendidoChanging(global::System.String value);
        partial void Onnume_codigo_extendidoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_natureza_conta
        {
            get
            {
                return _tipo_natureza_conta;
            }
            set
            {
                Ontipo_natureza_contaChanging(value);
                ReportPropertyChanging("tipo_natureza_conta");
                _tipo_natureza_conta = StructuralObject.SetValidValue(value, true, "tipo_natureza_conta");
                ReportPropertyChanged("tipo_natureza_conta");
                Ontipo_natureza_contaChanged();
            }
        }
        private global::System.String _tipo_natureza_conta;
        partial void Ontipo_natureza_contaChanging(global::System.String value);
        partial void Ontipo_natureza_contaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean esta_inativo
        {
            get
            {
                return _esta_inativo;
            }
            set
            {
                Onesta_inativoChanging(value);
                ReportPropertyChanging("esta_inativo");
                _esta_inativo = StructuralObject.SetValidValue(value, "esta_inativo");
                ReportPropertyChanged("esta_inativo");
                Onesta_inativoChanged();
            }
        }
        private global::System.Boolean _esta_inativo;
        partial void Onesta_inativoChanging(global::System.Boolean value);
        partial void Onesta_inativoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_oculta_relatorio_operacional
        {
            get
            {
                return _stat_oculta_relatorio_operacional;
            }
            set
            {
                Onstat_oculta_relatorio_operacionalChanging(value);
                ReportPropertyChanging("stat_oculta_relatorio_operacional");
                _stat_oculta_relatorio_operacional = StructuralObject.SetValidValue(value, "stat_oculta_relatorio_operacional");
                ReportPropertyChanged("stat_oculta_relatorio_operacional");
                Onstat_oculta_relatorio_operacionalChanged();
            }
        }
        private global::System.Boolean _stat_oculta_relatorio_operacional;
        partial void Onstat_oculta_relatorio_operacionalChanging(global::System.Boolean value);
        partial void Onstat_oculta_relatorio_operacionalChanged();
    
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
                Oncodi_centro_custo_padraoChanging(value);
                ReportPropertyChanging("codi_centro_custo_padrao");
                _codi_centro_custo_padrao = StructuralObject.SetValidValue(value, "codi_centro_custo_padrao");
                ReportPropertyChanged("codi_centro_custo_padrao");
                Oncodi_centro_custo_padraoChanged();
            }
        }
        private global::System.Int16 _codi_centro_custo_padrao;
        partial void Oncodi_centro_custo_padraoChanging(global::System.Int16 value);
        partial void Oncodi_centro_custo_padraoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _codi_conta_radar = StructuralObject.SetValidValue(value, "codi_conta_radar");
                ReportPropertyChanged("codi_conta_radar");
                Oncodi_conta_radarChanged();
            }
        }
        private global::System.Int32 _codi_conta_radar;
        partial void Oncodi_conta_radarChanging(global::System.Int32 value);
        partial void Oncodi_conta_radarChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_empresa_radar
        {
            get
            {
                return _codi_empresa_radar;
            }
            set
            {
                Oncodi_empresa_radarChanging(value);
                ReportPropertyChanging("codi_empresa_radar");
                _codi_empresa_radar = StructuralObject.SetValidValue(value, "codi_empresa_radar");
                ReportPropertyChanged("codi_empresa_radar");
                Oncodi_empresa_radarChanged();
            }
        }
        private global::System.Int16 _codi_empresa_radar;
        partial void Oncodi_empresa_radarChanging(global::System.Int16 value);
        partial void Oncodi_empresa_radarChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_nao_contabiliza
        {
            get
            {
                return _stat_nao_contabiliza;
            }
            set
            {
                Onstat_nao_contabilizaChanging(value);
                ReportPropertyChanging("stat_nao_contabiliza");
                _stat_nao_contabiliza = StructuralObject.SetValidValue(value, "stat_nao_contabiliza");
                ReportPropertyChanged("stat_nao_contabiliza");
                Onstat_nao_contabilizaChanged();
            }
        }
        private global::System.Boolean _stat_nao_contabiliza;
        partial void Onstat_nao_contabilizaChanging(global::System.Boolean value);
        partial void Onstat_nao_contabilizaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_fixa_variavel
        {
            get
            {
                return _tipo_fixa_variavel;
            }
            set
            {
                Ontipo_fixa_variavelChanging(value);
                ReportPropertyChanging("tipo_fixa_variavel");
                _tipo_fixa_variavel = StructuralObject.SetValidValue(value, true, "tipo_fixa_variavel");
                ReportPropertyChanged("tipo_fixa_variavel");
                Ontipo_fixa_variavelChanged();
            }
        }
        private global::System.String _tipo_fixa_variavel;
        partial void Ontipo_fixa_variavelChanging(global::System.String value);
        partial void Ontipo_fixa_variavelChanged();

        #endregion

    
    }
    
    [EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="farms_especie")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class farms_especie : EntityObject
    {
        public static farms_especie Createfarms_especie(global::System.Int16 codi_especie)
    {
        farms_especie farms_especie = new farms_especie();
        farms_especie.codi_especie = codi_especie;
        return farms_especie;
    }

        #region Primitive Properties

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_especie
        {
            get
            {
                return _codi_especie;
            }
            set
            {
                if (_codi_especie != value)
                {
                    Oncodi_especieChanging(value);
                    ReportPropertyChanging("codi_especie");
                    _codi_especie = StructuralObject.SetValidValue(value, "codi_especie");
                    ReportPropertyChanged("codi_especie");
                    Oncodi_especieChanged();
                }
            }
        }
        private global::System.Int16 _codi_especie;
        partial void Oncodi_especieChanging(global::System.Int16 value);
        partial void Oncodi_especieChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_especie
        {
            get
            {
                return _nome_especie;
            }
            set
            {
                Onnome_especieChanging(value);
                ReportPropertyChanging("nome_especie");
                _nome_especie = StructuralObject.SetValidValue(value, true, "nome_especie");
                ReportPropertyChanged("nome_especie");
                Onnome_especieChanged();
            }
        }
        private global::System.String _nome_especie;
        partial void Onnome_especieChanging(global::System.String value);
        partial void Onnome_especieChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_cientifico
        {
            get
            {
                return _nome_cientifico;
            }
            set
            {
                Onnome_cientificoChanging(value);
                ReportPropertyChanging("nome_cientifico");
                _nome_cientifico = StructuralObject.SetValidValue(value, true, "nome_cientifico");
                ReportPropertyChanged("nome_cientifico");
                Onnome_cientificoChanged();
            }
        }
        private global::System.String _nome_cientifico;
        partial void Onnome_cientificoChanging(global::System.String value);
        partial void Onnome_cientificoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> peso_padrao_sc_grao_comercial
        {
            get
            {
                return _peso_padrao_sc_grao_comercial;
            }
            set
            {
                Onpeso_padrao_sc_grao_comercialChanging(value);
                ReportPropertyChanging("peso_padrao_sc_grao_comercial");
                _peso_padrao_sc_grao_comercial = StructuralObject.SetValidValue(value, "peso_padrao_sc_grao_comercial");
                ReportPropertyChanged("peso_padrao_sc_grao_comercial");
                Onpeso_padrao_sc_grao_comercialChanged();
            }
        }
        private Nullable<global::System.Decimal> _peso_padrao_sc_grao_comercial;
        partial void Onpeso_padrao_sc_grao_comercialChanging(Nullable<global::System.Decimal> value);
        partial void Onpeso_padrao_sc_grao_comercialChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> peso_padrao_sc_semente
        {
            get
            {
                return _peso_padrao_sc_semente;
            }
            set
            {
                Onpeso_padrao_sc_sementeChanging(value);
                ReportPropertyChanging("peso_padrao_sc_semente");
                _peso_padrao_sc_semente = StructuralObject.SetValidValue(value, "peso_padrao_sc_semente");
                ReportPropertyChanged("peso_padrao_sc_semente");
                Onpeso_padrao_sc_sementeChanged();
            }
        }
        private Nullable<global::System.Decimal> _peso_padrao_sc_semente;
        partial void Onpeso_padrao_sc_sementeChanging(Nullable<global::System.Decimal> value);
        partial void Onpeso_padrao_sc_sementeChanged();

        #endregion

    
    }
    
    [EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="farms_fazenda")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class farms_fazenda : EntityObject
    {
        public static farms_fazenda Createfarms_fazenda(global::System.Int16 codi_fazenda)
    {
        farms_fazenda farms_fazenda = new farms_fazenda();
        farms_fazenda.codi_fazenda = codi_fazenda;
        return farms_fazenda;
    }

        #region Primitive Properties

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_fazenda
        {
            get
            {
                return _codi_fazenda;
            }
            set
            {
                if (_codi_fazenda != value)
                {
                    Oncodi_fazendaChanging(value);
                    ReportPropertyChanging("codi_fazenda");
                    _codi_fazenda = StructuralObject.SetValidValue(value, "codi_fazenda");
                    ReportPropertyChanged("codi_fazenda");
                    Oncodi_fazendaChanged();
                }
            }
        }
        private global::System.Int16 _codi_fazenda;
        partial void Oncodi_fazendaChanging(global::System.Int16 value);
        partial void Oncodi_fazendaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_fazenda
        {
            get
            {
                return _nome_fazenda;
            }
            set
            {
                Onnome_fazendaChanging(value);
                ReportPropertyChanging("nome_fazenda");
                _nome_fazenda = StructuralObject.SetValidValue(value, true, "nome_fazenda");
                ReportPropertyChanged("nome_fazenda");
                Onnome_fazendaChanged();
            }
        }
        private global::System.String _nome_fazenda;
        partial void Onnome_fazendaChanging(global::System.String value);
        partial void Onnome_fazendaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_itr
        {
            get
            {
                return _nume_itr;
            }
            set
            {
                Onnume_itrChanging(value);
                ReportPropertyChanging("nume_itr");
                _nume_itr = StructuralObject.SetValidValue(value, true, "nume_itr");
                ReportPropertyChanged("nume_itr");
                Onnume_itrChanged();
            }
        }
        private global::System.String _nume_itr;
        partial void Onnume_itrChanging(global::System.String value);
        partial void Onnume_itrChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_caepf
        {
            get
            {
                return _nume_caepf;
            }
            set
            {
                Onnume_caepfChanging(value);
                ReportPropertyChanging("nume_caepf");
                _nume_caepf = StructuralObject.SetValidValue(value, true, "nume_caepf");
                ReportPropertyChanged("nume_caepf");
                Onnume_caepfChanged();
            }
        }
        private global::System.String _nume_caepf;
        partial void Onnume_caepfChanging(global::System.String value);
        partial void Onnume_caepfChanged();
    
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
        public global::System.String ende_fazenda
        {
            get
            {
                return _ende_fazenda;
            }
            set
            {
                Onende_fazendaChanging(value);
                ReportPropertyChanging("ende_fazenda");
                _ende_fazenda = StructuralObject.SetValidValue(value, true, "ende_fazenda");
                ReportPropertyChanged("ende_fazenda");
                Onende_fazendaChanged();
            }
        }
        private global::System.String _ende_fazenda;
        partial void Onende_fazendaChanging(global::System.String value);
        partial void Onende_fazendaChanged();
    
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
        public global::System.String tipo_exploracao
        {
            get
            {
                return _tipo_exploracao;
            }
            set
            {
                Ontipo_exploracaoChanging(value);
                ReportPropertyChanging("tipo_exploracao");
                _tipo_exploracao = StructuralObject.SetValidValue(value, true, "tipo_exploracao");
                ReportPropertyChanged("tipo_exploracao");
                Ontipo_exploracaoChanged();
            }
        }
        private global::System.String _tipo_exploracao;
        partial void Ontipo_exploracaoChanging(global::System.String value);
        partial void Ontipo_exploracaoChanged();

        #endregion

    
    }
    
    [EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="farms_safra")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class farms_safra : EntityObject
    {
        public static farms_safra Createfarms_safra(global::System.Int16 codi_safra)
    {
        farms_safra farms_safra = new farms_safra();
        farms_safra.codi_safra = codi_safra;
        return farms_safra;
    }

        #region Primitive Properties

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_safra
        {
            get
            {
                return _codi_safra;
            }
            set
            {
                if (_codi_safra != value)
                {
                    Oncodi_safraChanging(value);
                    ReportPropertyChanging("codi_safra");
                    _codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                    ReportPropertyChanged("codi_safra");
                    Oncodi_safraChanged();
                }
            }
        }
        private global::System.Int16 _codi_safra;
        partial void Oncodi_safraChanging(global::System.Int16 value);
        partial void Oncodi_safraChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_safra
        {
            get
            {
                return _nome_safra;
            }
            set
            {
                Onnome_safraChanging(value);
                ReportPropertyChanging("nome_safra");
                _nome_safra = StructuralObject.SetValidValue(value, true, "nome_safra");
                ReportPropertyChanged("nome_safra");
                Onnome_safraChanged();
            }
        }
        private global::System.String _nome_safra;
        partial void Onnome_safraChanging(global::System.String value);
        partial void Onnome_safraChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_especie
        {
            get
            {
                return _codi_especie;
            }
            set
            {
                Oncodi_especieChanging(value);
                ReportPropertyChanging("codi_especie");
                _codi_especie = StructuralObject.SetValidValue(value, "codi_especie");
                ReportPropertyChanged("codi_especie");
                Oncodi_especieChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_especie;
        partial void Oncodi_especieChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_especieChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_registro_mapa
        {
            get
            {
                return _nome_registro_mapa;
            }
            set
            {
                Onnome_registro_mapaChanging(value);
                ReportPropertyChanging("nome_registro_mapa");
                _nome_registro_mapa = StructuralObject.SetValidValue(value, true, "nome_registro_mapa");
                ReportPropertyChanged("nome_registro_mapa");
                Onnome_registro_mapaChanged();
            }
        }
        private global::System.String _nome_registro_mapa;
        partial void Onnome_registro_mapaChanging(global::System.String value);
        partial void Onnome_registro_mapaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> area_total_plantada
        {
            get
            {
                return _area_total_plantada;
            }
            set
            {
                Onarea_total_plantadaChanging(value);
                ReportPropertyChanging("area_total_plantada");
                _area_total_plantada = StructuralObject.SetValidValue(value, "area_total_plantada");
                ReportPropertyChanged("area_total_plantada");
                Onarea_total_plantadaChanged();
            }
        }
        private Nullable<global::System.Decimal> _area_total_plantada;
        partial void Onarea_total_plantadaChanging(Nullable<global::System.Decimal> value);
        partial void Onarea_total_plantadaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> saco_total_colhido
        {
            get
            {
                return _saco_total_colhido;
            }
            set
            {
                Onsaco_total_colhidoChanging(value);
                ReportPropertyChanging("saco_total_colhido");
                _saco_total_colhido = StructuralObject.SetValidValue(value, "saco_total_colhido");
                ReportPropertyChanged("saco_total_colhido");
                Onsaco_total_colhidoChanged();
            }
        }
        private Nullable<global::System.Int32> _saco_total_colhido;
        partial void Onsaco_total_colhidoChanging(Nullable<global::System.Int32> value);
        partial void Onsaco_total_colhidoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> saco_total_semente_produzida
        {
            get
            {
                return _saco_total_semente_produzida;
            }
            set
            {
                Onsaco_total_semente_produzidaChanging(value);
                ReportPropertyChanging("saco_total_semente_produzida");
                _saco_total_semente_produzida = StructuralObject.SetValidValue(value, "saco_total_semente_produzida");
                ReportPropertyChanged("saco_total_semente_produzida");
                Onsaco_total_semente_produzidaChanged();
            }
        }
        private Nullable<global::System.Int32> _saco_total_semente_produzida;
        partial void Onsaco_total_semente_produzidaChanging(Nullable<global::System.Int32> value);
        partial void Onsaco_total_semente_produzidaChanged();

        #endregion

    
    }
}
