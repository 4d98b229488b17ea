namespace Titanium {
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// There are no comments for fiscal_cnae in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="fiscal_cnae")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class fiscal_cnae : EntityObject {
        /// <summary>
        /// Create a new fiscal_cnae object.
        /// </summary>
        /// <param name="codi_cnae">Initial value of the codi_cnae property.</param>
        public static fiscal_cnae Createfiscal_cnae(global::System.Int16 codi_cnae) {
            // Only the key is set; the number and description stay null until assigned.
            fiscal_cnae fiscal_cnae = new fiscal_cnae();
            fiscal_cnae.codi_cnae = codi_cnae;
            return fiscal_cnae;
        }
        /// <summary>
        /// There are no comments for Property codi_cnae in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_cnae {
            get {
                return _codi_cnae;
            }
            set {
                // Equality guard on the key only: re-assigning the same key raises no change
                // notification, so an attached entity keeps its key unmodified.
                if (_codi_cnae != value) {
                    ReportPropertyChanging("codi_cnae");
                    _codi_cnae = StructuralObject.SetValidValue(value, "codi_cnae");
                    ReportPropertyChanged("codi_cnae");
                }
            }
        }
        private global::System.Int16 _codi_cnae;
    
        /// <summary>
        /// There are no comments for Property nume_cnae in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_cnae {
            get {
                return _nume_cnae;
            }
            set {
                // The code is held as a string, not a number, so leading zeros and any punctuation
                // are kept exactly as typed.
                ReportPropertyChanging("nume_cnae");
                // The true argument permits null, so both the number and description may be absent
                // on a saved row.
                _nume_cnae = StructuralObject.SetValidValue(value, true, "nume_cnae");
                ReportPropertyChanged("nume_cnae");
            }
        }
        private global::System.String _nume_cnae;
    
        /// <summary>
        /// There are no comments for Property desc_cnae in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_cnae {
            get {
                return _desc_cnae;
            }
            set {
                ReportPropertyChanging("desc_cnae");
                _desc_cnae = StructuralObject.SetValidValue(value, true, "desc_cnae");
                ReportPropertyChanged("desc_cnae");
            }
        }
        private global::System.String _desc_cnae;
    }
}
