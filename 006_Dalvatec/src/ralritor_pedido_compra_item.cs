/*
 * Maps one purchase-order item row to an Entity Framework object. It holds the item key, order and
 * product codes, grid-combination and unit-of-measure codes, and four required decimals for
 * quantity, unit price, total and discount. The factory sets the key and the four decimals through
 * the setters and leaves the four codes null for the caller to fill. Each setter routes its value
 * through StructuralObject.SetValidValue between the change notifications, and only the key setter
 * skips assignments that change nothing. No member computes one amount from another.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// Entity for the ralritor_pedido_compra_item table, one line of a purchase order. It links to its
    /// order only through the nullable codi_pedido_compra value, and this class declares no
    /// navigation property, so nothing here keeps the two records consistent.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_pedido_compra_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_pedido_compra_item : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ralritor_pedido_compra_item object.
        /// </summary>
        /// <param name="codi_pedido_compra_item">Initial value of the codi_pedido_compra_item property.</param>
        /// <param name="qtde_produto">Initial value of the qtde_produto property.</param>
        /// <param name="valo_unitario">Initial value of the valo_unitario property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        /// <param name="valo_desconto">Initial value of the valo_desconto property.</param>
        public static ralritor_pedido_compra_item Createsupra_pedido_compra_item(global::System.Int32 codi_pedido_compra_item, global::System.Decimal qtde_produto, global::System.Decimal valo_unitario, global::System.Decimal valo_total, global::System.Decimal valo_desconto)
        {
            // The new item starts with all four codes null, so it carries no order code until
            // codi_pedido_compra is set.
            ralritor_pedido_compra_item ralritor_pedido_compra_item = new ralritor_pedido_compra_item();
            // Each argument goes through its property setter, so the new object gets the same
            // validation and notifications as a later edit. Example:
            // Createsupra_pedido_compra_item(1, 2m, 4.50m, 9.00m, 0m) gives an item whose total is
            // 9.00 only because the caller passed 9.00.
            ralritor_pedido_compra_item.codi_pedido_compra_item = codi_pedido_compra_item;
            ralritor_pedido_compra_item.qtde_produto = qtde_produto;
            ralritor_pedido_compra_item.valo_unitario = valo_unitario;
            ralritor_pedido_compra_item.valo_total = valo_total;
            ralritor_pedido_compra_item.valo_desconto = valo_desconto;
            return ralritor_pedido_compra_item;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// codi_pedido_compra_item alone is the key. The order code below is not part of it, so
        /// items of different orders still need different item keys.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_pedido_compra_item
        {
            get
            {
                return _codi_pedido_compra_item;
            }
            set
            {
                // Equal values are ignored, so re-assigning the current key of an attached item
                // never reaches ReportPropertyChanging, where EF rejects key edits on entities
                // that are attached and not newly added.
                if (_codi_pedido_compra_item != value)
                {
                    ReportPropertyChanging("codi_pedido_compra_item");
                    _codi_pedido_compra_item = StructuralObject.SetValidValue(value, "codi_pedido_compra_item");
                    ReportPropertyChanged("codi_pedido_compra_item");
                }
            }
        }
        private global::System.Int32 _codi_pedido_compra_item;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_pedido_compra
        {
            get
            {
                return _codi_pedido_compra;
            }
            set
            {
                ReportPropertyChanging("codi_pedido_compra");
                // The Int32 type matches the order key in ralritor_pedido_compra, so any order key
                // value fits. Null leaves the item with no order code.
                _codi_pedido_compra = StructuralObject.SetValidValue(value, "codi_pedido_compra");
                ReportPropertyChanged("codi_pedido_compra");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_pedido_compra;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                ReportPropertyChanging("codi_produto");
                // codi_produto is Int32, while the grid and unit codes below are Int16 and only
                // take values from -32768 to 32767.
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_produto;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_combinacao_grade
        {
            get
            {
                return _codi_combinacao_grade;
            }
            set
            {
                ReportPropertyChanging("codi_combinacao_grade");
                _codi_combinacao_grade = StructuralObject.SetValidValue(value, "codi_combinacao_grade");
                ReportPropertyChanged("codi_combinacao_grade");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_combinacao_grade;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_unidade_medida
        {
            get
            {
                return _codi_unidade_medida;
            }
            set
            {
                ReportPropertyChanging("codi_unidade_medida");
                // A caller holding an int unit code must cast it to short. Example: an unchecked
                // cast of 70000 stores 4464.
                _codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
                ReportPropertyChanged("codi_unidade_medida");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_unidade_medida;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_produto
        {
            get
            {
                return _qtde_produto;
            }
            set
            {
                ReportPropertyChanging("qtde_produto");
                // qtde_produto is a decimal, so fractional quantities such as 2.5 are kept
                // exactly. Zero and negative quantities are accepted too.
                _qtde_produto = StructuralObject.SetValidValue(value, "qtde_produto");
                ReportPropertyChanged("qtde_produto");
            }
        }
        private global::System.Decimal _qtde_produto;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                ReportPropertyChanging("valo_unitario");
                // Changing the unit price leaves valo_total as it was. At quantity 3, moving the
                // unit price from 4.00 to 5.00 leaves valo_total at 12.00 until the caller sets
                // 15.00 itself.
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
            }
        }
        private global::System.Decimal _valo_unitario;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                ReportPropertyChanging("valo_total");
                // valo_total is stored exactly as supplied and is not recomputed from quantity,
                // unit price or discount, so it can differ from their product.
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
            }
        }
        private global::System.Decimal _valo_total;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                ReportPropertyChanging("valo_desconto");
                // The discount has its own column, and this class does not subtract it from
                // valo_total. How the two relate is up to the code that writes them.
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
            }
        }
        private global::System.Decimal _valo_desconto;
        
        #endregion

    
    }
}
