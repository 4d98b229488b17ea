/*
 * Defines an Entity Framework entity with an integer key and four optional values: a short code, a
 * date and two decimal amounts. Setters store each value between ReportPropertyChanging and
 * ReportPropertyChanged, so a tracking ObjectContext records the old value and marks the property
 * modified. Only the key setter compares before notifying. The factory sets the key alone and
 * leaves the rest null.
 */
namespace Dalvatec
{
    
    /// <summary>
    /// Fuel stock per pump and date, bound to DalvatecModelo by the attribute names. IsReference=true
    /// preserves shared references when the graph is serialized.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_estoque_combustivel")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class frota_estoque_combustivel : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Creates a detached instance through the key setter. Create(0) raises no events because 0
        /// is already the default, while any other key raises them once.
        /// </summary>
        public static frota_estoque_combustivel Createfrota_estoque_combustivel(int codi_estoque_combustivel)
        {
            frota_estoque_combustivel frota_estoque_combustivel = new frota_estoque_combustivel();
            frota_estoque_combustivel.codi_estoque_combustivel = codi_estoque_combustivel;
            return frota_estoque_combustivel;
        }

        private int _codi_estoque_combustivel;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_estoque_combustivel
        {
            get
            {
                return _codi_estoque_combustivel;
            }
            set
            {
                // The guard keeps an assignment of the same key silent, unlike the four other
                // setters.
                if (_codi_estoque_combustivel != value)
                {
                    ReportPropertyChanging("codi_estoque_combustivel");
                    _codi_estoque_combustivel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_estoque_combustivel");
                    ReportPropertyChanged("codi_estoque_combustivel");
                }
            }
        }

        /// <summary>
        /// Nullable short with a range of -32768 to 32767, where null means no value is stored.
        /// </summary>
        private global::System.Nullable<short> _codi_bomba_combustivel;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_bomba_combustivel
        {
            get
            {
                return _codi_bomba_combustivel;
            }
            set
            {
                ReportPropertyChanging("codi_bomba_combustivel");
                _codi_bomba_combustivel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_bomba_combustivel");
                ReportPropertyChanged("codi_bomba_combustivel");
            }
        }

        /// <summary>
        /// DateTime? stored as given, with the time part kept. Nothing here trims it to a date, so
        /// two records on the same day can differ by time.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _data_estoque;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_estoque
        {
            get
            {
                return _data_estoque;
            }
            set
            {
                ReportPropertyChanging("data_estoque");
                _data_estoque = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_estoque");
                ReportPropertyChanged("data_estoque");
            }
        }

        /// <summary>
        /// qtde_estoque and valo_estoque are independent, and setting one never updates the other.
        /// Negative amounts are accepted because no setter checks the sign.
        /// </summary>
        private global::System.Nullable<decimal> _qtde_estoque;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> qtde_estoque
        {
            get
            {
                return _qtde_estoque;
            }
            set
            {
                ReportPropertyChanging("qtde_estoque");
                _qtde_estoque = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_estoque");
                ReportPropertyChanged("qtde_estoque");
            }
        }

        private global::System.Nullable<decimal> _valo_estoque;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_estoque
        {
            get
            {
                return _valo_estoque;
            }
            set
            {
                ReportPropertyChanging("valo_estoque");
                // There is no equality check, so assigning the same amount again still reports a
                // change to a tracking context.
                _valo_estoque = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_estoque");
                ReportPropertyChanged("valo_estoque");
            }
        }
    }
}
