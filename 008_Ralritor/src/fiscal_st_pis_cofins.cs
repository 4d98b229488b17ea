/*
 * Holds the fiscal_st_pis_cofins entity for Entity Framework, a row keyed by an Int16 with
 * nullable code and description strings. Its key has the same short type as the
 * codi_st_pis_cofins_entrada and codi_st_pis_cofins_saida members of
 * fiscal_st_pis_cofins_vigencia. Values are matched only by number, since neither class has a
 * navigation property to the other. Setters route every write through the tracker's changing and
 * changed notifications.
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
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_st_pis_cofins")]
    public class fiscal_st_pis_cofins : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new fiscal_st_pis_cofins object.
        /// </summary>
        /// <param name="codi_st_pis_cofins">Initial value of the codi_st_pis_cofins property.</param>
        public static fiscal_st_pis_cofins Createfiscal_st_pis_cofins(global::System.Int16 codi_st_pis_cofins)
        {
            // Createfiscal_st_pis_cofins(50) returns an unattached entity whose key is 50 and
            // whose code and description are null.
            fiscal_st_pis_cofins fiscal_st_pis_cofins = new fiscal_st_pis_cofins();
            fiscal_st_pis_cofins.codi_st_pis_cofins = codi_st_pis_cofins;
            return fiscal_st_pis_cofins;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_st_pis_cofins
        {
            get
            {
                return _codi_st_pis_cofins;
            }
            set
            {
                // A repeated key value is ignored here, so re-assigning the key of a tracked
                // entity does not trigger Entity Framework's refusal to change keys.
                if (_codi_st_pis_cofins != value)
                {
                    ReportPropertyChanging("codi_st_pis_cofins");
                    _codi_st_pis_cofins = StructuralObject.SetValidValue(value, "codi_st_pis_cofins");
                    ReportPropertyChanged("codi_st_pis_cofins");
                }
            }
        }
        private global::System.Int16 _codi_st_pis_cofins;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String codi_situacao_tributaria
        {
            get
            {
                return _codi_situacao_tributaria;
            }
            set
            {
                ReportPropertyChanging("codi_situacao_tributaria");
                // Null passes because the second argument allows it, matching IsNullable=true in
                // the attribute above.
                _codi_situacao_tributaria = StructuralObject.SetValidValue(value, true, "codi_situacao_tributaria");
                ReportPropertyChanged("codi_situacao_tributaria");
            }
        }
        private global::System.String _codi_situacao_tributaria;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_situacao_tributaria
        {
            get
            {
                return _desc_situacao_tributaria;
            }
            set
            {
                ReportPropertyChanging("desc_situacao_tributaria");
                // This setter has no equality guard, so each assignment reports a change even if
                // the description is the same.
                _desc_situacao_tributaria = StructuralObject.SetValidValue(value, true, "desc_situacao_tributaria");
                ReportPropertyChanged("desc_situacao_tributaria");
            }
        }
        private global::System.String _desc_situacao_tributaria;

        #endregion
    }
    
    #endregion
}
