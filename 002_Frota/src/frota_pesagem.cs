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
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_pesagem")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_pesagem : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new frota_pesagem object.
        /// </summary>
        /// <param name="codi_pesagem">Initial value of the codi_pesagem property.</param>
        public static frota_pesagem Createfrota_pesagem(global::System.Int32 codi_pesagem)
        {
            frota_pesagem frota_pesagem = new frota_pesagem();
            frota_pesagem.codi_pesagem = codi_pesagem;
            return frota_pesagem;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_pesagem
        {
            get
            {
                return _codi_pesagem;
            }
            set
            {
                if (_codi_pesagem != value)
                {
                    Oncodi_pesagemChanging(value);
                    ReportPropertyChanging("codi_pesagem");
                    _codi_pesagem = StructuralObject.SetValidValue(value, "codi_pesagem");
                    ReportPropertyChanged("codi_pesagem");
                    Oncodi_pesagemChanged();
                }
            }
        }
        private global::System.Int32 _codi_pesagem;
        partial void Oncodi_pesagemChanging(global::System.Int32 value);
        partial void Oncodi_pesagemChanged();

        /// <summary>
        /// No Metadata Documentation available.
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_transportador
        {
            get
            {
                return _codi_transportador;
            }
            set
            {
                Oncodi_transportadorChanging(value);
                ReportPropertyChanging("codi_transportador");
                _codi_transportador = StructuralObject.SetValidValue(value, "codi_transportador");
                ReportPropertyChanged("codi_transportador");
                Oncodi_transportadorChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_transportador;
        partial void Oncodi_transportadorChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_transportadorChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_usuario
        {
            get
            {
                return _nome_usuario;
            }
            set
            {
                Onnome_usuarioChanging(value);
                ReportPropertyChanging("nome_usuario");
                _nome_usuario = StructuralObject.SetValidValue(value, true, "nome_usuario");
                ReportPropertyChanged("nome_usuario");
                Onnome_usuarioChanged();
            }
        }
        private global::System.String _nome_usuario;
        partial void Onnome_usuarioChanging(global::System.String value);
        partial void Onnome_usuarioChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_operacao
        {
            get
            {
                return _desc_operacao;
            }
            set
            {
                Ondesc_operacaoChanging(value);
                ReportPropertyChanging("desc_operacao");
                _desc_operacao = StructuralObject.SetValidValue(value, true, "desc_operacao");
                ReportPropertyChanged("desc_operacao");
                Ondesc_operacaoChanged();
            }
        }
        private global::System.String _desc_operacao;
        partial void Ondesc_operacaoChanging(global::System.String value);
        partial void Ondesc_operacaoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String orig_carga
        {
            get
            {
                return _orig_carga;
            }
            set
            {
                Onorig_cargaChanging(value);
                ReportPropertyChanging("orig_carga");
                _orig_carga = StructuralObject.SetValidValue(value, true, "orig_carga");
                ReportPropertyChanged("orig_carga");
                Onorig_cargaChanged();
            }
        }
        private global::System.String _orig_carga;
        partial void Onorig_cargaChanging(global::System.String value);
        partial void Onorig_cargaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String dest_carga
        {
            get
            {
                return _dest_carga;
            }
            set
            {
                Ondest_cargaChanging(value);
                ReportPropertyChanging("dest_carga");
                _dest_carga = StructuralObject.SetValidValue(value, true, "dest_carga");
                ReportPropertyChanged("dest_carga");
                Ondest_cargaChanged();
            }
        }
        private global::System.String _dest_carga;
        partial void Ondest_cargaChanging(global::System.String value);
        partial void Ondest_cargaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_produto
        {
            get
            {
                return _desc_produto;
            }
            set
            {
                Ondesc_produtoChanging(value);
                ReportPropertyChanging("desc_produto");
                _desc_produto = StructuralObject.SetValidValue(value, true, "desc_produto");
                ReportPropertyChanged("desc_produto");
                Ondesc_produtoChanged();
            }
        }
        private global::System.String _desc_produto;
        partial void Ondesc_produtoChanging(global::System.String value);
        partial void Ondesc_produtoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_hora_entrada
        {
            get
            {
                return _data_hora_entrada;
            }
            set
            {
                Ondata_hora_entradaChanging(value);
                ReportPropertyChanging("data_hora_entrada");
                _data_hora_entrada = StructuralObject.SetValidValue(value, "data_hora_entrada");
                ReportPropertyChanged("data_hora_entrada");
                Ondata_hora_entradaChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_hora_entrada;
        partial void Ondata_hora_entradaChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_hora_entradaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_hora_saida
        {
            get
            {
                return _data_hora_saida;
            }
            set
            {
                Ondata_hora_saidaChanging(value);
                ReportPropertyChanging("data_hora_saida");
                _data_hora_saida = StructuralObject.SetValidValue(value, "data_hora_saida");
                ReportPropertyChanged("data_hora_saida");
                Ondata_hora_saidaChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_hora_saida;
        partial void Ondata_hora_saidaChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_hora_saidaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 peso_bruto_carga
        {
            get
            {
                return _peso_bruto_carga;
            }
            set
            {
                Onpeso_bruto_cargaChanging(value);
                ReportPropertyChanging("peso_bruto_carga");
                _peso_bruto_carga = StructuralObject.SetValidValue(value, "peso_bruto_carga");
                ReportPropertyChanged("peso_bruto_carga");
                Onpeso_bruto_cargaChanged();
            }
        }
        private global::System.Int32 _peso_bruto_carga;
        partial void Onpeso_bruto_cargaChanging(global::System.Int32 value);
        partial void Onpeso_bruto_cargaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 peso_tara_veiculo
        {
            get
            {
                return _peso_tara_veiculo;
            }
            set
            {
                Onpeso_tara_veiculoChanging(value);
                ReportPropertyChanging("peso_tara_veiculo");
                _peso_tara_veiculo = StructuralObject.SetValidValue(value, "peso_tara_veiculo");
                ReportPropertyChanged("peso_tara_veiculo");
                Onpeso_tara_veiculoChanged();
            }
        }
        private global::System.Int32 _peso_tara_veiculo;
        partial void Onpeso_tara_veiculoChanging(global::System.Int32 value);
        partial void Onpeso_tara_veiculoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_umidade
        {
            get
            {
                return _perc_umidade;
            }
            set
            {
                Onperc_umidadeChanging(value);
                ReportPropertyChanging("perc_umidade");
                _perc_umidade = StructuralObject.SetValidValue(value, "perc_umidade");
                ReportPropertyChanged("perc_umidade");
                Onperc_umidadeChanged();
            }
        }
        private global::System.Decimal _perc_umidade;
        partial void Onperc_umidadeChanging(global::System.Decimal value);
        partial void Onperc_umidadeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 peso_desconto_umidade
        {
            get
            {
                return _peso_desconto_umidade;
            }
            set
            {
                Onpeso_desconto_umidadeChanging(value);
                ReportPropertyChanging("peso_desconto_umidade");
                _peso_desconto_umidade = StructuralObject.SetValidValue(value, "peso_desconto_umidade");
                ReportPropertyChanged("peso_desconto_umidade");
                Onpeso_desconto_umidadeChanged();
            }
        }
        private global::System.Int32 _peso_desconto_umidade;
        partial void Onpeso_desconto_umidadeChanging(global::System.Int32 value);
        partial void Onpeso_desconto_umidadeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_impureza
        {
            get
            {
                return _perc_impureza;
            }
            set
            {
                Onperc_impurezaChanging(value);
                ReportPropertyChanging("perc_impureza");
                _perc_impureza = StructuralObject.SetValidValue(value, "perc_impureza");
                ReportPropertyChanged("perc_impureza");
                Onperc_impurezaChanged();
            }
        }
        private global::System.Decimal _perc_impureza;
        partial void Onperc_impurezaChanging(global::System.Decimal value);
        partial void Onperc_impurezaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 peso_desconto_impureza
        {
            get
            {
                return _peso_desconto_impureza;
            }
            set
            {
                Onpeso_desconto_impurezaChanging(value);
                ReportPropertyChanging("peso_desconto_impureza");
                _peso_desconto_impureza = StructuralObject.SetValidValue(value, "peso_desconto_impureza");
                ReportPropertyChanged("peso_desconto_impureza");
                Onpeso_desconto_impurezaChanged();
            }
        }
        private global::System.Int32 _peso_desconto_impureza;
        partial void Onpeso_desconto_impurezaChanging(global::System.Int32 value);
        partial void Onpeso_desconto_impurezaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_avariado
        {
            get
            {
                return _perc_avariado;
            }
            set
            {
                Onperc_avariadoChanging(value);
                ReportPropertyChanging("perc_avariado");
                _perc_avariado = StructuralObject.SetValidValue(value, "perc_avariado");
                ReportPropertyChanged("perc_avariado");
                Onperc_avariadoChanged();
            }
        }
        private global::System.Decimal _perc_avariado;
        partial void Onperc_avariadoChanging(global::System.Decimal value);
        partial void Onperc_avariadoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 peso_desconto_avariado
        {
            get
            {
                return _peso_desconto_avariado;
            }
            set
            {
                Onpeso_desconto_avariadoChanging(value);
                ReportPropertyChanging("peso_desconto_avariado");
                _peso_desconto_avariado = StructuralObject.SetValidValue(value, "peso_desconto_avariado");
                ReportPropertyChanged("peso_desconto_avariado");
                Onpeso_desconto_avariadoChanged();
            }
        }
        private global::System.Int32 _peso_desconto_avariado;
        partial void Onpeso_desconto_avariadoChanging(global::System.Int32 value);
        partial void Onpeso_desconto_avariadoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_pesagem
        {
            get
            {
                return _obse_pesagem;
            }
            set
            {
                Onobse_pesagemChanging(value);
                ReportPropertyChanging("obse_pesagem");
                _obse_pesagem = StructuralObject.SetValidValue(value, true, "obse_pesagem");
                ReportPropertyChanged("obse_pesagem");
                Onobse_pesagemChanged();
            }
        }
        private global::System.String _obse_pesagem;
        partial void Onobse_pesagemChanging(global::System.String value);
        partial void Onobse_pesagemChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_exclusao
        {
            get
            {
                return _stat_exclusao;
            }
            set
            {
                Onstat_exclusaoChanging(value);
                ReportPropertyChanging("stat_exclusao");
                _stat_exclusao = StructuralObject.SetValidValue(value, "stat_exclusao");
                ReportPropertyChanged("stat_exclusao");
                Onstat_exclusaoChanged();
            }
        }
        private global::System.Boolean _stat_exclusao;
        partial void Onstat_exclusaoChanging(global::System.Boolean value);
        partial void Onstat_exclusaoChanged();

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_pesagemgeral_transportador", "geral_transportador")]
        public geral_transportador geral_transportador
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportador>("FrotaModelo.frota_pesagemgeral_transportador", "geral_transportador").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportador>("FrotaModelo.frota_pesagemgeral_transportador", "geral_transportador").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_transportador> geral_transportadorReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportador>("FrotaModelo.frota_pesagemgeral_transportador", "geral_transportador");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_transportador>("FrotaModelo.frota_pesagemgeral_transportador", "geral_transportador", value);
                }
            }
        }

        #endregion

    }
}
