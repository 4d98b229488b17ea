namespace Dalvatec
{
    #region 실체
    /// <summary>
    /// 제품 출고 트랜젝션
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_romaneio_carga_atacado")]
    public class dalvatec_romaneio_carga_atacado : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 팩토리 메서드
        
        /// <summary>
        /// 새 dalvatec_romaneio_carga_atacado 개체를 만듭니다.
        /// </summary>
        /// <param name="codi_romaneio_carga_atacado">codi_romaneio_carga_atacado 속성의 초기 값입니다.</param>
        public static dalvatec_romaneio_carga_atacado Createsawer_romaneio_carga_atacado(global::System.Int32 codi_romaneio_carga_atacado)
        {
            dalvatec_romaneio_carga_atacado dalvatec_romaneio_carga_atacado = new dalvatec_romaneio_carga_atacado();
            dalvatec_romaneio_carga_atacado.codi_romaneio_carga_atacado = codi_romaneio_carga_atacado;
            return dalvatec_romaneio_carga_atacado;
        }
        #endregion
        #region 기본 속성
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_romaneio_carga_atacado
        {
            get
            {
                return _codi_romaneio_carga_atacado;
            }
            set
            {
                if (_codi_romaneio_carga_atacado != value)
                {
                    ReportPropertyChanging("codi_romaneio_carga_atacado");
                    _codi_romaneio_carga_atacado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_romaneio_carga_atacado");
                    ReportPropertyChanged("codi_romaneio_carga_atacado");
                }
            }
        }
        private global::System.Int32 _codi_romaneio_carga_atacado;
        private global::System.Int16? _codi_empresa;
        private global::System.Int16? _codi_patio_estoque_madeira_serrada;
        private global::System.DateTime? _data_romaneio_carga_atacado;
        private global::System.Decimal? _metr_cubico_total;
        private global::System.Decimal? _qtde_pecas_total;
        private global::System.Decimal? _peso_carga;
        private global::System.String _obse_romaneio_carga_atacado;
        private global::System.Int32? _nume_nota_fiscal;
        private global::System.Decimal? _metr_linear_total;
        private global::System.Int16? _codi_transportador;
        private global::System.String _nume_romaneio_carga_atacado;
        private global::System.Int32? _codi_pedido_venda_atacado;
        private global::System.String _plac_veiculo;
        private global::System.String _plac_carreta;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16? codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16? codi_patio_estoque_madeira_serrada
        {
            get
            {
                return _codi_patio_estoque_madeira_serrada;
            }
            set
            {
                ReportPropertyChanging("codi_patio_estoque_madeira_serrada");
                _codi_patio_estoque_madeira_serrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_patio_estoque_madeira_serrada");
                ReportPropertyChanged("codi_patio_estoque_madeira_serrada");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime? data_romaneio_carga_atacado
        {
            get
            {
                return _data_romaneio_carga_atacado;
            }
            set
            {
                ReportPropertyChanging("data_romaneio_carga_atacado");
                _data_romaneio_carga_atacado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_romaneio_carga_atacado");
                ReportPropertyChanged("data_romaneio_carga_atacado");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal? metr_cubico_total
        {
            get
            {
                return _metr_cubico_total;
            }
            set
            {
                ReportPropertyChanging("metr_cubico_total");
                _metr_cubico_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "metr_cubico_total");
                ReportPropertyChanged("metr_cubico_total");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal? qtde_pecas_total
        {
            get
            {
                return _qtde_pecas_total;
            }
            set
            {
                ReportPropertyChanging("qtde_pecas_total");
                _qtde_pecas_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_pecas_total");
                ReportPropertyChanged("qtde_pecas_total");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal? peso_carga
        {
            get
            {
                return _peso_carga;
            }
            set
            {
                ReportPropertyChanging("peso_carga");
                _peso_carga = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "peso_carga");
                ReportPropertyChanged("peso_carga");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_romaneio_carga_atacado
        {
            get
            {
                return _obse_romaneio_carga_atacado;
            }
            set
            {
                ReportPropertyChanging("obse_romaneio_carga_atacado");
                _obse_romaneio_carga_atacado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_romaneio_carga_atacado");
                ReportPropertyChanged("obse_romaneio_carga_atacado");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32? nume_nota_fiscal
        {
            get
            {
                return _nume_nota_fiscal;
            }
            set
            {
                ReportPropertyChanging("nume_nota_fiscal");
                _nume_nota_fiscal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nota_fiscal");
                ReportPropertyChanged("nume_nota_fiscal");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal? metr_linear_total
        {
            get
            {
                return _metr_linear_total;
            }
            set
            {
                ReportPropertyChanging("metr_linear_total");
                _metr_linear_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "metr_linear_total");
                ReportPropertyChanged("metr_linear_total");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16? codi_transportador
        {
            get
            {
                return _codi_transportador;
            }
            set
            {
                ReportPropertyChanging("codi_transportador");
                _codi_transportador = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_transportador");
                ReportPropertyChanged("codi_transportador");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_romaneio_carga_atacado
        {
            get
            {
                return _nume_romaneio_carga_atacado;
            }
            set
            {
                ReportPropertyChanging("nume_romaneio_carga_atacado");
                _nume_romaneio_carga_atacado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_romaneio_carga_atacado");
                ReportPropertyChanged("nume_romaneio_carga_atacado");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32? codi_pedido_venda_atacado
        {
            get
            {
                return _codi_pedido_venda_atacado;
            }
            set
            {
                ReportPropertyChanging("codi_pedido_venda_atacado");
                _codi_pedido_venda_atacado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_pedido_venda_atacado");
                ReportPropertyChanged("codi_pedido_venda_atacado");
            }
        }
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
                ReportPropertyChanging("plac_veiculo");
                _plac_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "plac_veiculo");
                ReportPropertyChanged("plac_veiculo");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String plac_carreta
        {
            get
            {
                return _plac_carreta;
            }
            set
            {
                ReportPropertyChanging("plac_carreta");
                _plac_carreta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "plac_carreta");
                ReportPropertyChanged("plac_carreta");
            }
        }
        #endregion
    
        #region 탐색 속성
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_romaneio_carga_atacadosawer_romaneio_carga_atacado_item", "dalvatec_romaneio_carga_atacado_item")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Dalvatec.dalvatec_romaneio_carga_atacado_item> dalvatec_romaneio_carga_atacado_item
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Dalvatec.dalvatec_romaneio_carga_atacado_item>("DalvatecModelo.dalvatec_romaneio_carga_atacadosawer_romaneio_carga_atacado_item", "dalvatec_romaneio_carga_atacado_item");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Dalvatec.dalvatec_romaneio_carga_atacado_item>("DalvatecModelo.dalvatec_romaneio_carga_atacadosawer_romaneio_carga_atacado_item", "dalvatec_romaneio_carga_atacado_item", value);
                }
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_romaneio_carga_atacadosawer_patio_estoque_madeira_serrada", "dalvatec_patio_estoque_madeira_serrada")]
        public global::Dalvatec.dalvatec_patio_estoque_madeira_serrada dalvatec_patio_estoque_madeira_serrada
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_romaneio_carga_atacadosawer_patio_estoque_madeira_serrada", "dalvatec_patio_estoque_madeira_serrada").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_romaneio_carga_atacadosawer_patio_estoque_madeira_serrada", "dalvatec_patio_estoque_madeira_serrada").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.dalvatec_patio_estoque_madeira_serrada> dalvatec_patio_estoque_madeira_serradaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_romaneio_carga_atacadosawer_patio_estoque_madeira_serrada", "dalvatec_patio_estoque_madeira_serrada");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_romaneio_carga_atacadosawer_patio_estoque_madeira_serrada", "dalvatec_patio_estoque_madeira_serrada", value);
                }
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_romaneio_carga_atacadosawer_pedido_venda_atacado", "dalvatec_pedido_venda_atacado")]
        public global::Dalvatec.dalvatec_pedido_venda_atacado dalvatec_pedido_venda_atacado
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_pedido_venda_atacado>("DalvatecModelo.dalvatec_romaneio_carga_atacadosawer_pedido_venda_atacado", "dalvatec_pedido_venda_atacado").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_pedido_venda_atacado>("DalvatecModelo.dalvatec_romaneio_carga_atacadosawer_pedido_venda_atacado", "dalvatec_pedido_venda_atacado").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.dalvatec_pedido_venda_atacado> dalvatec_pedido_venda_atacadoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_pedido_venda_atacado>("DalvatecModelo.dalvatec_romaneio_carga_atacadosawer_pedido_venda_atacado", "dalvatec_pedido_venda_atacado");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.dalvatec_pedido_venda_atacado>("DalvatecModelo.dalvatec_romaneio_carga_atacadosawer_pedido_venda_atacado", "dalvatec_pedido_venda_atacado", value);
                }
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_romaneio_carga_atacadogeral_transportador", "geral_transportador")]
        public global::Dalvatec.geral_transportador geral_transportador
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.geral_transportador>("DalvatecModelo.dalvatec_romaneio_carga_atacadogeral_transportador", "geral_transportador").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.geral_transportador>("DalvatecModelo.dalvatec_romaneio_carga_atacadogeral_transportador", "geral_transportador").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.geral_transportador> geral_transportadorReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.geral_transportador>("DalvatecModelo.dalvatec_romaneio_carga_atacadogeral_transportador", "geral_transportador");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.geral_transportador>("DalvatecModelo.dalvatec_romaneio_carga_atacadogeral_transportador", "geral_transportador", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// 제품 출고 트랜젝션 품목
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_romaneio_carga_atacado_item")]
    public class dalvatec_romaneio_carga_atacado_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 팩토리 메서드
        
        /// <summary>
        /// 새 dalvatec_romaneio_carga_atacado_item 개체를 만듭니다.
        /// </summary>
        /// <param name="codi_romaneio_carga_atacado_item">codi_romaneio_carga_atacado_item 속성의 초기 값입니다.</param>
        public static dalvatec_romaneio_carga_atacado_item Createsawer_romaneio_carga_atacado_item(global::System.Int32 codi_romaneio_carga_atacado_item)
        {
            dalvatec_romaneio_carga_atacado_item dalvatec_romaneio_carga_atacado_item = new dalvatec_romaneio_carga_atacado_item();
            dalvatec_romaneio_carga_atacado_item.codi_romaneio_carga_atacado_item = codi_romaneio_carga_atacado_item;
            return dalvatec_romaneio_carga_atacado_item;
        }
        #endregion
        #region 기본 속성
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_romaneio_carga_atacado_item
        {
            get
            {
                return _codi_romaneio_carga_atacado_item;
            }
            set
            {
                if (_codi_romaneio_carga_atacado_item != value)
                {
                    ReportPropertyChanging("codi_romaneio_carga_atacado_item");
                    _codi_romaneio_carga_atacado_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_romaneio_carga_atacado_item");
                    ReportPropertyChanged("codi_romaneio_carga_atacado_item");
                }
            }
        }
        private global::System.Int32 _codi_romaneio_carga_atacado_item;
        private global::System.Int16? _codi_especie_madeira;
        private global::System.Int16? _codi_madeira_serrada;
        private global::System.Int32? _qtde_pecas_carga;
        private global::System.Decimal? _comp_peca_metro;
        private global::System.Decimal? _cabe_peca_metro;
        private global::System.Decimal? _larg_peca_cm;
        private global::System.Decimal? _espe_peca_cm;
        private global::System.Decimal? _reba_peca_cm;
        private global::System.Decimal? _metr_cubico_total_peca;
        private global::System.Int32? _codi_romaneio_carga_atacado;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16? codi_especie_madeira
        {
            get
            {
                return _codi_especie_madeira;
            }
            set
            {
                ReportPropertyChanging("codi_especie_madeira");
                _codi_especie_madeira = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_especie_madeira");
                ReportPropertyChanged("codi_especie_madeira");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16? codi_madeira_serrada
        {
            get
            {
                return _codi_madeira_serrada;
            }
            set
            {
                ReportPropertyChanging("codi_madeira_serrada");
                _codi_madeira_serrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_madeira_serrada");
                ReportPropertyChanged("codi_madeira_serrada");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32? qtde_pecas_carga
        {
            get
            {
                return _qtde_pecas_carga;
            }
            set
            {
                ReportPropertyChanging("qtde_pecas_carga");
                _qtde_pecas_carga = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_pecas_carga");
                ReportPropertyChanged("qtde_pecas_carga");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal? comp_peca_metro
        {
            get
            {
                return _comp_peca_metro;
            }
            set
            {
                ReportPropertyChanging("comp_peca_metro");
                _comp_peca_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "comp_peca_metro");
                ReportPropertyChanged("comp_peca_metro");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal? cabe_peca_metro
        {
            get
            {
                return _cabe_peca_metro;
            }
            set
            {
                ReportPropertyChanging("cabe_peca_metro");
                _cabe_peca_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "cabe_peca_metro");
                ReportPropertyChanged("cabe_peca_metro");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal? larg_peca_cm
        {
            get
            {
                return _larg_peca_cm;
            }
            set
            {
                ReportPropertyChanging("larg_peca_cm");
                _larg_peca_cm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "larg_peca_cm");
                ReportPropertyChanged("larg_peca_cm");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal? espe_peca_cm
        {
            get
            {
                return _espe_peca_cm;
            }
            set
            {
                ReportPropertyChanging("espe_peca_cm");
                _espe_peca_cm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "espe_peca_cm");
                ReportPropertyChanged("espe_peca_cm");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal? reba_peca_cm
        {
            get
            {
                return _reba_peca_cm;
            }
            set
            {
                ReportPropertyChanging("reba_peca_cm");
                _reba_peca_cm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "reba_peca_cm");
                ReportPropertyChanged("reba_peca_cm");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal? metr_cubico_total_peca
        {
            get
            {
                return _metr_cubico_total_peca;
            }
            set
            {
                ReportPropertyChanging("metr_cubico_total_peca");
                _metr_cubico_total_peca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "metr_cubico_total_peca");
                ReportPropertyChanged("metr_cubico_total_peca");
            }
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32? codi_romaneio_carga_atacado
        {
            get
            {
                return _codi_romaneio_carga_atacado;
            }
            set
            {
                ReportPropertyChanging("codi_romaneio_carga_atacado");
                _codi_romaneio_carga_atacado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_romaneio_carga_atacado");
                ReportPropertyChanged("codi_romaneio_carga_atacado");
            }
        }
        #endregion
    
        #region 탐색 속성
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_romaneio_carga_atacado_itemsawer_especie_madeira", "dalvatec_especie_madeira")]
        public global::Dalvatec.dalvatec_especie_madeira dalvatec_especie_madeira
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_romaneio_carga_atacado_itemsawer_especie_madeira", "dalvatec_especie_madeira").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_romaneio_carga_atacado_itemsawer_especie_madeira", "dalvatec_especie_madeira").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.dalvatec_especie_madeira> dalvatec_especie_madeiraReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_romaneio_carga_atacado_itemsawer_especie_madeira", "dalvatec_especie_madeira");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_romaneio_carga_atacado_itemsawer_especie_madeira", "dalvatec_especie_madeira", value);
                }
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_romaneio_carga_atacado_itemsawer_madeira_serrada", "dalvatec_madeira_serrada")]
        public global::Dalvatec.dalvatec_madeira_serrada dalvatec_madeira_serrada
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_romaneio_carga_atacado_itemsawer_madeira_serrada", "dalvatec_madeira_serrada").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_romaneio_carga_atacado_itemsawer_madeira_serrada", "dalvatec_madeira_serrada").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.dalvatec_madeira_serrada> dalvatec_madeira_serradaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_romaneio_carga_atacado_itemsawer_madeira_serrada", "dalvatec_madeira_serrada");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_romaneio_carga_atacado_itemsawer_madeira_serrada", "dalvatec_madeira_serrada", value);
                }
            }
        }
        #endregion
    }
    #endregion
    
}
