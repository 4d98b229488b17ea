/*
 * Represents one fiscal_st_pis_cofins_vigencia row in Entity Framework. It holds an Int32 key, two
 * required DateTime values named data_inicio_vigencia and data_final_vigencia, nullable Int16
 * members such as codi_departamento_produto and the entrada and saida codes, and two optional
 * texts. It is the one side of a one-to-many relationship whose many side is
 * fiscal_st_pis_cofins_vigencia_item, reached through a collection owned by the
 * RelationshipManager. The factory fills the key and both dates, the only members that cannot be
 * null; the others are set later through setters that report each change to the tracker.
 */
namespace Ralritor
{
    #region Contextos
    
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_st_pis_cofins_vigencia")]
    public class fiscal_st_pis_cofins_vigencia : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new fiscal_st_pis_cofins_vigencia object.
        /// </summary>
        /// <param name="codi_st_pis_cofins_vigencia">Initial value of the codi_st_pis_cofins_vigencia property.</param>
        /// <param name="data_inicio_vigencia">Initial value of the data_inicio_vigencia property.</param>
        /// <param name="data_final_vigencia">Initial value of the data_final_vigencia property.</param>
        public static fiscal_st_pis_cofins_vigencia Createfiscal_st_pis_cofins_vigencia(global::System.Int32 codi_st_pis_cofins_vigencia, global::System.DateTime data_inicio_vigencia, global::System.DateTime data_final_vigencia)
        {
            // A new instance starts with both dates at DateTime.MinValue until the factory
            // replaces them. A default(DateTime) argument would be stored exactly as given.
            fiscal_st_pis_cofins_vigencia fiscal_st_pis_cofins_vigencia = new fiscal_st_pis_cofins_vigencia();
            fiscal_st_pis_cofins_vigencia.codi_st_pis_cofins_vigencia = codi_st_pis_cofins_vigencia;
            fiscal_st_pis_cofins_vigencia.data_inicio_vigencia = data_inicio_vigencia;
            fiscal_st_pis_cofins_vigencia.data_final_vigencia = data_final_vigencia;
            return fiscal_st_pis_cofins_vigencia;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_st_pis_cofins_vigencia
        {
            get
            {
                return _codi_st_pis_cofins_vigencia;
            }
            set
            {
                // Only the key setter checks for equality. For example, setting 15 on an entity
                // whose key is 15 raises no events, while 16 raises them, and the tracker refuses
                // that change for an attached entity.
                if (_codi_st_pis_cofins_vigencia != value)
                {
                    ReportPropertyChanging("codi_st_pis_cofins_vigencia");
                    _codi_st_pis_cofins_vigencia = StructuralObject.SetValidValue(value, "codi_st_pis_cofins_vigencia");
                    ReportPropertyChanged("codi_st_pis_cofins_vigencia");
                }
            }
        }
        private global::System.Int32 _codi_st_pis_cofins_vigencia;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_departamento_produto
        {
            get
            {
                return _codi_departamento_produto;
            }
            set
            {
                ReportPropertyChanging("codi_departamento_produto");
                // For Nullable<short> members, SetValidValue accepts null, so a value with
                // HasValue false is a valid state for this member.
                _codi_departamento_produto = StructuralObject.SetValidValue(value, "codi_departamento_produto");
                ReportPropertyChanged("codi_departamento_produto");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_departamento_produto;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_pis_cofins_entrada
        {
            get
            {
                return _codi_st_pis_cofins_entrada;
            }
            set
            {
                ReportPropertyChanging("codi_st_pis_cofins_entrada");
                // The entrada and saida codes are independent shorts. Nothing in this class ties
                // either one to the other or to a fiscal_st_pis_cofins key.
                _codi_st_pis_cofins_entrada = StructuralObject.SetValidValue(value, "codi_st_pis_cofins_entrada");
                ReportPropertyChanged("codi_st_pis_cofins_entrada");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_st_pis_cofins_entrada;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_pis_cofins_saida
        {
            get
            {
                return _codi_st_pis_cofins_saida;
            }
            set
            {
                ReportPropertyChanging("codi_st_pis_cofins_saida");
                _codi_st_pis_cofins_saida = StructuralObject.SetValidValue(value, "codi_st_pis_cofins_saida");
                ReportPropertyChanged("codi_st_pis_cofins_saida");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_st_pis_cofins_saida;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_natureza_receita_pis_cofins
        {
            get
            {
                return _codi_natureza_receita_pis_cofins;
            }
            // These short members are written without an equality check, so re-assigning the same
            // value still reports a change to the tracker.
            set
            {
                ReportPropertyChanging("codi_natureza_receita_pis_cofins");
                _codi_natureza_receita_pis_cofins = StructuralObject.SetValidValue(value, "codi_natureza_receita_pis_cofins");
                ReportPropertyChanged("codi_natureza_receita_pis_cofins");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_natureza_receita_pis_cofins;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime data_inicio_vigencia
        {
            get
            {
                return _data_inicio_vigencia;
            }
            set
            {
                ReportPropertyChanging("data_inicio_vigencia");
                // The start date is required by its mapping and by the factory. SetValidValue
                // returns the DateTime as given, without altering its Kind or time part.
                _data_inicio_vigencia = StructuralObject.SetValidValue(value, "data_inicio_vigencia");
                ReportPropertyChanged("data_inicio_vigencia");
            }
        }
        private global::System.DateTime _data_inicio_vigencia;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String titu_regra_pis_cofins
        {
            get
            {
                return _titu_regra_pis_cofins;
            }
            set
            {
                ReportPropertyChanging("titu_regra_pis_cofins");
                // Null or text of any length is stored here, because the true flag allows null and
                // no length is checked.
                _titu_regra_pis_cofins = StructuralObject.SetValidValue(value, true, "titu_regra_pis_cofins");
                ReportPropertyChanged("titu_regra_pis_cofins");
            }
        }
        private global::System.String _titu_regra_pis_cofins;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime data_final_vigencia
        {
            get
            {
                return _data_final_vigencia;
            }
            set
            {
                ReportPropertyChanging("data_final_vigencia");
                // The end date is stored independently of the start date. The setter accepts any
                // pair, so an end earlier than the start is kept as assigned.
                _data_final_vigencia = StructuralObject.SetValidValue(value, "data_final_vigencia");
                ReportPropertyChanged("data_final_vigencia");
            }
        }
        private global::System.DateTime _data_final_vigencia;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_regra_pis_cofins
        {
            get
            {
                return _obse_regra_pis_cofins;
            }
            set
            {
                ReportPropertyChanging("obse_regra_pis_cofins");
                // Like titu_regra_pis_cofins, this text allows null and reports a change on every
                // assignment.
                _obse_regra_pis_cofins = StructuralObject.SetValidValue(value, true, "obse_regra_pis_cofins");
                ReportPropertyChanged("obse_regra_pis_cofins");
            }
        }
        private global::System.String _obse_regra_pis_cofins;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_st_pis_cofins_vigenciafiscal_st_pis_cofins_vigencia_item", "fiscal_st_pis_cofins_vigencia_item")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        public EntityCollection<fiscal_st_pis_cofins_vigencia_item> fiscal_st_pis_cofins_vigencia_item
        {
            // XmlSerializer and SOAP serialization skip this collection. DataContract
            // serialization includes it and relies on IsReference=true to handle each item's back
            // reference to this entity.
            get
            {
                // The getter asks the RelationshipManager for the collection tied to this entity
                // under the relationship name and the item-side role name. The same relationship
                // string appears on fiscal_st_pis_cofins_vigencia_item's reference, and both sides
                // must keep it identical for the pairing to hold.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<fiscal_st_pis_cofins_vigencia_item>("RalritorModelo.fiscal_st_pis_cofins_vigenciafiscal_st_pis_cofins_vigencia_item", "fiscal_st_pis_cofins_vigencia_item");
            }
            set
            {
                // A null assignment is ignored, which leaves the existing collection in place. A
                // non-null collection is handed to InitializeRelatedCollection, the path used to
                // attach a deserialized collection to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<fiscal_st_pis_cofins_vigencia_item>("RalritorModelo.fiscal_st_pis_cofins_vigenciafiscal_st_pis_cofins_vigencia_item", "fiscal_st_pis_cofins_vigencia_item", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
}
