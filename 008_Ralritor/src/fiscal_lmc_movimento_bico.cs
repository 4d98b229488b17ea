/*
 * Defines an Entity Framework entity for one pump movement row belonging to a fiscal_lmc. It holds
 * an integer key, an optional parent id, pump code and tank text, and required decimal readings
 * for opening, sales, calibration and closing. Scalar setters call a partial Changing hook, report
 * the change, validate and store through SetValidValue, report again and call a partial Changed
 * hook. Only the key setter exits early when the value is unchanged. The parent is linked through
 * the same association as fiscal_lmc's fiscal_lmc_movimento_bico collection, and can be reached as
 * an entity or as an EntityReference.
 */
namespace Ralritor
{
    #region Contextos

    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadoc comments were found for type 'fiscal_lmc_movimento_bico'
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_lmc_movimento_bico")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_lmc_movimento_bico : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new fiscal_lmc_movimento_bico object
        /// </summary>
        /// <param name="qtde_abertura">Initial value of the qtde_abertura property</param>
        /// <param name="qtde_venda">Initial value of the qtde_venda property</param>
        /// <param name="qtde_afericao">Initial value of the qtde_afericao property</param>
        /// <param name="qtde_fechamento">Initial value of the qtde_fechamento property</param>
        /// <param name="codi_lmc_movimento_bico">Initial value of the codi_lmc_movimento_bico property</param>
        public static fiscal_lmc_movimento_bico Createfiscal_lmc_movimento_bico(global::System.Int32 codi_lmc_movimento_bico, global::System.Decimal qtde_abertura, global::System.Decimal qtde_venda, global::System.Decimal qtde_afericao, global::System.Decimal qtde_fechamento)
        {
            // The four required decimals and the key are set through their setters. codi_lmc,
            // codi_bomba_combustivel, tanq_usado and the parent link stay null, and the object is
            // not attached to any context.
            fiscal_lmc_movimento_bico fiscal_lmc_movimento_bico = new fiscal_lmc_movimento_bico();
            fiscal_lmc_movimento_bico.codi_lmc_movimento_bico = codi_lmc_movimento_bico;
            fiscal_lmc_movimento_bico.qtde_abertura = qtde_abertura;
            fiscal_lmc_movimento_bico.qtde_venda = qtde_venda;
            fiscal_lmc_movimento_bico.qtde_afericao = qtde_afericao;
            fiscal_lmc_movimento_bico.qtde_fechamento = qtde_fechamento;
            return fiscal_lmc_movimento_bico;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadoc comments were found for property 'codi_lmc_movimento_bico' on type 'fiscal_lmc_movimento_bico'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_lmc_movimento_bico
        {
            get
            {
                return _codi_lmc_movimento_bico;
            }
            set
            {
                // The guard compares against the current key. A fresh object holds 0, so calling
                // the factory with 0 runs none of the key hooks, while calling it with 12 runs
                // them once.
                if (_codi_lmc_movimento_bico != value)
                {
                    Oncodi_lmc_movimento_bicoChanging(value);
                    ReportPropertyChanging("codi_lmc_movimento_bico");
                    _codi_lmc_movimento_bico = StructuralObject.SetValidValue(value, "codi_lmc_movimento_bico");
                    ReportPropertyChanged("codi_lmc_movimento_bico");
                    Oncodi_lmc_movimento_bicoChanged();
                }
            }
        }
        private global::System.Int32 _codi_lmc_movimento_bico;
        partial void Oncodi_lmc_movimento_bicoChanging(global::System.Int32 value);
        partial void Oncodi_lmc_movimento_bicoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'codi_lmc' on type 'fiscal_lmc_movimento_bico'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_lmc
        {
            get
            {
                return _codi_lmc;
            }
            set
            {
                // This only stores the parent id and raises its notifications. The fiscal_lmc
                // navigation property is a separate path to the parent.
                Oncodi_lmcChanging(value);
                ReportPropertyChanging("codi_lmc");
                _codi_lmc = StructuralObject.SetValidValue(value, "codi_lmc");
                ReportPropertyChanged("codi_lmc");
                Oncodi_lmcChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_lmc;
        partial void Oncodi_lmcChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_lmcChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'codi_bomba_combustivel' on type 'fiscal_lmc_movimento_bico'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_bomba_combustivel
        {
            get
            {
                return _codi_bomba_combustivel;
            }
            set
            {
                // Nullable Int16 pump code. A value outside -32768..32767 cannot be held, and null
                // means no pump was recorded.
                Oncodi_bomba_combustivelChanging(value);
                ReportPropertyChanging("codi_bomba_combustivel");
                _codi_bomba_combustivel = StructuralObject.SetValidValue(value, "codi_bomba_combustivel");
                ReportPropertyChanged("codi_bomba_combustivel");
                Oncodi_bomba_combustivelChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_bomba_combustivel;
        partial void Oncodi_bomba_combustivelChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_bomba_combustivelChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'qtde_abertura' on type 'fiscal_lmc_movimento_bico'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_abertura
        {
            get
            {
                return _qtde_abertura;
            }
            set
            {
                // qtde_abertura is stored as supplied. No code here relates it to qtde_fechamento
                // or to the other readings.
                Onqtde_aberturaChanging(value);
                ReportPropertyChanging("qtde_abertura");
                _qtde_abertura = StructuralObject.SetValidValue(value, "qtde_abertura");
                ReportPropertyChanged("qtde_abertura");
                Onqtde_aberturaChanged();
            }
        }
        private global::System.Decimal _qtde_abertura;
        partial void Onqtde_aberturaChanging(global::System.Decimal value);
        partial void Onqtde_aberturaChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'qtde_venda' on type 'fiscal_lmc_movimento_bico'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_venda
        {
            get
            {
                return _qtde_venda;
            }
            set
            {
                // qtde_venda on this row is independent of the parent's qtde_venda. Neither value
                // is computed from the other in this code.
                Onqtde_vendaChanging(value);
                ReportPropertyChanging("qtde_venda");
                _qtde_venda = StructuralObject.SetValidValue(value, "qtde_venda");
                ReportPropertyChanged("qtde_venda");
                Onqtde_vendaChanged();
            }
        }
        private global::System.Decimal _qtde_venda;
        partial void Onqtde_vendaChanging(global::System.Decimal value);
        partial void Onqtde_vendaChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'qtde_afericao' on type 'fiscal_lmc_movimento_bico'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_afericao
        {
            get
            {
                return _qtde_afericao;
            }
            set
            {
                // Required decimal with no range check, defaulting to 0 when never assigned.
                Onqtde_afericaoChanging(value);
                ReportPropertyChanging("qtde_afericao");
                _qtde_afericao = StructuralObject.SetValidValue(value, "qtde_afericao");
                ReportPropertyChanged("qtde_afericao");
                Onqtde_afericaoChanged();
            }
        }
        private global::System.Decimal _qtde_afericao;
        partial void Onqtde_afericaoChanging(global::System.Decimal value);
        partial void Onqtde_afericaoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'qtde_fechamento' on type 'fiscal_lmc_movimento_bico'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_fechamento
        {
            get
            {
                return _qtde_fechamento;
            }
            set
            {
                // The setter does not derive qtde_fechamento from qtde_abertura, qtde_venda or
                // qtde_afericao. Each reading is set separately.
                Onqtde_fechamentoChanging(value);
                ReportPropertyChanging("qtde_fechamento");
                _qtde_fechamento = StructuralObject.SetValidValue(value, "qtde_fechamento");
                ReportPropertyChanged("qtde_fechamento");
                Onqtde_fechamentoChanged();
            }
        }
        private global::System.Decimal _qtde_fechamento;
        partial void Onqtde_fechamentoChanging(global::System.Decimal value);
        partial void Onqtde_fechamentoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'tanq_usado' on type 'fiscal_lmc_movimento_bico'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tanq_usado
        {
            get
            {
                return _tanq_usado;
            }
            set
            {
                // As with the other non-key properties, there is no equality guard, so the hooks
                // run on every assignment.
                Ontanq_usadoChanging(value);
                ReportPropertyChanging("tanq_usado");
                // Passing true to SetValidValue allows null, so tanq_usado can be cleared. The
                // text is stored as given.
                _tanq_usado = StructuralObject.SetValidValue(value, true, "tanq_usado");
                ReportPropertyChanged("tanq_usado");
                Ontanq_usadoChanged();
            }
        }
        private global::System.String _tanq_usado;
        partial void Ontanq_usadoChanging(global::System.String value);
        partial void Ontanq_usadoChanged();
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadoc comments were found for property 'fiscal_lmc' on type 'fiscal_lmc_movimento_bico'.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_lmcfiscal_lmc_movimento_bico", "fiscal_lmc")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public fiscal_lmc fiscal_lmc
        {
            get
            {
                // Returns the linked parent, or null when there is none or it has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_lmc>("RalritorModelo.fiscal_lmcfiscal_lmc_movimento_bico", "fiscal_lmc").Value;
            }
            // A non-null value links this row into the parent's fiscal_lmc_movimento_bico
            // collection, and null unlinks it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_lmc>("RalritorModelo.fiscal_lmcfiscal_lmc_movimento_bico", "fiscal_lmc").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc comments were found for property 'fiscal_lmcReference' on type 'fiscal_lmc_movimento_bico'.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<fiscal_lmc> fiscal_lmcReference
        {
            get
            {
                // Gives access to the EntityReference for explicit loading through Load and for
                // checking IsLoaded. The association and role strings must match those in
                // fiscal_lmc.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_lmc>("RalritorModelo.fiscal_lmcfiscal_lmc_movimento_bico", "fiscal_lmc");
            }
            set
            {
                // Only a non-null EntityReference is handed to InitializeRelatedReference, and
                // null is ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<fiscal_lmc>("RalritorModelo.fiscal_lmcfiscal_lmc_movimento_bico", "fiscal_lmc", value);
                }
            }
        }
        #endregion
    }

    #endregion
    
}
