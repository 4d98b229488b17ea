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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_cheque_proprio_emitente")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_cheque_proprio_emitente : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto cash_cheque_proprio_emitente.
        /// </summary>
        /// <param name="codi_cheque_proprio_emitente">Valor inicial da propriedade codi_cheque_proprio_emitente.</param>
        public static cash_cheque_proprio_emitente Createcash_cheque_proprio_emitente(global::System.Int16 codi_cheque_proprio_emitente)
        {
            cash_cheque_proprio_emitente cash_cheque_proprio_emitente = new cash_cheque_proprio_emitente();
            cash_cheque_proprio_emitente.codi_cheque_proprio_emitente = codi_cheque_proprio_emitente;
            return cash_cheque_proprio_emitente;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_cheque_proprio_emitente
        {
            get
            {
                return _codi_cheque_proprio_emitente;
            }
            set
            {
                if (_codi_cheque_proprio_emitente != value)
                {
                    Oncodi_cheque_proprio_emitenteChanging(value);
                    ReportPropertyChanging("codi_cheque_proprio_emitente");
                    _codi_cheque_proprio_emitente = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_cheque_proprio_emitente");
                    Oncodi_cheque_proprio_emitenteChanged();
                }
            }
        }
        private global::System.Int16 _codi_cheque_proprio_emitente;
        partial void Oncodi_cheque_proprio_emitenteChanging(global::System.Int16 value);
        partial void Oncodi_cheque_proprio_emitenteChanged();

        #endregion
    }
}
