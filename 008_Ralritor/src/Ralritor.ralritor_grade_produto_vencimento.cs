/*
 * Maps ralritor_grade_produto_vencimento of the RalritorModelo model as an Entity Framework
 * EntityObject keyed by a short, with two nullable activity dates and a nullable name. Reads
 * return the private field. Writes pass through SetValidValue between the changing and changed
 * notices that drive the inherited change tracking. The factory requires only the key.
 */
using System;

namespace Ralritor
{
    #region Entidades
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_grade_produto_vencimento")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class ralritor_grade_produto_vencimento : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Fábricas
        
        /// <summary>
        /// Criar um novo objeto ralritor_grade_produto_vencimento.
        /// </summary>
        /// <param name="codi_grade_produto_vencimento">Valor inicial da propriedade codi_grade_produto_vencimento.</param>
        public static ralritor_grade_produto_vencimento Createsupra_grade_produto_vencimento(short codi_grade_produto_vencimento)
        {
            // Createsupra_grade_produto_vencimento(2) returns an object with key 2;
            // data_inicio_atividade, data_final_atividade and nome_grade_produto_vencimento stay
            // null.
            ralritor_grade_produto_vencimento ralritor_grade_produto_vencimento = new ralritor_grade_produto_vencimento();
            // Going through the property fires the notifications; on this new, unattached object,
            // they reach only property-change listeners.
            ralritor_grade_produto_vencimento.codi_grade_produto_vencimento = codi_grade_produto_vencimento;
            return ralritor_grade_produto_vencimento;
        }

        #endregion
        #region Propriedades Primitivas
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short codi_grade_produto_vencimento
        {
            get
            {
                return this._codi_grade_produto_vencimento;
            }
            set
            {
                // The key setter is the one place with an equality check. An unchanged key is not
                // reported, a changed one is, and the tracker refuses key changes once the entity
                // is attached.
                if (this._codi_grade_produto_vencimento != value)
                {
                    this.ReportPropertyChanging("codi_grade_produto_vencimento");
                    this._codi_grade_produto_vencimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_grade_produto_vencimento");
                    this.ReportPropertyChanged("codi_grade_produto_vencimento");
                }
            }
        }
        /// <summary>
        /// Holds 0 before any assignment.
        /// </summary>
        private short _codi_grade_produto_vencimento;
    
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
            set
            {
                // Reported on every write; null or any DateTime is accepted, and nothing enforces
                // an order against data_final_atividade.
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
            set
            {
                // Changing comes before the field write and Changed after it, the order the
                // tracker expects for each reported edit.
                this.ReportPropertyChanging("data_final_atividade");
                this._data_final_atividade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_final_atividade");
                this.ReportPropertyChanged("data_final_atividade");
            }
        }
        private Nullable<global::System.DateTime> _data_final_atividade;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nome_grade_produto_vencimento
        {
            get
            {
                return this._nome_grade_produto_vencimento;
            }
            set
            {
                // No equality check, so re-setting the current name still counts as a change.
                this.ReportPropertyChanging("nome_grade_produto_vencimento");
                // The true argument marks the name nullable, so null passes SetValidValue instead
                // of throwing.
                this._nome_grade_produto_vencimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_grade_produto_vencimento");
                this.ReportPropertyChanged("nome_grade_produto_vencimento");
            }
        }
        private string _nome_grade_produto_vencimento;

        #endregion

    }

    #endregion

}
