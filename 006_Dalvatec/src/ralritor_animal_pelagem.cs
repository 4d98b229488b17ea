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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_animal_pelagem")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_animal_pelagem : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto ralritor_animal_pelagem.
        /// </summary>
        /// <param name="codi_animal_pelagem">Valor inicial da propriedade codi_animal_pelagem.</param>
        public static ralritor_animal_pelagem Createralritor_animal_pelagem(global::System.Int16 codi_animal_pelagem)
        {
            ralritor_animal_pelagem ralritor_animal_pelagem = new ralritor_animal_pelagem();
            ralritor_animal_pelagem.codi_animal_pelagem = codi_animal_pelagem;
            return ralritor_animal_pelagem;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_animal_pelagem
        {
            get
            {
                return _codi_animal_pelagem;
            }
            set
            {
                if (_codi_animal_pelagem != value)
                {
                    Oncodi_animal_pelagemChanging(value);
                    ReportPropertyChanging("codi_animal_pelagem");
                    _codi_animal_pelagem = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_animal_pelagem");
                    Oncodi_animal_pelagemChanged();
                }
            }
        }
        private global::System.Int16 _codi_animal_pelagem;
        partial void Oncodi_animal_pelagemChanging(global::System.Int16 value);
        partial void Oncodi_animal_pelagemChanged();

        #endregion
    }
}
