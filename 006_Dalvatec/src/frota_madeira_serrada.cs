/*
 * Defines an Entity Framework entity that its attributes map to the frota_madeira_serrada type of
 * the DalvatecModelo model, with one short key and nine nullable scalar values. Each setter passes
 * the value through StructuralObject.SetValidValue and wraps the field write between
 * ReportPropertyChanging and ReportPropertyChanged, so the EntityObject base can track the change
 * for its object context. The factory sets only the key, and the other values stay null until
 * assigned.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec {
    
    /// <summary>
    /// IsReference=true makes the data contract serializer write a shared instance once and refer
    /// back to it, so object identity survives serialization.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_madeira_serrada")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class frota_madeira_serrada : EntityObject {
        /// <summary>
        /// The key field holds 0 until a caller assigns it, either directly or through the factory.
        /// </summary>
        private short _codi_madeira_serrada;
        private Nullable<short> _codi_grupo_madeira_serrada;
        private string _nome_madeira_serrada;
        private string _unid_venda;
        private Nullable<decimal> _valo_pauta;
        private Nullable<decimal> _comp_peca_metro;
        private Nullable<decimal> _cabe_peca_metro;
        private Nullable<decimal> _larg_peca_cm;
        private Nullable<decimal> _espe_peca_cm;
        private Nullable<decimal> _reba_peca_cm;

        /// <summary>
        /// Only the key is taken because it is the one property mapped as non-nullable; for
        /// example, Createfrota_madeira_serrada(5) gives an entity with key 5 and every other
        /// property null.
        /// </summary>
        public static frota_madeira_serrada Createfrota_madeira_serrada(short codi_madeira_serrada) {
            frota_madeira_serrada frota_madeira_serrada = new frota_madeira_serrada();
            frota_madeira_serrada.codi_madeira_serrada = codi_madeira_serrada;
            return frota_madeira_serrada;
        }

        /// <summary>
        /// EntityKeyProperty=true makes this property the entity's identity in the model.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public short codi_madeira_serrada {
            get {
                return _codi_madeira_serrada;
            }
            set {
                // This is the only setter that compares before reporting, so assigning the current
                // key again raises no change notifications.
                if (_codi_madeira_serrada != value) {
                    ReportPropertyChanging("codi_madeira_serrada");
                    _codi_madeira_serrada = StructuralObject.SetValidValue(value, "codi_madeira_serrada");
                    ReportPropertyChanged("codi_madeira_serrada");
                }
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_grupo_madeira_serrada {
            get {
                return _codi_grupo_madeira_serrada;
            }
            set {
                // With no equality check, the changing and changed notifications fire on every
                // assignment, even when the new value equals the old one.
                ReportPropertyChanging("codi_grupo_madeira_serrada");
                _codi_grupo_madeira_serrada = StructuralObject.SetValidValue(value, "codi_grupo_madeira_serrada");
                ReportPropertyChanged("codi_grupo_madeira_serrada");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_madeira_serrada {
            get {
                return _nome_madeira_serrada;
            }
            set {
                ReportPropertyChanging("nome_madeira_serrada");
                // The true argument tells SetValidValue that null is allowed, which matches
                // IsNullable=true on the attribute.
                _nome_madeira_serrada = StructuralObject.SetValidValue(value, true, "nome_madeira_serrada");
                ReportPropertyChanged("nome_madeira_serrada");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string unid_venda {
            get {
                return _unid_venda;
            }
            set {
                ReportPropertyChanging("unid_venda");
                // The same null-allowing validation as for the name applies here, so an empty or
                // null value is stored as given.
                _unid_venda = StructuralObject.SetValidValue(value, true, "unid_venda");
                ReportPropertyChanged("unid_venda");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_pauta {
            get {
                return _valo_pauta;
            }
            set {
                ReportPropertyChanging("valo_pauta");
                // SetValidValue applies no range check to a nullable decimal, so zero, negative or
                // null values are stored unchanged.
                _valo_pauta = StructuralObject.SetValidValue(value, "valo_pauta");
                ReportPropertyChanged("valo_pauta");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> comp_peca_metro {
            get {
                return _comp_peca_metro;
            }
            set {
                ReportPropertyChanging("comp_peca_metro");
                // The value is stored as passed in; no unit conversion happens between this and
                // the other size properties.
                _comp_peca_metro = StructuralObject.SetValidValue(value, "comp_peca_metro");
                ReportPropertyChanged("comp_peca_metro");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> cabe_peca_metro {
            get {
                return _cabe_peca_metro;
            }
            set {
                ReportPropertyChanging("cabe_peca_metro");
                _cabe_peca_metro = StructuralObject.SetValidValue(value, "cabe_peca_metro");
                ReportPropertyChanged("cabe_peca_metro");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> larg_peca_cm {
            get {
                return _larg_peca_cm;
            }
            set {
                ReportPropertyChanging("larg_peca_cm");
                // This setter reports and stores its value in the same order as the others, so the
                // base class sees the change before and after the write.
                _larg_peca_cm = StructuralObject.SetValidValue(value, "larg_peca_cm");
                ReportPropertyChanged("larg_peca_cm");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> espe_peca_cm {
            get {
                return _espe_peca_cm;
            }
            set {
                ReportPropertyChanging("espe_peca_cm");
                _espe_peca_cm = StructuralObject.SetValidValue(value, "espe_peca_cm");
                ReportPropertyChanged("espe_peca_cm");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> reba_peca_cm {
            get {
                return _reba_peca_cm;
            }
            set {
                ReportPropertyChanging("reba_peca_cm");
                // Like every non-key property here, this one accepts null, so code that reads it
                // must handle a missing value.
                _reba_peca_cm = StructuralObject.SetValidValue(value, "reba_peca_cm");
                ReportPropertyChanged("reba_peca_cm");
            }
        }
    }
}
