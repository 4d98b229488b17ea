/*
 * Represents one row of the fiscal_credito_pis_cofins entity set in the DalvatecModelo conceptual
 * model as an Entity Framework EntityObject. Each row holds a credit's key, its type, an optional
 * company, period, usage date, tax type and history text, and four decimal amounts. Every property
 * setter wraps its store in ReportPropertyChanging and ReportPropertyChanged, so an object context
 * tracking the instance can see each edit. The static factory builds an instance through those
 * same setters, filling only the columns mapped as not nullable. No method here computes or checks
 * how the decimal amounts relate to one another.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_credito_pis_cofins")]
    [DataContractAttribute(IsReference=true)]
    public class fiscal_credito_pis_cofins : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_credito_pis_cofins object.
        /// </summary>
        /// <param name="codi_credito_pis_cofins">Initial value of the codi_credito_pis_cofins property.</param>
        /// <param name="tipo_credito">Initial value of the tipo_credito property.</param>
        /// <param name="valo_credito_total">Initial value of the valo_credito_total property.</param>
        /// <param name="valo_utilizado_antes">Initial value of the valo_utilizado_antes property.</param>
        /// <param name="valo_utilizado_periodo">Initial value of the valo_utilizado_periodo property.</param>
        /// <param name="valo_saldo_disponivel">Initial value of the valo_saldo_disponivel property.</param>
        public static fiscal_credito_pis_cofins Createfiscal_credito_pis_cofins(global::System.Int32 codi_credito_pis_cofins, global::System.String tipo_credito, global::System.Decimal valo_credito_total, global::System.Decimal valo_utilizado_antes, global::System.Decimal valo_utilizado_periodo, global::System.Decimal valo_saldo_disponivel)
        {
            // Uses the parameterless constructor and then the public setters rather than the
            // backing fields. Each assignment therefore goes through the same validation and
            // change reporting as any later edit.
            fiscal_credito_pis_cofins fiscal_credito_pis_cofins = new fiscal_credito_pis_cofins();
            fiscal_credito_pis_cofins.codi_credito_pis_cofins = codi_credito_pis_cofins;
            // The tipo_credito setter passes false for nullability, so a null argument here makes
            // SetValidValue throw, and no object is returned.
            fiscal_credito_pis_cofins.tipo_credito = tipo_credito;
            fiscal_credito_pis_cofins.valo_credito_total = valo_credito_total;
            fiscal_credito_pis_cofins.valo_utilizado_antes = valo_utilizado_antes;
            fiscal_credito_pis_cofins.valo_utilizado_periodo = valo_utilizado_periodo;
            // codi_empresa, peri_apuracao_credito, data_utilizacao_credito, tipo_tributo and
            // hist_lancamento are not parameters, so they stay null until they are set separately.
            fiscal_credito_pis_cofins.valo_saldo_disponivel = valo_saldo_disponivel;
            return fiscal_credito_pis_cofins;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_credito_pis_cofins
        {
            get
            {
                return _codi_credito_pis_cofins;
            }
            set
            {
                // Only the key setter skips notification when the value is unchanged. For example,
                // assigning 0 to a fresh instance, whose field already defaults to 0, raises no
                // events at all. Every other setter reports even when the new value equals the old
                // one.
                if (_codi_credito_pis_cofins != value)
                {
                    ReportPropertyChanging("codi_credito_pis_cofins");
                    // This is the EntityKeyProperty the context uses to identify the row. Entity
                    // Framework rejects changes to the key of an entity that a context is already
                    // tracking, so this is normally set before attaching or adding.
                    _codi_credito_pis_cofins = StructuralObject.SetValidValue(value, "codi_credito_pis_cofins");
                    ReportPropertyChanged("codi_credito_pis_cofins");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key. It starts at 0 until the factory or the setter assigns
        /// it.
        /// </summary>
        private global::System.Int32 _codi_credito_pis_cofins;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // Raises the changing and changed notifications on every assignment, including one
                // that repeats the current value.
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        /// <summary>
        /// Nullable Int16: null means no company is stored, and a stored value lies between -32768
        /// and 32767.
        /// </summary>
        private Nullable<global::System.Int16> _codi_empresa;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String tipo_credito
        {
            get
            {
                return _tipo_credito;
            }
            set
            {
                ReportPropertyChanging("tipo_credito");
                // Passing false declares the string not nullable, matching IsNullable=false on the
                // attribute. Assigning null makes SetValidValue throw instead of storing it.
                _tipo_credito = StructuralObject.SetValidValue(value, false, "tipo_credito");
                ReportPropertyChanged("tipo_credito");
            }
        }
        private global::System.String _tipo_credito;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String peri_apuracao_credito
        {
            get
            {
                return _peri_apuracao_credito;
            }
            set
            {
                ReportPropertyChanging("peri_apuracao_credito");
                // Passing true lets null through, so the period can be left empty. The value is
                // stored as given, with no format or length check in this setter.
                _peri_apuracao_credito = StructuralObject.SetValidValue(value, true, "peri_apuracao_credito");
                ReportPropertyChanged("peri_apuracao_credito");
            }
        }
        private global::System.String _peri_apuracao_credito;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_utilizacao_credito
        {
            get
            {
                return _data_utilizacao_credito;
            }
            set
            {
                ReportPropertyChanging("data_utilizacao_credito");
                // Nullable DateTime; null leaves the usage date unrecorded, and any non-null value
                // is stored as passed.
                _data_utilizacao_credito = StructuralObject.SetValidValue(value, "data_utilizacao_credito");
                ReportPropertyChanged("data_utilizacao_credito");
            }
        }
        private Nullable<global::System.DateTime> _data_utilizacao_credito;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_credito_total
        {
            get
            {
                return _valo_credito_total;
            }
            set
            {
                ReportPropertyChanging("valo_credito_total");
                // The decimal amounts are value types and never null. A new instance holds 0 in
                // each of them until it is assigned.
                _valo_credito_total = StructuralObject.SetValidValue(value, "valo_credito_total");
                ReportPropertyChanged("valo_credito_total");
            }
        }
        private global::System.Decimal _valo_credito_total;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_utilizado_antes
        {
            get
            {
                return _valo_utilizado_antes;
            }
            set
            {
                ReportPropertyChanging("valo_utilizado_antes");
                _valo_utilizado_antes = StructuralObject.SetValidValue(value, "valo_utilizado_antes");
                ReportPropertyChanged("valo_utilizado_antes");
            }
        }
        /// <summary>
        /// Kept separate from valo_utilizado_periodo. Nothing here adds the two together or
        /// compares them with valo_credito_total.
        /// </summary>
        private global::System.Decimal _valo_utilizado_antes;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_utilizado_periodo
        {
            get
            {
                return _valo_utilizado_periodo;
            }
            set
            {
                ReportPropertyChanging("valo_utilizado_periodo");
                _valo_utilizado_periodo = StructuralObject.SetValidValue(value, "valo_utilizado_periodo");
                ReportPropertyChanged("valo_utilizado_periodo");
            }
        }
        /// <summary>
        /// Changing this amount does not update valo_saldo_disponivel. Each of the four decimals is
        /// independent as far as this class is concerned.
        /// </summary>
        private global::System.Decimal _valo_utilizado_periodo;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_saldo_disponivel
        {
            get
            {
                return _valo_saldo_disponivel;
            }
            set
            {
                ReportPropertyChanging("valo_saldo_disponivel");
                // The available balance is stored exactly as assigned. It is not derived from
                // valo_credito_total minus valo_utilizado_antes and valo_utilizado_periodo, so a
                // total of 100 with 30 and 20 used can still hold any balance the caller sets.
                _valo_saldo_disponivel = StructuralObject.SetValidValue(value, "valo_saldo_disponivel");
                ReportPropertyChanged("valo_saldo_disponivel");
            }
        }
        /// <summary>
        /// Backing field for the balance; it stays 0 unless the factory or the setter assigns it.
        /// </summary>
        private global::System.Decimal _valo_saldo_disponivel;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_tributo
        {
            get
            {
                return _tipo_tributo;
            }
            set
            {
                ReportPropertyChanging("tipo_tributo");
                // Nullable string, like peri_apuracao_credito: null is accepted, and the
                // assignment is still reported as a change.
                _tipo_tributo = StructuralObject.SetValidValue(value, true, "tipo_tributo");
                ReportPropertyChanged("tipo_tributo");
            }
        }
        private global::System.String _tipo_tributo;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String hist_lancamento
        {
            get
            {
                return _hist_lancamento;
            }
            set
            {
                ReportPropertyChanging("hist_lancamento");
                // Passing true accepts null, and this setter checks no length. Any size limit on
                // the history text therefore applies only where the value is saved.
                _hist_lancamento = StructuralObject.SetValidValue(value, true, "hist_lancamento");
                ReportPropertyChanged("hist_lancamento");
            }
        }
        private global::System.String _hist_lancamento;

        #endregion
    
    }
}
