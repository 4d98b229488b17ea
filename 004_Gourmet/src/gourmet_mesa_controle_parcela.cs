/*
 * Defines the Entity Framework entity object for gourmet_mesa_controle_parcela in the
 * GourmetModelo model. It holds an int key, nullable scalar columns and references to five related
 * entities. Every scalar write is wrapped in ReportPropertyChanging and ReportPropertyChanged so
 * the ObjectContext sees it. gourmet_mesa_controle, cash_caixa_diario, cash_conta_receber,
 * cash_cheque_recebido and cash_conta_corrente are reached through the RelationshipManager by
 * relationship and role name. Each is paired with an EntityReference property that is used for
 * loading and for rewiring after deserialization. Nothing here computes or cross-checks values;
 * callers supply every field.
 */
namespace Gourmet
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// This binds the class to the model's entity type. DataContract with IsReference=true lets the
    /// object and its referenced entities serialize as one graph, with each object written once.
    /// </summary>
    [EdmEntityType(NamespaceName="GourmetModelo", Name="gourmet_mesa_controle_parcela")]
    [Serializable, DataContract(IsReference=true)]
    public class gourmet_mesa_controle_parcela : EntityObject
    {
        /// <summary>
        /// These are the backing fields, and only the key is non-nullable. Several nullable ints,
        /// such as _codi_caixa_diario and _codi_conta_receber, share names with navigation
        /// properties further down. The setters write only these fields and leave the
        /// RelationshipManager alone.
        /// </summary>
        private int _codi_mesa_controle_parcela;
        private int? _codi_mesa_controle;
        private short? _nume_parcela;
        private short? _nume_modalidade;
        private decimal? _valo_parcela;
        private int? _codi_conta_corrente;
        private int? _codi_conta_receber;
        private int? _codi_cheque_recebido;
        private short? _codi_cliente;
        private DateTime? _data_vencimento;
        private bool? _stat_emissao_nfce_auto;
        private int? _codi_caixa_diario;


        /// <summary>
        /// This creates an instance with only the key set. For example,
        /// Creategourmet_mesa_controle_parcela(12) stores 12 after one changing/changed pair. Every
        /// other scalar and all five references stay null until assigned.
        /// </summary>
        public static gourmet_mesa_controle_parcela Creategourmet_mesa_controle_parcela(int codi_mesa_controle_parcela)
        {
            return new gourmet_mesa_controle_parcela { codi_mesa_controle_parcela = codi_mesa_controle_parcela };
        }

        /// <summary>
        /// This is the non-nullable entity key. The setter's equality guard keeps a same-value
        /// assignment away from the change tracker, which does not accept key changes on an entity
        /// it already tracks.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false), DataMember]
        public int codi_mesa_controle_parcela
        {
            get
            {
                return this._codi_mesa_controle_parcela;
            }
            set
            {
                if (this._codi_mesa_controle_parcela != value)
                {
                    // The order is fixed. Changing comes before the write so the tracker captures
                    // the old value, and Changed comes after so it marks the member modified.
                    // Writing the field without this pair leaves the context unaware of the edit.
                    this.ReportPropertyChanging("codi_mesa_controle_parcela");
                    this._codi_mesa_controle_parcela = StructuralObject.SetValidValue(value, "codi_mesa_controle_parcela");
                    this.ReportPropertyChanged("codi_mesa_controle_parcela");
                }
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public int? codi_mesa_controle
        {
            get
            {
                return this._codi_mesa_controle;
            }
            set
            {
                // Non-key setters report even when the new value equals the old one. This value
                // and the gourmet_mesa_controle reference below are set separately.
                this.ReportPropertyChanging("codi_mesa_controle");
                this._codi_mesa_controle = StructuralObject.SetValidValue(value, "codi_mesa_controle");
                this.ReportPropertyChanged("codi_mesa_controle");
            }
        }

        /// <summary>
        /// This is a short?, so values range over -32768..32767. Nothing here checks that numbers
        /// are positive or unique within one codi_mesa_controle.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public short? nume_parcela
        {
            get
            {
                return this._nume_parcela;
            }
            set
            {
                this.ReportPropertyChanging("nume_parcela");
                this._nume_parcela = StructuralObject.SetValidValue(value, "nume_parcela");
                this.ReportPropertyChanged("nume_parcela");
            }
        }

        /// <summary>
        /// This is stored as a raw short?; the class attaches no meaning to its values.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public short? nume_modalidade
        {
            get
            {
                return this._nume_modalidade;
            }
            set
            {
                this.ReportPropertyChanging("nume_modalidade");
                this._nume_modalidade = StructuralObject.SetValidValue(value, "nume_modalidade");
                this.ReportPropertyChanged("nume_modalidade");
            }
        }

        /// <summary>
        /// decimal keeps amounts exact in base ten, so three values of 33.33 sum to 99.99 with no
        /// binary rounding. The class does not check that the values add up to any total.
        /// </summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public decimal? valo_parcela
        {
            get
            {
                return this._valo_parcela;
            }
            set
            {
                this.ReportPropertyChanging("valo_parcela");
                this._valo_parcela = StructuralObject.SetValidValue(value, "valo_parcela");
                this.ReportPropertyChanged("valo_parcela");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public int? codi_conta_corrente
        {
            get
            {
                return this._codi_conta_corrente;
            }
            set
            {
                // As with the other id-like ints, assigning this value does not change the
                // cash_conta_corrente reference, and assigning the reference does not change this
                // field.
                this.ReportPropertyChanging("codi_conta_corrente");
                this._codi_conta_corrente = StructuralObject.SetValidValue(value, "codi_conta_corrente");
                this.ReportPropertyChanged("codi_conta_corrente");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public int? codi_conta_receber
        {
            get
            {
                return this._codi_conta_receber;
            }
            set
            {
                this.ReportPropertyChanging("codi_conta_receber");
                this._codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                this.ReportPropertyChanged("codi_conta_receber");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public int? codi_cheque_recebido
        {
            get
            {
                return this._codi_cheque_recebido;
            }
            set
            {
                this.ReportPropertyChanging("codi_cheque_recebido");
                this._codi_cheque_recebido = StructuralObject.SetValidValue(value, "codi_cheque_recebido");
                this.ReportPropertyChanged("codi_cheque_recebido");
            }
        }

        /// <summary>
        /// This is a short?, like nume_parcela; an int must be cast to fit.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public short? codi_cliente
        {
            get
            {
                return this._codi_cliente;
            }
            set
            {
                this.ReportPropertyChanging("codi_cliente");
                this._codi_cliente = StructuralObject.SetValidValue(value, "codi_cliente");
                this.ReportPropertyChanged("codi_cliente");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public DateTime? data_vencimento
        {
            get
            {
                return this._data_vencimento;
            }
            set
            {
                this.ReportPropertyChanging("data_vencimento");
                // The date is stored as assigned, and null is accepted. Nothing here compares it
                // with any other date or time.
                this._data_vencimento = StructuralObject.SetValidValue(value, "data_vencimento");
                this.ReportPropertyChanged("data_vencimento");
            }
        }

        /// <summary>
        /// This is a three-state flag: null, false and true are distinct. Reading .Value while it
        /// is null throws InvalidOperationException, so callers usually test == true.
        /// </summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public bool? stat_emissao_nfce_auto
        {
            get
            {
                return this._stat_emissao_nfce_auto;
            }
            set
            {
                this.ReportPropertyChanging("stat_emissao_nfce_auto");
                this._stat_emissao_nfce_auto = StructuralObject.SetValidValue(value, "stat_emissao_nfce_auto");
                this.ReportPropertyChanged("stat_emissao_nfce_auto");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public int? codi_caixa_diario
        {
            get
            {
                return this._codi_caixa_diario;
            }
            set
            {
                this.ReportPropertyChanging("codi_caixa_diario");
                // This is written independently of the cash_caixa_diario navigation property
                // further down.
                this._codi_caixa_diario = StructuralObject.SetValidValue(value, "codi_caixa_diario");
                this.ReportPropertyChanged("codi_caixa_diario");
            }
        }

        /// <summary>
        /// This navigates to gourmet_mesa_controle. Reading returns the EntityReference's Value,
        /// which is null when none is set or loaded. Assigning replaces the related entity, and
        /// null clears it. XmlIgnore and SoapIgnore drop it from XML and SOAP serializers, while
        /// DataMember keeps it in data-contract output.
        /// </summary>
        [XmlIgnore, EdmRelationshipNavigationProperty("GourmetModelo", "gourmet_mesa_controle_parcelagourmet_mesa_controle", "gourmet_mesa_controle"), DataMember, SoapIgnore]
        public gourmet_mesa_controle gourmet_mesa_controle
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<gourmet_mesa_controle>("GourmetModelo.gourmet_mesa_controle_parcelagourmet_mesa_controle", "gourmet_mesa_controle").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<gourmet_mesa_controle>("GourmetModelo.gourmet_mesa_controle_parcelagourmet_mesa_controle", "gourmet_mesa_controle").Value = value;
            }
        }

        /// <summary>
        /// This exposes the EntityReference object for Load, IsLoaded or EntityKey access, and
        /// Browsable(false) keeps it off property grids. Its relationship and role strings must
        /// match the navigation property above exactly.
        /// </summary>
        [Browsable(false), DataMember]
        public EntityReference<gourmet_mesa_controle> gourmet_mesa_controleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<gourmet_mesa_controle>("GourmetModelo.gourmet_mesa_controle_parcelagourmet_mesa_controle", "gourmet_mesa_controle");
            }
            set
            {
                // A null assignment is ignored. A non-null reference, such as one produced by
                // deserialization, is adopted by InitializeRelatedReference rather than copied
                // value by value.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<gourmet_mesa_controle>("GourmetModelo.gourmet_mesa_controle_parcelagourmet_mesa_controle", "gourmet_mesa_controle", value);
                }
            }
        }

        /// <summary>
        /// This follows the same get/set pattern, over the
        /// cash_caixa_diariogourmet_mesa_controle_parcela relationship. The qualified name is the
        /// model namespace, a dot, then that relationship name.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember, EdmRelationshipNavigationProperty("GourmetModelo", "cash_caixa_diariogourmet_mesa_controle_parcela", "cash_caixa_diario")]
        public cash_caixa_diario cash_caixa_diario
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("GourmetModelo.cash_caixa_diariogourmet_mesa_controle_parcela", "cash_caixa_diario").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("GourmetModelo.cash_caixa_diariogourmet_mesa_controle_parcela", "cash_caixa_diario").Value = value;
            }
        }

        /// <summary>
        /// This is the reference accessor for cash_caixa_diario. Calling Load() on it fetches the
        /// related entity when the query did not include it.
        /// </summary>
        [Browsable(false), DataMember]
        public EntityReference<cash_caixa_diario> cash_caixa_diarioReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("GourmetModelo.cash_caixa_diariogourmet_mesa_controle_parcela", "cash_caixa_diario");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_caixa_diario>("GourmetModelo.cash_caixa_diariogourmet_mesa_controle_parcela", "cash_caixa_diario", value);
                }
            }
        }

        /// <summary>
        /// This follows the same pattern for cash_conta_receber. Setting it does not update the
        /// codi_conta_receber scalar, and setting that scalar does not update this property.
        /// </summary>
        [EdmRelationshipNavigationProperty("GourmetModelo", "cash_conta_recebergourmet_mesa_controle_parcela", "cash_conta_receber"), DataMember, XmlIgnore, SoapIgnore]
        public cash_conta_receber cash_conta_receber
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("GourmetModelo.cash_conta_recebergourmet_mesa_controle_parcela", "cash_conta_receber").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("GourmetModelo.cash_conta_recebergourmet_mesa_controle_parcela", "cash_conta_receber").Value = value;
            }
        }

        /// <summary>
        /// The relationship and role strings here must stay identical to those in the
        /// cash_conta_receber property above.
        /// </summary>
        [Browsable(false), DataMember]
        public EntityReference<cash_conta_receber> cash_conta_receberReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("GourmetModelo.cash_conta_recebergourmet_mesa_controle_parcela", "cash_conta_receber");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_receber>("GourmetModelo.cash_conta_recebergourmet_mesa_controle_parcela", "cash_conta_receber", value);
                }
            }
        }

        /// <summary>
        /// This follows the same pattern for cash_cheque_recebido. It is independent of the
        /// codi_cheque_recebido field.
        /// </summary>
        [DataMember, SoapIgnore, EdmRelationshipNavigationProperty("GourmetModelo", "cash_cheque_recebidogourmet_mesa_controle_parcela", "cash_cheque_recebido"), XmlIgnore]
        public cash_cheque_recebido cash_cheque_recebido
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_recebido>("GourmetModelo.cash_cheque_recebidogourmet_mesa_controle_parcela", "cash_cheque_recebido").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_recebido>("GourmetModelo.cash_cheque_recebidogourmet_mesa_controle_parcela", "cash_cheque_recebido").Value = value;
            }
        }

        [Browsable(false), DataMember]
        public EntityReference<cash_cheque_recebido> cash_cheque_recebidoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_recebido>("GourmetModelo.cash_cheque_recebidogourmet_mesa_controle_parcela", "cash_cheque_recebido");
            }
            set
            {
                // As in the other reference setters, null leaves the current reference untouched.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_cheque_recebido>("GourmetModelo.cash_cheque_recebidogourmet_mesa_controle_parcela", "cash_cheque_recebido", value);
                }
            }
        }

        /// <summary>
        /// Here the relationship name puts this entity's name first, unlike the other associations
        /// in this class. The string must match the model exactly as written, or
        /// GetRelatedReference fails to find the relationship.
        /// </summary>
        [SoapIgnore, EdmRelationshipNavigationProperty("GourmetModelo", "gourmet_mesa_controle_parcelacash_conta_corrente", "cash_conta_corrente"), XmlIgnore, DataMember]
        public cash_conta_corrente cash_conta_corrente
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("GourmetModelo.gourmet_mesa_controle_parcelacash_conta_corrente", "cash_conta_corrente").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("GourmetModelo.gourmet_mesa_controle_parcelacash_conta_corrente", "cash_conta_corrente").Value = value;
            }
        }

        /// <summary>
        /// This returns the same EntityReference that cash_conta_corrente reads and writes, looked
        /// up by the same relationship and role strings.
        /// </summary>
        [DataMember, Browsable(false)]
        public EntityReference<cash_conta_corrente> cash_conta_correnteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("GourmetModelo.gourmet_mesa_controle_parcelacash_conta_corrente", "cash_conta_corrente");
            }
            set
            {
                // A null assignment is ignored. Otherwise the given reference is wired in through
                // InitializeRelatedReference, as for the other four references.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_corrente>("GourmetModelo.gourmet_mesa_controle_parcelacash_conta_corrente", "cash_conta_corrente", value);
                }
            }
        }
    }
}
