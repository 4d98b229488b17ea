namespace Titanium
{
    #region Entidades

    #region frota_pesagem

    /// <summary>
    /// Não há documentação disponível.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="frota_pesagem")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class frota_pesagem : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Fábrica de Métodos
        
        /// <summary>
        /// Criar um novo objeto frota_pesagem.
        /// </summary>
        /// <param name="codi_pesagem">Valor inicial da propriedade codi_pesagem.</param>
        /// <param name="peso_bruto_carga">Valor inicial da propriedade peso_bruto_carga.</param>
        /// <param name="peso_tara_veiculo">Valor inicial da propriedade peso_tara_veiculo.</param>
        /// <param name="perc_umidade">Valor inicial da propriedade perc_umidade.</param>
        /// <param name="peso_desconto_umidade">Valor inicial da propriedade peso_desconto_umidade.</param>
        /// <param name="perc_impureza">Valor inicial da propriedade perc_impureza.</param>
        /// <param name="peso_desconto_impureza">Valor inicial da propriedade peso_desconto_impureza.</param>
        /// <param name="perc_avariado">Valor inicial da propriedade perc_avariado.</param>
        /// <param name="peso_desconto_avariado">Valor inicial da propriedade peso_desconto_avariado.</param>
        /// <param name="stat_exclusao">Valor inicial da propriedade stat_exclusao.</param>
        public static frota_pesagem Createfrota_pesagem(int codi_pesagem, int peso_bruto_carga, int peso_tara_veiculo, decimal perc_umidade, int peso_desconto_umidade, decimal perc_impureza, int peso_desconto_impureza, decimal perc_avariado, int peso_desconto_avariado, bool stat_exclusao)
        {
            frota_pesagem frota_pesagem = new frota_pesagem();
            frota_pesagem.codi_pesagem = codi_pesagem;
            frota_pesagem.peso_bruto_carga = peso_bruto_carga;
            frota_pesagem.peso_tara_veiculo = peso_tara_veiculo;
            frota_pesagem.perc_umidade = perc_umidade;
            frota_pesagem.peso_desconto_umidade = peso_desconto_umidade;
            frota_pesagem.perc_impureza = perc_impureza;
            frota_pesagem.peso_desconto_impureza = peso_desconto_impureza;
            frota_pesagem.perc_avariado = perc_avariado;
            frota_pesagem.peso_desconto_avariado = peso_desconto_avariado;
            frota_pesagem.stat_exclusao = stat_exclusao;
            return frota_pesagem;
        }
        #endregion
        #region Propriedades Primitivas
        
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_pesagem
        {
            get
            {
                return _codi_pesagem;
            }
            set
            {
                if (_codi_pesagem != value)
                {
                    this.Oncodi_pesagemChanging(value);
                    this.ReportPropertyChanging("codi_pesagem");
                    _codi_pesagem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_pesagem");
                    this.ReportPropertyChanged("codi_pesagem");
                    this.Oncodi_pesagemChanged();
                }
            }
        }
        private int _codi_pesagem;
        partial void Oncodi_pesagemChanging(int value);
        partial void Oncodi_pesagemChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                this.Oncodi_empresaChanging(value);
                this.ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
                this.Oncodi_empresaChanged();
            }
        }
        private global::System.Nullable<short> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<short> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_transportador
        {
            get
            {
                return _codi_transportador;
            }
            set
            {
                this.Oncodi_transportadorChanging(value);
                this.ReportPropertyChanging("codi_transportador");
                _codi_transportador = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_transportador");
                this.ReportPropertyChanged("codi_transportador");
                this.Oncodi_transportadorChanged();
            }
        }
        private global::System.Nullable<short> _codi_transportador;
        partial void Oncodi_transportadorChanging(global::System.Nullable<short> value);
        partial void Oncodi_transportadorChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_especie
        {
            get
            {
                return _codi_especie;
            }
            set
            {
                this.Oncodi_especieChanging(value);
                this.ReportPropertyChanging("codi_especie");
                _codi_especie = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_especie");
                this.ReportPropertyChanged("codi_especie");
                this.Oncodi_especieChanged();
            }
        }
        private global::System.Nullable<short> _codi_especie;
        partial void Oncodi_especieChanging(global::System.Nullable<short> value);
        partial void Oncodi_especieChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nome_usuario
        {
            get
            {
                return _nome_usuario;
            }
            set
            {
                this.Onnome_usuarioChanging(value);
                this.ReportPropertyChanging("nome_usuario");
                _nome_usuario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_usuario");
                this.ReportPropertyChanged("nome_usuario");
                this.Onnome_usuarioChanged();
            }
        }
        private string _nome_usuario;
        partial void Onnome_usuarioChanging(string value);
        partial void Onnome_usuarioChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string desc_operacao
        {
            get
            {
                return _desc_operacao;
            }
            set
            {
                this.Ondesc_operacaoChanging(value);
                this.ReportPropertyChanging("desc_operacao");
                _desc_operacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_operacao");
                this.ReportPropertyChanged("desc_operacao");
                this.Ondesc_operacaoChanged();
            }
        }
        private string _desc_operacao;
        partial void Ondesc_operacaoChanging(string value);
        partial void Ondesc_operacaoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string orig_carga
        {
            get
            {
                return _orig_carga;
            }
            set
            {
                this.Onorig_cargaChanging(value);
                this.ReportPropertyChanging("orig_carga");
                _orig_carga = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "orig_carga");
                this.ReportPropertyChanged("orig_carga");
                this.Onorig_cargaChanged();
            }
        }
        private string _orig_carga;
        partial void Onorig_cargaChanging(string value);
        partial void Onorig_cargaChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string dest_carga
        {
            get
            {
                return _dest_carga;
            }
            set
            {
                this.Ondest_cargaChanging(value);
                this.ReportPropertyChanging("dest_carga");
                _dest_carga = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "dest_carga");
                this.ReportPropertyChanged("dest_carga");
                this.Ondest_cargaChanged();
            }
        }
        private string _dest_carga;
        partial void Ondest_cargaChanging(string value);
        partial void Ondest_cargaChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string desc_produto
        {
            get
            {
                return _desc_produto;
            }
            set
            {
                this.Ondesc_produtoChanging(value);
                this.ReportPropertyChanging("desc_produto");
                _desc_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_produto");
                this.ReportPropertyChanged("desc_produto");
                this.Ondesc_produtoChanged();
            }
        }
        private string _desc_produto;
        partial void Ondesc_produtoChanging(string value);
        partial void Ondesc_produtoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_hora_entrada
        {
            get
            {
                return _data_hora_entrada;
            }
            set
            {
                this.Ondata_hora_entradaChanging(value);
                this.ReportPropertyChanging("data_hora_entrada");
                _data_hora_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_hora_entrada");
                this.ReportPropertyChanged("data_hora_entrada");
                this.Ondata_hora_entradaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_hora_entrada;
        partial void Ondata_hora_entradaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_hora_entradaChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_hora_saida
        {
            get
            {
                return _data_hora_saida;
            }
            set
            {
                this.Ondata_hora_saidaChanging(value);
                this.ReportPropertyChanging("data_hora_saida");
                _data_hora_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_hora_saida");
                this.ReportPropertyChanged("data_hora_saida");
                this.Ondata_hora_saidaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_hora_saida;
        partial void Ondata_hora_saidaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_hora_saidaChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int peso_bruto_carga
        {
            get
            {
                return _peso_bruto_carga;
            }
            set
            {
                this.Onpeso_bruto_cargaChanging(value);
                this.ReportPropertyChanging("peso_bruto_carga");
                _peso_bruto_carga = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "peso_bruto_carga");
                this.ReportPropertyChanged("peso_bruto_carga");
                this.Onpeso_bruto_cargaChanged();
            }
        }
        private int _peso_bruto_carga;
        partial void Onpeso_bruto_cargaChanging(int value);
        partial void Onpeso_bruto_cargaChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int peso_tara_veiculo
        {
            get
            {
                return _peso_tara_veiculo;
            }
            set
            {
                this.Onpeso_tara_veiculoChanging(value);
                this.ReportPropertyChanging("peso_tara_veiculo");
                _peso_tara_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "peso_tara_veiculo");
                this.ReportPropertyChanged("peso_tara_veiculo");
                this.Onpeso_tara_veiculoChanged();
            }
        }
        private int _peso_tara_veiculo;
        partial void Onpeso_tara_veiculoChanging(int value);
        partial void Onpeso_tara_veiculoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal perc_umidade
        {
            get
            {
                return _perc_umidade;
            }
            set
            {
                this.Onperc_umidadeChanging(value);
                this.ReportPropertyChanging("perc_umidade");
                _perc_umidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_umidade");
                this.ReportPropertyChanged("perc_umidade");
                this.Onperc_umidadeChanged();
            }
        }
        private decimal _perc_umidade;
        partial void Onperc_umidadeChanging(decimal value);
        partial void Onperc_umidadeChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int peso_desconto_umidade
        {
            get
            {
                return _peso_desconto_umidade;
            }
            set
            {
                this.Onpeso_desconto_umidadeChanging(value);
                this.ReportPropertyChanging("peso_desconto_umidade");
                _peso_desconto_umidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "peso_desconto_umidade");
                this.ReportPropertyChanged("peso_desconto_umidade");
                this.Onpeso_desconto_umidadeChanged();
            }
        }
        private int _peso_desconto_umidade;
        partial void Onpeso_desconto_umidadeChanging(int value);
        partial void Onpeso_desconto_umidadeChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal perc_impureza
        {
            get
            {
                return _perc_impureza;
            }
            set
            {
                this.Onperc_impurezaChanging(value);
                this.ReportPropertyChanging("perc_impureza");
                _perc_impureza = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_impureza");
                this.ReportPropertyChanged("perc_impureza");
                this.Onperc_impurezaChanged();
            }
        }
        private decimal _perc_impureza;
        partial void Onperc_impurezaChanging(decimal value);
        partial void Onperc_impurezaChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int peso_desconto_impureza
        {
            get
            {
                return _peso_desconto_impureza;
            }
            set
            {
                this.Onpeso_desconto_impurezaChanging(value);
                this.ReportPropertyChanging("peso_desconto_impureza");
                _peso_desconto_impureza = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "peso_desconto_impureza");
                this.ReportPropertyChanged("peso_desconto_impureza");
                this.Onpeso_desconto_impurezaChanged();
            }
        }
        private int _peso_desconto_impureza;
        partial void Onpeso_desconto_impurezaChanging(int value);
        partial void Onpeso_desconto_impurezaChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal perc_avariado
        {
            get
            {
                return _perc_avariado;
            }
            set
            {
                this.Onperc_avariadoChanging(value);
                this.ReportPropertyChanging("perc_avariado");
                _perc_avariado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_avariado");
                this.ReportPropertyChanged("perc_avariado");
                this.Onperc_avariadoChanged();
            }
        }
        private decimal _perc_avariado;
        partial void Onperc_avariadoChanging(decimal value);
        partial void Onperc_avariadoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int peso_desconto_avariado
        {
            get
            {
                return _peso_desconto_avariado;
            }
            set
            {
                this.Onpeso_desconto_avariadoChanging(value);
                this.ReportPropertyChanging("peso_desconto_avariado");
                _peso_desconto_avariado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "peso_desconto_avariado");
                this.ReportPropertyChanged("peso_desconto_avariado");
                this.Onpeso_desconto_avariadoChanged();
            }
        }
        private int _peso_desconto_avariado;
        partial void Onpeso_desconto_avariadoChanging(int value);
        partial void Onpeso_desconto_avariadoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string obse_pesagem
        {
            get
            {
                return _obse_pesagem;
            }
            set
            {
                this.Onobse_pesagemChanging(value);
                this.ReportPropertyChanging("obse_pesagem");
                _obse_pesagem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_pesagem");
                this.ReportPropertyChanged("obse_pesagem");
                this.Onobse_pesagemChanged();
            }
        }
        private string _obse_pesagem;
        partial void Onobse_pesagemChanging(string value);
        partial void Onobse_pesagemChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool stat_exclusao
        {
            get
            {
                return _stat_exclusao;
            }
            set
            {
                this.Onstat_exclusaoChanging(value);
                this.ReportPropertyChanging("stat_exclusao");
                _stat_exclusao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_exclusao");
                this.ReportPropertyChanged("stat_exclusao");
                this.Onstat_exclusaoChanged();
            }
        }
        private bool _stat_exclusao;
        partial void Onstat_exclusaoChanging(bool value);
        partial void Onstat_exclusaoChanged();

        #endregion
        #region Navigation Properties
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TitaniumModelo", "geral_transportadorfrota_pesagem", "geral_transportador")]
        public geral_transportador geral_transportador
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportador>("TitaniumModelo.geral_transportadorfrota_pesagem", "geral_transportador").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportador>("TitaniumModelo.geral_transportadorfrota_pesagem", "geral_transportador").Value = value;
            }
        }
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<geral_transportador> geral_transportadorReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportador>("TitaniumModelo.geral_transportadorfrota_pesagem", "geral_transportador");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_transportador>("TitaniumModelo.geral_transportadorfrota_pesagem", "geral_transportador", value);
                }
            }
        }

        #endregion
    }

    #endregion
    #region geral_cargo

    /// <summary>
    /// Não há documentação disponível.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="geral_cargo")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class geral_cargo : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Fábrica de Métodos
        
        /// <summary>
        /// Criar um novo objeto geral_cargo.
        /// </summary>
        /// <param name="codi_cargo">Valor inicial da propriedade codi_cargo.</param>
        public static geral_cargo Creategeral_cargo(short codi_cargo)
        {
            geral_cargo geral_cargo = new geral_cargo();
            geral_cargo.codi_cargo = codi_cargo;
            return geral_cargo;
        }
        #endregion
        #region Propriedades Primitivas
        
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short codi_cargo
        {
            get
            {
                return _codi_cargo;
            }
            set
            {
                if (_codi_cargo != value)
                {
                    this.Oncodi_cargoChanging(value);
                    this.ReportPropertyChanging("codi_cargo");
                    _codi_cargo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cargo");
                    this.ReportPropertyChanged("codi_cargo");
                    this.Oncodi_cargoChanged();
                }
            }
        }
        private short _codi_cargo;
        partial void Oncodi_cargoChanging(short value);
        partial void Oncodi_cargoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string desc_cargo
        {
            get
            {
                return _desc_cargo;
            }
            set
            {
                this.Ondesc_cargoChanging(value);
                this.ReportPropertyChanging("desc_cargo");
                _desc_cargo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_cargo");
                this.ReportPropertyChanged("desc_cargo");
                this.Ondesc_cargoChanged();
            }
        }
        private string _desc_cargo;
        partial void Ondesc_cargoChanging(string value);
        partial void Ondesc_cargoChanged();
    
        #endregion
        #region Propriedades de Navegação
        
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TitaniumModelo", "geral_funcionariogeral_cargo", "geral_funcionario")]
        public global::System.Data.Objects.DataClasses.EntityCollection<geral_funcionario> geral_funcionario
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<geral_funcionario>("TitaniumModelo.geral_funcionariogeral_cargo", "geral_funcionario");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<geral_funcionario>("TitaniumModelo.geral_funcionariogeral_cargo", "geral_funcionario", value);
                }
            }
        }

        #endregion
    }

    #endregion
    #region geral_carta_frete

    /// <summary>
    /// Não há documentação disponível.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="geral_carta_frete")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class geral_carta_frete : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Fábrica de Métodos
        
        /// <summary>
        /// Criar um novo objeto geral_carta_frete.
        /// </summary>
        /// <param name="codi_carta_frete">Valor inicial da propriedade codi_carta_frete.</param>
        /// <param name="valo_total_frete">Valor inicial da propriedade valo_total_frete.</param>
        /// <param name="valo_adiantamento">Valor inicial da propriedade valo_adiantamento.</param>
        /// <param name="qtde_carga">Valor inicial da propriedade qtde_carga.</param>
        /// <param name="valo_impostos_outros">Valor inicial da propriedade valo_impostos_outros.</param>
        public static geral_carta_frete Creategeral_carta_frete(short codi_carta_frete, decimal valo_total_frete, decimal valo_adiantamento, decimal qtde_carga, decimal valo_impostos_outros)
        {
            geral_carta_frete geral_carta_frete = new geral_carta_frete();
            geral_carta_frete.codi_carta_frete = codi_carta_frete;
            geral_carta_frete.valo_total_frete = valo_total_frete;
            geral_carta_frete.valo_adiantamento = valo_adiantamento;
            geral_carta_frete.qtde_carga = qtde_carga;
            geral_carta_frete.valo_impostos_outros = valo_impostos_outros;
            return geral_carta_frete;
        }
        #endregion
        #region Propriedades Primitivas
        
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short codi_carta_frete
        {
            get
            {
                return _codi_carta_frete;
            }
            set
            {
                if (_codi_carta_frete != value)
                {
                    this.Oncodi_carta_freteChanging(value);
                    this.ReportPropertyChanging("codi_carta_frete");
                    _codi_carta_frete = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_carta_frete");
                    this.ReportPropertyChanged("codi_carta_frete");
                    this.Oncodi_carta_freteChanged();
                }
            }
        }
        private short _codi_carta_frete;
        partial void Oncodi_carta_freteChanging(short value);
        partial void Oncodi_carta_freteChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_carta_frete
        {
            get
            {
                return _data_carta_frete;
            }
            set
            {
                this.Ondata_carta_freteChanging(value);
                this.ReportPropertyChanging("data_carta_frete");
                _data_carta_frete = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_carta_frete");
                this.ReportPropertyChanged("data_carta_frete");
                this.Ondata_carta_freteChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_carta_frete;
        partial void Ondata_carta_freteChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_carta_freteChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_transportador
        {
            get
            {
                return _codi_transportador;
            }
            set
            {
                this.Oncodi_transportadorChanging(value);
                this.ReportPropertyChanging("codi_transportador");
                _codi_transportador = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_transportador");
                this.ReportPropertyChanged("codi_transportador");
                this.Oncodi_transportadorChanged();
            }
        }
        private global::System.Nullable<short> _codi_transportador;
        partial void Oncodi_transportadorChanging(global::System.Nullable<short> value);
        partial void Oncodi_transportadorChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                this.Oncodi_relacionamentoChanging(value);
                this.ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento");
                this.ReportPropertyChanged("codi_relacionamento");
                this.Oncodi_relacionamentoChanged();
            }
        }
        private global::System.Nullable<short> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(global::System.Nullable<short> value);
        partial void Oncodi_relacionamentoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_total_frete
        {
            get
            {
                return _valo_total_frete;
            }
            set
            {
                this.Onvalo_total_freteChanging(value);
                this.ReportPropertyChanging("valo_total_frete");
                _valo_total_frete = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_frete");
                this.ReportPropertyChanged("valo_total_frete");
                this.Onvalo_total_freteChanged();
            }
        }
        private decimal _valo_total_frete;
        partial void Onvalo_total_freteChanging(decimal value);
        partial void Onvalo_total_freteChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_adiantamento
        {
            get
            {
                return _valo_adiantamento;
            }
            set
            {
                this.Onvalo_adiantamentoChanging(value);
                this.ReportPropertyChanging("valo_adiantamento");
                _valo_adiantamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_adiantamento");
                this.ReportPropertyChanged("valo_adiantamento");
                this.Onvalo_adiantamentoChanged();
            }
        }
        private decimal _valo_adiantamento;
        partial void Onvalo_adiantamentoChanging(decimal value);
        partial void Onvalo_adiantamentoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal qtde_carga
        {
            get
            {
                return _qtde_carga;
            }
            set
            {
                this.Onqtde_cargaChanging(value);
                this.ReportPropertyChanging("qtde_carga");
                _qtde_carga = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_carga");
                this.ReportPropertyChanged("qtde_carga");
                this.Onqtde_cargaChanged();
            }
        }
        private decimal _qtde_carga;
        partial void Onqtde_cargaChanging(decimal value);
        partial void Onqtde_cargaChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string unid_medida
        {
            get
            {
                return _unid_medida;
            }
            set
            {
                this.Onunid_medidaChanging(value);
                this.ReportPropertyChanging("unid_medida");
                _unid_medida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "unid_medida");
                this.ReportPropertyChanged("unid_medida");
                this.Onunid_medidaChanged();
            }
        }
        private string _unid_medida;
        partial void Onunid_medidaChanging(string value);
        partial void Onunid_medidaChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nume_nota_fiscal
        {
            get
            {
                return _nume_nota_fiscal;
            }
            set
            {
                this.Onnume_nota_fiscalChanging(value);
                this.ReportPropertyChanging("nume_nota_fiscal");
                _nume_nota_fiscal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_nota_fiscal");
                this.ReportPropertyChanged("nume_nota_fiscal");
                this.Onnume_nota_fiscalChanged();
            }
        }
        private string _nume_nota_fiscal;
        partial void Onnume_nota_fiscalChanging(string value);
        partial void Onnume_nota_fiscalChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                this.Oncodi_empresaChanging(value);
                this.ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
                this.Oncodi_empresaChanged();
            }
        }
        private global::System.Nullable<short> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<short> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string plac_veiculo
        {
            get
            {
                return _plac_veiculo;
            }
            set
            {
                this.Onplac_veiculoChanging(value);
                this.ReportPropertyChanging("plac_veiculo");
                _plac_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "plac_veiculo");
                this.ReportPropertyChanged("plac_veiculo");
                this.Onplac_veiculoChanged();
            }
        }
        private string _plac_veiculo;
        partial void Onplac_veiculoChanging(string value);
        partial void Onplac_veiculoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string plac_carreta1
        {
            get
            {
                return _plac_carreta1;
            }
            set
            {
                this.Onplac_carreta1Changing(value);
                this.ReportPropertyChanging("plac_carreta1");
                _plac_carreta1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "plac_carreta1");
                this.ReportPropertyChanged("plac_carreta1");
                this.Onplac_carreta1Changed();
            }
        }
        private string _plac_carreta1;
        partial void Onplac_carreta1Changing(string value);
        partial void Onplac_carreta1Changed();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string plac_carreta2
        {
            get
            {
                return _plac_carreta2;
            }
            set
            {
                this.Onplac_carreta2Changing(value);
                this.ReportPropertyChanging("plac_carreta2");
                _plac_carreta2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "plac_carreta2");
                this.ReportPropertyChanged("plac_carreta2");
                this.Onplac_carreta2Changed();
            }
        }
        private string _plac_carreta2;
        partial void Onplac_carreta2Changing(string value);
        partial void Onplac_carreta2Changed();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string plac_carreta3
        {
            get
            {
                return _plac_carreta3;
            }
            set
            {
                this.Onplac_carreta3Changing(value);
                this.ReportPropertyChanging("plac_carreta3");
                _plac_carreta3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "plac_carreta3");
                this.ReportPropertyChanged("plac_carreta3");
                this.Onplac_carreta3Changed();
            }
        }
        private string _plac_carreta3;
        partial void Onplac_carreta3Changing(string value);
        partial void Onplac_carreta3Changed();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string desc_produto
        {
            get
            {
                return _desc_produto;
            }
            set
            {
                this.Ondesc_produtoChanging(value);
                this.ReportPropertyChanging("desc_produto");
                _desc_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_produto");
                this.ReportPropertyChanged("desc_produto");
                this.Ondesc_produtoChanged();
            }
        }
        private string _desc_produto;
        partial void Ondesc_produtoChanging(string value);
        partial void Ondesc_produtoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_impostos_outros
        {
            get
            {
                return _valo_impostos_outros;
            }
            set
            {
                this.Onvalo_impostos_outrosChanging(value);
                this.ReportPropertyChanging("valo_impostos_outros");
                _valo_impostos_outros = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_impostos_outros");
                this.ReportPropertyChanged("valo_impostos_outros");
                this.Onvalo_impostos_outrosChanged();
            }
        }
        private decimal _valo_impostos_outros;
        partial void Onvalo_impostos_outrosChanging(decimal value);
        partial void Onvalo_impostos_outrosChanged();

        #endregion
        #region Propriedades de Navegação
        
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TitaniumModelo", "geral_relacionamentogeral_carta_frete", "geral_relacionamento")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public geral_relacionamento geral_relacionamento
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("TitaniumModelo.geral_relacionamentogeral_carta_frete", "geral_relacionamento").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("TitaniumModelo.geral_relacionamentogeral_carta_frete", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("TitaniumModelo.geral_relacionamentogeral_carta_frete", "geral_relacionamento");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("TitaniumModelo.geral_relacionamentogeral_carta_frete", "geral_relacionamento", value);
                }
            }
        }
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TitaniumModelo", "geral_transportadorgeral_carta_frete", "geral_transportador")]
        public geral_transportador geral_transportador
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportador>("TitaniumModelo.geral_transportadorgeral_carta_frete", "geral_transportador").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportador>("TitaniumModelo.geral_transportadorgeral_carta_frete", "geral_transportador").Value = value;
            }
        }
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<geral_transportador> geral_transportadorReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportador>("TitaniumModelo.geral_transportadorgeral_carta_frete", "geral_transportador");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_transportador>("TitaniumModelo.geral_transportadorgeral_carta_frete", "geral_transportador", value);
                }
            }
        }

        #endregion
    }

    #endregion

    #endregion
}
