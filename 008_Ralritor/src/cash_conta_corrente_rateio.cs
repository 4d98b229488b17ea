/*
 * Maps a cash_conta_corrente_rateio row of the RalritorModelo model to an Entity Framework object:
 * nullable codes and an amount, keyed by codi_conta_corrente_rateio, that can point to one
 * cash_conta_corrente parent. Scalar setters raise ReportPropertyChanging, store the value through
 * StructuralObject.SetValidValue, then raise ReportPropertyChanged, and only the key setter skips
 * unchanged values. The parent is exposed twice, as the entity and as its EntityReference. Both
 * are read from the RelationshipManager under the relationship name the parent's child collection
 * also uses, so a change at either end shows at the other.
 */
namespace Ralritor
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="cash_conta_corrente_rateio")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class cash_conta_corrente_rateio : EntityObject
    {
        /// <summary>
        /// Create a new cash_conta_corrente_rateio object.
        /// </summary>
        /// <param name="codi_conta_corrente_rateio">Initial value of the codi_conta_corrente_rateio property.</param>
        /// <param name="codi_conta_radar">Initial value of the codi_conta_radar property.</param>
        public static cash_conta_corrente_rateio Createcash_conta_corrente_rateio(int codi_conta_corrente_rateio, int codi_conta_radar)
        {
            // Creates a detached instance with only the two required values, the key and
            // codi_conta_radar; the amount, the other codes and the parent all start null.
            // Example: Createcash_conta_corrente_rateio(5, 12) yields key 5, codi_conta_radar 12
            // and valo_rateio null.
            cash_conta_corrente_rateio cash_conta_corrente_rateio = new cash_conta_corrente_rateio();
            cash_conta_corrente_rateio.codi_conta_corrente_rateio = codi_conta_corrente_rateio;
            cash_conta_corrente_rateio.codi_conta_radar = codi_conta_radar;
            return cash_conta_corrente_rateio;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_conta_corrente_rateio
        {
            get
            {
                return _codi_conta_corrente_rateio;
            }
            set
            {
                // Re-setting the same key raises no events. Changing the key of an entity attached
                // in a state other than Added is refused by Entity Framework during
                // ReportPropertyChanging.
                if (_codi_conta_corrente_rateio != value)
                {
                    ReportPropertyChanging("codi_conta_corrente_rateio");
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
        [DataMemberAttribute()]
        public Nullable<int> codi_conta_corrente
        {
            get
            {
                return _codi_conta_corrente;
            }
            // This nullable scalar is written on its own: the setter does not touch the
            // cash_conta_corrente navigation property below, and assigning a parent through that
            // property does not run this setter.
            set
            {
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
        [DataMemberAttribute()]
        public Nullable<short> codi_centro_custo
        {
            get
            {
                return _codi_centro_custo;
            }
            set
            {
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
        [DataMemberAttribute()]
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
        [DataMemberAttribute()]
        public Nullable<short> codi_conta_contabil_debito
        {
            get
            {
                return _codi_conta_contabil_debito;
            }
            set
            {
                ReportPropertyChanging("codi_conta_contabil_debito");
                // codi_conta_contabil_debito and codi_conta_contabil_credito are independent
                // nullable shorts; either may be null while the other is set.
                _codi_conta_contabil_debito = StructuralObject.SetValidValue(value, "codi_conta_contabil_debito");
                ReportPropertyChanged("codi_conta_contabil_debito");
            }
        }
        private Nullable<short> _codi_conta_contabil_debito;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        [DataMemberAttribute()]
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
        [DataMemberAttribute()]
        public Nullable<decimal> valo_rateio
        {
            get
            {
                return _valo_rateio;
            }
            set
            {
                ReportPropertyChanging("valo_rateio");
                // valo_rateio may be null, which is distinct from 0. The decimal type keeps
                // amounts exact, without binary floating-point rounding.
                _valo_rateio = StructuralObject.SetValidValue(value, "valo_rateio");
                ReportPropertyChanged("valo_rateio");
            }
        }
        private Nullable<decimal> _valo_rateio;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        [DataMemberAttribute()]
        public int codi_conta_radar
        {
            get
            {
                return _codi_conta_radar;
            }
            set
            {
                ReportPropertyChanging("codi_conta_radar");
                // Required (IsNullable=false), but like the other non-key setters it has no
                // equality check, so writing its current value still raises both notifications.
                _codi_conta_radar = StructuralObject.SetValidValue(value, "codi_conta_radar");
                ReportPropertyChanged("codi_conta_radar");
            }
        }
        private int _codi_conta_radar;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_conta_correntecash_conta_corrente_rateio", "cash_conta_corrente")]
        public cash_conta_corrente cash_conta_corrente
        {
            get
            {
                // Reads the Value of the EntityReference for the cash_conta_corrente role. It is
                // null when no parent is related or the parent has not been loaded into the
                // context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("RalritorModelo.cash_conta_correntecash_conta_corrente_rateio", "cash_conta_corrente").Value;
            }
            // Assigning a parent sets the reference's Value, and the RelationshipManager also adds
            // this row to that parent's cash_conta_corrente_rateio collection. Assigning null
            // removes the association and drops the row from the former parent's collection.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("RalritorModelo.cash_conta_correntecash_conta_corrente_rateio", "cash_conta_corrente").Value = value;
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
                // Returns the EntityReference itself rather than the parent, which gives callers
                // Load, IsLoaded and the related EntityKey, so the parent can be fetched or
                // identified without reading Value. Browsable(false) hides it from designer
                // property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("RalritorModelo.cash_conta_correntecash_conta_corrente_rateio", "cash_conta_corrente");
            }
            set
            {
                // A null value is ignored. A non-null reference goes to
                // InitializeRelatedReference, which binds it to this entity under the same
                // relationship and role.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_corrente>("RalritorModelo.cash_conta_correntecash_conta_corrente_rateio", "cash_conta_corrente", value);
                }
            }
        }
    }
}
