/*
 * Maps the CashModelo farms_safra entity onto an Entity Framework EntityObject with a short key
 * and six nullable columns, so a context can track and save it and DataContract serialization can
 * carry it. Every setter reports the change to the tracker around the field write. The factory
 * needs only the key, because every other column may stay null.
 */
namespace Cash
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    [EdmEntityType(NamespaceName="CashModelo", Name="farms_safra")]
    [Serializable]
    [DataContract(IsReference=true)]
    public class farms_safra : EntityObject
    {
        /// <summary>
        /// Because the key is a short, codi_safra is limited to the range -32768 through 32767.
        /// </summary>
        private short _codi_safra;
        private string _nome_safra;
        private short? _codi_especie;
        private string _nome_registro_mapa;
        private decimal? _area_total_plantada;
        private int? _saco_total_colhido;
        private int? _saco_total_semente_produzida;

        /// <summary>
        /// Only the key is set, and every other property of the result is null. For example,
        /// Createfarms_safra(3) gives codi_safra 3 and a null nome_safra, codi_especie and
        /// area_total_plantada.
        /// </summary>
        public static farms_safra Createfarms_safra(short codi_safra)
        {
            return new farms_safra{codi_safra = codi_safra};
        }

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public short codi_safra
        {
            get
            {
                return _codi_safra;
            }
            set
            {
                // The key setter compares first, so assigning the current key raises no
                // notifications. The setters below always report a change, even when the value is
                // unchanged.
                if (_codi_safra != value)
                {
                    this.ReportPropertyChanging("codi_safra");
                    _codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                    this.ReportPropertyChanged("codi_safra");
                }
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string nome_safra
        {
            get
            {
                return _nome_safra;
            }
            set
            {
                this.ReportPropertyChanging("nome_safra");
                // Passing true lets nome_safra, and nome_registro_mapa below it, hold null.
                _nome_safra = StructuralObject.SetValidValue(value, true, "nome_safra");
                this.ReportPropertyChanged("nome_safra");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public short? codi_especie
        {
            get
            {
                return _codi_especie;
            }
            set
            {
                this.ReportPropertyChanging("codi_especie");
                // codi_especie is a short? and the setter does not check it against any other
                // table.
                _codi_especie = StructuralObject.SetValidValue(value, "codi_especie");
                this.ReportPropertyChanged("codi_especie");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string nome_registro_mapa
        {
            get
            {
                return _nome_registro_mapa;
            }
            set
            {
                this.ReportPropertyChanging("nome_registro_mapa");
                _nome_registro_mapa = StructuralObject.SetValidValue(value, true, "nome_registro_mapa");
                this.ReportPropertyChanged("nome_registro_mapa");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public decimal? area_total_plantada
        {
            get
            {
                return _area_total_plantada;
            }
            set
            {
                this.ReportPropertyChanging("area_total_plantada");
                // area_total_plantada is a decimal? and so keeps fractional values, while the two
                // sack counts are whole int? values. None of them is checked for sign or compared
                // with the others.
                _area_total_plantada = StructuralObject.SetValidValue(value, "area_total_plantada");
                this.ReportPropertyChanged("area_total_plantada");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public int? saco_total_colhido
        {
            get
            {
                return _saco_total_colhido;
            }
            set
            {
                this.ReportPropertyChanging("saco_total_colhido");
                _saco_total_colhido = StructuralObject.SetValidValue(value, "saco_total_colhido");
                this.ReportPropertyChanged("saco_total_colhido");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public int? saco_total_semente_produzida
        {
            get
            {
                return _saco_total_semente_produzida;
            }
            set
            {
                this.ReportPropertyChanging("saco_total_semente_produzida");
                // saco_total_semente_produzida is stored independently of saco_total_colhido. This
                // class does not require it to be no larger than the harvested count.
                _saco_total_semente_produzida = StructuralObject.SetValidValue(value, "saco_total_semente_produzida");
                this.ReportPropertyChanged("saco_total_semente_produzida");
            }
        }
    }
}
