/*
 * Stores one seed category as an Entity Framework EntityObject: a short key plus nullable
 * nome_categoria_semente and tipo_boletim_analise strings. The factory sets only the key. Setters
 * notify the change tracker around each write, and the key setter does so only when the value
 * changes. The key type matches the codi_categoria_semente member of farms_boletim_analise.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// With this entity it is possible to record the categories of seeds
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_categoria_semente")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class farms_categoria_semente : EntityObject
    {
        /// <summary>
        /// Only the key is required, so both strings start null.
        /// </summary>
        public static farms_categoria_semente Createfarms_categoria_semente(global::System.Int16 codi_categoria_semente)
        {
            farms_categoria_semente farms_categoria_semente = new farms_categoria_semente();
            farms_categoria_semente.codi_categoria_semente = codi_categoria_semente;
            return farms_categoria_semente;
        }
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_categoria_semente
        {
            get
            {
                return _codi_categoria_semente;
            }
            set
            {
                // Compares first, so assigning the current key, including 0 on a new instance,
                // reports nothing.
                if (_codi_categoria_semente != value)
                {
                    this.ReportPropertyChanging("codi_categoria_semente");
                    _codi_categoria_semente = StructuralObject.SetValidValue(value, "codi_categoria_semente");
                    this.ReportPropertyChanged("codi_categoria_semente");
                }
            }
        }
        /// <summary>
        /// Int16 backing field; its default of 0 is the value a new instance compares against.
        /// </summary>
        private global::System.Int16 _codi_categoria_semente;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_categoria_semente
        {
            get
            {
                return _nome_categoria_semente;
            }
            set
            {
                this.ReportPropertyChanging("nome_categoria_semente");
                // True lets null pass; there is no length or content check.
                _nome_categoria_semente = StructuralObject.SetValidValue(value, true, "nome_categoria_semente");
                this.ReportPropertyChanged("nome_categoria_semente");
            }
        }
        private string _nome_categoria_semente;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string tipo_boletim_analise
        {
            get
            {
                return _tipo_boletim_analise;
            }
            set
            {
                this.ReportPropertyChanging("tipo_boletim_analise");
                // Free text with no check against a fixed list; any string, empty or null, is
                // stored as given.
                _tipo_boletim_analise = StructuralObject.SetValidValue(value, true, "tipo_boletim_analise");
                this.ReportPropertyChanged("tipo_boletim_analise");
            }
        }
        private string _tipo_boletim_analise;
    }
}
