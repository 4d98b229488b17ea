namespace Ralritor
{
    #region Entities
    
    /// <summary>
    /// There are no comments for ralritor_atend_medico_parcela in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_atend_medico_parcela")]
    public class ralritor_atend_medico_parcela : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ralritor_atend_medico_parcela object.
        /// </summary>
        /// <param name="codi_atend_medico_parcela">Initial value of the codi_atend_medico_parcela property.</param>
        public static ralritor_atend_medico_parcela Createsupra_atend_medico_parcela(global::System.Int32 codi_atend_medico_parcela)
        {
            ralritor_atend_medico_parcela ralritor_atend_medico_parcela = new ralritor_atend_medico_parcela();
            ralritor_atend_medico_parcela.codi_atend_medico_parcela = codi_atend_medico_parcela;
            return ralritor_atend_medico_parcela;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for Property codi_atend_medico_parcela on the ralritor_atend_medico_parcela element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 codi_atend_medico_parcela
        {
            get
            {
                return _codi_atend_medico_parcela;
            }
            set
            {
                if (_codi_atend_medico_parcela != value)
                {
                    ReportPropertyChanging("codi_atend_medico_parcela");
                    _codi_atend_medico_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_atend_medico_parcela");
                    ReportPropertyChanged("codi_atend_medico_parcela");
                }
            }
        }
        private global::System.Int32 _codi_atend_medico_parcela;
        
        /// <summary>
        /// There are no comments for Property codi_atend_medico on the ralritor_atend_medico_parcela element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> codi_atend_medico
        {
            get
            {
                return _codi_atend_medico;
            }
            set
            {
                ReportPropertyChanging("codi_atend_medico");
                _codi_atend_medico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_atend_medico");
                ReportPropertyChanged("codi_atend_medico");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_atend_medico;
        
        /// <summary>
        /// There are no comments for Property nume_parcela on the ralritor_atend_medico_parcela element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int16> nume_parcela
        {
            get
            {
                return _nume_parcela;
            }
            set
            {
                ReportPropertyChanging("nume_parcela");
                _nume_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_parcela");
                ReportPropertyChanged("nume_parcela");
            }
        }
        private global::System.Nullable<global::System.Int16> _nume_parcela;
        
        /// <summary>
        /// There are no comments for Property codi_forma_pagamento on the ralritor_atend_medico_parcela element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int16> codi_forma_pagamento
        {
            get
            {
                return _codi_forma_pagamento;
            }
            set
            {
                ReportPropertyChanging("codi_forma_pagamento");
                _codi_forma_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                ReportPropertyChanged("codi_forma_pagamento");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_forma_pagamento;
        
        /// <summary>
        /// There are no comments for Property nume_modalidade on the ralritor_atend_medico_parcela element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int16> nume_modalidade
        {
            get
            {
                return _nume_modalidade;
            }
            set
            {
                ReportPropertyChanging("nume_modalidade");
                _nume_modalidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_modalidade");
                ReportPropertyChanged("nume_modalidade");
            }
        }
        private global::System.Nullable<global::System.Int16> _nume_modalidade;
        
        /// <summary>
        /// There are no comments for Property valo_parcela on the ralritor_atend_medico_parcela element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Decimal> valo_parcela
        {
            get
            {
                return _valo_parcela;
            }
            set
            {
                ReportPropertyChanging("valo_parcela");
                _valo_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_parcela");
                ReportPropertyChanged("valo_parcela");
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_parcela;
        
        /// <summary>
        /// There are no comments for Property codi_conta_corrente on the ralritor_atend_medico_parcela element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> codi_conta_corrente
        {
            get
            {
                return _codi_conta_corrente;
            }
            set
            {
                ReportPropertyChanging("codi_conta_corrente");
                _codi_conta_corrente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_corrente");
                ReportPropertyChanged("codi_conta_corrente");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_corrente;
        
        /// <summary>
        /// There are no comments for Property codi_conta_receber on the ralritor_atend_medico_parcela element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> codi_conta_receber
        {
            get
            {
                return _codi_conta_receber;
            }
            set
            {
                ReportPropertyChanging("codi_conta_receber");
                _codi_conta_receber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_receber");
                ReportPropertyChanged("codi_conta_receber");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_receber;
        
        /// <summary>
        /// There are no comments for Property codi_cheque_recebido on the ralritor_atend_medico_parcela element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> codi_cheque_recebido
        {
            get
            {
                return _codi_cheque_recebido;
            }
            set
            {
                ReportPropertyChanging("codi_cheque_recebido");
                _codi_cheque_recebido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque_recebido");
                ReportPropertyChanged("codi_cheque_recebido");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_cheque_recebido;
        
        /// <summary>
        /// There are no comments for Property codi_cliente on the ralritor_atend_medico_parcela element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int16> codi_cliente
        {
            get
            {
                return _codi_cliente;
            }
            set
            {
                ReportPropertyChanging("codi_cliente");
                _codi_cliente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cliente");
                ReportPropertyChanged("codi_cliente");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_cliente;
        
        /// <summary>
        /// There are no comments for Property data_vencimento on the ralritor_atend_medico_parcela element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> data_vencimento
        {
            get
            {
                return _data_vencimento;
            }
            set
            {
                ReportPropertyChanging("data_vencimento");
                _data_vencimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_vencimento");
                ReportPropertyChanged("data_vencimento");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_vencimento;
        
        /// <summary>
        /// There are no comments for Property codi_caixa_diario on the ralritor_atend_medico_parcela element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> codi_caixa_diario
        {
            get
            {
                return _codi_caixa_diario;
            }
            set
            {
                ReportPropertyChanging("codi_caixa_diario");
                _codi_caixa_diario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario");
                ReportPropertyChanged("codi_caixa_diario");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_caixa_diario;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_conta_recebersupra_atend_medico_parcela", "cash_conta_receber")]
        public cash_conta_receber cash_conta_receber
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("RalritorModelo.cash_conta_recebersupra_atend_medico_parcela", "cash_conta_receber").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("RalritorModelo.cash_conta_recebersupra_atend_medico_parcela", "cash_conta_receber").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<cash_conta_receber> cash_conta_receberReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("RalritorModelo.cash_conta_recebersupra_atend_medico_parcela", "cash_conta_receber");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_receber>("RalritorModelo.cash_conta_recebersupra_atend_medico_parcela", "cash_conta_receber", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_atend_medico_parcelacash_caixa_diario", "cash_caixa_diario")]
        public cash_caixa_diario cash_caixa_diario
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("RalritorModelo.ralritor_atend_medico_parcelacash_caixa_diario", "cash_caixa_diario").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("RalritorModelo.ralritor_atend_medico_parcelacash_caixa_diario", "cash_caixa_diario").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<cash_caixa_diario> cash_caixa_diarioReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("RalritorModelo.ralritor_atend_medico_parcelacash_caixa_diario", "cash_caixa_diario");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_caixa_diario>("RalritorModelo.ralritor_atend_medico_parcelacash_caixa_diario", "cash_caixa_diario", value);
                }
            }
        }

        #endregion

    }
    #endregion
}
