/*
 * Entity Framework entity object for the fiscal_cte_carta_correcao type of the DalvatecModelo
 * conceptual model. This part declares one non-nullable integer key and seven nullable scalar
 * properties. Each property setter wraps the write to its backing field in ReportPropertyChanging
 * and ReportPropertyChanged, which the EntityObject base uses to tell any attached change tracker
 * which member is changing. Each non-key setter also calls a pair of partial hooks, one before and
 * one after the write. New instances come from the static factory, which sets only the key, so
 * every other property starts as null until it is assigned.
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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_cte_carta_correcao")]
    public partial class fiscal_cte_carta_correcao : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_cte_carta_correcao object.
        /// </summary>
        /// <param name="codi_cte_carta_correcao">Initial value of the codi_cte_carta_correcao property.</param>
        public static fiscal_cte_carta_correcao Createfiscal_cte_carta_correcao(global::System.Int32 codi_cte_carta_correcao)
        {
            // Builds a new, unattached instance and routes the key through the property setter
            // rather than the field, so the change notifications run. The field starts at 0, so
            // Createfiscal_cte_carta_correcao(0) skips the setter body entirely and leaves the key
            // at its default without any notification.
            fiscal_cte_carta_correcao fiscal_cte_carta_correcao = new fiscal_cte_carta_correcao();
            fiscal_cte_carta_correcao.codi_cte_carta_correcao = codi_cte_carta_correcao;
            return fiscal_cte_carta_correcao;
        }

        #endregion

        #region Simple Properties
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_cte_carta_correcao
        {
            get
            {
                return _codi_cte_carta_correcao;
            }
            set
            {
                // The key setter acts only when the value really differs, so reassigning the
                // current key reports nothing. For example, with the key at 7, assigning 7 again
                // is a no-op, while assigning 8 raises both notifications and stores 8.
                if (_codi_cte_carta_correcao != value)
                {
                    // The Changing notification comes before the field is written, so the tracker
                    // can still read the old value. The change tracker identifies the member by
                    // this string, so the string must stay in step with the property name if the
                    // property is renamed.
                    ReportPropertyChanging("codi_cte_carta_correcao");
                    // For a non-nullable Int32, SetValidValue returns the value unchanged. There
                    // is no range or sign check, so a negative key is stored exactly as given.
                    _codi_cte_carta_correcao = StructuralObject.SetValidValue(value, "codi_cte_carta_correcao");
                    ReportPropertyChanged("codi_cte_carta_correcao");
                }
            }
        }
        /// <summary>
        /// Backing field for the key; it holds 0 on a new object and is written only through the
        /// guarded setter above.
        /// </summary>
        private global::System.Int32 _codi_cte_carta_correcao;

        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_cte
        {
            get
            {
                return _codi_cte;
            }
            set
            {
                // Non-key setters have no equality check, so assigning the value already held
                // still fires both hooks and both notifications. The Changing hook runs while
                // _codi_cte still holds the old value, and the Changed hook runs after the new one
                // is stored.
                Oncodi_cteChanging(value);
                ReportPropertyChanging("codi_cte");
                // Null passes straight through for this Nullable<Int32>; nothing in this setter
                // checks what the number points at.
                _codi_cte = StructuralObject.SetValidValue(value, "codi_cte");
                ReportPropertyChanged("codi_cte");
                Oncodi_cteChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_cte;
        /// <summary>
        /// Partial hook declarations. When no other part of the class implements them, the language
        /// removes both the declarations and the calls in the setter. An implementing part must
        /// match this exact signature.
        /// </summary>
        partial void Oncodi_cteChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_cteChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String titu_motivo_carta_correcao
        {
            get
            {
                return _titu_motivo_carta_correcao;
            }
            set
            {
                // The hooks here are named Ontitu_motivo_cartaChanging and
                // Ontitu_motivo_cartaChanged, not after the full property name, so an implementing
                // part has to use these names as declared.
                Ontitu_motivo_cartaChanging(value);
                ReportPropertyChanging("titu_motivo_carta_correcao");
                // The true argument marks the string as nullable, so null is accepted and stored.
                // With false, SetValidValue would throw on null instead.
                _titu_motivo_carta_correcao = StructuralObject.SetValidValue(value, true, "titu_motivo_carta_correcao");
                ReportPropertyChanged("titu_motivo_carta_correcao");
                Ontitu_motivo_cartaChanged();
            }
        }
        private global::System.String _titu_motivo_carta_correcao;
        partial void Ontitu_motivo_cartaChanging(global::System.String value);
        partial void Ontitu_motivo_cartaChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> nume_carta_correcao
        {
            get
            {
                return _nume_carta_correcao;
            }
            set
            {
                // Int16 caps this value at 32767. A caller holding a larger int has to cast it,
                // and an unchecked cast wraps around; for example, 32768 becomes -32768.
                Onnume_carta_correcaoChanging(value);
                ReportPropertyChanging("nume_carta_correcao");
                _nume_carta_correcao = StructuralObject.SetValidValue(value, "nume_carta_correcao");
                ReportPropertyChanged("nume_carta_correcao");
                Onnume_carta_correcaoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _nume_carta_correcao;
        partial void Onnume_carta_correcaoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onnume_carta_correcaoChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String proc_eventoStatus
        {
            get
            {
                return _proc_eventoStatus;
            }
            set
            {
                Onproc_eventoStatusChanging(value);
                ReportPropertyChanging("proc_eventoStatus");
                // Stored as free text; this setter applies no length or content check, and null is
                // allowed.
                _proc_eventoStatus = StructuralObject.SetValidValue(value, true, "proc_eventoStatus");
                ReportPropertyChanged("proc_eventoStatus");
                Onproc_eventoStatusChanged();
            }
        }
        private global::System.String _proc_eventoStatus;
        partial void Onproc_eventoStatusChanging(global::System.String value);
        partial void Onproc_eventoStatusChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> proc_eventoDhEvento
        {
            get
            {
                return _proc_eventoDhEvento;
            }
            set
            {
                Onproc_eventoDhEventoChanging(value);
                ReportPropertyChanging("proc_eventoDhEvento");
                // DateTime values pass through SetValidValue without conversion, so the Kind and
                // time of day of the assigned value are kept as given.
                _proc_eventoDhEvento = StructuralObject.SetValidValue(value, "proc_eventoDhEvento");
                ReportPropertyChanged("proc_eventoDhEvento");
                Onproc_eventoDhEventoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _proc_eventoDhEvento;
        partial void Onproc_eventoDhEventoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Onproc_eventoDhEventoChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> proc_retDhRegEvento
        {
            get
            {
                return _proc_retDhRegEvento;
            }
            set
            {
                Onproc_retDhRegEventoChanging(value);
                ReportPropertyChanging("proc_retDhRegEvento");
                // A second timestamp, independent of proc_eventoDhEvento; nothing here orders or
                // compares the two.
                _proc_retDhRegEvento = StructuralObject.SetValidValue(value, "proc_retDhRegEvento");
                ReportPropertyChanged("proc_retDhRegEvento");
                Onproc_retDhRegEventoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _proc_retDhRegEvento;
        partial void Onproc_retDhRegEventoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Onproc_retDhRegEventoChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String proc_retNProt
        {
            get
            {
                return _proc_retNProt;
            }
            set
            {
                Onproc_retNProtChanging(value);
                ReportPropertyChanging("proc_retNProt");
                // Kept as a string, so any leading zeros in the assigned value survive. Like the
                // other string properties, it accepts null.
                _proc_retNProt = StructuralObject.SetValidValue(value, true, "proc_retNProt");
                ReportPropertyChanged("proc_retNProt");
                Onproc_retNProtChanged();
            }
        }
        private global::System.String _proc_retNProt;
        partial void Onproc_retNProtChanging(global::System.String value);
        partial void Onproc_retNProtChanged();

        #endregion

    }
    
}
