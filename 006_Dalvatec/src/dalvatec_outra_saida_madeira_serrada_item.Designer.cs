using System;

namespace Dalvatec
{
    #region Entities

    /// <summary>
    /// No Metadoc available for dalvatec_outra_saida_madeira_serrada_item
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_outra_saida_madeira_serrada_item")]
    public partial class dalvatec_outra_saida_madeira_serrada_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new dalvatec_outra_saida_madeira_serrada_item object.
        /// </summary>
        /// <param name="codi_outra_saida_madeira_serrada_item">Initial value of the codi_outra_saida_madeira_serrada_item property.</param>
        public static dalvatec_outra_saida_madeira_serrada_item Createsawer_outra_saida_madeira_serrada_item(global::System.Int32 codi_outra_saida_madeira_serrada_item)
        {
            dalvatec_outra_saida_madeira_serrada_item dalvatec_outra_saida_madeira_serrada_item = new dalvatec_outra_saida_madeira_serrada_item();
            dalvatec_outra_saida_madeira_serrada_item.codi_outra_saida_madeira_serrada_item = codi_outra_saida_madeira_serrada_item;
            return dalvatec_outra_saida_madeira_serrada_item;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc available for codi_outra_saida_madeira_serrada_item
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_outra_saida_madeira_serrada_item
        {
            get
            {
                return _codi_outra_saida_madeira_serrada_item;
            }
            set
            {
                if (_codi_outra_saida_madeira_serrada_item != value)
                {
                    codi_outra_saida_madeira_serrada_itemChanging(value);
                    ReportPropertyChanging("codi_outra_saida_madeira_serrada_item");
                    _codi_outra_saida_madeira_serrada_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_outra_saida_madeira_serrada_item");
                    ReportPropertyChanged("codi_outra_saida_madeira_serrada_item");
                    codi_outra_saida_madeira_serrada_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_outra_saida_madeira_serrada_item;
        partial void codi_outra_saida_madeira_serrada_itemChanging(global::System.Int32 value);
        partial void codi_outra_saida_madeira_serrada_itemChanged();
    
        /// <summary>
        /// No Metadoc available for codi_outra_saida_madeira_serrada
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_outra_saida_madeira_serrada
        {
            get
            {
                return _codi_outra_saida_madeira_serrada;
            }
            set
            {
                codi_outra_saida_madeira_serradaChanging(value);
                ReportPropertyChanging("codi_outra_saida_madeira_serrada");
                _codi_outra_saida_madeira_serrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_outra_saida_madeira_serrada");
                ReportPropertyChanged("codi_outra_saida_madeira_serrada");
                codi_outra_saida_madeira_serradaChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_outra_saida_madeira_serrada;
        partial void codi_outra_saida_madeira_serradaChanging(Nullable<global::System.Int32> value);
        partial void codi_outra_saida_madeira_serradaChanged();
    
        /// <summary>
        /// No Metadoc available for codi_especie_madeira
        /// </summary>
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
                codi_especie_madeiraChanging(value);
                ReportPropertyChanging("codi_especie_madeira");
                _codi_especie_madeira = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_especie_madeira");
                ReportPropertyChanged("codi_especie_madeira");
                codi_especie_madeiraChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_especie_madeira;
        partial void codi_especie_madeiraChanging(Nullable<global::System.Int16> value);
        partial void codi_especie_madeiraChanged();
    
        /// <summary>
        /// No Metadoc available for codi_madeira_serrada
        /// </summary>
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
                codi_madeira_serradaChanging(value);
                ReportPropertyChanging("codi_madeira_serrada");
                _codi_madeira_serrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_madeira_serrada");
                ReportPropertyChanged("codi_madeira_serrada");
                codi_madeira_serradaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_madeira_serrada;
        partial void codi_madeira_serradaChanging(Nullable<global::System.Int16> value);
        partial void codi_madeira_serradaChanged();
    
        /// <summary>
        /// No Metadoc available for qtde_pecas
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> qtde_pecas
        {
            get
            {
                return _qtde_pecas;
            }
            set
            {
                qtde_pecasChanging(value);
                ReportPropertyChanging("qtde_pecas");
                _qtde_pecas = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_pecas");
                ReportPropertyChanged("qtde_pecas");
                qtde_pecasChanged();
            }
        }
        private Nullable<global::System.Int32> _qtde_pecas;
        partial void qtde_pecasChanging(Nullable<global::System.Int32> value);
        partial void qtde_pecasChanged();
    
        /// <summary>
        /// No Metadoc available for comp_peca_metro
        /// </summary>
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
                comp_peca_metroChanging(value);
                ReportPropertyChanging("comp_peca_metro");
                _comp_peca_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "comp_peca_metro");
                ReportPropertyChanged("comp_peca_metro");
                comp_peca_metroChanged();
            }
        }
        private Nullable<global::System.Decimal> _comp_peca_metro;
        partial void comp_peca_metroChanging(Nullable<global::System.Decimal> value);
        partial void comp_peca_metroChanged();
    
        /// <summary>
        /// No Metadoc available for cabe_peca_metro
        /// </summary>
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
                cabe_peca_metroChanging(value);
                ReportPropertyChanging("cabe_peca_metro");
                _cabe_peca_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "cabe_peca_metro");
                ReportPropertyChanged("cabe_peca_metro");
                cabe_peca_metroChanged();
            }
        }
        private Nullable<global::System.Decimal> _cabe_peca_metro;
        partial void cabe_peca_metroChanging(Nullable<global::System.Decimal> value);
        partial void cabe_peca_metroChanged();
    
