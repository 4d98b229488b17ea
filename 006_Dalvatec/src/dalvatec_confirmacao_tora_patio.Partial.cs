/*
 * Maps one row of DalvatecModelo.dalvatec_confirmacao_tora_patio: an Int32 key, an optional date,
 * a log count, two decimal volumes, a note and an Int16 yard code, plus a collection of item
 * entities and a reference to one stock yard. Every scalar setter runs the same sequence: the
 * partial Changing hook, ReportPropertyChanging, storage through StructuralObject.SetValidValue,
 * ReportPropertyChanged, then the partial Changed hook. That sequence lets the change tracker and
 * PropertyChanged listeners see each assignment. Navigation properties keep no fields of their
 * own. They read and write through the RelationshipManager, using the relationship and role names
 * in their attributes, which must match the model exactly for the lookups to resolve.
 */
namespace Dalvatec {
	using System;
	using System.ComponentModel;
	using System.Data.Objects.DataClasses;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	
	
	/// <summary>
    /// Tabela responsável em registrar Confirmação do Pátio de Estoque
    /// </summary>
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_confirmacao_tora_patio")]
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class dalvatec_confirmacao_tora_patio : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Fábrica

        /// <summary>
        /// Criar um novo objeto dalvatec_confirmacao_tora_patio.
        /// </summary>
        /// <param name="codi_confirmacao_tora_patio">Valor inicial da propriedade codi_confirmacao_tora_patio.</param>
        public static dalvatec_confirmacao_tora_patio Createsawer_confirmacao_tora_patio(global::System.Int32 codi_confirmacao_tora_patio)
        {
            // The factory fills only the key; every nullable scalar starts as null and both
            // relationships start empty until they are assigned or loaded by a context.
            dalvatec_confirmacao_tora_patio dalvatec_confirmacao_tora_patio = new dalvatec_confirmacao_tora_patio();
            // Going through the property rather than the field runs the hooks and notifications,
            // except when the key is 0. The field already holds 0, so
            // Createsawer_confirmacao_tora_patio(0) fails the inequality test and nothing is
            // raised.
            dalvatec_confirmacao_tora_patio.codi_confirmacao_tora_patio = codi_confirmacao_tora_patio;
            return dalvatec_confirmacao_tora_patio;
        }

        #endregion

        #region Propriedades primitivas

