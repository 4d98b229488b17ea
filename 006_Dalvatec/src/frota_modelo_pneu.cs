/*
 * Maps the small frota_modelo_pneu entity of DalvatecModelo onto an EntityObject with a 16-bit
 * key, a nullable description string and a nullable short code. Setters follow the common path of
 * Changing hook, ReportPropertyChanging, SetValidValue, ReportPropertyChanged and Changed hook.
 * Only the key setter has an equality guard.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_modelo_pneu")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_modelo_pneu : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_modelo_pneu object.
        /// </summary>
        /// <param name="codi_modelo_pneu">Initial value of the codi_modelo_pneu property.</param>
        public static frota_modelo_pneu Createfrota_modelo_pneu(global::System.Int16 codi_modelo_pneu)
        {
            frota_modelo_pneu frota_modelo_pneu = new frota_modelo_pneu();
            // The factory takes Int16, so a caller holding an int must cast. In an unchecked
            // context 70000 becomes 4464 instead of failing.
            frota_modelo_pneu.codi_modelo_pneu = codi_modelo_pneu;
            return frota_modelo_pneu;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_modelo_pneu
        {
            get
            {
                return _codi_modelo_pneu;
            }
            set
            {
                // Assigning the current key, including 0 on a new instance, skips both hooks and
                // both notifications.
                if (_codi_modelo_pneu != value)
                {
                    Oncodi_modelo_pneuChanging(value);
                    ReportPropertyChanging("codi_modelo_pneu");
                    // An Int16 passes through SetValidValue unchanged.
                    _codi_modelo_pneu = StructuralObject.SetValidValue(value, "codi_modelo_pneu");
                    ReportPropertyChanged("codi_modelo_pneu");
                    Oncodi_modelo_pneuChanged();
                }
            }
        }
        private global::System.Int16 _codi_modelo_pneu;
        partial void Oncodi_modelo_pneuChanging(global::System.Int16 value);
        partial void Oncodi_modelo_pneuChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string desc_modelo_pneu
        {
            get
            {
                return _desc_modelo_pneu;
            }
            set
            {
                Ondesc_modelo_pneuChanging(value);
                ReportPropertyChanging("desc_modelo_pneu");
                // The true argument makes a null description acceptable, and no length or content
                // check is made.
                _desc_modelo_pneu = StructuralObject.SetValidValue(value, true, "desc_modelo_pneu");
                ReportPropertyChanged("desc_modelo_pneu");
                Ondesc_modelo_pneuChanged();
            }
        }
        private string _desc_modelo_pneu;
        partial void Ondesc_modelo_pneuChanging(string value);
        partial void Ondesc_modelo_pneuChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_marca_fabricante
        {
            get
            {
                return _codi_marca_fabricante;
            }
            set
            {
                Oncodi_marca_fabricanteChanging(value);
                ReportPropertyChanging("codi_marca_fabricante");
                // codi_marca_fabricante accepts null or any short, and is reported as changed on
                // every assignment.
                _codi_marca_fabricante = StructuralObject.SetValidValue(value, "codi_marca_fabricante");
                ReportPropertyChanged("codi_marca_fabricante");
                Oncodi_marca_fabricanteChanged();
            }
        }
        private Nullable<short> _codi_marca_fabricante;
        partial void Oncodi_marca_fabricanteChanging(Nullable<short> value);
        partial void Oncodi_marca_fabricanteChanged();
        #endregion
    
    }
}
