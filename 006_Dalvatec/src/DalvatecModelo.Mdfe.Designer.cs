namespace Dalvatec
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_mdfe_condutor")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_mdfe_condutor : EntityObject
    {
        public static fiscal_mdfe_condutor Createfiscal_mdfe_condutor(global::System.Int32 codi_mdfe_condutor)
        {
            fiscal_mdfe_condutor fiscal_mdfe_condutor = new fiscal_mdfe_condutor();
            fiscal_mdfe_condutor.codi_mdfe_condutor = codi_mdfe_condutor;
            return fiscal_mdfe_condutor;
        }
        private global::System.Int32 _codi_mdfe_condutor;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_mdfe_condutor
        {
            get
            {
                return _codi_mdfe_condutor;
            }
            set
            {
                if (_codi_mdfe_condutor != value)
                {
                    OncodigoChanging(value);
                    ReportPropertyChanging("codi_mdfe_condutor");
                    _codi_mdfe_condutor = StructuralObject.SetValidValue(value, "codi_mdfe_condutor");
                    ReportPropertyChanged("codi_mdfe_condutor");
                    OncodigoChanged();
                }
            }
        }
        #region Partial Methods
        partial void OncodigoChanging(global::System.Int32 value);
        partial void OncodigoChanged();
        #endregion
        
        private Nullable<global::System.Int32> _codi_mdfe;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_mdfe
        {
            get
            {
                return _codi_mdfe;
            }
            set
            {
                Oncodi_mdfeChanging(value);
                ReportPropertyChanging("codi_mdfe");
                _codi_mdfe = StructuralObject.SetValidValue(value, "codi_mdfe");
                ReportPropertyChanged("codi_mdfe");
                Oncodi_mdfeChanged();
            }
        }
        #region Partial Methods
        partial void Oncodi_mdfeChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_mdfeChanged();
        #endregion
        
        private global::System.String _nome_condutor;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_condutor
        {
            get
            {
                return _nome_condutor;
            }
            set
            {
                OnnomeChanging(value);
                ReportPropertyChanging("nome_condutor");
                _nome_condutor = StructuralObject.SetValidValue(value, true, "nome_condutor");
                ReportPropertyChanged("nome_condutor");
                OnnomeChanged();
            }
        }
        #region Partial Methods
        partial void OnnomeChanging(global::System.String value);
        partial void OnnomeChanged();
        #endregion
        
        private global::System.String _ncpf_condutor;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ncpf_condutor
        {
            get
            {
                return _ncpf_condutor;
            }
            set
            {
                OnncpfChanging(value);
                ReportPropertyChanging("ncpf_condutor");
                _ncpf_condutor = StructuralObject.SetValidValue(value, true, "ncpf_condutor");
                ReportPropertyChanged("ncpf_condutor");
                OnncpfChanged();
            }
        }
        #region Partial Methods
        partial void OnncpfChanging(global::System.String value);
        partial void OnncpfChanged();
        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_mdfe_cte")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_mdfe_cte : EntityObject
    {
        public static fiscal_mdfe_cte Createfiscal_mdfe_cte(global::System.Int32 codi_mdfe_cte)
        {
            fiscal_mdfe_cte fiscal_mdfe_cte = new fiscal_mdfe_cte();
            fiscal_mdfe_cte.codi_mdfe_cte = codi_mdfe_cte;
            return fiscal_mdfe_cte;
        }
        private global::System.Int32 _codi_mdfe_cte;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_mdfe_cte
        {
            get
            {
                return _codi_mdfe_cte;
            }
            set
            {
                if (_codi_mdfe_cte != value)
                {
                    OncodigoChanging(value);
                    ReportPropertyChanging("codi_mdfe_cte");
                    _codi_mdfe_cte = StructuralObject.SetValidValue(value, "codi_mdfe_cte");
                    ReportPropertyChanged("codi_mdfe_cte");
                    OncodigoChanged();
                }
            }
        }
        #region Partial Methods
        partial void OncodigoChanging(global::System.Int32 value);
        partial void OncodigoChanged();
        #endregion
        
        private Nullable<global::System.Int32> _codi_mdfe;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_mdfe
        {
            get
            {
                return _codi_mdfe;
            }
            set
            {
                Oncodi_mdfeChanging(value);
                ReportPropertyChanging("codi_mdfe");
                _codi_mdfe = StructuralObject.SetValidValue(value, "codi_mdfe");
                ReportPropertyChanged("codi_mdfe");
                Oncodi_mdfeChanged();
            }
        }
        #region Partial Methods
        partial void Oncodi_mdfeChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_mdfeChanged();
        #endregion
        
        private Nullable<global::System.Int32> _codi_cte;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_cte
        {
            get
            {
                return _codi_cte;
            }
            set
            {
                Oncodigo_cteChanging(value);
                ReportPropertyChanging("codi_cte");
                _codi_cte = StructuralObject.SetValidValue(value, "codi_cte");
                ReportPropertyChanged("codi_cte");
                Oncodigo_cteChanged();
            }
        }
        #region Partial Methods
        partial void Oncodigo_cteChanging(Nullable<global::System.Int32> value);
        partial void Oncodigo_cteChanged();
        #endregion
        
        private global::System.String _chav_cte;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String chav_cte
        {
            get
            {
                return _chav_cte;
            }
            set
            {
                Onchave_cteChanging(value);
                ReportPropertyChanging("chav_cte");
                _chav_cte = StructuralObject.SetValidValue(value, true, "chav_cte");
                ReportPropertyChanged("chav_cte");
                Onchave_cteChanged();
            }
        }
        #region Partial Methods
        partial void Onchave_cteChanging(global::System.String value);
        partial void Onchave_cteChanged();
        #endregion
        
        private Nullable<global::System.Int16> _codi_municipio;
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
                Oncodigo_municipioChanging(value);
                ReportPropertyChanging("codi_municipio");
                _codi_municipio = StructuralObject.SetValidValue(value, "codi_municipio");
                ReportPropertyChanged("codi_municipio");
                Oncodigo_municipioChanged();
            }
        }
        #region Partial Methods
        partial void Oncodigo_municipioChanging(Nullable<global::System.Int16> value);
        partial void Oncodigo_municipioChanged();
        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_mdfe_municipio_carga")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_mdfe_municipio_carga : EntityObject
    {
        public static fiscal_mdfe_municipio_carga Createfiscal_mdfe_municipio_carga(global::System.Int32 codi_mdfe_municipio_carga)
        {
            fiscal_mdfe_municipio_carga fiscal_mdfe_municipio_carga = new fiscal_mdfe_municipio_carga();
            fiscal_mdfe_municipio_carga.codi_mdfe_municipio_carga = codi_mdfe_municipio_carga;
            return fiscal_mdfe_municipio_carga;
        }
        private global::System.Int32 _codi_mdfe_municipio_carga;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_mdfe_municipio_carga
        {
            get
            {
                return _codi_mdfe_municipio_carga;
            }
            set
            {
                if (_codi_mdfe_municipio_carga != value)
                {
                    OncodigoChanging(value);
                    ReportPropertyChanging("codi_mdfe_municipio_carga");
                    _codi_mdfe_municipio_carga = StructuralObject.SetValidValue(value, "codi_mdfe_municipio_carga");
                    ReportPropertyChanged("codi_mdfe_municipio_carga");
                    OncodigoChanged();
                }
            }
        }
        #region Partial Methods
        partial void OncodigoChanging(global::System.Int32 value);
        partial void OncodigoChanged();
        #endregion
        
        private Nullable<global::System.Int32> _codi_mdfe;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_mdfe
        {
            get
            {
                return _codi_mdfe;
            }
            set
            {
                Oncodi_mdfeChanging(value);
                ReportPropertyChanging("codi_mdfe");
                _codi_mdfe = StructuralObject.SetValidValue(value, "codi_mdfe");
                ReportPropertyChanged("codi_mdfe");
                Oncodi_mdfeChanged();
            }
        }
        #region Partial Methods
        partial void Oncodi_mdfeChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_mdfeChanged();
        #endregion
        
        private Nullable<global::System.Int16> _codi_municipio;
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
                Oncodigo_municipioChanging(value);
                ReportPropertyChanging("codi_municipio");
                _codi_municipio = StructuralObject.SetValidValue(value, "codi_municipio");
                ReportPropertyChanged("codi_municipio");
                Oncodigo_municipioChanged();
            }
        }
        #region Partial Methods
        partial void Oncodigo_municipioChanging(Nullable<global::System.Int16> value);
        partial void Oncodigo_municipioChanged();
        #endregion
        
        private global::System.String _ncep_municipio;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ncep_municipio
        {
            get
            {
                return _ncep_municipio;
            }
            set
            {
                Onnume_cep_municipioChanging(value);
                ReportPropertyChanging("ncep_municipio");
                _ncep_municipio = StructuralObject.SetValidValue(value, true, "ncep_municipio");
                ReportPropertyChanged("ncep_municipio");
                Onnume_cep_municipioChanged();
            }
        }
        #region Partial Methods
        partial void Onnume_cep_municipioChanging(global::System.String value);
        partial void Onnume_cep_municipioChanged();
        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_mdfe_municipio_descarga")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_mdfe_municipio_descarga : EntityObject
    {
        public static fiscal_mdfe_municipio_descarga Createfiscal_mdfe_municipio_descarga(global::System.Int32 codi_mdfe_municipio_descarga)
        {
            fiscal_mdfe_municipio_descarga fiscal_mdfe_municipio_descarga = new fiscal_mdfe_municipio_descarga();
            fiscal_mdfe_municipio_descarga.codi_mdfe_municipio_descarga = codi_mdfe_municipio_descarga;
            return fiscal_mdfe_municipio_descarga;
        }
        private global::System.Int32 _codi_mdfe_municipio_descarga;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_mdfe_municipio_descarga
        {
            get
            {
                return _codi_mdfe_municipio_descarga;
            }
            set
            {
                if (_codi_mdfe_municipio_descarga != value)
                {
                    OncodigoChanging(value);
                    ReportPropertyChanging("codi_mdfe_municipio_descarga");
                    _codi_mdfe_municipio_descarga = StructuralObject.SetValidValue(value, "codi_mdfe_municipio_descarga");
                    ReportPropertyChanged("codi_mdfe_municipio_descarga");
                    OncodigoChanged();
                }
            }
        }
        #region Partial Methods
        partial void OncodigoChanging(global::System.Int32 value);
        partial void OncodigoChanged();
        #endregion
        
        private Nullable<global::System.Int32> _codi_mdfe;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_mdfe
        {
            get
            {
                return _codi_mdfe;
            }
            set
            {
                Oncodi_mdfeChanging(value);
                ReportPropertyChanging("codi_mdfe");
                _codi_mdfe = StructuralObject.SetValidValue(value, "codi_mdfe");
                ReportPropertyChanged("codi_mdfe");
                Oncodi_mdfeChanged();
            }
        }
        #region Partial Methods
        partial void Oncodi_mdfeChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_mdfeChanged();
        #endregion
        
        private Nullable<global::System.Int16> _codi_municipio;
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
                Oncodigo_municipioChanging(value);
                ReportPropertyChanging("codi_municipio");
                _codi_municipio = StructuralObject.SetValidValue(value, "codi_municipio");
                ReportPropertyChanged("codi_municipio");
                Oncodigo_municipioChanged();
            }
        }
        #region Partial Methods
        partial void Oncodigo_municipioChanging(Nullable<global::System.Int16> value);
        partial void Oncodigo_municipioChanged();
        #endregion
        
        private global::System.String _ncep_municipio;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ncep_municipio
        {
            get
            {
                return _ncep_municipio;
            }
            set
            {
                Onnume_cep_municipioChanging(value);
                ReportPropertyChanging("ncep_municipio");
                _ncep_municipio = StructuralObject.SetValidValue(value, true, "ncep_municipio");
                ReportPropertyChanged("ncep_municipio");
                Onnume_cep_municipioChanged();
            }
        }
        #region Partial Methods
        partial void Onnume_cep_municipioChanging(global::System.String value);
        partial void Onnume_cep_municipioChanged();
        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_mdfe_nfe")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_mdfe_nfe : EntityObject
    {
        public static fiscal_mdfe_nfe Createfiscal_mdfe_nfe(global::System.Int32 codi_mdfe_nfe)
        {
            fiscal_mdfe_nfe fiscal_mdfe_nfe = new fiscal_mdfe_nfe();
            fiscal_mdfe_nfe.codi_mdfe_nfe = codi_mdfe_nfe;
            return fiscal_mdfe_nfe;
        }
        private global::System.Int32 _codi_mdfe_nfe;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_mdfe_nfe
        {
            get
            {
                return _codi_mdfe_nfe;
            }
            set
            {
                if (_codi_mdfe_nfe != value)
                {
                    OncodigoChanging(value);
                    ReportPropertyChanging("codi_mdfe_nfe");
                    _codi_mdfe_nfe = StructuralObject.SetValidValue(value, "codi_mdfe_nfe");
                    ReportPropertyChanged("codi_mdfe_nfe");
                    OncodigoChanged();
                }
            }
        }
        #region Partial Methods
        partial void OncodigoChanging(global::System.Int32 value);
        partial void OncodigoChanged();
        #endregion
        
        private Nullable<global::System.Int32> _codi_mdfe;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_mdfe
        {
            get
            {
                return _codi_mdfe;
            }
            set
            {
                Oncodi_mdfeChanging(value);
                ReportPropertyChanging("codi_mdfe");
                _codi_mdfe = StructuralObject.SetValidValue(value, "codi_mdfe");
                ReportPropertyChanged("codi_mdfe");
                Oncodi_mdfeChanged();
            }
        }
        #region Partial Methods
        partial void Oncodi_mdfeChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_mdfeChanged();
        #endregion
        
        private Nullable<global::System.Int32> _codi_nfe;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_nfe
        {
            get
            {
                return _codi_nfe;
            }
            set
            {
                Oncodigo_nfeChanging(value);
                ReportPropertyChanging("codi_nfe");
                _codi_nfe = StructuralObject.SetValidValue(value, "codi_nfe");
                ReportPropertyChanged("codi_nfe");
                Oncodigo_nfeChanged();
            }
        }
        #region Partial Methods
        partial void Oncodigo_nfeChanging(Nullable<global::System.Int32> value);
        partial void Oncodigo_nfeChanged();
        #endregion
        
        private global::System.String _chav_nfe;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String chav_nfe
        {
            get
            {
                return _chav_nfe;
            }
            set
            {
                Onchave_nfeChanging(value);
                ReportPropertyChanging("chav_nfe");
                _chav_nfe = StructuralObject.SetValidValue(value, true, "chav_nfe");
                ReportPropertyChanged("chav_nfe");
                Onchave_nfeChanged();
            }
        }
        #region Partial Methods
        partial void Onchave_nfeChanging(global::System.String value);
        partial void Onchave_nfeChanged();
        #endregion
        
        private Nullable<global::System.Int16> _codi_municipio;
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
                Oncodigo_municipioChanging(value);
                ReportPropertyChanging("codi_municipio");
                _codi_municipio = StructuralObject.SetValidValue(value, "codi_municipio");
                ReportPropertyChanged("codi_municipio");
                Oncodigo_municipioChanged();
            }
        }
        #region Partial Methods
        partial void Oncodigo_municipioChanging(Nullable<global::System.Int16> value);
        partial void Oncodigo_municipioChanged();
        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_mdfe_uf_percurso")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_mdfe_uf_percurso : EntityObject
    {
        public static fiscal_mdfe_uf_percurso Createfiscal_mdfe_uf_percurso(global::System.Int32 codi_mdfe_uf_percurso)
        {
            fiscal_mdfe_uf_percurso fiscal_mdfe_uf_percurso = new fiscal_mdfe_uf_percurso();
            fiscal_mdfe_uf_percurso.codi_mdfe_uf_percurso = codi_mdfe_uf_percurso;
            return fiscal_mdfe_uf_percurso;
        }
        private global::System.Int32 _codi_mdfe_uf_percurso;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_mdfe_uf_percurso
        {
            get
            {
                return _codi_mdfe_uf_percurso;
            }
            set
            {
                if (_codi_mdfe_uf_percurso != value)
                {
                    OncodigoChanging(value);
                    ReportPropertyChanging("codi_mdfe_uf_percurso");
                    _codi_mdfe_uf_percurso = StructuralObject.SetValidValue(value, "codi_mdfe_uf_percurso");
                    ReportPropertyChanged("codi_mdfe_uf_percurso");
                    OncodigoChanged();
                }
            }
        }
        #region Partial Methods
        partial void OncodigoChanging(global::System.Int32 value);
        partial void OncodigoChanged();
        #endregion
        
        private Nullable<global::System.Int32> _codi_mdfe;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_mdfe
        {
            get
            {
                return _codi_mdfe;
            }
            set
            {
                Oncodi_mdfeChanging(value);
                ReportPropertyChanging("codi_mdfe");
                _codi_mdfe = StructuralObject.SetValidValue(value, "codi_mdfe");
                ReportPropertyChanged("codi_mdfe");
                Oncodi_mdfeChanged();
            }
        }
        #region Partial Methods
        partial void Oncodi_mdfeChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_mdfeChanged();
        #endregion
        
        private global::System.String _abre_uf_percurso;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String abre_uf_percurso
        {
            get
            {
                return _abre_uf_percurso;
            }
            set
            {
                Onabrev_uf_percursoChanging(value);
                ReportPropertyChanging("abre_uf_percurso");
                _abre_uf_percurso = StructuralObject.SetValidValue(value, true, "abre_uf_percurso");
                ReportPropertyChanged("abre_uf_percurso");
                Onabrev_uf_percursoChanged();
            }
        }
        #region Partial Methods
        partial void Onabrev_uf_percursoChanging(global::System.String value);
        partial void Onabrev_uf_percursoChanged();
        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_mdfe_veiculo_reboque")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_mdfe_veiculo_reboque : EntityObject
    {
        public static fiscal_mdfe_veiculo_reboque Createfiscal_mdfe_veiculo_reboque(global::System.Int32 codi_mdfe_veiculo_reboque, global::System.Int32 tara_reboque, global::System.Int32 capa_carga_kg_reboque, global::System.Decimal capa_carga_m3_reboque)
        {
            fiscal_mdfe_veiculo_reboque fiscal_mdfe_veiculo_reboque = new fiscal_mdfe_veiculo_reboque();
            fiscal_mdfe_veiculo_reboque.codi_mdfe_veiculo_reboque = codi_mdfe_veiculo_reboque;
            fiscal_mdfe_veiculo_reboque.tara_reboque = tara_reboque;
            fiscal_mdfe_veiculo_reboque.capa_carga_kg_reboque = capa_carga_kg_reboque;
            fiscal_mdfe_veiculo_reboque.capa_carga_m3_reboque = capa_carga_m3_reboque;
            return fiscal_mdfe_veiculo_reboque;
        }
        private global::System.Int32 _codi_mdfe_veiculo_reboque;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_mdfe_veiculo_reboque
        {
            get
            {
                return _codi_mdfe_veiculo_reboque;
            }
            set
            {
                if (_codi_mdfe_veiculo_reboque != value)
                {
                    OncodigoChanging(value);
                    ReportPropertyChanging("codi_mdfe_veiculo_reboque");
                    _codi_mdfe_veiculo_reboque = StructuralObject.SetValidValue(value, "codi_mdfe_veiculo_reboque");
                    ReportPropertyChanged("codi_mdfe_veiculo_reboque");
                    OncodigoChanged();
                }
            }
        }
        #region Partial Methods
        partial void OncodigoChanging(global::System.Int32 value);
        partial void OncodigoChanged();
        #endregion
        
        private Nullable<global::System.Int32> _codi_mdfe;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_mdfe
        {
            get
            {
                return _codi_mdfe;
            }
            set
            {
                Oncodi_mdfeChanging(value);
                ReportPropertyChanging("codi_mdfe");
                _codi_mdfe = StructuralObject.SetValidValue(value, "codi_mdfe");
                ReportPropertyChanged("codi_mdfe");
                Oncodi_mdfeChanged();
            }
        }
        #region Partial Methods
        partial void Oncodi_mdfeChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_mdfeChanged();
        #endregion
        
        private global::System.String _plac_reboque;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String plac_reboque
        {
            get
            {
                return _plac_reboque;
            }
            set
            {
                Onplaca_reboqueChanging(value);
                ReportPropertyChanging("plac_reboque");
                _plac_reboque = StructuralObject.SetValidValue(value, true, "plac_reboque");
                ReportPropertyChanged("plac_reboque");
                Onplaca_reboqueChanged();
            }
        }
        #region Partial Methods
        partial void Onplaca_reboqueChanging(global::System.String value);
        partial void Onplaca_reboqueChanged();
        #endregion
        
        private global::System.String _plac_uf_reboque;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String plac_uf_reboque
        {
            get
            {
                return _plac_uf_reboque;
            }
            set
            {
                Onplaca_uf_reboqueChanging(value);
                ReportPropertyChanging("plac_uf_reboque");
                _plac_uf_reboque = StructuralObject.SetValidValue(value, true, "plac_uf_reboque");
                ReportPropertyChanged("plac_uf_reboque");
                Onplaca_uf_reboqueChanged();
            }
        }
        #region Partial Methods
        partial void Onplaca_uf_reboqueChanging(global::System.String value);
        partial void Onplaca_uf_reboqueChanged();
        #endregion
        
        private global::System.String _tipo_carroceria_reboque;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_carroceria_reboque
        {
            get
            {
                return _tipo_carroceria_reboque;
            }
            set
            {
                Onltipo_carroceria_reboqueChanging(value);
                ReportPropertyChanging("tipo_carroceria_reboque");
                _tipo_carroceria_reboque = StructuralObject.SetValidValue(value, true, "tipo_carroceria_reboque");
                ReportPropertyChanged("tipo_carroceria_reboque");
                Onltipo_carroceria_reboqueChanged();
            }
        }
        #region Partial Methods
        partial void Onltipo_carroceria_reboqueChanging(global::System.String value);
        partial void Onltipo_carroceria_reboqueChanged();
        #endregion
        
        private global::System.String _nume_rntrc_reboque;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_rntrc_reboque
        {
            get
            {
                return _nume_rntrc_reboque;
            }
            set
            {
                Onnume_rntrc_reboqueChanging(value);
                ReportPropertyChanging("nume_rntrc_reboque");
                _nume_rntrc_reboque = StructuralObject.SetValidValue(value, true, "nume_rntrc_reboque");
                ReportPropertyChanged("nume_rntrc_reboque");
                Onnume_rntrc_reboqueChanged();
            }
        }
        #region Partial Methods
        partial void Onnume_rntrc_reboqueChanging(global::System.String value);
        partial void Onnume_rntrc_reboqueChanged();
        #endregion
        
        private global::System.String _nume_renavam_reboque;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_renavam_reboque
        {
            get
            {
                return _nume_renavam_reboque;
            }
            set
            {
                Onnume_renavam_reboqueChanging(value);
                ReportPropertyChanging("nume_renavam_reboque");
                _nume_renavam_reboque = StructuralObject.SetValidValue(value, true, "nume_renavam_reboque");
                ReportPropertyChanged("nume_renavam_reboque");
                Onnume_renavam_reboqueChanged();
            }
        }
        #region Partial Methods
        partial void Onnume_renavam_reboqueChanging(global::System.String value);
        partial void Onnume_renavam_reboqueChanged();
        #endregion
        
        private global::System.Int32 _tara_reboque;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 tara_reboque
        {
            get
            {
                return _tara_reboque;
            }
            set
            {
                Ontara_reboqueChanging(value);
                ReportPropertyChanging("tara_reboque");
                _tara_reboque = StructuralObject.SetValidValue(value, "tara_reboque");
                ReportPropertyChanged("tara_reboque");
                Ontara_reboqueChanged();
            }
        }
        #region Partial Methods
        partial void Ontara_reboqueChanging(global::System.Int32 value);
        partial void Ontara_reboqueChanged();
        #endregion
        
        private global::System.Int32 _capa_carga_kg_reboque;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 capa_carga_kg_reboque
        {
            get
            {
                return _capa_carga_kg_reboque;
            }
            set
            {
                Oncapa_carga_kg_reboqueChanging(value);
                ReportPropertyChanging("capa_carga_kg_reboque");
                _capa_carga_kg_reboque = StructuralObject.SetValidValue(value, "capa_carga_kg_reboque");
                ReportPropertyChanged("capa_carga_kg_reboque");
                Oncapa_carga_kg_reboqueChanged();
            }
        }
        #region Partial Methods
        partial void Oncapa_carga_kg_reboqueChanging(global::System.Int32 value);
        partial void Oncapa_carga_kg_reboqueChanged();
        #endregion
        
        private global::System.Decimal _capa_carga_m3_reboque;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal capa_carga_m3_reboque
        {
            get
            {
                return _capa_carga_m3_reboque;
            }
            set
            {
                Oncapa_carga_m3_reboqueChanging(value);
                ReportPropertyChanging("capa_carga_m3_reboque");
                _capa_carga_m3_reboque = StructuralObject.SetValidValue(value, "capa_carga_m3_reboque");
                ReportPropertyChanged("capa_carga_m3_reboque");
                Oncapa_carga_m3_reboqueChanged();
            }
        }
        #region Partial Methods
        partial void Oncapa_carga_m3_reboqueChanging(global::System.Decimal value);
        partial void Oncapa_carga_m3_reboqueChanged();
        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_natureza_receita_pis_cofins")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_natureza_receita_pis_cofins : EntityObject
    {
        public static fiscal_natureza_receita_pis_cofins Createfiscal_natureza_receita_pis_cofins(global::System.Int16 codi_natureza_receita_pis_cofins)
        {
            fiscal_natureza_receita_pis_cofins fiscal_natureza_receita_pis_cofins = new fiscal_natureza_receita_pis_cofins();
            fiscal_natureza_receita_pis_cofins.codi_natureza_receita_pis_cofins = codi_natureza_receita_pis_cofins;
            return fiscal_natureza_receita_pis_cofins;
        }
        private global::System.Int16 _codi_natureza_receita_pis_cofins;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_natureza_receita_pis_cofins
        {
            get
            {
                return _codi_natureza_receita_pis_cofins;
            }
            set
            {
                if (_codi_natureza_receita_pis_cofins != value)
                {
                    OncodigoChanging(value);
                    ReportPropertyChanging("codi_natureza_receita_pis_cofins");
                    _codi_natureza_receita_pis_cofins = StructuralObject.SetValidValue(value, "codi_natureza_receita_pis_cofins");
                    ReportPropertyChanged("codi_natureza_receita_pis_cofins");
                    OncodigoChanged();
                }
            }
        }
        #region Partial Methods
        partial void OncodigoChanging(global::System.Int16 value);
        partial void OncodigoChanged();
        #endregion
        
        private Nullable<global::System.Int16> _codi_st_pis_cofins_saida;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_st_pis_cofins_saida
        {
            get
            {
                return _codi_st_pis_cofins_saida;
            }
            set
            {
                Oncodigo_st_pis_cofins_saidaChanging(value);
                ReportPropertyChanging("codi_st_pis_cofins_saida");
                _codi_st_pis_cofins_saida = StructuralObject.SetValidValue(value, "codi_st_pis_cofins_saida");
                ReportPropertyChanged("codi_st_pis_cofins_saida");
                Oncodigo_st_pis_cofins_saidaChanged();
            }
        }
        #region Partial Methods
        partial void Oncodigo_st_pis_cofins_saidaChanging(Nullable<global::System.Int16> value);
        partial void Oncodigo_st_pis_cofins_saidaChanged();
        #endregion
        
        private global::System.String _nume_natureza_receita_pis_cofins;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_natureza_receita_pis_cofins
        {
            get
            {
                return _nume_natureza_receita_pis_cofins;
            }
            set
            {
                Onnume_natureza_receita_pis_cofinsChanging(value);
                ReportPropertyChanging("nume_natureza_receita_pis_cofins");
                _nume_natureza_receita_pis_cofins = StructuralObject.SetValidValue(value, true, "nume_natureza_receita_pis_cofins");
                ReportPropertyChanged("nume_natureza_receita_pis_cofins");
                Onnume_natureza_receita_pis_cofinsChanged();
            }
        }
        #region Partial Methods
        partial void Onnume_natureza_receita_pis_cofinsChanging(global::System.String value);
        partial void Onnume_natureza_receita_pis_cofinsChanged();
        #endregion
        
        private global::System.String _desc_natureza_receita_pis_cofins;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_natureza_receita_pis_cofins
        {
            get
            {
                return _desc_natureza_receita_pis_cofins;
            }
            set
            {
                Ondesc_natureza_receita_pis_cofinsChanging(value);
                ReportPropertyChanging("desc_natureza_receita_pis_cofins");
                _desc_natureza_receita_pis_cofins = StructuralObject.SetValidValue(value, true, "desc_natureza_receita_pis_cofins");
                ReportPropertyChanged("desc_natureza_receita_pis_cofins");
                Ondesc_natureza_receita_pis_cofinsChanged();
            }
        }
        #region Partial Methods
        partial void Ondesc_natureza_receita_pis_cofinsChanging(global::System.String value);
        partial void Ondesc_natureza_receita_pis_cofinsChanged();
        #endregion
        
        private Nullable<global::System.DateTime> _data_inicio_vigencia;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_inicio_vigencia
        {
            get
            {
                return _data_inicio_vigencia;
            }
            set
            {
                Ondata_inicio_vigenciaChanging(value);
                ReportPropertyChanging("data_inicio_vigencia");
                _data_inicio_vigencia = StructuralObject.SetValidValue(value, "data_inicio_vigencia");
                ReportPropertyChanged("data_inicio_vigencia");
                Ondata_inicio_vigenciaChanged();
            }
        }
        #region Partial Methods
        partial void Ondata_inicio_vigenciaChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_inicio_vigenciaChanged();
        #endregion
        
        private Nullable<global::System.DateTime> _data_fim_vigencia;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_fim_vigencia
        {
            get
            {
                return _data_fim_vigencia;
            }
            set
            {
                Ondata_fim_vigenciaChanging(value);
                ReportPropertyChanging("data_fim_vigencia");
                _data_fim_vigencia = StructuralObject.SetValidValue(value, "data_fim_vigencia");
                ReportPropertyChanged("data_fim_vigencia");
                Ondata_fim_vigenciaChanged();
            }
        }
        #region Partial Methods
        partial void Ondata_fim_vigenciaChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_fim_vigenciaChanged();
        #endregion
    }
}
