/*
 * Defines the Entity Framework entity ralritor_orcamento_parcela. A factory sets only its key, and
 * nullable scalar properties hold Int16 and Int32 codes, a decimal valo_parcela, a DateTime
 * data_vencimento and a Boolean flag. A navigation property and its EntityReference link the
 * entity to ralritor_orcamento. Each scalar write passes through a partial Changing hook,
 * ReportPropertyChanging, SetValidValue, ReportPropertyChanged and a partial Changed hook, in that
 * order.
 */
namespace Ralritor
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_orcamento_parcela")]
    public partial class ralritor_orcamento_parcela : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new ralritor_orcamento_parcela object.
        /// </summary>
        /// <param name="codi_orcamento_parcela">Initial value of the codi_orcamento_parcela property.</param>
        public static ralritor_orcamento_parcela Createsupra_orcamento_parcela(global::System.Int32 codi_orcamento_parcela)
        {
            // The object initializer runs the public key setter after construction, so it behaves
            // like assigning the key on a separate line. Passing 0 matches the default field value
            // and triggers no notification.
            return new ralritor_orcamento_parcela {codi_orcamento_parcela = codi_orcamento_parcela};
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// Entity key; the only setter here with an equality check, because Entity Framework throws
        /// when a tracked, non-Added entity reports its key as changing.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 codi_orcamento_parcela
        {
            get
            {
                return _codi_orcamento_parcela;
            }
            set
            {
                // Example: with the field at 21, assigning 21 exits at once; assigning 22 runs all
                // five steps.
                if (_codi_orcamento_parcela != value)
                {
                    Oncodi_orcamento_parcelaChanging(value);
                    // Placed before the write so the tracker can record the original key value
                    // first.
                    ReportPropertyChanging("codi_orcamento_parcela");
                    _codi_orcamento_parcela = StructuralObject.SetValidValue(value, "codi_orcamento_parcela");
                    ReportPropertyChanged("codi_orcamento_parcela");
                    Oncodi_orcamento_parcelaChanged();
                }
            }
        }
        private global::System.Int32 _codi_orcamento_parcela;
        partial void Oncodi_orcamento_parcelaChanging(global::System.Int32 value);
        partial void Oncodi_orcamento_parcelaChanged();

        /// <summary>
        /// Nullable Int32 kept beside the ralritor_orcamento navigation property. This setter
        /// writes only the field.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> codi_orcamento
        {
            get
            {
                return _codi_orcamento;
            }
            set
            {
                Oncodi_orcamentoChanging(value);
                ReportPropertyChanging("codi_orcamento");
                _codi_orcamento = StructuralObject.SetValidValue(value, "codi_orcamento");
                ReportPropertyChanged("codi_orcamento");
                Oncodi_orcamentoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_orcamento;
        partial void Oncodi_orcamentoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_orcamentoChanged();

        /// <summary>
        /// Nullable Int16, limited to -32768..32767 when set. Nothing here keeps values unique or
        /// consecutive across entities with the same codi_orcamento.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> nume_parcela
        {
            get
            {
                return _nume_parcela;
            }
            set
            {
                Onnume_parcelaChanging(value);
                ReportPropertyChanging("nume_parcela");
                _nume_parcela = StructuralObject.SetValidValue(value, "nume_parcela");
                ReportPropertyChanged("nume_parcela");
                Onnume_parcelaChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_parcela;
        partial void Onnume_parcelaChanging(Nullable<global::System.Int16> value);
        partial void Onnume_parcelaChanged();

        /// <summary>
        /// Plain nullable Int16 code with no mapping to named values here; any value in range is
        /// stored.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> nume_modalidade
        {
            get
            {
                return _nume_modalidade;
            }
            set
            {
                Onnume_modalidadeChanging(value);
                ReportPropertyChanging("nume_modalidade");
                _nume_modalidade = StructuralObject.SetValidValue(value, "nume_modalidade");
                ReportPropertyChanged("nume_modalidade");
                Onnume_modalidadeChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_modalidade;
        partial void Onnume_modalidadeChanging(Nullable<global::System.Int16> value);
        partial void Onnume_modalidadeChanged();

        /// <summary>
        /// Nullable decimal stored as given. No check here that the valo_parcela values for one
        /// codi_orcamento add up to any figure.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> valo_parcela
        {
            get
            {
                return _valo_parcela;
            }
            set
            {
                Onvalo_parcelaChanging(value);
                ReportPropertyChanging("valo_parcela");
                _valo_parcela = StructuralObject.SetValidValue(value, "valo_parcela");
                ReportPropertyChanged("valo_parcela");
                Onvalo_parcelaChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_parcela;
        partial void Onvalo_parcelaChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_parcelaChanged();

        /// <summary>
        /// codi_caixa, codi_conta_corrente, codi_conta_receber and codi_cheque_recebido are
        /// independent nullable Int32 codes. Setting one does not clear the others, so several can
        /// be non-null together.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> codi_caixa
        {
            get
            {
                return _codi_caixa;
            }
            set
            {
                Oncodi_caixaChanging(value);
                ReportPropertyChanging("codi_caixa");
                _codi_caixa = StructuralObject.SetValidValue(value, "codi_caixa");
                ReportPropertyChanged("codi_caixa");
                Oncodi_caixaChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_caixa;
        partial void Oncodi_caixaChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_caixaChanged();

        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> codi_conta_corrente
        {
            get
            {
                return _codi_conta_corrente;
            }
            set
            {
                // Like the neighbouring codes, null over null still reports a change, because no
                // equality guard exists.
                Oncodi_conta_correnteChanging(value);
                ReportPropertyChanging("codi_conta_corrente");
                _codi_conta_corrente = StructuralObject.SetValidValue(value, "codi_conta_corrente");
                ReportPropertyChanged("codi_conta_corrente");
                Oncodi_conta_correnteChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_conta_corrente;
        partial void Oncodi_conta_correnteChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_conta_correnteChanged();

        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> codi_conta_receber
        {
            get
            {
                return _codi_conta_receber;
            }
            set
            {
                // Stored as given; no relationship or navigation property is declared for this
                // code here.
                Oncodi_conta_receberChanging(value);
                ReportPropertyChanging("codi_conta_receber");
                _codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                ReportPropertyChanged("codi_conta_receber");
                Oncodi_conta_receberChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_conta_receber;
        partial void Oncodi_conta_receberChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_conta_receberChanged();

        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> codi_cheque_recebido
        {
            get
            {
                return _codi_cheque_recebido;
            }
            set
            {
                // Independent of the other three codes above and stored as assigned.
                Oncodi_cheque_recebidoChanging(value);
                ReportPropertyChanging("codi_cheque_recebido");
                _codi_cheque_recebido = StructuralObject.SetValidValue(value, "codi_cheque_recebido");
                ReportPropertyChanged("codi_cheque_recebido");
                Oncodi_cheque_recebidoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_cheque_recebido;
        partial void Oncodi_cheque_recebidoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_cheque_recebidoChanged();

        /// <summary>
        /// Int16 here, narrower than the Int32 codes above, so values beyond 32767 cannot be held.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> codi_cliente
        {
            get
            {
                return _codi_cliente;
            }
            set
            {
                Oncodi_clienteChanging(value);
                ReportPropertyChanging("codi_cliente");
                _codi_cliente = StructuralObject.SetValidValue(value, "codi_cliente");
                ReportPropertyChanged("codi_cliente");
                Oncodi_clienteChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_cliente;
        partial void Oncodi_clienteChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_clienteChanged();

        /// <summary>
        /// Nullable DateTime passed through unchanged: time of day and Kind are kept, with no
        /// truncation to a date.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> data_vencimento
        {
            get
            {
                return _data_vencimento;
            }
            set
            {
                Ondata_vencimentoChanging(value);
                ReportPropertyChanging("data_vencimento");
                _data_vencimento = StructuralObject.SetValidValue(value, "data_vencimento");
                ReportPropertyChanged("data_vencimento");
                Ondata_vencimentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_vencimento;
        partial void Ondata_vencimentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_vencimentoChanged();

        /// <summary>
        /// Three-state flag: true, false or null. A test such as stat_emissao_nfce_auto == true
        /// treats null like false.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Boolean> stat_emissao_nfce_auto
        {
            get
            {
                return _stat_emissao_nfce_auto;
            }
            set
            {
                Onstat_emissao_nfce_autoChanging(value);
                ReportPropertyChanging("stat_emissao_nfce_auto");
                _stat_emissao_nfce_auto = StructuralObject.SetValidValue(value, "stat_emissao_nfce_auto");
                ReportPropertyChanged("stat_emissao_nfce_auto");
                Onstat_emissao_nfce_autoChanged();
            }
        }
        private Nullable<global::System.Boolean> _stat_emissao_nfce_auto;
        partial void Onstat_emissao_nfce_autoChanging(Nullable<global::System.Boolean> value);
        partial void Onstat_emissao_nfce_autoChanged();

        #endregion


        #region Navigation Properties

        /// <summary>
        /// Attribute order differs from the other entities but has no effect. The relationship name
        /// ralritor_orcamentosupra_orcamento_parcela, prefixed with RalritorModelo, must match the
        /// strings used below.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_orcamentosupra_orcamento_parcela", "ralritor_orcamento")]
        [XmlIgnore]
        [SoapIgnore]
        public ralritor_orcamento ralritor_orcamento
        {
            get
            {
                // Looks the reference up by relationship name and role on every access and returns
                // its Value, or null when nothing is related.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_orcamento>("RalritorModelo.ralritor_orcamentosupra_orcamento_parcela", "ralritor_orcamento").Value;
            }
            // Assigning null removes the link to ralritor_orcamento; assigning an entity replaces
            // the current one.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_orcamento>("RalritorModelo.ralritor_orcamentosupra_orcamento_parcela", "ralritor_orcamento").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_orcamento> ralritor_orcamentoReference
        {
            get
            {
                // Returns the same EntityReference the navigation property uses. Its EntityKey can
                // link to a ralritor_orcamento by key alone, without the related entity loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_orcamento>("RalritorModelo.ralritor_orcamentosupra_orcamento_parcela", "ralritor_orcamento");
            }
            set
            {
                // A null reference is ignored rather than clearing the relationship; detaching
                // requires setting ralritor_orcamento to null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_orcamento>("RalritorModelo.ralritor_orcamentosupra_orcamento_parcela", "ralritor_orcamento", value);
                }
            }
        }
        #endregion

    }
}
