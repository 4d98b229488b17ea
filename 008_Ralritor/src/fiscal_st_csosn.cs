/*
 * Holds one row of the fiscal_st_csosn entity for Entity Framework's object layer: a short-integer
 * key plus two nullable strings. The static factory builds an instance and sets the key through
 * its property, so the key passes through the same setter that reports changes to the change
 * tracker. Each setter brackets the store with ReportPropertyChanging and ReportPropertyChanged.
 * The key setter skips both calls when the value is unchanged.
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
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="RalritorModelo", Name="fiscal_st_csosn")]
    public class fiscal_st_csosn : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new fiscal_st_csosn object.
        /// </summary>
        /// <param name="codi_st_csosn">Initial value of the codi_st_csosn property.</param>
        public static fiscal_st_csosn Createfiscal_st_csosn(global::System.Int16 codi_st_csosn)
        {
            // The parameterless constructor leaves the key at 0 and both strings null. Only the
            // key is set here, so callers fill the strings afterwards.
            fiscal_st_csosn fiscal_st_csosn = new fiscal_st_csosn();
            fiscal_st_csosn.codi_st_csosn = codi_st_csosn;
            return fiscal_st_csosn;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_st_csosn
        {
            get
            {
                return _codi_st_csosn;
            }
            set
            {
                // Assigning the current key again does nothing and raises no change events. For
                // example, Createfiscal_st_csosn(0) raises none because the new object's key is
                // already 0. Entity Framework refuses a key change on an entity it already tracks
                // once the changing event is reported, and this check keeps a same-value write
                // from reaching that point.
                if (_codi_st_csosn != value)
                {
                    ReportPropertyChanging("codi_st_csosn");
                    _codi_st_csosn = StructuralObject.SetValidValue(value, "codi_st_csosn");
                    ReportPropertyChanged("codi_st_csosn");
                }
            }
        }
        private global::System.Int16 _codi_st_csosn;
        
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
                // Passing true as the nullable flag lets null through. Unlike the key, this setter
                // reports a change even when the same string is assigned again.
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
                // The description follows the same order as the code member: the changing notice
                // goes before the store and the changed notice after, so the tracker can see both
                // the old and the new value.
                _desc_situacao_tributaria = StructuralObject.SetValidValue(value, true, "desc_situacao_tributaria");
                ReportPropertyChanged("desc_situacao_tributaria");
            }
        }
        private global::System.String _desc_situacao_tributaria;

        #endregion
    }
    
    #endregion
}
