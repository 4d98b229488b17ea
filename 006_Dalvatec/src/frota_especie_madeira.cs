/*
 * Defines an Entity Framework entity keyed by a short, with two optional strings and two optional
 * dates. Each setter reports the change before and after storing the value, so a tracking
 * ObjectContext keeps the original value and marks the property modified. Only the key setter
 * skips unchanged values. The factory sets the key alone, and every other property stays null
 * until it is assigned.
 */
namespace Dalvatec
{
    
    /// <summary>
    /// Wood species record, bound to DalvatecModelo by the attribute names. IsReference=true keeps
    /// object identity when serialized with the data contract serializer.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_especie_madeira")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class frota_especie_madeira : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Takes a short, so a caller holding an int must cast it, and values above 32767, such as
        /// 40000, cannot be represented.
        /// </summary>
        public static frota_especie_madeira Createfrota_especie_madeira(short codi_especie_madeira)
        {
            frota_especie_madeira frota_especie_madeira = new frota_especie_madeira();
            frota_especie_madeira.codi_especie_madeira = codi_especie_madeira;
            return frota_especie_madeira;
        }

        /// <summary>
        /// Key field; its short type limits the positive keys to 1 through 32767.
        /// </summary>
        private short _codi_especie_madeira;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short codi_especie_madeira
        {
            get
            {
                return _codi_especie_madeira;
            }
            set
            {
                // Skips the notifications when the key is unchanged; the four other setters have
                // no such check.
                if (_codi_especie_madeira != value)
                {
                    ReportPropertyChanging("codi_especie_madeira");
                    _codi_especie_madeira = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_especie_madeira");
                    ReportPropertyChanged("codi_especie_madeira");
                }
            }
        }

        private string _nome_especie_madeira;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nome_especie_madeira
        {
            get
            {
                return _nome_especie_madeira;
            }
            set
            {
                ReportPropertyChanging("nome_especie_madeira");
                // The true argument lets SetValidValue accept null for this string, and no length
                // check is made here.
                _nome_especie_madeira = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_especie_madeira");
                ReportPropertyChanged("nome_especie_madeira");
            }
        }

        private string _nome_cientifico_madeira;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nome_cientifico_madeira
        {
            get
            {
                return _nome_cientifico_madeira;
            }
            set
            {
                ReportPropertyChanging("nome_cientifico_madeira");
                _nome_cientifico_madeira = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_cientifico_madeira");
                ReportPropertyChanged("nome_cientifico_madeira");
            }
        }

        /// <summary>
        /// Start and end dates are stored independently, and no setter checks that
        /// data_inicio_extracao comes before data_final_extracao. A start later than the end is
        /// kept as given.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _data_inicio_extracao;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_inicio_extracao
        {
            get
            {
                return _data_inicio_extracao;
            }
            set
            {
                ReportPropertyChanging("data_inicio_extracao");
                // The nullable DateTime overload passes null through unchanged.
                _data_inicio_extracao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_inicio_extracao");
                ReportPropertyChanged("data_inicio_extracao");
            }
        }

        private global::System.Nullable<global::System.DateTime> _data_final_extracao;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_final_extracao
        {
            get
            {
                return _data_final_extracao;
            }
            set
            {
                // Raises both notifications even when the date is unchanged, because this setter
                // has no equality check.
                ReportPropertyChanging("data_final_extracao");
                _data_final_extracao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_final_extracao");
                ReportPropertyChanged("data_final_extracao");
            }
        }
    }
}
