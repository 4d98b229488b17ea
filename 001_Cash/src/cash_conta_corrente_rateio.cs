/*
 * Holds one row of the cash_conta_corrente_rateio entity of the CashModelo Entity Framework model
 * as a change-tracked EntityObject. Every scalar setter wraps the field write between
 * ReportPropertyChanging and ReportPropertyChanged, so an attached ObjectContext records the edit
 * and can persist it later. Four navigation properties reach related entities through the
 * inherited RelationshipManager. Each is looked up by an association name and a target role string
 * that must match the model exactly. The class is marked for binary and data-contract
 * serialization, and IsReference keeps object identity for shared or cyclic entity graphs.
 * Navigation properties are excluded from XML and SOAP serialization.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Cash
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_conta_corrente_rateio")]
    public class cash_conta_corrente_rateio : EntityObject
    {
        /// <summary>
        /// Factory that fills only the two non-nullable scalars: the key and codi_conta_radar.
        /// Every nullable property starts as null, and the navigation references start empty. For
        /// example, calling it with (5, 12) gives an entity whose key is 5 and whose
        /// codi_conta_radar is 12. The result is detached, so it must be added to a context before
        /// it can be saved.
        /// </summary>
        public static cash_conta_corrente_rateio Createcash_conta_corrente_rateio(int codi_conta_corrente_rateio, int codi_conta_radar)
        {
            cash_conta_corrente_rateio cash_conta_corrente_rateio = new cash_conta_corrente_rateio();
            // Assigning through the properties rather than the fields raises change notifications.
            // This is harmless here because no context tracks the new object yet.
            cash_conta_corrente_rateio.codi_conta_corrente_rateio = codi_conta_corrente_rateio;
            cash_conta_corrente_rateio.codi_conta_radar = codi_conta_radar;
            return cash_conta_corrente_rateio;
        }

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int codi_conta_corrente_rateio
        {
            get
            {
                return _codi_conta_corrente_rateio;
            }
            set
            {
                // The equality check makes assigning the current value a no-op with no
                // notifications. A different value goes through change reporting, and Entity
                // Framework rejects key edits on an entity it already tracks, so set the key
                // before attaching.
                if (_codi_conta_corrente_rateio != value)
                {
                    ReportPropertyChanging("codi_conta_corrente_rateio");
                    // The value passes through StructuralObject validation under the property name
                    // before the field is stored, so the name string must match the property
                    // exactly.
                    _codi_conta_corrente_rateio = StructuralObject.SetValidValue(value, "codi_conta_corrente_rateio");
                    ReportPropertyChanged("codi_conta_corrente_rateio");
                }
            }
        }
        private int _codi_conta_corrente_rateio;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> codi_conta_corrente
        {
            get
            {
                return _codi_conta_corrente;
            }
            set
            {
                // Unlike the key setter, this setter has no equality check. Assigning the current
                // value still raises both notifications and can mark the property modified. Null
                // is accepted because the model declares the column nullable.
                ReportPropertyChanging("codi_conta_corrente");
                _codi_conta_corrente = StructuralObject.SetValidValue(value, "codi_conta_corrente");
                ReportPropertyChanged("codi_conta_corrente");
            }
        }
        private Nullable<int> _codi_conta_corrente;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_centro_custo
        {
            get
            {
                return _codi_centro_custo;
            }
            set
            {
                // The type is short, which bounds values to -32768..32767. A caller holding a
                // larger int must cast explicitly, and in an unchecked context that cast wraps
                // silently before this setter ever sees the value.
                ReportPropertyChanging("codi_centro_custo");
                _codi_centro_custo = StructuralObject.SetValidValue(value, "codi_centro_custo");
                ReportPropertyChanged("codi_centro_custo");
            }
        }
        private Nullable<short> _codi_centro_custo;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_conta_operacional
        {
            get
            {
                return _codi_conta_operacional;
            }
            set
            {
                ReportPropertyChanging("codi_conta_operacional");
                _codi_conta_operacional = StructuralObject.SetValidValue(value, "codi_conta_operacional");
                ReportPropertyChanged("codi_conta_operacional");
            }
        }
        private Nullable<short> _codi_conta_operacional;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_conta_contabil_debito
        {
            get
            {
                return _codi_conta_contabil_debito;
            }
            set
            {
                ReportPropertyChanging("codi_conta_contabil_debito");
                // The debit and credit codes are independent columns. Nothing in this class
                // requires them to differ or both to be present.
                _codi_conta_contabil_debito = StructuralObject.SetValidValue(value, "codi_conta_contabil_debito");
                ReportPropertyChanged("codi_conta_contabil_debito");
            }
        }
        private Nullable<short> _codi_conta_contabil_debito;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_conta_contabil_credito
        {
            get
            {
                return _codi_conta_contabil_credito;
            }
            set
            {
                ReportPropertyChanging("codi_conta_contabil_credito");
                _codi_conta_contabil_credito = StructuralObject.SetValidValue(value, "codi_conta_contabil_credito");
                ReportPropertyChanged("codi_conta_contabil_credito");
            }
        }
        private Nullable<short> _codi_conta_contabil_credito;

        /// <summary>
        /// No Metadata Documentation available.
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
                ReportPropertyChanging("codi_veiculo_maquina");
                _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                ReportPropertyChanged("codi_veiculo_maquina");
            }
        }
        private Nullable<short> _codi_veiculo_maquina;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> valo_rateio
        {
            get
            {
                return _valo_rateio;
            }
            set
            {
                ReportPropertyChanging("valo_rateio");
                // This is the only decimal column. Decimal keeps base-10 amounts exact, so 10.05
                // is stored without binary rounding. Null is allowed, so sums over several rows
                // must handle missing values.
                _valo_rateio = StructuralObject.SetValidValue(value, "valo_rateio");
                ReportPropertyChanged("valo_rateio");
            }
        }
        private Nullable<decimal> _valo_rateio;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_safra
        {
            get
            {
                return _codi_safra;
            }
            set
            {
                ReportPropertyChanging("codi_safra");
                _codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                ReportPropertyChanged("codi_safra");
            }
        }
        private Nullable<short> _codi_safra;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int codi_conta_radar
        {
            get
            {
                return _codi_conta_radar;
            }
            set
            {
                // This is the second non-nullable column, yet unlike the key it reports a change
                // on every assignment, including an unchanged value.
                ReportPropertyChanging("codi_conta_radar");
                _codi_conta_radar = StructuralObject.SetValidValue(value, "codi_conta_radar");
                ReportPropertyChanged("codi_conta_radar");
            }
        }
        private int _codi_conta_radar;

        #endregion


        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_corrente_rateiocash_centro_custo", "cash_centro_custo")]
        public cash_centro_custo cash_centro_custo
        {
            get
            {
                // Value is whatever the context has attached for this association. It is null when
                // the related row is not loaded or does not exist, so callers may need
                // cash_centro_custoReference.Load() first.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_centro_custo>("CashModelo.cash_conta_corrente_rateiocash_centro_custo", "cash_centro_custo").Value;
            }
            // Assigning an entity rewires the association in the relationship manager. Assigning
            // null removes the relationship rather than leaving the old one.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_centro_custo>("CashModelo.cash_conta_corrente_rateiocash_centro_custo", "cash_centro_custo").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_centro_custo> cash_centro_custoReference
        {
            get
            {
                // Exposes the EntityReference itself, which offers Load, IsLoaded and EntityKey
                // for working with the relation without materialising the related object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_centro_custo>("CashModelo.cash_conta_corrente_rateiocash_centro_custo", "cash_centro_custo");
            }
            set
            {
                // A null assignment is ignored, so this setter can never clear the reference. A
                // non-null reference is attached through InitializeRelatedReference, which Entity
                // Framework uses to restore references after data-contract deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_centro_custo>("CashModelo.cash_conta_corrente_rateiocash_centro_custo", "cash_centro_custo", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_corrente_rateiocash_conta_operacional", "cash_conta_operacional")]
        public cash_conta_operacional cash_conta_operacional
        {
            get
            {
                // Uses the cash_conta_corrente_rateiocash_conta_operacional association. The
                // string here, in the setter and in the Reference property must stay identical,
                // because the relationship manager throws at runtime on an unknown association,
                // not at compile time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_operacional>("CashModelo.cash_conta_corrente_rateiocash_conta_operacional", "cash_conta_operacional").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_operacional>("CashModelo.cash_conta_corrente_rateiocash_conta_operacional", "cash_conta_operacional").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_conta_operacional> cash_conta_operacionalReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_operacional>("CashModelo.cash_conta_corrente_rateiocash_conta_operacional", "cash_conta_operacional");
            }
            set
            {
                // As with the other Reference setters, null keeps the existing reference object
                // unchanged.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_operacional>("CashModelo.cash_conta_corrente_rateiocash_conta_operacional", "cash_conta_operacional", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "frota_veiculo_maquinacash_conta_corrente_rateio", "geral_veiculo_maquina")]
        public geral_veiculo_maquina cash_veiculo_maquina
        {
            get
            {
                // The property name differs from both its type, geral_veiculo_maquina, and its
                // association, frota_veiculo_maquinacash_conta_corrente_rateio. Code and queries
                // must use cash_veiculo_maquina, while the relationship manager is addressed only
                // by the association and role strings.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("CashModelo.frota_veiculo_maquinacash_conta_corrente_rateio", "geral_veiculo_maquina").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("CashModelo.frota_veiculo_maquinacash_conta_corrente_rateio", "geral_veiculo_maquina").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_veiculo_maquina> cash_veiculo_maquinaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("CashModelo.frota_veiculo_maquinacash_conta_corrente_rateio", "geral_veiculo_maquina");
            }
            set
            {
                // Null is ignored here too. A non-null reference replaces the relationship
                // manager's entry for this association, for example when a serialized graph is
                // read back.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_veiculo_maquina>("CashModelo.frota_veiculo_maquinacash_conta_corrente_rateio", "geral_veiculo_maquina", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_correntecash_conta_corrente_rateio", "cash_conta_corrente")]
        public cash_conta_corrente cash_conta_corrente
        {
            get
            {
                // The association name puts the other entity first, as the vehicle one does. Copy
                // the string exactly rather than deriving it from the pattern of the first two
                // associations.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("CashModelo.cash_conta_correntecash_conta_corrente_rateio", "cash_conta_corrente").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("CashModelo.cash_conta_correntecash_conta_corrente_rateio", "cash_conta_corrente").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_conta_corrente> cash_conta_correnteReference
        {
            get
            {
                // Calling Load on this reference fetches the related row from the store for an
                // entity tracked by a context. IsLoaded then reports whether Value reflects the
                // database.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("CashModelo.cash_conta_correntecash_conta_corrente_rateio", "cash_conta_corrente");
            }
            set
            {
                // A null assignment leaves the current reference in place, matching the other
                // three Reference properties, so a partially deserialized object keeps whatever
                // relations it already had.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_corrente>("CashModelo.cash_conta_correntecash_conta_corrente_rateio", "cash_conta_corrente", value);
                }
            }
        }

        #endregion

    }
}
