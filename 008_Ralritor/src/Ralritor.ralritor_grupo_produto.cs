/*
 * Maps ralritor_grupo_produto of the RalritorModelo model as an Entity Framework EntityObject
 * holding a short key and a nullable name. Each is backed by a private field whose writes are
 * reported to the inherited change tracking, and the factory sets the key alone.
 */
using System;

namespace Ralritor
{
    #region Entidades
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_grupo_produto")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class ralritor_grupo_produto : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Fábricas
        
        /// <summary>
        /// Criar um novo objeto ralritor_grupo_produto.
        /// </summary>
        /// <param name="codi_grupo_produto">Valor inicial da propriedade codi_grupo_produto.</param>
        public static ralritor_grupo_produto Createsupra_grupo_produto(short codi_grupo_produto)
        {
            // Createsupra_grupo_produto(5) yields key 5 with nome_grupo_produto null.
            ralritor_grupo_produto ralritor_grupo_produto = new ralritor_grupo_produto();
            ralritor_grupo_produto.codi_grupo_produto = codi_grupo_produto;
            return ralritor_grupo_produto;
        }

        #endregion
        #region Propriedades Primitivas
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short codi_grupo_produto
        {
            get
            {
                return this._codi_grupo_produto;
            }
            set
            {
                // An equal value is ignored. A different key is reported, and the change tracker
                // refuses key edits once the entity is attached, so set the key before attaching.
                if (this._codi_grupo_produto != value)
                {
                    this.ReportPropertyChanging("codi_grupo_produto");
                    this._codi_grupo_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_grupo_produto");
                    this.ReportPropertyChanged("codi_grupo_produto");
                }
            }
        }
        /// <summary>
        /// A short, so keys fit -32768 to 32767; holds 0 until assigned.
        /// </summary>
        private short _codi_grupo_produto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nome_grupo_produto
        {
            get
            {
                return this._nome_grupo_produto;
            }
            set
            {
                // No equality check: every write, even of the same name, is reported as a change.
                this.ReportPropertyChanging("nome_grupo_produto");
                // The true argument permits null; passing false would make SetValidValue throw on
                // null.
                this._nome_grupo_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_grupo_produto");
                this.ReportPropertyChanged("nome_grupo_produto");
            }
        }
        private string _nome_grupo_produto;

        #endregion

    }

    #endregion

}
