using System;
using System.Data.Objects.DataClasses;

namespace Dalvatec
{
    #region Entidades

    /// <summary>
    /// No Metadoc XML available for the given name.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_serragem_tora")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class dalvatec_serragem_tora : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new dalvatec_serragem_tora object.
        /// </summary>
        /// <param name="codi_serragem_tora">Initial value of the codi_serragem_tora property.</param>
        public static dalvatec_serragem_tora Createsawer_serragem_tora(global::System.Int32 codi_serragem_tora)
        {
            dalvatec_serragem_tora dalvatec_serragem_tora = new dalvatec_serragem_tora();
            dalvatec_serragem_tora.codi_serragem_tora = codi_serragem_tora;
            return dalvatec_serragem_tora;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc XML available for the given name.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_serragem_tora
        {
            get
            {
                return _codi_serragem_tora;
            }
            set
            {
                if (_codi_serragem_tora != value)
                {
                    ReportPropertyChanging("codi_serragem_tora");
                    _codi_serragem_tora = StructuralObject.SetValidValue(value, "codi_serragem_tora");
                    ReportPropertyChanged("codi_serragem_tora");
                }
            }
        }
        private global::System.Int32 _codi_serragem_tora;
    
        /// <summary>
        /// No Metadoc XML available for the given name.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_serragem_tora
        {
            get
            {
                return _data_serragem_tora;
            }
            set
            {
                ReportPropertyChanging("data_serragem_tora");
                _data_serragem_tora = StructuralObject.SetValidValue(value, "data_serragem_tora");
                ReportPropertyChanged("data_serragem_tora");
            }
        }
        private Nullable<global::System.DateTime> _data_serragem_tora;
    
        /// <summary>
        /// No Metadoc XML available for the given name.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_serraria_producao
        {
            get
            {
                return _codi_serraria_producao;
            }
            set
            {
                ReportPropertyChanging("codi_serraria_producao");
                _codi_serraria_producao = StructuralObject.SetValidValue(value, "codi_serraria_producao");
                ReportPropertyChanged("codi_serraria_producao");
            }
        }
        private Nullable<global::System.Int16> _codi_serraria_producao;
    
        /// <summary>
        /// No Metadoc XML available for the given name.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_turno_producao
        {
            get
            {
                return _codi_turno_producao;
            }
            set
            {
                ReportPropertyChanging("codi_turno_producao");
                _codi_turno_producao = StructuralObject.SetValidValue(value, "codi_turno_producao");
                ReportPropertyChanged("codi_turno_producao");
            }
        }
        private Nullable<global::System.Int16> _codi_turno_producao;
    
        /// <summary>
        /// No Metadoc XML available for the given name.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_cubico_aritmetico_serragem
        {
            get
            {
                return _metr_cubico_aritmetico_serragem;
            }
            set
            {
                ReportPropertyChanging("metr_cubico_aritmetico_serragem");
                _metr_cubico_aritmetico_serragem = StructuralObject.SetValidValue(value, "metr_cubico_aritmetico_serragem");
                ReportPropertyChanged("metr_cubico_aritmetico_serragem");
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_aritmetico_serragem;
    
        /// <summary>
        /// No Metadoc XML available for the given name.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_cubico_geometrico_serragem
        {
            get
            {
                return _metr_cubico_geometrico_serragem;
            }
            set
            {
                ReportPropertyChanging("metr_cubico_geometrico_serragem");
                _metr_cubico_geometrico_serragem = StructuralObject.SetValidValue(value, "metr_cubico_geometrico_serragem");
                ReportPropertyChanged("metr_cubico_geometrico_serragem");
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_geometrico_serragem;
    
        /// <summary>
        /// No Metadoc XML available for the given name.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> qtde_tora_serragem
        {
            get
            {
                return _qtde_tora_serragem;
            }
            set
            {
                ReportPropertyChanging("qtde_tora_serragem");
                _qtde_tora_serragem = StructuralObject.SetValidValue(value, "qtde_tora_serragem");
                ReportPropertyChanged("qtde_tora_serragem");
            }
        }
        private Nullable<global::System.Int32> _qtde_tora_serragem;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadoc XML available for the given name.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_serraria_producaosawer_serragem_tora", "dalvatec_serraria_producao")]
        public dalvatec_serraria_producao dalvatec_serraria_producao
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_serraria_producao>("DalvatecModelo.dalvatec_serraria_producaosawer_serragem_tora", "dalvatec_serraria_producao").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_serraria_producao>("DalvatecModelo.dalvatec_serraria_producaosawer_serragem_tora", "dalvatec_serraria_producao").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc XML available for the given name.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<dalvatec_serraria_producao> dalvatec_serraria_producaoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_serraria_producao>("DalvatecModelo.dalvatec_serraria_producaosawer_serragem_tora", "dalvatec_serraria_producao");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.dalvatec_serraria_producao>("DalvatecModelo.dalvatec_serraria_producaosawer_serragem_tora", "dalvatec_serraria_producao", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadoc XML available for the given name.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_turno_producaosawer_serragem_tora", "dalvatec_turno_producao")]
        public dalvatec_turno_producao dalvatec_turno_producao
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_turno_producao>("DalvatecModelo.dalvatec_turno_producaosawer_serragem_tora", "dalvatec_turno_producao").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_turno_producao>("DalvatecModelo.dalvatec_turno_producaosawer_serragem_tora", "dalvatec_turno_producao").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc XML available for the given name.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<dalvatec_turno_producao> dalvatec_turno_producaoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_turno_producao>("DalvatecModelo.dalvatec_turno_producaosawer_serragem_tora", "dalvatec_turno_producao");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.dalvatec_turno_producao>("DalvatecModelo.dalvatec_turno_producaosawer_serragem_tora", "dalvatec_turno_producao", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadoc XML available for the given name.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_serragem_torasawer_serragem_tora_item", "dalvatec_serragem_tora_item")]
        public global::System.Data.Objects.DataClasses.EntityCollection<dalvatec_serragem_tora_item> dalvatec_serragem_tora_item
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Dalvatec.dalvatec_serragem_tora_item>("DalvatecModelo.dalvatec_serragem_torasawer_serragem_tora_item", "dalvatec_serragem_tora_item");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Dalvatec.dalvatec_serragem_tora_item>("DalvatecModelo.dalvatec_serragem_torasawer_serragem_tora_item", "dalvatec_serragem_tora_item", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadoc XML available for the given name.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_serragem_tora_item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class dalvatec_serragem_tora_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new dalvatec_serragem_tora_item object.
        /// </summary>
        /// <param name="codi_serragem_tora_item">Initial value of the codi_serragem_tora_item property.</param>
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
        public static dalvatec_serragem_tora_item Createsawer_serragem_tora_item(global::System.Int32 codi_serragem_tora_item, global::System.Decimal altu_tora_metro, global::System.Decimal larg_tora_metro, global::System.Decimal comp_tora_metro, global::System.Decimal raio_tora_metro, global::System.Decimal metr_cubico_geometrico, global::System.Decimal metr_cubico_aritmetico, global::System.Decimal altu_base_tora_metro, global::System.Decimal larg_base_tora_metro, global::System.Decimal metr_cubico_geometrico_amb, global::System.Decimal comp_tora_metro_amb, global::System.Decimal altu_tora_metro_amb, global::System.Decimal larg_tora_metro_amb)
        {
            dalvatec_serragem_tora_item dalvatec_serragem_tora_item = new dalvatec_serragem_tora_item();
            dalvatec_serragem_tora_item.codi_serragem_tora_item = codi_serragem_tora_item;
            dalvatec_serragem_tora_item.altu_tora_metro = altu_tora_metro;
            dalvatec_serragem_tora_item.larg_tora_metro = larg_tora_metro;
            dalvatec_serragem_tora_item.comp_tora_metro = comp_tora_metro;
            dalvatec_serragem_tora_item.raio_tora_metro = raio_tora_metro;
            dalvatec_serragem_tora_item.metr_cubico_geometrico = metr_cubico_geometrico;
            dalvatec_serragem_tora_item.metr_cubico_aritmetico = metr_cubico_aritmetico;
            dalvatec_serragem_tora_item.altu_base_tora_metro = altu_base_tora_metro;
            dalvatec_serragem_tora_item.larg_base_tora_metro = larg_base_tora_metro;
            dalvatec_serragem_tora_item.metr_cubico_geometrico_amb = metr_cubico_geometrico_amb;
            dalvatec_serragem_tora_item.comp_tora_metro_amb = comp_tora_metro_amb;
            dalvatec_serragem_tora_item.altu_tora_metro_amb = altu_tora_metro_amb;
            dalvatec_serragem_tora_item.larg_tora_metro_amb = larg_tora_metro_amb;
            return dalvatec_serragem_tora_item;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc XML available for the given name.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_serragem_tora_item
        {
            get
            {
                return _codi_serragem_tora_item;
            }
            set
            {
                if (_codi_serragem_tora_item != value)
                {
                    ReportPropertyChanging("codi_serragem_tora_item");
                    _codi_serragem_tora_item = StructuralObject.SetValidValue(value, "codi_serragem_tora_item");
                    ReportPropertyChanged("codi_serragem_tora_item");
                }
            }
        }
        private global::System.Int32 _codi_serragem_tora_item;
    
        /// <summary>
        /// No Metadoc XML available for the given name.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_serragem_tora
        {
            get
            {
                return _codi_serragem_tora;
            }
            set
            {
                ReportPropertyChanging("codi_serragem_tora");
                _codi_serragem_tora = StructuralObject.SetValidValue(value, "codi_serragem_tora");
                ReportPropertyChanged("codi_serragem_tora");
            }
        }
        private Nullable<global::System.Int32> _codi_serragem_tora;
    
        /// <summary>
        /// No Metadoc XML available for the given name.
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
                ReportPropertyChanging("codi_tora");
                _codi_tora = StructuralObject.SetValidValue(value, "codi_tora");
                ReportPropertyChanged("codi_tora");
            }
        }
        private Nullable<global::System.Int32> _codi_tora;
    
        /// <summary>
        /// No Metadoc XML available for the given name.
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
                ReportPropertyChanging("codi_especie_madeira");
                _codi_especie_madeira = StructuralObject.SetValidValue(value, "codi_especie_madeira");
                ReportPropertyChanged("codi_especie_madeira");
            }
        }
        private Nullable<global::System.Int16> _codi_especie_madeira;
    
        /// <summary>
        /// No Metadoc XML available for the given name.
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
                ReportPropertyChanging("altu_tora_metro");
                _altu_tora_metro = StructuralObject.SetValidValue(value, "altu_tora_metro");
                ReportPropertyChanged("altu_tora_metro");
            }
        }
        private global::System.Decimal _altu_tora_metro;
    
        /// <summary>
        /// No Metadoc XML available for the given name.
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
                ReportPropertyChanging("larg_tora_metro");
                _larg_tora_metro = StructuralObject.SetValidValue(value, "larg_tora_metro");
                ReportPropertyChanged("larg_tora_metro");
            }
        }
        private global::System.Decimal _larg_tora_metro;
    
        /// <summary>
        /// No Metadoc XML available for the given name.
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
                ReportPropertyChanging("comp_tora_metro");
                _comp_tora_metro = StructuralObject.SetValidValue(value, "comp_tora_metro");
                ReportPropertyChanged("comp_tora_metro");
            }
        }
        private global::System.Decimal _comp_tora_metro;
    
        /// <summary>
        /// No Metadoc XML available for the given name.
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
                ReportPropertyChanging("raio_tora_metro");
                _raio_tora_metro = StructuralObject.SetValidValue(value, "raio_tora_metro");
                ReportPropertyChanged("raio_tora_metro");
            }
        }
        private global::System.Decimal _raio_tora_metro;
    
        /// <summary>
        /// No Metadoc XML available for the given name.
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
                ReportPropertyChanging("metr_cubico_geometrico");
                _metr_cubico_geometrico = StructuralObject.SetValidValue(value, "metr_cubico_geometrico");
                ReportPropertyChanged("metr_cubico_geometrico");
            }
        }
        private global::System.Decimal _metr_cubico_geometrico;
    
        /// <summary>
        /// No Metadoc XML available for the given name.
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
                ReportPropertyChanging("metr_cubico_aritmetico");
                _metr_cubico_aritmetico = StructuralObject.SetValidValue(value, "metr_cubico_aritmetico");
                ReportPropertyChanged("metr_cubico_aritmetico");
            }
        }
        private global::System.Decimal _metr_cubico_aritmetico;
    
        /// <summary>
        /// No Metadoc XML available for the given name.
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
                ReportPropertyChanging("altu_base_tora_metro");
                _altu_base_tora_metro = StructuralObject.SetValidValue(value, "altu_base_tora_metro");
                ReportPropertyChanged("altu_base_tora_metro");
            }
        }
        private global::System.Decimal _altu_base_tora_metro;
    
        /// <summary>
        /// No Metadoc XML available for the given name.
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
                ReportPropertyChanging("larg_base_tora_metro");
                _larg_base_tora_metro = StructuralObject.SetValidValue(value, "larg_base_tora_metro");
                ReportPropertyChanged("larg_base_tora_metro");
            }
        }
        private global::System.Decimal _larg_base_tora_metro;
    
        /// <summary>
        /// No Metadoc XML available for the given name.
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
                ReportPropertyChanging("metr_cubico_geometrico_amb");
                _metr_cubico_geometrico_amb = StructuralObject.SetValidValue(value, "metr_cubico_geometrico_amb");
                ReportPropertyChanged("metr_cubico_geometrico_amb");
            }
        }
        private global::System.Decimal _metr_cubico_geometrico_amb;
    
        /// <summary>
        /// No Metadoc XML available for the given name.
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
                ReportPropertyChanging("comp_tora_metro_amb");
                _comp_tora_metro_amb = StructuralObject.SetValidValue(value, "comp_tora_metro_amb");
                ReportPropertyChanged("comp_tora_metro_amb");
            }
        }
        private global::System.Decimal _comp_tora_metro_amb;
    
        /// <summary>
        /// No Metadoc XML available for the given name.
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
                ReportPropertyChanging("altu_tora_metro_amb");
                _altu_tora_metro_amb = StructuralObject.SetValidValue(value, "altu_tora_metro_amb");
                ReportPropertyChanged("altu_tora_metro_amb");
            }
        }
        private global::System.Decimal _altu_tora_metro_amb;
    
        /// <summary>
        /// No Metadoc XML available for the given name.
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
                ReportPropertyChanging("larg_tora_metro_amb");
                _larg_tora_metro_amb = StructuralObject.SetValidValue(value, "larg_tora_metro_amb");
                ReportPropertyChanged("larg_tora_metro_amb");
            }
        }
        private global::System.Decimal _larg_tora_metro_amb;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadoc XML available for the given name.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_serragem_tora_itemsawer_cadastro_tora", "dalvatec_cadastro_tora")]
        public dalvatec_cadastro_tora dalvatec_cadastro_tora
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_serragem_tora_itemsawer_cadastro_tora", "dalvatec_cadastro_tora").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_serragem_tora_itemsawer_cadastro_tora", "dalvatec_cadastro_tora").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc XML available for the given name.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<dalvatec_cadastro_tora> dalvatec_cadastro_toraReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_serragem_tora_itemsawer_cadastro_tora", "dalvatec_cadastro_tora");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_serragem_tora_itemsawer_cadastro_tora", "dalvatec_cadastro_tora", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadoc XML available for the given name.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_serragem_tora_itemsawer_especie_madeira", "dalvatec_especie_madeira")]
        public dalvatec_especie_madeira dalvatec_especie_madeira
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_serragem_tora_itemsawer_especie_madeira", "dalvatec_especie_madeira").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_serragem_tora_itemsawer_especie_madeira", "dalvatec_especie_madeira").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc XML available for the given name.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<dalvatec_especie_madeira> dalvatec_especie_madeiraReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_serragem_tora_itemsawer_especie_madeira", "dalvatec_especie_madeira");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_serragem_tora_itemsawer_especie_madeira", "dalvatec_especie_madeira", value);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// No Metadoc XML available for the given name.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_serraria_producao")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class dalvatec_serraria_producao : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new dalvatec_serraria_producao object.
        /// </summary>
        /// <param name="codi_serraria_producao">Initial value of the codi_serraria_producao property.</param>
        public static dalvatec_serraria_producao Createsawer_serraria_producao(global::System.Int16 codi_serraria_producao)
        {
            dalvatec_serraria_producao dalvatec_serraria_producao = new dalvatec_serraria_producao();
            dalvatec_serraria_producao.codi_serraria_producao = codi_serraria_producao;
            return dalvatec_serraria_producao;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc XML available for the given name.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_serraria_producao
        {
            get
            {
                return _codi_serraria_producao;
            }
            set
            {
                if (_codi_serraria_producao != value)
                {
                    ReportPropertyChanging("codi_serraria_producao");
                    _codi_serraria_producao = StructuralObject.SetValidValue(value, "codi_serraria_producao");
                    ReportPropertyChanged("codi_serraria_producao");
                }
            }
        }
        private global::System.Int16 _codi_serraria_producao;
    
        /// <summary>
        /// No Metadoc XML available for the given name.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_serraria_producao
        {
            get
            {
                return _nome_serraria_producao;
            }
            set
            {
                ReportPropertyChanging("nome_serraria_producao");
                _nome_serraria_producao = StructuralObject.SetValidValue(value, true, "nome_serraria_producao");
                ReportPropertyChanged("nome_serraria_producao");
            }
        }
        private global::System.String _nome_serraria_producao;

        #endregion
    }

    #endregion
}
