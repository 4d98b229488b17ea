/*
 * Maps ralritor_grade_produto_cor of the RalritorModelo model as an Entity Framework EntityObject
 * whose key is the short codi_grade_produto_cor. Properties store into private fields and report
 * each write to the inherited change tracking before and after the assignment. The factory sets
 * only the key, leaving the name and both activity dates null.
 */
using System;

namespace Ralritor
{
    #region Entidades
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_grade_produto_cor")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class ralritor_grade_produto_cor : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Fábricas
        
        /// <summary>
        /// Criar um novo objeto ralritor_grade_produto_cor.
        /// </summary>
        /// <param name="codi_grade_produto_cor">Valor inicial da propriedade codi_grade_produto_cor.</param>
        public static ralritor_grade_produto_cor Createsupra_grade_produto_cor(short codi_grade_produto_cor)
        {
            // The key is the only required column, so it is the only factory argument.
            // Createsupra_grade_produto_cor(3) returns an object with key 3, and
            // nome_grade_produto_cor, data_inicio_atividade and data_final_atividade all null.
            ralritor_grade_produto_cor ralritor_grade_produto_cor = new ralritor_grade_produto_cor();
            ralritor_grade_produto_cor.codi_grade_produto_cor = codi_grade_produto_cor;
            return ralritor_grade_produto_cor;
        }

        #endregion
        #region Propriedades Primitivas
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short codi_grade_produto_cor
        {
            get
            {
                return this._codi_grade_produto_cor;
            }
            set
            {
                // The equality check makes re-assigning the current key silent. A new key is
                // reported, and the change tracker refuses it once the entity is attached.
                if (this._codi_grade_produto_cor != value)
                {
                    this.ReportPropertyChanging("codi_grade_produto_cor");
                    this._codi_grade_produto_cor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_grade_produto_cor");
                    this.ReportPropertyChanged("codi_grade_produto_cor");
                }
            }
        }
        /// <summary>
        /// A short, so keys range from -32768 to 32767, and the key can never hold null.
        /// </summary>
        private short _codi_grade_produto_cor;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nome_grade_produto_cor
        {
            get
            {
                return this._nome_grade_produto_cor;
            }
            set
            {
                // No equality check here, so every write is reported even when the name is
                // unchanged.
                this.ReportPropertyChanging("nome_grade_produto_cor");
                // The true argument marks the string nullable, so SetValidValue accepts null; with
                // false it would throw on null.
                this._nome_grade_produto_cor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_grade_produto_cor");
                this.ReportPropertyChanged("nome_grade_produto_cor");
            }
        }
        private string _nome_grade_produto_cor;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_inicio_atividade
        {
            get
            {
                return this._data_inicio_atividade;
            }
            // The two activity dates are independent: nothing here requires data_inicio_atividade
            // to precede data_final_atividade, and either may be null.
            set
            {
                this.ReportPropertyChanging("data_inicio_atividade");
                this._data_inicio_atividade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_inicio_atividade");
                this.ReportPropertyChanged("data_inicio_atividade");
            }
        }
        private Nullable<global::System.DateTime> _data_inicio_atividade;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_final_atividade
        {
            get
            {
                return this._data_final_atividade;
            }
            // The write is reported even when the date equals the current one; null clears it.
            set
            {
                this.ReportPropertyChanging("data_final_atividade");
                this._data_final_atividade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_final_atividade");
                this.ReportPropertyChanged("data_final_atividade");
            }
        }
        /// <summary>
        /// Starts null for objects made by the factory.
        /// </summary>
        private Nullable<global::System.DateTime> _data_final_atividade;

        #endregion

    }

    #endregion

}
