using System;

namespace Cash
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_cheque_recebido_status")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class cash_cheque_recebido_status : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto cash_cheque_recebido_status novo.
        /// </summary>
        /// <param name="codi_cheque_status">Valor inicial da propriedade codi_cheque_status.</param>
        /// <param name="stat_visivel_venda">Valor inicial da propriedade stat_visivel_venda.</param>
        public static cash_cheque_recebido_status Createcash_cheque_recebido_status(global::System.Int16 codi_cheque_status, global::System.Boolean stat_visivel_venda)
        {
            cash_cheque_recebido_status cash_cheque_recebido_status = new cash_cheque_recebido_status();
            cash_cheque_recebido_status.codi_cheque_status = codi_cheque_status;
            cash_cheque_recebido_status.stat_visivel_venda = stat_visivel_venda;
            return cash_cheque_recebido_status;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_cheque_status
        {
            get
            {
                return _codi_cheque_status;
            }
            set
            {
                if (_codi_cheque_status != value)
                {
                    Oncodi_cheque_statusChanging(value);
                    ReportPropertyChanging("codi_cheque_status");
                    _codi_cheque_status = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque_status");
                    ReportPropertyChanged("codi_cheque_status");
                    Oncodi_cheque_statusChanged();
                }
            }
        }
        private global::System.Int16 _codi_cheque_status;
        partial void Oncodi_cheque_statusChanging(global::System.Int16 value);
        partial void Oncodi_cheque_statusChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String abre_cheque_status
        {
            get
            {
                return _abre_cheque_status;
            }
            set
            {
                Onabre_cheque_statusChanging(value);
                ReportPropertyChanging("abre_cheque_status");
                _abre_cheque_status = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "abre_cheque_status");
                ReportPropertyChanged("abre_cheque_status");
                Onabre_cheque_statusChanged();
            }
        }
        private global::System.String _abre_cheque_status;
        partial void Onabre_cheque_statusChanging(global::System.String value);
        partial void Onabre_cheque_statusChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String desc_cheque_status
        {
            get
            {
                return _desc_cheque_status;
            }
            set
            {
                Ondesc_cheque_statusChanging(value);
                ReportPropertyChanging("desc_cheque_status");
                _desc_cheque_status = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_cheque_status");
                ReportPropertyChanged("desc_cheque_status");
                Ondesc_cheque_statusChanged();
            }
        }
        private global::System.String _desc_cheque_status;
        partial void Ondesc_cheque_statusChanging(global::System.String value);
        partial void Ondesc_cheque_statusChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_visivel_venda
        {
            get
            {
                return _stat_visivel_venda;
            }
            set
            {
                Onstat_visivel_vendaChanging(value);
                ReportPropertyChanging("stat_visivel_venda");
                _stat_visivel_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_visivel_venda");
                ReportPropertyChanged("stat_visivel_venda");
                Onstat_visivel_vendaChanged();
            }
        }
        private global::System.Boolean _stat_visivel_venda;
        partial void Onstat_visivel_vendaChanging(global::System.Boolean value);
        partial void Onstat_visivel_vendaChanged();

        #endregion
    }
}
