namespace Frota
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="dalvatec_entrada_tora")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class dalvatec_entrada_tora : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new dalvatec_entrada_tora object.
        /// </summary>
        /// <param name="codi_entrada_tora">Initial value of the codi_entrada_tora property.</param>
        public static dalvatec_entrada_tora Createdalvatec_entrada_tora(global::System.Int32 codi_entrada_tora)
        {
            dalvatec_entrada_tora dalvatec_entrada_tora = new dalvatec_entrada_tora();
            dalvatec_entrada_tora.codi_entrada_tora = codi_entrada_tora;
            return dalvatec_entrada_tora;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_entrada_tora
        {
            get
            {
                return _codi_entrada_tora;
            }
            set
            {
                if (_codi_entrada_tora != value)
                {
                    Oncodi_entrada_toraChanging(value);
                    ReportPropertyChanging("codi_entrada_tora");
                    _codi_entrada_tora = StructuralObject.SetValidValue(value, "codi_entrada_tora");
                    ReportPropertyChanged("codi_entrada_tora");
                    Oncodi_entrada_toraChanged();
                }
            }
        }
        private global::System.Int32 _codi_entrada_tora;
        partial void Oncodi_entrada_toraChanging(global::System.Int32 value);
        partial void Oncodi_entrada_toraChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_origem_tora
        {
            get
            {
                return _tipo_origem_tora;
            }
            set
            {
                Ontipo_origem_toraChanging(value);
                ReportPropertyChanging("tipo_origem_tora");
                _tipo_origem_tora = StructuralObject.SetValidValue(value, true, "tipo_origem_tora");
                ReportPropertyChanged("tipo_origem_tora");
                Ontipo_origem_toraChanged();
            }
        }
        private global::System.String _tipo_origem_tora;
        partial void Ontipo_origem_toraChanging(global::System.String value);
        partial void Ontipo_origem_toraChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_entrada_tora
        {
            get
            {
                return _data_entrada_tora;
            }
            set
            {
                Ondata_entrada_toraChanging(value);
                ReportPropertyChanging("data_entrada_tora");
                _data_entrada_tora = StructuralObject.SetValidValue(value, "data_entrada_tora");
                ReportPropertyChanged("data_entrada_tora");
                Ondata_entrada_toraChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_entrada_tora;
        partial void Ondata_entrada_toraChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_entrada_toraChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_transporte_tora
        {
            get
            {
                return _codi_transporte_tora;
            }
            set
            {
                Oncodi_transporte_toraChanging(value);
                ReportPropertyChanging("codi_transporte_tora");
                _codi_transporte_tora = StructuralObject.SetValidValue(value, "codi_transporte_tora");
                ReportPropertyChanged("codi_transporte_tora");
                Oncodi_transporte_toraChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_transporte_tora;
        partial void Oncodi_transporte_toraChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_transporte_toraChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                Oncodi_veiculo_maquinaChanging(value);
                ReportPropertyChanging("codi_veiculo_maquina");
                _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                ReportPropertyChanged("codi_veiculo_maquina");
                Oncodi_veiculo_maquinaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_veiculo_maquina;
        partial void Oncodi_veiculo_maquinaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_veiculo_maquinaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_veiculo_maquina_carreta
        {
            get
            {
                return _codi_veiculo_maquina_carreta;
            }
            set
            {
                Oncodi_veiculo_maquina_carretaChanging(value);
                ReportPropertyChanging("codi_veiculo_maquina_carreta");
                _codi_veiculo_maquina_carreta = StructuralObject.SetValidValue(value, "codi_veiculo_maquina_carreta");
                ReportPropertyChanged("codi_veiculo_maquina_carreta");
                Oncodi_veiculo_maquina_carretaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_veiculo_maquina_carreta;
        partial void Oncodi_veiculo_maquina_carretaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_veiculo_maquina_carretaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_motorista
        {
            get
            {
                return _nome_motorista;
            }
            set
            {
                Onnome_motoristaChanging(value);
                ReportPropertyChanging("nome_motorista");
                _nome_motorista = StructuralObject.SetValidValue(value, true, "nome_motorista");
                ReportPropertyChanged("nome_motorista");
                Onnome_motoristaChanged();
            }
        }
        private global::System.String _nome_motorista;
        partial void Onnome_motoristaChanging(global::System.String value);
        partial void Onnome_motoristaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_mato_extracao
        {
            get
            {
                return _codi_mato_extracao;
            }
            set
            {
                Oncodi_mato_extracaoChanging(value);
                ReportPropertyChanging("codi_mato_extracao");
                _codi_mato_extracao = StructuralObject.SetValidValue(value, "codi_mato_extracao");
                ReportPropertyChanged("codi_mato_extracao");
                Oncodi_mato_extracaoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_mato_extracao;
        partial void Oncodi_mato_extracaoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_mato_extracaoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_patio_estoque_tora
        {
            get
            {
                return _codi_patio_estoque_tora;
            }
            set
            {
                Oncodi_patio_estoque_toraChanging(value);
                ReportPropertyChanging("codi_patio_estoque_tora");
                _codi_patio_estoque_tora = StructuralObject.SetValidValue(value, "codi_patio_estoque_tora");
                ReportPropertyChanged("codi_patio_estoque_tora");
                Oncodi_patio_estoque_toraChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_patio_estoque_tora;
        partial void Oncodi_patio_estoque_toraChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_patio_estoque_toraChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> qtde_tora_carga
        {
            get
            {
                return _qtde_tora_carga;
            }
            set
            {
                Onqtde_tora_cargaChanging(value);
                ReportPropertyChanging("qtde_tora_carga");
                _qtde_tora_carga = StructuralObject.SetValidValue(value, "qtde_tora_carga");
                ReportPropertyChanged("qtde_tora_carga");
                Onqtde_tora_cargaChanged();
            }
        }
        private Nullable<global::System.Int32> _qtde_tora_carga;
        partial void Onqtde_tora_cargaChanging(Nullable<global::System.Int32> value);
        partial void Onqtde_tora_cargaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_cubico_aritmetico_carga
        {
            get
            {
                return _metr_cubico_aritmetico_carga;
            }
            set
            {
                Onmetr_cubico_aritmetico_cargaChanging(value);
                ReportPropertyChanging("metr_cubico_aritmetico_carga");
                _metr_cubico_aritmetico_carga = StructuralObject.SetValidValue(value, "metr_cubico_aritmetico_carga");
                ReportPropertyChanged("metr_cubico_aritmetico_carga");
                Onmetr_cubico_aritmetico_cargaChanged();
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_aritmetico_carga;
        partial void Onmetr_cubico_aritmetico_cargaChanging(Nullable<global::System.Decimal> value);
        partial void Onmetr_cubico_aritmetico_cargaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_cubico_geometrico_carga
        {
            get
            {
                return _metr_cubico_geometrico_carga;
            }
            set
            {
                Onmetr_cubico_geometrico_cargaChanging(value);
                ReportPropertyChanging("metr_cubico_geometrico_carga");
                _metr_cubico_geometrico_carga = StructuralObject.SetValidValue(value, "metr_cubico_geometrico_carga");
                ReportPropertyChanged("metr_cubico_geometrico_carga");
                Onmetr_cubico_geometrico_cargaChanged();
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_geometrico_carga;
        partial void Onmetr_cubico_geometrico_cargaChanging(Nullable<global::System.Decimal> value);
        partial void Onmetr_cubico_geometrico_cargaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal metr_cubico_geometrico_amb
        {
            get
            {
                return _metr_cubico_geometrico_amb;
            }
            set
            {
                Onmetr_cubico_geometrico_ambChanging(value);
                ReportPropertyChanging("metr_cubico_geometrico_amb");
                _metr_cubico_geometrico_amb = StructuralObject.SetValidValue(value, "metr_cubico_geometrico_amb");
                ReportPropertyChanged("metr_cubico_geometrico_amb");
                Onmetr_cubico_geometrico_ambChanged();
            }
        }
        private global::System.Decimal _metr_cubico_geometrico_amb;
        partial void Onmetr_cubico_geometrico_ambChanging(global::System.Decimal value);
        partial void Onmetr_cubico_geometrico_ambChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> fret_por_metro_cubico
        {
            get
            {
                return _fret_por_metro_cubico;
            }
            set
            {
                Onfret_por_metro_cubicoChanging(value);
                ReportPropertyChanging("fret_por_metro_cubico");
                _fret_por_metro_cubico = StructuralObject.SetValidValue(value, "fret_por_metro_cubico");
                ReportPropertyChanged("fret_por_metro_cubico");
                Onfret_por_metro_cubicoChanged();
            }
        }
        private Nullable<global::System.Decimal> _fret_por_metro_cubico;
        partial void Onfret_por_metro_cubicoChanging(Nullable<global::System.Decimal> value);
        partial void Onfret_por_metro_cubicoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> fret_total
        {
            get
            {
                return _fret_total;
            }
            set
            {
                Onfret_totalChanging(value);
                ReportPropertyChanging("fret_total");
                _fret_total = StructuralObject.SetValidValue(value, "fret_total");
                ReportPropertyChanged("fret_total");
                Onfret_totalChanged();
            }
        }
        private Nullable<global::System.Decimal> _fret_total;
        partial void Onfret_totalChanging(Nullable<global::System.Decimal> value);
        partial void Onfret_totalChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> prec_por_metro_cubico
        {
            get
            {
                return _prec_por_metro_cubico;
            }
            set
            {
                Onprec_por_metro_cubicoChanging(value);
                ReportPropertyChanging("prec_por_metro_cubico");
                _prec_por_metro_cubico = StructuralObject.SetValidValue(value, "prec_por_metro_cubico");
                ReportPropertyChanged("prec_por_metro_cubico");
                Onprec_por_metro_cubicoChanged();
            }
        }
        private Nullable<global::System.Decimal> _prec_por_metro_cubico;
        partial void Onprec_por_metro_cubicoChanging(Nullable<global::System.Decimal> value);
        partial void Onprec_por_metro_cubicoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> prec_total
        {
            get
            {
                return _prec_total;
            }
            set
            {
                Onprec_totalChanging(value);
                ReportPropertyChanging("prec_total");
                _prec_total = StructuralObject.SetValidValue(value, "prec_total");
                ReportPropertyChanged("prec_total");
                Onprec_totalChanged();
            }
        }
        private Nullable<global::System.Decimal> _prec_total;
        partial void Onprec_totalChanging(Nullable<global::System.Decimal> value);
        partial void Onprec_totalChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                Oncodi_relacionamentoChanging(value);
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
                Oncodi_relacionamentoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamentoChanged();

        #endregion

    }
}
