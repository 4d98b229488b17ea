/*
 * Entity Framework entity object for the fiscal_cte_carta_correcao_item type of the DalvatecModelo
 * model. This part declares an integer key, a nullable integer codi_cte_carta_correcao whose type
 * matches the key of fiscal_cte_carta_correcao, and three nullable strings. The key setter reports
 * a change only when the value differs. Every other setter runs the same sequence in order:
 * Changing hook, ReportPropertyChanging, validated write, ReportPropertyChanged, then Changed
 * hook. Implementations of these partial hooks can see each value before and after it is stored.
 */
namespace Dalvatec
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadoc available
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_cte_carta_correcao_item")]
    public partial class fiscal_cte_carta_correcao_item : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_cte_carta_correcao_item object.
        /// </summary>
        /// <param name="codi_cte_carta_correcao_item">Initial value of the codi_cte_carta_correcao_item property.</param>
        public static fiscal_cte_carta_correcao_item Createfiscal_cte_carta_correcao_item(global::System.Int32 codi_cte_carta_correcao_item)
        {
            // The factory requires only the key; the remaining four properties stay null until
            // set. The key goes through its setter, so the change notifications run unless the
            // value is 0.
            fiscal_cte_carta_correcao_item fiscal_cte_carta_correcao_item = new fiscal_cte_carta_correcao_item();
            fiscal_cte_carta_correcao_item.codi_cte_carta_correcao_item = codi_cte_carta_correcao_item;
            return fiscal_cte_carta_correcao_item;
        }

        #endregion

        #region Simple Properties
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_cte_carta_correcao_item
        {
            get
            {
                return _codi_cte_carta_correcao_item;
            }
            set
            {
                // Equality guard on the key. On a fresh object the key is 0, so assigning 0 does
                // nothing, while assigning 12 reports the change and stores 12.
                if (_codi_cte_carta_correcao_item != value)
                {
                    ReportPropertyChanging("codi_cte_carta_correcao_item");
                    // SetValidValue returns the Int32 unchanged; the name string must match the
                    // property, because the change tracker looks up the member by it.
                    _codi_cte_carta_correcao_item = StructuralObject.SetValidValue(value, "codi_cte_carta_correcao_item");
                    ReportPropertyChanged("codi_cte_carta_correcao_item");
                }
            }
        }
        private global::System.Int32 _codi_cte_carta_correcao_item;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_cte_carta_correcao
        {
            get
            {
                return _codi_cte_carta_correcao;
            }
            set
            {
                // The Changing hook receives the incoming value while _codi_cte_carta_correcao
                // still holds the old one, so an implementation can compare the two.
                Oncodi_cte_carta_correcaoChanging(value);
                ReportPropertyChanging("codi_cte_carta_correcao");
                // Null passes straight through for this Nullable<Int32>, and nothing in this
                // setter checks that the number matches an existing fiscal_cte_carta_correcao key.
                _codi_cte_carta_correcao = StructuralObject.SetValidValue(value, "codi_cte_carta_correcao");
                ReportPropertyChanged("codi_cte_carta_correcao");
                Oncodi_cte_carta_correcaoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_cte_carta_correcao;
        /// <summary>
        /// Partial hooks that the language removes along with their calls when no part implements
        /// them. An implementation must use these exact names and this parameter type.
        /// </summary>
        partial void Oncodi_cte_carta_correcaoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_cte_carta_correcaoChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String grup_alterado
        {
            get
            {
                return _grup_alterado;
            }
            set
            {
                Ongrup_alteradoChanging(value);
                ReportPropertyChanging("grup_alterado");
                // The true argument lets null through. These three string properties are
                // independent, so setting one neither clears nor checks the others.
                _grup_alterado = StructuralObject.SetValidValue(value, true, "grup_alterado");
                ReportPropertyChanged("grup_alterado");
                Ongrup_alteradoChanged();
            }
        }
        private global::System.String _grup_alterado;
        partial void Ongrup_alteradoChanging(global::System.String value);
        partial void Ongrup_alteradoChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String camp_alterado
        {
            get
            {
                return _camp_alterado;
            }
            set
            {
                Oncamp_alteradoChanging(value);
                ReportPropertyChanging("camp_alterado");
                // No equality check: reassigning the same text still raises both notifications and
                // both hooks.
                _camp_alterado = StructuralObject.SetValidValue(value, true, "camp_alterado");
                ReportPropertyChanged("camp_alterado");
                Oncamp_alteradoChanged();
            }
        }
        private global::System.String _camp_alterado;
        partial void Oncamp_alteradoChanging(global::System.String value);
        partial void Oncamp_alteradoChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String valo_alterado
        {
            get
            {
                return _valo_alterado;
            }
            set
            {
                Onvalo_alteradoChanging(value);
                ReportPropertyChanging("valo_alterado");
                // Stored as a string whatever kind of data it carries, so any parsing or
                // formatting happens outside this class.
                _valo_alterado = StructuralObject.SetValidValue(value, true, "valo_alterado");
                ReportPropertyChanged("valo_alterado");
                Onvalo_alteradoChanged();
            }
        }
        private global::System.String _valo_alterado;
        partial void Onvalo_alteradoChanging(global::System.String value);
        partial void Onvalo_alteradoChanged();

        #endregion

    }
    
}
