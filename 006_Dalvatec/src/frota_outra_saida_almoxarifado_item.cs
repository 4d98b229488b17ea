using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// No Metadoc available
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_outra_saida_almoxarifado_item")]
    public class frota_outra_saida_almoxarifado_item : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new frota_outra_saida_almoxarifado_item object.
        /// </summary>
        /// <param name="codi_outra_saida_almoxarifado_item">Initial value of the codi_outra_saida_almoxarifado_item property.</param>
        public static frota_outra_saida_almoxarifado_item Createfrota_outra_saida_almoxarifado_item(global::System.Int32 codi_outra_saida_almoxarifado_item)
        {
            // Only the key is set. The item starts with no parent exit and no part until they are
            // assigned.
            frota_outra_saida_almoxarifado_item frota_outra_saida_almoxarifado_item = new frota_outra_saida_almoxarifado_item();
            frota_outra_saida_almoxarifado_item.codi_outra_saida_almoxarifado_item = codi_outra_saida_almoxarifado_item;
            return frota_outra_saida_almoxarifado_item;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 codi_outra_saida_almoxarifado_item
        {
            get
            {
                return _codi_outra_saida_almoxarifado_item;
            }
            set
            {
                // Equal values skip the change reports. This keeps re-assigning the same key from
                // triggering Entity Framework's refusal to edit the key of a tracked entity that
                // is not newly added.
                if (_codi_outra_saida_almoxarifado_item != value)
                {
                    ReportPropertyChanging("codi_outra_saida_almoxarifado_item");
                    _codi_outra_saida_almoxarifado_item = StructuralObject.SetValidValue(value, "codi_outra_saida_almoxarifado_item");
                    ReportPropertyChanged("codi_outra_saida_almoxarifado_item");
                }
            }
        }
        private global::System.Int32 _codi_outra_saida_almoxarifado_item;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> codi_outra_saida_almoxarifado
        {
            get
            {
                return _codi_outra_saida_almoxarifado;
            }
            set
            {
                // This is an Int32, matching the key type of frota_outra_saida_almoxarifado. A
                // null value leaves the item without a parent value.
                ReportPropertyChanging("codi_outra_saida_almoxarifado");
                _codi_outra_saida_almoxarifado = StructuralObject.SetValidValue(value, "codi_outra_saida_almoxarifado");
                ReportPropertyChanged("codi_outra_saida_almoxarifado");
            }
        }
        private Nullable<global::System.Int32> _codi_outra_saida_almoxarifado;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> codi_peca_reposicao
        {
            get
            {
                return _codi_peca_reposicao;
            }
            set
            {
                ReportPropertyChanging("codi_peca_reposicao");
                _codi_peca_reposicao = StructuralObject.SetValidValue(value, "codi_peca_reposicao");
                ReportPropertyChanged("codi_peca_reposicao");
            }
        }
        private Nullable<global::System.Int32> _codi_peca_reposicao;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> qtde_peca
        {
            get
            {
                return _qtde_peca;
            }
            set
            {
                ReportPropertyChanging("qtde_peca");
                // Decimal allows fractional quantities. Nothing here rejects zero or negative
                // amounts.
                _qtde_peca = StructuralObject.SetValidValue(value, "qtde_peca");
                ReportPropertyChanged("qtde_peca");
            }
        }
        private Nullable<global::System.Decimal> _qtde_peca;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> cust_unitario
        {
            get
            {
                return _cust_unitario;
            }
            set
            {
                ReportPropertyChanging("cust_unitario");
                _cust_unitario = StructuralObject.SetValidValue(value, "cust_unitario");
                ReportPropertyChanged("cust_unitario");
            }
        }
        private Nullable<global::System.Decimal> _cust_unitario;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> cust_total
        {
            get
            {
                return _cust_total;
            }
            set
            {
                ReportPropertyChanging("cust_total");
                // The value is stored as given, because nothing in this class multiplies qtde_peca
                // by cust_unitario. A caller that changes either must update this value too to
                // keep them in step, for example 2.5 × 4.00 = 10.00.
                _cust_total = StructuralObject.SetValidValue(value, "cust_total");
                ReportPropertyChanged("cust_total");
            }
        }
        private Nullable<global::System.Decimal> _cust_total;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "frota_peca_reposicaofrota_outra_saida_almoxarifado_item", "frota_peca_reposicao")]
        public frota_peca_reposicao frota_peca_reposicao
        {
            get
            {
                // This returns null until the part is loaded or attached, even when
                // codi_peca_reposicao holds a value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_peca_reposicao>("DalvatecModelo.frota_peca_reposicaofrota_outra_saida_almoxarifado_item", "frota_peca_reposicao").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_peca_reposicao>("DalvatecModelo.frota_peca_reposicaofrota_outra_saida_almoxarifado_item", "frota_peca_reposicao").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<frota_peca_reposicao> frota_peca_reposicaoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_peca_reposicao>("DalvatecModelo.frota_peca_reposicaofrota_outra_saida_almoxarifado_item", "frota_peca_reposicao");
            }
            set
            {
                // Null is ignored here. To unlink the part, set frota_peca_reposicao to null
                // instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_peca_reposicao>("DalvatecModelo.frota_peca_reposicaofrota_outra_saida_almoxarifado_item", "frota_peca_reposicao", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "frota_outra_saida_almoxarifadofrota_outra_saida_almoxarifado_item", "frota_outra_saida_almoxarifado")]
        public frota_outra_saida_almoxarifado frota_outra_saida_almoxarifado
        {
            get
            {
                // This association name must stay identical to the one used by the exit's item
                // collection, because both ends share one relationship. Adding this item to that
                // collection, or setting this property, links the same pair.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_outra_saida_almoxarifado>("DalvatecModelo.frota_outra_saida_almoxarifadofrota_outra_saida_almoxarifado_item", "frota_outra_saida_almoxarifado").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_outra_saida_almoxarifado>("DalvatecModelo.frota_outra_saida_almoxarifadofrota_outra_saida_almoxarifado_item", "frota_outra_saida_almoxarifado").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<frota_outra_saida_almoxarifado> frota_outra_saida_almoxarifadoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_outra_saida_almoxarifado>("DalvatecModelo.frota_outra_saida_almoxarifadofrota_outra_saida_almoxarifado_item", "frota_outra_saida_almoxarifado");
            }
            set
            {
                // Null is ignored here. To detach the item from its exit, set
                // frota_outra_saida_almoxarifado instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_outra_saida_almoxarifado>("DalvatecModelo.frota_outra_saida_almoxarifadofrota_outra_saida_almoxarifado_item", "frota_outra_saida_almoxarifado", value);
                }
            }
        }

        #endregion

    }
}
