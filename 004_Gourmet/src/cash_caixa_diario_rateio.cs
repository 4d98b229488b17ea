/*
 * Holds one cash_caixa_diario_rateio entity of the GourmetModelo Entity Framework model as a
 * change-tracked EntityObject: an int key, nullable short and int codes, a nullable decimal
 * valo_rateio, a required codi_conta_radar and a reference to a parent cash_caixa_diario. Every
 * scalar setter follows the same sequence: a partial Changing hook, ReportPropertyChanging,
 * StructuralObject.SetValidValue, the field write, ReportPropertyChanged, then a partial Changed
 * hook. Because the change is reported before the write, the object context can record the old
 * value first. The factory fills only the two non-nullable properties. The navigation properties
 * keep no fields of their own and hand all relationship state to the entity's RelationshipManager.
 */
namespace Gourmet
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Json;
    using System.Xml.Serialization;
    
    
    [EdmEntityTypeAttribute(NamespaceName="GourmetModelo", Name="cash_caixa_diario_rateio")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_caixa_diario_rateio : EntityObject
    {
        #region Primitive Properties
        
        /// <summary>
        /// Entity key of the type: EntityKeyProperty=true makes Entity Framework use this value as
        /// the identity of the entity, and IsNullable=false means it always holds an int, 0 until
        /// assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_caixa_diario_rateio
        {
            get
            {
                return _codi_caixa_diario_rateio;
            }
            set
            {
                // Only the key setter compares before acting: assigning the value it already holds
                // returns at once, so no hook runs and no change is reported for the entity's
                // identity.
                if (_codi_caixa_diario_rateio != value)
                {
                    // Partial hook that receives the proposed value while the field still holds
                    // the old one; if no other part of this partial class implements it, the call
                    // is removed at compile time.
                    Oncodi_caixa_diario_rateioChanging(value);
                    // Must come before the field write so that change tracking can read the
                    // original key before it is replaced.
                    ReportPropertyChanging("codi_caixa_diario_rateio");
                    // For a non-nullable int, SetValidValue has nothing to reject and returns the
                    // value it is given.
                    _codi_caixa_diario_rateio = StructuralObject.SetValidValue(value, "codi_caixa_diario_rateio");
                    ReportPropertyChanged("codi_caixa_diario_rateio");
                    // Runs after listeners have been told of the change, so an implementation sees
                    // the new value already stored.
                    Oncodi_caixa_diario_rateioChanged();
                }
            }
        }
        private int _codi_caixa_diario_rateio;
        /// <summary>
        /// The hooks return void, so an implementation can inspect the value or throw, but it
        /// cannot substitute a different value.
        /// </summary>
        partial void Oncodi_caixa_diario_rateioChanging(int value);
        partial void Oncodi_caixa_diario_rateioChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_caixa_diario
        {
            get
            {
                return _codi_caixa_diario;
            }
            set
            {
                // Unlike the key, non-key setters do no equality check. Assigning the current
                // value still calls both hooks and raises both notifications.
                Oncodi_caixa_diarioChanging(value);
                ReportPropertyChanging("codi_caixa_diario");
                // Nullable<int> matches IsNullable=true on the attribute, so null is stored as it
                // is and is not turned into 0.
                _codi_caixa_diario = StructuralObject.SetValidValue(value, "codi_caixa_diario");
                ReportPropertyChanged("codi_caixa_diario");
                Oncodi_caixa_diarioChanged();
            }
        }
        private Nullable<int> _codi_caixa_diario;
        partial void Oncodi_caixa_diarioChanging(Nullable<int> value);
        partial void Oncodi_caixa_diarioChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_centro_custo
        {
            get
            {
                return _codi_centro_custo;
            }
            set
            {
                Oncodi_centro_custoChanging(value);
                ReportPropertyChanging("codi_centro_custo");
                // The field is a short. Callers that convert from int must stay within
                // -32768..32767, because an unchecked cast would wrap, for example 40000 becomes
                // -25536, before this setter ever sees it.
                _codi_centro_custo = StructuralObject.SetValidValue(value, "codi_centro_custo");
                ReportPropertyChanged("codi_centro_custo");
                Oncodi_centro_custoChanged();
            }
        }
        private Nullable<short> _codi_centro_custo;
        partial void Oncodi_centro_custoChanging(Nullable<short> value);
        partial void Oncodi_centro_custoChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_conta_operacional
        {
            get
            {
                return _codi_conta_operacional;
            }
            set
            {
                Oncodi_conta_operacionalChanging(value);
                ReportPropertyChanging("codi_conta_operacional");
                // This setter follows the same nullable-short path as codi_centro_custo. A null
                // value passes validation unchanged.
                _codi_conta_operacional = StructuralObject.SetValidValue(value, "codi_conta_operacional");
                ReportPropertyChanged("codi_conta_operacional");
                Oncodi_conta_operacionalChanged();
            }
        }
        private Nullable<short> _codi_conta_operacional;
        partial void Oncodi_conta_operacionalChanging(Nullable<short> value);
        partial void Oncodi_conta_operacionalChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_conta_contabil_debito
        {
            get
            {
                return _codi_conta_contabil_debito;
            }
            set
            {
                Oncodi_conta_contabil_debitoChanging(value);
                ReportPropertyChanging("codi_conta_contabil_debito");
                // Set independently of codi_conta_contabil_credito. Each of the two accepts null
                // on its own, and neither setter reads the other.
                _codi_conta_contabil_debito = StructuralObject.SetValidValue(value, "codi_conta_contabil_debito");
                ReportPropertyChanged("codi_conta_contabil_debito");
                Oncodi_conta_contabil_debitoChanged();
            }
        }
        private Nullable<short> _codi_conta_contabil_debito;
        partial void Oncodi_conta_contabil_debitoChanging(Nullable<short> value);
        partial void Oncodi_conta_contabil_debitoChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_conta_contabil_credito
        {
            get
            {
                return _codi_conta_contabil_credito;
            }
            set
            {
                Oncodi_conta_contabil_creditoChanging(value);
                ReportPropertyChanging("codi_conta_contabil_credito");
                _codi_conta_contabil_credito = StructuralObject.SetValidValue(value, "codi_conta_contabil_credito");
                ReportPropertyChanged("codi_conta_contabil_credito");
                Oncodi_conta_contabil_creditoChanged();
            }
        }
        private Nullable<short> _codi_conta_contabil_credito;
        partial void Oncodi_conta_contabil_creditoChanging(Nullable<short> value);
        partial void Oncodi_conta_contabil_creditoChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                Oncodi_veiculo_maquinaChanging(value);
                ReportPropertyChanging("codi_veiculo_maquina");
                // Same pipeline as the other short codes. Assigning null clears the field and
                // still reports a change.
                _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                ReportPropertyChanged("codi_veiculo_maquina");
                Oncodi_veiculo_maquinaChanged();
            }
        }
        private Nullable<short> _codi_veiculo_maquina;
        partial void Oncodi_veiculo_maquinaChanging(Nullable<short> value);
        partial void Oncodi_veiculo_maquinaChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_safra
        {
            get
            {
                return _codi_safra;
            }
            set
            {
                Oncodi_safraChanging(value);
                ReportPropertyChanging("codi_safra");
                // Nullable short like the other codes. It has no default other than null on a
                // freshly created instance.
                _codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                ReportPropertyChanged("codi_safra");
                Oncodi_safraChanged();
            }
        }
        private Nullable<short> _codi_safra;
        partial void Oncodi_safraChanging(Nullable<short> value);
        partial void Oncodi_safraChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_rateio
        {
            get
            {
                return _valo_rateio;
            }
            set
            {
                Onvalo_rateioChanging(value);
                ReportPropertyChanging("valo_rateio");
                // A null amount stays null rather than becoming 0, so any sum over these rows has
                // to decide how to treat null.
                _valo_rateio = StructuralObject.SetValidValue(value, "valo_rateio");
                ReportPropertyChanged("valo_rateio");
                Onvalo_rateioChanged();
            }
        }
        private Nullable<decimal> _valo_rateio;
        partial void Onvalo_rateioChanging(Nullable<decimal> value);
        partial void Onvalo_rateioChanged();
        
        /// <summary>
        /// A non-nullable int, so a new instance holds 0 until it is assigned. The factory takes it
        /// as a parameter alongside the key.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_conta_radar
        {
            get
            {
                return _codi_conta_radar;
            }
            set
            {
                Oncodi_conta_radarChanging(value);
                ReportPropertyChanging("codi_conta_radar");
                _codi_conta_radar = StructuralObject.SetValidValue(value, "codi_conta_radar");
                ReportPropertyChanged("codi_conta_radar");
                Oncodi_conta_radarChanged();
            }
        }
        private int _codi_conta_radar;
        partial void Oncodi_conta_radarChanging(int value);
        partial void Oncodi_conta_radarChanged();

        #endregion

        #region Factory Method

        /// <summary>
        /// Create a new cash_caixa_diario_rateio object.
        /// </summary>
        /// <param name="codi_caixa_diario_rateio">Initial value of the codi_caixa_diario_rateio property.</param>
        /// <param name="codi_conta_radar">Initial value of the codi_conta_radar property.</param>
        public static cash_caixa_diario_rateio Createcash_caixa_diario_rateio(int codi_caixa_diario_rateio, int codi_conta_radar)
        {
            cash_caixa_diario_rateio cash_caixa_diario_rateio = new cash_caixa_diario_rateio();
            // Assigned through the property rather than the field, so the hooks and notifications
            // run. The key setter acts only when the value differs from the default 0, so
            // Createcash_caixa_diario_rateio(0, 12) reports nothing for the key but still reports
            // codi_conta_radar = 12.
            cash_caixa_diario_rateio.codi_caixa_diario_rateio = codi_caixa_diario_rateio;
            cash_caixa_diario_rateio.codi_conta_radar = codi_conta_radar;
            // The returned object is not attached to any context, every nullable property is null,
            // and the cash_caixa_diario reference is empty.
            return cash_caixa_diario_rateio;
        }

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Left out of XML and SOAP serialization but included in DataContract serialization.
        /// IsReference=true on the class lets parent and child refer to each other in the
        /// serialized graph without being duplicated.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GourmetModelo", "cash_caixa_diariocash_caixa_diario_rateio", "cash_caixa_diario")]
        public cash_caixa_diario cash_caixa_diario
        {
            get
            {
                // Looks up the reference end by association name and target role on every call.
                // Value is null when no parent is related or when it has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("GourmetModelo.cash_caixa_diariocash_caixa_diario_rateio", "cash_caixa_diario").Value;
            }
            // Setting Value relates this entity to the given cash_caixa_diario, or removes the
            // relation when null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("GourmetModelo.cash_caixa_diariocash_caixa_diario_rateio", "cash_caixa_diario").Value = value;
            }
        }
    
        /// <summary>
        /// Exposes the EntityReference object itself, for example for explicit loading or for
        /// reading the related EntityKey. Browsable(false) hides it from property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_caixa_diario> cash_caixa_diarioReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("GourmetModelo.cash_caixa_diariocash_caixa_diario_rateio", "cash_caixa_diario");
            }
            set
            {
                // A null assignment is ignored and the current reference stays in place. A
                // non-null one is attached through InitializeRelatedReference for this association
                // and role.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_caixa_diario>("GourmetModelo.cash_caixa_diariocash_caixa_diario_rateio", "cash_caixa_diario", value);
                }
            }
        }

        #endregion

    }
}
