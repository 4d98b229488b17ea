/*
 * Represents one ralritor_estoque_produto row of the DalvatecModelo as an Entity Framework
 * EntityObject that a context can track and that data contract or binary serialization can carry.
 * The factory fills the key plus qtde_estoque_deposito and valo_custo_medio, the only other
 * properties that are not nullable. codi_empresa, codi_produto, codi_combinacao_grade,
 * data_estoque, qtde_estoque and valo_estoque start as null. Each setter reports Changing, stores
 * through StructuralObject.SetValidValue and reports Changed, with an equality guard only on the
 * key. No value is computed from another inside the class.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec
{
    #region Entidades
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_estoque_produto")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_estoque_produto : EntityObject
    {
        #region Fábrica de Métodos
        /// <summary>
        /// Criar um novo objeto ralritor_estoque_produto.
        /// </summary>
        /// <param name="codi_estoque_produto">Valor inicial da propriedade codi_estoque_produto.</param>
        /// <param name="qtde_estoque_deposito">Valor inicial da propriedade qtde_estoque_deposito.</param>
        /// <param name="valo_custo_medio">Valor inicial da propriedade valo_custo_medio.</param>
        public static ralritor_estoque_produto Createsupra_estoque_produto(global::System.Int32 codi_estoque_produto, global::System.Decimal qtde_estoque_deposito, global::System.Decimal valo_custo_medio)
        {
            // The new instance is not attached to any context, so no tracker records the
            // assignments below. All three arguments are value types, so none of these steps can
            // fail on null.
            ralritor_estoque_produto ralritor_estoque_produto = new ralritor_estoque_produto();
            ralritor_estoque_produto.codi_estoque_produto = codi_estoque_produto;
            ralritor_estoque_produto.qtde_estoque_deposito = qtde_estoque_deposito;
            ralritor_estoque_produto.valo_custo_medio = valo_custo_medio;
            // Returning the object does not save it; it takes part in a context only after it is
            // added to one. The six nullable properties are still null at that point.
            return ralritor_estoque_produto;
        }
        #endregion
        #region Propriedades Primitivas
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_estoque_produto
        {
            get
            {
                return _codi_estoque_produto;
            }
            set
            {
                // A key write with the value already held does nothing. Any other value goes to
                // ReportPropertyChanging, which does not allow a key to change on a tracked
                // entity.
                if (_codi_estoque_produto != value)
                {
                    ReportPropertyChanging("codi_estoque_produto");
                    _codi_estoque_produto = StructuralObject.SetValidValue(value, "codi_estoque_produto");
                    ReportPropertyChanged("codi_estoque_produto");
                }
            }
        }
        /// <summary>
        /// Backing field for the key; 0 on a new object.
        /// </summary>
        private global::System.Int32 _codi_estoque_produto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_combinacao_grade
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
        private Nullable<global::System.Int16> _codi_combinacao_grade;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_estoque
        {
            get
            {
                return _data_estoque;
            }
            // data_estoque is nullable, so a stock row can exist without a date, and no setter
            // here requires one.
            set
            {
                ReportPropertyChanging("data_estoque");
                _data_estoque = StructuralObject.SetValidValue(value, "data_estoque");
                ReportPropertyChanged("data_estoque");
            }
        }
        private Nullable<global::System.DateTime> _data_estoque;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_estoque
        {
            get
            {
                return _qtde_estoque;
            }
            // qtde_estoque and qtde_estoque_deposito are separate quantities, one nullable and one
            // not, and no code in this class links them. Setting qtde_estoque to 10 leaves
            // qtde_estoque_deposito at whatever it held, for example its default 0.
            set
            {
                ReportPropertyChanging("qtde_estoque");
                _qtde_estoque = StructuralObject.SetValidValue(value, "qtde_estoque");
                ReportPropertyChanged("qtde_estoque");
            }
        }
        private Nullable<global::System.Decimal> _qtde_estoque;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_estoque_deposito
        {
            get
            {
                return _qtde_estoque_deposito;
            }
            // qtde_estoque_deposito cannot be null. On a new object it is 0 until the factory or a
            // caller assigns it.
            set
            {
                ReportPropertyChanging("qtde_estoque_deposito");
                _qtde_estoque_deposito = StructuralObject.SetValidValue(value, "qtde_estoque_deposito");
                ReportPropertyChanged("qtde_estoque_deposito");
            }
        }
        private global::System.Decimal _qtde_estoque_deposito;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_custo_medio
        {
            get
            {
                return _valo_custo_medio;
            }
            // valo_custo_medio is stored exactly as given. The class does not compute it from the
            // quantities or from valo_estoque.
            set
            {
                ReportPropertyChanging("valo_custo_medio");
                _valo_custo_medio = StructuralObject.SetValidValue(value, "valo_custo_medio");
                ReportPropertyChanged("valo_custo_medio");
            }
        }
        private global::System.Decimal _valo_custo_medio;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_estoque
        {
            get
            {
                return _valo_estoque;
            }
            // valo_estoque is independent of valo_custo_medio and the quantities. With
            // valo_custo_medio 2.50 and qtde_estoque 4, nothing here sets valo_estoque to 10.00;
            // it stays null unless assigned.
            set
            {
                ReportPropertyChanging("valo_estoque");
                _valo_estoque = StructuralObject.SetValidValue(value, "valo_estoque");
                ReportPropertyChanged("valo_estoque");
            }
        }
        private Nullable<global::System.Decimal> _valo_estoque;

        #endregion

    }

    #endregion
}
