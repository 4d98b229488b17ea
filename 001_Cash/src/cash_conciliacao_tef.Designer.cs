using System;

namespace Cash
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_conciliacao_tef")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class cash_conciliacao_tef : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto cash_conciliacao_tef novo.
        /// </summary>
        /// <param name="codi_conciliacao_tef">Valor inicial da propriedade codi_conciliacao_tef.</param>
        /// <param name="tipo_meio_pagamento">Valor inicial da propriedade tipo_meio_pagamento.</param>
        public static cash_conciliacao_tef Createcash_conciliacao_tef(global::System.Int32 codi_conciliacao_tef, global::System.SByte tipo_meio_pagamento)
        {
            cash_conciliacao_tef cash_conciliacao_tef = new cash_conciliacao_tef();
            cash_conciliacao_tef.codi_conciliacao_tef = codi_conciliacao_tef;
            cash_conciliacao_tef.tipo_meio_pagamento = tipo_meio_pagamento;
            return cash_conciliacao_tef;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conciliacao_tef
        {
            get
            {
                return _codi_conciliacao_tef;
            }
            set
            {
                if (_codi_conciliacao_tef != value)
                {
                    Oncodi_conciliacao_tefChanging(value);
                    ReportPropertyChanging("codi_conciliacao_tef");
                    _codi_conciliacao_tef = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conciliacao_tef");
                    ReportPropertyChanged("codi_conciliacao_tef");
                    Oncodi_conciliacao_tefChanged();
                }
            }
        }
        private global::System.Int32 _codi_conciliacao_tef;
        partial void Oncodi_conciliacao_tefChanging(global::System.Int32 value);
        partial void Oncodi_conciliacao_tefChanged();
    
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.SByte tipo_meio_pagamento
        {
            get
            {
                return _tipo_meio_pagamento;
            }
            set
            {
                Ontipo_meio_pagamentoChanging(value);
                ReportPropertyChanging("tipo_meio_pagamento");
                _tipo_meio_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "tipo_meio_pagamento");
                ReportPropertyChanged("tipo_meio_pagamento");
                Ontipo_meio_pagamentoChanged();
            }
        }
        private global::System.SByte _tipo_meio_pagamento;
        partial void Ontipo_meio_pagamentoChanging(global::System.SByte value);
        partial void Ontipo_meio_pagamentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_vencimento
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
        private Nullable<global::System.DateTime> _data_vencimento;
        partial void Ondata_vencimentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_vencimentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_lancamento
        {
            get
            {
                return _data_lancamento;
            }
            set
            {
                Ondata_lancamentoChanging(value);
                ReportPropertyChanging("data_lancamento");
                _data_lancamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_lancamento");
                ReportPropertyChanged("data_lancamento");
                Ondata_lancamentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_lancamento;
        partial void Ondata_lancamentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_lancamentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_venda_parcela
        {
            get
            {
                return _codi_venda_parcela;
            }
            set
            {
                Oncodi_venda_parcelaChanging(value);
                ReportPropertyChanging("codi_venda_parcela");
                _codi_venda_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda_parcela");
                ReportPropertyChanged("codi_venda_parcela");
                Oncodi_venda_parcelaChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_venda_parcela;
        partial void Oncodi_venda_parcelaChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_venda_parcelaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_recebimento
        {
            get
            {
                return _data_recebimento;
            }
            set
            {
                Ondata_recebimentoChanging(value);
                ReportPropertyChanging("data_recebimento");
                _data_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_recebimento");
                ReportPropertyChanged("data_recebimento");
                Ondata_recebimentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_recebimento;
        partial void Ondata_recebimentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_recebimentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_bruto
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
        private Nullable<global::System.Decimal> _valo_bruto;
        partial void Onvalo_brutoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_brutoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_taxa
        {
            get
            {
                return _valo_taxa;
            }
            set
            {
                Onvalo_taxaChanging(value);
                ReportPropertyChanging("valo_taxa");
                _valo_taxa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_taxa");
                ReportPropertyChanged("valo_taxa");
                Onvalo_taxaChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_taxa;
        partial void Onvalo_taxaChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_taxaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_recebido
        {
            get
            {
                return _valo_recebido;
            }
            set
            {
                Onvalo_recebidoChanging(value);
                ReportPropertyChanging("valo_recebido");
                _valo_recebido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_recebido");
                ReportPropertyChanged("valo_recebido");
                Onvalo_recebidoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_recebido;
        partial void Onvalo_recebidoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_recebidoChanged();

        #endregion
    }
}
