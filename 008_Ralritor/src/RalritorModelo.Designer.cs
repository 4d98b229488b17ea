using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor {
    /// <summary>
    /// O objeto EntityObject 'fiscal_mdfe_condutor' está mapeado para a 'fiscal_mdfe_condutor'EntitySet.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_mdfe_condutor")]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_mdfe_condutor : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'fiscal_mdfe_condutor'.
        /// </summary>
        /// <param name="codi_mdfe_condutor">Valor inicial da propriedade codi_mdfe_condutor.</param>
        public static fiscal_mdfe_condutor Createfiscal_mdfe_condutor(global::System.Int32 codi_mdfe_condutor) {
            fiscal_mdfe_condutor fiscal_mdfe_condutor = new fiscal_mdfe_condutor();
            fiscal_mdfe_condutor.codi_mdfe_condutor = codi_mdfe_condutor;
            return fiscal_mdfe_condutor;
        }
        #region Primitive Properties
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 codi_mdfe_condutor {
            get {
                return _codi_mdfe_condutor;
            }
            set {
                if (_codi_mdfe_condutor != value) {
                    OncodigoChanging(value);
                    ReportPropertyChanging("codi_mdfe_condutor");
                    _codi_mdfe_condutor = StructuralObject.SetValidValue(value, "codi_mdfe_condutor");
                    ReportPropertyChanged("codi_mdfe_condutor");
                    OncodigoChanged();
                }
            }
        }
        private global::System.Int32 _codi_mdfe_condutor;
        partial void OncodigoChanging(global::System.Int32 value);
        partial void OncodigoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> codi_mdfe {
            get {
                return _codi_mdfe;
            }
            set {
                OncodigoempresaChanging(value);
                ReportPropertyChanging("codi_mdfe");
                _codi_mdfe = StructuralObject.SetValidValue(value, "codi_mdfe");
                ReportPropertyChanged("codi_mdfe");
                OncodigoempresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_mdfe;
        partial void OncodigoempresaChanging(global::System.Nullable<global::System.Int32> value);
        partial void OncodigoempresaChanged();
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String nome_condutor {
            get {
                return _nome_condutor;
            }
            set {
                Onnome_condutorChanging(value);
                ReportPropertyChanging("nome_condutor");
                _nome_condutor = StructuralObject.SetValidValue(value, true, "nome_condutor");
                ReportPropertyChanged("nome_condutor");
                Onnome_condutorChanged();
            }
        }
        private global::System.String _nome_condutor;
        partial void Onnome_condutorChanging(global::System.String value);
        partial void Onnome_condutorChanged();
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ncpf_condutor {
            get {
                return _ncpf_condutor;
            }
            set {
                Onnpj_condutorChanging(value);
                ReportPropertyChanging("ncpf_condutor");
                _ncpf_condutor = StructuralObject.SetValidValue(value, true, "ncpf_condutor");
                ReportPropertyChanged("ncpf_condutor");
                Onnpj_condutorChanged();
            }
        }
        private global::System.String _ncpf_condutor;
        partial void Onnpj_condutorChanging(global::System.String value);
        partial void Onnpj_condutorChanged();
    
        #endregion
    
    }
}

namespace Ralritor {
    /// <summary>
    /// O objeto EntityObject 'fiscal_mdfe_cte' está mapeado para a 'fiscal_mdfe_cte'EntitySet.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_mdfe_cte")]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_mdfe_cte : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'fiscal_mdfe_cte'.
        /// </summary>
        /// <param name="codi_mdfe_cte">Valor inicial da propriedade codi_mdfe_cte.</param>
        public static fiscal_mdfe_cte Createfiscal_mdfe_cte(global::System.Int32 codi_mdfe_cte) {
            fiscal_mdfe_cte fiscal_mdfe_cte = new fiscal_mdfe_cte();
            fiscal_mdfe_cte.codi_mdfe_cte = codi_mdfe_cte;
            return fiscal_mdfe_cte;
        }
        #region Primitive Properties
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 codi_mdfe_cte {
            get {
                return _codi_mdfe_cte;
            }
            set {
                if (_codi_mdfe_cte != value) {
                    Oncodi_mdfe_cteChanging(value);
                    ReportPropertyChanging("codi_mdfe_cte");
                    _codi_mdfe_cte = StructuralObject.SetValidValue(value, "codi_mdfe_cte");
                    ReportPropertyChanged("codi_mdfe_cte");
                    Oncodi_mdfe_cteChanged();
                }
            }
        }
        private global::System.Int32 _codi_mdfe_cte;
        partial void Oncodi_mdfe_cteChanging(global::System.Int32 value);
        partial void Oncodi_mdfe_cteChanged();
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> codi_mdfe {
            get {
                return _codi_mdfe;
            }
            set {
                OncodigoempresaChanging(value);
                ReportPropertyChanging("codi_mdfe");
                _codi_mdfe = StructuralObject.SetValidValue(value, "codi_mdfe");
                ReportPropertyChanged("codi_mdfe");
                OncodigoempresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_mdfe;
        partial void OncodigoempresaChanging(global::System.Nullable<global::System.Int32> value);
        partial void OncodigoempresaChanged();
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> codi_cte {
            get {
                return _codi_cte;
            }
            set {
                Oncodi_nfeChanging(value);
                ReportPropertyChanging("codi_cte");
                _codi_cte = StructuralObject.SetValidValue(value, "codi_cte");
                ReportPropertyChanged("codi_cte");
                Oncodi_nfeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_cte;
        partial void Oncodi_nfeChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_nfeChanged();
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String chav_cte {
            get {
                return _chav_cte;
            }
            set {
                Onchav_nfeChanging(value);
                ReportPropertyChanging("chav_cte");
                _chav_cte = StructuralObject.SetValidValue(value, true, "chav_cte");
                ReportPropertyChanged("chav_cte");
                Onchav_nfeChanged();
            }
        }
        private global::System.String _chav_cte;
        partial void Onchav_nfeChanging(global::System.String value);
        partial void Onchav_nfeChanged();
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "sistema_municipiofiscal_mdfe_cte", "sistema_municipio")]
        public sistema_municipio sistema_municipio {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.sistema_municipiofiscal_mdfe_cte", "sistema_municipio").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.sistema_municipiofiscal_mdfe_cte", "sistema_municipio").Value = value;
            }
        }
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<sistema_municipio> sistema_municipioReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.sistema_municipiofiscal_mdfe_cte", "sistema_municipio");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_municipio>("RalritorModelo.sistema_municipiofiscal_mdfe_cte", "sistema_municipio", value);
                }
            }
        }

        #endregion
    }
}

