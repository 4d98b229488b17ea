/*
 * Defines the entity class for a correction letter ("carta de correção") in the Entity Framework
 * model "RalritorModelo". Each scalar property keeps its value in a private backing field. Its
 * setter wraps the write in ReportPropertyChanging and ReportPropertyChanged so the change tracker
 * can record the change. The navigation properties do not store anything in the object. Each call
 * asks the inherited RelationshipManager for the reference to the parent fiscal_cte, or for the
 * collection of fiscal_cte_carta_correcao_item rows, and both are identified by relationship name
 * and role name.
 */
namespace Ralritor
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Maps the class to the conceptual entity type of the same name. DataContract with
    /// IsReference=true makes the data contract serializer keep object identity. That lets the
    /// two-way links between a letter, its fiscal_cte and its items serialize without looping.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_cte_carta_correcao")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class fiscal_cte_carta_correcao : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new fiscal_cte_carta_correcao object.
        /// </summary>
        /// <param name="codi_cte_carta_correcao">Initial value of the codi_cte_carta_correcao property.</param>
        public static fiscal_cte_carta_correcao Createfiscal_cte_carta_correcao(global::System.Int32 codi_cte_carta_correcao)
        {
            // Only the key is set here. Every other scalar starts out null, and no relationship is
            // attached until the caller sets one.
            fiscal_cte_carta_correcao fiscal_cte_carta_correcao = new fiscal_cte_carta_correcao();
            fiscal_cte_carta_correcao.codi_cte_carta_correcao = codi_cte_carta_correcao;
            return fiscal_cte_carta_correcao;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// EntityKeyProperty=true makes this the identity the context uses to track the object. Two
        /// tracked letters with the same value therefore collide.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_cte_carta_correcao
        {
            get
            {
                return _codi_cte_carta_correcao;
            }
            set
            {
                // Unlike the other setters, this one skips the notifications when the new value
                // equals the stored one. Reassigning the current key therefore does not reach the
                // change tracker.
                if (_codi_cte_carta_correcao != value)
                {
                    // The order matters: Changing must run before the field is written so the
                    // tracker can capture the old value, and Changed runs after so it can read the
                    // new one.
                    ReportPropertyChanging("codi_cte_carta_correcao");
                    _codi_cte_carta_correcao = StructuralObject.SetValidValue(value, "codi_cte_carta_correcao");
                    ReportPropertyChanged("codi_cte_carta_correcao");
                }
            }
        }
        private global::System.Int32 _codi_cte_carta_correcao;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_cte
        {
            get
            {
                return _codi_cte;
            }
            set
            {
                // There is no equality check here. Every assignment, including one that repeats
                // the current value, raises both notifications.
                ReportPropertyChanging("codi_cte");
                _codi_cte = StructuralObject.SetValidValue(value, "codi_cte");
                ReportPropertyChanged("codi_cte");
            }
        }
        private Nullable<global::System.Int32> _codi_cte;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_carta_correcao
        {
            get
            {
                return _nume_carta_correcao;
            }
            set
            {
                ReportPropertyChanging("nume_carta_correcao");
                _nume_carta_correcao = StructuralObject.SetValidValue(value, "nume_carta_correcao");
                ReportPropertyChanged("nume_carta_correcao");
            }
        }
        private Nullable<global::System.Int16> _nume_carta_correcao;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String proc_eventoStatus
        {
            get
            {
                return _proc_eventoStatus;
            }
            set
            {
                ReportPropertyChanging("proc_eventoStatus");
                // The true argument marks the string as nullable, so null passes through. With
                // false, SetValidValue would reject null with an exception instead of storing it.
                _proc_eventoStatus = StructuralObject.SetValidValue(value, true, "proc_eventoStatus");
                ReportPropertyChanged("proc_eventoStatus");
            }
        }
        private global::System.String _proc_eventoStatus;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> proc_eventoDhEvento
        {
            get
            {
                return _proc_eventoDhEvento;
            }
            set
            {
                ReportPropertyChanging("proc_eventoDhEvento");
                // For a nullable DateTime, SetValidValue hands the value back unchanged. Null
                // stays null, and the date and time are kept as given.
                _proc_eventoDhEvento = StructuralObject.SetValidValue(value, "proc_eventoDhEvento");
                ReportPropertyChanged("proc_eventoDhEvento");
            }
        }
        private Nullable<global::System.DateTime> _proc_eventoDhEvento;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> proc_retDhRegEvento
        {
            get
            {
                return _proc_retDhRegEvento;
            }
            set
            {
                ReportPropertyChanging("proc_retDhRegEvento");
                _proc_retDhRegEvento = StructuralObject.SetValidValue(value, "proc_retDhRegEvento");
                ReportPropertyChanged("proc_retDhRegEvento");
            }
        }
        private Nullable<global::System.DateTime> _proc_retDhRegEvento;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String proc_retNProt
        {
            get
            {
                return _proc_retNProt;
            }
            set
            {
                ReportPropertyChanging("proc_retNProt");
                _proc_retNProt = StructuralObject.SetValidValue(value, true, "proc_retNProt");
                ReportPropertyChanged("proc_retNProt");
            }
        }
        private global::System.String _proc_retNProt;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String titu_motivo_carta_correcao
        {
            get
            {
                return _titu_motivo_carta_correcao;
            }
            set
            {
                ReportPropertyChanging("titu_motivo_carta_correcao");
                _titu_motivo_carta_correcao = StructuralObject.SetValidValue(value, true, "titu_motivo_carta_correcao");
                ReportPropertyChanged("titu_motivo_carta_correcao");
            }
        }
        private global::System.String _titu_motivo_carta_correcao;

        #endregion

    
        #region Navigation Properties
        
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the parent out of XML and SOAP serialization. DataMember
        /// still includes it for the data contract serializer, which relies on IsReference to avoid
        /// cycles.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_ctefiscal_cte_carta_correcao", "fiscal_cte")]
        public fiscal_cte fiscal_cte
        {
            get
            {
                // This reads the current end of the relationship through Value, which is null when
                // no fiscal_cte is present in the reference. Setting Value attaches a fiscal_cte
                // to this letter or detaches it from the letter.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_cte>("RalritorModelo.fiscal_ctefiscal_cte_carta_correcao", "fiscal_cte").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_cte>("RalritorModelo.fiscal_ctefiscal_cte_carta_correcao", "fiscal_cte").Value = value;
            }
        }
        /// <summary>
        /// This exposes the EntityReference object itself rather than the related entity, so
        /// callers can use members such as Load and IsLoaded. Browsable(false) hides it from
        /// designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<fiscal_cte> fiscal_cteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_cte>("RalritorModelo.fiscal_ctefiscal_cte_carta_correcao", "fiscal_cte");
            }
            set
            {
                // Assigning null is silently ignored. Otherwise the reference is attached through
                // InitializeRelatedReference, as happens when a deserialized reference is set back
                // onto the object.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<fiscal_cte>("RalritorModelo.fiscal_ctefiscal_cte_carta_correcao", "fiscal_cte", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_cte_carta_correcaofiscal_cte_carta_correcao_item", "fiscal_cte_carta_correcao_item")]
        public EntityCollection<fiscal_cte_carta_correcao_item> fiscal_cte_carta_correcao_item
        {
            get
            {
                // This returns the live related collection rather than a copy. Adding an item to
                // it links that item to this letter, and the relationship also fills in the item's
                // own fiscal_cte_carta_correcao end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<fiscal_cte_carta_correcao_item>("RalritorModelo.fiscal_cte_carta_correcaofiscal_cte_carta_correcao_item", "fiscal_cte_carta_correcao_item");
            }
            set
            {
                // As with the reference setter, null is ignored. A non-null collection is attached
                // through InitializeRelatedCollection instead of replacing the one the
                // RelationshipManager already holds.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<fiscal_cte_carta_correcao_item>("RalritorModelo.fiscal_cte_carta_correcaofiscal_cte_carta_correcao_item", "fiscal_cte_carta_correcao_item", value);
                }
            }
        }

        #endregion

    }
}
