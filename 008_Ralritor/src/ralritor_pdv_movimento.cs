/*
 * Represents one ralritor_pdv_movimento row of the RalritorModelo conceptual model as an Entity
 * Framework EntityObject. It has an Int32 key and nullable date, time and short-integer columns.
 * Each setter stores its value in a private backing field through StructuralObject.SetValidValue.
 * The write sits between ReportPropertyChanging and ReportPropertyChanged, so an ObjectContext
 * tracking the instance sees the change. Because the DataContract has IsReference set, the
 * DataContractSerializer keeps object identity when the same instance appears more than once in a
 * serialized graph.
 */
namespace Ralritor
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadoc available.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_pdv_movimento")]
    public class ralritor_pdv_movimento : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_pdv_movimento object.
        /// </summary>
        /// <param name="codi_pdv_movimento">Initial value of the codi_pdv_movimento property.</param>
        public static ralritor_pdv_movimento Createsupra_pdv_movimento(global::System.Int32 codi_pdv_movimento)
        {
            // The factory sets only the key, through the property setter, so every nullable column
            // starts null. For example, Createsupra_pdv_movimento(7) gives key 7, with
            // data_movimento, both times and all three short codes null.
            return new ralritor_pdv_movimento
            {
                codi_pdv_movimento = codi_pdv_movimento,
            };
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_pdv_movimento
        {
            get
            {
                return _codi_pdv_movimento;
            }
            set
            {
                // Only the key setter has this guard. Assigning 7 to an entity whose key is
                // already 7 skips the notification pair entirely. Only a differing value reaches
                // the change tracker, which does not allow the key of a tracked entity to change.
                if (_codi_pdv_movimento != value)
                {
                    // The changing notice must come before the field write and the changed notice
                    // after it, so the tracker sees both the old and the new value.
                    ReportPropertyChanging("codi_pdv_movimento");
                    _codi_pdv_movimento = StructuralObject.SetValidValue(value, "codi_pdv_movimento");
                    ReportPropertyChanged("codi_pdv_movimento");
                }
            }
        }
        /// <summary>
        /// Holds 0 until the factory, a caller or materialization assigns a key.
        /// </summary>
        private global::System.Int32 _codi_pdv_movimento;
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_movimento
        {
            get
            {
                return _data_movimento;
            }
            set
            {
                // This setter has no equality guard, so even an unchanged value raises the
                // changing and changed pair.
                ReportPropertyChanging("data_movimento");
                _data_movimento = StructuralObject.SetValidValue(value, "data_movimento");
                ReportPropertyChanged("data_movimento");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_movimento;
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> hora_fechamento
        {
            get
            {
                return _hora_fechamento;
            }
            set
            {
                // The closing time is a bare TimeSpan, kept apart from data_movimento. Nothing
                // here compares it with hora_abertura, so any pair of times is accepted.
                ReportPropertyChanging("hora_fechamento");
                _hora_fechamento = StructuralObject.SetValidValue(value, "hora_fechamento");
                ReportPropertyChanged("hora_fechamento");
            }
        }
        private global::System.Nullable<global::System.TimeSpan> _hora_fechamento;
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_ponto_de_acesso
        {
            get
            {
                return _codi_ponto_de_acesso;
            }
            set
            {
                // The column is an Int16, so a caller holding an int must cast it, and values
                // above 32767 cannot be stored.
                ReportPropertyChanging("codi_ponto_de_acesso");
                _codi_ponto_de_acesso = StructuralObject.SetValidValue(value, "codi_ponto_de_acesso");
                ReportPropertyChanged("codi_ponto_de_acesso");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_ponto_de_acesso;
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> hora_abertura
        {
            get
            {
                return _hora_abertura;
            }
            set
            {
                ReportPropertyChanging("hora_abertura");
                _hora_abertura = StructuralObject.SetValidValue(value, "hora_abertura");
                ReportPropertyChanged("hora_abertura");
            }
        }
        private global::System.Nullable<global::System.TimeSpan> _hora_abertura;
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_usuario_abertura
        {
            get
            {
                return _codi_usuario_abertura;
            }
            set
            {
                // The opening and closing user codes are independent nullable Int16 columns.
                // Neither setter looks at the other one or at the times.
                ReportPropertyChanging("codi_usuario_abertura");
                _codi_usuario_abertura = StructuralObject.SetValidValue(value, "codi_usuario_abertura");
                ReportPropertyChanged("codi_usuario_abertura");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_usuario_abertura;
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_usuario_fechamento
        {
            get
            {
                return _codi_usuario_fechamento;
            }
            set
            {
                // Null is stored as null, in line with IsNullable=true on this property's
                // attribute.
                ReportPropertyChanging("codi_usuario_fechamento");
                _codi_usuario_fechamento = StructuralObject.SetValidValue(value, "codi_usuario_fechamento");
                ReportPropertyChanged("codi_usuario_fechamento");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_usuario_fechamento;

        #endregion

    }
}
