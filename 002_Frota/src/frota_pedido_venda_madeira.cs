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
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_pedido_venda_madeira")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_pedido_venda_madeira : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new frota_pedido_venda_madeira object.
        /// </summary>
        /// <param name="codi_pedido_venda_madeira">Initial value of the codi_pedido_venda_madeira property.</param>
        public static frota_pedido_venda_madeira Createfrota_pedido_venda_madeira(global::System.Int32 codi_pedido_venda_madeira)
        {
            frota_pedido_venda_madeira frota_pedido_venda_madeira = new frota_pedido_venda_madeira();
            frota_pedido_venda_madeira.codi_pedido_venda_madeira = codi_pedido_venda_madeira;
            return frota_pedido_venda_madeira;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_pedido_venda_madeira
        {
            get
            {
                return _codi_pedido_venda_madeira;
            }
            set
            {
                if (_codi_pedido_venda_madeira != value)
                {
                    Oncodi_pedido_venda_madeiraChanging(value);
                    ReportPropertyChanging("codi_pedido_venda_madeira");
                    _codi_pedido_venda_madeira = StructuralObject.SetValidValue(value, "codi_pedido_venda_madeira");
                    ReportPropertyChanged("codi_pedido_venda_madeira");
                    Oncodi_pedido_venda_madeiraChanged();
                }
            }
        }
        private global::System.Int32 _codi_pedido_venda_madeira;
        partial void Oncodi_pedido_venda_madeiraChanging(global::System.Int32 value);
        partial void Oncodi_pedido_venda_madeiraChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_pedido_venda
        {
            get
            {
                return _nume_pedido_venda;
            }
            set
            {
                Onnume_pedido_vendaChanging(value);
                ReportPropertyChanging("nume_pedido_venda");
                _nume_pedido_venda = StructuralObject.SetValidValue(value, true, "nume_pedido_venda");
                ReportPropertyChanged("nume_pedido_venda");
                Onnume_pedido_vendaChanged();
            }
        }
        private global::System.String _nume_pedido_venda;
        partial void Onnume_pedido_vendaChanging(global::System.String value);
        partial void Onnume_pedido_vendaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_forma_pagamento
        {
            get
            {
                return _codi_forma_pagamento;
            }
            set
            {
                Oncodi_forma_pagamentoChanging(value);
                ReportPropertyChanging("codi_forma_pagamento");
                _codi_forma_pagamento = StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                ReportPropertyChanged("codi_forma_pagamento");
                Oncodi_forma_pagamentoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_forma_pagamento;
        partial void Oncodi_forma_pagamentoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_forma_pagamentoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_forma_pagamento
        {
            get
            {
                return _desc_forma_pagamento;
            }
            set
            {
                Ondesc_forma_pagamentoChanging(value);
                ReportPropertyChanging("desc_forma_pagamento");
                _desc_forma_pagamento = StructuralObject.SetValidValue(value, true, "desc_forma_pagamento");
                ReportPropertyChanged("desc_forma_pagamento");
                Ondesc_forma_pagamentoChanged();
            }
        }
        private global::System.String _desc_forma_pagamento;
        partial void Ondesc_forma_pagamentoChanging(global::System.String value);
        partial void Ondesc_forma_pagamentoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_pedido_venda
        {
            get
            {
                return _data_pedido_venda;
            }
            set
            {
                Ondata_pedido_vendaChanging(value);
                ReportPropertyChanging("data_pedido_venda");
                _data_pedido_venda = StructuralObject.SetValidValue(value, "data_pedido_venda");
                ReportPropertyChanged("data_pedido_venda");
                Ondata_pedido_vendaChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_pedido_venda;
        partial void Ondata_pedido_vendaChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_pedido_vendaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.TimeSpan> hora_pedido_venda
        {
            get
            {
                return _hora_pedido_venda;
            }
            set
            {
                Onhora_pedido_vendaChanging(value);
                ReportPropertyChanging("hora_pedido_venda");
                _hora_pedido_venda = StructuralObject.SetValidValue(value, "hora_pedido_venda");
                ReportPropertyChanged("hora_pedido_venda");
                Onhora_pedido_vendaChanged();
            }
        }
        private Nullable<global::System.TimeSpan> _hora_pedido_venda;
        partial void Onhora_pedido_vendaChanging(Nullable<global::System.TimeSpan> value);
        partial void Onhora_pedido_vendaChanged();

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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_vendedor_representante
        {
            get
            {
                return _codi_vendedor_representante;
            }
            set
            {
                Oncodi_vendedor_representanteChanging(value);
                ReportPropertyChanging("codi_vendedor_representante");
                _codi_vendedor_representante = StructuralObject.SetValidValue(value, "codi_vendedor_representante");
                ReportPropertyChanged("codi_vendedor_representante");
                Oncodi_vendedor_representanteChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_vendedor_representante;
        partial void Oncodi_vendedor_representanteChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_vendedor_representanteChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_pedido_representante
        {
            get
            {
                return _nume_pedido_representante;
            }
            set
            {
                Onnume_pedido_representanteChanging(value);
                ReportPropertyChanging("nume_pedido_representante");
                _nume_pedido_representante = StructuralObject.SetValidValue(value, true, "nume_pedido_representante");
                ReportPropertyChanged("nume_pedido_representante");
                Onnume_pedido_representanteChanged();
            }
        }
        private global::System.String _nume_pedido_representante;
        partial void Onnume_pedido_representanteChanging(global::System.String value);
        partial void Onnume_pedido_representanteChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_carga_aceito
        {
            get
            {
                return _tipo_carga_aceito;
            }
            set
            {
                Ontipo_carga_aceitoChanging(value);
                ReportPropertyChanging("tipo_carga_aceito");
                _tipo_carga_aceito = StructuralObject.SetValidValue(value, true, "tipo_carga_aceito");
                ReportPropertyChanged("tipo_carga_aceito");
                Ontipo_carga_aceitoChanged();
            }
        }
        private global::System.String _tipo_carga_aceito;
        partial void Ontipo_carga_aceitoChanging(global::System.String value);
        partial void Ontipo_carga_aceitoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_usuario_responsavel
        {
            get
            {
                return _codi_usuario_responsavel;
            }
            set
            {
                Oncodi_usuario_responsavelChanging(value);
                ReportPropertyChanging("codi_usuario_responsavel");
                _codi_usuario_responsavel = StructuralObject.SetValidValue(value, "codi_usuario_responsavel");
                ReportPropertyChanged("codi_usuario_responsavel");
                Oncodi_usuario_responsavelChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_usuario_responsavel;
        partial void Oncodi_usuario_responsavelChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_usuario_responsavelChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _valo_bruto = StructuralObject.SetValidValue(value, "valo_bruto");
                ReportPropertyChanged("valo_bruto");
                Onvalo_brutoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_bruto;
        partial void Onvalo_brutoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_brutoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_desconto
        {
            get
            {
                return _perc_desconto;
            }
            set
            {
                Onperc_descontoChanging(value);
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
                Onperc_descontoChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto;
        partial void Onperc_descontoChanging(Nullable<global::System.Decimal> value);
        partial void Onperc_descontoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                Onvalo_descontoChanging(value);
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
                Onvalo_descontoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_desconto;
        partial void Onvalo_descontoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_descontoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_liquido
        {
            get
            {
                return _valo_liquido;
            }
            set
            {
                Onvalo_liquidoChanging(value);
                ReportPropertyChanging("valo_liquido");
                _valo_liquido = StructuralObject.SetValidValue(value, "valo_liquido");
                ReportPropertyChanged("valo_liquido");
                Onvalo_liquidoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_liquido;
        partial void Onvalo_liquidoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_liquidoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_pedido_venda
        {
            get
            {
                return _obse_pedido_venda;
            }
            set
            {
                Onobse_pedido_vendaChanging(value);
                ReportPropertyChanging("obse_pedido_venda");
                _obse_pedido_venda = StructuralObject.SetValidValue(value, true, "obse_pedido_venda");
                ReportPropertyChanged("obse_pedido_venda");
                Onobse_pedido_vendaChanged();
            }
        }
        private global::System.String _obse_pedido_venda;
        partial void Onobse_pedido_vendaChanging(global::System.String value);
        partial void Onobse_pedido_vendaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_previsao_carregamento
        {
            get
            {
                return _data_previsao_carregamento;
            }
            set
            {
                Ondata_previsao_carregamentoChanging(value);
                ReportPropertyChanging("data_previsao_carregamento");
                _data_previsao_carregamento = StructuralObject.SetValidValue(value, "data_previsao_carregamento");
                ReportPropertyChanged("data_previsao_carregamento");
                Ondata_previsao_carregamentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_previsao_carregamento;
        partial void Ondata_previsao_carregamentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_previsao_carregamentoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_frete
        {
            get
            {
                return _tipo_frete;
            }
            set
            {
                Ontipo_freteChanging(value);
                ReportPropertyChanging("tipo_frete");
                _tipo_frete = StructuralObject.SetValidValue(value, true, "tipo_frete");
                ReportPropertyChanged("tipo_frete");
                Ontipo_freteChanged();
            }
        }
        private global::System.String _tipo_frete;
        partial void Ontipo_freteChanging(global::System.String value);
        partial void Ontipo_freteChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_frete_unitario
        {
            get
            {
                return _valo_frete_unitario;
            }
            set
            {
                Onvalo_frete_unitarioChanging(value);
                ReportPropertyChanging("valo_frete_unitario");
                _valo_frete_unitario = StructuralObject.SetValidValue(value, "valo_frete_unitario");
                ReportPropertyChanged("valo_frete_unitario");
                Onvalo_frete_unitarioChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_frete_unitario;
        partial void Onvalo_frete_unitarioChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_frete_unitarioChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String stat_pedido_venda
        {
            get
            {
                return _stat_pedido_venda;
            }
            set
            {
                Onstat_pedido_vendaChanging(value);
                ReportPropertyChanging("stat_pedido_venda");
                _stat_pedido_venda = StructuralObject.SetValidValue(value, true, "stat_pedido_venda");
                ReportPropertyChanged("stat_pedido_venda");
                Onstat_pedido_vendaChanged();
            }
        }
        private global::System.String _stat_pedido_venda;
        partial void Onstat_pedido_vendaChanging(global::System.String value);
        partial void Onstat_pedido_vendaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_romaneio_carga_madeira
        {
            get
            {
                return _codi_romaneio_carga_madeira;
            }
            set
            {
                Oncodi_romaneio_carga_madeiraChanging(value);
                ReportPropertyChanging("codi_romaneio_carga_madeira");
                _codi_romaneio_carga_madeira = StructuralObject.SetValidValue(value, "codi_romaneio_carga_madeira");
                ReportPropertyChanged("codi_romaneio_carga_madeira");
                Oncodi_romaneio_carga_madeiraChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_romaneio_carga_madeira;
        partial void Oncodi_romaneio_carga_madeiraChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_romaneio_carga_madeiraChanged();

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_pedido_venda_madeirafrota_pedido_venda_madeira_item", "frota_pedido_venda_madeira_item")]
        public EntityCollection<frota_pedido_venda_madeira_item> frota_pedido_venda_madeira_item
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<frota_pedido_venda_madeira_item>("FrotaModelo.frota_pedido_venda_madeirafrota_pedido_venda_madeira_item", "frota_pedido_venda_madeira_item");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<frota_pedido_venda_madeira_item>("FrotaModelo.frota_pedido_venda_madeirafrota_pedido_venda_madeira_item", "frota_pedido_venda_madeira_item", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_pedido_venda_madeirageral_relacionamento", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.frota_pedido_venda_madeirageral_relacionamento", "geral_relacionamento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.frota_pedido_venda_madeirageral_relacionamento", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.frota_pedido_venda_madeirageral_relacionamento", "geral_relacionamento");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("FrotaModelo.frota_pedido_venda_madeirageral_relacionamento", "geral_relacionamento", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_pedido_venda_madeirageral_vendedor_representante", "geral_vendedor_representante")]
        public geral_vendedor_representante geral_vendedor_representante
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_vendedor_representante>("FrotaModelo.frota_pedido_venda_madeirageral_vendedor_representante", "geral_vendedor_representante").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_vendedor_representante>("FrotaModelo.frota_pedido_venda_madeirageral_vendedor_representante", "geral_vendedor_representante").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_vendedor_representante> geral_vendedor_representanteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_vendedor_representante>("FrotaModelo.frota_pedido_venda_madeirageral_vendedor_representante", "geral_vendedor_representante");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_vendedor_representante>("FrotaModelo.frota_pedido_venda_madeirageral_vendedor_representante", "geral_vendedor_representante", value);
                }
            }
        }

        #endregion

    }
}
