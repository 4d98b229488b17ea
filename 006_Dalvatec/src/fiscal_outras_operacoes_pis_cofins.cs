/*
 * Defines an Entity Framework EntityObject of the DalvatecModelo model, keyed by the Int32
 * codi_outras_operacoes_pis_cofins. It holds nullable Int16 codes, a nullable date, several
 * nullable strings and six non-nullable decimals covering an operation value, a base, two rates
 * and two amounts. The static factory sets the key and those six decimals; callers then set the
 * optional columns. Each setter calls ReportPropertyChanging, stores through SetValidValue and
 * then calls ReportPropertyChanged, so a tracking ObjectContext sees each change in that order. No
 * value is computed here: the rates and amounts are stored exactly as callers pass them.
 * Serializable and DataContract with IsReference=true allow binary and WCF serialization with
 * shared references kept.
 */
using System;

namespace Dalvatec
{
    /// <summary>
    /// There are no comments for fiscal_outras_operacoes_pis_cofins in the schema.
    /// </summary>
    /// <KeyPropertyNames>
    /// codi_outras_operacoes_pis_cofins
    /// </KeyPropertyNames>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_outras_operacoes_pis_cofins")]
    [Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class fiscal_outras_operacoes_pis_cofins : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new fiscal_outras_operacoes_pis_cofins object.
        /// </summary>
        /// <param name="codi_outras_operacoes_pis_cofins">Initial value of the codi_outras_operacoes_pis_cofins property.</param>
        /// <param name="valo_operacao">Initial value of the valo_operacao property.</param>
        /// <param name="valo_bc_pis_cofins">Initial value of the valo_bc_pis_cofins property.</param>
        /// <param name="perc_aliq_pis">Initial value of the perc_aliq_pis property.</param>
        /// <param name="valo_pis">Initial value of the valo_pis property.</param>
        /// <param name="perc_aliq_cofins">Initial value of the perc_aliq_cofins property.</param>
        /// <param name="valo_cofins">Initial value of the valo_cofins property.</param>
        public static fiscal_outras_operacoes_pis_cofins Createfiscal_outras_operacoes_pis_cofins(global::System.Int32 codi_outras_operacoes_pis_cofins, global::System.Decimal valo_operacao, global::System.Decimal valo_bc_pis_cofins, global::System.Decimal perc_aliq_pis, global::System.Decimal valo_pis, global::System.Decimal perc_aliq_cofins, global::System.Decimal valo_cofins)
        {
            // Creates a detached instance with the key and each IsNullable=false column filled;
            // codi_empresa, codi_relacionamento, data_operacao, codi_st_pis_cofins and every
            // string stay null. The setters run their change-report calls, but with no context
            // attached nothing is recorded. Example: Createfiscal_outras_operacoes_pis_cofins(5,
            // 1000m, 1000m, 2m, 20m, 3m, 30m) stores those seven numbers as given. The factory
            // never checks them against one another, so arguments such as 2m and 99m are kept just
            // as they are.
            fiscal_outras_operacoes_pis_cofins fiscal_outras_operacoes_pis_cofins = new fiscal_outras_operacoes_pis_cofins();
            // The key field starts at 0, so passing 0 matches the setter's equality check and
            // raises no reports; any other key is stored with both reports.
            fiscal_outras_operacoes_pis_cofins.codi_outras_operacoes_pis_cofins = codi_outras_operacoes_pis_cofins;
            fiscal_outras_operacoes_pis_cofins.valo_operacao = valo_operacao;
            fiscal_outras_operacoes_pis_cofins.valo_bc_pis_cofins = valo_bc_pis_cofins;
            fiscal_outras_operacoes_pis_cofins.perc_aliq_pis = perc_aliq_pis;
            fiscal_outras_operacoes_pis_cofins.valo_pis = valo_pis;
            fiscal_outras_operacoes_pis_cofins.perc_aliq_cofins = perc_aliq_cofins;
            fiscal_outras_operacoes_pis_cofins.valo_cofins = valo_cofins;
            return fiscal_outras_operacoes_pis_cofins;
        }
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property codi_outras_operacoes_pis_cofins in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_outras_operacoes_pis_cofins
        {
            get
            {
                return this._codi_outras_operacoes_pis_cofins;
            }
            // Assigning the current key is a no-op because of the equality check: with the key at
            // 5, assigning 5 raises nothing, while assigning 6 raises both reports. For an
            // instance attached to an ObjectContext, a real key change is rejected in
            // ReportPropertyChanging, so set it before the object is added or attached.
            set
            {
                if (this._codi_outras_operacoes_pis_cofins != value)
                {
                    this.ReportPropertyChanging("codi_outras_operacoes_pis_cofins");
                    // For an Int32, SetValidValue returns the value unchanged.
                    this._codi_outras_operacoes_pis_cofins = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_outras_operacoes_pis_cofins");
                    this.ReportPropertyChanged("codi_outras_operacoes_pis_cofins");
                }
            }
        }
        /// <summary>
        /// Writing this field directly bypasses the change reports, so a tracking context would not
        /// learn of the new key.
        /// </summary>
        private global::System.Int32 _codi_outras_operacoes_pis_cofins;
    
        /// <summary>
        /// There are no comments for Property codi_empresa in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return this._codi_empresa;
            }
            // Null is accepted here. Int16 allows -32768 to 32767, so callers narrowing a wider
            // integer must check the range, since an unchecked cast wraps out-of-range values.
            set
            {
                this.ReportPropertyChanging("codi_empresa");
                this._codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
    
        /// <summary>
        /// There are no comments for Property codi_relacionamento in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return this._codi_relacionamento;
            }
            // Non-key setters, this one included, have no equality check, so reassigning the same
            // value still raises both reports.
            set
            {
                this.ReportPropertyChanging("codi_relacionamento");
                this._codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento");
                this.ReportPropertyChanged("codi_relacionamento");
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;
    
        /// <summary>
        /// There are no comments for Property data_operacao in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_operacao
        {
            get
            {
                return this._data_operacao;
            }
            // Null means no date; any DateTime is stored unchanged, Kind included.
            set
            {
                this.ReportPropertyChanging("data_operacao");
                this._data_operacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_operacao");
                this.ReportPropertyChanged("data_operacao");
            }
        }
        private Nullable<global::System.DateTime> _data_operacao;
    
        /// <summary>
        /// There are no comments for Property tipo_operacao in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_operacao
        {
            get
            {
                return this._tipo_operacao;
            }
            // The true argument lets SetValidValue store null instead of raising
            // ConstraintException; no length or allowed-value check happens here, so any string is
            // kept.
            set
            {
                this.ReportPropertyChanging("tipo_operacao");
                this._tipo_operacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_operacao");
                this.ReportPropertyChanged("tipo_operacao");
            }
        }
        private global::System.String _tipo_operacao;
    
        /// <summary>
        /// There are no comments for Property desc_item in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String desc_item
        {
            get
            {
                return this._desc_item;
            }
            // Same nullable-string rule as tipo_operacao; an empty string and null are stored as
            // distinct values.
            set
            {
                this.ReportPropertyChanging("desc_item");
                this._desc_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_item");
                this.ReportPropertyChanged("desc_item");
            }
        }
        private global::System.String _desc_item;
    
        /// <summary>
        /// There are no comments for Property valo_operacao in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_operacao
        {
            get
            {
                return this._valo_operacao;
            }
            // Non-nullable, so an instance built with new instead of the factory holds 0 until
            // this is set. No rounding or scale check happens here.
            set
            {
                this.ReportPropertyChanging("valo_operacao");
                this._valo_operacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_operacao");
                this.ReportPropertyChanged("valo_operacao");
            }
        }
        private global::System.Decimal _valo_operacao;
    
        /// <summary>
        /// There are no comments for Property natu_bc_credito in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String natu_bc_credito
        {
            get
            {
                return this._natu_bc_credito;
            }
            // Nullable string with no format check; the value is kept exactly as assigned.
            set
            {
                this.ReportPropertyChanging("natu_bc_credito");
                this._natu_bc_credito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "natu_bc_credito");
                this.ReportPropertyChanged("natu_bc_credito");
            }
        }
        private global::System.String _natu_bc_credito;
    
