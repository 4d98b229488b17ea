using System;

namespace Dalvatec
{
    #region Metadata

    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_romaneio_carga_varejo")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [System.Serializable()]
    public class dalvatec_romaneio_carga_varejo : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new dalvatec_romaneio_carga_varejo object.
        /// </summary>
        /// <param name="codi_romaneio_carga_varejo">Initial value of the codi_romaneio_carga_varejo property.</param>
        public static dalvatec_romaneio_carga_varejo Createsawer_romaneio_carga_varejo(global::System.Int32 codi_romaneio_carga_varejo)
        {
            dalvatec_romaneio_carga_varejo dalvatec_romaneio_carga_varejo = new dalvatec_romaneio_carga_varejo();
            dalvatec_romaneio_carga_varejo.codi_romaneio_carga_varejo = codi_romaneio_carga_varejo;
            return dalvatec_romaneio_carga_varejo;
        }

        #endregion
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_romaneio_carga_varejo
        {
            get
            {
                return _codi_romaneio_carga_varejo;
            }
            set
            {
                if (_codi_romaneio_carga_varejo != value)
                {
                    this.ReportPropertyChanging("codi_romaneio_carga_varejo");
                    _codi_romaneio_carga_varejo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_romaneio_carga_varejo");
                    this.ReportPropertyChanged("codi_romaneio_carga_varejo");
                }
            }
        }
        private global::System.Int32 _codi_romaneio_carga_varejo;
    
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
                this.ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_venda
        {
            get
            {
                return _codi_venda;
            }
            set
            {
                this.ReportPropertyChanging("codi_venda");
                _codi_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda");
                this.ReportPropertyChanged("codi_venda");
            }
        }
        private Nullable<global::System.Int32> _codi_venda;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_romaneio_carga_varejo
        {
            get
            {
                return _nume_romaneio_carga_varejo;
            }
            set
            {
                this.ReportPropertyChanging("nume_romaneio_carga_varejo");
                _nume_romaneio_carga_varejo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_romaneio_carga_varejo");
                this.ReportPropertyChanged("nume_romaneio_carga_varejo");
            }
        }
        private global::System.String _nume_romaneio_carga_varejo;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_patio_estoque_madeira_serrada
        {
            get
            {
                return _codi_patio_estoque_madeira_serrada;
            }
            set
            {
                this.ReportPropertyChanging("codi_patio_estoque_madeira_serrada");
                _codi_patio_estoque_madeira_serrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_patio_estoque_madeira_serrada");
                this.ReportPropertyChanged("codi_patio_estoque_madeira_serrada");
            }
        }
        private Nullable<global::System.Int16> _codi_patio_estoque_madeira_serrada;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_romaneio_carga_varejo
        {
            get
            {
                return _data_romaneio_carga_varejo;
            }
            set
            {
                this.ReportPropertyChanging("data_romaneio_carga_varejo");
                _data_romaneio_carga_varejo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_romaneio_carga_varejo");
                this.ReportPropertyChanged("data_romaneio_carga_varejo");
            }
        }
        private Nullable<global::System.DateTime> _data_romaneio_carga_varejo;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_cubico_total
        {
            get
            {
                return _metr_cubico_total;
            }
            set
            {
                this.ReportPropertyChanging("metr_cubico_total");
                _metr_cubico_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "metr_cubico_total");
                this.ReportPropertyChanged("metr_cubico_total");
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_total;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_linear_total
        {
            get
            {
                return _metr_linear_total;
            }
            set
            {
                this.ReportPropertyChanging("metr_linear_total");
                _metr_linear_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "metr_linear_total");
                this.ReportPropertyChanged("metr_linear_total");
            }
        }
        private Nullable<global::System.Decimal> _metr_linear_total;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_pecas_total
        {
            get
            {
                return _qtde_pecas_total;
            }
            set
            {
                this.ReportPropertyChanging("qtde_pecas_total");
                _qtde_pecas_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_pecas_total");
                this.ReportPropertyChanged("qtde_pecas_total");
            }
        }
        private Nullable<global::System.Decimal> _qtde_pecas_total;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_romaneio_carga_varejo
        {
            get
            {
                return _obse_romaneio_carga_varejo;
            }
            set
            {
                this.ReportPropertyChanging("obse_romaneio_carga_varejo");
                _obse_romaneio_carga_varejo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_romaneio_carga_varejo");
                this.ReportPropertyChanged("obse_romaneio_carga_varejo");
            }
        }
        private global::System.String _obse_romaneio_carga_varejo;

