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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_produto_inativo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_produto_inativo : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto ralritor_produto_inativo.
        /// </summary>
        /// <param name="codi_produto_inativo">Valor inicial da propriedade codi_produto_inativo.</param>
        public static ralritor_produto_inativo Createralritor_produto_inativo(global::System.Int32 codi_produto_inativo)
        {
            ralritor_produto_inativo ralritor_produto_inativo = new ralritor_produto_inativo();
            ralritor_produto_inativo.codi_produto_inativo = codi_produto_inativo;
            return ralritor_produto_inativo;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_produto_inativo
        {
            get
            {
                return _codi_produto_inativo;
            }
            set
            {
                if (_codi_produto_inativo != value)
                {
                    Oncodi_produto_inativoChanging(value);
                    ReportPropertyChanging("codi_produto_inativo");
                    _codi_produto_inativo = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_produto_inativo");
                    Oncodi_produto_inativoChanged();
                }
            }
        }
        private global::System.Int32 _codi_produto_inativo;
        partial void Oncodi_produto_inativoChanging(global::System.Int32 value);
        partial void Oncodi_produto_inativoChanged();

        #endregion
    }
}
