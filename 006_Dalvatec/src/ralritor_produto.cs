using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// Nenhuma documentação de metadados disponível.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_produto")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_produto : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto ralritor_produto.
        /// </summary>
        /// <param name="codi_produto">Valor inicial da propriedade codi_produto.</param>
        public static ralritor_produto Createralritor_produto(global::System.Int32 codi_produto)
        {
            ralritor_produto ralritor_produto = new ralritor_produto();
            ralritor_produto.codi_produto = codi_produto;
            return ralritor_produto;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                if (_codi_produto != value)
                {
                    Oncodi_produtoChanging(value);
                    ReportPropertyChanging("codi_produto");
                    _codi_produto = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_produto");
                    Oncodi_produtoChanged();
                }
            }
        }
        private global::System.Int32 _codi_produto;
        partial void Oncodi_produtoChanging(global::System.Int32 value);
        partial void Oncodi_produtoChanged();

        #endregion
    }
}
