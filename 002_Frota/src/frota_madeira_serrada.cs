/*
 * Maps one row of the FrotaModelo entity "frota_madeira_serrada" onto an Entity Framework
 * EntityObject. The row has a short integer key, a nullable short group code, two nullable strings
 * and six nullable decimals, plus a reference to one related frota_grupo_madeira_serrada. Each
 * scalar setter wraps its store between ReportPropertyChanging and ReportPropertyChanged so the
 * change tracker sees the old and the new value, and it passes the value through
 * StructuralObject.SetValidValue. The two navigation properties keep no field of their own: they
 * read and write through the RelationshipManager by relationship and role name, so the link lives
 * in the tracked object graph.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Frota
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_madeira_serrada")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class frota_madeira_serrada : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_madeira_serrada object.
        /// </summary>
        /// <param name="codi_madeira_serrada">Initial value of the codi_madeira_serrada property.</param>
        public static frota_madeira_serrada Createfrota_madeira_serrada(global::System.Int16 codi_madeira_serrada)
        {
            // The factory fills only the key; every other property keeps its default, null for the
            // nullable ones, so an instance made here has no name, group or measures until they
            // are assigned.
            frota_madeira_serrada frota_madeira_serrada = new frota_madeira_serrada();
            frota_madeira_serrada.codi_madeira_serrada = codi_madeira_serrada;
            return frota_madeira_serrada;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_madeira_serrada
        {
            // Returns the stored key, which is 0 for an object built with new and never assigned.
            get
            {
                return _codi_madeira_serrada;
            }
            set
            {
                // Skips all notification when the value is unchanged, so assigning 5 over 5 raises
                // no events; none of the other setters in this class make this check.
                if (_codi_madeira_serrada != value)
                {
                    // Changing must be reported before the field is overwritten and Changed after
                    // it, so listeners and the tracker see the old value first and then the new
                    // one.
                    ReportPropertyChanging("codi_madeira_serrada");
                    // For a non-nullable Int16 the value comes back as given; the property name is
                    // passed so that any validation error names this column.
                    _codi_madeira_serrada = StructuralObject.SetValidValue(value, "codi_madeira_serrada");
                    ReportPropertyChanged("codi_madeira_serrada");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key read and written by codi_madeira_serrada.
        /// </summary>
        private global::System.Int16 _codi_madeira_serrada;
        /// <summary>
        /// The group code is stored apart from the frota_grupo_madeira_serrada navigation property
        /// below, and nothing in this class copies one into the other.
        /// </summary>
        private Nullable<global::System.Int16> _codi_grupo_madeira_serrada;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_grupo_madeira_serrada
        {
            get
            {
                return _codi_grupo_madeira_serrada;
            }
            set
            {
                // With no equality check, assigning the current value, even null over null, still
                // raises both change notifications.
                ReportPropertyChanging("codi_grupo_madeira_serrada");
                _codi_grupo_madeira_serrada = StructuralObject.SetValidValue(value, "codi_grupo_madeira_serrada");
                ReportPropertyChanged("codi_grupo_madeira_serrada");
            }
        }
        private string _nome_madeira_serrada;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("nome_madeira_serrada");
                // The true argument permits null, matching IsNullable=true on the attribute, so
                // clearing the name by assigning null is accepted.
                _nome_madeira_serrada = StructuralObject.SetValidValue(value, true, "nome_madeira_serrada");
                ReportPropertyChanged("nome_madeira_serrada");
            }
        }
        private string _unid_venda;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("unid_venda");
                // Same nullable string rule as the name: null is accepted and stored as it is.
                _unid_venda = StructuralObject.SetValidValue(value, true, "unid_venda");
                ReportPropertyChanged("unid_venda");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_pauta
        {
            get
            {
                return _valo_pauta;
            }
            set
            {
                ReportPropertyChanging("valo_pauta");
                // A null here means no value was recorded, which is distinct from a stored 0.
                _valo_pauta = StructuralObject.SetValidValue(value, "valo_pauta");
                ReportPropertyChanged("valo_pauta");
            }
        }
        private Nullable<global::System.Decimal> _valo_pauta;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> comp_peca_metro
        {
            get
            {
                return _comp_peca_metro;
            }
            set
            {
                ReportPropertyChanging("comp_peca_metro");
                // No conversion happens between the fields named in metres and those named in
                // centimetres; each stores exactly the decimal it is given.
                _comp_peca_metro = StructuralObject.SetValidValue(value, "comp_peca_metro");
                ReportPropertyChanged("comp_peca_metro");
            }
        }
        private Nullable<global::System.Decimal> _comp_peca_metro;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> cabe_peca_metro
        {
            get
            {
                return _cabe_peca_metro;
            }
            set
            {
                ReportPropertyChanging("cabe_peca_metro");
                // Stored as given, like the other dimension fields; null stays null.
                _cabe_peca_metro = StructuralObject.SetValidValue(value, "cabe_peca_metro");
                ReportPropertyChanged("cabe_peca_metro");
            }
        }
        private Nullable<global::System.Decimal> _cabe_peca_metro;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> larg_peca_cm
        {
            get
            {
                return _larg_peca_cm;
            }
            set
            {
                ReportPropertyChanging("larg_peca_cm");
                // Follows the same notify, validate and notify sequence as every non-key scalar
                // setter here.
                _larg_peca_cm = StructuralObject.SetValidValue(value, "larg_peca_cm");
                ReportPropertyChanged("larg_peca_cm");
            }
        }
        private Nullable<global::System.Decimal> _larg_peca_cm;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> espe_peca_cm
        {
            get
            {
                return _espe_peca_cm;
            }
            set
            {
                ReportPropertyChanging("espe_peca_cm");
                // No range check is made, so negative or zero decimals are stored unchanged.
                _espe_peca_cm = StructuralObject.SetValidValue(value, "espe_peca_cm");
                ReportPropertyChanged("espe_peca_cm");
            }
        }
        private Nullable<global::System.Decimal> _espe_peca_cm;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> reba_peca_cm
        {
            get
            {
                return _reba_peca_cm;
            }
            set
            {
                ReportPropertyChanging("reba_peca_cm");
                // This is the last scalar setter; like the others, it raises notifications even
                // when the value is unchanged.
                _reba_peca_cm = StructuralObject.SetValidValue(value, "reba_peca_cm");
                ReportPropertyChanged("reba_peca_cm");
            }
        }
        private Nullable<global::System.Decimal> _reba_peca_cm;

        #endregion

    #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_grupo_madeira_serradafrota_madeira_serrada", "frota_grupo_madeira_serrada")]
        public frota_grupo_madeira_serrada frota_grupo_madeira_serrada
        {
            get
            {
                // Looks up the reference by the full relationship name and the role name, then
                // returns its Value; the result is null when no related group is attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_grupo_madeira_serrada>("FrotaModelo.frota_grupo_madeira_serradafrota_madeira_serrada", "frota_grupo_madeira_serrada").Value;
            }
            // Assigning sets the reference's Value through the same relationship and role, so the
            // link is changed in the tracked graph; assigning null clears it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_grupo_madeira_serrada>("FrotaModelo.frota_grupo_madeira_serradafrota_madeira_serrada", "frota_grupo_madeira_serrada").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<frota_grupo_madeira_serrada> frota_grupo_madeira_serradaReference
        {
            get
            {
                // Exposes the EntityReference object itself rather than the related entity, so
                // callers can load the group explicitly or inspect the reference state.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_grupo_madeira_serrada>("FrotaModelo.frota_grupo_madeira_serradafrota_madeira_serrada", "frota_grupo_madeira_serrada");
            }
            set
            {
                // A null assignment is ignored and the existing reference stays in place; a
                // non-null reference is installed with InitializeRelatedReference, for example
                // when a serializer restores it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_grupo_madeira_serrada>("FrotaModelo.frota_grupo_madeira_serradafrota_madeira_serrada", "frota_grupo_madeira_serrada", value);
                }
            }
        }
        #endregion
    }

    #endregion

}
