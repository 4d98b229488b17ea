/*
 * Represents a row of the RalritorModelo entity fiscal_nfe_carta_correcao as an Entity Framework
 * EntityObject that can be serialized through data contracts and, because of [Serializable],
 * through the binary formatter. Callers build an instance with the static factory, which fills
 * only the integer key, and then assign the seven nullable scalar properties. Each non-key setter
 * runs in a fixed order: its Changing partial hook, ReportPropertyChanging, the write through
 * StructuralObject.SetValidValue, ReportPropertyChanged, then its Changed hook. This order lets
 * the change tracker see the old value before the field is overwritten. The key setter has no
 * hooks and reports only when the value actually differs.
 */
namespace Ralritor
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// There are no comments for fiscal_nfe_carta_correcao in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_nfe_carta_correcao")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class fiscal_nfe_carta_correcao : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_nfe_carta_correcao object.
        /// </summary>
        /// <param name="codi_nfe_carta_correcao">Initial value of the codi_nfe_carta_correcao property.</param>
        public static fiscal_nfe_carta_correcao Createfiscal_nfe_carta_correcao(global::System.Int32 codi_nfe_carta_correcao)
        {
            // A new instance holds 0 in its key field and null in every nullable property, and
            // nothing here attaches it to a context.
            fiscal_nfe_carta_correcao fiscal_nfe_carta_correcao = new fiscal_nfe_carta_correcao();
            // Assigns through the property so the usual change reporting applies.
            // Createfiscal_nfe_carta_correcao(12) finds 0 != 12 and reports the change, while an
            // argument of 0 equals the default, so the setter does nothing.
            fiscal_nfe_carta_correcao.codi_nfe_carta_correcao = codi_nfe_carta_correcao;
            // The object is returned without being added to any context.
            return fiscal_nfe_carta_correcao;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for codi_nfe_carta_correcao in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_nfe_carta_correcao
        {
            get
            {
                // Plain read of the backing field, with no tracking work on get.
                return _codi_nfe_carta_correcao;
            }
            set
            {
                // Re-assigning the current key is skipped entirely and raises no change
                // notifications, unlike the other properties here, which report even unchanged
                // values.
                if (_codi_nfe_carta_correcao != value)
                {
                    // Announces the change while the field still holds the old key, so the tracker
                    // can capture the original value.
                    ReportPropertyChanging("codi_nfe_carta_correcao");
                    // The Int32 overload of SetValidValue returns the value as given, and the name
                    // argument only identifies the property.
                    _codi_nfe_carta_correcao = StructuralObject.SetValidValue(value, "codi_nfe_carta_correcao");
                    // Closes the pair opened by ReportPropertyChanging; both calls must name the
                    // same property and come in this order.
                    ReportPropertyChanged("codi_nfe_carta_correcao");
                }
            }
        }
        /// <summary>
        /// Backing field of the entity key, 0 until assigned.
        /// </summary>
        private global::System.Int32 _codi_nfe_carta_correcao;
    
        /// <summary>
        /// There are no comments for codi_nfe in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_nfe
        {
            get
            {
                return _codi_nfe;
            }
            set
            {
                // Invoked before any reporting, so an implementation sees the incoming value while
                // _codi_nfe still holds the old one.
                Oncodi_nfeChanging(value);
                // There is no equality test here, so assigning the value already stored still
                // reports a change.
                ReportPropertyChanging("codi_nfe");
                // For Nullable<Int32>, SetValidValue passes null and numbers through alike.
                _codi_nfe = StructuralObject.SetValidValue(value, "codi_nfe");
                ReportPropertyChanged("codi_nfe");
                Oncodi_nfeChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_nfe;
        /// <summary>
        /// Hook declarations without a body; unless another part of this partial class implements
        /// them, calls to them have no effect.
        /// </summary>
        partial void Oncodi_nfeChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_nfeChanged();
    
        /// <summary>
        /// There are no comments for proc_eventoXCorrecao in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String proc_eventoXCorrecao
        {
            get
            {
                return _proc_eventoXCorrecao;
            }
            set
            {
                Onproc_eventoXCorrecaoChanging(value);
                ReportPropertyChanging("proc_eventoXCorrecao");
                // The true argument declares the string nullable, so null is stored; with false, a
                // null would make SetValidValue throw instead of storing it.
                _proc_eventoXCorrecao = StructuralObject.SetValidValue(value, true, "proc_eventoXCorrecao");
                ReportPropertyChanged("proc_eventoXCorrecao");
                Onproc_eventoXCorrecaoChanged();
            }
        }
        private global::System.String _proc_eventoXCorrecao;
        partial void Onproc_eventoXCorrecaoChanging(global::System.String value);
        partial void Onproc_eventoXCorrecaoChanged();
    
        /// <summary>
        /// There are no comments for proc_eventoDhEvento in the schema.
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
                // The DateTime? is stored as given, with no kind or time-zone conversion in this
                // setter.
                _proc_eventoDhEvento = StructuralObject.SetValidValue(value, "proc_eventoDhEvento");
                ReportPropertyChanged("proc_eventoDhEvento");
                Onproc_eventoDhEventoChanged();
            }
        }
        private Nullable<global::System.DateTime> _proc_eventoDhEvento;
        partial void Onproc_eventoDhEventoChanging(Nullable<global::System.DateTime> value);
        partial void Onproc_eventoDhEventoChanged();
    
        /// <summary>
        /// There are no comments for proc_retDhRegEvento in the schema.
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
                // The property name string passed to each call must match the property itself for
                // the tracker to map the change to the right member.
                _proc_retDhRegEvento = StructuralObject.SetValidValue(value, "proc_retDhRegEvento");
                ReportPropertyChanged("proc_retDhRegEvento");
                Onproc_retDhRegEventoChanged();
            }
        }
        private Nullable<global::System.DateTime> _proc_retDhRegEvento;
        partial void Onproc_retDhRegEventoChanging(Nullable<global::System.DateTime> value);
        partial void Onproc_retDhRegEventoChanged();
    
        /// <summary>
        /// There are no comments for proc_retNProt in the schema.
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
                // A nullable string like proc_eventoXCorrecao, so null is accepted and no length
                // or format check is made here.
                _proc_retNProt = StructuralObject.SetValidValue(value, true, "proc_retNProt");
                ReportPropertyChanged("proc_retNProt");
                Onproc_retNProtChanged();
            }
        }
        private global::System.String _proc_retNProt;
        partial void Onproc_retNProtChanging(global::System.String value);
        partial void Onproc_retNProtChanged();
    
        /// <summary>
        /// There are no comments for proc_eventoStatus in the schema.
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
                // No check restricts which text is stored here.
                _proc_eventoStatus = StructuralObject.SetValidValue(value, true, "proc_eventoStatus");
                ReportPropertyChanged("proc_eventoStatus");
                Onproc_eventoStatusChanged();
            }
        }
        private global::System.String _proc_eventoStatus;
        partial void Onproc_eventoStatusChanging(global::System.String value);
        partial void Onproc_eventoStatusChanged();
    
        /// <summary>
        /// There are no comments for nume_carta_correcao in the schema.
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
                Onnume_carta_correcaoChanging(value);
                ReportPropertyChanging("nume_carta_correcao");
                // The Int16? range, -32768 to 32767, is enforced by the type at the caller, not by
                // this setter.
                _nume_carta_correcao = StructuralObject.SetValidValue(value, "nume_carta_correcao");
                ReportPropertyChanged("nume_carta_correcao");
                Onnume_carta_correcaoChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_carta_correcao;
        partial void Onnume_carta_correcaoChanging(Nullable<global::System.Int16> value);
        partial void Onnume_carta_correcaoChanged();

        #endregion
    
    }
}
