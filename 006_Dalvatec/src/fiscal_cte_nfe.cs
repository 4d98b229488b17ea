/*
 * Entity Framework entity object for the fiscal_cte_nfe type of the DalvatecModelo model. This
 * part declares an integer key, two nullable integers codi_cte and codi_nfe, a required integer
 * nume_nfe and two nullable strings. Because nume_nfe is non-nullable, the factory takes it
 * alongside the key, so a new instance starts with both set and everything else null. Each non-key
 * setter calls its Changing hook, reports the change around the validated write, then calls its
 * Changed hook.
 */
namespace Dalvatec
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadoc available
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_cte_nfe")]
    public partial class fiscal_cte_nfe : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_cte_nfe object.
        /// </summary>
        /// <param name="codi_cte_nfe">Initial value of the codi_cte_nfe property.</param>
        /// <param name="nume_nfe">Initial value of the nume_nfe property.</param>
        public static fiscal_cte_nfe Createfiscal_cte_nfe(global::System.Int32 codi_cte_nfe, global::System.Int32 nume_nfe)
        {
            // For example, Createfiscal_cte_nfe(5, 1234) yields codi_cte_nfe 5 and nume_nfe 1234,
            // with codi_cte, codi_nfe, seri_nfe and chav_nfe left null. The key goes through the
            // guarded setter, but nume_nfe goes through an unguarded one, so its hooks fire even
            // when 0 is passed.
            fiscal_cte_nfe fiscal_cte_nfe = new fiscal_cte_nfe();
            fiscal_cte_nfe.codi_cte_nfe = codi_cte_nfe;
            fiscal_cte_nfe.nume_nfe = nume_nfe;
            return fiscal_cte_nfe;
        }

        #endregion

        #region Simple Properties
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_cte_nfe
        {
            get
            {
                return _codi_cte_nfe;
            }
            set
            {
                // The key is reported as changed only when it differs from the current value;
                // assigning the same key twice raises nothing.
                if (_codi_cte_nfe != value)
                {
                    ReportPropertyChanging("codi_cte_nfe");
                    _codi_cte_nfe = StructuralObject.SetValidValue(value, "codi_cte_nfe");
                    ReportPropertyChanged("codi_cte_nfe");
                }
            }
        }
        /// <summary>
        /// Backing field for the key; it is 0 until the factory or setter assigns a value.
        /// </summary>
        private global::System.Int32 _codi_cte_nfe;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_cte
        {
            get
            {
                return _codi_cte;
            }
            set
            {
                // codi_cte and codi_nfe are set independently; neither setter reads or changes the
                // other.
                Oncodi_cteChanging(value);
                ReportPropertyChanging("codi_cte");
                _codi_cte = StructuralObject.SetValidValue(value, "codi_cte");
                ReportPropertyChanged("codi_cte");
                Oncodi_cteChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_cte;
        partial void Oncodi_cteChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_cteChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_nfe
        {
            get
            {
                return _codi_nfe;
            }
            set
            {
                Oncodi_nfeChanging(value);
                ReportPropertyChanging("codi_nfe");
                // Null is stored as given; SetValidValue does not check that the number matches
                // anything.
                _codi_nfe = StructuralObject.SetValidValue(value, "codi_nfe");
                ReportPropertyChanged("codi_nfe");
                Oncodi_nfeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_nfe;
        partial void Oncodi_nfeChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_nfeChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_nfe
        {
            get
            {
                return _nume_nfe;
            }
            set
            {
                // Not nullable, so it can never hold null. An instance made with new rather than
                // the factory holds 0 here until it is assigned.
                Onnume_nfeChanging(value);
                ReportPropertyChanging("nume_nfe");
                // SetValidValue returns the Int32 unchanged; it applies no range or sign check.
                _nume_nfe = StructuralObject.SetValidValue(value, "nume_nfe");
                ReportPropertyChanged("nume_nfe");
                Onnume_nfeChanged();
            }
        }
        private global::System.Int32 _nume_nfe;
        partial void Onnume_nfeChanging(global::System.Int32 value);
        partial void Onnume_nfeChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String seri_nfe
        {
            get
            {
                return _seri_nfe;
            }
            set
            {
                Onseri_nfeChanging(value);
                ReportPropertyChanging("seri_nfe");
                // The true argument lets null through. The series is kept as text, so a value such
                // as "001" keeps its leading zeros.
                _seri_nfe = StructuralObject.SetValidValue(value, true, "seri_nfe");
                ReportPropertyChanged("seri_nfe");
                Onseri_nfeChanged();
            }
        }
        private global::System.String _seri_nfe;
        partial void Onseri_nfeChanging(global::System.String value);
        partial void Onseri_nfeChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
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
                Onchav_nfeChanging(value);
                ReportPropertyChanging("chav_nfe");
                // Free text with no length or format check in this setter; null is accepted, and
                // reassigning the same key string still raises both notifications.
                _chav_nfe = StructuralObject.SetValidValue(value, true, "chav_nfe");
                ReportPropertyChanged("chav_nfe");
                Onchav_nfeChanged();
            }
        }
        private global::System.String _chav_nfe;
        partial void Onchav_nfeChanging(global::System.String value);
        partial void Onchav_nfeChanged();

        #endregion

    }
    
}
