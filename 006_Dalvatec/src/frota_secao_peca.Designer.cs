using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [EdmEntityType(NamespaceName="DalvatecModelo", Name="frota_secao_peca")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class frota_secao_peca: EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_secao_peca object.
        /// </summary>
        /// <param name="codi_secao_peca">Initial value of the codi_secao_peca property.</param>
        public static frota_secao_peca Createfrota_secao_peca(global::System.Int16 codi_secao_peca)
        {
            frota_secao_peca frota_secao_peca = new frota_secao_peca();
            frota_secao_peca.codi_secao_peca = codi_secao_peca;
            return frota_secao_peca;
        }

        #endregion
        #region Primitive Properties
        
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int16 codi_secao_peca
        {
            get
            {
                return _codi_secao_peca;
            }
            set
            {
                if (_codi_secao_peca != value)
                {
                    ReportPropertyChanging("codi_secao_peca");
                    _codi_secao_peca = StructuralObject.SetValidValue(value, "codi_secao_peca");
                    ReportPropertyChanged("codi_secao_peca");
                }
            }
        }
        private global::System.Int16 _codi_secao_peca;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String nome_secao_peca
        {
            get
            {
                return _nome_secao_peca;
            }
            set
            {
                ReportPropertyChanging("nome_secao_peca");
                _nome_secao_peca = StructuralObject.SetValidValue(value, true, "nome_secao_peca");
                ReportPropertyChanged("nome_secao_peca");
            }
        }
        private global::System.String _nome_secao_peca;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String obse_secao_peca
        {
            get
            {
                return _obse_secao_peca;
            }
            set
            {
                ReportPropertyChanging("obse_secao_peca");
                _obse_secao_peca = StructuralObject.SetValidValue(value, true, "obse_secao_peca");
                ReportPropertyChanged("obse_secao_peca");
            }
        }
        private global::System.String _obse_secao_peca;

        #endregion

    
    }
}
