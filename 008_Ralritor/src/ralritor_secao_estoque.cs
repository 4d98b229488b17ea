/*
 * Models a small Entity Framework entity, ralritor_secao_estoque, with an Int16 key, one nullable
 * string and no navigation properties. Its factory sets only the key. Both setters report changes
 * through the EntityObject base so an object context can track them, and the key setter skips
 * assignments that would not change the value.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_secao_estoque")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_secao_estoque : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_secao_estoque object.
        /// </summary>
        /// <param name="codi_secao_estoque">Initial value of the codi_secao_estoque property.</param>
        public static ralritor_secao_estoque Createsupra_secao_estoque(global::System.Int16 codi_secao_estoque)
        {
            // Createsupra_secao_estoque(7) returns an object with key 7 and nome_secao_estoque
            // null. Passing 0 instead leaves the key untouched with no notification, since 0 is
            // already the field's default.
            ralritor_secao_estoque ralritor_secao_estoque = new ralritor_secao_estoque();
            ralritor_secao_estoque.codi_secao_estoque = codi_secao_estoque;
            return ralritor_secao_estoque;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_secao_estoque
        {
            get
            {
                return _codi_secao_estoque;
            }
            set
            {
                // Only a different value is reported and stored. Setting the same key again does
                // nothing.
                if (_codi_secao_estoque != value)
                {
                    Oncodi_secao_estoqueChanging(value);
                    ReportPropertyChanging("codi_secao_estoque");
                    // Int16 key, so only values from -32768 to 32767 are possible.
                    _codi_secao_estoque = StructuralObject.SetValidValue(value, "codi_secao_estoque");
                    ReportPropertyChanged("codi_secao_estoque");
                    Oncodi_secao_estoqueChanged();
                }
            }
        }
        private global::System.Int16 _codi_secao_estoque;
        partial void Oncodi_secao_estoqueChanging(global::System.Int16 value);
        partial void Oncodi_secao_estoqueChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_secao_estoque
        {
            get
            {
                return _nome_secao_estoque;
            }
            set
            {
                Onnome_secao_estoqueChanging(value);
                ReportPropertyChanging("nome_secao_estoque");
                // The true argument permits null, so the name can be cleared. Any string,
                // including one that repeats the stored value, is reported as a change.
                _nome_secao_estoque = StructuralObject.SetValidValue(value, true, "nome_secao_estoque");
                ReportPropertyChanged("nome_secao_estoque");
                Onnome_secao_estoqueChanged();
            }
        }
        private global::System.String _nome_secao_estoque;
        partial void Onnome_secao_estoqueChanging(global::System.String value);
        partial void Onnome_secao_estoqueChanged();

        #endregion

    }
}
