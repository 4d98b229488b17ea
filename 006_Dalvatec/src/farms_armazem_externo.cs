/*
 * Stores one external warehouse record as an Entity Framework EntityObject with a short key and
 * six nullable string members. The factory needs only the key, because every other member accepts
 * null, so a created instance starts with all six strings null. Each setter notifies the change
 * tracker before and after its write; the key setter does so only when the value differs.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// EdmEntityTypeAttribute ties the class to the conceptual-model entity of the same name.
    /// IsReference=true makes DataContractSerializer write shared or cyclic references once, with
    /// identifiers, instead of duplicating them.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_armazem_externo")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class farms_armazem_externo : EntityObject
    {
        /// <summary>
        /// The key is the only parameter because it is the sole non-nullable member. Passing 0
        /// leaves the key at its default and raises no key notification.
        /// </summary>
        public static farms_armazem_externo Createfarms_armazem_externo(global::System.Int16 codi_armazem_externo)
        {
            farms_armazem_externo farms_armazem_externo = new farms_armazem_externo();
            farms_armazem_externo.codi_armazem_externo = codi_armazem_externo;
            return farms_armazem_externo;
        }
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_armazem_externo
        {
            get
            {
                return _codi_armazem_externo;
            }
            set
            {
                // Skips both notifications when the new key equals the current one, so
                // re-assigning an unchanged key has no effect.
                if (_codi_armazem_externo != value)
                {
                    this.ReportPropertyChanging("codi_armazem_externo");
                    _codi_armazem_externo = StructuralObject.SetValidValue(value, "codi_armazem_externo");
                    this.ReportPropertyChanged("codi_armazem_externo");
                }
            }
        }
        /// <summary>
        /// Int16 key, so values range from -32768 to 32767.
        /// </summary>
        private global::System.Int16 _codi_armazem_externo;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_armazem_externo
        {
            get
            {
                return _nome_armazem_externo;
            }
            set
            {
                this.ReportPropertyChanging("nome_armazem_externo");
                // Passing true lets null through SetValidValue; no length or content check happens
                // here.
                _nome_armazem_externo = StructuralObject.SetValidValue(value, true, "nome_armazem_externo");
                this.ReportPropertyChanged("nome_armazem_externo");
            }
        }
        private string _nome_armazem_externo;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_pessoa_contato
        {
            get
            {
                return _nome_pessoa_contato;
            }
            set
            {
                this.ReportPropertyChanging("nome_pessoa_contato");
                // Same nullable-string pattern; the setter reports even when the same text is
                // assigned again.
                _nome_pessoa_contato = StructuralObject.SetValidValue(value, true, "nome_pessoa_contato");
                this.ReportPropertyChanged("nome_pessoa_contato");
            }
        }
        private string _nome_pessoa_contato;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ende_armazem_externo
        {
            get
            {
                return _ende_armazem_externo;
            }
            set
            {
                this.ReportPropertyChanging("ende_armazem_externo");
                // Stored as one free-text value; nothing splits or normalizes it.
                _ende_armazem_externo = StructuralObject.SetValidValue(value, true, "ende_armazem_externo");
                this.ReportPropertyChanged("ende_armazem_externo");
            }
        }
        private string _ende_armazem_externo;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string fone_armazem_externo
        {
            get
            {
                return _fone_armazem_externo;
            }
            set
            {
                this.ReportPropertyChanging("fone_armazem_externo");
                // Kept as a string, so leading zeros and punctuation survive and no numeric check
                // is applied.
                _fone_armazem_externo = StructuralObject.SetValidValue(value, true, "fone_armazem_externo");
                this.ReportPropertyChanged("fone_armazem_externo");
            }
        }
        private string _fone_armazem_externo;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string mail_contato
        {
            get
            {
                return _mail_contato;
            }
            set
            {
                this.ReportPropertyChanging("mail_contato");
                // No format check; any text or null is stored.
                _mail_contato = StructuralObject.SetValidValue(value, true, "mail_contato");
                this.ReportPropertyChanged("mail_contato");
            }
        }
        private string _mail_contato;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string obse_armazem_externo
        {
            get
            {
                return _obse_armazem_externo;
            }
            set
            {
                this.ReportPropertyChanging("obse_armazem_externo");
                // Free-text field; empty and null are both stored as given and stay
                // distinguishable.
                _obse_armazem_externo = StructuralObject.SetValidValue(value, true, "obse_armazem_externo");
                this.ReportPropertyChanged("obse_armazem_externo");
            }
        }
        private string _obse_armazem_externo;
    }
}
