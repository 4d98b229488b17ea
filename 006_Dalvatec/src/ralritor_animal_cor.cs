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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_animal_cor")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_animal_cor : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto ralritor_animal_cor.
        /// </summary>
        /// <param name="codi_animal_cor">Valor inicial da propriedade codi_animal_cor.</param>
        public static ralritor_animal_cor Createralritor_animal_cor(global::System.Int16 codi_animal_cor)
        {
            ralritor_animal_cor ralritor_animal_cor = new ralritor_animal_cor();
            ralritor_animal_cor.codi_animal_cor = codi_animal_cor;
            return ralritor_animal_cor;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_animal_cor
        {
            get
            {
                return _codi_animal_cor;
            }
            set
            {
                if (_codi_animal_cor != value)
                {
                    Oncodi_animal_corChanging(value);
                    ReportPropertyChanging("codi_animal_cor");
                    _codi_animal_cor = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_animal_cor");
                    Oncodi_animal_corChanged();
                }
            }
        }
        private global::System.Int16 _codi_animal_cor;
        partial void Oncodi_animal_corChanging(global::System.Int16 value);
        partial void Oncodi_animal_corChanged();

        #endregion
    }
}
