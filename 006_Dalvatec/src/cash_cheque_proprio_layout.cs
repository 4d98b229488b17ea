using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_cheque_proprio_layout")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class cash_cheque_proprio_layout : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto cash_cheque_proprio_layout novo.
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
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _codi_cheque_proprio_layout = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque_proprio_layout");
                    ReportPropertyChanged("codi_cheque_proprio_layout");
                    Oncodi_cheque_proprio_layoutChanged();
                }
            }
        }
        private global::System.Int16 _codi_cheque_proprio_layout;
        partial void Oncodi_cheque_proprio_layoutChanging(global::System.Int16 value);
        partial void Oncodi_cheque_proprio_layoutChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_layout
        {
            get
            {
                return _nome_layout;
            }
            set
            {
                Onnome_layoutChanging(value);
                ReportPropertyChanging("nome_layout");
                _nome_layout = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_layout");
                ReportPropertyChanged("nome_layout");
                Onnome_layoutChanged();
            }
        }
        private global::System.String _nome_layout;
        partial void Onnome_layoutChanging(global::System.String value);
        partial void Onnome_layoutChanged();

        #endregion
    }
}
