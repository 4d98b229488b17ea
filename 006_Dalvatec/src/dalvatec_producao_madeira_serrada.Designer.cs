using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

[assembly: EdmSchemaAttribute()]
namespace Dalvatec
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_producao_madeira_serrada")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class dalvatec_producao_madeira_serrada : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new dalvatec_producao_madeira_serrada object.
        /// </summary>
        /// <param name="codi_producao_madeira_serrada">Initial value of the codi_producao_madeira_serrada property.</param>
        public static dalvatec_producao_madeira_serrada Createsawer_producao_madeira_serrada(global::System.Int32 codi_producao_madeira_serrada)
        {
            dalvatec_producao_madeira_serrada dalvatec_producao_madeira_serrada = new dalvatec_producao_madeira_serrada();
            dalvatec_producao_madeira_serrada.codi_producao_madeira_serrada = codi_producao_madeira_serrada;
            return dalvatec_producao_madeira_serrada;
        }

        #endregion
        #region Simple Properties
        private global::System.Int32 _codi_producao_madeira_serrada;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_producao_madeira_serrada
        {
            get
            {
                return _codi_producao_madeira_serrada;
            }
            set
            {
                if (_codi_producao_madeira_serrada != value)
                {
                    ReportPropertyChanging("codi_producao_madeira_serrada");
                    _codi_producao_madeira_serrada = StructuralObject.SetValidValue(value, "codi_producao_madeira_serrada");
                    ReportPropertyChanged("codi_producao_madeira_serrada");
                }
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_producao_madeira_serrada;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_producao_madeira_serrada
        {
            get
            {
                return _data_producao_madeira_serrada;
            }
            set
            {
                ReportPropertyChanging("data_producao_madeira_serrada");
                _data_producao_madeira_serrada = StructuralObject.SetValidValue(value, "data_producao_madeira_serrada");
                ReportPropertyChanged("data_producao_madeira_serrada");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_serraria_producao;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_serraria_producao
        {
            get
            {
                return _codi_serraria_producao;
            }
            set
            {
                ReportPropertyChanging("codi_serraria_producao");
                _codi_serraria_producao = StructuralObject.SetValidValue(value, "codi_serraria_producao");
                ReportPropertyChanged("codi_serraria_producao");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_turno_producao;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_turno_producao
        {
            get
            {
                return _codi_turno_producao;
            }
            set
            {
                ReportPropertyChanging("codi_turno_producao");
                _codi_turno_producao = StructuralObject.SetValidValue(value, "codi_turno_producao");
                ReportPropertyChanged("codi_turno_producao");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_patio_estoque_madeira_serrada;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_patio_estoque_madeira_serrada
        {
            get
            {
                return _codi_patio_estoque_madeira_serrada;
            }
            set
            {
                ReportPropertyChanging("codi_patio_estoque_madeira_serrada");
                _codi_patio_estoque_madeira_serrada = StructuralObject.SetValidValue(value, "codi_patio_estoque_madeira_serrada");
                ReportPropertyChanged("codi_patio_estoque_madeira_serrada");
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
        private global::System.Nullable<global::System.Decimal> _metr_cubico_producao;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> metr_cubico_producao
        {
            get
            {
                return _metr_cubico_producao;
            }
            set
            {
                ReportPropertyChanging("metr_cubico_producao");
                _metr_cubico_producao = StructuralObject.SetValidValue(value, "metr_cubico_producao");
                ReportPropertyChanged("metr_cubico_producao");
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
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_producao_madeira_serradasawer_producao_madeira_serrada_item", "dalvatec_producao_madeira_serrada_item")]
        public EntityCollection<dalvatec_producao_madeira_serrada_item> dalvatec_producao_madeira_serrada_item
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<dalvatec_producao_madeira_serrada_item>("DalvatecModelo.dalvatec_producao_madeira_serradasawer_producao_madeira_serrada_item", "dalvatec_producao_madeira_serrada_item");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<dalvatec_producao_madeira_serrada_item>("DalvatecModelo.dalvatec_producao_madeira_serradasawer_producao_madeira_serrada_item", "dalvatec_producao_madeira_serrada_item", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_patio_estoque_madeira_serradasawer_producao_madeira_serrada", "dalvatec_patio_estoque_madeira_serrada")]
        public dalvatec_patio_estoque_madeira_serrada dalvatec_patio_estoque_madeira_serrada
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_patio_estoque_madeira_serradasawer_producao_madeira_serrada", "dalvatec_patio_estoque_madeira_serrada").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_patio_estoque_madeira_serradasawer_producao_madeira_serrada", "dalvatec_patio_estoque_madeira_serrada").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_patio_estoque_madeira_serrada> dalvatec_patio_estoque_madeira_serradaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_patio_estoque_madeira_serradasawer_producao_madeira_serrada", "dalvatec_patio_estoque_madeira_serrada");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_patio_estoque_madeira_serradasawer_producao_madeira_serrada", "dalvatec_patio_estoque_madeira_serrada", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_serraria_producaosawer_producao_madeira_serrada", "dalvatec_serraria_producao")]
        public dalvatec_serraria_producao dalvatec_serraria_producao
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_serraria_producao>("DalvatecModelo.dalvatec_serraria_producaosawer_producao_madeira_serrada", "dalvatec_serraria_producao").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_serraria_producao>("DalvatecModelo.dalvatec_serraria_producaosawer_producao_madeira_serrada", "dalvatec_serraria_producao").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_serraria_producao> dalvatec_serraria_producaoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_serraria_producao>("DalvatecModelo.dalvatec_serraria_producaosawer_producao_madeira_serrada", "dalvatec_serraria_producao");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_serraria_producao>("DalvatecModelo.dalvatec_serraria_producaosawer_producao_madeira_serrada", "dalvatec_serraria_producao", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_turno_producaosawer_producao_madeira_serrada", "dalvatec_turno_producao")]
        public dalvatec_turno_producao dalvatec_turno_producao
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_turno_producao>("DalvatecModelo.dalvatec_turno_producaosawer_producao_madeira_serrada", "dalvatec_turno_producao").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_turno_producao>("DalvatecModelo.dalvatec_turno_producaosawer_producao_madeira_serrada", "dalvatec_turno_producao").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_turno_producao> dalvatec_turno_producaoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_turno_producao>("DalvatecModelo.dalvatec_turno_producaosawer_producao_madeira_serrada", "dalvatec_turno_producao");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_turno_producao>("DalvatecModelo.dalvatec_turno_producaosawer_producao_madeira_serrada", "dalvatec_turno_producao", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
