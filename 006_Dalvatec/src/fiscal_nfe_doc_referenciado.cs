/*
 * Defines an Entity Framework entity class for the fiscal_nfe_doc_referenciado model type. Each
 * instance holds one referenced-document row tied to a parent through the raw codi_nfe value.
 * Apart from the int key, every column is nullable: three are nullable ints and the rest are
 * strings. Every setter brackets its assignment with ReportPropertyChanging and
 * ReportPropertyChanged, so the change tracker records the old value before the field changes and
 * the new one after. The static factory assigns only the key. Which reference fields a row fills
 * is not checked anywhere in this class.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// IsReference=true lets the data contract serializer emit shared or cyclic references once.
    /// The EdmEntityType namespace and name bind the class to the model type and must stay in step
    /// with the model.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_nfe_doc_referenciado")]
    public class fiscal_nfe_doc_referenciado : EntityObject
    {
        /// <summary>
        /// Only the key is set here, so a new instance has null in all other columns until the
        /// caller fills them. For example, Createfiscal_nfe_doc_referenciado(12) yields key 12 and
        /// null codi_nfe, mode_doc_ref and the rest.
        /// </summary>
        public static fiscal_nfe_doc_referenciado Createfiscal_nfe_doc_referenciado(int codi_nfe_doc_referenciado)
        {
            fiscal_nfe_doc_referenciado fiscal_nfe_doc_referenciado = new fiscal_nfe_doc_referenciado();
            fiscal_nfe_doc_referenciado.codi_nfe_doc_referenciado = codi_nfe_doc_referenciado;
            return fiscal_nfe_doc_referenciado;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_nfe_doc_referenciado
        {
            get
            {
                return _codi_nfe_doc_referenciado;
            }
            set
            {
                // The equality guard exists only on the key, so writing the same key value
                // produces no notifications, while every other setter reports even unchanged
                // writes.
                if (_codi_nfe_doc_referenciado != value)
                {
                    // Changing must precede the field write and Changed must follow it. Otherwise
                    // the tracker captures the wrong original value or misses the modification.
                    this.ReportPropertyChanging("codi_nfe_doc_referenciado");
                    _codi_nfe_doc_referenciado = StructuralObject.SetValidValue(value, "codi_nfe_doc_referenciado");
                    this.ReportPropertyChanged("codi_nfe_doc_referenciado");
                }
            }
        }
        private int _codi_nfe_doc_referenciado;
    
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
                // Because there is no navigation property, changing codi_nfe only changes the
                // stored number and does not move the row between related objects in memory.
                this.ReportPropertyChanging("codi_nfe");
                _codi_nfe = StructuralObject.SetValidValue(value, "codi_nfe");
                this.ReportPropertyChanged("codi_nfe");
            }
        }
        private Nullable<int> _codi_nfe;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string mode_doc_ref
        {
            get
            {
                return _mode_doc_ref;
            }
            set
            {
                this.ReportPropertyChanging("mode_doc_ref");
                // Passing true marks the string as nullable, so null is stored as is. With false,
                // SetValidValue would throw a constraint exception for null.
                _mode_doc_ref = StructuralObject.SetValidValue(value, true, "mode_doc_ref");
                this.ReportPropertyChanged("mode_doc_ref");
            }
        }
        private string _mode_doc_ref;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> nume_nfe_referenciada
        {
            get
            {
                return _nume_nfe_referenciada;
            }
            set
            {
                this.ReportPropertyChanging("nume_nfe_referenciada");
                // SetValidValue passes a nullable int through unchanged, so any value, including
                // zero or a negative number, is stored without range checks.
                _nume_nfe_referenciada = StructuralObject.SetValidValue(value, "nume_nfe_referenciada");
                this.ReportPropertyChanged("nume_nfe_referenciada");
            }
        }
        private Nullable<int> _nume_nfe_referenciada;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_chave_nfe_referenciada
        {
            get
            {
                return _nume_chave_nfe_referenciada;
            }
            set
            {
                this.ReportPropertyChanging("nume_chave_nfe_referenciada");
                // The key is held as a string rather than a number, so its leading zeros are kept.
                // No length or digit check is made in this setter.
                _nume_chave_nfe_referenciada = StructuralObject.SetValidValue(value, true, "nume_chave_nfe_referenciada");
                this.ReportPropertyChanged("nume_chave_nfe_referenciada");
            }
        }
        private string _nume_chave_nfe_referenciada;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_chave_cte_referenciado
        {
            get
            {
                return _nume_chave_cte_referenciado;
            }
            set
            {
                this.ReportPropertyChanging("nume_chave_cte_referenciado");
                // This is independent of the NF-e key above. Nothing in this class prevents both,
                // or neither, from being set on the same row.
                _nume_chave_cte_referenciado = StructuralObject.SetValidValue(value, true, "nume_chave_cte_referenciado");
                this.ReportPropertyChanged("nume_chave_cte_referenciado");
            }
        }
        private string _nume_chave_cte_referenciado;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> nume_nf_ref
        {
            get
            {
                return _nume_nf_ref;
            }
            set
            {
                this.ReportPropertyChanging("nume_nf_ref");
                // This is a separate column from nume_nfe_referenciada, and the two are never
                // compared or synchronized here.
                _nume_nf_ref = StructuralObject.SetValidValue(value, "nume_nf_ref");
                this.ReportPropertyChanged("nume_nf_ref");
            }
        }
        private Nullable<int> _nume_nf_ref;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string seri_nf_ref
        {
            get
            {
                return _seri_nf_ref;
            }
            set
            {
                this.ReportPropertyChanging("seri_nf_ref");
                // The series is stored as text, so values such as "1" and "001" remain distinct.
                _seri_nf_ref = StructuralObject.SetValidValue(value, true, "seri_nf_ref");
                this.ReportPropertyChanged("seri_nf_ref");
            }
        }
        private string _seri_nf_ref;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string emis_nf_ref_mes_ano
        {
            get
            {
                return _emis_nf_ref_mes_ano;
            }
            set
            {
                this.ReportPropertyChanging("emis_nf_ref_mes_ano");
                // The month and year are kept as a plain string. No parsing or date validation
                // happens here, so an ill-formed value is stored unchanged.
                _emis_nf_ref_mes_ano = StructuralObject.SetValidValue(value, true, "emis_nf_ref_mes_ano");
                this.ReportPropertyChanged("emis_nf_ref_mes_ano");
            }
        }
        private string _emis_nf_ref_mes_ano;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string emit_nf_ref_cnpj
        {
            get
            {
                return _emit_nf_ref_cnpj;
            }
            set
            {
                this.ReportPropertyChanging("emit_nf_ref_cnpj");
                // The text is stored verbatim. Punctuation is neither stripped nor validated, so
                // formatted and unformatted forms count as different values.
                _emit_nf_ref_cnpj = StructuralObject.SetValidValue(value, true, "emit_nf_ref_cnpj");
                this.ReportPropertyChanged("emit_nf_ref_cnpj");
            }
        }
        private string _emit_nf_ref_cnpj;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string emit_nf_ref_uf
        {
            get
            {
                return _emit_nf_ref_uf;
            }
            set
            {
                this.ReportPropertyChanging("emit_nf_ref_uf");
                // No check restricts the length or the set of accepted values. Whatever string is
                // assigned is kept and reported to the tracker.
                _emit_nf_ref_uf = StructuralObject.SetValidValue(value, true, "emit_nf_ref_uf");
                this.ReportPropertyChanged("emit_nf_ref_uf");
            }
        }
        private string _emit_nf_ref_uf;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string emit_nf_ref_cpf
        {
            get
            {
                return _emit_nf_ref_cpf;
            }
            set
            {
                this.ReportPropertyChanging("emit_nf_ref_cpf");
                // This column is independent of emit_nf_ref_cnpj. The class allows both, one or
                // neither to hold a value.
                _emit_nf_ref_cpf = StructuralObject.SetValidValue(value, true, "emit_nf_ref_cpf");
                this.ReportPropertyChanged("emit_nf_ref_cpf");
            }
        }
        private string _emit_nf_ref_cpf;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string emit_nf_ref_ie
        {
            get
            {
                return _emit_nf_ref_ie;
            }
            set
            {
                this.ReportPropertyChanging("emit_nf_ref_ie");
                // This is the last column of the entity and behaves like the other strings: null
                // is allowed, and every write, even an unchanged one, raises both notifications.
                _emit_nf_ref_ie = StructuralObject.SetValidValue(value, true, "emit_nf_ref_ie");
                this.ReportPropertyChanged("emit_nf_ref_ie");
            }
        }
        private string _emit_nf_ref_ie;
    }
}
