using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_caixa_diario_estoque_produto")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class cash_caixa_diario_estoque_produto : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new cash_caixa_diario_estoque_produto object.
        /// </summary>
        /// <param name="codi_caixa_diario_estoque_produto">Initial value of codi_caixa_diario_estoque_produto.</param>
        public static cash_caixa_diario_estoque_produto Createcash_caixa_diario_estoque_produto(global::System.Int32 codi_caixa_diario_estoque_produto)
        {
            cash_caixa_diario_estoque_produto cash_caixa_diario_estoque_produto = new cash_caixa_diario_estoque_produto();
            cash_caixa_diario_estoque_produto.codi_caixa_diario_estoque_produto = codi_caixa_diario_estoque_produto;
            return cash_caixa_diario_estoque_produto;
        }

        #endregion

        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_caixa_diario_estoque_produto
        {
            get
            {
                return _codi_caixa_diario_estoque_produto;
            }
            set
            {
                if (_codi_caixa_diario_estoque_produto != value)
                {
                    ReportPropertyChanging("codi_caixa_diario_estoque_produto");
                    _codi_caixa_diario_estoque_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario_estoque_produto");
                    ReportPropertyChanged("codi_caixa_diario_estoque_produto");
                }
            }
        }
        private global::System.Int32 _codi_caixa_diario_estoque_produto;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_caixa_diario_controle
        {
            get
            {
                return _codi_caixa_diario_controle;
            }
            set
            {
                ReportPropertyChanging("codi_caixa_diario_controle");
                _codi_caixa_diario_controle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario_controle");
                ReportPropertyChanged("codi_caixa_diario_controle");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_caixa_diario_controle;
    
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
                ReportPropertyChanging("codi_produto");
                _codi_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_produto;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_departamento_produto
        {
            get
            {
                return _codi_departamento_produto;
            }
            set
            {
                ReportPropertyChanging("codi_departamento_produto");
                _codi_departamento_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_departamento_produto");
                ReportPropertyChanged("codi_departamento_produto");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_departamento_produto;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> qtde_estoque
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
        private global::System.Nullable<global::System.Decimal> _qtde_estoque;

        #endregion

    
    }
}
