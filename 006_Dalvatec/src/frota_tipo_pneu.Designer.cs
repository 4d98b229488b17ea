using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [EdmEntityType(NamespaceName="DalvatecModelo", Name="frota_tipo_pneu")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class frota_tipo_pneu: EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_tipo_pneu object.
        /// </summary>
        /// <param name="codi_tipo_pneu">Initial value of the codi_tipo_pneu property.</param>
        public static frota_tipo_pneu Createfrota_tipo_pneu(global::System.Int16 codi_tipo_pneu)
        {
            frota_tipo_pneu frota_tipo_pneu = new frota_tipo_pneu();
            frota_tipo_pneu.codi_tipo_pneu = codi_tipo_pneu;
            return frota_tipo_pneu;
        }

        #endregion
        #region Primitive Properties
        
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int16 codi_tipo_pneu
        {
            get
            {
                return _codi_tipo_pneu;
            }
            set
            {
                if (_codi_tipo_pneu != value)
                {
                    ReportPropertyChanging("codi_tipo_pneu");
                    _codi_tipo_pneu = StructuralObject.SetValidValue(value, "codi_tipo_pneu");
                    ReportPropertyChanged("codi_tipo_pneu");
                }
            }
        }
        private global::System.Int16 _codi_tipo_pneu;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String desc_tipo_pneu
        {
            get
            {
                return _desc_tipo_pneu;
            }
            set
            {
                ReportPropertyChanging("desc_tipo_pneu");
                _desc_tipo_pneu = StructuralObject.SetValidValue(value, true, "desc_tipo_pneu");
                ReportPropertyChanged("desc_tipo_pneu");
            }
        }
        private global::System.String _desc_tipo_pneu;

        #endregion

    
    }
}
