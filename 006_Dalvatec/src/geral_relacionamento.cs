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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="geral_relacionamento")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class geral_relacionamento : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto geral_relacionamento.
        /// </summary>
        /// <param name="codi_relacionamento">Valor inicial da propriedade codi_relacionamento.</param>
        public static geral_relacionamento Creategeral_relacionamento(global::System.Int16 codi_relacionamento)
        {
            geral_relacionamento geral_relacionamento = new geral_relacionamento();
            geral_relacionamento.codi_relacionamento = codi_relacionamento;
            return geral_relacionamento;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                if (_codi_relacionamento != value)
                {
                    Oncodi_relacionamentoChanging(value);
                    ReportPropertyChanging("codi_relacionamento");
                    _codi_relacionamento = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_relacionamento");
                    Oncodi_relacionamentoChanged();
                }
            }
        }
        private global::System.Int16 _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(global::System.Int16 value);
        partial void Oncodi_relacionamentoChanged();

        #endregion
    }
}