        #endregion
        #region Navigation Properties

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_romaneio_carga_varejosupra_venda", "ralritor_venda")]
        public Dalvatec.ralritor_venda ralritor_venda
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.ralritor_venda>("DalvatecModelo.dalvatec_romaneio_carga_varejosupra_venda", "ralritor_venda").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.ralritor_venda>("DalvatecModelo.dalvatec_romaneio_carga_varejosupra_venda", "ralritor_venda").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Dalvatec.ralritor_venda> ralritor_vendaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.ralritor_venda>("DalvatecModelo.dalvatec_romaneio_carga_varejosupra_venda", "ralritor_venda");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.ralritor_venda>("DalvatecModelo.dalvatec_romaneio_carga_varejosupra_venda", "ralritor_venda", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_romaneio_carga_varejosawer_romaneio_carga_varejo_item", "dalvatec_romaneio_carga_varejo_item")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Dalvatec.dalvatec_romaneio_carga_varejo_item> dalvatec_romaneio_carga_varejo_item
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Dalvatec.dalvatec_romaneio_carga_varejo_item>("DalvatecModelo.dalvatec_romaneio_carga_varejosawer_romaneio_carga_varejo_item", "dalvatec_romaneio_carga_varejo_item");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Dalvatec.dalvatec_romaneio_carga_varejo_item>("DalvatecModelo.dalvatec_romaneio_carga_varejosawer_romaneio_carga_varejo_item", "dalvatec_romaneio_carga_varejo_item", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_romaneio_carga_varejosawer_patio_estoque_madeira_serrada", "dalvatec_patio_estoque_madeira_serrada")]
        public Dalvatec.dalvatec_patio_estoque_madeira_serrada dalvatec_patio_estoque_madeira_serrada
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_romaneio_carga_varejosawer_patio_estoque_madeira_serrada", "dalvatec_patio_estoque_madeira_serrada").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_romaneio_carga_varejosawer_patio_estoque_madeira_serrada", "dalvatec_patio_estoque_madeira_serrada").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Dalvatec.dalvatec_patio_estoque_madeira_serrada> dalvatec_patio_estoque_madeira_serradaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_romaneio_carga_varejosawer_patio_estoque_madeira_serrada", "dalvatec_patio_estoque_madeira_serrada");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_romaneio_carga_varejosawer_patio_estoque_madeira_serrada", "dalvatec_patio_estoque_madeira_serrada", value);
                }
            }
        }

        #endregion
    }

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_romaneio_carga_varejo_item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class dalvatec_romaneio_carga_varejo_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new dalvatec_romaneio_carga_varejo_item object.
        /// </summary>
        /// <param name="codi_romaneio_carga_varejo_item">Initial value of the codi_romaneio_carga_varejo_item property.</param>
        public static dalvatec_romaneio_carga_varejo_item Createsawer_romaneio_carga_varejo_item(global::System.Int32 codi_romaneio_carga_varejo_item)
        {
            dalvatec_romaneio_carga_varejo_item dalvatec_romaneio_carga_varejo_item = new dalvatec_romaneio_carga_varejo_item();
            dalvatec_romaneio_carga_varejo_item.codi_romaneio_carga_varejo_item = codi_romaneio_carga_varejo_item;
            return dalvatec_romaneio_carga_varejo_item;
        }

        #endregion
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_romaneio_carga_varejo_item
        {
            get
            {
                return _codi_romaneio_carga_varejo_item;
            }
            set
            {
                if (_codi_romaneio_carga_varejo_item != value)
                {
                    this.ReportPropertyChanging("codi_romaneio_carga_varejo_item");
                    _codi_romaneio_carga_varejo_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_romaneio_carga_varejo_item");
                    this.ReportPropertyChanged("codi_romaneio_carga_varejo_item");
                }
            }
        }
        private global::System.Int32 _codi_romaneio_carga_varejo_item;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_romaneio_carga_varejo
        {
            get
            {
                return _codi_romaneio_carga_varejo;
            }
            set
            {
                this.ReportPropertyChanging("codi_romaneio_carga_varejo");
                _codi_romaneio_carga_varejo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_romaneio_carga_varejo");
                this.ReportPropertyChanged("codi_romaneio_carga_varejo");
            }
        }
        private Nullable<global::System.Int32> _codi_romaneio_carga_varejo;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_especie_madeira
        {
            get
            {
                return _codi_especie_madeira;
            }
            set
            {
                this.ReportPropertyChanging("codi_especie_madeira");
                _codi_especie_madeira = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_especie_madeira");
                this.ReportPropertyChanged("codi_especie_madeira");
            }
        }
        private Nullable<global::System.Int16> _codi_especie_madeira;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_madeira_serrada
        {
            get
            {
                return _codi_madeira_serrada;
            }
            set
            {
                this.ReportPropertyChanging("codi_madeira_serrada");
                _codi_madeira_serrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_madeira_serrada");
                this.ReportPropertyChanged("codi_madeira_serrada");
            }
        }
        private Nullable<global::System.Int16> _codi_madeira_serrada;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> qtde_pecas_carga
        {
            get
            {
                return _qtde_pecas_carga;
            }
            set
            {
                this.ReportPropertyChanging("qtde_pecas_carga");
                _qtde_pecas_carga = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_pecas_carga");
                this.ReportPropertyChanged("qtde_pecas_carga");
            }
        }
        private Nullable<global::System.Int32> _qtde_pecas_carga;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> comp_peca_metro
        {
            get
            {
                return _comp_peca_metro;
            }
            set
            {
                this.ReportPropertyChanging("comp_peca_metro");
                _comp_peca_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "comp_peca_metro");
                this.ReportPropertyChanged("comp_peca_metro");
            }
        }
        private Nullable<global::System.Decimal> _comp_peca_metro;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> cabe_peca_metro
        {
            get
            {
                return _cabe_peca_metro;
            }
            set
            {
                this.ReportPropertyChanging("cabe_peca_metro");
                _cabe_peca_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "cabe_peca_metro");
                this.ReportPropertyChanged("cabe_peca_metro");
            }
        }
        private Nullable<global::System.Decimal> _cabe_peca_metro;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> larg_peca_cm
        {
            get
            {
                return _larg_peca_cm;
            }
            set
            {
                this.ReportPropertyChanging("larg_peca_cm");
                _larg_peca_cm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "larg_peca_cm");
                this.ReportPropertyChanged("larg_peca_cm");
            }
        }
        private Nullable<global::System.Decimal> _larg_peca_cm;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> espe_peca_cm
        {
            get
            {
                return _espe_peca_cm;
            }
            set
            {
                this.ReportPropertyChanging("espe_peca_cm");
                _espe_peca_cm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "espe_peca_cm");
                this.ReportPropertyChanged("espe_peca_cm");
            }
        }
        private Nullable<global::System.Decimal> _espe_peca_cm;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> reba_peca_cm
        {
            get
            {
                return _reba_peca_cm;
            }
            set
            {
                this.ReportPropertyChanging("reba_peca_cm");
                _reba_peca_cm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "reba_peca_cm");
                this.ReportPropertyChanged("reba_peca_cm");
            }
        }
        private Nullable<global::System.Decimal> _reba_peca_cm;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_cubico_total_peca
        {
            get
            {
                return _metr_cubico_total_peca;
            }
            set
            {
                this.ReportPropertyChanging("metr_cubico_total_peca");
                _metr_cubico_total_peca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "metr_cubico_total_peca");
                this.ReportPropertyChanged("metr_cubico_total_peca");
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_total_peca;

        #endregion
        #region Navigation Properties

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_romaneio_carga_varejo_itemsawer_especie_madeira", "dalvatec_especie_madeira")]
        public Dalvatec.dalvatec_especie_madeira dalvatec_especie_madeira
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_romaneio_carga_varejo_itemsawer_especie_madeira", "dalvatec_especie_madeira").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_romaneio_carga_varejo_itemsawer_especie_madeira", "dalvatec_especie_madeira").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Dalvatec.dalvatec_especie_madeira> dalvatec_especie_madeiraReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_romaneio_carga_varejo_itemsawer_especie_madeira", "dalvatec_especie_madeira");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_romaneio_carga_varejo_itemsawer_especie_madeira", "dalvatec_especie_madeira", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_romaneio_carga_varejosawer_romaneio_carga_varejo_item", "dalvatec_romaneio_carga_varejo")]
        public Dalvatec.dalvatec_romaneio_carga_varejo dalvatec_romaneio_carga_varejo
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_romaneio_carga_varejo>("DalvatecModelo.dalvatec_romaneio_carga_varejosawer_romaneio_carga_varejo_item", "dalvatec_romaneio_carga_varejo").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_romaneio_carga_varejo>("DalvatecModelo.dalvatec_romaneio_carga_varejosawer_romaneio_carga_varejo_item", "dalvatec_romaneio_carga_varejo").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Dalvatec.dalvatec_romaneio_carga_varejo> dalvatec_romaneio_carga_varejoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_romaneio_carga_varejo>("DalvatecModelo.dalvatec_romaneio_carga_varejosawer_romaneio_carga_varejo_item", "dalvatec_romaneio_carga_varejo");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.dalvatec_romaneio_carga_varejo>("DalvatecModelo.dalvatec_romaneio_carga_varejosawer_romaneio_carga_varejo_item", "dalvatec_romaneio_carga_varejo", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_madeira_serradasawer_romaneio_carga_varejo_item", "dalvatec_madeira_serrada")]
        public Dalvatec.dalvatec_madeira_serrada dalvatec_madeira_serrada
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_romaneio_carga_varejo_item", "dalvatec_madeira_serrada").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_romaneio_carga_varejo_item", "dalvatec_madeira_serrada").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Dalvatec.dalvatec_madeira_serrada> dalvatec_madeira_serradaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_romaneio_carga_varejo_item", "dalvatec_madeira_serrada");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_romaneio_carga_varejo_item", "dalvatec_madeira_serrada", value);
                }
            }
        }

        #endregion
    }

    #endregion

}
