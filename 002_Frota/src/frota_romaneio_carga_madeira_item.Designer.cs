namespace Frota
{
    #region Entities
    
    /// <summary>
    /// No Metadoc available
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_romaneio_carga_madeira_item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class frota_romaneio_carga_madeira_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_romaneio_carga_madeira_item object.
        /// </summary>
        /// <param name="codi_romaneio_carga_madeira_item">Initial value of the codi_romaneio_carga_madeira_item property.</param>
        public static frota_romaneio_carga_madeira_item Createfrota_romaneio_carga_madeira_item(global::System.Int32 codi_romaneio_carga_madeira_item)
        {
            frota_romaneio_carga_madeira_item frota_romaneio_carga_madeira_item = new frota_romaneio_carga_madeira_item();
            frota_romaneio_carga_madeira_item.codi_romaneio_carga_madeira_item = codi_romaneio_carga_madeira_item;
            return frota_romaneio_carga_madeira_item;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_romaneio_carga_madeira_item
        {
            get
            {
                return _codi_romaneio_carga_madeira_item;
            }
            set
            {
                if (_codi_romaneio_carga_madeira_item != value)
                {
                    Oncodi_romaneio_carga_madeira_itemChanging(value);
                    ReportPropertyChanging("codi_romaneio_carga_madeira_item");
                    _codi_romaneio_carga_madeira_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_romaneio_carga_madeira_item");
                    ReportPropertyChanged("codi_romaneio_carga_madeira_item");
                    Oncodi_romaneio_carga_madeira_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_romaneio_carga_madeira_item;
        partial void Oncodi_romaneio_carga_madeira_itemChanging(global::System.Int32 value);
        partial void Oncodi_romaneio_carga_madeira_itemChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_romaneio_carga_madeira
        {
            get
            {
                return _codi_romaneio_carga_madeira;
            }
            set
            {
                Oncodi_romaneio_carga_madeiraChanging(value);
                ReportPropertyChanging("codi_romaneio_carga_madeira");
                _codi_romaneio_carga_madeira = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_romaneio_carga_madeira");
                ReportPropertyChanged("codi_romaneio_carga_madeira");
                Oncodi_romaneio_carga_madeiraChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_romaneio_carga_madeira;
        partial void Oncodi_romaneio_carga_madeiraChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_romaneio_carga_madeiraChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_especie_madeira
        {
            get
            {
                return _codi_especie_madeira;
            }
            set
            {
                Oncodi_especie_madeiraChanging(value);
                ReportPropertyChanging("codi_especie_madeira");
                _codi_especie_madeira = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_especie_madeira");
                ReportPropertyChanged("codi_especie_madeira");
                Oncodi_especie_madeiraChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_especie_madeira;
        partial void Oncodi_especie_madeiraChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_especie_madeiraChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_madeira_serrada
        {
            get
            {
                return _codi_madeira_serrada;
            }
            set
            {
                Oncodi_madeira_serradaChanging(value);
                ReportPropertyChanging("codi_madeira_serrada");
                _codi_madeira_serrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_madeira_serrada");
                ReportPropertyChanged("codi_madeira_serrada");
                Oncodi_madeira_serradaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_madeira_serrada;
        partial void Oncodi_madeira_serradaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_madeira_serradaChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> qtde_pecas_carga
        {
            get
            {
                return _qtde_pecas_carga;
            }
            set
            {
                Onqtde_pecas_cargaChanging(value);
                ReportPropertyChanging("qtde_pecas_carga");
                _qtde_pecas_carga = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_pecas_carga");
                ReportPropertyChanged("qtde_pecas_carga");
                Onqtde_pecas_cargaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _qtde_pecas_carga;
        partial void Onqtde_pecas_cargaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Onqtde_pecas_cargaChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> comp_peca_metro
        {
            get
            {
                return _comp_peca_metro;
            }
            set
            {
                Oncomp_peca_metroChanging(value);
                ReportPropertyChanging("comp_peca_metro");
                _comp_peca_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "comp_peca_metro");
                ReportPropertyChanged("comp_peca_metro");
                Oncomp_peca_metroChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _comp_peca_metro;
        partial void Oncomp_peca_metroChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Oncomp_peca_metroChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> cabe_peca_metro
        {
            get
            {
                return _cabe_peca_metro;
            }
            set
            {
                Oncabe_peca_metroChanging(value);
                ReportPropertyChanging("cabe_peca_metro");
                _cabe_peca_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "cabe_peca_metro");
                ReportPropertyChanged("cabe_peca_metro");
                Oncabe_peca_metroChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _cabe_peca_metro;
        partial void Oncabe_peca_metroChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Oncabe_peca_metroChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> larg_peca_cm
        {
            get
            {
                return _larg_peca_cm;
            }
            set
            {
                Onlarg_peca_cmChanging(value);
                ReportPropertyChanging("larg_peca_cm");
                _larg_peca_cm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "larg_peca_cm");
                ReportPropertyChanged("larg_peca_cm");
                Onlarg_peca_cmChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _larg_peca_cm;
        partial void Onlarg_peca_cmChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onlarg_peca_cmChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> espe_peca_cm
        {
            get
            {
                return _espe_peca_cm;
            }
            set
            {
                Onespe_peca_cmChanging(value);
                ReportPropertyChanging("espe_peca_cm");
                _espe_peca_cm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "espe_peca_cm");
                ReportPropertyChanged("espe_peca_cm");
                Onespe_peca_cmChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _espe_peca_cm;
        partial void Onespe_peca_cmChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onespe_peca_cmChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> reba_peca_cm
        {
            get
            {
                return _reba_peca_cm;
            }
            set
            {
                Onreba_peca_cmChanging(value);
                ReportPropertyChanging("reba_peca_cm");
                _reba_peca_cm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "reba_peca_cm");
                ReportPropertyChanged("reba_peca_cm");
                Onreba_peca_cmChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _reba_peca_cm;
        partial void Onreba_peca_cmChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onreba_peca_cmChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> metr_cubico_total_peca
        {
            get
            {
                return _metr_cubico_total_peca;
            }
            set
            {
                Onmetr_cubico_total_pecaChanging(value);
                ReportPropertyChanging("metr_cubico_total_peca");
                _metr_cubico_total_peca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "metr_cubico_total_peca");
                ReportPropertyChanged("metr_cubico_total_peca");
                Onmetr_cubico_total_pecaChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _metr_cubico_total_peca;
        partial void Onmetr_cubico_total_pecaChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onmetr_cubico_total_pecaChanged();

        #endregion

    	#region Navigation Properties
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_romaneio_carga_madeirafrota_romaneio_carga_madeira_item", "frota_romaneio_carga_madeira")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public frota_romaneio_carga_madeira frota_romaneio_carga_madeira
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_romaneio_carga_madeira>("FrotaModelo.frota_romaneio_carga_madeirafrota_romaneio_carga_madeira_item", "frota_romaneio_carga_madeira").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_romaneio_carga_madeira>("FrotaModelo.frota_romaneio_carga_madeirafrota_romaneio_carga_madeira_item", "frota_romaneio_carga_madeira").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<frota_romaneio_carga_madeira> frota_romaneio_carga_madeiraReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_romaneio_carga_madeira>("FrotaModelo.frota_romaneio_carga_madeirafrota_romaneio_carga_madeira_item", "frota_romaneio_carga_madeira");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_romaneio_carga_madeira>("FrotaModelo.frota_romaneio_carga_madeirafrota_romaneio_carga_madeira_item", "frota_romaneio_carga_madeira", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_romaneio_carga_madeira_itemfrota_especie_madeira", "frota_especie_madeira")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public frota_especie_madeira frota_especie_madeira
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_especie_madeira>("FrotaModelo.frota_romaneio_carga_madeira_itemfrota_especie_madeira", "frota_especie_madeira").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_especie_madeira>("FrotaModelo.frota_romaneio_carga_madeira_itemfrota_especie_madeira", "frota_especie_madeira").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<frota_especie_madeira> frota_especie_madeiraReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_especie_madeira>("FrotaModelo.frota_romaneio_carga_madeira_itemfrota_especie_madeira", "frota_especie_madeira");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_especie_madeira>("FrotaModelo.frota_romaneio_carga_madeira_itemfrota_especie_madeira", "frota_especie_madeira", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_romaneio_carga_madeira_itemfrota_madeira_serrada", "frota_madeira_serrada")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public frota_madeira_serrada frota_madeira_serrada
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_madeira_serrada>("FrotaModelo.frota_romaneio_carga_madeira_itemfrota_madeira_serrada", "frota_madeira_serrada").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_madeira_serrada>("FrotaModelo.frota_romaneio_carga_madeira_itemfrota_madeira_serrada", "frota_madeira_serrada").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<frota_madeira_serrada> frota_madeira_serradaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_madeira_serrada>("FrotaModelo.frota_romaneio_carga_madeira_itemfrota_madeira_serrada", "frota_madeira_serrada");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_madeira_serrada>("FrotaModelo.frota_romaneio_carga_madeira_itemfrota_madeira_serrada", "frota_madeira_serrada", value);
                }
            }
        }
        #endregion

    }

    #endregion

    
}
