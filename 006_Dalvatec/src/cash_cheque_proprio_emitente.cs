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
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_cheque_proprio_emitente")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class cash_cheque_proprio_emitente : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto cash_cheque_proprio_emitente novo.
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
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _codi_cheque_proprio_emitente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque_proprio_emitente");
                    ReportPropertyChanged("codi_cheque_proprio_emitente");
                    Oncodi_cheque_proprio_emitenteChanged();
                }
            }
        }
        private global::System.Int16 _codi_cheque_proprio_emitente;
        partial void Oncodi_cheque_proprio_emitenteChanging(global::System.Int16 value);
        partial void Oncodi_cheque_proprio_emitenteChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_emitente
        {
            get
            {
                return _nome_emitente;
            }
            set
            {
                Onnome_emitenteChanging(value);
                ReportPropertyChanging("nome_emitente");
                _nome_emitente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_emitente");
                ReportPropertyChanged("nome_emitente");
                Onnome_emitenteChanged();
            }
        }
        private global::System.String _nome_emitente;
        partial void Onnome_emitenteChanging(global::System.String value);
        partial void Onnome_emitenteChanged();

        #endregion
    }
}
