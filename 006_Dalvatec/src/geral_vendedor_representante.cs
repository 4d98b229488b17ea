using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// Nenhuma documentação de metadados disponível.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="geral_vendedor_representante")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class geral_vendedor_representante : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto geral_vendedor_representante.
        /// </summary>
        /// <param name="codi_vendedor_representante">Valor inicial da propriedade codi_vendedor_representante.</param>
        public static geral_vendedor_representante Creategeral_vendedor_representante(global::System.Int16 codi_vendedor_representante)
        {
            geral_vendedor_representante geral_vendedor_representante = new geral_vendedor_representante();
            geral_vendedor_representante.codi_vendedor_representante = codi_vendedor_representante;
            return geral_vendedor_representante;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_vendedor_representante
        {
            get
            {
                return _codi_vendedor_representante;
            }
            set
            {
                if (_codi_vendedor_representante != value)
                {
                    Oncodi_vendedor_representanteChanging(value);
                    ReportPropertyChanging("codi_vendedor_representante");
                    _codi_vendedor_representante = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_vendedor_representante");
                    Oncodi_vendedor_representanteChanged();
                }
            }
        }
        private global::System.Int16 _codi_vendedor_representante;
        partial void Oncodi_vendedor_representanteChanging(global::System.Int16 value);
        partial void Oncodi_vendedor_representanteChanged();

        #endregion
    }
}