        /// <summary>
        /// There are no comments for Property orig_credito in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String orig_credito
        {
            get
            {
                return this._orig_credito;
            }
            // Nullable string, stored as given; nothing in this class relates it to
            // natu_bc_credito.
            set
            {
                this.ReportPropertyChanging("orig_credito");
                this._orig_credito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "orig_credito");
                this.ReportPropertyChanged("orig_credito");
            }
        }
        private global::System.String _orig_credito;
    
        /// <summary>
        /// There are no comments for Property codi_st_pis_cofins in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_st_pis_cofins
        {
            get
            {
                return this._codi_st_pis_cofins;
            }
            // Nullable Int16; null and 0 are different stored values, and no range of allowed
            // codes is enforced here.
            set
            {
                this.ReportPropertyChanging("codi_st_pis_cofins");
                this._codi_st_pis_cofins = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_st_pis_cofins");
                this.ReportPropertyChanged("codi_st_pis_cofins");
            }
        }
        private Nullable<global::System.Int16> _codi_st_pis_cofins;
    
        /// <summary>
        /// There are no comments for Property valo_bc_pis_cofins in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_bc_pis_cofins
        {
            get
            {
                return this._valo_bc_pis_cofins;
            }
            // Stored as given; nothing in this class compares it with valo_operacao, so a base
            // larger than the operation value is kept as passed.
            set
            {
                this.ReportPropertyChanging("valo_bc_pis_cofins");
                this._valo_bc_pis_cofins = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_bc_pis_cofins");
                this.ReportPropertyChanged("valo_bc_pis_cofins");
            }
        }
        private global::System.Decimal _valo_bc_pis_cofins;
    
        /// <summary>
        /// There are no comments for Property perc_aliq_pis in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal perc_aliq_pis
        {
            get
            {
                return this._perc_aliq_pis;
            }
            // Stored as a plain decimal with no scaling, so readers and writers must agree on how
            // a rate is expressed; this class neither converts nor checks it.
            set
            {
                this.ReportPropertyChanging("perc_aliq_pis");
                this._perc_aliq_pis = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_aliq_pis");
                this.ReportPropertyChanged("perc_aliq_pis");
            }
        }
        private global::System.Decimal _perc_aliq_pis;
    
        /// <summary>
        /// There are no comments for Property valo_pis in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_pis
        {
            get
            {
                return this._valo_pis;
            }
            // Not derived from valo_bc_pis_cofins and perc_aliq_pis in this class. Setting either
            // of those leaves this amount as it was, so callers must update it themselves when the
            // base or rate changes.
            set
            {
                this.ReportPropertyChanging("valo_pis");
                this._valo_pis = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_pis");
                this.ReportPropertyChanged("valo_pis");
            }
        }
        private global::System.Decimal _valo_pis;
    
        /// <summary>
        /// There are no comments for Property perc_aliq_cofins in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal perc_aliq_cofins
        {
            get
            {
                return this._perc_aliq_cofins;
            }
            // Stored without scaling or checks, on the same terms as perc_aliq_pis.
            set
            {
                this.ReportPropertyChanging("perc_aliq_cofins");
                this._perc_aliq_cofins = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_aliq_cofins");
                this.ReportPropertyChanged("perc_aliq_cofins");
            }
        }
        private global::System.Decimal _perc_aliq_cofins;
    
        /// <summary>
        /// There are no comments for Property valo_cofins in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_cofins
        {
            get
            {
                return this._valo_cofins;
            }
            // Like valo_pis, this amount is stored independently and is not recalculated when
            // valo_bc_pis_cofins or perc_aliq_cofins changes.
            set
            {
                this.ReportPropertyChanging("valo_cofins");
                this._valo_cofins = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_cofins");
                this.ReportPropertyChanged("valo_cofins");
            }
        }
        private global::System.Decimal _valo_cofins;
    
        /// <summary>
        /// There are no comments for Property obse_documento in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_documento
        {
            get
            {
                return this._obse_documento;
            }
            // Nullable string stored as given through SetValidValue with null allowed; both
            // reports fire even if the text is unchanged.
            set
            {
                this.ReportPropertyChanging("obse_documento");
                this._obse_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_documento");
                this.ReportPropertyChanged("obse_documento");
            }
        }
        private global::System.String _obse_documento;

        #endregion

    
    }
}