namespace Ralritor {
    /// <summary>
    /// O objeto EntityObject 'fiscal_mdfe_municipio_carga' está mapeado para a 'fiscal_mdfe_municipio_carga'EntitySet.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_mdfe_municipio_carga")]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_mdfe_municipio_carga : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'fiscal_mdfe_municipio_carga'.
        /// </summary>
        /// <param name="codi_mdfe_municipio_carga">Valor inicial da propriedade codi_mdfe_municipio_carga.</param>
        public static fiscal_mdfe_municipio_carga Createfiscal_mdfe_municipio_carga(global::System.Int32 codi_mdfe_municipio_carga) {
            fiscal_mdfe_municipio_carga fiscal_mdfe_municipio_carga = new fiscal_mdfe_municipio_carga();
            fiscal_mdfe_municipio_carga.codi_mdfe_municipio_carga = codi_mdfe_municipio_carga;
            return fiscal_mdfe_municipio_carga;
        }
        #region Primitive Properties
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 codi_mdfe_municipio_carga {
            get {
                return _codi_mdfe_municipio_carga;
            }
            set {
                if (_codi_mdfe_municipio_carga != value) {
                    Oncodi_mdfe_municipio_cargaChanging(value);
                    ReportPropertyChanging("codi_mdfe_municipio_carga");
                    _codi_mdfe_municipio_carga = StructuralObject.SetValidValue(value, "codi_mdfe_municipio_carga");
                    ReportPropertyChanged("codi_mdfe_municipio_carga");
                    Oncodi_mdfe_municipio_cargaChanged();
                }
            }
        }
        private global::System.Int32 _codi_mdfe_municipio_carga;
        partial void Oncodi_mdfe_municipio_cargaChanging(global::System.Int32 value);
        partial void Oncodi_mdfe_municipio_cargaChanged();
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> codi_mdfe {
            get {
                return _codi_mdfe;
            }
            set {
                Oncodi_mdfeChanging(value);
                ReportPropertyChanging("codi_mdfe");
                _codi_mdfe = StructuralObject.SetValidValue(value, "codi_mdfe");
                ReportPropertyChanged("codi_mdfe");
                Oncodi_mdfeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_mdfe;
        partial void Oncodi_mdfeChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_mdfeChanged();
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ncep_municipio {
            get {
                return _ncep_municipio;
            }
            set {
                Onncep_municipioChanging(value);
                ReportPropertyChanging("ncep_municipio");
                _ncep_municipio = StructuralObject.SetValidValue(value, true, "ncep_municipio");
                ReportPropertyChanged("ncep_municipio");
                Onncep_municipioChanged();
            }
        }
        private global::System.String _ncep_municipio;
        partial void Onncep_municipioChanging(global::System.String value);
        partial void Onncep_municipioChanged();
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String pont_geografico_latitude {
            get {
                return _pont_geografico_latitude;
            }
            set {
                Onpont_geografico_latitudeChanging(value);
                ReportPropertyChanging("pont_geografico_latitude");
                _pont_geografico_latitude = StructuralObject.SetValidValue(value, true, "pont_geografico_latitude");
                ReportPropertyChanged("pont_geografico_latitude");
                Onpont_geografico_latitudeChanged();
            }
        }
        private global::System.String _pont_geografico_latitude;
        partial void Onpont_geografico_latitudeChanging(global::System.String value);
        partial void Onpont_geografico_latitudeChanged();
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String pont_geografico_longitude {
            get {
                return _pont_geografico_longitude;
            }
            set {
                Onpont_geografico_longitudeChanging(value);
                ReportPropertyChanging("pont_geografico_longitude");
                _pont_geografico_longitude = StructuralObject.SetValidValue(value, true, "pont_geografico_longitude");
                ReportPropertyChanged("pont_geografico_longitude");
                Onpont_geografico_longitudeChanged();
            }
        }
        private global::System.String _pont_geografico_longitude;
        partial void Onpont_geografico_longitudeChanging(global::System.String value);
        partial void Onpont_geografico_longitudeChanged();

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "sistema_municipiofiscal_mdfe_municipio_carga", "sistema_municipio")]
        public sistema_municipio sistema_municipio {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.sistema_municipiofiscal_mdfe_municipio_carga", "sistema_municipio").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.sistema_municipiofiscal_mdfe_municipio_carga", "sistema_municipio").Value = value;
            }
        }
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<sistema_municipio> sistema_municipioReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.sistema_municipiofiscal_mdfe_municipio_carga", "sistema_municipio");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_municipio>("RalritorModelo.sistema_municipiofiscal_mdfe_municipio_carga", "sistema_municipio", value);
                }
            }
        }
    
        #endregion

    }
}
namespace Ralritor {
    /// <summary>
    /// O objeto EntityObject 'fiscal_mdfe_municipio_descarga' está mapeado para a 'fiscal_mdfe_municipio_descarga'EntitySet.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_mdfe_municipio_descarga")]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_mdfe_municipio_descarga : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'fiscal_mdfe_municipio_descarga'.
        /// </summary>
        /// <param name="codi_mdfe_municipio_descarga">Valor inicial da propriedade codi_mdfe_municipio_descarga.</param>
        public static fiscal_mdfe_municipio_descarga Createfiscal_mdfe_municipio_descarga(global::System.Int32 codi_mdfe_municipio_descarga) {
            fiscal_mdfe_municipio_descarga fiscal_mdfe_municipio_descarga = new fiscal_mdfe_municipio_descarga();
            fiscal_mdfe_municipio_descarga.codi_mdfe_municipio_descarga = codi_mdfe_municipio_descarga;
            return fiscal_mdfe_municipio_descarga;
        }
        #region Primitive Properties
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 codi_mdfe_municipio_descarga {
            get {
                return _codi_mdfe_municipio_descarga;
            }
            set {
                if (_codi_mdfe_municipio_descarga != value) {
                    Oncodi_mdfe_municipio_descargaChanging(value);
                    ReportPropertyChanging("codi_mdfe_municipio_descarga");
                    _codi_mdfe_municipio_descarga = StructuralObject.SetValidValue(value, "codi_mdfe_municipio_descarga");
                    ReportPropertyChanged("codi_mdfe_municipio_descarga");
                    Oncodi_mdfe_municipio_descargaChanged();
                }
            }
        }
        private global::System.Int32 _codi_mdfe_municipio_descarga;
        partial void Oncodi_mdfe_municipio_descargaChanging(global::System.Int32 value);
        partial void Oncodi_mdfe_municipio_descargaChanged();
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> codi_mdfe {
            get {
                return _codi_mdfe;
            }
            set {
                Oncodi_mdfeChanging(value);
                ReportPropertyChanging("codi_mdfe");
                _codi_mdfe = StructuralObject.SetValidValue(value, "codi_mdfe");
                ReportPropertyChanged("codi_mdfe");
                Oncodi_mdfeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_mdfe;
        partial void Oncodi_mdfeChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_mdfeChanged();
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ncep_municipio {
            get {
                return _ncep_municipio;
            }
            set {
                Onncep_municipioChanging(value);
                ReportPropertyChanging("ncep_municipio");
                _ncep_municipio = StructuralObject.SetValidValue(value, true, "ncep_municipio");
                ReportPropertyChanged("ncep_municipio");
                Onncep_municipioChanged();
            }
        }
        private global::System.String _ncep_municipio;
        partial void Onncep_municipioChanging(global::System.String value);
        partial void Onncep_municipioChanged();
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String pont_geografico_latitude {
            get {
                return _pont_geografico_latitude;
            }
            set {
                Onpont_geografico_latitudeChanging(value);
                ReportPropertyChanging("pont_geografico_latitude");
                _pont_geografico_latitude = StructuralObject.SetValidValue(value, true, "pont_geografico_latitude");
                ReportPropertyChanged("pont_geografico_latitude");
                Onpont_geografico_latitudeChanged();
            }
        }
        private global::System.String _pont_geografico_latitude;
        partial void Onpont_geografico_latitudeChanging(global::System.String value);
        partial void Onpont_geografico_latitudeChanged();
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String pont_geografico_longitude {
            get {
                return _pont_geografico_longitude;
            }
            set {
                Onpont_geografico_longitudeChanging(value);
                ReportPropertyChanging("pont_geografico_longitude");
                _pont_geografico_longitude = StructuralObject.SetValidValue(value, true, "pont_geografico_longitude");
                ReportPropertyChanged("pont_geografico_longitude");
                Onpont_geografico_longitudeChanged();
            }
        }
        private global::System.String _pont_geografico_longitude;
        partial void Onpont_geografico_longitudeChanging(global::System.String value);
        partial void Onpont_geografico_longitudeChanged();

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_mdfe_municipio_descargasistema_municipio", "sistema_municipio")]
        public sistema_municipio sistema_municipio {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.fiscal_mdfe_municipio_descargasistema_municipio", "sistema_municipio").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.fiscal_mdfe_municipio_descargasistema_municipio", "sistema_municipio").Value = value;
            }
        }
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<sistema_municipio> sistema_municipioReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.fiscal_mdfe_municipio_descargasistema_municipio", "sistema_municipio");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_municipio>("RalritorModelo.fiscal_mdfe_municipio_descargasistema_municipio", "sistema_municipio", value);
                }
            }
        }
        #endregion
    
    }
}

