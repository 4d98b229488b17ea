/*
 * Holds one farms_peneira record as an Entity Framework EntityObject, with a short key and a
 * nullable string. The factory sets the key, and each setter reports the change around its write
 * so a tracking context sees it.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Dalvatec
{
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_peneira")]
    public class farms_peneira : EntityObject
    {
        /// <summary>
        /// The key is a short, so callers holding an int must cast it to stay within -32768..32767.
        /// </summary>
        public static farms_peneira Createfarms_peneira(short codi_peneira)
        {
            farms_peneira farms_peneira = new farms_peneira();
            farms_peneira.codi_peneira = codi_peneira;
            return farms_peneira;
        }
        #region Propriedades primitivas
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public short codi_peneira
        {
            get
            {
                return _codi_peneira;
            }
            set
            {
                // Same-value assignments of the key are skipped silently, including 0 on a new
                // instance.
                if (_codi_peneira != value)
                {
                    ReportPropertyChanging("codi_peneira");
                    _codi_peneira = StructuralObject.SetValidValue(value, "codi_peneira");
                    ReportPropertyChanged("codi_peneira");
                }
            }
        }
        private short _codi_peneira;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string nome_peneira
        {
            get
            {
                return _nome_peneira;
            }
            set
            {
                ReportPropertyChanging("nome_peneira");
                // The true flag lets SetValidValue accept null, and the empty string is stored as
                // given.
                _nome_peneira = StructuralObject.SetValidValue(value, true, "nome_peneira");
                ReportPropertyChanged("nome_peneira");
            }
        }
        private string _nome_peneira;
    
        #endregion

    }
}
