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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_cheque_proprio_layout")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_cheque_proprio_layout : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto cash_cheque_proprio_layout.
        /// </summary>
        /// <param name="codi_cheque_proprio_layout">Valor inicial da propriedade codi_cheque_proprio_layout.</param>
        public static cash_cheque_proprio_layout Createcash_cheque_proprio_layout(global::System.Int16 codi_cheque_proprio_layout)
        {
            cash_cheque_proprio_layout cash_cheque_proprio_layout = new cash_cheque_proprio_layout();
            cash_cheque_proprio_layout.codi_cheque_proprio_layout = codi_cheque_proprio_layout;
            return cash_cheque_proprio_layout;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_cheque_proprio_layout
        {
            get
            {
                return _codi_cheque_proprio_layout;
            }
            set
            {
                if (_codi_cheque_proprio_layout != value)
                {
                    Oncodi_cheque_proprio_layoutChanging(value);
                    ReportPropertyChanging("codi_cheque_proprio_layout");
                    _codi_cheque_proprio_layout = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_cheque_proprio_layout");
                    Oncodi_cheque_proprio_layoutChanged();
                }
            }
        }
        private global::System.Int16 _codi_cheque_proprio_layout;
        partial void Oncodi_cheque_proprio_layoutChanging(global::System.Int16 value);
        partial void Oncodi_cheque_proprio_layoutChanged();

        #endregion
    }
}
