/*
 * Describes the fiscal_st_origem_mercadoria entity for Entity Framework, keyed by an Int16 and
 * holding a nullable codi_origem_mercadoria string and a nullable desc_origem_mercadoria string.
 * These names differ from the codi_/desc_situacao_tributaria pair used by the sibling entities.
 * The factory sets only the key; after that, each setter raises the tracker's changing and changed
 * notifications around the store. The key setter does this only when the value differs, and the
 * type serializes both by the binary formatter and as a reference-preserving data contract.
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
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_st_origem_mercadoria")]
    public class fiscal_st_origem_mercadoria : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new fiscal_st_origem_mercadoria object.
        /// </summary>
        /// <param name="codi_st_origem_mercadoria">Initial value of the codi_st_origem_mercadoria property.</param>
        public static fiscal_st_origem_mercadoria Createfiscal_st_origem_mercadoria(global::System.Int16 codi_st_origem_mercadoria)
        {
            // Building through the factory rather than a bare constructor makes sure the key is
            // assigned through its setter. With argument 2, the result has key 2 and null strings.
            fiscal_st_origem_mercadoria fiscal_st_origem_mercadoria = new fiscal_st_origem_mercadoria();
            fiscal_st_origem_mercadoria.codi_st_origem_mercadoria = codi_st_origem_mercadoria;
            return fiscal_st_origem_mercadoria;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_st_origem_mercadoria
        {
            get
            {
                return _codi_st_origem_mercadoria;
            }
            set
            {
                // An unchanged key exits without notifications, so the tracker never sees an
                // attempt to modify the key when the same number is written back.
                if (_codi_st_origem_mercadoria != value)
                {
                    ReportPropertyChanging("codi_st_origem_mercadoria");
                    _codi_st_origem_mercadoria = StructuralObject.SetValidValue(value, "codi_st_origem_mercadoria");
                    ReportPropertyChanged("codi_st_origem_mercadoria");
                }
            }
        }
        private global::System.Int16 _codi_st_origem_mercadoria;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String codi_origem_mercadoria
        {
            get
            {
                return _codi_origem_mercadoria;
            }
            set
            {
                ReportPropertyChanging("codi_origem_mercadoria");
                // The string passed as the last argument names the member in any validation error,
                // so it must match codi_origem_mercadoria rather than the codi_situacao_tributaria
                // name used in the sibling entities.
                _codi_origem_mercadoria = StructuralObject.SetValidValue(value, true, "codi_origem_mercadoria");
                ReportPropertyChanged("codi_origem_mercadoria");
            }
        }
        private global::System.String _codi_origem_mercadoria;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_origem_mercadoria
        {
            get
            {
                return _desc_origem_mercadoria;
            }
            set
            {
                ReportPropertyChanging("desc_origem_mercadoria");
                // The description allows null as well and reports a change on every assignment,
                // whether or not the text differs.
                _desc_origem_mercadoria = StructuralObject.SetValidValue(value, true, "desc_origem_mercadoria");
                ReportPropertyChanged("desc_origem_mercadoria");
            }
        }
        private global::System.String _desc_origem_mercadoria;

        #endregion
    }
    
    #endregion
}
