using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_cheque_recebido_rateio")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_cheque_recebido_rateio : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new cash_cheque_recebido_rateio object.
        /// </summary>
        /// <param name="codi_cheque_recebido_rateio">Initial value of the codi_cheque_recebido_rateio property.</param>
        /// <param name="codi_conta_radar">Initial value of the codi_conta_radar property.</param>
        public static cash_cheque_recebido_rateio Createcash_cheque_recebido_rateio(int codi_cheque_recebido_rateio, int codi_conta_radar)
        {
            // Only the key and codi_conta_radar cannot be null, so they are the only values the
            // factory takes. The link to the cheque must be set separately, either through
            // codi_cheque_recebido or through the cash_cheque_recebido navigation.
            cash_cheque_recebido_rateio cash_cheque_recebido_rateio = new cash_cheque_recebido_rateio();
            cash_cheque_recebido_rateio.codi_cheque_recebido_rateio = codi_cheque_recebido_rateio;
            cash_cheque_recebido_rateio.codi_conta_radar = codi_conta_radar;
            return cash_cheque_recebido_rateio;
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_cheque_recebido_rateio
        {
            get
            {
                return _codi_cheque_recebido_rateio;
            }
            set
            {
                // As on the cheque, only the key setter compares values first. Setting the same
                // key again is a no-op, and changing it on an attached, non-added row is rejected
                // by ReportPropertyChanging.
                if (_codi_cheque_recebido_rateio != value)
                {
                    // The hook names for this key use a different spelling from the property name.
                    // A partial implementation must match these hook names exactly, not the
                    // property name, or it will not be called.
                    OncodicheqrecrateioChanging(value);
                    ReportPropertyChanging("codi_cheque_recebido_rateio");
                    _codi_cheque_recebido_rateio = StructuralObject.SetValidValue(value, "codi_cheque_recebido_rateio");
                    ReportPropertyChanged("codi_cheque_recebido_rateio");
                    OncodicheqrecrateioChanged();
                }
            }
        }
        private int _codi_cheque_recebido_rateio;
        partial void OncodicheqrecrateioChanging(int value);
        partial void OncodicheqrecrateioChanged();
    
        /// <summary>
        /// This is the foreign key value for the owning cheque. It is nullable, so a rateio row can
        /// exist without a cheque. It and the cash_cheque_recebido navigation describe the same
        /// link. Setting one on a tracked row is expected to be kept in step with the other by
        /// Entity Framework, so set only one per change.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_cheque_recebido
        {
            get
            {
                return _codi_cheque_recebido;
            }
            set
            {
                Oncodi_cheque_recebidoChanging(value);
                ReportPropertyChanging("codi_cheque_recebido");
                _codi_cheque_recebido = StructuralObject.SetValidValue(value, "codi_cheque_recebido");
                ReportPropertyChanged("codi_cheque_recebido");
                Oncodi_cheque_recebidoChanged();
            }
        }
        private Nullable<int> _codi_cheque_recebido;
        partial void Oncodi_cheque_recebidoChanging(Nullable<int> value);
        partial void Oncodi_cheque_recebidoChanged();
    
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
                _codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                ReportPropertyChanged("codi_safra");
                Oncodi_safraChanged();
            }
        }
        private Nullable<short> _codi_safra;
        partial void Oncodi_safraChanging(Nullable<short> value);
        partial void Oncodi_safraChanged();
    
        /// <summary>
        /// This is this row's share of the cheque value. For a cheque of 1000.00 split into two
        /// rows of 600.00 and 400.00, each row holds its own part. No code here checks that the
        /// parts add up to valo_cheque, or that a share is positive.
        /// </summary>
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
                _valo_rateio = StructuralObject.SetValidValue(value, "valo_rateio");
                ReportPropertyChanged("valo_rateio");
                Onvalo_rateioChanged();
            }
        }
        private Nullable<decimal> _valo_rateio;
        partial void Onvalo_rateioChanging(Nullable<decimal> value);
        partial void Onvalo_rateioChanged();
    
        /// <summary>
        /// This is an int that cannot be null, unlike the short account and centre codes above. A
        /// row never given a value is saved with 0.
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

    
        #region Navigation Properties
    
        /// <summary>
        /// This is the single-cheque side of the split relationship.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_cheque_recebidocash_cheque_recebido_rateio", "cash_cheque_recebido")]
        [DataMemberAttribute()]
        [XmlIgnore()]
        [SoapIgnore()]
        public cash_cheque_recebido cash_cheque_recebido
        {
            get
            {
                // Reading the navigation returns Value from the reference. That is null when the
                // cheque is not loaded and not attached, even if codi_cheque_recebido holds a
                // number.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_recebido>("DalvatecModelo.cash_cheque_recebidocash_cheque_recebido_rateio", "cash_cheque_recebido").Value;
            }
            // Assigning null here detaches the row from its cheque in the relationship. Assigning
            // a cheque adds this row to that cheque's cash_cheque_recebido_rateio collection.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_recebido>("DalvatecModelo.cash_cheque_recebidocash_cheque_recebido_rateio", "cash_cheque_recebido").Value = value;
            }
        }
        /// <summary>
        /// The reference object exposes Load, IsLoaded and EntityKey for the cheque link without
        /// loading the cheque. Browsable(false) hides it from designers and property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_cheque_recebido> cash_cheque_recebidoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_recebido>("DalvatecModelo.cash_cheque_recebidocash_cheque_recebido_rateio", "cash_cheque_recebido");
            }
            set
            {
                // Null is ignored here as well. A non-null reference is only taken by Entity
                // Framework while this reference is not yet initialized, which is the case when
                // deserializing.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_cheque_recebido>("DalvatecModelo.cash_cheque_recebidocash_cheque_recebido_rateio", "cash_cheque_recebido", value);
                }
            }
        }

        #endregion

    }
}
