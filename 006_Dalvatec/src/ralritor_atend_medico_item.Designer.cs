#pragma warning disable 1591

namespace Dalvatec
{
    #region Entities
    
    /// <summary>
    /// Não há documentação disponível.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_atend_medico_item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_atend_medico_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Criar um objeto ralritor_atend_medico_item.
        /// </summary>
        /// <param name="codi_atend_medico_item">Valor inicial da propriedade codi_atend_medico_item.</param>
        public static ralritor_atend_medico_item  Createsupra_atend_medico_item(global::System.Int32 codi_atend_medico_item)
        {
            ralritor_atend_medico_item ralritor_atend_medico_item = new ralritor_atend_medico_item();
            ralritor_atend_medico_item.codi_atend_medico_item = codi_atend_medico_item;
            return ralritor_atend_medico_item;
        }

        #endregion

        #region Simple Properties
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_atend_medico_item
        {
            get
            {
                return _codi_atend_medico_item;
            }
            set
            {
                if (_codi_atend_medico_item != value)
                {
                    Oncodi_atend_medico_itemChanging(value);
                    ReportPropertyChanging("codi_atend_medico_item");
                    _codi_atend_medico_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_atend_medico_item");
                    ReportPropertyChanged("codi_atend_medico_item");
                    Oncodi_atend_medico_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_atend_medico_item;
        partial void Oncodi_atend_medico_itemChanging(global::System.Int32 value);
        partial void Oncodi_atend_medico_itemChanged();
    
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
        public global::System.Nullable<global::System.Int32> codi_procedimento
        {
            get
            {
                return _codi_procedimento;
            }
            set
            {
                Oncodi_procedimentoChanging(value);
                ReportPropertyChanging("codi_procedimento");
                _codi_procedimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_procedimento");
                ReportPropertyChanged("codi_procedimento");
                Oncodi_procedimentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_procedimento;
        partial void Oncodi_procedimentoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_procedimentoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> qtde_procedimento
        {
            get
            {
                return _qtde_procedimento;
            }
            set
            {
                Onqtde_procedimentoChanging(value);
                ReportPropertyChanging("qtde_procedimento");
                _qtde_procedimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_procedimento");
                ReportPropertyChanged("qtde_procedimento");
                Onqtde_procedimentoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _qtde_procedimento;
        partial void Onqtde_procedimentoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onqtde_procedimentoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                Onvalo_unitarioChanging(value);
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
                Onvalo_unitarioChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_unitario;
        partial void Onvalo_unitarioChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_unitarioChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                Onvalo_totalChanging(value);
                ReportPropertyChanging("valo_total");
                _valo_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
                Onvalo_totalChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_total;
        partial void Onvalo_totalChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_totalChanged();
    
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

        #endregion

    
        #region Navigation Properties
    
        #endregion

    }

    #endregion

    
}
