/*
 * Represents a ralritor_secao_estoque entity as an EntityObject with an Int16 key and an optional
 * name string. The factory sets only the key. Every setter reports the change to the Entity
 * Framework change tracker before and after writing its field, and the key setter does so only
 * when the value actually changes.
 */
namespace Dalvatec
{
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

    
    [Serializable()]
    [EdmEntityType(NamespaceName="DalvatecModelo", Name="ralritor_secao_estoque")]
    [DataContract(IsReference=true)]
    public class ralritor_secao_estoque : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_secao_estoque object.
        /// </summary>
        /// <param name="codi_secao_estoque">Initial value of the codi_secao_estoque property.</param>
        public static ralritor_secao_estoque Createsupra_secao_estoque(global::System.Int16 codi_secao_estoque)
        {
            ralritor_secao_estoque ralritor_secao_estoque = new ralritor_secao_estoque();
            // With a key of 0, the setter sees no difference from the default 0 and reports
            // nothing, and the result is the same.
            ralritor_secao_estoque.codi_secao_estoque = codi_secao_estoque;
            return ralritor_secao_estoque;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int16 codi_secao_estoque
        {
            get
            {
                return _codi_secao_estoque;
            }
            set
            {
                // The equality check avoids reporting a key change when the same key is assigned
                // again, which a tracked entity's key would not permit.
                if (_codi_secao_estoque != value)
                {
                    ReportPropertyChanging("codi_secao_estoque");
                    _codi_secao_estoque = StructuralObject.SetValidValue(value, "codi_secao_estoque");
                    ReportPropertyChanged("codi_secao_estoque");
                }
            }
        }
        private global::System.Int16 _codi_secao_estoque;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String nome_secao_estoque
        {
            get
            {
                return _nome_secao_estoque;
            }
            set
            {
                ReportPropertyChanging("nome_secao_estoque");
                // The true argument tells SetValidValue that null is allowed; with false it would
                // throw a ConstraintException for null.
                _nome_secao_estoque = StructuralObject.SetValidValue(value, true, "nome_secao_estoque");
                ReportPropertyChanged("nome_secao_estoque");
            }
        }
        /// <summary>
        /// Stays null until set, because the factory never assigns it.
        /// </summary>
        private global::System.String _nome_secao_estoque;

        #endregion

    }
}
