/*
 * Stores one ralritor_cupom_sorteio row: a key, nullable codi_promocao_sorteio and
 * nume_cupom_sorteio values, two nullable name strings, and a date and a time of day kept in
 * separate nullable columns. Each setter passes its value through StructuralObject.SetValidValue
 * between the two change-tracking reports, and only the key setter skips them when the value is
 * unchanged. The ralritor_promocao_sorteio navigation and its EntityReference read the same
 * relationship from the RelationshipManager under one relationship name.
 */
namespace Ralritor {
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Entity mapped to ralritor_cupom_sorteio, a raffle coupon linked to a promotion.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_cupom_sorteio")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_cupom_sorteio : EntityObject {
        /// <summary>
        /// Create a new ralritor_cupom_sorteio object.
        /// </summary>
        /// <param name="codi_cupom_sorteio">Initial value of the codi_cupom_sorteio property.</param>
        public static ralritor_cupom_sorteio Createsupra_cupom_sorteio(int codi_cupom_sorteio) {
            // Only the key is required; every other column starts null and the promotion reference
            // starts empty. For example, Createsupra_cupom_sorteio(42) gives an object whose only
            // set value is key 42.
            ralritor_cupom_sorteio ralritor_cupom_sorteio = new ralritor_cupom_sorteio();
            ralritor_cupom_sorteio.codi_cupom_sorteio = codi_cupom_sorteio;
            return ralritor_cupom_sorteio;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_cupom_sorteio {
            get {
                return _codi_cupom_sorteio;
            }
            set {
                // Re-assigning the current key raises no reports. A new instance holds 0, so a
                // factory call with 0 never runs this body.
                if ((_codi_cupom_sorteio != value)) {
                    this.ReportPropertyChanging("codi_cupom_sorteio");
                    _codi_cupom_sorteio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cupom_sorteio");
                    this.ReportPropertyChanged("codi_cupom_sorteio");
                }
            }
        }
        private int _codi_cupom_sorteio;

        /// <summary>
        /// codi_promocao_sorteio is a Nullable&lt;short&gt;, with a range of -32768 to 32767. It is
        /// kept apart from the ralritor_promocao_sorteio navigation, and nothing here synchronizes
        /// the two.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_promocao_sorteio {
            get {
                return _codi_promocao_sorteio;
            }
            set {
                this.ReportPropertyChanging("codi_promocao_sorteio");
                _codi_promocao_sorteio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_promocao_sorteio");
                this.ReportPropertyChanged("codi_promocao_sorteio");
            }
        }
        private Nullable<short> _codi_promocao_sorteio;

        /// <summary>
        /// This class makes no uniqueness or range check on nume_cupom_sorteio.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> nume_cupom_sorteio {
            get {
                return _nume_cupom_sorteio;
            }
            set {
                this.ReportPropertyChanging("nume_cupom_sorteio");
                _nume_cupom_sorteio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_cupom_sorteio");
                this.ReportPropertyChanged("nume_cupom_sorteio");
            }
        }
        private Nullable<int> _nume_cupom_sorteio;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_participante {
            get {
                return _nome_participante;
            }
            set {
                this.ReportPropertyChanging("nome_participante");
                // The true argument selects the nullable string overload, so null is stored; no
                // length or content check is made.
                _nome_participante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_participante");
                this.ReportPropertyChanged("nome_participante");
            }
        }
        private string _nome_participante;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_dependente {
            get {
                return _nome_dependente;
            }
            set {
                this.ReportPropertyChanging("nome_dependente");
                _nome_dependente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_dependente");
                this.ReportPropertyChanged("nome_dependente");
            }
        }
        private string _nome_dependente;

        /// <summary>
        /// data_cupom and hora_cupom are set independently, so a full timestamp needs both to be
        /// non-null. For example, data_cupom.Value.Date plus a hora_cupom of 14:30:00 gives 14:30
        /// on that day.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_cupom {
            get {
                return _data_cupom;
            }
            set {
                this.ReportPropertyChanging("data_cupom");
                _data_cupom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_cupom");
                this.ReportPropertyChanged("data_cupom");
            }
        }
        private Nullable<global::System.DateTime> _data_cupom;

        /// <summary>
        /// The TimeSpan type itself allows spans that are negative or longer than a day.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.TimeSpan> hora_cupom {
            get {
                return _hora_cupom;
            }
            set {
                this.ReportPropertyChanging("hora_cupom");
                _hora_cupom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "hora_cupom");
                this.ReportPropertyChanged("hora_cupom");
            }
        }
        private Nullable<global::System.TimeSpan> _hora_cupom;

        /// <summary>
        /// DataMember sends the promotion through DataContractSerializer, while XmlIgnore and
        /// SoapIgnore stop XmlSerializer and SOAP output from following it.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_promocao_sorteiosupra_cupom_sorteio", "ralritor_promocao_sorteio")]
        public ralritor_promocao_sorteio ralritor_promocao_sorteio {
            get {
                // Returns the reference's Value, which is null when no promotion is attached to
                // it.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Ralritor.ralritor_promocao_sorteio>("RalritorModelo.ralritor_promocao_sorteiosupra_cupom_sorteio", "ralritor_promocao_sorteio").Value;
            }
            // Assigning a promotion sets the relationship in the context; assigning null clears
            // it.
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Ralritor.ralritor_promocao_sorteio>("RalritorModelo.ralritor_promocao_sorteiosupra_cupom_sorteio", "ralritor_promocao_sorteio").Value = value;
            }
        }

        /// <summary>
        /// Browsable(false) hides this from property grids. It is there for Load or IsLoaded
        /// without reading Value.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_promocao_sorteio> ralritor_promocao_sorteioReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Ralritor.ralritor_promocao_sorteio>("RalritorModelo.ralritor_promocao_sorteiosupra_cupom_sorteio", "ralritor_promocao_sorteio");
            }
            set {
                // Null is ignored. A non-null reference is installed through
                // InitializeRelatedReference, the route a deserializer takes for this DataMember.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Ralritor.ralritor_promocao_sorteio>("RalritorModelo.ralritor_promocao_sorteiosupra_cupom_sorteio", "ralritor_promocao_sorteio", value);
                }
            }
        }
    }
}
