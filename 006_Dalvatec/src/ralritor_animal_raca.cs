using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// Entity for a breed; its only key is codi_animal_raca, and codi_animal_especie is a plain
    /// nullable value here with no navigation property to a species entity.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "DalvatecModelo", Name = "ralritor_animal_raca")]
    [DataContract(IsReference = true)]
    public class ralritor_animal_raca : EntityObject {
        private short _codi_animal_raca;
        private Nullable<short> _codi_animal_especie;
        private string _nome_raca;

        /// <summary>
        /// Factory that sets only the key; every other property keeps its default (null) until
        /// assigned.
        /// </summary>
        public static ralritor_animal_raca Createsupra_animal_raca(short codi_animal_raca)
        {
            return new ralritor_animal_raca { codi_animal_raca = codi_animal_raca };
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public short codi_animal_raca
        {
            get { return _codi_animal_raca; }
            set
            {
                // The key setter skips change reporting when the value is unchanged, so
                // reassigning the same key on a tracked entity does not raise change
                // notifications.
                if (_codi_animal_raca != value)
                {
                    ReportPropertyChanging("codi_animal_raca");
                    _codi_animal_raca = StructuralObject.SetValidValue(value, "codi_animal_raca");
                    ReportPropertyChanged("codi_animal_raca");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<short> codi_animal_especie
        {
            get { return _codi_animal_especie; }
            set
            {
                // Non-key setters report a change even when the new value equals the old one.
                ReportPropertyChanging("codi_animal_especie");
                _codi_animal_especie = StructuralObject.SetValidValue(value, "codi_animal_especie");
                ReportPropertyChanged("codi_animal_especie");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string nome_raca
        {
            get { return _nome_raca; }
            set
            {
                ReportPropertyChanging("nome_raca");
                // The true argument lets null through, matching IsNullable = true on this column.
                _nome_raca = StructuralObject.SetValidValue(value, true, "nome_raca");
                ReportPropertyChanged("nome_raca");
            }
        }
    }
}