namespace Ralritor {
    /// <summary>
    /// O objeto EntityObject 'fiscal_mdfe_nfe' está mapeado para a 'fiscal_mdfe_nfe'EntitySet.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_mdfe_nfe")]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_mdfe_nfe : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'fiscal_mdfe_nfe'.
        /// </summary>
        /// <param name="codi_mdfe_nfe">Valor inicial da propriedade codi_mdfe_nfe.</param>
        public static fiscal_mdfe_nfe Createfiscal_mdfe_nfe(global::System.Int32 codi_mdfe_nfe) {
            fiscal_mdfe_nfe fiscal_mdfe_nfe = new fiscal_mdfe_nfe();
            fiscal_mdfe_nfe.codi_mdfe_nfe = codi_mdfe_nfe;
            return fiscal_mdfe_nfe;
        }
        #region Primitive Properties
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 codi_mdfe_nfe {
            get {
                return _codi_mdfe_nfe;
            }
            set {
                if (_codi_mdfe_nfe != value) {
                    Oncodi_mdfe_nfeChanging(value);
                    ReportPropertyChanging("codi_mdfe_nfe");
                    _codi_mdfe_nfe = StructuralObject.SetValidValue(value, "codi_mdfe_nfe");
                    ReportPropertyChanged("codi_mdfe_nfe");
                    Oncodi_mdfe_nfeChanged();
                }
            }
        }
        private global::System.Int32 _codi_mdfe_nfe;
        partial void Oncodi_mdfe_nfeChanging(global::System.Int32 value);
        partial void Oncodi_mdfe_nfeChanged();
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> codi_mdfe {
            get {
                return _codi_mdfe;
            }
            set {
                Oncodi_mdfeChanging(value);
                ReportPropertyChanging("codi_mdfe");
                _codi_mdfe = StructuralObject.SetValidValue(value, "codi_mdfe");
                ReportPropertyChanged("codi_mdfe");
                Oncodi_mdfeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_mdfe;
        partial void Oncodi_mdfeChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_mdfeChanged();
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> codi_nfe {
            get {
                return _codi_nfe;
            }
            set {
                Oncodi_nfeChanging(value);
                ReportPropertyChanging("codi_nfe");
                _codi_nfe = StructuralObject.SetValidValue(value, "codi_nfe");
                ReportPropertyChanged("codi_nfe");
                Oncodi_nfeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_nfe;
        partial void Oncodi_nfeChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_nfeChanged();
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String chav_nfe {
            get {
                return _chav_nfe;
            }
            set {
                Onchav_nfeChanging(value);
                ReportPropertyChanging("chav_nfe");
                _chav_nfe = StructuralObject.SetValidValue(value, true, "chav_nfe");
                ReportPropertyChanged("chav_nfe");
                Onchav_nfeChanged();
            }
        }
        private global::System.String _chav_nfe;
        partial void Onchav_nfeChanging(global::System.String value);
        partial void Onchav_nfeChanged();
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_mdfe_nfesistema_municipio", "sistema_municipio")]
        public sistema_municipio sistema_municipio {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.fiscal_mdfe_nfesistema_municipio", "sistema_municipio").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.fiscal_mdfe_nfesistema_municipio", "sistema_municipio").Value = value;
            }
        }
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<sistema_municipio> sistema_municipioReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.fiscal_mdfe_nfesistema_municipio", "sistema_municipio");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_municipio>("RalritorModelo.fiscal_mdfe_nfesistema_municipio", "sistema_municipio", value);
                }
            }
        }

        #endregion
    }
}

