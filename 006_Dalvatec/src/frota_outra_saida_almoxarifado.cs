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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_outra_saida_almoxarifado")]
    public class frota_outra_saida_almoxarifado : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new frota_outra_saida_almoxarifado object.
        /// </summary>
        /// <param name="codi_outra_saida_almoxarifado">Initial value of the codi_outra_saida_almoxarifado property.</param>
        public static frota_outra_saida_almoxarifado Createfrota_outra_saida_almoxarifado(global::System.Int32 codi_outra_saida_almoxarifado)
        {
            // The factory sets only the key. Every other scalar stays null and both relationships
            // stay empty, so destination, warehouse, date and value must be assigned separately
            // before the record means anything.
            frota_outra_saida_almoxarifado frota_outra_saida_almoxarifado = new frota_outra_saida_almoxarifado();
            // A new object already holds 0 in the key field. Passing 0 therefore raises no change
            // notifications, because the setter skips equal values.
            frota_outra_saida_almoxarifado.codi_outra_saida_almoxarifado = codi_outra_saida_almoxarifado;
            return frota_outra_saida_almoxarifado;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property codi_outra_saida_almoxarifado in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 codi_outra_saida_almoxarifado
        {
            get
            {
                return _codi_outra_saida_almoxarifado;
            }
            set
            {
                // Only the key setter compares before reporting. Entity Framework refuses a key
                // change on a tracked entity that is not newly added, so skipping equal values
                // lets code re-assign the same key without hitting that refusal.
                if (_codi_outra_saida_almoxarifado != value)
                {
                    // Changing must be reported before the field is written and Changed after it.
                    // This lets the state manager capture the old value before it is overwritten,
                    // then mark the property as modified.
                    ReportPropertyChanging("codi_outra_saida_almoxarifado");
                    _codi_outra_saida_almoxarifado = StructuralObject.SetValidValue(value, "codi_outra_saida_almoxarifado");
                    ReportPropertyChanged("codi_outra_saida_almoxarifado");
                }
            }
        }
        private global::System.Int32 _codi_outra_saida_almoxarifado;
    
        /// <summary>
        /// There are no comments for Property codi_destinacao_outra_saida in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> codi_destinacao_outra_saida
        {
            get
            {
                return _codi_destinacao_outra_saida;
            }
            set
            {
                // Non-key setters do not compare first. Re-assigning the same value still sends
                // both notifications, and on a tracked entity the property is then treated as
                // modified.
                ReportPropertyChanging("codi_destinacao_outra_saida");
                _codi_destinacao_outra_saida = StructuralObject.SetValidValue(value, "codi_destinacao_outra_saida");
                ReportPropertyChanged("codi_destinacao_outra_saida");
            }
        }
        private Nullable<global::System.Int16> _codi_destinacao_outra_saida;
    
        /// <summary>
        /// There are no comments for Property nume_documento in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String nume_documento
        {
            get
            {
                return _nume_documento;
            }
            set
            {
                ReportPropertyChanging("nume_documento");
                // The true argument accepts null. With false, a null document number would throw
                // instead of being stored.
                _nume_documento = StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
            }
        }
        private global::System.String _nume_documento;
    
        /// <summary>
        /// There are no comments for Property data_outra_saida_almoxarifado in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> data_outra_saida_almoxarifado
        {
            get
            {
                return _data_outra_saida_almoxarifado;
            }
            set
            {
                ReportPropertyChanging("data_outra_saida_almoxarifado");
                // Null means no date was recorded. Nothing in this class fills in a default date.
                _data_outra_saida_almoxarifado = StructuralObject.SetValidValue(value, "data_outra_saida_almoxarifado");
                ReportPropertyChanged("data_outra_saida_almoxarifado");
            }
        }
        private Nullable<global::System.DateTime> _data_outra_saida_almoxarifado;
    
        /// <summary>
        /// There are no comments for Property valo_outra_saida_almoxarifado in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> valo_outra_saida_almoxarifado
        {
            get
            {
                return _valo_outra_saida_almoxarifado;
            }
            set
            {
                ReportPropertyChanging("valo_outra_saida_almoxarifado");
                // The value is kept exactly as given. Any precision or scale limit comes from the
                // store column, not from this setter.
                _valo_outra_saida_almoxarifado = StructuralObject.SetValidValue(value, "valo_outra_saida_almoxarifado");
                ReportPropertyChanged("valo_outra_saida_almoxarifado");
            }
        }
        private Nullable<global::System.Decimal> _valo_outra_saida_almoxarifado;
    
        /// <summary>
        /// There are no comments for Property obse_outra_saida_almoxarifado in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String obse_outra_saida_almoxarifado
        {
            get
            {
                return _obse_outra_saida_almoxarifado;
            }
            set
            {
                ReportPropertyChanging("obse_outra_saida_almoxarifado");
                _obse_outra_saida_almoxarifado = StructuralObject.SetValidValue(value, true, "obse_outra_saida_almoxarifado");
                ReportPropertyChanged("obse_outra_saida_almoxarifado");
            }
        }
        private global::System.String _obse_outra_saida_almoxarifado;
    
        /// <summary>
        /// There are no comments for Property nome_entregue_por in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String nome_entregue_por
        {
            get
            {
                return _nome_entregue_por;
            }
            set
            {
                ReportPropertyChanging("nome_entregue_por");
                _nome_entregue_por = StructuralObject.SetValidValue(value, true, "nome_entregue_por");
                ReportPropertyChanged("nome_entregue_por");
            }
        }
        private global::System.String _nome_entregue_por;
    
        /// <summary>
        /// There are no comments for Property nome_recebido_por in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String nome_recebido_por
        {
            get
            {
                return _nome_recebido_por;
            }
            set
            {
                ReportPropertyChanging("nome_recebido_por");
                _nome_recebido_por = StructuralObject.SetValidValue(value, true, "nome_recebido_por");
                ReportPropertyChanged("nome_recebido_por");
            }
        }
        private global::System.String _nome_recebido_por;
    
        /// <summary>
        /// There are no comments for Property codi_almoxarifado in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> codi_almoxarifado
        {
            get
            {
                return _codi_almoxarifado;
            }
            set
            {
                ReportPropertyChanging("codi_almoxarifado");
                // There is no navigation property for codi_almoxarifado on this class. Nothing
                // here loads or links the warehouse it refers to, so the number is kept as a bare
                // value.
                _codi_almoxarifado = StructuralObject.SetValidValue(value, "codi_almoxarifado");
                ReportPropertyChanged("codi_almoxarifado");
            }
        }
        private Nullable<global::System.Int16> _codi_almoxarifado;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "frota_destinacao_outra_saidafrota_outra_saida_almoxarifado", "frota_destinacao_outra_saida")]
        public frota_destinacao_outra_saida frota_destinacao_outra_saida
        {
            get
            {
                // This returns null until the destination is loaded or attached, even when
                // codi_destinacao_outra_saida holds a value. The association name must match the
                // DalvatecModelo model exactly, and a mismatch fails only at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_destinacao_outra_saida>("DalvatecModelo.frota_destinacao_outra_saidafrota_outra_saida_almoxarifado", "frota_destinacao_outra_saida").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_destinacao_outra_saida>("DalvatecModelo.frota_destinacao_outra_saidafrota_outra_saida_almoxarifado", "frota_destinacao_outra_saida").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<frota_destinacao_outra_saida> frota_destinacao_outra_saidaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_destinacao_outra_saida>("DalvatecModelo.frota_destinacao_outra_saidafrota_outra_saida_almoxarifado", "frota_destinacao_outra_saida");
            }
            set
            {
                // Assigning null here is ignored. To clear the destination, set
                // frota_destinacao_outra_saida instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_destinacao_outra_saida>("DalvatecModelo.frota_destinacao_outra_saidafrota_outra_saida_almoxarifado", "frota_destinacao_outra_saida", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "frota_outra_saida_almoxarifadofrota_outra_saida_almoxarifado_item", "frota_outra_saida_almoxarifado_item")]
        public EntityCollection<frota_outra_saida_almoxarifado_item> frota_outra_saida_almoxarifado_item
        {
            get
            {
                // The collection holds only the items attached to or loaded into this context, not
                // necessarily every stored item for this exit. XmlSerializer skips it, while the
                // data-contract serializer includes it. IsReference on the class lets that
                // serializer write the exit once even though each item points back to it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<frota_outra_saida_almoxarifado_item>("DalvatecModelo.frota_outra_saida_almoxarifadofrota_outra_saida_almoxarifado_item", "frota_outra_saida_almoxarifado_item");
            }
            set
            {
                // A null collection is ignored, so this setter cannot be used to drop the item
                // list.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<frota_outra_saida_almoxarifado_item>("DalvatecModelo.frota_outra_saida_almoxarifadofrota_outra_saida_almoxarifado_item", "frota_outra_saida_almoxarifado_item", value);
                }
            }
        }

        #endregion

    }
}
