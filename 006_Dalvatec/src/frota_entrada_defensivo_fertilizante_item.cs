/*
 * Defines an Entity Framework entity with an integer key and six optional values: three nullable
 * ints and three nullable decimals. Every setter stores its value between ReportPropertyChanging
 * and ReportPropertyChanged. A tracking ObjectContext therefore captures the original value before
 * the store and marks the property modified after it. The static factory sets only the key, so
 * every other property stays null until a caller assigns it.
 */
namespace Dalvatec
{
    
    /// <summary>
    /// Entity type bound to the DalvatecModelo conceptual model by the names in this attribute. The
    /// class and property names must keep matching the model. IsReference=true makes the data
    /// contract serializer write each instance once and refer back to it, so shared or cyclic
    /// object graphs round-trip.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_entrada_defensivo_fertilizante_item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class frota_entrada_defensivo_fertilizante_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Builds a detached instance and assigns the key through its setter. With a key of 0 the
        /// guard below sees no change from the default and raises no events. With 7 it raises
        /// Changing and Changed once each. Adding or attaching the result to a context is left to
        /// the caller.
        /// </summary>
        public static frota_entrada_defensivo_fertilizante_item Createfrota_entrada_defensivo_fertilizante_item(int codi_entrada_defensivo_fertilizante_item)
        {
            frota_entrada_defensivo_fertilizante_item frota_entrada_defensivo_fertilizante_item = new frota_entrada_defensivo_fertilizante_item();
            frota_entrada_defensivo_fertilizante_item.codi_entrada_defensivo_fertilizante_item = codi_entrada_defensivo_fertilizante_item;
            return frota_entrada_defensivo_fertilizante_item;
        }

        /// <summary>
        /// Backing field of the entity key. It is a non-nullable int, so a new object reads 0 here
        /// until the factory or the setter assigns a value.
        /// </summary>
        private int _codi_entrada_defensivo_fertilizante_item;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_entrada_defensivo_fertilizante_item
        {
            get
            {
                return _codi_entrada_defensivo_fertilizante_item;
            }
            set
            {
                // Skips both notifications when the key is unchanged, so assigning the same key
                // again leaves the change tracker untouched. None of the other setters in this
                // class has this check.
                if (_codi_entrada_defensivo_fertilizante_item != value)
                {
                    // Must run before the store so the tracker can capture the value being
                    // replaced. The Changed call after the store closes the pair.
                    ReportPropertyChanging("codi_entrada_defensivo_fertilizante_item");
                    // For a plain int there is no null to reject, so SetValidValue returns the
                    // value as given.
                    _codi_entrada_defensivo_fertilizante_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_entrada_defensivo_fertilizante_item");
                    ReportPropertyChanged("codi_entrada_defensivo_fertilizante_item");
                }
            }
        }

        private global::System.Nullable<int> _codi_entrada_defensivo_fertilizante;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> codi_entrada_defensivo_fertilizante
        {
            get
            {
                return _codi_entrada_defensivo_fertilizante;
            }
            set
            {
                // There is no equality check, so assigning the current value still raises both
                // notifications. A tracking context then sees this property as changed.
                ReportPropertyChanging("codi_entrada_defensivo_fertilizante");
                // The nullable overload accepts null, which matches IsNullable=true on the
                // attribute above.
                _codi_entrada_defensivo_fertilizante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_entrada_defensivo_fertilizante");
                ReportPropertyChanged("codi_entrada_defensivo_fertilizante");
            }
        }

        private global::System.Nullable<int> _codi_defensivo_fertilizante;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> codi_defensivo_fertilizante
        {
            get
            {
                return _codi_defensivo_fertilizante;
            }
            set
            {
                ReportPropertyChanging("codi_defensivo_fertilizante");
                _codi_defensivo_fertilizante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_defensivo_fertilizante");
                ReportPropertyChanged("codi_defensivo_fertilizante");
            }
        }

        /// <summary>
        /// Quantity as decimal?, where null and 0 are distinct stored states.
        /// </summary>
        private global::System.Nullable<decimal> _qtde_entrada;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> qtde_entrada
        {
            get
            {
                return _qtde_entrada;
            }
            set
            {
                ReportPropertyChanging("qtde_entrada");
                _qtde_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_entrada");
                ReportPropertyChanged("qtde_entrada");
            }
        }

        private global::System.Nullable<decimal> _valo_unitario;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
            }
        }

        /// <summary>
        /// Stored exactly as assigned; nothing in this class computes it from qtde_entrada and
        /// valo_unitario. With qtde_entrada 3 and valo_unitario 2.50, valo_total stays null until a
        /// caller sets it, for instance to 7.50.
        /// </summary>
        private global::System.Nullable<decimal> _valo_total;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                ReportPropertyChanging("valo_total");
                _valo_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
            }
        }

        private global::System.Nullable<int> _codi_pedido_compra_defensivo_fertilizante_item;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> codi_pedido_compra_defensivo_fertilizante_item
        {
            get
            {
                return _codi_pedido_compra_defensivo_fertilizante_item;
            }
            set
            {
                ReportPropertyChanging("codi_pedido_compra_defensivo_fertilizante_item");
                // This is the last member and follows the same notify, store, notify order as the
                // rest, with null accepted.
                _codi_pedido_compra_defensivo_fertilizante_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_pedido_compra_defensivo_fertilizante_item");
                ReportPropertyChanged("codi_pedido_compra_defensivo_fertilizante_item");
            }
        }
    }
}
