/*
 * Defines farms_lote_semente_reserva_item, an Entity Framework EntityObject with a short key and
 * two nullable short properties. Each setter reports the change before and after storing the value
 * through StructuralObject.SetValidValue. The factory sets only the key, which is the sole
 * non-nullable property.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec {
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_lote_semente_reserva_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class farms_lote_semente_reserva_item : EntityObject {
        /// <summary>
        /// Returns a detached entity whose codi_lote_semente and codi_relacionamento_reserva are
        /// null until assigned.
        /// </summary>
        public static farms_lote_semente_reserva_item Createfarms_lote_semente_reserva_item(short codi_lote_semente_reserva_item) {
            farms_lote_semente_reserva_item farms_lote_semente_reserva_item = new farms_lote_semente_reserva_item();
            farms_lote_semente_reserva_item.codi_lote_semente_reserva_item = codi_lote_semente_reserva_item;
            return farms_lote_semente_reserva_item;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public short codi_lote_semente_reserva_item {
            get {
                return _codi_lote_semente_reserva_item;
            }
            set {
                // Same guard as the farms_lote_semente key. An unchanged value skips the
                // notifications, so re-setting the same key on a tracked entity is allowed, while
                // a real change is rejected by the tracker.
                if (_codi_lote_semente_reserva_item != value) {
                    ReportPropertyChanging("codi_lote_semente_reserva_item");
                    _codi_lote_semente_reserva_item = StructuralObject.SetValidValue(value, "codi_lote_semente_reserva_item");
                    ReportPropertyChanged("codi_lote_semente_reserva_item");
                }
            }
        }
        private short _codi_lote_semente_reserva_item;
    
        /// <summary>
        /// Same short type as the farms_lote_semente key. With no navigation property here, the
        /// link is only a number, which may be null or name no existing row.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_lote_semente {
            get {
                return _codi_lote_semente;
            }
            set {
                ReportPropertyChanging("codi_lote_semente");
                _codi_lote_semente = StructuralObject.SetValidValue(value, "codi_lote_semente");
                ReportPropertyChanged("codi_lote_semente");
            }
        }
        private Nullable<short> _codi_lote_semente;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_relacionamento_reserva {
            get {
                return _codi_relacionamento_reserva;
            }
            set {
                ReportPropertyChanging("codi_relacionamento_reserva");
                _codi_relacionamento_reserva = StructuralObject.SetValidValue(value, "codi_relacionamento_reserva");
                ReportPropertyChanged("codi_relacionamento_reserva");
            }
        }
        private Nullable<short> _codi_relacionamento_reserva;
    }
}
