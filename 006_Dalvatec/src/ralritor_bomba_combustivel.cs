/*
 * Represents one ralritor_bomba_combustivel row as an Entity Framework EntityObject. It has a
 * non-nullable Int16 key and thirteen nullable scalar columns typed as string, Int16, SByte,
 * Int32, DateTime and Decimal. Each property keeps its value in a private backing field. Each
 * setter runs the same three steps in order: ReportPropertyChanging, then
 * StructuralObject.SetValidValue, then ReportPropertyChanged. The static factory is the usual way
 * to build a new instance: it sets the key and leaves every other column null. The DataContract
 * attribute with IsReference=true makes DataContractSerializer write each instance once and refer
 * back to it afterwards.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Entity mapped to the ralritor_bomba_combustivel type of the DalvatecModelo conceptual model.
    /// Each setter raises ReportPropertyChanging before the write and ReportPropertyChanged after
    /// it, so the context's change tracking records every edit. Assigning a field directly skips
    /// that tracking, and the edit is then not saved.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_bomba_combustivel")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_bomba_combustivel : EntityObject
    {
        /// <summary>
        /// EntityKeyProperty=true makes this property the identity Entity Framework uses for the
        /// row, so a context cannot track two instances with the same value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_bomba_combustivel
        {
            get
            {
                return _codi_bomba_combustivel;
            }
            set
            {
                // The guard makes assigning the current key value a no-op. Only a real change
                // reaches ReportPropertyChanging, which Entity Framework rejects for key members
                // of an entity it already tracks, so set the key before the object is added or
                // attached.
                if (_codi_bomba_combustivel != value)
                {
                    ReportPropertyChanging("codi_bomba_combustivel");
                    // For a non-nullable value type SetValidValue returns the value as given.
                    // Int16 limits the key to -32768 through 32767.
                    _codi_bomba_combustivel = StructuralObject.SetValidValue(value, "codi_bomba_combustivel");
                    ReportPropertyChanged("codi_bomba_combustivel");
                }
            }
        }
        /// <summary>
        /// Holds 0 on a fresh instance until the factory or the setter assigns a key.
        /// </summary>
        private global::System.Int16 _codi_bomba_combustivel;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // Unlike the key setter, this one has no equality check, so assigning the value it
                // already holds still raises both notifications.
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_fabricante
        {
            get
            {
                return _nome_fabricante;
            }
            set
            {
                ReportPropertyChanging("nome_fabricante");
                // The true argument marks the string as nullable, so null passes through. With
                // false, SetValidValue would throw a ConstraintException on null.
                _nome_fabricante = StructuralObject.SetValidValue(value, true, "nome_fabricante");
                ReportPropertyChanged("nome_fabricante");
            }
        }
        private global::System.String _nome_fabricante;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String mode_bomba_combustivel
        {
            get
            {
                return _mode_bomba_combustivel;
            }
            set
            {
                ReportPropertyChanging("mode_bomba_combustivel");
                // Same nullable-string handling as nome_fabricante: null, an empty string or any
                // text is stored unchanged.
                _mode_bomba_combustivel = StructuralObject.SetValidValue(value, true, "mode_bomba_combustivel");
                ReportPropertyChanged("mode_bomba_combustivel");
            }
        }
        private global::System.String _mode_bomba_combustivel;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.SByte> nume_bomba
        {
            get
            {
                return _nume_bomba;
            }
            set
            {
                // SByte holds only -128 through 127. Casting an int such as 200 with an unchecked
                // cast yields -56, so range-check values that come from wider types before
                // assigning.
                ReportPropertyChanging("nume_bomba");
                _nume_bomba = StructuralObject.SetValidValue(value, "nume_bomba");
                ReportPropertyChanged("nume_bomba");
            }
        }
        private Nullable<global::System.SByte> _nume_bomba;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.SByte> nume_bico
        {
            get
            {
                return _nume_bico;
            }
            set
            {
                ReportPropertyChanging("nume_bico");
                // Same SByte range as nume_bomba, and null clears the value.
                _nume_bico = StructuralObject.SetValidValue(value, "nume_bico");
                ReportPropertyChanged("nume_bico");
            }
        }
        private Nullable<global::System.SByte> _nume_bico;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.SByte> nume_tanque_combustivel
        {
            get
            {
                return _nume_tanque_combustivel;
            }
            set
            {
                ReportPropertyChanging("nume_tanque_combustivel");
                // Also SByte, so values above 127 cannot be represented here.
                _nume_tanque_combustivel = StructuralObject.SetValidValue(value, "nume_tanque_combustivel");
                ReportPropertyChanged("nume_tanque_combustivel");
            }
        }
        private Nullable<global::System.SByte> _nume_tanque_combustivel;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_lacre_bico
        {
            get
            {
                return _nume_lacre_bico;
            }
            set
            {
                ReportPropertyChanging("nume_lacre_bico");
                // Kept as a nullable string, so any leading zeros in the text are preserved.
                _nume_lacre_bico = StructuralObject.SetValidValue(value, true, "nume_lacre_bico");
                ReportPropertyChanged("nume_lacre_bico");
            }
        }
        private global::System.String _nume_lacre_bico;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_lacre
        {
            get
            {
                return _data_lacre;
            }
            set
            {
                ReportPropertyChanging("data_lacre");
                // The DateTime, including its Kind, is stored as given. No time-zone conversion
                // happens in this class.
                _data_lacre = StructuralObject.SetValidValue(value, "data_lacre");
                ReportPropertyChanged("data_lacre");
            }
        }
        private Nullable<global::System.DateTime> _data_lacre;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_serie_bico
        {
            get
            {
                return _nume_serie_bico;
            }
            set
            {
                ReportPropertyChanging("nume_serie_bico");
                _nume_serie_bico = StructuralObject.SetValidValue(value, true, "nume_serie_bico");
                ReportPropertyChanged("nume_serie_bico");
            }
        }
        private global::System.String _nume_serie_bico;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String codi_bico_horus
        {
            get
            {
                return _codi_bico_horus;
            }
            set
            {
                ReportPropertyChanging("codi_bico_horus");
                // A nullable string with the same null handling as the other text columns.
                _codi_bico_horus = StructuralObject.SetValidValue(value, true, "codi_bico_horus");
                ReportPropertyChanged("codi_bico_horus");
            }
        }
        private global::System.String _codi_bico_horus;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_medicao
        {
            get
            {
                return _tipo_medicao;
            }
            set
            {
                ReportPropertyChanging("tipo_medicao");
                _tipo_medicao = StructuralObject.SetValidValue(value, true, "tipo_medicao");
                ReportPropertyChanged("tipo_medicao");
            }
        }
        private global::System.String _tipo_medicao;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                ReportPropertyChanging("codi_produto");
                // Typed Int32, unlike the Int16 company code, so product codes above 32767 fit
                // here.
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
            }
        }
        private Nullable<global::System.Int32> _codi_produto;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> prec_unitario
        {
            get
            {
                return _prec_unitario;
            }
            set
            {
                ReportPropertyChanging("prec_unitario");
                // Null stays null rather than becoming 0, so readers must check HasValue before
                // using the price.
                _prec_unitario = StructuralObject.SetValidValue(value, "prec_unitario");
                ReportPropertyChanged("prec_unitario");
            }
        }
        private Nullable<global::System.Decimal> _prec_unitario;

        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_bomba_combustivel object.
        /// </summary>
        /// <param name="codi_bomba_combustivel">Initial value of the codi_bomba_combustivel property.</param>
        public static ralritor_bomba_combustivel Createsupra_bomba_combustivel(global::System.Int16 codi_bomba_combustivel)
        {
            // The parameterless constructor produces a detached object that no context tracks. It
            // must be added to a context before SaveChanges can insert it.
            ralritor_bomba_combustivel ralritor_bomba_combustivel = new ralritor_bomba_combustivel();
            // Assigning through the property, not the field, gives the key the same tracking as
            // any other write. On a new object a call with 7 passes the guard and sets 7, while a
            // call with 0 fails the guard and reports nothing.
            ralritor_bomba_combustivel.codi_bomba_combustivel = codi_bomba_combustivel;
            // Every other column is still null here, so callers set what they need after the
            // factory returns.
            return ralritor_bomba_combustivel;
        }

        #endregion

    }
}
