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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_cheque_proprio")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_cheque_proprio : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto cash_cheque_proprio.
        /// </summary>
        /// <param name="codi_cheque_proprio">Valor inicial da propriedade codi_cheque_proprio.</param>
        public static cash_cheque_proprio Createcash_cheque_proprio(global::System.Int32 codi_cheque_proprio)
        {
            cash_cheque_proprio cash_cheque_proprio = new cash_cheque_proprio();
            cash_cheque_proprio.codi_cheque_proprio = codi_cheque_proprio;
            return cash_cheque_proprio;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_cheque_proprio
        {
            get
            {
                return _codi_cheque_proprio;
            }
            set
            {
                if (_codi_cheque_proprio != value)
                {
                    Oncodi_cheque_proprioChanging(value);
                    ReportPropertyChanging("codi_cheque_proprio");
                    _codi_cheque_proprio = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_cheque_proprio");
                    Oncodi_cheque_proprioChanged();
                }
            }
        }
        private global::System.Int32 _codi_cheque_proprio;
        partial void Oncodi_cheque_proprioChanging(global::System.Int32 value);
        partial void Oncodi_cheque_proprioChanged();

        #endregion
    }
}
