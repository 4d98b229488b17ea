using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_producao_madeira_serrada_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class dalvatec_producao_madeira_serrada_item : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new dalvatec_producao_madeira_serrada_item object.
        /// </summary>
        /// <param name="codi_producao_madeira_serrada_item">Initial value of the codi_producao_madeira_serrada_item property.</param>
        public static dalvatec_producao_madeira_serrada_item Createsawer_producao_madeira_serrada_item(global::System.Int32 codi_producao_madeira_serrada_item)
        {
            dalvatec_producao_madeira_serrada_item dalvatec_producao_madeira_serrada_item = new dalvatec_producao_madeira_serrada_item();
            dalvatec_producao_madeira_serrada_item.codi_producao_madeira_serrada_item = codi_producao_madeira_serrada_item;
            return dalvatec_producao_madeira_serrada_item;
        }

        #endregion
        #region Simple Properties
        private global::System.Int32 _codi_producao_madeira_serrada_item;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_producao_madeira_serrada_item
        {
            get
            {
                return _codi_producao_madeira_serrada_item;
            }
            set
            {
                if (_codi_producao_madeira_serrada_item != value)
                {
                    ReportPropertyChanging("codi_producao_madeira_serrada_item");
                    _codi_producao_madeira_serrada_item = StructuralObject.SetValidValue(value, "codi_producao_madeira_serrada_item");
                    ReportPropertyChanged("codi_producao_madeira_serrada_item");
                }
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_producao_madeira_serrada;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_producao_madeira_serrada
        {
            get
            {
                return _codi_producao_madeira_serrada;
            }
            set
            {
                ReportPropertyChanging("codi_producao_madeira_serrada");
                _codi_producao_madeira_serrada = StructuralObject.SetValidValue(value, "codi_producao_madeira_serrada");
                ReportPropertyChanged("codi_producao_madeira_serrada");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_especie_madeira;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_especie_madeira
        {
            get
            {
                return _codi_especie_madeira;
            }
            set
            {
                ReportPropertyChanging("codi_especie_madeira");
                _codi_especie_madeira = StructuralObject.SetValidValue(value, "codi_especie_madeira");
                ReportPropertyChanged("codi_especie_madeira");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_madeira_serrada;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_madeira_serrada
        {
            get
            {
                return _codi_madeira_serrada;
            }
            set
            {
                ReportPropertyChanging("codi_madeira_serrada");
                _codi_madeira_serrada = StructuralObject.SetValidValue(value, "codi_madeira_serrada");
                ReportPropertyChanged("codi_madeira_serrada");
            }
        }
        private global::System.Nullable<global::System.Int32> _qtde_pecas_producao;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> qtde_pecas_producao
        {
            get
            {
                return _qtde_pecas_producao;
            }
            set
            {
                ReportPropertyChanging("qtde_pecas_producao");
                _qtde_pecas_producao = StructuralObject.SetValidValue(value, "qtde_pecas_producao");
                ReportPropertyChanged("qtde_pecas_producao");
            }
        }
        private global::System.Nullable<global::System.Decimal> _comp_peca_metro;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> comp_peca_metro
        {
            get
            {
                return _comp_peca_metro;
            }
            set
            {
                ReportPropertyChanging("comp_peca_metro");
                _comp_peca_metro = StructuralObject.SetValidValue(value, "comp_peca_metro");
                ReportPropertyChanged("comp_peca_metro");
            }
        }
        private global::System.Nullable<global::System.Decimal> _cabe_peca_metro;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> cabe_peca_metro
        {
            get
            {
                return _cabe_peca_metro;
            }
            set
            {
                ReportPropertyChanging("cabe_peca_metro");
                _cabe_peca_metro = StructuralObject.SetValidValue(value, "cabe_peca_metro");
                ReportPropertyChanged("cabe_peca_metro");
            }
        }
        private global::System.Nullable<global::System.Decimal> _larg_peca_cm;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> larg_peca_cm
        {
            get
            {
                return _larg_peca_cm;
            }
            set
            {
                ReportPropertyChanging("larg_peca_cm");
                _larg_peca_cm = StructuralObject.SetValidValue(value, "larg_peca_cm");
                ReportPropertyChanged("larg_peca_cm");
            }
        }
        private global::System.Nullable<global::System.Decimal> _espe_peca_cm;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> espe_peca_cm
        {
            get
            {
                return _espe_peca_cm;
            }
            set
            {
                ReportPropertyChanging("espe_peca_cm");
                _espe_peca_cm = StructuralObject.SetValidValue(value, "espe_peca_cm");
                ReportPropertyChanged("espe_peca_cm");
            }
        }
        private global::System.Nullable<global::System.Decimal> _reba_peca_cm;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> reba_peca_cm
        {
            get
            {
                return _reba_peca_cm;
            }
            set
            {
                ReportPropertyChanging("reba_peca_cm");
                _reba_peca_cm = StructuralObject.SetValidValue(value, "reba_peca_cm");
                ReportPropertyChanged("reba_peca_cm");
            }
        }
        private global::System.Nullable<global::System.Decimal> _metr_cubico_total_peca;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> metr_cubico_total_peca
        {
            get
            {
                return _metr_cubico_total_peca;
            }
            set
            {
                ReportPropertyChanging("metr_cubico_total_peca");
                _metr_cubico_total_peca = StructuralObject.SetValidValue(value, "metr_cubico_total_peca");
                ReportPropertyChanged("metr_cubico_total_peca");
            }
        }

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_madeira_serradasawer_producao_madeira_serrada_item", "dalvatec_madeira_serrada")]
        public dalvatec_madeira_serrada dalvatec_madeira_serrada
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_producao_madeira_serrada_item", "dalvatec_madeira_serrada").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_producao_madeira_serrada_item", "dalvatec_madeira_serrada").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_madeira_serrada> dalvatec_madeira_serradaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_producao_madeira_serrada_item", "dalvatec_madeira_serrada");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_producao_madeira_serrada_item", "dalvatec_madeira_serrada", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_especie_madeirasawer_producao_madeira_serrada_item", "dalvatec_especie_madeira")]
        public dalvatec_especie_madeira dalvatec_especie_madeira
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_producao_madeira_serrada_item", "dalvatec_especie_madeira").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_producao_madeira_serrada_item", "dalvatec_especie_madeira").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_especie_madeira> dalvatec_especie_madeiraReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_producao_madeira_serrada_item", "dalvatec_especie_madeira");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_producao_madeira_serrada_item", "dalvatec_especie_madeira", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
