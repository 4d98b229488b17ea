/*
 * Defines a serializable entity row, mapped to the DalvatecModelo type
 * ralritor_produto_composicao_item, with an integer key, two nullable integer columns and a
 * decimal quantity. A static factory fills the two non-nullable columns. Every property setter
 * follows the same sequence: a partial Changing hook, ReportPropertyChanging, a store through
 * StructuralObject.SetValidValue, ReportPropertyChanged, and a partial Changed hook. This keeps
 * the EntityObject change tracking informed around each write.
 */
namespace Dalvatec
{
#pragma warning disable 1591

    /// <summary>
    /// There are no comments for ralritor_produto_composicao_item in the schema.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_produto_composicao_item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_produto_composicao_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new ralritor_produto_composicao_item object.
        /// </summary>
        /// <param name="codi_produto_composicao_item">Initial value of the codi_produto_composicao_item property.</param>
        /// <param name="qtde_produto">Initial value of the qtde_produto property.</param>
        public static ralritor_produto_composicao_item Createsupra_produto_composicao_item(global::System.Int32 codi_produto_composicao_item, global::System.Decimal qtde_produto)
        {
            // Only the key and qtde_produto are set, so codi_produto and codi_produto_item stay
            // null; for example Createsupra_produto_composicao_item(5, 2.5m) yields key 5,
            // quantity 2.5 and both links null.
            ralritor_produto_composicao_item ralritor_produto_composicao_item = new ralritor_produto_composicao_item();
            // Going through the property setters, not the fields, means the change-reporting
            // sequence also runs while building the object.
            ralritor_produto_composicao_item.codi_produto_composicao_item = codi_produto_composicao_item;
            ralritor_produto_composicao_item.qtde_produto = qtde_produto;
            return ralritor_produto_composicao_item;
        }
        /// <summary>
        /// There are no comments for Property codi_produto_composicao_item in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_produto_composicao_item
        {
            get
            {
                return _codi_produto_composicao_item;
            }
            set
            {
                // Only this key setter compares first, so assigning the current key raises no
                // hooks or change notifications; the other setters report on every assignment,
                // even of an equal value.
                if (_codi_produto_composicao_item != value)
                {
                    this.Oncodi_produto_composicao_itemChanging(value);
                    // Reporting before the field is overwritten lets the tracking layer see the
                    // old value, and the Changed report after the store completes the pair.
                    this.ReportPropertyChanging("codi_produto_composicao_item");
                    // The name string passed here and to both reports must match the mapped
                    // property name, or the notifications refer to a different member.
                    _codi_produto_composicao_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_produto_composicao_item");
                    this.ReportPropertyChanged("codi_produto_composicao_item");
                    this.Oncodi_produto_composicao_itemChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; it starts at 0 until the factory or setter assigns it.
        /// </summary>
        private global::System.Int32 _codi_produto_composicao_item;
        /// <summary>
        /// These partial hooks receive the incoming value before it is stored; if no other part of
        /// the class gives them a body, the calls do nothing.
        /// </summary>
        partial void Oncodi_produto_composicao_itemChanging(global::System.Int32 value);
        partial void Oncodi_produto_composicao_itemChanged();

        /// <summary>
        /// There are no comments for Property codi_produto in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                // Null is a valid value here because the mapping marks this column
                // IsNullable=true.
                this.Oncodi_produtoChanging(value);
                this.ReportPropertyChanging("codi_produto");
                _codi_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_produto");
                this.ReportPropertyChanged("codi_produto");
                this.Oncodi_produtoChanged();
            }
        }
        /// <summary>
        /// Stays null unless assigned, including after the factory runs.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _codi_produto;
        partial void Oncodi_produtoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_produtoChanged();

        /// <summary>
        /// There are no comments for Property codi_produto_item in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_produto_item
        {
            get
            {
                return _codi_produto_item;
            }
            set
            {
                // Same unconditional sequence as codi_produto: hooks and reports run even when the
                // value does not change.
                this.Oncodi_produto_itemChanging(value);
                this.ReportPropertyChanging("codi_produto_item");
                _codi_produto_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_produto_item");
                this.ReportPropertyChanged("codi_produto_item");
                this.Oncodi_produto_itemChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_produto_item;
        partial void Oncodi_produto_itemChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_produto_itemChanged();

        /// <summary>
        /// There are no comments for Property qtde_produto in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal qtde_produto
        {
            get
            {
                return _qtde_produto;
            }
            set
            {
                // qtde_produto is a non-nullable decimal, so it cannot hold null; it defaults to 0
                // unless the factory or this setter assigns it.
                this.Onqtde_produtoChanging(value);
                this.ReportPropertyChanging("qtde_produto");
                _qtde_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_produto");
                this.ReportPropertyChanged("qtde_produto");
                this.Onqtde_produtoChanged();
            }
        }
        private global::System.Decimal _qtde_produto;
        /// <summary>
        /// Called before the quantity is stored, so an implementation sees the new value while the
        /// field still holds the old one.
        /// </summary>
        partial void Onqtde_produtoChanging(global::System.Decimal value);
        partial void Onqtde_produtoChanged();
    }

#pragma warning restore 1591
}
