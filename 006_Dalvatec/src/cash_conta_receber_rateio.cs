using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// One allocation row of a receivable across cost centre, operational and accounting accounts,
    /// vehicle or machine and harvest season. Each row is tracked by its Entity Framework context,
    /// and every setter reports changing and changed so the context records the edit for the next
    /// save.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_conta_receber_rateio")]
    public class cash_conta_receber_rateio : EntityObject
    {
        /// <summary>
        /// Sets only the two non-nullable columns. Every nullable column starts as null, and no
        /// relationship is attached, so callers fill the rest before saving.
        /// </summary>
        public static cash_conta_receber_rateio Createcash_conta_receber_rateio(int codi_conta_receber_rateio, int codi_conta_radar)
        {
            return new cash_conta_receber_rateio() { codi_conta_receber_rateio=codi_conta_receber_rateio, codi_conta_radar=codi_conta_radar };
        }
        private int _codi_conta_receber_rateio;
        /// <summary>
        /// Entity key. Unlike the other setters, this one returns early when the value is
        /// unchanged, so assigning the same key to an attached row raises no change notifications.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)][DataMember()]
        public int codi_conta_receber_rateio {
            get {
                return _codi_conta_receber_rateio;
            }
            set {
                // The equality check matters because the key of an attached entity cannot be
                // changed. Reassigning an equal value must stay a no-op, not a reported change.
                if ((_codi_conta_receber_rateio != value))
                {
                    this.ReportPropertyChanging("codi_conta_receber_rateio");
                    this._codi_conta_receber_rateio = SetValidValue(value, "codi_conta_receber_rateio");
                    this.ReportPropertyChanged("codi_conta_receber_rateio");
                }
            }
        }
        private Nullable<int> _codi_conta_receber;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)][DataMember()]
        public Nullable<int> codi_conta_receber {
            get {
                return _codi_conta_receber;
            }
            set {
                // Reports a change even when the new value equals the old one, so assigning the
                // same id still marks the property as modified.
                this.ReportPropertyChanging("codi_conta_receber");
                // This scalar id and the cash_conta_receber navigation below are separate members.
                // Setting one here does not by itself update the other in memory.
                this._codi_conta_receber = SetValidValue(value, "codi_conta_receber");
                this.ReportPropertyChanged("codi_conta_receber");
            }
        }
        private Nullable<short> _codi_centro_custo;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)][DataMember()]
        public Nullable<short> codi_centro_custo {
            get {
                return _codi_centro_custo;
            }
            set {
                this.ReportPropertyChanging("codi_centro_custo");
                this._codi_centro_custo = SetValidValue(value, "codi_centro_custo");
                this.ReportPropertyChanged("codi_centro_custo");
            }
        }
        private Nullable<short> _codi_conta_operacional;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)][DataMember()]
        public Nullable<short> codi_conta_operacional {
            get {
                return _codi_conta_operacional;
            }
            set {
                this.ReportPropertyChanging("codi_conta_operacional");
                this._codi_conta_operacional = SetValidValue(value, "codi_conta_operacional");
                this.ReportPropertyChanged("codi_conta_operacional");
            }
        }
        private Nullable<short> _codi_conta_contabil_debito;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)][DataMember()]
        public Nullable<short> codi_conta_contabil_debito {
            get {
                return _codi_conta_contabil_debito;
            }
            set {
                this.ReportPropertyChanging("codi_conta_contabil_debito");
                this._codi_conta_contabil_debito = SetValidValue(value, "codi_conta_contabil_debito");
                this.ReportPropertyChanged("codi_conta_contabil_debito");
            }
        }
        private Nullable<short> _codi_conta_contabil_credito;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)][DataMember()]
        public Nullable<short> codi_conta_contabil_credito {
            get {
                return _codi_conta_contabil_credito;
            }
            set {
                this.ReportPropertyChanging("codi_conta_contabil_credito");
                this._codi_conta_contabil_credito = SetValidValue(value, "codi_conta_contabil_credito");
                this.ReportPropertyChanged("codi_conta_contabil_credito");
            }
        }
        private Nullable<short> _codi_veiculo_maquina;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)][DataMember()]
        public Nullable<short> codi_veiculo_maquina {
            get {
                return _codi_veiculo_maquina;
            }
            set {
                this.ReportPropertyChanging("codi_veiculo_maquina");
                this._codi_veiculo_maquina = SetValidValue(value, "codi_veiculo_maquina");
                this.ReportPropertyChanged("codi_veiculo_maquina");
            }
        }
        /// <summary>
        /// The allocated amount. It is nullable, so a null here is distinct from zero for any code
        /// that totals the rows of a receivable.
        /// </summary>
        private Nullable<decimal> _valo_rateio;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)][DataMember()]
        public Nullable<decimal> valo_rateio {
            get {
                return _valo_rateio;
            }
            set {
                this.ReportPropertyChanging("valo_rateio");
                this._valo_rateio = SetValidValue(value, "valo_rateio");
                this.ReportPropertyChanged("valo_rateio");
            }
        }
        private Nullable<short> _codi_safra;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)][DataMember()]
        public Nullable<short> codi_safra {
            get {
                return _codi_safra;
            }
            set {
                this.ReportPropertyChanging("codi_safra");
                this._codi_safra = SetValidValue(value, "codi_safra");
                this.ReportPropertyChanged("codi_safra");
            }
        }
        /// <summary>
        /// Required column, set alongside the key by the factory method. It defaults to 0 when an
        /// instance is built without that method.
        /// </summary>
        private int _codi_conta_radar;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)][DataMember()]
        public int codi_conta_radar {
            get {
                return _codi_conta_radar;
            }
            set {
                this.ReportPropertyChanging("codi_conta_radar");
                this._codi_conta_radar = SetValidValue(value, "codi_conta_radar");
                this.ReportPropertyChanged("codi_conta_radar");
            }
        }
        /// <summary>
        /// XmlIgnore and SoapIgnore keep related entities out of XML and SOAP output. DataContract
        /// serialisation still includes them, and IsReference on the class lets shared or circular
        /// references round-trip as one object.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_receber_rateiocash_centro_custo", "cash_centro_custo")]
        public cash_centro_custo cash_centro_custo
        {
            get
            {
                // Returns null when the related row has not been loaded or attached. Reading this
                // does not fetch the cost centre by itself.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_centro_custo>("DalvatecModelo.cash_conta_receber_rateiocash_centro_custo", "cash_centro_custo").Value;
            }
            set
            {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_centro_custo>("DalvatecModelo.cash_conta_receber_rateiocash_centro_custo", "cash_centro_custo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_centro_custo> cash_centro_custoReference
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_centro_custo>("DalvatecModelo.cash_conta_receber_rateiocash_centro_custo", "cash_centro_custo");
            }
            set
            {
                // A null assignment is ignored, so the reference object can't be cleared this way.
                // To detach the cost centre, set the navigation property to null instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<cash_centro_custo>("DalvatecModelo.cash_conta_receber_rateiocash_centro_custo", "cash_centro_custo", value);
                }
            }
        }
        /// <summary>
        /// Relationship names here must match the model exactly, including the name of the
        /// association with the parent receivable. A mismatch fails at runtime, not at compile
        /// time.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber")]
        public cash_conta_receber cash_conta_receber
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_conta_receber>("DalvatecModelo.cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber").Value;
            }
            set
            {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_conta_receber>("DalvatecModelo.cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_conta_receber> cash_conta_receberReference
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_conta_receber>("DalvatecModelo.cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<cash_conta_receber>("DalvatecModelo.cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber", value);
                }
            }
        }
        /// <summary>
        /// The property is named cash_veiculo_maquina but points to the geral_veiculo_maquina
        /// entity. Keep the relationship and role strings as written, since renaming the property
        /// does not change them.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_receber_rateiofrota_veiculo_maquina", "geral_veiculo_maquina")]
        public geral_veiculo_maquina cash_veiculo_maquina
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("DalvatecModelo.cash_conta_receber_rateiofrota_veiculo_maquina", "geral_veiculo_maquina").Value;
            }
            set
            {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("DalvatecModelo.cash_conta_receber_rateiofrota_veiculo_maquina", "geral_veiculo_maquina").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_veiculo_maquina> cash_veiculo_maquinaReference
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("DalvatecModelo.cash_conta_receber_rateiofrota_veiculo_maquina", "geral_veiculo_maquina");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<geral_veiculo_maquina>("DalvatecModelo.cash_conta_receber_rateiofrota_veiculo_maquina", "geral_veiculo_maquina", value);
                }
            }
        }
    }
}