namespace Ralritor {
    /// <summary>
    /// O objeto EntityObject 'fiscal_mdfe_parcelas_frete' está mapeado para a 'fiscal_mdfe_parcelas_frete'EntitySet.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_mdfe_parcelas_frete")]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_mdfe_parcelas_frete : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'fiscal_mdfe_parcelas_frete'.
        /// </summary>
        /// <param name="codi_parcelas_frete">Valor inicial da propriedade codi_parcelas_frete.</param>
        /// <param name="valo_parcela">Valor inicial da propriedade valo_parcela.</param>
        public static fiscal_mdfe_parcelas_frete Createfiscal_mdfe_parcelas_frete(global::System.Int32 codi_parcelas_frete,  global::System.Decimal valo_parcela) {
            fiscal_mdfe_parcelas_frete fiscal_mdfe_parcelas_frete = new fiscal_mdfe_parcelas_frete();
            fiscal_mdfe_parcelas_frete.codi_parcelas_frete = codi_parcelas_frete;
            fiscal_mdfe_parcelas_frete.valo_parcela = valo_parcela;
            return fiscal_mdfe_parcelas_frete;
        }
        #region Primitive Properties
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 codi_parcelas_frete {
            get {
                return _codi_parcelas_frete;
            }
            set {
                if (_codi_parcelas_frete != value) {
                    Oncodi_parcelas_ícmsChanging(value);
                    ReportPropertyChanging("codi_parcelas_frete");
                    _codi_parcelas_frete = StructuralObject.SetValidValue(value, "codi_parcelas_frete");
                    ReportPropertyChanged("codi_parcelas_frete");
                    Oncodi_parcelas_ícmsChanged();
                }
            }
        }
        private global::System.Int32 _codi_parcelas_frete;
        partial void Oncodi_parcelas_ícmsChanging(global::System.Int32 value);
        partial void Oncodi_parcelas_ícmsChanged();
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> codi_mdfe {
            get {
                return _codi_mdfe;
            }
            set {
                Oncodi_nfChanging(value);
                ReportPropertyChanging("codi_mdfe");
                _codi_mdfe = StructuralObject.SetValidValue(value, "codi_mdfe");
                ReportPropertyChanged("codi_mdfe");
                Oncodi_nfChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_mdfe;
        partial void Oncodi_nfChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_nfChanged();
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String nume_parcela {
            get {
                return _nume_parcela;
            }
            set {
                Onnume_parcelaChanging(value);
                ReportPropertyChanging("nume_parcela");
                _nume_parcela = StructuralObject.SetValidValue(value, true, "nume_parcela");
                ReportPropertyChanged("nume_parcela");
                Onnume_parcelaChanged();
            }
        }
        private global::System.String _nume_parcela;
        partial void Onnume_parcelaChanging(global::System.String value);
        partial void Onnume_parcelaChanged();
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> data_vencimento {
            get {
                return _data_vencimento;
            }
            set {
                Ondata_vencimentoChanging(value);
                ReportPropertyChanging("data_vencimento");
                _data_vencimento = StructuralObject.SetValidValue(value, "data_vencimento");
                ReportPropertyChanged("data_vencimento");
                Ondata_vencimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_vencimento;
        partial void Ondata_vencimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_vencimentoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_parcela {
            get {
                return _valo_parcela;
            }
            set {
                Onvalor_parcelaChanging(value);
                ReportPropertyChanging("valo_parcela");
                _valo_parcela = StructuralObject.SetValidValue(value, "valo_parcela");
                ReportPropertyChanged("valo_parcela");
                Onvalor_parcelaChanged();
            }
        }
        private global::System.Decimal _valo_parcela;
        partial void Onvalor_parcelaChanging(global::System.Decimal value);
        partial void Onvalor_parcelaChanged();

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_mdfefiscal_mdfe_parcelas_frete", "fiscal_mdfe")]
        public fiscal_mdfe fiscal_mdfe {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_mdfe>("RalritorModelo.fiscal_mdfefiscal_mdfe_parcelas_frete", "fiscal_mdfe").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_mdfe>("RalritorModelo.fiscal_mdfefiscal_mdfe_parcelas_frete", "fiscal_mdfe").Value = value;
            }
        }
        /// <summary>
        /// Não há nenhuma documentação de metadados disponível.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<fiscal_mdfe> fiscal_mdfeReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_mdfe>("RalritorModelo.fiscal_mdfefiscal_mdfe_parcelas_frete", "fiscal_mdfe");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<fiscal_mdfe>("RalritorModelo.fiscal_mdfefiscal_mdfe_parcelas_frete", "fiscal_mdfe", value);
                }
            }
        }
        #endregion
    
    }
}
