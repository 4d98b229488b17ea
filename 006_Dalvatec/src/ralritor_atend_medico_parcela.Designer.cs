#pragma warning disable 1591

namespace Dalvatec
{
    #region Entities
    
    /// <summary>
    /// Não há documentação disponível.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_atend_medico_parcela")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_atend_medico_parcela : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Criar um objeto ralritor_atend_medico_parcela.
        /// </summary>
        /// <param name="codi_atend_medico_parcela">Valor inicial da propriedade codi_atend_medico_parcela.</param>
        public static ralritor_atend_medico_parcela  Createsupra_atend_medico_parcela(global::System.Int32 codi_atend_medico_parcela)
        {
            ralritor_atend_medico_parcela ralritor_atend_medico_parcela = new ralritor_atend_medico_parcela();
            ralritor_atend_medico_parcela.codi_atend_medico_parcela = codi_atend_medico_parcela;
            return ralritor_atend_medico_parcela;
        }

        #endregion

        #region Simple Properties
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    Oncodi_atend_medico_parcelaChanging(value);
                    ReportPropertyChanging("codi_atend_medico_parcela");
                    _codi_atend_medico_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_atend_medico_parcela");
                    ReportPropertyChanged("codi_atend_medico_parcela");
                    Oncodi_atend_medico_parcelaChanged();
                }
            }
        }
        private global::System.Int32 _codi_atend_medico_parcela;
        partial void Oncodi_atend_medico_parcelaChanging(global::System.Int32 value);
        partial void Oncodi_atend_medico_parcelaChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_atend_medico
        {
            get
            {
                return _codi_atend_medico;
            }
            set
            {
                Oncodi_atend_medicoChanging(value);
                ReportPropertyChanging("codi_atend_medico");
                _codi_atend_medico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_atend_medico");
                ReportPropertyChanged("codi_atend_medico");
                Oncodi_atend_medicoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_atend_medico;
        partial void Oncodi_atend_medicoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_atend_medicoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> nume_parcela
        {
            get
            {
                return _nume_parcela;
            }
            set
            {
                Onnume_parcelaChanging(value);
                ReportPropertyChanging("nume_parcela");
                _nume_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_parcela");
                ReportPropertyChanged("nume_parcela");
                Onnume_parcelaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _nume_parcela;
        partial void Onnume_parcelaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onnume_parcelaChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_forma_pagamento
        {
            get
            {
                return _codi_forma_pagamento;
            }
            set
            {
                Oncodi_forma_pagamentoChanging(value);
                ReportPropertyChanging("codi_forma_pagamento");
                _codi_forma_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                ReportPropertyChanged("codi_forma_pagamento");
                Oncodi_forma_pagamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_forma_pagamento;
        partial void Oncodi_forma_pagamentoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_forma_pagamentoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> nume_modalidade
        {
            get
            {
                return _nume_modalidade;
            }
            set
            {
                Onnume_modalidadeChanging(value);
                ReportPropertyChanging("nume_modalidade");
                _nume_modalidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_modalidade");
                ReportPropertyChanged("nume_modalidade");
                Onnume_modalidadeChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _nume_modalidade;
        partial void Onnume_modalidadeChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onnume_modalidadeChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_parcela
        {
            get
            {
                return _valo_parcela;
            }
            set
            {
                Onvalo_parcelaChanging(value);
                ReportPropertyChanging("valo_parcela");
                _valo_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_parcela");
                ReportPropertyChanged("valo_parcela");
                Onvalo_parcelaChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_parcela;
        partial void Onvalo_parcelaChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_parcelaChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_corrente
        {
            get
            {
                return _codi_conta_corrente;
            }
            set
            {
                Oncodi_conta_correnteChanging(value);
                ReportPropertyChanging("codi_conta_corrente");
                _codi_conta_corrente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_corrente");
                ReportPropertyChanged("codi_conta_corrente");
                Oncodi_conta_correnteChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_corrente;
        partial void Oncodi_conta_correnteChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_conta_correnteChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_receber
        {
            get
            {
                return _codi_conta_receber;
            }
            set
            {
                Oncodi_conta_receberChanging(value);
                ReportPropertyChanging("codi_conta_receber");
                _codi_conta_receber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_receber");
                ReportPropertyChanged("codi_conta_receber");
                Oncodi_conta_receberChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_receber;
        partial void Oncodi_conta_receberChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_conta_receberChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_cheque_recebido
        {
            get
            {
                return _codi_cheque_recebido;
            }
            set
            {
                Oncodi_cheque_recebidoChanging(value);
                ReportPropertyChanging("codi_cheque_recebido");
                _codi_cheque_recebido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque_recebido");
                ReportPropertyChanged("codi_cheque_recebido");
                Oncodi_cheque_recebidoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_cheque_recebido;
        partial void Oncodi_cheque_recebidoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_cheque_recebidoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_cliente
        {
            get
            {
                return _codi_cliente;
            }
            set
            {
                Oncodi_clienteChanging(value);
                ReportPropertyChanging("codi_cliente");
                _codi_cliente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cliente");
                ReportPropertyChanged("codi_cliente");
                Oncodi_clienteChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_cliente;
        partial void Oncodi_clienteChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_clienteChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_vencimento
        {
            get
            {
                return _data_vencimento;
            }
            set
            {
                Ondata_vencimentoChanging(value);
                ReportPropertyChanging("data_vencimento");
                _data_vencimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_vencimento");
                ReportPropertyChanged("data_vencimento");
                Ondata_vencimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_vencimento;
        partial void Ondata_vencimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_vencimentoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_caixa_diario
        {
            get
            {
                return _codi_caixa_diario;
            }
            set
            {
                Oncodi_caixa_diarioChanging(value);
                ReportPropertyChanging("codi_caixa_diario");
                _codi_caixa_diario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario");
                ReportPropertyChanged("codi_caixa_diario");
                Oncodi_caixa_diarioChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_caixa_diario;
        partial void Oncodi_caixa_diarioChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_caixa_diarioChanged();

        #endregion

    
        #region Navigation Properties
    
        #endregion

    }

    #endregion

    
}
