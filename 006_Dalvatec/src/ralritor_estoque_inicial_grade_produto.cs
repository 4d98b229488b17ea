/*
 * Represents one ralritor_estoque_inicial_grade_produto row of the DalvatecModelo as an Entity
 * Framework EntityObject that data contract or binary serialization can carry. The factory sets
 * only the two values whose properties are not nullable, the key and qtde_estoque_inicial, so
 * codi_empresa, codi_produto and codi_combinacao_grade start as null. Every setter reports
 * Changing, stores the value through StructuralObject.SetValidValue, then reports Changed. Only
 * the key setter skips equal values.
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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_estoque_inicial_grade_produto")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_estoque_inicial_grade_produto : EntityObject
    {
        #region Fábrica de Métodos
        /// <summary>
        /// Criar um novo objeto ralritor_estoque_inicial_grade_produto.
        /// </summary>
        /// <param name="codi_estoque_inicial_grade_produto">Valor inicial da propriedade codi_estoque_inicial_grade_produto.</param>
        /// <param name="qtde_estoque_inicial">Valor inicial da propriedade qtde_estoque_inicial.</param>
        public static ralritor_estoque_inicial_grade_produto Createsupra_estoque_inicial_grade_produto(global::System.Int32 codi_estoque_inicial_grade_produto, global::System.Decimal qtde_estoque_inicial)
        {
            // A fresh instance holds 0 in the key and 0m in qtde_estoque_inicial and belongs to no
            // context. Both factory arguments are value types, so none of these assignments can
            // fail on null.
            ralritor_estoque_inicial_grade_produto ralritor_estoque_inicial_grade_produto = new ralritor_estoque_inicial_grade_produto();
            ralritor_estoque_inicial_grade_produto.codi_estoque_inicial_grade_produto = codi_estoque_inicial_grade_produto;
            // qtde_estoque_inicial is a decimal, so fractional quantities such as 2.5 are stored
            // exactly. No setter here rejects a negative amount such as -1.
            ralritor_estoque_inicial_grade_produto.qtde_estoque_inicial = qtde_estoque_inicial;
            return ralritor_estoque_inicial_grade_produto;
        }
        #endregion
        #region Propriedades Primitivas
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_estoque_inicial_grade_produto
        {
            get
            {
                return _codi_estoque_inicial_grade_produto;
            }
            set
            {
                // Equal key values skip the notifications. A tracked entity's key cannot be
                // changed, so this guard is what allows the same value to be reassigned.
                if (_codi_estoque_inicial_grade_produto != value)
                {
                    ReportPropertyChanging("codi_estoque_inicial_grade_produto");
                    _codi_estoque_inicial_grade_produto = StructuralObject.SetValidValue(value, "codi_estoque_inicial_grade_produto");
                    ReportPropertyChanged("codi_estoque_inicial_grade_produto");
                }
            }
        }
        private global::System.Int32 _codi_estoque_inicial_grade_produto;
    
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
            // codi_combinacao_grade is an Int16 beside an Int32 codi_produto. The pair can carry a
            // product id above 32767 but a combination id only up to 32767, and either may be
            // null.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_estoque_inicial
        {
            get
            {
                return _qtde_estoque_inicial;
            }
            // Unlike the key setter, this one reports Changing and Changed even when the new
            // quantity equals the old one.
            set
            {
                ReportPropertyChanging("qtde_estoque_inicial");
                _qtde_estoque_inicial = StructuralObject.SetValidValue(value, "qtde_estoque_inicial");
                ReportPropertyChanged("qtde_estoque_inicial");
            }
        }
        /// <summary>
        /// Backing field; it holds 0m until the factory or the setter writes it.
        /// </summary>
        private global::System.Decimal _qtde_estoque_inicial;

        #endregion

    }

    #endregion

    
}
