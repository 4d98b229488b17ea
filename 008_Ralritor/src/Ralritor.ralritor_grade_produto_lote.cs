/*
 * Maps ralritor_grade_produto_lote of the RalritorModelo model as an Entity Framework EntityObject
 * keyed by codi_grade_produto_lote. Besides its scalar columns, it has one navigation to a
 * geral_relacionamento entity. Scalar properties keep private fields and bracket each write with
 * ReportPropertyChanging and ReportPropertyChanged for the inherited change tracking. The
 * navigation members keep no field of their own: they look up an EntityReference through the
 * RelationshipManager by association and role name, so the related object is held by the
 * relationship manager rather than by this class. The factory sets only the key.
 */
using System;

namespace Ralritor
{
    #region Entidades
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_grade_produto_lote")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class ralritor_grade_produto_lote : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Fábricas
        
        /// <summary>
        /// Criar um novo objeto ralritor_grade_produto_lote.
        /// </summary>
        /// <param name="codi_grade_produto_lote">Valor inicial da propriedade codi_grade_produto_lote.</param>
        public static ralritor_grade_produto_lote Createsupra_grade_produto_lote(short codi_grade_produto_lote)
        {
            // Only the key is required, so Createsupra_grade_produto_lote(12) returns key 12 with
            // the name, the dates, nume_nf_fornecedor_lote and codi_relacionamento null and no
            // geral_relacionamento attached.
            ralritor_grade_produto_lote ralritor_grade_produto_lote = new ralritor_grade_produto_lote();
            ralritor_grade_produto_lote.codi_grade_produto_lote = codi_grade_produto_lote;
            return ralritor_grade_produto_lote;
        }

        #endregion
        #region Propriedades Primitivas
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short codi_grade_produto_lote
        {
            get
            {
                return this._codi_grade_produto_lote;
            }
            set
            {
                // The key setter stays silent when given its current value. A changed key is
                // reported, and the tracker rejects a key edit on an attached entity, so set the
                // key before attaching.
                if (this._codi_grade_produto_lote != value)
                {
                    this.ReportPropertyChanging("codi_grade_produto_lote");
                    this._codi_grade_produto_lote = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_grade_produto_lote");
                    this.ReportPropertyChanged("codi_grade_produto_lote");
                }
            }
        }
        private short _codi_grade_produto_lote;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nome_grade_produto_lote
        {
            get
            {
                return this._nome_grade_produto_lote;
            }
            set
            {
                this.ReportPropertyChanging("nome_grade_produto_lote");
                // The true argument allows a null name; every write, including an unchanged value,
                // is reported.
                this._nome_grade_produto_lote = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_grade_produto_lote");
                this.ReportPropertyChanged("nome_grade_produto_lote");
            }
        }
        private string _nome_grade_produto_lote;
    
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
                this.ReportPropertyChanging("data_final_atividade");
                // Start and end dates are stored independently, and no ordering between them is
                // enforced here.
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
        public Nullable<int> nume_nf_fornecedor_lote
        {
            get
            {
                return this._nume_nf_fornecedor_lote;
            }
            set
            {
                // nume_nf_fornecedor_lote is a nullable int accepted as given, with no range check
                // in this class.
                this.ReportPropertyChanging("nume_nf_fornecedor_lote");
                this._nume_nf_fornecedor_lote = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nf_fornecedor_lote");
                this.ReportPropertyChanged("nume_nf_fornecedor_lote");
            }
        }
        private Nullable<int> _nume_nf_fornecedor_lote;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<short> codi_relacionamento
        {
            get
            {
                return this._codi_relacionamento;
            }
            set
            {
                // This setter changes only the scalar field; the setter itself does not touch the
                // geral_relacionamento navigation below.
                this.ReportPropertyChanging("codi_relacionamento");
                this._codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento");
                this.ReportPropertyChanged("codi_relacionamento");
            }
        }
        private Nullable<short> _codi_relacionamento;

        #endregion
        #region Propriedades de Navegação
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "geral_relacionamentosupra_grade_produto_lote", "geral_relacionamento")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public geral_relacionamento geral_relacionamento
        {
            // The association name and role string must match the RalritorModelo metadata exactly;
            // a mismatch shows up only at runtime, when the reference is looked up.
            get
            {
                // Reads the related entity through the RelationshipManager; Value is null when the
                // reference holds no related object.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_grade_produto_lote", "geral_relacionamento").Value;
            }
            // Assigning Value sets or replaces the related entity through the same reference, and
            // assigning null removes the relationship.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_grade_produto_lote", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            // XmlIgnore and SoapIgnore keep the navigation property out of XML and SOAP output,
            // while DataMember on this reference property lets the data contract serializer carry
            // the relationship.
            get
            {
                // Returns the EntityReference itself, which exposes loading and entity-key
                // operations that the plain navigation property does not.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_grade_produto_lote", "geral_relacionamento");
            }
            set
            {
                // A null is ignored rather than passed on. A non-null reference is handed to
                // InitializeRelatedReference, the path used when a serializer rebuilds the
                // reference during deserialization.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_grade_produto_lote", "geral_relacionamento", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
