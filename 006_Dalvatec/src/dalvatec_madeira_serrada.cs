/*
 * Defines the dalvatec_madeira_serrada entity: a short key, nullable decimal and string values, a
 * nullable short group code and a link to one dalvatec_grupo_madeira_serrada. Each scalar setter
 * runs a partial Changing hook with the new value, reports the change to Entity Framework, stores
 * the value through SetValidValue, reports again, and ends with a Changed hook. Only the key
 * setter skips equal values. The group link is reached through the RelationshipManager under one
 * relationship name, used identically by the navigation property and its EntityReference. If the
 * model's names change, both must be updated together.
 */
namespace Dalvatec
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_madeira_serrada")]
    public partial class dalvatec_madeira_serrada : EntityObject
    {
        /// <summary>
        /// Only the key is set. Every other scalar stays null, and no group is linked until one is
        /// assigned through the code or the navigation property.
        /// </summary>
        public static dalvatec_madeira_serrada Createsawer_madeira_serrada(short codi_madeira_serrada)
        {
            dalvatec_madeira_serrada dalvatec_madeira_serrada = new dalvatec_madeira_serrada();
            dalvatec_madeira_serrada.codi_madeira_serrada = codi_madeira_serrada;
            return dalvatec_madeira_serrada;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public short codi_madeira_serrada
        {
            get
            {
                return _codi_madeira_serrada;
            }
            set
            {
                // Equal values are dropped before any hook or report, so rewriting the current key
                // never touches the change tracker. A different value on an attached entity is
                // refused by Entity Framework when the change is reported.
                if (_codi_madeira_serrada != value)
                {
                    Oncodi_madeira_serradaChanging(value);
                    ReportPropertyChanging("codi_madeira_serrada");
                    _codi_madeira_serrada = StructuralObject.SetValidValue(value, "codi_madeira_serrada");
                    ReportPropertyChanged("codi_madeira_serrada");
                    Oncodi_madeira_serradaChanged();
                }
            }
        }
        /// <summary>
        /// Starts at 0, which is why Createsawer_madeira_serrada(0) produces no change
        /// notification.
        /// </summary>
        private short _codi_madeira_serrada;
        partial void Oncodi_madeira_serradaChanging(short value);
        partial void Oncodi_madeira_serradaChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_pauta
        {
            get
            {
                return _valo_pauta;
            }
            set
            {
                // SetValidValue passes a nullable decimal through unchanged. Null, zero and
                // negative values are all stored as given.
                Onvalo_pautaChanging(value);
                ReportPropertyChanging("valo_pauta");
                _valo_pauta = StructuralObject.SetValidValue(value, "valo_pauta");
                ReportPropertyChanged("valo_pauta");
                Onvalo_pautaChanged();
            }
        }
        private Nullable<decimal> _valo_pauta;
        partial void Onvalo_pautaChanging(Nullable<decimal> value);
        partial void Onvalo_pautaChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string unid_venda
        {
            get
            {
                return _unid_venda;
            }
            set
            {
                Onunid_vendaChanging(value);
                ReportPropertyChanging("unid_venda");
                // Null is allowed through the true argument; the text is not trimmed or checked.
                _unid_venda = StructuralObject.SetValidValue(value, true, "unid_venda");
                ReportPropertyChanged("unid_venda");
                Onunid_vendaChanged();
            }
        }
        private string _unid_venda;
        partial void Onunid_vendaChanging(string value);
        partial void Onunid_vendaChanged();

        /// <summary>
        /// This scalar foreign key and the dalvatec_grupo_madeira_serrada navigation property describe
        /// the same group link; keeping them consistent is left to Entity Framework when the
        /// relationship is tracked.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_grupo_madeira_serrada
        {
            get
            {
                return _codi_grupo_madeira_serrada;
            }
            set
            {
                // Type and nullability match the short key of dalvatec_grupo_madeira_serrada, with
                // null meaning no group code. Storing 3 only records 3: this setter does not check
                // that a group with key 3 exists.
                Oncodi_grupo_madeira_serradaChanging(value);
                ReportPropertyChanging("codi_grupo_madeira_serrada");
                _codi_grupo_madeira_serrada = StructuralObject.SetValidValue(value, "codi_grupo_madeira_serrada");
                ReportPropertyChanged("codi_grupo_madeira_serrada");
                Oncodi_grupo_madeira_serradaChanged();
            }
        }
        private Nullable<short> _codi_grupo_madeira_serrada;
        partial void Oncodi_grupo_madeira_serradaChanging(Nullable<short> value);
        partial void Oncodi_grupo_madeira_serradaChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_madeira_serrada
        {
            get
            {
                return _nome_madeira_serrada;
            }
            set
            {
                // No equality guard: the same name assigned twice is reported as two changes.
                Onnome_madeira_serradaChanging(value);
                ReportPropertyChanging("nome_madeira_serrada");
                _nome_madeira_serrada = StructuralObject.SetValidValue(value, true, "nome_madeira_serrada");
                ReportPropertyChanged("nome_madeira_serrada");
                Onnome_madeira_serradaChanged();
            }
        }
        private string _nome_madeira_serrada;
        partial void Onnome_madeira_serradaChanging(string value);
        partial void Onnome_madeira_serradaChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> comp_peca_metro
        {
            get
            {
                return _comp_peca_metro;
            }
            set
            {
                // Stored with no range or sign check, so 0 or a negative value is kept as given;
                // the same holds for the three decimal properties below.
                Oncomp_peca_metroChanging(value);
                ReportPropertyChanging("comp_peca_metro");
                _comp_peca_metro = StructuralObject.SetValidValue(value, "comp_peca_metro");
                ReportPropertyChanged("comp_peca_metro");
                Oncomp_peca_metroChanged();
            }
        }
        private Nullable<decimal> _comp_peca_metro;
        partial void Oncomp_peca_metroChanging(Nullable<decimal> value);
        partial void Oncomp_peca_metroChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> cabe_peca_metro
        {
            get
            {
                return _cabe_peca_metro;
            }
            set
            {
                // Follows the same hook and report order as the other decimals; null clears the
                // value.
                Oncabe_peca_metroChanging(value);
                ReportPropertyChanging("cabe_peca_metro");
                _cabe_peca_metro = StructuralObject.SetValidValue(value, "cabe_peca_metro");
                ReportPropertyChanged("cabe_peca_metro");
                Oncabe_peca_metroChanged();
            }
        }
        private Nullable<decimal> _cabe_peca_metro;
        partial void Oncabe_peca_metroChanging(Nullable<decimal> value);
        partial void Oncabe_peca_metroChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> larg_peca_cm
        {
            get
            {
                return _larg_peca_cm;
            }
            set
            {
                // Each decimal is set independently; nothing here derives one measure from
                // another.
                Onlarg_peca_cmChanging(value);
                ReportPropertyChanging("larg_peca_cm");
                _larg_peca_cm = StructuralObject.SetValidValue(value, "larg_peca_cm");
                ReportPropertyChanged("larg_peca_cm");
                Onlarg_peca_cmChanged();
            }
        }
        private Nullable<decimal> _larg_peca_cm;
        partial void Onlarg_peca_cmChanging(Nullable<decimal> value);
        partial void Onlarg_peca_cmChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> espe_peca_cm
        {
            get
            {
                return _espe_peca_cm;
            }
            set
            {
                // Assigning the current value still runs both hooks, since only the key setter
                // compares before storing.
                Onespe_peca_cmChanging(value);
                ReportPropertyChanging("espe_peca_cm");
                _espe_peca_cm = StructuralObject.SetValidValue(value, "espe_peca_cm");
                ReportPropertyChanged("espe_peca_cm");
                Onespe_peca_cmChanged();
            }
        }
        private Nullable<decimal> _espe_peca_cm;
        partial void Onespe_peca_cmChanging(Nullable<decimal> value);
        partial void Onespe_peca_cmChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> reba_peca_cm
        {
            get
            {
                return _reba_peca_cm;
            }
            set
            {
                // Last scalar of the entity; like the others it accepts null and raises both
                // change reports on every assignment.
                Onreba_peca_cmChanging(value);
                ReportPropertyChanging("reba_peca_cm");
                _reba_peca_cm = StructuralObject.SetValidValue(value, "reba_peca_cm");
                ReportPropertyChanged("reba_peca_cm");
                Onreba_peca_cmChanged();
            }
        }
        private Nullable<decimal> _reba_peca_cm;
        partial void Onreba_peca_cmChanging(Nullable<decimal> value);
        partial void Onreba_peca_cmChanged();
    
        #region Navigation Properties
    
        /// <summary>
        /// Excluded from XmlSerializer and SOAP output but kept for DataContract serialization,
        /// where the class's IsReference setting keeps shared references intact.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_madeira_serradasawer_grupo_madeira_serrada", "dalvatec_grupo_madeira_serrada")]
        public dalvatec_grupo_madeira_serrada dalvatec_grupo_madeira_serrada
        {
            get
            {
                // Yields only a group already loaded or attached, so null does not prove the link
                // is absent from the store.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_grupo_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_grupo_madeira_serrada", "dalvatec_grupo_madeira_serrada").Value;
            }
            // Assigning a group changes the relationship held by the RelationshipManager;
            // assigning null removes the current link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_grupo_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_grupo_madeira_serrada", "dalvatec_grupo_madeira_serrada").Value = value;
            }
        }
        /// <summary>
        /// Hidden from designer property grids. It exposes the EntityReference itself, which
        /// carries the loading and key details that the plain navigation property hides.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_grupo_madeira_serrada> dalvatec_grupo_madeira_serradaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_grupo_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_grupo_madeira_serrada", "dalvatec_grupo_madeira_serrada");
            }
            set
            {
                // A null value is ignored and the existing reference stays; only a non-null
                // reference is handed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_grupo_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_grupo_madeira_serrada", "dalvatec_grupo_madeira_serrada", value);
                }
            }
        }

        #endregion
    }
}
