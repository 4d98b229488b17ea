/*
 * Defines an Entity Framework entity class whose instances hold one row of the
 * fiscal_nfe_carta_correcao model type, with an int key and nullable scalar columns. Every setter
 * wraps its assignment between ReportPropertyChanging and ReportPropertyChanged, so the
 * EntityObject base notifies the change tracker and any PropertyChanging/PropertyChanged listeners
 * about each write. The static factory is the only helper and fills just the key. The row is
 * linked to its parent solely through the raw codi_nfe value, because the class declares no
 * navigation property.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// IsReference=true makes the data contract serializer write each instance once and refer back
    /// to it, so cyclic or shared graphs serialize. The EdmEntityType name must match the
    /// conceptual model type exactly, or the context cannot map this class.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_nfe_carta_correcao")]
    public class fiscal_nfe_carta_correcao : EntityObject
    {
        /// <summary>
        /// Sets only the key, so every other property starts as null; for example,
        /// Createfiscal_nfe_carta_correcao(5) returns an object whose key is 5 and whose codi_nfe,
        /// nume_carta_correcao and event fields are all null.
        /// </summary>
        public static fiscal_nfe_carta_correcao Createfiscal_nfe_carta_correcao(int codi_nfe_carta_correcao)
        {
            fiscal_nfe_carta_correcao fiscal_nfe_carta_correcao = new fiscal_nfe_carta_correcao();
            fiscal_nfe_carta_correcao.codi_nfe_carta_correcao = codi_nfe_carta_correcao;
            return fiscal_nfe_carta_correcao;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_nfe_carta_correcao
        {
            get
            {
                return _codi_nfe_carta_correcao;
            }
            set
            {
                // Only the key setter skips equal values, so assigning the current key again
                // raises no change notifications.
                if (_codi_nfe_carta_correcao != value)
                {
                    // The Changing report has to come before the assignment so the tracker still
                    // sees the old value, and the Changed report has to come after it. Swapping or
                    // dropping either call leaves the tracker out of step with the field.
                    this.ReportPropertyChanging("codi_nfe_carta_correcao");
                    _codi_nfe_carta_correcao = StructuralObject.SetValidValue(value, "codi_nfe_carta_correcao");
                    this.ReportPropertyChanged("codi_nfe_carta_correcao");
                }
            }
        }
        private int _codi_nfe_carta_correcao;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_nfe
        {
            get
            {
                return _codi_nfe;
            }
            set
            {
                // The non-key setters have no equality check, so assigning the same value still
                // raises both notifications.
                this.ReportPropertyChanging("codi_nfe");
                _codi_nfe = StructuralObject.SetValidValue(value, "codi_nfe");
                this.ReportPropertyChanged("codi_nfe");
            }
        }
        private Nullable<int> _codi_nfe;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> nume_carta_correcao
        {
            get
            {
                return _nume_carta_correcao;
            }
            set
            {
                // Nullable<short> caps the value at 32767. A larger number cannot be assigned
                // without an explicit cast, which would wrap it.
                this.ReportPropertyChanging("nume_carta_correcao");
                _nume_carta_correcao = StructuralObject.SetValidValue(value, "nume_carta_correcao");
                this.ReportPropertyChanged("nume_carta_correcao");
            }
        }
        private Nullable<short> _nume_carta_correcao;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string proc_eventoXCorrecao
        {
            get
            {
                return _proc_eventoXCorrecao;
            }
            set
            {
                this.ReportPropertyChanging("proc_eventoXCorrecao");
                // The true argument declares the column nullable, so null is accepted here. With
                // false, SetValidValue would reject null with a constraint exception.
                _proc_eventoXCorrecao = StructuralObject.SetValidValue(value, true, "proc_eventoXCorrecao");
                this.ReportPropertyChanged("proc_eventoXCorrecao");
            }
        }
        private string _proc_eventoXCorrecao;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string proc_eventoStatus
        {
            get
            {
                return _proc_eventoStatus;
            }
            set
            {
                this.ReportPropertyChanging("proc_eventoStatus");
                _proc_eventoStatus = StructuralObject.SetValidValue(value, true, "proc_eventoStatus");
                this.ReportPropertyChanged("proc_eventoStatus");
            }
        }
        private string _proc_eventoStatus;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> proc_eventoDhEvento
        {
            get
            {
                return _proc_eventoDhEvento;
            }
            set
            {
                this.ReportPropertyChanging("proc_eventoDhEvento");
                // The DateTime is stored exactly as given. This setter does not convert or check
                // its Kind.
                _proc_eventoDhEvento = StructuralObject.SetValidValue(value, "proc_eventoDhEvento");
                this.ReportPropertyChanged("proc_eventoDhEvento");
            }
        }
        private Nullable<global::System.DateTime> _proc_eventoDhEvento;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> proc_retDhRegEvento
        {
            get
            {
                return _proc_retDhRegEvento;
            }
            set
            {
                this.ReportPropertyChanging("proc_retDhRegEvento");
                _proc_retDhRegEvento = StructuralObject.SetValidValue(value, "proc_retDhRegEvento");
                this.ReportPropertyChanged("proc_retDhRegEvento");
            }
        }
        private Nullable<global::System.DateTime> _proc_retDhRegEvento;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string proc_retNProt
        {
            get
            {
                return _proc_retNProt;
            }
            set
            {
                this.ReportPropertyChanging("proc_retNProt");
                // The protocol value is kept as a string, so leading zeros and non-digit
                // characters survive unchanged.
                _proc_retNProt = StructuralObject.SetValidValue(value, true, "proc_retNProt");
                this.ReportPropertyChanged("proc_retNProt");
            }
        }
        private string _proc_retNProt;
    }
}
