/*
 * Maps ralritor_grade_produto_tamanho of the RalritorModelo model as an Entity Framework
 * EntityObject with a short key, a nullable name and two nullable activity dates. Each property
 * reads its private field directly. When written, each property reports the change to the
 * inherited EntityObject tracking before and after updating the field. The factory fills the key,
 * the only non-nullable column.
 */
using System;

namespace Ralritor
{
    #region Entidades
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_grade_produto_tamanho")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class ralritor_grade_produto_tamanho : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Fábricas
        
        /// <summary>
        /// Criar um novo objeto ralritor_grade_produto_tamanho.
        /// </summary>
        /// <param name="codi_grade_produto_tamanho">Valor inicial da propriedade codi_grade_produto_tamanho.</param>
        public static ralritor_grade_produto_tamanho Createsupra_grade_produto_tamanho(short codi_grade_produto_tamanho)
        {
            // Createsupra_grade_produto_tamanho(40) gives key 40; nome_grade_produto_tamanho and
            // the two dates stay null until assigned.
            ralritor_grade_produto_tamanho ralritor_grade_produto_tamanho = new ralritor_grade_produto_tamanho();
            // The assignment runs the key setter; with an argument of 0, the equality check sees
            // the field's default 0 and reports nothing.
            ralritor_grade_produto_tamanho.codi_grade_produto_tamanho = codi_grade_produto_tamanho;
            return ralritor_grade_produto_tamanho;
        }

        #endregion
        #region Propriedades Primitivas
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short codi_grade_produto_tamanho
        {
            get
            {
                return this._codi_grade_produto_tamanho;
            }
            set
            {
                // Skipping equal values keeps a same-key write from being reported. A different
                // key on a tracked entity is refused by the change tracker.
                if (this._codi_grade_produto_tamanho != value)
                {
                    this.ReportPropertyChanging("codi_grade_produto_tamanho");
                    this._codi_grade_produto_tamanho = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_grade_produto_tamanho");
                    this.ReportPropertyChanged("codi_grade_produto_tamanho");
                }
            }
        }
        /// <summary>
        /// A short key, so values outside -32768 to 32767 cannot be stored.
        /// </summary>
        private short _codi_grade_produto_tamanho;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nome_grade_produto_tamanho
        {
            get
            {
                return this._nome_grade_produto_tamanho;
            }
            set
            {
                // Reported on every write with no equality check, so setting the same name still
                // marks the property modified on a tracked entity.
                this.ReportPropertyChanging("nome_grade_produto_tamanho");
                // The second argument, true, lets SetValidValue accept a null name.
                this._nome_grade_produto_tamanho = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_grade_produto_tamanho");
                this.ReportPropertyChanged("nome_grade_produto_tamanho");
            }
        }
        private string _nome_grade_produto_tamanho;
    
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
                // The dates accept null or any DateTime, and no check ties data_inicio_atividade
                // to data_final_atividade.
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
                // Like the other non-key setters, this reports the write even when the date is
                // unchanged.
                this.ReportPropertyChanging("data_final_atividade");
                this._data_final_atividade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_final_atividade");
                this.ReportPropertyChanged("data_final_atividade");
            }
        }
        private Nullable<global::System.DateTime> _data_final_atividade;

        #endregion

    }

    #endregion

}
