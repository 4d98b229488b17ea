/*
 * Represents one ralritor_saida_produto_item row as an Entity Framework EntityObject. The
 * EdmEntityType attribute maps it to the DalvatecModelo conceptual model, and the class is marked
 * for both binary and data-contract serialization. The static factory fills every non-nullable
 * property and leaves the nullable codes null. Each setter wraps its field write in
 * ReportPropertyChanging and ReportPropertyChanged, so the ObjectContext change tracker sees both
 * the old and the new value. Only the key setter skips this when the value is unchanged. No
 * property is derived from another; quantities, totals and costs are stored exactly as given.
 */
namespace Dalvatec
{
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

    
    [Serializable()]
    [EdmEntityType(NamespaceName="DalvatecModelo", Name="ralritor_saida_produto_item")]
    [DataContract(IsReference=true)]
    public class ralritor_saida_produto_item : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_saida_produto_item object.
        /// </summary>
        /// <param name="codi_saida_item">Initial value of the codi_saida_item property.</param>
        /// <param name="qtde_produto">Initial value of the qtde_produto property.</param>
        /// <param name="valo_unitario">Initial value of the valo_unitario property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        /// <param name="cust_unitario">Initial value of the cust_unitario property.</param>
        /// <param name="cust_total">Initial value of the cust_total property.</param>
        public static ralritor_saida_produto_item Createsupra_saida_produto_item(global::System.Int32 codi_saida_item, global::System.Decimal qtde_produto, global::System.Decimal valo_unitario, global::System.Decimal valo_total, global::System.Decimal cust_unitario, global::System.Decimal cust_total)
        {
            // A new instance holds zero in the Int32 key and every decimal, and null in the four
            // nullable codes.
            ralritor_saida_produto_item ralritor_saida_produto_item = new ralritor_saida_produto_item();
            // A key of 0 equals the field's default, so the setter's equality check skips both
            // reports and leaves the field as it is.
            ralritor_saida_produto_item.codi_saida_item = codi_saida_item;
            ralritor_saida_produto_item.qtde_produto = qtde_produto;
            ralritor_saida_produto_item.valo_unitario = valo_unitario;
            // valo_total is not computed from qtde_produto and valo_unitario, so a quantity of 2
            // at 10.00 with a total of 0 is stored unchanged.
            ralritor_saida_produto_item.valo_total = valo_total;
            ralritor_saida_produto_item.cust_unitario = cust_unitario;
            ralritor_saida_produto_item.cust_total = cust_total;
            // codi_saida, codi_produto, codi_unidade_medida_saida and codi_combinacao_grade are
            // not parameters, so they are still null on the returned object.
            return ralritor_saida_produto_item;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 codi_saida_item
        {
            get
            {
                return _codi_saida_item;
            }
            set
            {
                // Comparing first means that assigning the key it already holds sends no
                // notification, so it cannot trip Entity Framework's refusal to change the key of
                // a tracked entity.
                if (_codi_saida_item != value)
                {
                    // ReportPropertyChanging has to come before the write so the tracker can
                    // capture the original value; ReportPropertyChanged afterwards records the new
                    // one.
                    ReportPropertyChanging("codi_saida_item");
                    _codi_saida_item = StructuralObject.SetValidValue(value, "codi_saida_item");
                    ReportPropertyChanged("codi_saida_item");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; it holds 0 until the factory or the setter assigns it.
        /// </summary>
        private global::System.Int32 _codi_saida_item;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_saida
        {
            get
            {
                return _codi_saida;
            }
            set
            {
                // Unlike the key setter, this setter reports a change on every assignment, even
                // when the new value equals the current one or both are null.
                ReportPropertyChanging("codi_saida");
                _codi_saida = StructuralObject.SetValidValue(value, "codi_saida");
                ReportPropertyChanged("codi_saida");
            }
        }
        private Nullable<global::System.Int32> _codi_saida;
    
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
        public Nullable<global::System.Int16> codi_unidade_medida_saida
        {
            get
            {
                return _codi_unidade_medida_saida;
            }
            set
            {
                // Int16 limits this code to -32768 through 32767, so a wider number must be
                // converted by the caller before assignment.
                ReportPropertyChanging("codi_unidade_medida_saida");
                _codi_unidade_medida_saida = StructuralObject.SetValidValue(value, "codi_unidade_medida_saida");
                ReportPropertyChanged("codi_unidade_medida_saida");
            }
        }
        private Nullable<global::System.Int16> _codi_unidade_medida_saida;
    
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
                // Null is accepted because SetValidValue passes nullable value types through
                // without rejecting them.
                ReportPropertyChanging("codi_combinacao_grade");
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
                // As a Decimal, the quantity keeps fractional values such as 1.5 exactly, without
                // floating-point rounding.
                ReportPropertyChanging("qtde_produto");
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
                // This setter is independent of the unit value and the quantity; changing either
                // of those never updates this total.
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
                // cust_unitario is kept apart from valo_unitario, so the two may hold different
                // amounts.
                _cust_unitario = StructuralObject.SetValidValue(value, "cust_unitario");
                ReportPropertyChanged("cust_unitario");
            }
        }
        private global::System.Decimal _cust_unitario;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal cust_total
        {
            get
            {
                return _cust_total;
            }
            set
            {
                ReportPropertyChanging("cust_total");
                // Declared non-nullable and required by the factory, so an instance built with new
                // holds 0 here rather than null.
                _cust_total = StructuralObject.SetValidValue(value, "cust_total");
                ReportPropertyChanged("cust_total");
            }
        }
        private global::System.Decimal _cust_total;

        #endregion

    }
}
