using System;

namespace Dalvatec
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_outra_saida_tora_item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class dalvatec_outra_saida_tora_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new dalvatec_outra_saida_tora_item object.
        /// </summary>
        /// <param name="codi_outra_saida_tora_item">Initial value of the codi_outra_saida_tora_item property.</param>
        /// <param name="altu_tora_metro">Initial value of the altu_tora_metro property.</param>
        /// <param name="larg_tora_metro">Initial value of the larg_tora_metro property.</param>
        /// <param name="comp_tora_metro">Initial value of the comp_tora_metro property.</param>
        /// <param name="raio_tora_metro">Initial value of the raio_tora_metro property.</param>
        /// <param name="metr_cubico_geometrico">Initial value of the metr_cubico_geometrico property.</param>
        /// <param name="metr_cubico_aritmetico">Initial value of the metr_cubico_aritmetico property.</param>
        /// <param name="altu_base_tora_metro">Initial value of the altu_base_tora_metro property.</param>
        /// <param name="larg_base_tora_metro">Initial value of the larg_base_tora_metro property.</param>
        /// <param name="metr_cubico_geometrico_amb">Initial value of the metr_cubico_geometrico_amb property.</param>
        /// <param name="comp_tora_metro_amb">Initial value of the comp_tora_metro_amb property.</param>
        /// <param name="altu_tora_metro_amb">Initial value of the altu_tora_metro_amb property.</param>
        /// <param name="larg_tora_metro_amb">Initial value of the larg_tora_metro_amb property.</param>
        public static dalvatec_outra_saida_tora_item Createsawer_outra_saida_tora_item(global::System.Int32 codi_outra_saida_tora_item, global::System.Decimal altu_tora_metro, global::System.Decimal larg_tora_metro, global::System.Decimal comp_tora_metro, global::System.Decimal raio_tora_metro, global::System.Decimal metr_cubico_geometrico, global::System.Decimal metr_cubico_aritmetico, global::System.Decimal altu_base_tora_metro, global::System.Decimal larg_base_tora_metro, global::System.Decimal metr_cubico_geometrico_amb, global::System.Decimal comp_tora_metro_amb, global::System.Decimal altu_tora_metro_amb, global::System.Decimal larg_tora_metro_amb)
        {
            dalvatec_outra_saida_tora_item dalvatec_outra_saida_tora_item = new dalvatec_outra_saida_tora_item();
            dalvatec_outra_saida_tora_item.codi_outra_saida_tora_item = codi_outra_saida_tora_item;
            dalvatec_outra_saida_tora_item.altu_tora_metro = altu_tora_metro;
            dalvatec_outra_saida_tora_item.larg_tora_metro = larg_tora_metro;
            dalvatec_outra_saida_tora_item.comp_tora_metro = comp_tora_metro;
            dalvatec_outra_saida_tora_item.raio_tora_metro = raio_tora_metro;
            dalvatec_outra_saida_tora_item.metr_cubico_geometrico = metr_cubico_geometrico;
            dalvatec_outra_saida_tora_item.metr_cubico_aritmetico = metr_cubico_aritmetico;
            dalvatec_outra_saida_tora_item.altu_base_tora_metro = altu_base_tora_metro;
            dalvatec_outra_saida_tora_item.larg_base_tora_metro = larg_base_tora_metro;
            dalvatec_outra_saida_tora_item.metr_cubico_geometrico_amb = metr_cubico_geometrico_amb;
            dalvatec_outra_saida_tora_item.comp_tora_metro_amb = comp_tora_metro_amb;
            dalvatec_outra_saida_tora_item.altu_tora_metro_amb = altu_tora_metro_amb;
            dalvatec_outra_saida_tora_item.larg_tora_metro_amb = larg_tora_metro_amb;
            return dalvatec_outra_saida_tora_item;
        }

        #endregion

        #region Primitive Properties

        #region codi_outra_saida_tora_item
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_outra_saida_tora_item
        {
            get
            {
                return _codi_outra_saida_tora_item;
            }
            set
            {
                if (_codi_outra_saida_tora_item != value)
                {
                    this.Oncodi_outra_saida_tora_itemChanging(value);
                    this.ReportPropertyChanging("codi_outra_saida_tora_item");
                    _codi_outra_saida_tora_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_outra_saida_tora_item");
                    this.ReportPropertyChanged("codi_outra_saida_tora_item");
                    this.Oncodi_outra_saida_tora_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_outra_saida_tora_item;
        partial void Oncodi_outra_saida_tora_itemChanging(global::System.Int32 value);
        partial void Oncodi_outra_saida_tora_itemChanged();
        #endregion
    
        #region codi_outra_saida_tora
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_outra_saida_tora
        {
            get
            {
                return _codi_outra_saida_tora;
            }
            set
            {
                this.Oncodi_outra_saida_toraChanging(value);
                this.ReportPropertyChanging("codi_outra_saida_tora");
                _codi_outra_saida_tora = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_outra_saida_tora");
                this.ReportPropertyChanged("codi_outra_saida_tora");
                this.Oncodi_outra_saida_toraChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_outra_saida_tora;
        partial void Oncodi_outra_saida_toraChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_outra_saida_toraChanged();
        #endregion
    
        #region codi_tora
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_tora
        {
            get
            {
                return _codi_tora;
            }
            set
            {
                this.Oncodi_toraChanging(value);
                this.ReportPropertyChanging("codi_tora");
                _codi_tora = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_tora");
                this.ReportPropertyChanged("codi_tora");
                this.Oncodi_toraChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_tora;
        partial void Oncodi_toraChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_toraChanged();
        #endregion
    
        #region codi_especie_madeira
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_especie_madeira
        {
            get
            {
                return _codi_especie_madeira;
            }
            set
            {
                this.Oncodi_especie_madeiraChanging(value);
                this.ReportPropertyChanging("codi_especie_madeira");
                _codi_especie_madeira = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_especie_madeira");
                this.ReportPropertyChanged("codi_especie_madeira");
                this.Oncodi_especie_madeiraChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_especie_madeira;
        partial void Oncodi_especie_madeiraChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_especie_madeiraChanged();
        #endregion
    
        #region altu_tora_metro
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal altu_tora_metro
        {
            get
            {
                return _altu_tora_metro;
            }
            set
            {
                this.Onaltu_tora_metroChanging(value);
                this.ReportPropertyChanging("altu_tora_metro");
                _altu_tora_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "altu_tora_metro");
                this.ReportPropertyChanged("altu_tora_metro");
                this.Onaltu_tora_metroChanged();
            }
        }
        private global::System.Decimal _altu_tora_metro;
        partial void Onaltu_tora_metroChanging(global::System.Decimal value);
        partial void Onaltu_tora_metroChanged();
        #endregion
    
        #region larg_tora_metro
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal larg_tora_metro
        {
            get
            {
                return _larg_tora_metro;
            }
            set
            {
                this.Onlarg_tora_metroChanging(value);
                this.ReportPropertyChanging("larg_tora_metro");
                _larg_tora_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "larg_tora_metro");
                this.ReportPropertyChanged("larg_tora_metro");
                this.Onlarg_tora_metroChanged();
            }
        }
        private global::System.Decimal _larg_tora_metro;
        partial void Onlarg_tora_metroChanging(global::System.Decimal value);
        partial void Onlarg_tora_metroChanged();
        #endregion
    
        #region comp_tora_metro
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal comp_tora_metro
        {
            get
            {
                return _comp_tora_metro;
            }
            set
            {
                this.Oncomp_tora_metroChanging(value);
                this.ReportPropertyChanging("comp_tora_metro");
                _comp_tora_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "comp_tora_metro");
                this.ReportPropertyChanged("comp_tora_metro");
                this.Oncomp_tora_metroChanged();
            }
        }
        private global::System.Decimal _comp_tora_metro;
        partial void Oncomp_tora_metroChanging(global::System.Decimal value);
        partial void Oncomp_tora_metroChanged();
        #endregion
    
        #region raio_tora_metro
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal raio_tora_metro
        {
            get
            {
                return _raio_tora_metro;
            }
            set
            {
                this.Onraio_tora_metroChanging(value);
                this.ReportPropertyChanging("raio_tora_metro");
                _raio_tora_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "raio_tora_metro");
                this.ReportPropertyChanged("raio_tora_metro");
                this.Onraio_tora_metroChanged();
            }
        }
        private global::System.Decimal _raio_tora_metro;
        partial void Onraio_tora_metroChanging(global::System.Decimal value);
        partial void Onraio_tora_metroChanged();
        #endregion
    
        #region metr_cubico_geometrico
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal metr_cubico_geometrico
        {
            get
            {
                return _metr_cubico_geometrico;
            }
            set
            {
                this.Onmetr_cubico_geometricoChanging(value);
                this.ReportPropertyChanging("metr_cubico_geometrico");
                _metr_cubico_geometrico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "metr_cubico_geometrico");
                this.ReportPropertyChanged("metr_cubico_geometrico");
                this.Onmetr_cubico_geometricoChanged();
            }
        }
        private global::System.Decimal _metr_cubico_geometrico;
        partial void Onmetr_cubico_geometricoChanging(global::System.Decimal value);
        partial void Onmetr_cubico_geometricoChanged();
        #endregion
    
        #region metr_cubico_aritmetico
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal metr_cubico_aritmetico
        {
            get
            {
                return _metr_cubico_aritmetico;
            }
            set
            {
                this.Onmetr_cubico_aritmeticoChanging(value);
                this.ReportPropertyChanging("metr_cubico_aritmetico");
                _metr_cubico_aritmetico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "metr_cubico_aritmetico");
                this.ReportPropertyChanged("metr_cubico_aritmetico");
                this.Onmetr_cubico_aritmeticoChanged();
            }
        }
        private global::System.Decimal _metr_cubico_aritmetico;
        partial void Onmetr_cubico_aritmeticoChanging(global::System.Decimal value);
        partial void Onmetr_cubico_aritmeticoChanged();
        #endregion
    
        #region altu_base_tora_metro
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal altu_base_tora_metro
        {
            get
            {
                return _altu_base_tora_metro;
            }
            set
            {
                this.Onaltu_base_tora_metroChanging(value);
                this.ReportPropertyChanging("altu_base_tora_metro");
                _altu_base_tora_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "altu_base_tora_metro");
                this.ReportPropertyChanged("altu_base_tora_metro");
                this.Onaltu_base_tora_metroChanged();
            }
        }
        private global::System.Decimal _altu_base_tora_metro;
        partial void Onaltu_base_tora_metroChanging(global::System.Decimal value);
        partial void Onaltu_base_tora_metroChanged();
        #endregion
    
        #region larg_base_tora_metro
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal larg_base_tora_metro
        {
            get
            {
                return _larg_base_tora_metro;
            }
            set
            {
                this.Onlarg_base_tora_metroChanging(value);
                this.ReportPropertyChanging("larg_base_tora_metro");
                _larg_base_tora_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "larg_base_tora_metro");
                this.ReportPropertyChanged("larg_base_tora_metro");
                this.Onlarg_base_tora_metroChanged();
            }
        }
        private global::System.Decimal _larg_base_tora_metro;
        partial void Onlarg_base_tora_metroChanging(global::System.Decimal value);
        partial void Onlarg_base_tora_metroChanged();
        #endregion
    
        #region metr_cubico_geometrico_amb
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal metr_cubico_geometrico_amb
        {
            get
            {
                return _metr_cubico_geometrico_amb;
            }
            set
            {
                this.Onmetr_cubico_geometrico_ambChanging(value);
                this.ReportPropertyChanging("metr_cubico_geometrico_amb");
                _metr_cubico_geometrico_amb = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "metr_cubico_geometrico_amb");
                this.ReportPropertyChanged("metr_cubico_geometrico_amb");
                this.Onmetr_cubico_geometrico_ambChanged();
            }
        }
        private global::System.Decimal _metr_cubico_geometrico_amb;
        partial void Onmetr_cubico_geometrico_ambChanging(global::System.Decimal value);
        partial void Onmetr_cubico_geometrico_ambChanged();
        #endregion
    
        #region comp_tora_metro_amb
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal comp_tora_metro_amb
        {
            get
            {
                return _comp_tora_metro_amb;
            }
            set
            {
                this.Oncomp_tora_metro_ambChanging(value);
                this.ReportPropertyChanging("comp_tora_metro_amb");
                _comp_tora_metro_amb = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "comp_tora_metro_amb");
                this.ReportPropertyChanged("comp_tora_metro_amb");
                this.Oncomp_tora_metro_ambChanged();
            }
        }
        private global::System.Decimal _comp_tora_metro_amb;
        partial void Oncomp_tora_metro_ambChanging(global::System.Decimal value);
        partial void Oncomp_tora_metro_ambChanged();
        #endregion
    
        #region altu_tora_metro_amb
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal altu_tora_metro_amb
        {
            get
            {
                return _altu_tora_metro_amb;
            }
            set
            {
                this.Onaltu_tora_metro_ambChanging(value);
                this.ReportPropertyChanging("altu_tora_metro_amb");
                _altu_tora_metro_amb = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "altu_tora_metro_amb");
                this.ReportPropertyChanged("altu_tora_metro_amb");
                this.Onaltu_tora_metro_ambChanged();
            }
        }
        private global::System.Decimal _altu_tora_metro_amb;
        partial void Onaltu_tora_metro_ambChanging(global::System.Decimal value);
        partial void Onaltu_tora_metro_ambChanged();
        #endregion
    
        #region larg_tora_metro_amb
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal larg_tora_metro_amb
        {
            get
            {
                return _larg_tora_metro_amb;
            }
            set
            {
                this.Onlarg_tora_metro_ambChanging(value);
                this.ReportPropertyChanging("larg_tora_metro_amb");
                _larg_tora_metro_amb = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "larg_tora_metro_amb");
                this.ReportPropertyChanged("larg_tora_metro_amb");
                this.Onlarg_tora_metro_ambChanged();
            }
        }
        private global::System.Decimal _larg_tora_metro_amb;
        partial void Onlarg_tora_metro_ambChanging(global::System.Decimal value);
        partial void Onlarg_tora_metro_ambChanged();
        #endregion

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_cadastro_torasawer_outra_saida_tora_item", "dalvatec_cadastro_tora")]
        public global::Dalvatec.dalvatec_cadastro_tora dalvatec_cadastro_tora
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_outra_saida_tora_item", "dalvatec_cadastro_tora").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_outra_saida_tora_item", "dalvatec_cadastro_tora").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.dalvatec_cadastro_tora> dalvatec_cadastro_toraReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_outra_saida_tora_item", "dalvatec_cadastro_tora");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_outra_saida_tora_item", "dalvatec_cadastro_tora", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_outra_saida_torasawer_outra_saida_tora_item", "dalvatec_outra_saida_tora")]
        public global::Dalvatec.dalvatec_outra_saida_tora dalvatec_outra_saida_tora
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_outra_saida_tora>("DalvatecModelo.dalvatec_outra_saida_torasawer_outra_saida_tora_item", "dalvatec_outra_saida_tora").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_outra_saida_tora>("DalvatecModelo.dalvatec_outra_saida_torasawer_outra_saida_tora_item", "dalvatec_outra_saida_tora").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.dalvatec_outra_saida_tora> dalvatec_outra_saida_toraReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_outra_saida_tora>("DalvatecModelo.dalvatec_outra_saida_torasawer_outra_saida_tora_item", "dalvatec_outra_saida_tora");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.dalvatec_outra_saida_tora>("DalvatecModelo.dalvatec_outra_saida_torasawer_outra_saida_tora_item", "dalvatec_outra_saida_tora", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_outra_saida_tora_itemsawer_especie_madeira", "dalvatec_especie_madeira")]
        public global::Dalvatec.dalvatec_especie_madeira dalvatec_especie_madeira
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_outra_saida_tora_itemsawer_especie_madeira", "dalvatec_especie_madeira").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_outra_saida_tora_itemsawer_especie_madeira", "dalvatec_especie_madeira").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.dalvatec_especie_madeira> dalvatec_especie_madeiraReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_outra_saida_tora_itemsawer_especie_madeira", "dalvatec_especie_madeira");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_outra_saida_tora_itemsawer_especie_madeira", "dalvatec_especie_madeira", value);
                }
            }
        }
        
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_patio_estoque_madeira_serrada")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class dalvatec_patio_estoque_madeira_serrada : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new dalvatec_patio_estoque_madeira_serrada object.
        /// </summary>
        /// <param name="codi_patio_estoque_madeira_serrada">Initial value of the codi_patio_estoque_madeira_serrada property.</param>
        public static dalvatec_patio_estoque_madeira_serrada Createsawer_patio_estoque_madeira_serrada(global::System.Int16 codi_patio_estoque_madeira_serrada)
        {
            dalvatec_patio_estoque_madeira_serrada dalvatec_patio_estoque_madeira_serrada = new dalvatec_patio_estoque_madeira_serrada();
            dalvatec_patio_estoque_madeira_serrada.codi_patio_estoque_madeira_serrada = codi_patio_estoque_madeira_serrada;
            return dalvatec_patio_estoque_madeira_serrada;
        }

        #endregion

        #region Primitive Properties

        #region codi_patio_estoque_madeira_serrada
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_patio_estoque_madeira_serrada
        {
            get
            {
                return _codi_patio_estoque_madeira_serrada;
            }
            set
            {
                if (_codi_patio_estoque_madeira_serrada != value)
                {
                    this.Oncodi_patio_estoque_madeira_serradaChanging(value);
                    this.ReportPropertyChanging("codi_patio_estoque_madeira_serrada");
                    _codi_patio_estoque_madeira_serrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_patio_estoque_madeira_serrada");
                    this.ReportPropertyChanged("codi_patio_estoque_madeira_serrada");
                    this.Oncodi_patio_estoque_madeira_serradaChanged();
                }
            }
        }
        private global::System.Int16 _codi_patio_estoque_madeira_serrada;
        partial void Oncodi_patio_estoque_madeira_serradaChanging(global::System.Int16 value);
        partial void Oncodi_patio_estoque_madeira_serradaChanged();
        #endregion
    
        #region nome_patio_estoque_madeira_serrada
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_patio_estoque_madeira_serrada
        {
            get
            {
                return _nome_patio_estoque_madeira_serrada;
            }
            set
            {
                this.Onnome_patio_estoque_madeira_serradaChanging(value);
                this.ReportPropertyChanging("nome_patio_estoque_madeira_serrada");
                _nome_patio_estoque_madeira_serrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_patio_estoque_madeira_serrada");
                this.ReportPropertyChanged("nome_patio_estoque_madeira_serrada");
                this.Onnome_patio_estoque_madeira_serradaChanged();
            }
        }
        private global::System.String _nome_patio_estoque_madeira_serrada;
        partial void Onnome_patio_estoque_madeira_serradaChanging(global::System.String value);
        partial void Onnome_patio_estoque_madeira_serradaChanged();
        #endregion

        #endregion

    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_patio_estoque_tora")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class dalvatec_patio_estoque_tora : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new dalvatec_patio_estoque_tora object.
        /// </summary>
        /// <param name="codi_patio_estoque_tora">Initial value of the codi_patio_estoque_tora property.</param>
        public static dalvatec_patio_estoque_tora Createsawer_patio_estoque_tora(global::System.Int16 codi_patio_estoque_tora)
        {
            dalvatec_patio_estoque_tora dalvatec_patio_estoque_tora = new dalvatec_patio_estoque_tora();
            dalvatec_patio_estoque_tora.codi_patio_estoque_tora = codi_patio_estoque_tora;
            return dalvatec_patio_estoque_tora;
        }

        #endregion

        #region Primitive Properties

        #region codi_patio_estoque_tora
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_patio_estoque_tora
        {
            get
            {
                return _codi_patio_estoque_tora;
            }
            set
            {
                if (_codi_patio_estoque_tora != value)
                {
                    this.Oncodi_patio_estoque_toraChanging(value);
                    this.ReportPropertyChanging("codi_patio_estoque_tora");
                    _codi_patio_estoque_tora = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_patio_estoque_tora");
                    this.ReportPropertyChanged("codi_patio_estoque_tora");
                    this.Oncodi_patio_estoque_toraChanged();
                }
            }
        }
        private global::System.Int16 _codi_patio_estoque_tora;
        partial void Oncodi_patio_estoque_toraChanging(global::System.Int16 value);
        partial void Oncodi_patio_estoque_toraChanged();
        #endregion
    
        #region nome_patio_estoque_tora
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_patio_estoque_tora
        {
            get
            {
                return _nome_patio_estoque_tora;
            }
            set
            {
                this.Onnome_patio_estoque_toraChanging(value);
                this.ReportPropertyChanging("nome_patio_estoque_tora");
                _nome_patio_estoque_tora = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_patio_estoque_tora");
                this.ReportPropertyChanged("nome_patio_estoque_tora");
                this.Onnome_patio_estoque_toraChanged();
            }
        }
        private global::System.String _nome_patio_estoque_tora;
        partial void Onnome_patio_estoque_toraChanging(global::System.String value);
        partial void Onnome_patio_estoque_toraChanged();
        #endregion

        #endregion

    
    }
}
