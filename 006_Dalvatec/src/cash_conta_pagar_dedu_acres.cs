using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// No Metadoc available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_conta_pagar_dedu_acres")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class cash_conta_pagar_dedu_acres : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new cash_conta_pagar_dedu_acres object.
        /// </summary>
        /// <param name="codi_conta_pagar_dedu_acres">Initial value of the codi_conta_pagar_dedu_acres property.</param>
        public static cash_conta_pagar_dedu_acres Createcash_conta_pagar_dedu_acres(global::System.Int32 codi_conta_pagar_dedu_acres)
        {
            // Only the key is required; every other column of a deduction or surcharge is
            // nullable, so a row built here is valid with all of them unset.
            cash_conta_pagar_dedu_acres cash_conta_pagar_dedu_acres = new cash_conta_pagar_dedu_acres();
            cash_conta_pagar_dedu_acres.codi_conta_pagar_dedu_acres = codi_conta_pagar_dedu_acres;
            return cash_conta_pagar_dedu_acres;
        }
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_pagar_dedu_acres
        {
            get
            {
                return _codi_conta_pagar_dedu_acres;
            }
            set
            {
                // Skipping an unchanged key avoids a spurious change on tracked entities, whose
                // key may not be altered once attached.
                if (_codi_conta_pagar_dedu_acres != value)
                {
                    Oncodi_conta_pagar_dedu_acresChanging(value);
                    // Tracking calls bracket the write in this order so the state manager captures
                    // the original value before it is overwritten.
                    ReportPropertyChanging("codi_conta_pagar_dedu_acres");
                    _codi_conta_pagar_dedu_acres = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_pagar_dedu_acres");
                    ReportPropertyChanged("codi_conta_pagar_dedu_acres");
                    Oncodi_conta_pagar_dedu_acresChanged();
                }
            }
        }
        private global::System.Int32 _codi_conta_pagar_dedu_acres;
        partial void Oncodi_conta_pagar_dedu_acresChanging(global::System.Int32 value);
        partial void Oncodi_conta_pagar_dedu_acresChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_conta_pagar
        {
            get
            {
                return _codi_conta_pagar;
            }
            set
            {
                Oncodi_conta_pagarChanging(value);
                ReportPropertyChanging("codi_conta_pagar");
                // codi_conta_pagar is the foreign key to the bill; leaving it null gives a
                // deduction or surcharge attached to no bill.
                _codi_conta_pagar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_pagar");
                ReportPropertyChanged("codi_conta_pagar");
                Oncodi_conta_pagarChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_conta_pagar;
        partial void Oncodi_conta_pagarChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_conta_pagarChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_dedu_acres
        {
            get
            {
                return _tipo_dedu_acres;
            }
            set
            {
                Ontipo_dedu_acresChanging(value);
                ReportPropertyChanging("tipo_dedu_acres");
                // The true argument marks the string as nullable, so null passes; with false
                // SetValidValue would throw on null.
                _tipo_dedu_acres = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_dedu_acres");
                ReportPropertyChanged("tipo_dedu_acres");
                Ontipo_dedu_acresChanged();
            }
        }
        private global::System.String _tipo_dedu_acres;
        partial void Ontipo_dedu_acresChanging(global::System.String value);
        partial void Ontipo_dedu_acresChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_dedu_acres
        {
            get
            {
                return _data_dedu_acres;
            }
            set
            {
                Ondata_dedu_acresChanging(value);
                ReportPropertyChanging("data_dedu_acres");
                // Nullable date: null means no date was recorded, and the type sets no default.
                _data_dedu_acres = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_dedu_acres");
                ReportPropertyChanged("data_dedu_acres");
                Ondata_dedu_acresChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_dedu_acres;
        partial void Ondata_dedu_acresChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_dedu_acresChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_dedu_acres
        {
            get
            {
                return _valo_dedu_acres;
            }
            set
            {
                Onvalo_dedu_acresChanging(value);
                ReportPropertyChanging("valo_dedu_acres");
                // Nullable decimal, so a missing amount is null rather than zero; code that sums
                // amounts must treat null separately.
                _valo_dedu_acres = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_dedu_acres");
                ReportPropertyChanged("valo_dedu_acres");
                Onvalo_dedu_acresChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_dedu_acres;
        partial void Onvalo_dedu_acresChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_dedu_acresChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String desc_dedu_acres
        {
            get
            {
                return _desc_dedu_acres;
            }
            set
            {
                Ondesc_dedu_acresChanging(value);
                ReportPropertyChanging("desc_dedu_acres");
                // Strings are stored as given, with no trimming or length check; the column length
                // is enforced only by the database on save.
                _desc_dedu_acres = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_dedu_acres");
                ReportPropertyChanged("desc_dedu_acres");
                Ondesc_dedu_acresChanged();
            }
        }
        private global::System.String _desc_dedu_acres;
        partial void Ondesc_dedu_acresChanging(global::System.String value);
        partial void Ondesc_dedu_acresChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_conta_pagar_rateio
        {
            get
            {
                return _codi_conta_pagar_rateio;
            }
            set
            {
                Oncodi_conta_pagar_rateioChanging(value);
                ReportPropertyChanging("codi_conta_pagar_rateio");
                // This is a plain nullable int; this class declares no navigation property for it,
                // so setting it links nothing in the object graph.
                _codi_conta_pagar_rateio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_pagar_rateio");
                ReportPropertyChanged("codi_conta_pagar_rateio");
                Oncodi_conta_pagar_rateioChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_conta_pagar_rateio;
        partial void Oncodi_conta_pagar_rateioChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_conta_pagar_rateioChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String usua_responsavel
        {
            get
            {
                return _usua_responsavel;
            }
            set
            {
                Onusua_responsavelChanging(value);
                ReportPropertyChanging("usua_responsavel");
                // Nullable string; an empty string and null are kept as distinct values.
                _usua_responsavel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "usua_responsavel");
                ReportPropertyChanged("usua_responsavel");
                Onusua_responsavelChanged();
            }
        }
        private global::System.String _usua_responsavel;
        partial void Onusua_responsavelChanging(global::System.String value);
        partial void Onusua_responsavelChanged();

        #region Navigation Properties
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_pagarcash_conta_pagar_dedu_acres", "cash_conta_pagar")]
        public global::Dalvatec.cash_conta_pagar cash_conta_pagar
        {
            get
            {
                // Returns null when the bill is not loaded or tracked, even if codi_conta_pagar
                // holds a value.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_conta_pagar>("DalvatecModelo.cash_conta_pagarcash_conta_pagar_dedu_acres", "cash_conta_pagar").Value;
            }
            // Setting the bill here keeps codi_conta_pagar in step once the entity is attached;
            // setting only the scalar updates the reference later, on DetectChanges or save.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_conta_pagar>("DalvatecModelo.cash_conta_pagarcash_conta_pagar_dedu_acres", "cash_conta_pagar").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.cash_conta_pagar> cash_conta_pagarReference
        {
            get
            {
                // Use this reference to Load the bill explicitly or to test IsLoaded before
                // reading cash_conta_pagar.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_conta_pagar>("DalvatecModelo.cash_conta_pagarcash_conta_pagar_dedu_acres", "cash_conta_pagar");
            }
            set
            {
                // Null is ignored, so this setter never clears the reference;
                // InitializeRelatedReference works only on a detached entity, as during
                // deserialization.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.cash_conta_pagar>("DalvatecModelo.cash_conta_pagarcash_conta_pagar_dedu_acres", "cash_conta_pagar", value);
                }
            }
        }

        #endregion

    }
}
