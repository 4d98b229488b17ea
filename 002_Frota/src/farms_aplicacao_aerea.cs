/*
 * Defines an Entity Framework entity for the model's farms_aplicacao_aerea type: one record with a
 * key, a date, several required decimal quantities, some optional codes and text fields, and links
 * to related entities. Each scalar property setter raises change-tracking notifications around the
 * assignment, so the object context knows what to write back on save. Navigation properties keep
 * no fields of their own: they resolve related objects through the entity's RelationshipManager,
 * using association names that must match the FrotaModelo model. The class is also marked for
 * DataContract serialization, with IsReference so repeated or circular object links survive a
 * round trip.
 */
namespace Frota
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Data.Objects;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true makes the serializer write shared or cyclic references once, which matters
    /// because navigation properties can point back to this entity.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="farms_aplicacao_aerea")]
    public class farms_aplicacao_aerea : EntityObject
    {
        /// <summary>
        /// Factory that fills only the key and the non-nullable scalars, so a new instance meets
        /// the model's required columns; every nullable field stays null and no relationship is
        /// set. Each assignment goes through the property setter and so raises change
        /// notifications.
        /// </summary>
        public static farms_aplicacao_aerea Createfarms_aplicacao_aerea(int codi_aplicacao_aerea, System.DateTime data_aplicacao, decimal qtde_vazao, decimal qtde_carga, decimal qtde_combustivel, decimal qtde_oleo, decimal qtde_hectares)
        {
            farms_aplicacao_aerea farms_aplicacao_aerea = new farms_aplicacao_aerea();
            farms_aplicacao_aerea.codi_aplicacao_aerea = codi_aplicacao_aerea;
            farms_aplicacao_aerea.data_aplicacao = data_aplicacao;
            farms_aplicacao_aerea.qtde_vazao = qtde_vazao;
            farms_aplicacao_aerea.qtde_carga = qtde_carga;
            farms_aplicacao_aerea.qtde_combustivel = qtde_combustivel;
            farms_aplicacao_aerea.qtde_oleo = qtde_oleo;
            farms_aplicacao_aerea.qtde_hectares = qtde_hectares;
            return farms_aplicacao_aerea;
        }
        #region Primitive Properties
        
        /// <summary>
        /// Entity key property: it identifies the entity inside the object context, so a tracked
        /// entity should not get a different value once attached.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int codi_aplicacao_aerea
        {
            get
            {
                return _codi_aplicacao_aerea;
            }
            set
            {
                // Unlike the other setters, this one skips the notifications when the value is
                // unchanged, so assigning the same key again is a no-op.
                if (_codi_aplicacao_aerea != value)
                {
                    this.ReportPropertyChanging("codi_aplicacao_aerea");
                    // For a non-nullable int, SetValidValue just returns the value; it exists so
                    // every scalar goes through the same validation path.
                    _codi_aplicacao_aerea = StructuralObject.SetValidValue(value, "codi_aplicacao_aerea");
                    this.ReportPropertyChanged("codi_aplicacao_aerea");
                }
            }
        }
        private int _codi_aplicacao_aerea;
        
        /// <summary>
        /// Nullable short code; null means no value. It sits beside the geral_veiculo_maquina
        /// navigation property, but nothing in this class copies one into the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                // The changing call must come before the assignment and the changed call after it,
                // so that change tracking sees the old value first and then the new one. This
                // setter reports even when the new value equals the old one.
                this.ReportPropertyChanging("codi_veiculo_maquina");
                _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                this.ReportPropertyChanged("codi_veiculo_maquina");
            }
        }
        private Nullable<short> _codi_veiculo_maquina;
        
        /// <summary>
        /// Optional short code stored as a plain column value; null means unset, and no range check
        /// is done beyond the short type itself.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_talhao
        {
            get
            {
                return _codi_talhao;
            }
            set
            {
                this.ReportPropertyChanging("codi_talhao");
                _codi_talhao = StructuralObject.SetValidValue(value, "codi_talhao");
                this.ReportPropertyChanged("codi_talhao");
            }
        }
        private Nullable<short> _codi_talhao;
        
        /// <summary>
        /// Required date; because DateTime is a value type it can never be null, only left at its
        /// default if not assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime data_aplicacao
        {
            get
            {
                return _data_aplicacao;
            }
            set
            {
                this.ReportPropertyChanging("data_aplicacao");
                _data_aplicacao = StructuralObject.SetValidValue(value, "data_aplicacao");
                this.ReportPropertyChanged("data_aplicacao");
            }
        }
        private global::System.DateTime _data_aplicacao;
        
        /// <summary>
        /// Free text held as a string, not a time type, so nothing checks its format.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string hora_horimetro
        {
            get
            {
                return _hora_horimetro;
            }
            set
            {
                this.ReportPropertyChanging("hora_horimetro");
                // The true argument tells SetValidValue that null is allowed, so assigning null
                // stores null instead of throwing.
                _hora_horimetro = StructuralObject.SetValidValue(value, true, "hora_horimetro");
                this.ReportPropertyChanged("hora_horimetro");
            }
        }
        private string _hora_horimetro;
        
        /// <summary>
        /// Required decimal; it defaults to 0 and can never be null. The same rule holds for the
        /// other quantities marked IsNullable=false below.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public decimal qtde_vazao
        {
            get
            {
                return _qtde_vazao;
            }
            set
            {
                this.ReportPropertyChanging("qtde_vazao");
                _qtde_vazao = StructuralObject.SetValidValue(value, "qtde_vazao");
                this.ReportPropertyChanged("qtde_vazao");
            }
        }
        private decimal _qtde_vazao;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public decimal qtde_carga
        {
            get
            {
                return _qtde_carga;
            }
            set
            {
                this.ReportPropertyChanging("qtde_carga");
                _qtde_carga = StructuralObject.SetValidValue(value, "qtde_carga");
                this.ReportPropertyChanged("qtde_carga");
            }
        }
        private decimal _qtde_carga;
        
        /// <summary>
        /// Optional text next to the quantities; no code here ties it to qtde_carga or qtde_vazao
        /// or checks its content.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string unid_carga_vazao
        {
            get
            {
                return _unid_carga_vazao;
            }
            set
            {
                this.ReportPropertyChanging("unid_carga_vazao");
                _unid_carga_vazao = StructuralObject.SetValidValue(value, true, "unid_carga_vazao");
                this.ReportPropertyChanged("unid_carga_vazao");
            }
        }
        private string _unid_carga_vazao;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public decimal qtde_combustivel
        {
            get
            {
                return _qtde_combustivel;
            }
            set
            {
                this.ReportPropertyChanging("qtde_combustivel");
                _qtde_combustivel = StructuralObject.SetValidValue(value, "qtde_combustivel");
                this.ReportPropertyChanged("qtde_combustivel");
            }
        }
        private decimal _qtde_combustivel;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public decimal qtde_oleo
        {
            get
            {
                return _qtde_oleo;
            }
            set
            {
                this.ReportPropertyChanging("qtde_oleo");
                _qtde_oleo = StructuralObject.SetValidValue(value, "qtde_oleo");
                this.ReportPropertyChanged("qtde_oleo");
            }
        }
        private decimal _qtde_oleo;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public decimal qtde_hectares
        {
            get
            {
                return _qtde_hectares;
            }
            set
            {
                this.ReportPropertyChanging("qtde_hectares");
                _qtde_hectares = StructuralObject.SetValidValue(value, "qtde_hectares");
                this.ReportPropertyChanged("qtde_hectares");
            }
        }
        private decimal _qtde_hectares;
        
        /// <summary>
        /// Optional short code; null means unset. There is no navigation property for it in this
        /// class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_motorista_operador
        {
            get
            {
                return _codi_motorista_operador;
            }
            set
            {
                this.ReportPropertyChanging("codi_motorista_operador");
                _codi_motorista_operador = StructuralObject.SetValidValue(value, "codi_motorista_operador");
                this.ReportPropertyChanged("codi_motorista_operador");
            }
        }
        private Nullable<short> _codi_motorista_operador;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// Collection side of an association. It is ignored by XML and SOAP serialization, but
        /// DataContract serialization includes it.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "farms_aplicacao_aereafrota_abastecimento_veiculo_maquina", "frota_abastecimento_veiculo_maquina")]
        public EntityCollection<frota_abastecimento_veiculo_maquina> frota_abastecimento_veiculo_maquina
        {
            get
            {
                // The RelationshipManager creates or returns the tracked collection for this
                // association; adding or removing items here changes the relationship the context
                // will save.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<frota_abastecimento_veiculo_maquina>("FrotaModelo.farms_aplicacao_aereafrota_abastecimento_veiculo_maquina", "frota_abastecimento_veiculo_maquina");
            }
            set
            {
                // A null value is ignored, so the existing collection stays. A non-null collection
                // is attached as this entity's related collection, as deserialization does when it
                // supplies one.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<frota_abastecimento_veiculo_maquina>("FrotaModelo.farms_aplicacao_aereafrota_abastecimento_veiculo_maquina", "frota_abastecimento_veiculo_maquina", value);
                }
            }
        }
        
        /// <summary>
        /// Single related object. The getter and setter both go through the same EntityReference
        /// that farms_talhaoReference exposes.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "farms_talhaofarms_aplicacao_aerea", "farms_talhao")]
        public farms_talhao farms_talhao
        {
            get
            {
                // Returns the currently loaded related object, or null if none is set or it has
                // not been loaded yet; reading it does not load it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<farms_talhao>("FrotaModelo.farms_talhaofarms_aplicacao_aerea", "farms_talhao").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<farms_talhao>("FrotaModelo.farms_talhaofarms_aplicacao_aerea", "farms_talhao").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, for operations such as loading the related object or
        /// checking its state. Browsable(false) hides it from design-time property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<farms_talhao> farms_talhaoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<farms_talhao>("FrotaModelo.farms_talhaofarms_aplicacao_aerea", "farms_talhao");
            }
            set
            {
                // Null is ignored. A non-null reference is attached through
                // InitializeRelatedReference, which is how a deserialized reference gets wired
                // into this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<farms_talhao>("FrotaModelo.farms_talhaofarms_aplicacao_aerea", "farms_talhao", value);
                }
            }
        }
        
        /// <summary>
        /// Same pattern as farms_talhao, for the association named
        /// geral_veiculo_maquinafarms_aplicacao_aerea; assigning null through the setter clears the
        /// related object.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "geral_veiculo_maquinafarms_aplicacao_aerea", "geral_veiculo_maquina")]
        public geral_veiculo_maquina geral_veiculo_maquina
        {
            get
            {
                // The association and role strings must match the model exactly; a mismatch makes
                // the RelationshipManager call fail at run time instead of at compile time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("FrotaModelo.geral_veiculo_maquinafarms_aplicacao_aerea", "geral_veiculo_maquina").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("FrotaModelo.geral_veiculo_maquinafarms_aplicacao_aerea", "geral_veiculo_maquina").Value = value;
            }
        }
        /// <summary>
        /// EntityReference for geral_veiculo_maquina, exposed for explicit loading and relationship
        /// state. It is hidden from designers like the other reference property.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_veiculo_maquina> geral_veiculo_maquinaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("FrotaModelo.geral_veiculo_maquinafarms_aplicacao_aerea", "geral_veiculo_maquina");
            }
            set
            {
                // As with farms_talhaoReference, only a non-null reference is passed to
                // InitializeRelatedReference; assigning null changes nothing.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_veiculo_maquina>("FrotaModelo.geral_veiculo_maquinafarms_aplicacao_aerea", "geral_veiculo_maquina", value);
                }
            }
        }

        #endregion

    }
}
