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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="geral_relacionamento_anotacao_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class geral_relacionamento_anotacao_item : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto geral_relacionamento_anotacao_item.
        /// </summary>
        /// <param name="codi_relacionamento_anotacao_item">Valor inicial da propriedade codi_relacionamento_anotacao_item.</param>
        public static geral_relacionamento_anotacao_item Creategeral_relacionamento_anotacao_item(global::System.Int32 codi_relacionamento_anotacao_item)
        {
            geral_relacionamento_anotacao_item geral_relacionamento_anotacao_item = new geral_relacionamento_anotacao_item();
            geral_relacionamento_anotacao_item.codi_relacionamento_anotacao_item = codi_relacionamento_anotacao_item;
            return geral_relacionamento_anotacao_item;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_relacionamento_anotacao_item
        {
            get
            {
                return _codi_relacionamento_anotacao_item;
            }
            set
            {
                if (_codi_relacionamento_anotacao_item != value)
                {
                    Oncodi_relacionamento_anotacao_itemChanging(value);
                    ReportPropertyChanging("codi_relacionamento_anotacao_item");
                    _codi_relacionamento_anotacao_item = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_relacionamento_anotacao_item");
                    Oncodi_relacionamento_anotacao_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_relacionamento_anotacao_item;
        partial void Oncodi_relacionamento_anotacao_itemChanging(global::System.Int32 value);
        partial void Oncodi_relacionamento_anotacao_itemChanged();

        #endregion
    }
}
