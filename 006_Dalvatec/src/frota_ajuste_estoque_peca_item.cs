/*
 * Holds one row of the DalvatecModelo entity frota_ajuste_estoque_peca_item as an Entity Framework
 * EntityObject. It has an int key plus nullable ints and decimals. One of those ints,
 * codi_ajuste_estoque_peca, has the same name and type as the key of frota_ajuste_estoque_peca.
 * Each setter follows the hook, report, store, report, hook order, so change tracking and any
 * listeners see each assignment. Only the key setter ignores same-value writes.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec
{
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_ajuste_estoque_peca_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_ajuste_estoque_peca_item : EntityObject
    {
        /// <summary>
        /// Creates an untracked item with just its key set. For example, passing 10 yields key 10,
        /// with the related code, part code, quantity and both costs all null.
        /// </summary>
        public static frota_ajuste_estoque_peca_item Createfrota_ajuste_estoque_peca_item(int codi_ajuste_estoque_peca_item)
        {
            frota_ajuste_estoque_peca_item frota_ajuste_estoque_peca_item = new frota_ajuste_estoque_peca_item();
            frota_ajuste_estoque_peca_item.codi_ajuste_estoque_peca_item = codi_ajuste_estoque_peca_item;
            return frota_ajuste_estoque_peca_item;
        }
        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_ajuste_estoque_peca_item
        {
            get
            {
                return _codi_ajuste_estoque_peca_item;
            }
            set
            {
                // The guard stops a same-value key assignment from firing the hooks and change
                // reports; the non-key setters below always fire them.
                if (_codi_ajuste_estoque_peca_item != value)
                {
                    // The hook runs first, so an implementation can inspect or react to the new
                    // key before the base class is told about the change.
                    Oncodi_ajuste_estoque_peca_itemChanging(value);
                    ReportPropertyChanging("codi_ajuste_estoque_peca_item");
                    _codi_ajuste_estoque_peca_item = StructuralObject.SetValidValue(value, "codi_ajuste_estoque_peca_item");
                    ReportPropertyChanged("codi_ajuste_estoque_peca_item");
                    Oncodi_ajuste_estoque_peca_itemChanged();
                }
            }
        }
        private int _codi_ajuste_estoque_peca_item;
        partial void Oncodi_ajuste_estoque_peca_itemChanging(int value);
        partial void Oncodi_ajuste_estoque_peca_itemChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_ajuste_estoque_peca
        {
            get
            {
                return _codi_ajuste_estoque_peca;
            }
            set
            {
                // The value is nullable, so an item can exist with it unset, and this class does
                // not check that it matches an existing frota_ajuste_estoque_peca key.
                Oncodi_ajuste_estoque_pecaChanging(value);
                ReportPropertyChanging("codi_ajuste_estoque_peca");
                _codi_ajuste_estoque_peca = StructuralObject.SetValidValue(value, "codi_ajuste_estoque_peca");
                ReportPropertyChanged("codi_ajuste_estoque_peca");
                Oncodi_ajuste_estoque_pecaChanged();
            }
        }
        private Nullable<int> _codi_ajuste_estoque_peca;
        partial void Oncodi_ajuste_estoque_pecaChanging(Nullable<int> value);
        partial void Oncodi_ajuste_estoque_pecaChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_peca_reposicao
        {
            get
            {
                return _codi_peca_reposicao;
            }
            set
            {
                // This column is stored as given; nothing here validates it against any other
                // entity.
                Oncodi_peca_reposicaoChanging(value);
                ReportPropertyChanging("codi_peca_reposicao");
                _codi_peca_reposicao = StructuralObject.SetValidValue(value, "codi_peca_reposicao");
                ReportPropertyChanged("codi_peca_reposicao");
                Oncodi_peca_reposicaoChanged();
            }
        }
        private Nullable<int> _codi_peca_reposicao;
        partial void Oncodi_peca_reposicaoChanging(Nullable<int> value);
        partial void Oncodi_peca_reposicaoChanged();

        /// <summary>
        /// The quantity is a decimal rather than an int, so fractional amounts such as 0.5 are
        /// accepted as they are.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> qtde_peca
        {
            get
            {
                return _qtde_peca;
            }
            set
            {
                Onqtde_pecaChanging(value);
                ReportPropertyChanging("qtde_peca");
                _qtde_peca = StructuralObject.SetValidValue(value, "qtde_peca");
                ReportPropertyChanged("qtde_peca");
                Onqtde_pecaChanged();
            }
        }
        private Nullable<decimal> _qtde_peca;
        partial void Onqtde_pecaChanging(Nullable<decimal> value);
        partial void Onqtde_pecaChanged();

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
        /// Nothing in this class computes cust_total. For example, qtde_peca 3 at cust_unitario
        /// 12.00 does not set cust_total to 36.00 unless the caller assigns it.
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
        /// The getter returns this field directly; assigning it without the property leaves the
        /// change tracker unaware.
        /// </summary>
        private Nullable<decimal> _cust_total;
        partial void Oncust_totalChanging(Nullable<decimal> value);
        partial void Oncust_totalChanged();

        #endregion
    }
}
