using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_conta_receber_dedu_acres")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class cash_conta_receber_dedu_acres : EntityObject
    {
        #region Fábrica
        /// <summary>
        /// Create a new cash_conta_receber_dedu_acres object.
        /// </summary>
        /// <param name="codi_conta_receber_dedu_acres">Initial value of the codi_conta_receber_dedu_acres property.</param>
        /// <param name="valo_dedu_acres">Initial value of the valo_dedu_acres property.</param>
        /// <param name="desc_dedu_acres">Initial value of the desc_dedu_acres property.</param>
        /// <param name="tipo_dedu_acres">Initial value of the tipo_dedu_acres property.</param>
        /// <param name="perc_multa">Initial value of the perc_multa property.</param>
        /// <param name="perc_juro_diario">Initial value of the perc_juro_diario property.</param>
        /// <param name="perc_deducao">Initial value of the perc_deducao property.</param>
        public static cash_conta_receber_dedu_acres Createcash_conta_receber_dedu_acres(global::System.Int32 codi_conta_receber_dedu_acres, global::System.Decimal valo_dedu_acres, global::System.String desc_dedu_acres, global::System.String tipo_dedu_acres, global::System.Decimal perc_multa, global::System.Decimal perc_juro_diario, global::System.Decimal perc_deducao)
        {
            // As with the receivable, only the required properties are arguments.
            // codi_conta_receber and the navigation property are left unset, so the new adjustment
            // is not linked to any receivable until one of them is assigned.
            cash_conta_receber_dedu_acres cash_conta_receber_dedu_acres = new cash_conta_receber_dedu_acres();
            cash_conta_receber_dedu_acres.codi_conta_receber_dedu_acres = codi_conta_receber_dedu_acres;
            cash_conta_receber_dedu_acres.valo_dedu_acres = valo_dedu_acres;
            // desc_dedu_acres is passed through a setter that rejects null. Passing null here
            // makes the factory throw before the object is returned.
            cash_conta_receber_dedu_acres.desc_dedu_acres = desc_dedu_acres;
            // tipo_dedu_acres has the same null rule as the description. Its allowed values are
            // not restricted in this class.
            cash_conta_receber_dedu_acres.tipo_dedu_acres = tipo_dedu_acres;
            // The three percentages are required decimals and default to 0, not null. A value of 0
            // cannot be told apart from "not applicable". No range is enforced, and the scale they
            // are stored on (fraction or percent) is decided by the code that fills them.
            cash_conta_receber_dedu_acres.perc_multa = perc_multa;
            cash_conta_receber_dedu_acres.perc_juro_diario = perc_juro_diario;
            cash_conta_receber_dedu_acres.perc_deducao = perc_deducao;
            return cash_conta_receber_dedu_acres;
        }
        #endregion
        #region Propriedades Primitivas
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_conta_receber_dedu_acres
        {
            get
            {
                return _codi_conta_receber_dedu_acres;
            }
            set
            {
                // This is the same key guard as on the receivable. Re-assigning the current key is
                // a no-op, while changing the key of a tracked adjustment is refused by the change
                // tracker.
                if (_codi_conta_receber_dedu_acres != value)
                {
                    ReportPropertyChanging("codi_conta_receber_dedu_acres");
                    _codi_conta_receber_dedu_acres = StructuralObject.SetValidValue(value, "codi_conta_receber_dedu_acres");
                    ReportPropertyChanged("codi_conta_receber_dedu_acres");
                }
            }
        }
        private global::System.Int32 _codi_conta_receber_dedu_acres;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_conta_receber
        {
            get
            {
                return _codi_conta_receber;
            }
            // This foreign key value is a separate scalar from the cash_conta_receber navigation
            // property below. It is nullable, so an adjustment can exist with no receivable.
            set
            {
                ReportPropertyChanging("codi_conta_receber");
                _codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                ReportPropertyChanged("codi_conta_receber");
            }
        }
        private Nullable<global::System.Int32> _codi_conta_receber;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_dedu_acres
        {
            get
            {
                return _data_dedu_acres;
            }
            set
            {
                ReportPropertyChanging("data_dedu_acres");
                _data_dedu_acres = StructuralObject.SetValidValue(value, "data_dedu_acres");
                ReportPropertyChanged("data_dedu_acres");
            }
        }
        private Nullable<global::System.DateTime> _data_dedu_acres;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_dedu_acres
        {
            get
            {
                return _valo_dedu_acres;
            }
            set
            {
                ReportPropertyChanging("valo_dedu_acres");
                _valo_dedu_acres = StructuralObject.SetValidValue(value, "valo_dedu_acres");
                ReportPropertyChanged("valo_dedu_acres");
            }
        }
        private global::System.Decimal _valo_dedu_acres;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String desc_dedu_acres
        {
            get
            {
                return _desc_dedu_acres;
            }
            set
            {
                ReportPropertyChanging("desc_dedu_acres");
                // The false argument makes SetValidValue throw a ConstraintException when value is
                // null. The field keeps its previous value in that case, but
                // ReportPropertyChanging has already run. Empty strings are accepted; only null is
                // refused.
                _desc_dedu_acres = StructuralObject.SetValidValue(value, false, "desc_dedu_acres");
                ReportPropertyChanged("desc_dedu_acres");
            }
        }
        private global::System.String _desc_dedu_acres;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String tipo_dedu_acres
        {
            get
            {
                return _tipo_dedu_acres;
            }
            set
            {
                ReportPropertyChanging("tipo_dedu_acres");
                // This uses the same non-null rule as the description. Nothing here limits the
                // string to a fixed set of codes.
                _tipo_dedu_acres = StructuralObject.SetValidValue(value, false, "tipo_dedu_acres");
                ReportPropertyChanged("tipo_dedu_acres");
            }
        }
        private global::System.String _tipo_dedu_acres;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_multa
        {
            get
            {
                return _perc_multa;
            }
            set
            {
                ReportPropertyChanging("perc_multa");
                // The value is stored as given, with no range check. A negative or very large rate
                // is accepted here and fails only if the store's column precision rejects it on
                // save.
                _perc_multa = StructuralObject.SetValidValue(value, "perc_multa");
                ReportPropertyChanged("perc_multa");
            }
        }
        private global::System.Decimal _perc_multa;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_juro_diario
        {
            get
            {
                return _perc_juro_diario;
            }
            set
            {
                ReportPropertyChanging("perc_juro_diario");
                // perc_juro_diario is a per-day rate by its name, but no computation with it is
                // done in this class. Any interest amount is derived elsewhere and written into
                // valo_dedu_acres.
                _perc_juro_diario = StructuralObject.SetValidValue(value, "perc_juro_diario");
                ReportPropertyChanged("perc_juro_diario");
            }
        }
        private global::System.Decimal _perc_juro_diario;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_deducao
        {
            get
            {
                return _perc_deducao;
            }
            set
            {
                ReportPropertyChanging("perc_deducao");
                // perc_deducao and valo_dedu_acres are both stored. Neither is computed from the
                // other here, so they can disagree if only one is updated.
                _perc_deducao = StructuralObject.SetValidValue(value, "perc_deducao");
                ReportPropertyChanged("perc_deducao");
            }
        }
        private global::System.Decimal _perc_deducao;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String usua_responsavel
        {
            get
            {
                return _usua_responsavel;
            }
            set
            {
                // usua_responsavel is a nullable string, so an adjustment may be saved with no
                // user recorded.
                ReportPropertyChanging("usua_responsavel");
                _usua_responsavel = StructuralObject.SetValidValue(value, true, "usua_responsavel");
                ReportPropertyChanged("usua_responsavel");
            }
        }
        private global::System.String _usua_responsavel;

        #endregion

    
        #region Propriedades de Navegação
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber")]
        public cash_conta_receber cash_conta_receber
        {
            // This property exists for navigation and is excluded from XML and SOAP serialization.
            // It is still a DataMember, so DataContract serialization includes it. IsReference on
            // the class lets shared objects and the receivable-to-adjustment cycle round-trip
            // without duplication.
            get
            {
                // Value returns the related receivable only when it is already loaded or tracked
                // in the same context. Otherwise the result can be null even though
                // codi_conta_receber holds a key. Call Load on the reference, or include it in the
                // query, before relying on it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("DalvatecModelo.cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber").Value;
            }
            // Assigning through the relationship manager updates the association for both ends
            // when the entity is tracked. Assigning null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("DalvatecModelo.cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_conta_receber> cash_conta_receberReference
        {
            // This exposes the EntityReference itself, so callers can check IsLoaded, call Load,
            // or read and set EntityKey without materializing the receivable.
            get
            {
                // The same relationship name and role are used as in the navigation property. Both
                // properties therefore work on one shared reference object. Changing either string
                // in only one place would split them onto different relationship ends.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("DalvatecModelo.cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber");
            }
            // This setter is meant for serializers rebuilding the object graph, which is why the
            // property is a DataMember but hidden from designers.
            set
            {
                // A null value is ignored, so this setter can never clear the reference. A
                // non-null value is only accepted by InitializeRelatedReference while the entity
                // is detached and the reference is not already initialized; otherwise it throws.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_receber>("DalvatecModelo.cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber", value);
                }
            }
        }

        #endregion

    
    }
}