        /// <summary>
        /// Código da Confirmação do Pátio de Estoque
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_confirmacao_tora_patio
        {
            get
            {
                return _codi_confirmacao_tora_patio;
            }
            set
            {
                // Only this key setter compares before acting, so assigning the same key again
                // raises nothing. Entity Framework rejects a key change on an entity already
                // attached to a context, so set the key before attaching.
                if (_codi_confirmacao_tora_patio != value)
                {
                    // The Changing hook runs before any tracking work, so an implementation can
                    // throw to veto the value and leave the field untouched. An unimplemented
                    // partial method is dropped by the language together with its calls.
                    OncodiconfirmacaotorapatioChanging(value);
                    ReportPropertyChanging("codi_confirmacao_tora_patio");
                    // For an Int32, SetValidValue returns the value unchanged; whatever it returns
                    // is what gets stored.
                    _codi_confirmacao_tora_patio = StructuralObject.SetValidValue(value, "codi_confirmacao_tora_patio");
                    ReportPropertyChanged("codi_confirmacao_tora_patio");
                    OncodiconfirmacaotorapatioChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; it holds 0 until assigned.
        /// </summary>
        private global::System.Int32 _codi_confirmacao_tora_patio;
        /// <summary>
        /// Implement these hooks in another part of this partial class to validate or react;
        /// Changing receives the incoming value, and Changed runs after the field is updated.
        /// </summary>
        partial void OncodiconfirmacaotorapatioChanging(global::System.Int32 value);
        partial void OncodiconfirmacaotorapatioChanged();

        /// <summary>
        /// Data de Confirmação do Pátio de Estoque
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_confirmacao_tora_patio
        {
            get
            {
                return _data_confirmacao_tora_patio;
            }
            set
            {
                // Unlike the key setter, there is no equality check, so reassigning the current
                // date still raises both notifications and both hooks.
                OndataconfirmacaotorapatioChanging(value);
                ReportPropertyChanging("data_confirmacao_tora_patio");
                // Null passes through because the Nullable<DateTime> overload stores the value as
                // given, matching IsNullable=true on the attribute.
                _data_confirmacao_tora_patio = StructuralObject.SetValidValue(value, "data_confirmacao_tora_patio");
                ReportPropertyChanged("data_confirmacao_tora_patio");
                OndataconfirmacaotorapatioChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_confirmacao_tora_patio;
        partial void OndataconfirmacaotorapatioChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OndataconfirmacaotorapatioChanged();

        /// <summary>
        /// Quantidade de Tora
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> qtde_tora_confirmacao
        {
            get
            {
                return _qtde_tora_confirmacao;
            }
            set
            {
                // Any Int32 is stored as given, including null, zero and negatives; this setter
                // enforces no range and does not recompute either volume.
                Onqtdetoraconfirmacao_Changing(value);
                ReportPropertyChanging("qtde_tora_confirmacao");
                _qtde_tora_confirmacao = StructuralObject.SetValidValue(value, "qtde_tora_confirmacao");
                ReportPropertyChanged("qtde_tora_confirmacao");
                Onqtdetoraconfirmacao_Changed();
            }
        }
        private global::System.Nullable<global::System.Int32> _qtde_tora_confirmacao;
        partial void Onqtdetoraconfirmacao_Changing(global::System.Nullable<global::System.Int32> value);
        partial void Onqtdetoraconfirmacao_Changed();

        /// <summary>
        /// Metro Cúbico Aritmético
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> metr_cubico_aritmetico_confirmacao
        {
            get
            {
                return _metr_cubico_aritmetico_confirmacao;
            }
            set
            {
                // This volume and the geometric one are independent values; neither is derived
                // from the other or from qtde_tora_confirmacao anywhere in this class.
                Onmetrcubicoaritmetica_confirmacao_Changing(value);
                ReportPropertyChanging("metr_cubico_aritmetico_confirmacao");
                _metr_cubico_aritmetico_confirmacao = StructuralObject.SetValidValue(value, "metr_cubico_aritmetico_confirmacao");
                ReportPropertyChanged("metr_cubico_aritmetico_confirmacao");
                Onmetrcubicoaritmetica_confirmacao_Changed();
            }
        }
        /// <summary>
        /// Decimal keeps the volume exact in base ten; null means no value was recorded.
        /// </summary>
        private global::System.Nullable<global::System.Decimal> _metr_cubico_aritmetico_confirmacao;
        partial void Onmetrcubicoaritmetica_confirmacao_Changing(global::System.Nullable<global::System.Decimal> value);
        partial void Onmetrcubicoaritmetica_confirmacao_Changed();

        /// <summary>
        /// Metro Cúbico Geométrico
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> metr_cubico_geometrico_confirmacao
        {
            get
            {
                return _metr_cubico_geometrico_confirmacao;
            }
            set
            {
                Onmetrcubicogeometrico_confirmacao_Changing(value);
                ReportPropertyChanging("metr_cubico_geometrico_confirmacao");
                // Stored as given with no rounding or range check; a null clears the value.
                _metr_cubico_geometrico_confirmacao = StructuralObject.SetValidValue(value, "metr_cubico_geometrico_confirmacao");
                ReportPropertyChanged("metr_cubico_geometrico_confirmacao");
                Onmetrcubicogeometrico_confirmacao_Changed();
            }
        }
        private global::System.Nullable<global::System.Decimal> _metr_cubico_geometrico_confirmacao;
        partial void Onmetrcubicogeometrico_confirmacao_Changing(global::System.Nullable<global::System.Decimal> value);
        partial void Onmetrcubicogeometrico_confirmacao_Changed();

        /// <summary>
        /// Observação
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_confirmacao
        {
            get
            {
                return _obse_confirmacao;
            }
            set
            {
                Onobseconfirmacao_Changing(value);
                ReportPropertyChanging("obse_confirmacao");
                // The true argument lets a null string through. A non-null string is stored as
                // given; this setter applies no length check.
                _obse_confirmacao = StructuralObject.SetValidValue(value, true, "obse_confirmacao");
                ReportPropertyChanged("obse_confirmacao");
                Onobseconfirmacao_Changed();
            }
        }
        private global::System.String _obse_confirmacao;
        partial void Onobseconfirmacao_Changing(global::System.String value);
        partial void Onobseconfirmacao_Changed();

        /// <summary>
        /// Código do Pátio de Estoque da Tora
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_patio_estoque_tora
        {
            get
            {
                return _codi_patio_estoque_tora;
            }
            set
            {
                Oncodipatioestoquetora_Changing(value);
                ReportPropertyChanging("codi_patio_estoque_tora");
                // Int16 code, so only values from -32768 to 32767 can be held; an int outside that
                // range must be cast before assignment.
                _codi_patio_estoque_tora = StructuralObject.SetValidValue(value, "codi_patio_estoque_tora");
                ReportPropertyChanged("codi_patio_estoque_tora");
                Oncodipatioestoquetora_Changed();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_patio_estoque_tora;
        partial void Oncodipatioestoquetora_Changing(global::System.Nullable<global::System.Int16> value);
        partial void Oncodipatioestoquetora_Changed();
    
        #endregion

        #region Propriedades de navegação

        /// <summary>
        /// Propriedade de navegação da dalvatec_confirmacao_tora_patio
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_confirmacao_tora_patiosawer_confirmacao_tora_patio_item", "dalvatec_confirmacao_tora_patio_item")]
        public global::System.Data.Objects.DataClasses.EntityCollection<dalvatec_confirmacao_tora_patio_item> dalvatec_confirmacao_tora_patio_item
        {
            // XmlIgnore and SoapIgnore keep this collection out of XML and SOAP serialization,
            // while DataMember keeps it in data-contract serialization. There, IsReference=true
            // lets parent and items point at each other without endless recursion.
            get
            {
                // Returns the live related collection from the RelationshipManager rather than a
                // copy, so Add and Remove on it change the relationship itself. For a stored
                // parent it stays empty until the items are loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<dalvatec_confirmacao_tora_patio_item>("DalvatecModelo.dalvatec_confirmacao_tora_patiosawer_confirmacao_tora_patio_item", "dalvatec_confirmacao_tora_patio_item");
            }
            set
            {
                // A null assignment is silently ignored. A non-null collection is handed to
                // InitializeRelatedCollection under the same relationship and role names the
                // getter uses.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<dalvatec_confirmacao_tora_patio_item>("DalvatecModelo.dalvatec_confirmacao_tora_patiosawer_confirmacao_tora_patio_item", "dalvatec_confirmacao_tora_patio_item", value);
                }
            }
        }

        /// <summary>
        /// Propriedade de navegação da dalvatec_confirmacao_tora_patio
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_patio_estoque_torasawer_confirmacao_tora_patio", "dalvatec_patio_estoque_tora")]
        public dalvatec_patio_estoque_tora dalvatec_patio_estoque_tora
        {
            get
            {
                // Value is null when no yard is linked or when the linked yard has not been loaded
                // into the context.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_patio_estoque_tora>("DalvatecModelo.dalvatec_patio_estoque_torasawer_confirmacao_tora_patio", "dalvatec_patio_estoque_tora").Value;
            }
            // Assigning through the same EntityReference replaces the link, and assigning null
            // removes it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_patio_estoque_tora>("DalvatecModelo.dalvatec_patio_estoque_torasawer_confirmacao_tora_patio", "dalvatec_patio_estoque_tora").Value = value;
            }
        }
        /// <summary>
        /// Referência ao EntityReference da dalvatec_patio_estoque_toraReference
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<dalvatec_patio_estoque_tora> dalvatec_patio_estoque_toraReference
        {
            get
            {
                // Exposes the EntityReference itself so callers can check IsLoaded, call Load, or
                // read its EntityKey before touching dalvatec_patio_estoque_tora; Browsable(false)
                // keeps it out of designer property grids.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_patio_estoque_tora>("DalvatecModelo.dalvatec_patio_estoque_torasawer_confirmacao_tora_patio", "dalvatec_patio_estoque_tora");
            }
            set
            {
                // Null is ignored; a non-null reference is installed with
                // InitializeRelatedReference under the names the getter reads.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_patio_estoque_tora>("DalvatecModelo.dalvatec_patio_estoque_torasawer_confirmacao_tora_patio", "dalvatec_patio_estoque_tora", value);
                }
            }
        }
    
        #endregion

    }
}
