#pragma warning disable 1591

namespace Dalvatec
{
    #region Entities
    
    /// <summary>
    /// Não há documentação disponível.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_atend_medico")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_atend_medico : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Criar um objeto ralritor_atend_medico.
        /// </summary>
        /// <param name="codi_atend_medico">Valor inicial da propriedade codi_atend_medico.</param>
        public static ralritor_atend_medico  Createsupra_atend_medico(global::System.Int32 codi_atend_medico)
        {
            ralritor_atend_medico ralritor_atend_medico = new ralritor_atend_medico();
            ralritor_atend_medico.codi_atend_medico = codi_atend_medico;
            return ralritor_atend_medico;
        }

        #endregion

        #region Simple Properties
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_atend_medico
        {
            get
            {
                return _codi_atend_medico;
            }
            set
            {
                if (_codi_atend_medico != value)
                {
                    Oncodi_atend_medicoChanging(value);
                    ReportPropertyChanging("codi_atend_medico");
                    _codi_atend_medico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_atend_medico");
                    ReportPropertyChanged("codi_atend_medico");
                    Oncodi_atend_medicoChanged();
                }
            }
        }
        private global::System.Int32 _codi_atend_medico;
        partial void Oncodi_atend_medicoChanging(global::System.Int32 value);
        partial void Oncodi_atend_medicoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa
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
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_ponto_de_acesso
        {
            get
            {
                return _codi_ponto_de_acesso;
            }
            set
            {
                Oncodi_ponto_de_acessoChanging(value);
                ReportPropertyChanging("codi_ponto_de_acesso");
                _codi_ponto_de_acesso = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_ponto_de_acesso");
                ReportPropertyChanged("codi_ponto_de_acesso");
                Oncodi_ponto_de_acessoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_ponto_de_acesso;
        partial void Oncodi_ponto_de_acessoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_ponto_de_acessoChanged();
    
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
        public global::System.Nullable<global::System.DateTime> data_atend_medico
        {
            get
            {
                return _data_atend_medico;
            }
            set
            {
                Ondata_atend_medicoChanging(value);
                ReportPropertyChanging("data_atend_medico");
                _data_atend_medico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_atend_medico");
                ReportPropertyChanged("data_atend_medico");
                Ondata_atend_medicoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_atend_medico;
        partial void Ondata_atend_medicoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_atend_medicoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> hora_atend_medico
        {
            get
            {
                return _hora_atend_medico;
            }
            set
            {
                Onhora_atend_medicoChanging(value);
                ReportPropertyChanging("hora_atend_medico");
                _hora_atend_medico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "hora_atend_medico");
                ReportPropertyChanged("hora_atend_medico");
                Onhora_atend_medicoChanged();
            }
        }
        private global::System.Nullable<global::System.TimeSpan> _hora_atend_medico;
        partial void Onhora_atend_medicoChanging(global::System.Nullable<global::System.TimeSpan> value);
        partial void Onhora_atend_medicoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_paciente
        {
            get
            {
                return _codi_paciente;
            }
            set
            {
                Oncodi_pacienteChanging(value);
                ReportPropertyChanging("codi_paciente");
                _codi_paciente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_paciente");
                ReportPropertyChanged("codi_paciente");
                Oncodi_pacienteChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_paciente;
        partial void Oncodi_pacienteChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_pacienteChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_funcionario_vendedor
        {
            get
            {
                return _codi_funcionario_vendedor;
            }
            set
            {
                Oncodi_funcionario_vendedorChanging(value);
                ReportPropertyChanging("codi_funcionario_vendedor");
                _codi_funcionario_vendedor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_funcionario_vendedor");
                ReportPropertyChanged("codi_funcionario_vendedor");
                Oncodi_funcionario_vendedorChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_funcionario_vendedor;
        partial void Oncodi_funcionario_vendedorChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_funcionario_vendedorChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_caixa_diario_controle
        {
            get
            {
                return _codi_caixa_diario_controle;
            }
            set
            {
                Oncodi_caixa_diario_controleChanging(value);
                ReportPropertyChanging("codi_caixa_diario_controle");
                _codi_caixa_diario_controle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario_controle");
                ReportPropertyChanged("codi_caixa_diario_controle");
                Oncodi_caixa_diario_controleChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_caixa_diario_controle;
        partial void Oncodi_caixa_diario_controleChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_caixa_diario_controleChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_usuario_responsavel
        {
            get
            {
                return _codi_usuario_responsavel;
            }
            set
            {
                Oncodi_usuario_responsavelChanging(value);
                ReportPropertyChanging("codi_usuario_responsavel");
                _codi_usuario_responsavel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_usuario_responsavel");
                ReportPropertyChanged("codi_usuario_responsavel");
                Oncodi_usuario_responsavelChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_usuario_responsavel;
        partial void Oncodi_usuario_responsavelChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_usuario_responsavelChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_bruto
        {
            get
            {
                return _valo_bruto;
            }
            set
            {
                Onvalo_brutoChanging(value);
                ReportPropertyChanging("valo_bruto");
                _valo_bruto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_bruto");
                ReportPropertyChanged("valo_bruto");
                Onvalo_brutoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_bruto;
        partial void Onvalo_brutoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_brutoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_liquido
        {
            get
            {
                return _valo_liquido;
            }
            set
            {
                Onvalo_liquidoChanging(value);
                ReportPropertyChanging("valo_liquido");
                _valo_liquido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_liquido");
                ReportPropertyChanged("valo_liquido");
                Onvalo_liquidoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_liquido;
        partial void Onvalo_liquidoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_liquidoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_desconto
        {
            get
            {
                return _perc_desconto;
            }
            set
            {
                Onperc_descontoChanging(value);
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
                Onperc_descontoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_desconto;
        partial void Onperc_descontoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onperc_descontoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                Onvalo_descontoChanging(value);
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
                Onvalo_descontoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_desconto;
        partial void Onvalo_descontoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_descontoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_atend_medico
        {
            get
            {
                return _obse_atend_medico;
            }
            set
            {
                Onobse_atend_medicoChanging(value);
                ReportPropertyChanging("obse_atend_medico");
                _obse_atend_medico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_atend_medico");
                ReportPropertyChanged("obse_atend_medico");
                Onobse_atend_medicoChanged();
            }
        }
        private global::System.String _obse_atend_medico;
        partial void Onobse_atend_medicoChanging(global::System.String value);
        partial void Onobse_atend_medicoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String situ_atend_medico
        {
            get
            {
                return _situ_atend_medico;
            }
            set
            {
                Onsitu_atend_medicoChanging(value);
                ReportPropertyChanging("situ_atend_medico");
                _situ_atend_medico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "situ_atend_medico");
                ReportPropertyChanged("situ_atend_medico");
                Onsitu_atend_medicoChanged();
            }
        }
        private global::System.String _situ_atend_medico;
        partial void Onsitu_atend_medicoChanging(global::System.String value);
        partial void Onsitu_atend_medicoChanged();

        #endregion

    
        #region Navigation Properties
    
        #endregion

    }

    #endregion

    
}
