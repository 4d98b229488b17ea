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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_outra_saida_combustivel")]
    public class frota_outra_saida_combustivel : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new frota_outra_saida_combustivel object.
        /// </summary>
        /// <param name="codi_outra_saida_combustivel">Initial value of the codi_outra_saida_combustivel property.</param>
        public static frota_outra_saida_combustivel Createfrota_outra_saida_combustivel(global::System.Int32 codi_outra_saida_combustivel)
        {
            // The factory sets only the key. Pump, destination, date, quantities and costs all
            // start null, and neither relationship is linked.
            frota_outra_saida_combustivel frota_outra_saida_combustivel = new frota_outra_saida_combustivel();
            // A new object already holds 0 in the key field. Passing 0 therefore raises no change
            // notifications, because the setter skips equal values.
            frota_outra_saida_combustivel.codi_outra_saida_combustivel = codi_outra_saida_combustivel;
            return frota_outra_saida_combustivel;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property codi_outra_saida_combustivel in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 codi_outra_saida_combustivel
        {
            get
            {
                return _codi_outra_saida_combustivel;
            }
            set
            {
                // Only the key setter compares before reporting. Entity Framework rejects a key
                // change on a tracked entity that is not newly added, so skipping equal values
                // avoids that rejection when the same key is set again.
                if (_codi_outra_saida_combustivel != value)
                {
                    // Changing must come before the write and Changed after it. This lets the
                    // state manager record the original value before it is lost.
                    ReportPropertyChanging("codi_outra_saida_combustivel");
                    _codi_outra_saida_combustivel = StructuralObject.SetValidValue(value, "codi_outra_saida_combustivel");
                    ReportPropertyChanged("codi_outra_saida_combustivel");
                }
            }
        }
        private global::System.Int32 _codi_outra_saida_combustivel;
    
        /// <summary>
        /// There are no comments for Property codi_bomba_combustivel in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> codi_bomba_combustivel
        {
            get
            {
                return _codi_bomba_combustivel;
            }
            set
            {
                // This setter does not compare first. Setting the same pump code again still
                // raises both notifications and marks the property modified on a tracked entity.
                ReportPropertyChanging("codi_bomba_combustivel");
                _codi_bomba_combustivel = StructuralObject.SetValidValue(value, "codi_bomba_combustivel");
                ReportPropertyChanged("codi_bomba_combustivel");
            }
        }
        private Nullable<global::System.Int16> _codi_bomba_combustivel;
    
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
                ReportPropertyChanging("codi_destinacao_outra_saida");
                _codi_destinacao_outra_saida = StructuralObject.SetValidValue(value, "codi_destinacao_outra_saida");
                ReportPropertyChanged("codi_destinacao_outra_saida");
            }
        }
        private Nullable<global::System.Int16> _codi_destinacao_outra_saida;
    
        /// <summary>
        /// There are no comments for Property data_outra_saida_combustivel in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> data_outra_saida_combustivel
        {
            get
            {
                return _data_outra_saida_combustivel;
            }
            set
            {
                ReportPropertyChanging("data_outra_saida_combustivel");
                // Null means no date was recorded. Nothing in this class supplies a default.
                _data_outra_saida_combustivel = StructuralObject.SetValidValue(value, "data_outra_saida_combustivel");
                ReportPropertyChanged("data_outra_saida_combustivel");
            }
        }
        private Nullable<global::System.DateTime> _data_outra_saida_combustivel;
    
        /// <summary>
        /// There are no comments for Property obse_outra_saida_combustivel in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String obse_outra_saida_combustivel
        {
            get
            {
                return _obse_outra_saida_combustivel;
            }
            set
            {
                ReportPropertyChanging("obse_outra_saida_combustivel");
                // The true argument lets a null observation be stored. With false, null would
                // throw instead.
                _obse_outra_saida_combustivel = StructuralObject.SetValidValue(value, true, "obse_outra_saida_combustivel");
                ReportPropertyChanged("obse_outra_saida_combustivel");
            }
        }
        private global::System.String _obse_outra_saida_combustivel;
    
        /// <summary>
        /// There are no comments for Property qtde_registrador_bomba in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> qtde_registrador_bomba
        {
            get
            {
                return _qtde_registrador_bomba;
            }
            set
            {
                ReportPropertyChanging("qtde_registrador_bomba");
                // qtde_registrador_bomba and qtde_litros are independent fields. Nothing here
                // derives one from the other or checks them against each other, so each must be
                // set explicitly.
                _qtde_registrador_bomba = StructuralObject.SetValidValue(value, "qtde_registrador_bomba");
                ReportPropertyChanged("qtde_registrador_bomba");
            }
        }
        private Nullable<global::System.Decimal> _qtde_registrador_bomba;
    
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
                _nume_documento = StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
            }
        }
        private global::System.String _nume_documento;
    
        /// <summary>
        /// There are no comments for Property qtde_litros in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> qtde_litros
        {
            get
            {
                return _qtde_litros;
            }
            set
            {
                ReportPropertyChanging("qtde_litros");
                // Decimal allows fractional amounts. Nothing here rejects zero or negative values.
                _qtde_litros = StructuralObject.SetValidValue(value, "qtde_litros");
                ReportPropertyChanged("qtde_litros");
            }
        }
        private Nullable<global::System.Decimal> _qtde_litros;
    
        /// <summary>
        /// There are no comments for Property cust_total in the schema.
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
                // The value is stored as given, because nothing in this class computes it from
                // qtde_litros and cust_unitario. A caller that changes either must set it too, for
                // example 40 × 5.50 = 220.00.
                _cust_total = StructuralObject.SetValidValue(value, "cust_total");
                ReportPropertyChanged("cust_total");
            }
        }
        private Nullable<global::System.Decimal> _cust_total;
    
        /// <summary>
        /// There are no comments for Property cust_unitario in the schema.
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

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "frota_destinacao_outra_saidafrota_outra_saida_combustivel", "frota_destinacao_outra_saida")]
        public frota_destinacao_outra_saida frota_destinacao_outra_saida
        {
            get
            {
                // This returns null until the destination is loaded or attached. The association
                // name differs from the one on the warehouse exit, so a destination relates to
                // both kinds of exit through two separate relationships.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_destinacao_outra_saida>("DalvatecModelo.frota_destinacao_outra_saidafrota_outra_saida_combustivel", "frota_destinacao_outra_saida").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_destinacao_outra_saida>("DalvatecModelo.frota_destinacao_outra_saidafrota_outra_saida_combustivel", "frota_destinacao_outra_saida").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_destinacao_outra_saida>("DalvatecModelo.frota_destinacao_outra_saidafrota_outra_saida_combustivel", "frota_destinacao_outra_saida");
            }
            set
            {
                // Assigning null is ignored. To clear the destination, set
                // frota_destinacao_outra_saida to null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_destinacao_outra_saida>("DalvatecModelo.frota_destinacao_outra_saidafrota_outra_saida_combustivel", "frota_destinacao_outra_saida", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "frota_bomba_combustivelfrota_outra_saida_combustivel", "frota_bomba_combustivel")]
        public frota_bomba_combustivel frota_bomba_combustivel
        {
            get
            {
                // This returns null until the pump is loaded or attached, even when
                // codi_bomba_combustivel holds a value. The association name must match the
                // DalvatecModelo model exactly, and a mismatch fails only at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_bomba_combustivel>("DalvatecModelo.frota_bomba_combustivelfrota_outra_saida_combustivel", "frota_bomba_combustivel").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_bomba_combustivel>("DalvatecModelo.frota_bomba_combustivelfrota_outra_saida_combustivel", "frota_bomba_combustivel").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<frota_bomba_combustivel> frota_bomba_combustivelReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_bomba_combustivel>("DalvatecModelo.frota_bomba_combustivelfrota_outra_saida_combustivel", "frota_bomba_combustivel");
            }
            set
            {
                // Null is ignored here. To unlink the pump, set frota_bomba_combustivel to null
                // instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_bomba_combustivel>("DalvatecModelo.frota_bomba_combustivelfrota_outra_saida_combustivel", "frota_bomba_combustivel", value);
                }
            }
        }

        #endregion

    }
}
