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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_produto_arquivo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_produto_arquivo : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto ralritor_produto_arquivo.
        /// </summary>
        /// <param name="codi_produto_arquivo">Valor inicial da propriedade codi_produto_arquivo.</param>
        public static ralritor_produto_arquivo Createralritor_produto_arquivo(global::System.Int32 codi_produto_arquivo)
        {
            ralritor_produto_arquivo ralritor_produto_arquivo = new ralritor_produto_arquivo();
            ralritor_produto_arquivo.codi_produto_arquivo = codi_produto_arquivo;
            return ralritor_produto_arquivo;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_produto_arquivo
        {
            get
            {
                return _codi_produto_arquivo;
            }
            set
            {
                if (_codi_produto_arquivo != value)
                {
                    Oncodi_produto_arquivoChanging(value);
                    ReportPropertyChanging("codi_produto_arquivo");
                    _codi_produto_arquivo = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_produto_arquivo");
                    Oncodi_produto_arquivoChanged();
                }
            }
        }
        private global::System.Int32 _codi_produto_arquivo;
        partial void Oncodi_produto_arquivoChanging(global::System.Int32 value);
        partial void Oncodi_produto_arquivoChanged();

        #endregion
    }
}
