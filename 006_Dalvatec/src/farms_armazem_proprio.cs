/*
 * Stores one farms_armazem_proprio record as an Entity Framework EntityObject. It holds a short
 * key, a nullable name string, a nullable short codi_fazenda and a nullable tipo_estoque string.
 * The factory sets only the key and leaves the other three null. Every setter wraps its write in
 * change-tracker notifications, and the key setter does so only when the value changes.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_armazem_proprio")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class farms_armazem_proprio : EntityObject
    {
        /// <summary>
        /// Takes only the key because it is the one non-nullable member; a key of 0 matches the
        /// default and triggers no key notification.
        /// </summary>
        public static farms_armazem_proprio Createfarms_armazem_proprio(global::System.Int16 codi_armazem_proprio)
        {
            farms_armazem_proprio farms_armazem_proprio = new farms_armazem_proprio();
            farms_armazem_proprio.codi_armazem_proprio = codi_armazem_proprio;
            return farms_armazem_proprio;
        }
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_armazem_proprio
        {
            get
            {
                return _codi_armazem_proprio;
            }
            set
            {
                // Equal keys skip both notifications, so assigning the current key has no effect
                // on tracking.
                if (_codi_armazem_proprio != value)
                {
                    this.ReportPropertyChanging("codi_armazem_proprio");
                    _codi_armazem_proprio = StructuralObject.SetValidValue(value, "codi_armazem_proprio");
                    this.ReportPropertyChanged("codi_armazem_proprio");
                }
            }
        }
        private global::System.Int16 _codi_armazem_proprio;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_armazem_proprio
        {
            get
            {
                return _nome_armazem_proprio;
            }
            set
            {
                this.ReportPropertyChanging("nome_armazem_proprio");
                // True lets null pass SetValidValue; the text is stored unchecked.
                _nome_armazem_proprio = StructuralObject.SetValidValue(value, true, "nome_armazem_proprio");
                this.ReportPropertyChanged("nome_armazem_proprio");
            }
        }
        private string _nome_armazem_proprio;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_fazenda
        {
            get
            {
                return _codi_fazenda;
            }
            set
            {
                // Nullable short held by value; no navigation property in this class resolves it,
                // so it is just a number or null.
                this.ReportPropertyChanging("codi_fazenda");
                _codi_fazenda = StructuralObject.SetValidValue(value, "codi_fazenda");
                this.ReportPropertyChanged("codi_fazenda");
            }
        }
        private Nullable<global::System.Int16> _codi_fazenda;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string tipo_estoque
        {
            get
            {
                return _tipo_estoque;
            }
            set
            {
                this.ReportPropertyChanging("tipo_estoque");
                // Free text with no check against a fixed set of values; any string or null is
                // stored.
                _tipo_estoque = StructuralObject.SetValidValue(value, true, "tipo_estoque");
                this.ReportPropertyChanged("tipo_estoque");
            }
        }
        private string _tipo_estoque;
    }
}