        /// <summary>
        /// No Metadoc available for larg_peca_cm
        /// </summary>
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
                larg_peca_cmChanging(value);
                ReportPropertyChanging("larg_peca_cm");
                _larg_peca_cm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "larg_peca_cm");
                ReportPropertyChanged("larg_peca_cm");
                larg_peca_cmChanged();
            }
        }
        private Nullable<global::System.Decimal> _larg_peca_cm;
        partial void larg_peca_cmChanging(Nullable<global::System.Decimal> value);
        partial void larg_peca_cmChanged();
    
        /// <summary>
        /// No Metadoc available for espe_peca_cm
        /// </summary>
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
                espe_peca_cmChanging(value);
                ReportPropertyChanging("espe_peca_cm");
                _espe_peca_cm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "espe_peca_cm");
                ReportPropertyChanged("espe_peca_cm");
                espe_peca_cmChanged();
            }
        }
        private Nullable<global::System.Decimal> _espe_peca_cm;
        partial void espe_peca_cmChanging(Nullable<global::System.Decimal> value);
        partial void espe_peca_cmChanged();
    
        /// <summary>
        /// No Metadoc available for reba_peca_cm
        /// </summary>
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
                reba_peca_cmChanging(value);
                ReportPropertyChanging("reba_peca_cm");
                _reba_peca_cm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "reba_peca_cm");
                ReportPropertyChanged("reba_peca_cm");
                reba_peca_cmChanged();
            }
        }
        private Nullable<global::System.Decimal> _reba_peca_cm;
        partial void reba_peca_cmChanging(Nullable<global::System.Decimal> value);
        partial void reba_peca_cmChanged();
    
        /// <summary>
        /// No Metadoc available for metr_cubico_total_peca
        /// </summary>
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
                metr_cubico_total_pecaChanging(value);
                ReportPropertyChanging("metr_cubico_total_peca");
                _metr_cubico_total_peca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "metr_cubico_total_peca");
                ReportPropertyChanged("metr_cubico_total_peca");
                metr_cubico_total_pecaChanged();
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_total_peca;
        partial void metr_cubico_total_pecaChanging(Nullable<global::System.Decimal> value);
        partial void metr_cubico_total_pecaChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadoc available for dalvatec_outra_saida_madeira_serradasawer_outra_saida_madeira_serrada_item
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_outra_saida_madeira_serradasawer_outra_saida_madeira_serrada_item", "dalvatec_outra_saida_madeira_serrada")]
        public global::Dalvatec.dalvatec_outra_saida_madeira_serrada dalvatec_outra_saida_madeira_serrada
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_outra_saida_madeira_serrada>("DalvatecModelo.dalvatec_outra_saida_madeira_serradasawer_outra_saida_madeira_serrada_item", "dalvatec_outra_saida_madeira_serrada").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_outra_saida_madeira_serrada>("DalvatecModelo.dalvatec_outra_saida_madeira_serradasawer_outra_saida_madeira_serrada_item", "dalvatec_outra_saida_madeira_serrada").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available for dalvatec_outra_saida_madeira_serradaReference
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.dalvatec_outra_saida_madeira_serrada> dalvatec_outra_saida_madeira_serradaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_outra_saida_madeira_serrada>("DalvatecModelo.dalvatec_outra_saida_madeira_serradasawer_outra_saida_madeira_serrada_item", "dalvatec_outra_saida_madeira_serrada");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.dalvatec_outra_saida_madeira_serrada>("DalvatecModelo.dalvatec_outra_saida_madeira_serradasawer_outra_saida_madeira_serrada_item", "dalvatec_outra_saida_madeira_serrada", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc available for dalvatec_especie_madeirasawer_outra_saida_madeira_serrada_item
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_especie_madeirasawer_outra_saida_madeira_serrada_item", "dalvatec_especie_madeira")]
        public global::Dalvatec.dalvatec_especie_madeira dalvatec_especie_madeira
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_outra_saida_madeira_serrada_item", "dalvatec_especie_madeira").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_outra_saida_madeira_serrada_item", "dalvatec_especie_madeira").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available for dalvatec_especie_madeiraReference
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.dalvatec_especie_madeira> dalvatec_especie_madeiraReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_outra_saida_madeira_serrada_item", "dalvatec_especie_madeira");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_outra_saida_madeira_serrada_item", "dalvatec_especie_madeira", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc available for dalvatec_madeira_serradasawer_outra_saida_madeira_serrada_item
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_madeira_serradasawer_outra_saida_madeira_serrada_item", "dalvatec_madeira_serrada")]
        public global::Dalvatec.dalvatec_madeira_serrada dalvatec_madeira_serrada
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_outra_saida_madeira_serrada_item", "dalvatec_madeira_serrada").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_outra_saida_madeira_serrada_item", "dalvatec_madeira_serrada").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available for dalvatec_madeira_serradaReference
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.dalvatec_madeira_serrada> dalvatec_madeira_serradaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_outra_saida_madeira_serrada_item", "dalvatec_madeira_serrada");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_outra_saida_madeira_serrada_item", "dalvatec_madeira_serrada", value);
                }
            }
        }

        #endregion
    }

    #endregion

    
}
