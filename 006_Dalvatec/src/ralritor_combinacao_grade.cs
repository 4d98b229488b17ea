/*
 * Represents one ralritor_combinacao_grade row as an Entity Framework EntityObject. It has an
 * Int16 key, a nullable name and four nullable Int16 codes. Each setter wraps its write between
 * ReportPropertyChanging and ReportPropertyChanged so the owning context records the edit. Only
 * the key setter skips the notifications when the value is unchanged. The factory returns a
 * detached instance with just the key set.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Entity mapped to ralritor_combinacao_grade. It holds a name and four optional grade references.
    /// Any of the size, colour, lot and expiry links may be null, so a combination can use any
    /// subset of them.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_combinacao_grade")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_combinacao_grade : EntityObject
    {
        /// <summary>
        /// Marks the Int16 entity key. Two tracked instances in one context cannot share the same
        /// value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_combinacao_grade
        {
            get
            {
                return _codi_combinacao_grade;
            }
            set
            {
                // Reassigning the same key reports nothing. Changing it on an entity a context
                // already tracks is refused inside ReportPropertyChanging, so assign it before
                // attaching.
                if (_codi_combinacao_grade != value)
                {
                    ReportPropertyChanging("codi_combinacao_grade");
                    _codi_combinacao_grade = StructuralObject.SetValidValue(value, "codi_combinacao_grade");
                    ReportPropertyChanged("codi_combinacao_grade");
                }
            }
        }
        private global::System.Int16 _codi_combinacao_grade;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_combinacao_grade
        {
            get
            {
                return _nome_combinacao_grade;
            }
            set
            {
                ReportPropertyChanging("nome_combinacao_grade");
                // Passing true lets null through. Without it, SetValidValue would reject a null
                // name with a ConstraintException.
                _nome_combinacao_grade = StructuralObject.SetValidValue(value, true, "nome_combinacao_grade");
                ReportPropertyChanged("nome_combinacao_grade");
            }
        }
        private global::System.String _nome_combinacao_grade;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_grade_produto_tamanho
        {
            get
            {
                return _codi_grade_produto_tamanho;
            }
            set
            {
                // The code is stored as a plain number. Nothing in this class confirms that a
                // matching row exists, and null clears the link.
                ReportPropertyChanging("codi_grade_produto_tamanho");
                _codi_grade_produto_tamanho = StructuralObject.SetValidValue(value, "codi_grade_produto_tamanho");
                ReportPropertyChanged("codi_grade_produto_tamanho");
            }
        }
        private Nullable<global::System.Int16> _codi_grade_produto_tamanho;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_grade_produto_cor
        {
            get
            {
                return _codi_grade_produto_cor;
            }
            set
            {
                ReportPropertyChanging("codi_grade_produto_cor");
                // No equality check here, so writing the current value again still raises both
                // change notifications.
                _codi_grade_produto_cor = StructuralObject.SetValidValue(value, "codi_grade_produto_cor");
                ReportPropertyChanged("codi_grade_produto_cor");
            }
        }
        private Nullable<global::System.Int16> _codi_grade_produto_cor;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_grade_produto_lote
        {
            get
            {
                return _codi_grade_produto_lote;
            }
            set
            {
                ReportPropertyChanging("codi_grade_produto_lote");
                // Int16 range applies: -32768 through 32767, or null.
                _codi_grade_produto_lote = StructuralObject.SetValidValue(value, "codi_grade_produto_lote");
                ReportPropertyChanged("codi_grade_produto_lote");
            }
        }
        private Nullable<global::System.Int16> _codi_grade_produto_lote;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_grade_produto_vencimento
        {
            get
            {
                return _codi_grade_produto_vencimento;
            }
            set
            {
                ReportPropertyChanging("codi_grade_produto_vencimento");
                // Same handling as the other three codes. Any mix of them, including all null, is
                // accepted at this layer.
                _codi_grade_produto_vencimento = StructuralObject.SetValidValue(value, "codi_grade_produto_vencimento");
                ReportPropertyChanged("codi_grade_produto_vencimento");
            }
        }
        private Nullable<global::System.Int16> _codi_grade_produto_vencimento;

        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_combinacao_grade object.
        /// </summary>
        /// <param name="codi_combinacao_grade">Initial value of the codi_combinacao_grade property.</param>
        public static ralritor_combinacao_grade Createsupra_combinacao_grade(global::System.Int16 codi_combinacao_grade)
        {
            // Creates a detached object. A context must add it before it can be saved.
            ralritor_combinacao_grade ralritor_combinacao_grade = new ralritor_combinacao_grade();
            // Routed through the setter so the key goes through the guarded path.
            // Createsupra_combinacao_grade(3) yields key 3 with the name and all four codes null.
            ralritor_combinacao_grade.codi_combinacao_grade = codi_combinacao_grade;
            return ralritor_combinacao_grade;
        }

        #endregion

    }
}
