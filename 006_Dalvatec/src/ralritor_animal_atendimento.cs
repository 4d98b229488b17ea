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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_animal_atendimento")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_animal_atendimento : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto ralritor_animal_atendimento.
        /// </summary>
        /// <param name="codi_animal_atendimento">Valor inicial da propriedade codi_animal_atendimento.</param>
        public static ralritor_animal_atendimento Createralritor_animal_atendimento(global::System.Int32 codi_animal_atendimento)
        {
            ralritor_animal_atendimento ralritor_animal_atendimento = new ralritor_animal_atendimento();
            ralritor_animal_atendimento.codi_animal_atendimento = codi_animal_atendimento;
            return ralritor_animal_atendimento;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_animal_atendimento
        {
            get
            {
                return _codi_animal_atendimento;
            }
            set
            {
                if (_codi_animal_atendimento != value)
                {
                    Oncodi_animal_atendimentoChanging(value);
                    ReportPropertyChanging("codi_animal_atendimento");
                    _codi_animal_atendimento = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_animal_atendimento");
                    Oncodi_animal_atendimentoChanged();
                }
            }
        }
        private global::System.Int32 _codi_animal_atendimento;
        partial void Oncodi_animal_atendimentoChanging(global::System.Int32 value);
        partial void Oncodi_animal_atendimentoChanged();

        #endregion
    }
}
