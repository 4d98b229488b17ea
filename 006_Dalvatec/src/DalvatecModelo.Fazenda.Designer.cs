namespace Dalvatec {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    #region Entidades
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_fazenda")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class farms_fazenda : EntityObject
    {
        #region Metodo de Fabrica
        
        /// <summary>
        /// Create a new farms_fazenda object.
        /// </summary>
        /// <param name="codi_fazenda">Initial value of the codi_fazenda property.</param>
        public static farms_fazenda Createfarms_fazenda(global::System.Int16 codi_fazenda)
        {
            // Fills only the key; every other property keeps its default (null strings, null
            // municipality code), which the mapping allows because they are all marked nullable.
            farms_fazenda farms_fazenda = new farms_fazenda();
            farms_fazenda.codi_fazenda = codi_fazenda;
            return farms_fazenda;
        }

        #endregion

        #region Propriedades de primitiva
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                // Key setter skips the change notifications when the value is unchanged, so
                // assigning the same key again does not mark the entity as modified; the other
                // setters have no such check and report a change on every assignment, even of an
                // equal value.
                if (_codi_fazenda != value)
                {
                    // Changing must be reported before the field is written and Changed after it,
                    // so the change tracker can record the old value first; reordering these calls
                    // breaks original-value tracking.
                    ReportPropertyChanging("codi_fazenda");
                    // SetValidValue for a non-nullable value type returns the value as given; the
                    // property name is passed so a failure can name the property.
                    _codi_fazenda = StructuralObject.SetValidValue(value, "codi_fazenda");
                    ReportPropertyChanged("codi_fazenda");
                }
            }
        }
        private global::System.Int16 _codi_fazenda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("nome_fazenda");
                // The true argument allows null, matching IsNullable=true on the attribute;
                // passing false would make a null assignment throw instead of clearing the column.
                _nome_fazenda = StructuralObject.SetValidValue(value, true, "nome_fazenda");
                ReportPropertyChanged("nome_fazenda");
            }
        }
        private global::System.String _nome_fazenda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("ende_cep");
                // Stored as a string, not a number, so any leading zeros in the postal code are
                // kept.
                _ende_cep = StructuralObject.SetValidValue(value, true, "ende_cep");
                ReportPropertyChanged("ende_cep");
            }
        }
        private global::System.String _ende_cep;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("ende_fazenda");
                _ende_fazenda = StructuralObject.SetValidValue(value, true, "ende_fazenda");
                ReportPropertyChanged("ende_fazenda");
            }
        }
        private global::System.String _ende_fazenda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("ende_nume");
                _ende_nume = StructuralObject.SetValidValue(value, true, "ende_nume");
                ReportPropertyChanged("ende_nume");
            }
        }
        private global::System.String _ende_nume;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("ende_complemento");
                _ende_complemento = StructuralObject.SetValidValue(value, true, "ende_complemento");
                ReportPropertyChanged("ende_complemento");
            }
        }
        private global::System.String _ende_complemento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("ende_bairro");
                _ende_bairro = StructuralObject.SetValidValue(value, true, "ende_bairro");
                ReportPropertyChanged("ende_bairro");
            }
        }
        private global::System.String _ende_bairro;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("codi_municipio");
                // Nullable short, so a farm may have no municipality; a null here is stored as
                // null rather than as zero.
                _codi_municipio = StructuralObject.SetValidValue(value, "codi_municipio");
                ReportPropertyChanged("codi_municipio");
            }
        }
        private Nullable<global::System.Int16> _codi_municipio;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("nume_itr");
                // Registration numbers are kept as strings, so any formatting characters and
                // leading zeros pass through unchanged; no format is checked here.
                _nume_itr = StructuralObject.SetValidValue(value, true, "nume_itr");
                ReportPropertyChanged("nume_itr");
            }
        }
        private global::System.String _nume_itr;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("nume_caepf");
                _nume_caepf = StructuralObject.SetValidValue(value, true, "nume_caepf");
                ReportPropertyChanged("nume_caepf");
            }
        }
        private global::System.String _nume_caepf;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("nume_ie");
                _nume_ie = StructuralObject.SetValidValue(value, true, "nume_ie");
                ReportPropertyChanged("nume_ie");
            }
        }
        private global::System.String _nume_ie;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("tipo_exploracao");
                _tipo_exploracao = StructuralObject.SetValidValue(value, true, "tipo_exploracao");
                ReportPropertyChanged("tipo_exploracao");
            }
        }
        private global::System.String _tipo_exploracao;
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_fazenda_participacao")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class farms_fazenda_participacao : EntityObject
    {
        #region Metodo de Fabrica
        
        /// <summary>
        /// Create a new farms_fazenda_participacao object.
        /// </summary>
        /// <param name="codi_fazenda_participacao">Initial value of the codi_fazenda_participacao property.</param>
        /// <param name="vige_ano">Initial value of the vige_ano property.</param>
        /// <param name="area_total_ha">Initial value of the area_total_ha property.</param>
        /// <param name="area_explorada_ha">Initial value of the area_explorada_ha property.</param>
        public static farms_fazenda_participacao Createfarms_fazenda_participacao(global::System.Int16 codi_fazenda_participacao, global::System.Int16 vige_ano, global::System.Decimal area_total_ha, global::System.Decimal area_explorada_ha)
        {
            // All four non-nullable scalars are required by this factory, so a record built
            // through it never relies on the zero default for year or areas.
            farms_fazenda_participacao farms_fazenda_participacao = new farms_fazenda_participacao();
            farms_fazenda_participacao.codi_fazenda_participacao = codi_fazenda_participacao;
            farms_fazenda_participacao.vige_ano = vige_ano;
            // Areas are decimal in hectares, for example 120.50 total with 87.25 cultivated;
            // decimal keeps the fractional hectares exact where a binary floating type would round
            // them.
            farms_fazenda_participacao.area_total_ha = area_total_ha;
            // No check ties cultivated area to total area, so a cultivated area larger than the
            // total is accepted here.
            farms_fazenda_participacao.area_explorada_ha = area_explorada_ha;
            return farms_fazenda_participacao;
        }

        #endregion

        #region Propriedades de primitiva
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_fazenda_participacao
        {
            get
            {
                return _codi_fazenda_participacao;
            }
            set
            {
                // Same guard as the farm key: an equal assignment raises no notifications and
                // leaves the entity unmodified.
                if (_codi_fazenda_participacao != value)
                {
                    ReportPropertyChanging("codi_fazenda_participacao");
                    _codi_fazenda_participacao = StructuralObject.SetValidValue(value, "codi_fazenda_participacao");
                    ReportPropertyChanged("codi_fazenda_participacao");
                }
            }
        }
        private global::System.Int16 _codi_fazenda_participacao;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_fazenda
        {
            get
            {
                return _codi_fazenda;
            }
            set
            {
                // Setter always reports a change, even when the same farm code is assigned again.
                ReportPropertyChanging("codi_fazenda");
                // Nullable farm code, so a yearly record can exist with no farm linked; there is
                // no navigation property, only this scalar code.
                _codi_fazenda = StructuralObject.SetValidValue(value, "codi_fazenda");
                ReportPropertyChanged("codi_fazenda");
            }
        }
        private Nullable<global::System.Int16> _codi_fazenda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 vige_ano
        {
            get
            {
                return _vige_ano;
            }
            set
            {
                // The year is a short, so it holds values up to 32767; it is not part of the key,
                // so nothing here prevents two records for the same farm and year.
                ReportPropertyChanging("vige_ano");
                _vige_ano = StructuralObject.SetValidValue(value, "vige_ano");
                ReportPropertyChanged("vige_ano");
            }
        }
        private global::System.Int16 _vige_ano;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal area_total_ha
        {
            get
            {
                return _area_total_ha;
            }
            set
            {
                // Unlike the farm's string properties, the areas are non-nullable, so a null from
                // the store cannot be materialized into them and a missing area reads as 0 on a
                // new object.
                ReportPropertyChanging("area_total_ha");
                _area_total_ha = StructuralObject.SetValidValue(value, "area_total_ha");
                ReportPropertyChanged("area_total_ha");
            }
        }
        private global::System.Decimal _area_total_ha;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal area_explorada_ha
        {
            get
            {
                return _area_explorada_ha;
            }
            set
            {
                ReportPropertyChanging("area_explorada_ha");
                _area_explorada_ha = StructuralObject.SetValidValue(value, "area_explorada_ha");
                ReportPropertyChanged("area_explorada_ha");
            }
        }
        private global::System.Decimal _area_explorada_ha;
        #endregion
    }
    #endregion
}
