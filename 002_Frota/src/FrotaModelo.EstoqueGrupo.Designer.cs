namespace Frota
{
    #region Entidades

    /// <summary>
    /// There are no comments for Frota.frota_estoque_defensivo_fertilizante in the schema.
    /// </summary>
    /// <KeyProperties>
    /// codi_estoque_defensivo_fertilizante
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_estoque_defensivo_fertilizante")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class frota_estoque_defensivo_fertilizante : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <param name="codi_estoque_defensivo_fertilizante">Initial value of the codi_estoque_defensivo_fertilizante property.</param>
        public static frota_estoque_defensivo_fertilizante Createfrota_estoque_defensivo_fertilizante(global::System.Int32 codi_estoque_defensivo_fertilizante)
        {
            frota_estoque_defensivo_fertilizante frota_estoque_defensivo_fertilizante = new frota_estoque_defensivo_fertilizante();
            frota_estoque_defensivo_fertilizante.codi_estoque_defensivo_fertilizante = codi_estoque_defensivo_fertilizante;
            return frota_estoque_defensivo_fertilizante;
        }

        #endregion
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_estoque_defensivo_fertilizante
        {
            get
            {
                return _codi_estoque_defensivo_fertilizante;
            }
            set
            {
                if (_codi_estoque_defensivo_fertilizante != value)
                {
                    Oncodi_estoque_defensivo_fertilizanteChanging(value);
                    ReportPropertyChanging("codi_estoque_defensivo_fertilizante");
                    _codi_estoque_defensivo_fertilizante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_estoque_defensivo_fertilizante");
                    ReportPropertyChanged("codi_estoque_defensivo_fertilizante");
                    Oncodi_estoque_defensivo_fertilizanteChanged();
                }
            }
        }
        private global::System.Int32 _codi_estoque_defensivo_fertilizante;
        partial void Oncodi_estoque_defensivo_fertilizanteChanging(global::System.Int32 value);
        partial void Oncodi_estoque_defensivo_fertilizanteChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_defensivo_fertilizante
        {
            get
            {
                return _codi_defensivo_fertilizante;
            }
            set
            {
                Oncodi_defensivo_fertilizanteChanging(value);
                ReportPropertyChanging("codi_defensivo_fertilizante");
                _codi_defensivo_fertilizante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_defensivo_fertilizante");
                ReportPropertyChanged("codi_defensivo_fertilizante");
                Oncodi_defensivo_fertilizanteChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_defensivo_fertilizante;
        partial void Oncodi_defensivo_fertilizanteChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_defensivo_fertilizanteChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_estoque
        {
            get
            {
                return _data_estoque;
            }
            set
            {
                Ondata_estoqueChanging(value);
                ReportPropertyChanging("data_estoque");
                _data_estoque = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_estoque");
                ReportPropertyChanged("data_estoque");
                Ondata_estoqueChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_estoque;
        partial void Ondata_estoqueChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_estoqueChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> qtde_estoque
        {
            get
            {
                return _qtde_estoque;
            }
            set
            {
                Onqtde_estoqueChanging(value);
                ReportPropertyChanging("qtde_estoque");
                _qtde_estoque = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_estoque");
                ReportPropertyChanged("qtde_estoque");
                Onqtde_estoqueChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _qtde_estoque;
        partial void Onqtde_estoqueChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onqtde_estoqueChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_estoque
        {
            get
            {
                return _valo_estoque;
            }
            set
            {
                Onvalo_estoqueChanging(value);
                ReportPropertyChanging("valo_estoque");
                _valo_estoque = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_estoque");
                ReportPropertyChanged("valo_estoque");
                Onvalo_estoqueChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_estoque;
        partial void Onvalo_estoqueChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_estoqueChanged();

        #endregion
    
    }
    
    /// <summary>
    /// There are no comments for Frota.frota_estoque_peca_reposicao in the schema.
    /// </summary>
    /// <KeyProperties>
    /// codi_estoque_peca_reposicao
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_estoque_peca_reposicao")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class frota_estoque_peca_reposicao : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <param name="codi_estoque_peca_reposicao">Initial value of the codi_estoque_peca_reposicao property.</param>
        public static frota_estoque_peca_reposicao Createfrota_estoque_peca_reposicao(global::System.Int32 codi_estoque_peca_reposicao)
        {
            frota_estoque_peca_reposicao frota_estoque_peca_reposicao = new frota_estoque_peca_reposicao();
            frota_estoque_peca_reposicao.codi_estoque_peca_reposicao = codi_estoque_peca_reposicao;
            return frota_estoque_peca_reposicao;
        }

        #endregion
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_estoque_peca_reposicao
        {
            get
            {
                return _codi_estoque_peca_reposicao;
            }
            set
            {
                if (_codi_estoque_peca_reposicao != value)
                {
                    Oncodi_estoque_peca_reposicaoChanging(value);
                    ReportPropertyChanging("codi_estoque_peca_reposicao");
                    _codi_estoque_peca_reposicao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_estoque_peca_reposicao");
                    ReportPropertyChanged("codi_estoque_peca_reposicao");
                    Oncodi_estoque_peca_reposicaoChanged();
                }
            }
        }
        private global::System.Int32 _codi_estoque_peca_reposicao;
        partial void Oncodi_estoque_peca_reposicaoChanging(global::System.Int32 value);
        partial void Oncodi_estoque_peca_reposicaoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_peca_reposicao
        {
            get
            {
                return _codi_peca_reposicao;
            }
            set
            {
                Oncodi_peca_reposicaoChanging(value);
                ReportPropertyChanging("codi_peca_reposicao");
                _codi_peca_reposicao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_peca_reposicao");
                ReportPropertyChanged("codi_peca_reposicao");
                Oncodi_peca_reposicaoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_peca_reposicao;
        partial void Oncodi_peca_reposicaoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_peca_reposicaoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_estoque
        {
            get
            {
                return _data_estoque;
            }
            set
            {
                Ondata_estoqueChanging(value);
                ReportPropertyChanging("data_estoque");
                _data_estoque = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_estoque");
                ReportPropertyChanged("data_estoque");
                Ondata_estoqueChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_estoque;
        partial void Ondata_estoqueChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_estoqueChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> qtde_estoque
        {
            get
            {
                return _qtde_estoque;
            }
            set
            {
                Onqtde_estoqueChanging(value);
                ReportPropertyChanging("qtde_estoque");
                _qtde_estoque = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_estoque");
                ReportPropertyChanged("qtde_estoque");
                Onqtde_estoqueChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _qtde_estoque;
        partial void Onqtde_estoqueChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onqtde_estoqueChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_estoque
        {
            get
            {
                return _valo_estoque;
            }
            set
            {
                Onvalo_estoqueChanging(value);
                ReportPropertyChanging("valo_estoque");
                _valo_estoque = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_estoque");
                ReportPropertyChanged("valo_estoque");
                Onvalo_estoqueChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_estoque;
        partial void Onvalo_estoqueChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_estoqueChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_almoxarifado
        {
            get
            {
                return _codi_almoxarifado;
            }
            set
            {
                Oncodi_almoxarifadoChanging(value);
                ReportPropertyChanging("codi_almoxarifado");
                _codi_almoxarifado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_almoxarifado");
                ReportPropertyChanged("codi_almoxarifado");
                Oncodi_almoxarifadoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_almoxarifado;
        partial void Oncodi_almoxarifadoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_almoxarifadoChanged();

        #endregion
    
    }
    
    /// <summary>
    /// There are no comments for Frota.frota_grupo_defensivo_fertilizante in the schema.
    /// </summary>
    /// <KeyProperties>
    /// codi_grupo_defensivo_fertilizante
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_grupo_defensivo_fertilizante")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class frota_grupo_defensivo_fertilizante : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <param name="codi_grupo_defensivo_fertilizante">Initial value of the codi_grupo_defensivo_fertilizante property.</param>
        public static frota_grupo_defensivo_fertilizante Createfrota_grupo_defensivo_fertilizante(global::System.Int16 codi_grupo_defensivo_fertilizante)
        {
            frota_grupo_defensivo_fertilizante frota_grupo_defensivo_fertilizante = new frota_grupo_defensivo_fertilizante();
            frota_grupo_defensivo_fertilizante.codi_grupo_defensivo_fertilizante = codi_grupo_defensivo_fertilizante;
            return frota_grupo_defensivo_fertilizante;
        }

        #endregion
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_grupo_defensivo_fertilizante
        {
            get
            {
                return _codi_grupo_defensivo_fertilizante;
            }
            set
            {
                if (_codi_grupo_defensivo_fertilizante != value)
                {
                    Oncodi_grupo_defensivo_fertilizanteChanging(value);
                    ReportPropertyChanging("codi_grupo_defensivo_fertilizante");
                    _codi_grupo_defensivo_fertilizante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_grupo_defensivo_fertilizante");
                    ReportPropertyChanged("codi_grupo_defensivo_fertilizante");
                    Oncodi_grupo_defensivo_fertilizanteChanged();
                }
            }
        }
        private global::System.Int16 _codi_grupo_defensivo_fertilizante;
        partial void Oncodi_grupo_defensivo_fertilizanteChanging(global::System.Int16 value);
        partial void Oncodi_grupo_defensivo_fertilizanteChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_grupo_defensivo_fertilizante
        {
            get
            {
                return _nome_grupo_defensivo_fertilizante;
            }
            set
            {
                Onnome_grupo_defensivo_fertilizanteChanging(value);
                ReportPropertyChanging("nome_grupo_defensivo_fertilizante");
                _nome_grupo_defensivo_fertilizante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_grupo_defensivo_fertilizante");
                ReportPropertyChanged("nome_grupo_defensivo_fertilizante");
                Onnome_grupo_defensivo_fertilizanteChanged();
            }
        }
        private global::System.String _nome_grupo_defensivo_fertilizante;
        partial void Onnome_grupo_defensivo_fertilizanteChanging(global::System.String value);
        partial void Onnome_grupo_defensivo_fertilizanteChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_grupo_defensivo_fertilizante
        {
            get
            {
                return _tipo_grupo_defensivo_fertilizante;
            }
            set
            {
                Ontipo_grupo_defensivo_fertilizanteChanging(value);
                ReportPropertyChanging("tipo_grupo_defensivo_fertilizante");
                _tipo_grupo_defensivo_fertilizante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_grupo_defensivo_fertilizante");
                ReportPropertyChanged("tipo_grupo_defensivo_fertilizante");
                Ontipo_grupo_defensivo_fertilizanteChanged();
            }
        }
        private global::System.String _tipo_grupo_defensivo_fertilizante;
        partial void Ontipo_grupo_defensivo_fertilizanteChanging(global::System.String value);
        partial void Ontipo_grupo_defensivo_fertilizanteChanged();

        #endregion
    
    }
    
    /// <summary>
    /// There are no comments for Frota.frota_grupo_madeira_serrada in the schema.
    /// </summary>
    /// <KeyProperties>
    /// codi_grupo_madeira_serrada
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_grupo_madeira_serrada")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class frota_grupo_madeira_serrada : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <param name="codi_grupo_madeira_serrada">Initial value of the codi_grupo_madeira_serrada property.</param>
        public static frota_grupo_madeira_serrada Createfrota_grupo_madeira_serrada(global::System.Int16 codi_grupo_madeira_serrada)
        {
            frota_grupo_madeira_serrada frota_grupo_madeira_serrada = new frota_grupo_madeira_serrada();
            frota_grupo_madeira_serrada.codi_grupo_madeira_serrada = codi_grupo_madeira_serrada;
            return frota_grupo_madeira_serrada;
        }

        #endregion
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_grupo_madeira_serrada
        {
            get
            {
                return _codi_grupo_madeira_serrada;
            }
            set
            {
                if (_codi_grupo_madeira_serrada != value)
                {
                    Oncodi_grupo_madeira_serradaChanging(value);
                    ReportPropertyChanging("codi_grupo_madeira_serrada");
                    _codi_grupo_madeira_serrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_grupo_madeira_serrada");
                    ReportPropertyChanged("codi_grupo_madeira_serrada");
                    Oncodi_grupo_madeira_serradaChanged();
                }
            }
        }
        private global::System.Int16 _codi_grupo_madeira_serrada;
        partial void Oncodi_grupo_madeira_serradaChanging(global::System.Int16 value);
        partial void Oncodi_grupo_madeira_serradaChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_grupo_madeira_serrada
        {
            get
            {
                return _nome_grupo_madeira_serrada;
            }
            set
            {
                Onnome_grupo_madeira_serradaChanging(value);
                ReportPropertyChanging("nome_grupo_madeira_serrada");
                _nome_grupo_madeira_serrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_grupo_madeira_serrada");
                ReportPropertyChanged("nome_grupo_madeira_serrada");
                Onnome_grupo_madeira_serradaChanged();
            }
        }
        private global::System.String _nome_grupo_madeira_serrada;
        partial void Onnome_grupo_madeira_serradaChanging(global::System.String value);
        partial void Onnome_grupo_madeira_serradaChanged();

        #endregion
    
    }
    
    /// <summary>
    /// There are no comments for Frota.frota_grupo_peca_servico in the schema.
    /// </summary>
    /// <KeyProperties>
    /// codi_grupo_peca_servico
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_grupo_peca_servico")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class frota_grupo_peca_servico : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <param name="codi_grupo_peca_servico">Initial value of the codi_grupo_peca_servico property.</param>
        public static frota_grupo_peca_servico Createfrota_grupo_peca_servico(global::System.Int16 codi_grupo_peca_servico)
        {
            frota_grupo_peca_servico frota_grupo_peca_servico = new frota_grupo_peca_servico();
            frota_grupo_peca_servico.codi_grupo_peca_servico = codi_grupo_peca_servico;
            return frota_grupo_peca_servico;
        }

        #endregion
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_grupo_peca_servico
        {
            get
            {
                return _codi_grupo_peca_servico;
            }
            set
            {
                if (_codi_grupo_peca_servico != value)
                {
                    Oncodi_grupo_peca_servicoChanging(value);
                    ReportPropertyChanging("codi_grupo_peca_servico");
                    _codi_grupo_peca_servico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_grupo_peca_servico");
                    ReportPropertyChanged("codi_grupo_peca_servico");
                    Oncodi_grupo_peca_servicoChanged();
                }
            }
        }
        private global::System.Int16 _codi_grupo_peca_servico;
        partial void Oncodi_grupo_peca_servicoChanging(global::System.Int16 value);
        partial void Oncodi_grupo_peca_servicoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_grupo_peca_servico
        {
            get
            {
                return _nome_grupo_peca_servico;
            }
            set
            {
                Onnome_grupo_peca_servicoChanging(value);
                ReportPropertyChanging("nome_grupo_peca_servico");
                _nome_grupo_peca_servico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_grupo_peca_servico");
                ReportPropertyChanged("nome_grupo_peca_servico");
                Onnome_grupo_peca_servicoChanged();
            }
        }
        private global::System.String _nome_grupo_peca_servico;
        partial void Onnome_grupo_peca_servicoChanging(global::System.String value);
        partial void Onnome_grupo_peca_servicoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_grupo_peca_servico
        {
            get
            {
                return _tipo_grupo_peca_servico;
            }
            set
            {
                Ontipo_grupo_peca_servicoChanging(value);
                ReportPropertyChanging("tipo_grupo_peca_servico");
                _tipo_grupo_peca_servico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_grupo_peca_servico");
                ReportPropertyChanged("tipo_grupo_peca_servico");
                Ontipo_grupo_peca_servicoChanged();
            }
        }
        private global::System.String _tipo_grupo_peca_servico;
        partial void Ontipo_grupo_peca_servicoChanging(global::System.String value);
        partial void Ontipo_grupo_peca_servicoChanged();

        #endregion
    
    }

    #endregion

}
