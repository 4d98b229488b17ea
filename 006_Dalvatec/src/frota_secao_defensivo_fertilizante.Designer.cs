using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [EdmEntityType(NamespaceName="DalvatecModelo", Name="frota_secao_defensivo_fertilizante")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class frota_secao_defensivo_fertilizante: EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_secao_defensivo_fertilizante object.
        /// </summary>
        /// <param name="codi_secao_defensivo_fertilizante">Initial value of the codi_secao_defensivo_fertilizante property.</param>
        public static frota_secao_defensivo_fertilizante Createfrota_secao_defensivo_fertilizante(global::System.Int16 codi_secao_defensivo_fertilizante)
        {
            frota_secao_defensivo_fertilizante frota_secao_defensivo_fertilizante = new frota_secao_defensivo_fertilizante();
            frota_secao_defensivo_fertilizante.codi_secao_defensivo_fertilizante = codi_secao_defensivo_fertilizante;
            return frota_secao_defensivo_fertilizante;
        }

        #endregion
        #region Primitive Properties
        
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int16 codi_secao_defensivo_fertilizante
        {
            get
            {
                return _codi_secao_defensivo_fertilizante;
            }
            set
            {
                if (_codi_secao_defensivo_fertilizante != value)
                {
                    ReportPropertyChanging("codi_secao_defensivo_fertilizante");
                    _codi_secao_defensivo_fertilizante = StructuralObject.SetValidValue(value, "codi_secao_defensivo_fertilizante");
                    ReportPropertyChanged("codi_secao_defensivo_fertilizante");
                }
            }
        }
        private global::System.Int16 _codi_secao_defensivo_fertilizante;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String nome_secao_defensivo_fertilizante
        {
            get
            {
                return _nome_secao_defensivo_fertilizante;
            }
            set
            {
                ReportPropertyChanging("nome_secao_defensivo_fertilizante");
                _nome_secao_defensivo_fertilizante = StructuralObject.SetValidValue(value, true, "nome_secao_defensivo_fertilizante");
                ReportPropertyChanged("nome_secao_defensivo_fertilizante");
            }
        }
        private global::System.String _nome_secao_defensivo_fertilizante;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String obse_secao_defensivo_fertilizante
        {
            get
            {
                return _obse_secao_defensivo_fertilizante;
            }
            set
            {
                ReportPropertyChanging("obse_secao_defensivo_fertilizante");
                _obse_secao_defensivo_fertilizante = StructuralObject.SetValidValue(value, true, "obse_secao_defensivo_fertilizante");
                ReportPropertyChanged("obse_secao_defensivo_fertilizante");
            }
        }
        private global::System.String _obse_secao_defensivo_fertilizante;

        #endregion

    
    }
}
