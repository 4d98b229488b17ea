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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_venda_arquivo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_venda_arquivo : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto ralritor_venda_arquivo.
        /// </summary>
        /// <param name="codi_venda_arquivo">Valor inicial da propriedade codi_venda_arquivo.</param>
        public static ralritor_venda_arquivo Createralritor_venda_arquivo(global::System.Int32 codi_venda_arquivo)
        {
            ralritor_venda_arquivo ralritor_venda_arquivo = new ralritor_venda_arquivo();
            ralritor_venda_arquivo.codi_venda_arquivo = codi_venda_arquivo;
            return ralritor_venda_arquivo;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_venda_arquivo
        {
            get
            {
                return _codi_venda_arquivo;
            }
            set
            {
                if (_codi_venda_arquivo != value)
                {
                    Oncodi_venda_arquivoChanging(value);
                    ReportPropertyChanging("codi_venda_arquivo");
                    _codi_venda_arquivo = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_venda_arquivo");
                    Oncodi_venda_arquivoChanged();
                }
            }
        }
        private global::System.Int32 _codi_venda_arquivo;
        partial void Oncodi_venda_arquivoChanging(global::System.Int32 value);
        partial void Oncodi_venda_arquivoChanged();

        #endregion
    }
}
