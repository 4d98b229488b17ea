/*
 * Defines an Entity Framework entity for a stock record of one tank inside a fiscal_lmc. It holds
 * an integer key, an optional parent id and tank number, and required opening and closing stock
 * decimals. Each scalar setter raises the partial Changing hook and the tracker notifications
 * around a SetValidValue store. Only the key setter checks for an unchanged value first. The
 * parent is linked through the association that also backs fiscal_lmc's fiscal_lmc_estoque_tanque
 * collection.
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
    /// No Metadoc comments were found for type 'fiscal_lmc_estoque_tanque'
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_lmc_estoque_tanque")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_lmc_estoque_tanque : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new fiscal_lmc_estoque_tanque object
        /// </summary>
        /// <param name="esto_abertura">Initial value of the esto_abertura property</param>
        /// <param name="esto_fechamento">Initial value of the esto_fechamento property</param>
        /// <param name="codi_lmc_estoque_tanque">Initial value of the codi_lmc_estoque_tanque property</param>
        public static fiscal_lmc_estoque_tanque Createfiscal_lmc_estoque_tanque(global::System.Int32 codi_lmc_estoque_tanque, global::System.Decimal esto_abertura, global::System.Decimal esto_fechamento)
        {
            // Only the three non-nullable values are supplied. codi_lmc, nume_tanque and the
            // parent link remain null until set, and nothing is attached to a context.
            fiscal_lmc_estoque_tanque fiscal_lmc_estoque_tanque = new fiscal_lmc_estoque_tanque();
            fiscal_lmc_estoque_tanque.codi_lmc_estoque_tanque = codi_lmc_estoque_tanque;
            fiscal_lmc_estoque_tanque.esto_abertura = esto_abertura;
            fiscal_lmc_estoque_tanque.esto_fechamento = esto_fechamento;
            return fiscal_lmc_estoque_tanque;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadoc comments were found for property 'codi_lmc_estoque_tanque' on type 'fiscal_lmc_estoque_tanque'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_lmc_estoque_tanque
        {
            get
            {
                return _codi_lmc_estoque_tanque;
            }
            set
            {
                // Equal keys skip the block. For example, setting codi_lmc_estoque_tanque to 3
                // twice raises notifications only the first time.
                if (_codi_lmc_estoque_tanque != value)
                {
                    Oncodi_lmc_estoque_tanqueChanging(value);
                    ReportPropertyChanging("codi_lmc_estoque_tanque");
                    _codi_lmc_estoque_tanque = StructuralObject.SetValidValue(value, "codi_lmc_estoque_tanque");
                    ReportPropertyChanged("codi_lmc_estoque_tanque");
                    Oncodi_lmc_estoque_tanqueChanged();
                }
            }
        }
        private global::System.Int32 _codi_lmc_estoque_tanque;
        partial void Oncodi_lmc_estoque_tanqueChanging(global::System.Int32 value);
        partial void Oncodi_lmc_estoque_tanqueChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'codi_lmc' on type 'fiscal_lmc_estoque_tanque'.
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
                // No equality check is done here, so reassigning the same id repeats the hooks and
                // notifications. The navigation property is not updated by this setter.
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
        /// No Metadoc comments were found for property 'nume_tanque' on type 'fiscal_lmc_estoque_tanque'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_tanque
        {
            get
            {
                return _nume_tanque;
            }
            set
            {
                // Nullable Int16 tank number, range -32768 to 32767, or null when unset.
                Onnume_tanqueChanging(value);
                ReportPropertyChanging("nume_tanque");
                _nume_tanque = StructuralObject.SetValidValue(value, "nume_tanque");
                ReportPropertyChanged("nume_tanque");
                Onnume_tanqueChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_tanque;
        partial void Onnume_tanqueChanging(Nullable<global::System.Int16> value);
        partial void Onnume_tanqueChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'esto_abertura' on type 'fiscal_lmc_estoque_tanque'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal esto_abertura
        {
            get
            {
                return _esto_abertura;
            }
            set
            {
                // esto_abertura is stored as given. This class does not copy it from an earlier
                // record's esto_fechamento.
                Onesto_aberturaChanging(value);
                ReportPropertyChanging("esto_abertura");
                _esto_abertura = StructuralObject.SetValidValue(value, "esto_abertura");
                ReportPropertyChanged("esto_abertura");
                Onesto_aberturaChanged();
            }
        }
        private global::System.Decimal _esto_abertura;
        partial void Onesto_aberturaChanging(global::System.Decimal value);
        partial void Onesto_aberturaChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'esto_fechamento' on type 'fiscal_lmc_estoque_tanque'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal esto_fechamento
        {
            get
            {
                return _esto_fechamento;
            }
            set
            {
                // Nothing here compares esto_fechamento with esto_abertura or with the parent's
                // esto_final.
                Onesto_fechamentoChanging(value);
                ReportPropertyChanging("esto_fechamento");
                _esto_fechamento = StructuralObject.SetValidValue(value, "esto_fechamento");
                ReportPropertyChanged("esto_fechamento");
                Onesto_fechamentoChanged();
            }
        }
        private global::System.Decimal _esto_fechamento;
        partial void Onesto_fechamentoChanging(global::System.Decimal value);
        partial void Onesto_fechamentoChanged();
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadoc comments were found for property 'fiscal_lmc' on type 'fiscal_lmc_estoque_tanque'.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_lmcfiscal_lmc_estoque_tanque", "fiscal_lmc")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public fiscal_lmc fiscal_lmc
        {
            get
            {
                // The result is null when no parent is linked or the parent is not loaded. Reading
                // it does not itself issue a query.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_lmc>("RalritorModelo.fiscal_lmcfiscal_lmc_estoque_tanque", "fiscal_lmc").Value;
            }
            // Setting a parent adds this record to that parent's stock collection through the
            // shared association. Setting null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_lmc>("RalritorModelo.fiscal_lmcfiscal_lmc_estoque_tanque", "fiscal_lmc").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc comments were found for property 'fiscal_lmcReference' on type 'fiscal_lmc_estoque_tanque'.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<fiscal_lmc> fiscal_lmcReference
        {
            get
            {
                // Returns the underlying EntityReference, whose Load method can fetch the parent
                // explicitly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_lmc>("RalritorModelo.fiscal_lmcfiscal_lmc_estoque_tanque", "fiscal_lmc");
            }
            set
            {
                // Null assignments are dropped, leaving the existing reference untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<fiscal_lmc>("RalritorModelo.fiscal_lmcfiscal_lmc_estoque_tanque", "fiscal_lmc", value);
                }
            }
        }
        #endregion
    }

    #endregion
    
}
