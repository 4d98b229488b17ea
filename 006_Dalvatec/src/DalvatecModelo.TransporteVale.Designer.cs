namespace Dalvatec
{
    #region Entidades
    /// <summary>
    /// No Metadoc comments were found for this EntityType.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_transporte_carga")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_transporte_carga : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_transporte_carga object.
        /// </summary>
        /// <param name="codi_transporte_carga">Initial value of the codi_transporte_carga property.</param>
        /// <param name="codi_st_icms">Initial value of the codi_st_icms property.</param>
        public static ralritor_transporte_carga Createsupra_transporte_carga(global::System.Int32 codi_transporte_carga, global::System.Int16 codi_st_icms)
        {
            ralritor_transporte_carga ralritor_transporte_carga = new ralritor_transporte_carga();
            ralritor_transporte_carga.codi_transporte_carga = codi_transporte_carga;
            ralritor_transporte_carga.codi_st_icms = codi_st_icms;
            return ralritor_transporte_carga;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_transporte_carga
        {
            get
            {
                return _codi_transporte_carga;
            }
            set
            {
                if (_codi_transporte_carga != value)
                {
                    Oncodi_transporte_cargaChanging(value);
                    ReportPropertyChanging("codi_transporte_carga");
                    _codi_transporte_carga = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_transporte_carga");
                    ReportPropertyChanged("codi_transporte_carga");
                    Oncodi_transporte_cargaChanged();
                }
            }
        }
        private global::System.Int32 _codi_transporte_carga;
        partial void Oncodi_transporte_cargaChanging(global::System.Int32 value);
        partial void Oncodi_transporte_cargaChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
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
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_conhecimento
        {
            get
            {
                return _nume_conhecimento;
            }
            set
            {
                Onume_conhecimentoChanging(value);
                ReportPropertyChanging("nume_conhecimento");
                _nume_conhecimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_conhecimento");
                ReportPropertyChanged("nume_conhecimento");
                Onume_conhecimentoChanged();
            }
        }
        private global::System.String _nume_conhecimento;
        partial void Onume_conhecimentoChanging(global::System.String value);
        partial void Onume_conhecimentoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_serie
        {
            get
            {
                return _nume_serie;
            }
            set
            {
                Onume_serieChanging(value);
                ReportPropertyChanging("nume_serie");
                _nume_serie = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_serie");
                ReportPropertyChanged("nume_serie");
                Onume_serieChanged();
            }
        }
        private global::System.String _nume_serie;
        partial void Onume_serieChanging(global::System.String value);
        partial void Onume_serieChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_subserie
        {
            get
            {
                return _nume_subserie;
            }
            set
            {
                Onume_subserieChanging(value);
                ReportPropertyChanging("nume_subserie");
                _nume_subserie = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_subserie");
                ReportPropertyChanged("nume_subserie");
                Onume_subserieChanged();
            }
        }
        private global::System.String _nume_subserie;
        partial void Onume_subserieChanging(global::System.String value);
        partial void Onume_subserieChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_emissao
        {
            get
            {
                return _data_emissao;
            }
            set
            {
                Ondata_emissaoChanging(value);
                ReportPropertyChanging("data_emissao");
                _data_emissao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_emissao");
                ReportPropertyChanged("data_emissao");
                Ondata_emissaoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_emissao;
        partial void Ondata_emissaoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_emissaoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_entrada
        {
            get
            {
                return _data_entrada;
            }
            set
            {
                Ondata_entradaChanging(value);
                ReportPropertyChanging("data_entrada");
                _data_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_entrada");
                ReportPropertyChanged("data_entrada");
                Ondata_entradaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_entrada;
        partial void Ondata_entradaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_entradaChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_sped
        {
            get
            {
                return _data_sped;
            }
            set
            {
                Ondata_spedChanging(value);
                ReportPropertyChanging("data_sped");
                _data_sped = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_sped");
                ReportPropertyChanged("data_sped");
                Ondata_spedChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_sped;
        partial void Ondata_spedChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_spedChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String form_pagamento
        {
            get
            {
                return _form_pagamento;
            }
            set
            {
                Onform_pagamentoChanging(value);
                ReportPropertyChanging("form_pagamento");
                _form_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "form_pagamento");
                ReportPropertyChanged("form_pagamento");
                Onform_pagamentoChanged();
            }
        }
        private global::System.String _form_pagamento;
        partial void Onform_pagamentoChanging(global::System.String value);
        partial void Onform_pagamentoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String mode_transporte
        {
            get
            {
                return _mode_transporte;
            }
            set
            {
                Onmode_transporteChanging(value);
                ReportPropertyChanging("mode_transporte");
                _mode_transporte = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "mode_transporte");
                ReportPropertyChanged("mode_transporte");
                Onmode_transporteChanged();
            }
        }
        private global::System.String _mode_transporte;
        partial void Onmode_transporteChanging(global::System.String value);
        partial void Onmode_transporteChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_transportadora
        {
            get
            {
                return _codi_transportadora;
            }
            set
            {
                Oncodi_transportadoraChanging(value);
                ReportPropertyChanging("codi_transportadora");
                _codi_transportadora = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_transportadora");
                ReportPropertyChanged("codi_transportadora");
                Oncodi_transportadoraChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_transportadora;
        partial void Oncodi_transportadoraChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_transportadoraChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_municipio_origem
        {
            get
            {
                return _codi_municipio_origem;
            }
            set
            {
                Oncodi_municipio_origemChanging(value);
                ReportPropertyChanging("codi_municipio_origem");
                _codi_municipio_origem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_municipio_origem");
                ReportPropertyChanged("codi_municipio_origem");
                Oncodi_municipio_origemChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_municipio_origem;
        partial void Oncodi_municipio_origemChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_municipio_origemChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_municipio_destino
        {
            get
            {
                return _codi_municipio_destino;
            }
            set
            {
                Oncodi_municipio_destinoChanging(value);
                ReportPropertyChanging("codi_municipio_destino");
                _codi_municipio_destino = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_municipio_destino");
                ReportPropertyChanged("codi_municipio_destino");
                Oncodi_municipio_destinoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_municipio_destino;
        partial void Oncodi_municipio_destinoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_municipio_destinoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_cfop
        {
            get
            {
                return _codi_cfop;
            }
            set
            {
                Oncodi_cfopChanging(value);
                ReportPropertyChanging("codi_cfop");
                _codi_cfop = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cfop");
                ReportPropertyChanged("codi_cfop");
                Oncodi_cfopChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_cfop;
        partial void Oncodi_cfopChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_cfopChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_st_icms
        {
            get
            {
                return _codi_st_icms;
            }
            set
            {
                Oncodi_st_icmsChanging(value);
                ReportPropertyChanging("codi_st_icms");
                _codi_st_icms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_st_icms");
                ReportPropertyChanged("codi_st_icms");
                Oncodi_st_icmsChanged();
            }
        }
        private global::System.Int16 _codi_st_icms;
        partial void Oncodi_st_icmsChanging(global::System.Int16 value);
        partial void Oncodi_st_icmsChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_chave
        {
            get
            {
                return _nume_chave;
            }
            set
            {
                Onnume_chaveChanging(value);
                ReportPropertyChanging("nume_chave");
                _nume_chave = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_chave");
                ReportPropertyChanged("nume_chave");
                Onnume_chaveChanged();
            }
        }
        private global::System.String _nume_chave;
        partial void Onnume_chaveChanging(global::System.String value);
        partial void Onnume_chaveChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_frete
        {
            get
            {
                return _valo_frete;
            }
            set
            {
                Onvalo_freteChanging(value);
                ReportPropertyChanging("valo_frete");
                _valo_frete = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_frete");
                ReportPropertyChanged("valo_frete");
                Onvalo_freteChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_frete;
        partial void Onvalo_freteChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_freteChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_adicionais
        {
            get
            {
                return _valo_adicionais;
            }
            set
            {
                Onvalo_adicionaisChanging(value);
                ReportPropertyChanging("valo_adicionais");
                _valo_adicionais = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_adicionais");
                ReportPropertyChanged("valo_adicionais");
                Onvalo_adicionaisChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_adicionais;
        partial void Onvalo_adicionaisChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_adicionaisChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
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
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_base_calculo
        {
            get
            {
                return _valo_base_calculo;
            }
            set
            {
                Onvalo_base_calculoChanging(value);
                ReportPropertyChanging("valo_base_calculo");
                _valo_base_calculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_base_calculo");
                ReportPropertyChanged("valo_base_calculo");
                Onvalo_base_calculoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_base_calculo;
        partial void Onvalo_base_calculoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_base_calculoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_icms
        {
            get
            {
                return _valo_icms;
            }
            set
            {
                Onvalo_icmsChanging(value);
                ReportPropertyChanging("valo_icms");
                _valo_icms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_icms");
                ReportPropertyChanged("valo_icms");
                Onvalo_icmsChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_icms;
        partial void Onvalo_icmsChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_icmsChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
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

        #endregion

    }

    /// <summary>
    /// No Metadoc comments were found for this EntityType.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_vale_credito")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_vale_credito : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_vale_credito object.
        /// </summary>
        /// <param name="codi_ralritor_vale_credito">Initial value of the codi_ralritor_vale_credito property.</param>
        /// <param name="valo_vale_credito">Initial value of the valo_vale_credito property.</param>
        public static ralritor_vale_credito Createsupra_vale_credito(global::System.Int32 codi_ralritor_vale_credito, global::System.Decimal valo_vale_credito)
        {
            ralritor_vale_credito ralritor_vale_credito = new ralritor_vale_credito();
            ralritor_vale_credito.codi_ralritor_vale_credito = codi_ralritor_vale_credito;
            ralritor_vale_credito.valo_vale_credito = valo_vale_credito;
            return ralritor_vale_credito;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_ralritor_vale_credito
        {
            get
            {
                return _codi_ralritor_vale_credito;
            }
            set
            {
                if (_codi_ralritor_vale_credito != value)
                {
                    Oncodi_ralritor_vale_creditoChanging(value);
                    ReportPropertyChanging("codi_ralritor_vale_credito");
                    _codi_ralritor_vale_credito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_ralritor_vale_credito");
                    ReportPropertyChanged("codi_ralritor_vale_credito");
                    Oncodi_ralritor_vale_creditoChanged();
                }
            }
        }
        private global::System.Int32 _codi_ralritor_vale_credito;
        partial void Oncodi_ralritor_vale_creditoChanging(global::System.Int32 value);
        partial void Oncodi_ralritor_vale_creditoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_empresa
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
        private global::System.Nullable<global::System.Int32> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_venda
        {
            get
            {
                return _codi_venda;
            }
            set
            {
                Oncodi_vendaChanging(value);
                ReportPropertyChanging("codi_venda");
                _codi_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda");
                ReportPropertyChanged("codi_venda");
                Oncodi_vendaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_venda;
        partial void Oncodi_vendaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_vendaChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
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
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_baixa
        {
            get
            {
                return _data_baixa;
            }
            set
            {
                Ondata_baixaChanging(value);
                ReportPropertyChanging("data_baixa");
                _data_baixa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_baixa");
                ReportPropertyChanged("data_baixa");
                Ondata_baixaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_baixa;
        partial void Ondata_baixaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_baixaChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_venda_baixa
        {
            get
            {
                return _codi_venda_baixa;
            }
            set
            {
                Oncodi_venda_baixaChanging(value);
                ReportPropertyChanging("codi_venda_baixa");
                _codi_venda_baixa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda_baixa");
                ReportPropertyChanged("codi_venda_baixa");
                Oncodi_venda_baixaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_venda_baixa;
        partial void Oncodi_venda_baixaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_venda_baixaChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_receber_baixa
        {
            get
            {
                return _codi_conta_receber_baixa;
            }
            set
            {
                Oncodi_conta_receber_baixaChanging(value);
                ReportPropertyChanging("codi_conta_receber_baixa");
                _codi_conta_receber_baixa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_receber_baixa");
                ReportPropertyChanged("codi_conta_receber_baixa");
                Oncodi_conta_receber_baixaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_receber_baixa;
        partial void Oncodi_conta_receber_baixaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_conta_receber_baixaChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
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
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_usuario_baixa
        {
            get
            {
                return _codi_usuario_baixa;
            }
            set
            {
                Oncodi_usuario_baixaChanging(value);
                ReportPropertyChanging("codi_usuario_baixa");
                _codi_usuario_baixa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_usuario_baixa");
                ReportPropertyChanged("codi_usuario_baixa");
                Oncodi_usuario_baixaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_usuario_baixa;
        partial void Oncodi_usuario_baixaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_usuario_baixaChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_vale_credito
        {
            get
            {
                return _valo_vale_credito;
            }
            set
            {
                Onvalo_vale_creditoChanging(value);
                ReportPropertyChanging("valo_vale_credito");
                _valo_vale_credito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_vale_credito");
                ReportPropertyChanged("valo_vale_credito");
                Onvalo_vale_creditoChanged();
            }
        }
        private global::System.Decimal _valo_vale_credito;
        partial void Onvalo_vale_creditoChanging(global::System.Decimal value);
        partial void Onvalo_vale_creditoChanged();

        #endregion

    }

    /// <summary>
    /// No Metadoc comments were found for this EntityType.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_veiculo_cliente")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_veiculo_cliente : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_veiculo_cliente object.
        /// </summary>
        /// <param name="codi_veiculo_cliente">Initial value of the codi_veiculo_cliente property.</param>
        /// <param name="tipo_motor_veiculo">Initial value of the tipo_motor_veiculo property.</param>
        /// <param name="afab_veiculo">Initial value of the afab_veiculo property.</param>
        /// <param name="amod_veiculo">Initial value of the amod_veiculo property.</param>
        /// <param name="veic_km_cadastro">Initial value of the veic_km_cadastro property.</param>
        /// <param name="veic_km_movimento">Initial value of the veic_km_movimento property.</param>
        public static ralritor_veiculo_cliente Createsupra_veiculo_cliente(global::System.Int32 codi_veiculo_cliente, global::System.SByte tipo_motor_veiculo, global::System.Int16 afab_veiculo, global::System.Int16 amod_veiculo, global::System.Int32 veic_km_cadastro, global::System.Int32 veic_km_movimento)
        {
            ralritor_veiculo_cliente ralritor_veiculo_cliente = new ralritor_veiculo_cliente();
            ralritor_veiculo_cliente.codi_veiculo_cliente = codi_veiculo_cliente;
            ralritor_veiculo_cliente.tipo_motor_veiculo = tipo_motor_veiculo;
            ralritor_veiculo_cliente.afab_veiculo = afab_veiculo;
            ralritor_veiculo_cliente.amod_veiculo = amod_veiculo;
            ralritor_veiculo_cliente.veic_km_cadastro = veic_km_cadastro;
            ralritor_veiculo_cliente.veic_km_movimento = veic_km_movimento;
            return ralritor_veiculo_cliente;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_veiculo_cliente
        {
            get
            {
                return _codi_veiculo_cliente;
            }
            set
            {
                if (_codi_veiculo_cliente != value)
                {
                    Oncodi_veiculo_clienteChanging(value);
                    ReportPropertyChanging("codi_veiculo_cliente");
                    _codi_veiculo_cliente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_veiculo_cliente");
                    ReportPropertyChanged("codi_veiculo_cliente");
                    Oncodi_veiculo_clienteChanged();
                }
            }
        }
        private global::System.Int32 _codi_veiculo_cliente;
        partial void Oncodi_veiculo_clienteChanging(global::System.Int32 value);
        partial void Oncodi_veiculo_clienteChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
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
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String plac_veiculo
        {
            get
            {
                return _plac_veiculo;
            }
            set
            {
                Onplac_veiculoChanging(value);
                ReportPropertyChanging("plac_veiculo");
                _plac_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "plac_veiculo");
                ReportPropertyChanged("plac_veiculo");
                Onplac_veiculoChanged();
            }
        }
        private global::System.String _plac_veiculo;
        partial void Onplac_veiculoChanging(global::System.String value);
        partial void Onplac_veiculoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_veiculo
        {
            get
            {
                return _tipo_veiculo;
            }
            set
            {
                Ontipo_veiculoChanging(value);
                ReportPropertyChanging("tipo_veiculo");
                _tipo_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_veiculo");
                ReportPropertyChanged("tipo_veiculo");
                Ontipo_veiculoChanged();
            }
        }
        private global::System.String _tipo_veiculo;
        partial void Ontipo_veiculoChanging(global::System.String value);
        partial void Ontipo_veiculoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_veiculo_fabricante
        {
            get
            {
                return _codi_veiculo_fabricante;
            }
            set
            {
                Oncodi_veiculo_fabricanteChanging(value);
                ReportPropertyChanging("codi_veiculo_fabricante");
                _codi_veiculo_fabricante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_veiculo_fabricante");
                ReportPropertyChanged("codi_veiculo_fabricante");
                Oncodi_veiculo_fabricanteChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_veiculo_fabricante;
        partial void Oncodi_veiculo_fabricanteChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_veiculo_fabricanteChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_veiculo_modelo
        {
            get
            {
                return _codi_veiculo_modelo;
            }
            set
            {
                Oncodi_veiculo_modeloChanging(value);
                ReportPropertyChanging("codi_veiculo_modelo");
                _codi_veiculo_modelo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_veiculo_modelo");
                ReportPropertyChanged("codi_veiculo_modelo");
                Oncodi_veiculo_modeloChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_veiculo_modelo;
        partial void Oncodi_veiculo_modeloChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_veiculo_modeloChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.SByte tipo_motor_veiculo
        {
            get
            {
                return _tipo_motor_veiculo;
            }
            set
            {
                Ontipo_motor_veiculoChanging(value);
                ReportPropertyChanging("tipo_motor_veiculo");
                _tipo_motor_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "tipo_motor_veiculo");
                ReportPropertyChanged("tipo_motor_veiculo");
                Ontipo_motor_veiculoChanged();
            }
        }
        private global::System.SByte _tipo_motor_veiculo;
        partial void Ontipo_motor_veiculoChanging(global::System.SByte value);
        partial void Ontipo_motor_veiculoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 afab_veiculo
        {
            get
            {
                return _afab_veiculo;
            }
            set
            {
                Onafab_veiculoChanging(value);
                ReportPropertyChanging("afab_veiculo");
                _afab_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "afab_veiculo");
                ReportPropertyChanged("afab_veiculo");
                Onafab_veiculoChanged();
            }
        }
        private global::System.Int16 _afab_veiculo;
        partial void Onafab_veiculoChanging(global::System.Int16 value);
        partial void Onafab_veiculoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 amod_veiculo
        {
            get
            {
                return _amod_veiculo;
            }
            set
            {
                Onamod_veiculoChanging(value);
                ReportPropertyChanging("amod_veiculo");
                _amod_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "amod_veiculo");
                ReportPropertyChanged("amod_veiculo");
                Onamod_veiculoChanged();
            }
        }
        private global::System.Int16 _amod_veiculo;
        partial void Onamod_veiculoChanging(global::System.Int16 value);
        partial void Onamod_veiculoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_combustivel
        {
            get
            {
                return _tipo_combustivel;
            }
            set
            {
                Ontipo_combustivelChanging(value);
                ReportPropertyChanging("tipo_combustivel");
                _tipo_combustivel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_combustivel");
                ReportPropertyChanged("tipo_combustivel");
                Ontipo_combustivelChanged();
            }
        }
        private global::System.String _tipo_combustivel;
        partial void Ontipo_combustivelChanging(global::System.String value);
        partial void Ontipo_combustivelChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_cadastro_veiculo
        {
            get
            {
                return _data_cadastro_veiculo;
            }
            set
            {
                Ondata_cadastro_veiculoChanging(value);
                ReportPropertyChanging("data_cadastro_veiculo");
                _data_cadastro_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_cadastro_veiculo");
                ReportPropertyChanged("data_cadastro_veiculo");
                Ondata_cadastro_veiculoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_cadastro_veiculo;
        partial void Ondata_cadastro_veiculoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_cadastro_veiculoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 veic_km_cadastro
        {
            get
            {
                return _veic_km_cadastro;
            }
            set
            {
                Onveic_km_cadastroChanging(value);
                ReportPropertyChanging("veic_km_cadastro");
                _veic_km_cadastro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "veic_km_cadastro");
                ReportPropertyChanged("veic_km_cadastro");
                Onveic_km_cadastroChanged();
            }
        }
        private global::System.Int32 _veic_km_cadastro;
        partial void Onveic_km_cadastroChanging(global::System.Int32 value);
        partial void Onveic_km_cadastroChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_movimento
        {
            get
            {
                return _data_movimento;
            }
            set
            {
                Ondata_movimentoChanging(value);
                ReportPropertyChanging("data_movimento");
                _data_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_movimento");
                ReportPropertyChanged("data_movimento");
                Ondata_movimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_movimento;
        partial void Ondata_movimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_movimentoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 veic_km_movimento
        {
            get
            {
                return _veic_km_movimento;
            }
            set
            {
                Onveic_km_movimentoChanging(value);
                ReportPropertyChanging("veic_km_movimento");
                _veic_km_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "veic_km_movimento");
                ReportPropertyChanged("veic_km_movimento");
                Onveic_km_movimentoChanged();
            }
        }
        private global::System.Int32 _veic_km_movimento;
        partial void Onveic_km_movimentoChanging(global::System.Int32 value);
        partial void Onveic_km_movimentoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                Oncodi_relacionamentoChanging(value);
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
                Oncodi_relacionamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamentoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_veiculo_cliente
        {
            get
            {
                return _obse_veiculo_cliente;
            }
            set
            {
                Onobse_veiculo_clienteChanging(value);
                ReportPropertyChanging("obse_veiculo_cliente");
                _obse_veiculo_cliente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_veiculo_cliente");
                ReportPropertyChanged("obse_veiculo_cliente");
                Onobse_veiculo_clienteChanged();
            }
        }
        private global::System.String _obse_veiculo_cliente;
        partial void Onobse_veiculo_clienteChanging(global::System.String value);
        partial void Onobse_veiculo_clienteChanged();

        #endregion

    }

    #endregion

}
