/*
 * Defines four Entity Framework entity types for the RalritorModelo model:
 * fiscal_mdfe_uf_percurso, fiscal_mdfe_veiculo_reboque, fiscal_natureza_receita_pis_cofins and
 * fiscal_ncm. Each one derives from EntityObject and keeps its values in private backing fields.
 * Every property setter wraps the field write in ReportPropertyChanging and ReportPropertyChanged,
 * so the ObjectContext change tracker sees each assignment. Static Create methods build an
 * instance with the key and, where present, the non-nullable scalar values set.
 * fiscal_natureza_receita_pis_cofins also reaches a related fiscal_st_pis_cofins through its
 * RelationshipManager.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Ralritor
{
    /// <summary>
    /// IsReference = true makes DataContractSerializer write shared instances once and refer back
    /// to them, so entity graphs with back-references serialize without endless recursion.
    /// </summary>
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "RalritorModelo", Name = "fiscal_mdfe_uf_percurso")]
    [Serializable()]
    public class fiscal_mdfe_uf_percurso : EntityObject
    {
        /// <summary>
        /// Sets only the key; codi_mdfe and abre_uf_percurso stay null until assigned, which their
        /// nullable columns allow.
        /// </summary>
        public static fiscal_mdfe_uf_percurso Createfiscal_mdfe_uf_percurso(global::System.Int32 codi_mdfe_uf_percurso)
        {
            fiscal_mdfe_uf_percurso fiscal_mdfe_uf_percurso = new fiscal_mdfe_uf_percurso();
            fiscal_mdfe_uf_percurso.codi_mdfe_uf_percurso = codi_mdfe_uf_percurso;
            return fiscal_mdfe_uf_percurso;
        }
        #region Primitive Properties
        /// <summary>
        /// EntityKeyProperty = true marks this as the identity the ObjectContext uses to track the
        /// row, so code should not change it once the entity is attached.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Int32 codi_mdfe_uf_percurso
        {
            get { return _codi_mdfe_uf_percurso; }
            set
            {
                // Assigning the key its current value is skipped entirely, so no change
                // notification is raised and the entity is not marked modified.
                if (_codi_mdfe_uf_percurso != value)
                {
                    ReportPropertyChanging("codi_mdfe_uf_percurso");
                    // SetValidValue for a non-nullable Int32 hands the value back unchanged; it
                    // exists so every scalar goes through the same checked path.
                    _codi_mdfe_uf_percurso = StructuralObject.SetValidValue(value, "codi_mdfe_uf_percurso");
                    ReportPropertyChanged("codi_mdfe_uf_percurso");
                }
            }
        }
        private global::System.Int32 _codi_mdfe_uf_percurso;

        /// <summary>
        /// Nullable column, so null is a legal value; unlike the key, there is no equality guard,
        /// so even an identical assignment reports a change.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_mdfe
        {
            get { return _codi_mdfe; }
            set
            {
                // Changing must come before the field write and Changed after it; the tracker
                // captures the original value on Changing and expects the matching Changed call.
                ReportPropertyChanging("codi_mdfe");
                _codi_mdfe = StructuralObject.SetValidValue(value, "codi_mdfe");
                ReportPropertyChanged("codi_mdfe");
            }
        }
        private Nullable<global::System.Int32> _codi_mdfe;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String abre_uf_percurso
        {
            get { return _abre_uf_percurso; }
            set
            {
                ReportPropertyChanging("abre_uf_percurso");
                // The true argument allows null, so a null string is stored as null; passing false
                // here would make a null assignment throw instead.
                _abre_uf_percurso = StructuralObject.SetValidValue(value, true, "abre_uf_percurso");
                ReportPropertyChanged("abre_uf_percurso");
            }
        }
        private global::System.String _abre_uf_percurso;

        #endregion
    }

    /// <summary>
    /// Row type for a trailer tied to a parent record through codi_mdfe; it carries identification
    /// strings plus three non-nullable capacity and weight figures.
    /// </summary>
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "RalritorModelo", Name = "fiscal_mdfe_veiculo_reboque")]
    [Serializable()]
    public class fiscal_mdfe_veiculo_reboque : EntityObject
    {
        /// <summary>
        /// Takes every non-nullable scalar so a new object is complete for those columns; for
        /// example Createfiscal_mdfe_veiculo_reboque(5, 4000, 20000, 45.5m) gives key 5, tara 4000,
        /// capacity 20000 kg and 45.5 m3, with all strings and codi_mdfe left null.
        /// </summary>
        public static fiscal_mdfe_veiculo_reboque Createfiscal_mdfe_veiculo_reboque(global::System.Int32 codi_mdfe_veiculo_reboque, global::System.Int32 tara_reboque, global::System.Int32 capa_carga_kg_reboque, global::System.Decimal capa_carga_m3_reboque)
        {
            fiscal_mdfe_veiculo_reboque fiscal_mdfe_veiculo_reboque = new fiscal_mdfe_veiculo_reboque();
            fiscal_mdfe_veiculo_reboque.codi_mdfe_veiculo_reboque = codi_mdfe_veiculo_reboque;
            fiscal_mdfe_veiculo_reboque.tara_reboque = tara_reboque;
            fiscal_mdfe_veiculo_reboque.capa_carga_kg_reboque = capa_carga_kg_reboque;
            fiscal_mdfe_veiculo_reboque.capa_carga_m3_reboque = capa_carga_m3_reboque;
            return fiscal_mdfe_veiculo_reboque;
        }
        #region Primitive Properties
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Int32 codi_mdfe_veiculo_reboque
        {
            get { return _codi_mdfe_veiculo_reboque; }
            set
            {
                // Same guard as the other keys: reassigning the same key raises no notifications.
                if (_codi_mdfe_veiculo_reboque != value)
                {
                    ReportPropertyChanging("codi_mdfe_veiculo_reboque");
                    _codi_mdfe_veiculo_reboque = StructuralObject.SetValidValue(value, "codi_mdfe_veiculo_reboque");
                    ReportPropertyChanged("codi_mdfe_veiculo_reboque");
                }
            }
        }
        private global::System.Int32 _codi_mdfe_veiculo_reboque;

        /// <summary>
        /// Nullable Int32 link value; null is accepted and passes through SetValidValue unchanged.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_mdfe
        {
            get { return _codi_mdfe; }
            set
            {
                ReportPropertyChanging("codi_mdfe");
                _codi_mdfe = StructuralObject.SetValidValue(value, "codi_mdfe");
                ReportPropertyChanged("codi_mdfe");
            }
        }
        private Nullable<global::System.Int32> _codi_mdfe;

        /// <summary>
        /// Nullable string; SetValidValue is called with true, so null is stored without error.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String plac_reboque
        {
            get { return _plac_reboque; }
            set
            {
                ReportPropertyChanging("plac_reboque");
                _plac_reboque = StructuralObject.SetValidValue(value, true, "plac_reboque");
                ReportPropertyChanged("plac_reboque");
            }
        }
        private global::System.String _plac_reboque;

        /// <summary>
        /// Stored as free text; the setter only enforces nullability and does not check the
        /// content.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String tipo_carroceria_reboque
        {
            get { return _tipo_carroceria_reboque; }
            set
            {
                ReportPropertyChanging("tipo_carroceria_reboque");
                _tipo_carroceria_reboque = StructuralObject.SetValidValue(value, true, "tipo_carroceria_reboque");
                ReportPropertyChanged("tipo_carroceria_reboque");
            }
        }
        private global::System.String _tipo_carroceria_reboque;

        /// <summary>
        /// Same nullable-string pattern: every assignment, even an unchanged one, reports a change.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String nume_rntrc_reboque
        {
            get { return _nume_rntrc_reboque; }
            set
            {
                ReportPropertyChanging("nume_rntrc_reboque");
                _nume_rntrc_reboque = StructuralObject.SetValidValue(value, true, "nume_rntrc_reboque");
                ReportPropertyChanged("nume_rntrc_reboque");
            }
        }
        private global::System.String _nume_rntrc_reboque;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String nume_renavam_reboque
        {
            get { return _nume_renavam_reboque; }
            set
            {
                ReportPropertyChanging("nume_renavam_reboque");
                _nume_renavam_reboque = StructuralObject.SetValidValue(value, true, "nume_renavam_reboque");
                ReportPropertyChanged("nume_renavam_reboque");
            }
        }
        private global::System.String _nume_renavam_reboque;

        /// <summary>
        /// Declared IsNullable = false, and the Int32 type itself cannot hold null, so the default
        /// 0 is what gets saved if the factory or caller never sets it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Int32 tara_reboque
        {
            get { return _tara_reboque; }
            set
            {
                ReportPropertyChanging("tara_reboque");
                _tara_reboque = StructuralObject.SetValidValue(value, "tara_reboque");
                ReportPropertyChanged("tara_reboque");
            }
        }
        private global::System.Int32 _tara_reboque;

        /// <summary>
        /// Integer capacity column, required like tara_reboque; the factory is the usual place it
        /// gets its first value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Int32 capa_carga_kg_reboque
        {
            get { return _capa_carga_kg_reboque; }
            set
            {
                ReportPropertyChanging("capa_carga_kg_reboque");
                _capa_carga_kg_reboque = StructuralObject.SetValidValue(value, "capa_carga_kg_reboque");
                ReportPropertyChanged("capa_carga_kg_reboque");
            }
        }
        private global::System.Int32 _capa_carga_kg_reboque;

        /// <summary>
        /// Decimal keeps exact fractional values such as 45.5; as a non-nullable type it defaults
        /// to 0m when not set.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Decimal capa_carga_m3_reboque
        {
            get { return _capa_carga_m3_reboque; }
            set
            {
                ReportPropertyChanging("capa_carga_m3_reboque");
                _capa_carga_m3_reboque = StructuralObject.SetValidValue(value, "capa_carga_m3_reboque");
                ReportPropertyChanged("capa_carga_m3_reboque");
            }
        }
        private global::System.Decimal _capa_carga_m3_reboque;

        /// <summary>
        /// Nullable string with no format check in the setter; any text, or null, is accepted.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String plac_uf_reboque
        {
            get { return _plac_uf_reboque; }
            set
            {
                ReportPropertyChanging("plac_uf_reboque");
                _plac_uf_reboque = StructuralObject.SetValidValue(value, true, "plac_uf_reboque");
                ReportPropertyChanged("plac_uf_reboque");
            }
        }
        private global::System.String _plac_uf_reboque;

        #endregion
    }

    /// <summary>
    /// Lookup row that, besides its scalar columns, links to a single fiscal_st_pis_cofins through
    /// a named model relationship.
    /// </summary>
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "RalritorModelo", Name = "fiscal_natureza_receita_pis_cofins")]
    [Serializable()]
    public class fiscal_natureza_receita_pis_cofins : EntityObject
    {
        /// <summary>
        /// Key is Int16, so the factory accepts only -32768 to 32767; the remaining columns stay
        /// null.
        /// </summary>
        public static fiscal_natureza_receita_pis_cofins Createfiscal_natureza_receita_pis_cofins(global::System.Int16 codi_natureza_receita_pis_cofins)
        {
            fiscal_natureza_receita_pis_cofins fiscal_natureza_receita_pis_cofins = new fiscal_natureza_receita_pis_cofins();
            fiscal_natureza_receita_pis_cofins.codi_natureza_receita_pis_cofins = codi_natureza_receita_pis_cofins;
            return fiscal_natureza_receita_pis_cofins;
        }
        #region Primitive Properties
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Int16 codi_natureza_receita_pis_cofins
        {
            get { return _codi_natureza_receita_pis_cofins; }
            set
            {
                // Unchanged key assignments are ignored so the tracker does not record a
                // modification.
                if (_codi_natureza_receita_pis_cofins != value)
                {
                    ReportPropertyChanging("codi_natureza_receita_pis_cofins");
                    _codi_natureza_receita_pis_cofins = StructuralObject.SetValidValue(value, "codi_natureza_receita_pis_cofins");
                    ReportPropertyChanged("codi_natureza_receita_pis_cofins");
                }
            }
        }
        private global::System.Int16 _codi_natureza_receita_pis_cofins;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String nume_natureza_receita_pis_cofins
        {
            get { return _nume_natureza_receita_pis_cofins; }
            set
            {
                ReportPropertyChanging("nume_natureza_receita_pis_cofins");
                // Text code kept as a nullable string; null is accepted through the true argument.
                _nume_natureza_receita_pis_cofins = StructuralObject.SetValidValue(value, true, "nume_natureza_receita_pis_cofins");
                ReportPropertyChanged("nume_natureza_receita_pis_cofins");
            }
        }
        private global::System.String _nume_natureza_receita_pis_cofins;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String desc_natureza_receita_pis_cofins
        {
            get { return _desc_natureza_receita_pis_cofins; }
            set
            {
                ReportPropertyChanging("desc_natureza_receita_pis_cofins");
                _desc_natureza_receita_pis_cofins = StructuralObject.SetValidValue(value, true, "desc_natureza_receita_pis_cofins");
                ReportPropertyChanged("desc_natureza_receita_pis_cofins");
            }
        }
        private global::System.String _desc_natureza_receita_pis_cofins;

        /// <summary>
        /// Nullable Int16 alongside the navigation property; the setter neither reads nor updates
        /// the related fiscal_st_pis_cofins, so the two are not kept in step here.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_st_pis_cofins_saida
        {
            get { return _codi_st_pis_cofins_saida; }
            set
            {
                ReportPropertyChanging("codi_st_pis_cofins_saida");
                _codi_st_pis_cofins_saida = StructuralObject.SetValidValue(value, "codi_st_pis_cofins_saida");
                ReportPropertyChanged("codi_st_pis_cofins_saida");
            }
        }
        private Nullable<global::System.Int16> _codi_st_pis_cofins_saida;

        /// <summary>
        /// Nullable DateTime; null means no start date, and the setter does not compare it with
        /// data_fim_vigencia.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.DateTime> data_inicio_vigencia
        {
            get { return _data_inicio_vigencia; }
            set
            {
                ReportPropertyChanging("data_inicio_vigencia");
                _data_inicio_vigencia = StructuralObject.SetValidValue(value, "data_inicio_vigencia");
                ReportPropertyChanged("data_inicio_vigencia");
            }
        }
        private Nullable<global::System.DateTime> _data_inicio_vigencia;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.DateTime> data_fim_vigencia
        {
            // End date is independent of the start date, so a range with the end before the start
            // is accepted as-is.
            get { return _data_fim_vigencia; }
            set
            {
                ReportPropertyChanging("data_fim_vigencia");
                _data_fim_vigencia = StructuralObject.SetValidValue(value, "data_fim_vigencia");
                ReportPropertyChanged("data_fim_vigencia");
            }
        }
        private Nullable<global::System.DateTime> _data_fim_vigencia;

        #endregion
        #region Navigation Properties
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related entity out of XML and SOAP serialization,
        /// while DataMember keeps it in data-contract serialization, where IsReference = true
        /// handles cycles.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("RalritorModelo", "fiscal_natureza_receita_pis_cofinsfiscal_st_pis_cofins", "fiscal_st_pis_cofins")]
        public fiscal_st_pis_cofins fiscal_st_pis_cofins
        {
            get
            {
                // Looks up the reference by relationship name and role name, then returns its
                // Value, which is null while no related entity is present in that reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_st_pis_cofins>("RalritorModelo.fiscal_natureza_receita_pis_cofinsfiscal_st_pis_cofins", "fiscal_st_pis_cofins").Value;
            }
            // Setting Value through the same EntityReference updates the relationship in the
            // manager; assigning null removes the current related entity from the reference.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_st_pis_cofins>("RalritorModelo.fiscal_natureza_receita_pis_cofinsfiscal_st_pis_cofins", "fiscal_st_pis_cofins").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself so callers can use its Load, IsLoaded and EntityKey
        /// members; Browsable(false) hides it from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<fiscal_st_pis_cofins> fiscal_st_pis_cofinsReference
        {
            get
            {
                // Both members use the same relationship and role strings, so renaming one without
                // the other would make them point at different ends.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_st_pis_cofins>("RalritorModelo.fiscal_natureza_receita_pis_cofinsfiscal_st_pis_cofins", "fiscal_st_pis_cofins");
            }
            set
            {
                // A null assignment is ignored, which lets a serializer hand over an empty
                // reference without error; a non-null one is attached through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<fiscal_st_pis_cofins>("RalritorModelo.fiscal_natureza_receita_pis_cofinsfiscal_st_pis_cofins", "fiscal_st_pis_cofins", value);
                }
            }
        }

        #endregion
    }
    /// <summary>
    /// Same EntityObject pattern without regions; the key is Int16 and every other column is
    /// nullable.
    /// </summary>
    [EdmEntityType(NamespaceName = "RalritorModelo", Name = "fiscal_ncm")]
    [Serializable()]
    [DataContract(IsReference = true)]
    public class fiscal_ncm : EntityObject
    {
        /// <summary>
        /// Only the key is required; the code, description, percentage strings and manual flag all
        /// start out null.
        /// </summary>
        public static fiscal_ncm Createfiscal_ncm(global::System.Int16 codi_ncm)
        {
            fiscal_ncm fiscal_ncm = new fiscal_ncm();
            fiscal_ncm.codi_ncm = codi_ncm;
            return fiscal_ncm;
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Int16 codi_ncm
        {
            get
            {
                return this._codi_ncm;
            }
            set
            {
                // Repeating the current key value raises no notifications and does not mark the
                // entity modified.
                if (this._codi_ncm != value)
                {
                    this.ReportPropertyChanging("codi_ncm");
                    this._codi_ncm = StructuralObject.SetValidValue(value, "codi_ncm");
                    this.ReportPropertyChanged("codi_ncm");
                }
            }
        }
        private global::System.Int16 _codi_ncm;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String nume_codigo_ncm
        {
            get
            {
                return this._nume_codigo_ncm;
            }
            set
            {
                this.ReportPropertyChanging("nume_codigo_ncm");
                // Kept as a nullable string rather than a number, so formatting such as leading
                // zeros is stored as given.
                this._nume_codigo_ncm = StructuralObject.SetValidValue(value, true, "nume_codigo_ncm");
                this.ReportPropertyChanged("nume_codigo_ncm");
            }
        }
        private global::System.String _nume_codigo_ncm;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String desc_ncm
        {
            get
            {
                return this._desc_ncm;
            }
            set
            {
                this.ReportPropertyChanging("desc_ncm");
                this._desc_ncm = StructuralObject.SetValidValue(value, true, "desc_ncm");
                this.ReportPropertyChanged("desc_ncm");
            }
        }
        private global::System.String _desc_ncm;

        /// <summary>
        /// Percentages are stored as strings, so any numeric parsing or range check must happen in
        /// the code that reads them.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String perc_imposto_nacional
        {
            get
            {
                return this._perc_imposto_nacional;
            }
            set
            {
                this.ReportPropertyChanging("perc_imposto_nacional");
                this._perc_imposto_nacional = StructuralObject.SetValidValue(value, true, "perc_imposto_nacional");
                this.ReportPropertyChanged("perc_imposto_nacional");
            }
        }
        private global::System.String _perc_imposto_nacional;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String perc_imposto_importacao
        {
            get
            {
                return this._perc_imposto_importacao;
            }
            set
            {
                this.ReportPropertyChanging("perc_imposto_importacao");
                // Same string pattern as perc_imposto_nacional; null is allowed and the content is
                // not validated.
                this._perc_imposto_importacao = StructuralObject.SetValidValue(value, true, "perc_imposto_importacao");
                this.ReportPropertyChanged("perc_imposto_importacao");
            }
        }
        private global::System.String _perc_imposto_importacao;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String perc_imposto_estadual
        {
            get
            {
                return this._perc_imposto_estadual;
            }
            set
            {
                this.ReportPropertyChanging("perc_imposto_estadual");
                // Nullable string like the other two percentage fields; every assignment reports a
                // change.
                this._perc_imposto_estadual = StructuralObject.SetValidValue(value, true, "perc_imposto_estadual");
                this.ReportPropertyChanged("perc_imposto_estadual");
            }
        }
        private global::System.String _perc_imposto_estadual;

        /// <summary>
        /// Three states are possible: true, false, or null when the value was never set.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.Boolean> stat_inclusao_manual
        {
            get
            {
                return this._stat_inclusao_manual;
            }
            set
            {
                this.ReportPropertyChanging("stat_inclusao_manual");
                // The nullable-Boolean overload of SetValidValue passes null through, matching
                // IsNullable = true.
                this._stat_inclusao_manual = StructuralObject.SetValidValue(value, "stat_inclusao_manual");
                this.ReportPropertyChanged("stat_inclusao_manual");
            }
        }
        private Nullable<global::System.Boolean> _stat_inclusao_manual;
    }
}
