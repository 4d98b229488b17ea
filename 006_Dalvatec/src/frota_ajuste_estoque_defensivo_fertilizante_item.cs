/*
 * Holds one row of the DalvatecModelo entity frota_ajuste_estoque_defensivo_fertilizante_item as
 * an Entity Framework EntityObject. It has an int key and five nullable columns: two ints and
 * three decimals. Every setter runs the same sequence: a Changing partial hook,
 * ReportPropertyChanging, a write to the backing field through StructuralObject.SetValidValue,
 * ReportPropertyChanged, and then a Changed partial hook. This lets an object context's change
 * tracker and any property-change listeners see each assignment. The static factory sets only the
 * key, and every other column starts as null.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec
{
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_ajuste_estoque_defensivo_fertilizante_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_ajuste_estoque_defensivo_fertilizante_item : EntityObject
    {
        /// <summary>
        /// Builds a new, untracked instance with only the key assigned. For example, passing 42
        /// returns an entity whose key is 42 and whose five other columns are null. The instance
        /// has to be added to a context before it can be saved.
        /// </summary>
        public static frota_ajuste_estoque_defensivo_fertilizante_item Createfrota_ajuste_estoque_defensivo_fertilizante_item(int codi_ajuste_estoque_defensivo_fertilizante_item)
        {
            frota_ajuste_estoque_defensivo_fertilizante_item frota_ajuste_estoque_defensivo_fertilizante_item = new frota_ajuste_estoque_defensivo_fertilizante_item();
            frota_ajuste_estoque_defensivo_fertilizante_item.codi_ajuste_estoque_defensivo_fertilizante_item = codi_ajuste_estoque_defensivo_fertilizante_item;
            return frota_ajuste_estoque_defensivo_fertilizante_item;
        }
        #region Primitive Properties
        /// <summary>
        /// EntityKeyProperty=true makes this column the entity key, and IsNullable=false matches
        /// its non-nullable int type.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_ajuste_estoque_defensivo_fertilizante_item
        {
            get
            {
                return _codi_ajuste_estoque_defensivo_fertilizante_item;
            }
            set
            {
                // Assigning the current value does nothing. With the key at 42, setting 42 again
                // skips both hooks and both reports, while setting 43 runs the full sequence. The
                // nullable columns below have no such guard.
                if (_codi_ajuste_estoque_defensivo_fertilizante_item != value)
                {
                    // The Changing hook runs before anything is reported or stored, so an
                    // implementation can still read the old value from the backing field.
                    Oncodi_ajuste_estoque_defensivo_fertilizante_itemChanging(value);
                    ReportPropertyChanging("codi_ajuste_estoque_defensivo_fertilizante_item");
                    // The write sits between the two reports so that ReportPropertyChanging can
                    // capture the old value and ReportPropertyChanged can record the new one.
                    _codi_ajuste_estoque_defensivo_fertilizante_item = StructuralObject.SetValidValue(value, "codi_ajuste_estoque_defensivo_fertilizante_item");
                    ReportPropertyChanged("codi_ajuste_estoque_defensivo_fertilizante_item");
                    Oncodi_ajuste_estoque_defensivo_fertilizante_itemChanged();
                }
            }
        }
        private int _codi_ajuste_estoque_defensivo_fertilizante_item;
        /// <summary>
        /// These are partial hooks. If no other part of this partial class implements them, their
        /// calls are removed and cost nothing; if one does, Changing receives the incoming value
        /// before it is stored.
        /// </summary>
        partial void Oncodi_ajuste_estoque_defensivo_fertilizante_itemChanging(int value);
        partial void Oncodi_ajuste_estoque_defensivo_fertilizante_itemChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_ajuste_estoque_defensivo_fertilizante
        {
            get
            {
                return _codi_ajuste_estoque_defensivo_fertilizante;
            }
            set
            {
                // There is no equality check here, so assigning null over null, or 5 over 5, still
                // runs both hooks and both reports.
                Oncodi_ajuste_estoque_defensivo_fertilizanteChanging(value);
                ReportPropertyChanging("codi_ajuste_estoque_defensivo_fertilizante");
                _codi_ajuste_estoque_defensivo_fertilizante = StructuralObject.SetValidValue(value, "codi_ajuste_estoque_defensivo_fertilizante");
                ReportPropertyChanged("codi_ajuste_estoque_defensivo_fertilizante");
                Oncodi_ajuste_estoque_defensivo_fertilizanteChanged();
            }
        }
        private Nullable<int> _codi_ajuste_estoque_defensivo_fertilizante;
        partial void Oncodi_ajuste_estoque_defensivo_fertilizanteChanging(Nullable<int> value);
        partial void Oncodi_ajuste_estoque_defensivo_fertilizanteChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_defensivo_fertilizante
        {
            get
            {
                return _codi_defensivo_fertilizante;
            }
            set
            {
                Oncodi_defensivo_fertilizanteChanging(value);
                ReportPropertyChanging("codi_defensivo_fertilizante");
                _codi_defensivo_fertilizante = StructuralObject.SetValidValue(value, "codi_defensivo_fertilizante");
                ReportPropertyChanged("codi_defensivo_fertilizante");
                Oncodi_defensivo_fertilizanteChanged();
            }
        }
        private Nullable<int> _codi_defensivo_fertilizante;
        partial void Oncodi_defensivo_fertilizanteChanging(Nullable<int> value);
        partial void Oncodi_defensivo_fertilizanteChanged();

        /// <summary>
        /// This setter checks neither range nor sign, so a negative quantity is stored exactly as
        /// given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> qtde_ajuste
        {
            get
            {
                return _qtde_ajuste;
            }
            set
            {
                Onqtde_ajusteChanging(value);
                ReportPropertyChanging("qtde_ajuste");
                _qtde_ajuste = StructuralObject.SetValidValue(value, "qtde_ajuste");
                ReportPropertyChanged("qtde_ajuste");
                Onqtde_ajusteChanged();
            }
        }
        private Nullable<decimal> _qtde_ajuste;
        partial void Onqtde_ajusteChanging(Nullable<decimal> value);
        partial void Onqtde_ajusteChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> cust_unitario
        {
            get
            {
                return _cust_unitario;
            }
            set
            {
                Oncust_unitarioChanging(value);
                ReportPropertyChanging("cust_unitario");
                _cust_unitario = StructuralObject.SetValidValue(value, "cust_unitario");
                ReportPropertyChanged("cust_unitario");
                Oncust_unitarioChanged();
            }
        }
        private Nullable<decimal> _cust_unitario;
        partial void Oncust_unitarioChanging(Nullable<decimal> value);
        partial void Oncust_unitarioChanged();

        /// <summary>
        /// Nothing in this class derives cust_total from cust_unitario and qtde_ajuste. Keeping
        /// them consistent, for example 2.5 units at 4.00 giving 10.00, is left to the code that
        /// assigns them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> cust_total
        {
            get
            {
                return _cust_total;
            }
            set
            {
                Oncust_totalChanging(value);
                ReportPropertyChanging("cust_total");
                _cust_total = StructuralObject.SetValidValue(value, "cust_total");
                ReportPropertyChanged("cust_total");
                Oncust_totalChanged();
            }
        }
        /// <summary>
        /// The getter reads this field. Writing the field directly skips both reports and both
        /// hooks, so the change tracker would not see the change.
        /// </summary>
        private Nullable<decimal> _cust_total;
        partial void Oncust_totalChanging(Nullable<decimal> value);
        partial void Oncust_totalChanged();

        #endregion
    }
}
