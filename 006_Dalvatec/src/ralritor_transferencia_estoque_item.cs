/*
 * Represents a ralritor_transferencia_estoque_item row as an Entity Framework EntityObject. It has
 * an Int32 key, nullable codes in codi_transferencia, codi_produto, codi_unidade_medida and
 * codi_combinacao_grade, and four required decimals. The factory fills the key and those four
 * decimals, and the codes stay null until set. Every setter reports to the change tracker before
 * and after writing; the key setter does so only when the value differs. No value is derived from
 * another, and this class never checks codi_transferencia against any
 * ralritor_transferencia_estoque instance.
 */
namespace Dalvatec
{
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

    
    [Serializable()]
    [EdmEntityType(NamespaceName="DalvatecModelo", Name="ralritor_transferencia_estoque_item")]
    [DataContract(IsReference=true)]
    public class ralritor_transferencia_estoque_item : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_transferencia_estoque_item object.
        /// </summary>
        /// <param name="codi_transferencia_item">Initial value of the codi_transferencia_item property.</param>
        /// <param name="qtde_produto">Initial value of the qtde_produto property.</param>
        /// <param name="valo_unitario">Initial value of the valo_unitario property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        /// <param name="cust_unitario">Initial value of the cust_unitario property.</param>
        public static ralritor_transferencia_estoque_item Createsupra_transferencia_estoque_item(global::System.Int32 codi_transferencia_item, global::System.Decimal qtde_produto, global::System.Decimal valo_unitario, global::System.Decimal valo_total, global::System.Decimal cust_unitario)
        {
            // The new object starts with 0 in the key and the decimals, and null in the four
            // nullable codes.
            ralritor_transferencia_estoque_item ralritor_transferencia_estoque_item = new ralritor_transferencia_estoque_item();
            // A key of 0 matches the field's default, so the setter's equality check skips both
            // reports and leaves the field as it is.
            ralritor_transferencia_estoque_item.codi_transferencia_item = codi_transferencia_item;
            ralritor_transferencia_estoque_item.qtde_produto = qtde_produto;
            ralritor_transferencia_estoque_item.valo_unitario = valo_unitario;
            ralritor_transferencia_estoque_item.valo_total = valo_total;
            ralritor_transferencia_estoque_item.cust_unitario = cust_unitario;
            // Unlike ralritor_saida_produto_item, this factory takes no total cost, and the class
            // has no such property; only cust_unitario is carried.
            return ralritor_transferencia_estoque_item;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 codi_transferencia_item
        {
            get
            {
                return _codi_transferencia_item;
            }
            set
            {
                // Guarding on equality means setting the same key again sends no notification, so
                // it cannot trigger Entity Framework's refusal to change a tracked entity's key.
                if (_codi_transferencia_item != value)
                {
                    // ReportPropertyChanging goes first so the tracker captures the old value;
                    // ReportPropertyChanged after the write records the new one.
                    ReportPropertyChanging("codi_transferencia_item");
                    _codi_transferencia_item = StructuralObject.SetValidValue(value, "codi_transferencia_item");
                    ReportPropertyChanged("codi_transferencia_item");
                }
            }
        }
        /// <summary>
        /// Backing field for the key; it holds 0 until assigned.
        /// </summary>
        private global::System.Int32 _codi_transferencia_item;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_transferencia
        {
            get
            {
                return _codi_transferencia;
            }
            set
            {
                // A plain nullable Int32 with no navigation property, so setting it changes only
                // this number and neither loads nor checks any related entity.
                ReportPropertyChanging("codi_transferencia");
                _codi_transferencia = StructuralObject.SetValidValue(value, "codi_transferencia");
                ReportPropertyChanged("codi_transferencia");
            }
        }
        private Nullable<global::System.Int32> _codi_transferencia;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                ReportPropertyChanging("codi_produto");
                // This setter reports the change even when the assigned value equals the current
                // one.
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
            }
        }
        private Nullable<global::System.Int32> _codi_produto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_unidade_medida
        {
            get
            {
                return _codi_unidade_medida;
            }
            set
            {
                ReportPropertyChanging("codi_unidade_medida");
                // Int16, so a code above 32767 cannot be stored here.
                _codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
                ReportPropertyChanged("codi_unidade_medida");
            }
        }
        private Nullable<global::System.Int16> _codi_unidade_medida;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_combinacao_grade
        {
            get
            {
                return _codi_combinacao_grade;
            }
            set
            {
                ReportPropertyChanging("codi_combinacao_grade");
                // Null is accepted, because SetValidValue passes nullable value types through.
                _codi_combinacao_grade = StructuralObject.SetValidValue(value, "codi_combinacao_grade");
                ReportPropertyChanged("codi_combinacao_grade");
            }
        }
        private Nullable<global::System.Int16> _codi_combinacao_grade;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal qtde_produto
        {
            get
            {
                return _qtde_produto;
            }
            set
            {
                ReportPropertyChanging("qtde_produto");
                // As a Decimal, the quantity keeps fractional values such as 0.25 exactly.
                _qtde_produto = StructuralObject.SetValidValue(value, "qtde_produto");
                ReportPropertyChanged("qtde_produto");
            }
        }
        private global::System.Decimal _qtde_produto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                ReportPropertyChanging("valo_unitario");
                // No check relates valo_unitario, qtde_produto and valo_total, so a quantity of 4
                // at 2.50 with a total of 9.00 is stored as given.
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
            }
        }
        private global::System.Decimal _valo_unitario;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                ReportPropertyChanging("valo_total");
                // Set independently of the quantity and the unit value, so the caller must keep
                // the amounts consistent.
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
            }
        }
        private global::System.Decimal _valo_total;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal cust_unitario
        {
            get
            {
                return _cust_unitario;
            }
            set
            {
                ReportPropertyChanging("cust_unitario");
                // Non-nullable Decimal, so an instance built with new holds 0 here.
                _cust_unitario = StructuralObject.SetValidValue(value, "cust_unitario");
                ReportPropertyChanged("cust_unitario");
            }
        }
        /// <summary>
        /// Last backing field of the entity; it defaults to 0.
        /// </summary>
        private global::System.Decimal _cust_unitario;

        #endregion

    }
}
