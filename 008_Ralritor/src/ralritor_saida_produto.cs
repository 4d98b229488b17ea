/*
 * Models the ralritor_saida_produto entity type of the RalritorModelo conceptual model as an
 * Entity Framework EntityObject. It holds an Int32 key, two required decimal amounts, a required
 * string, a required Int32, several nullable values, a collection of ralritor_saida_produto_item
 * entities and one geral_relacionamento reference. Every scalar setter runs the same sequence:
 * partial Changing hook, ReportPropertyChanging, StructuralObject.SetValidValue,
 * ReportPropertyChanged, then partial Changed hook, so an object context sees each assignment. The
 * navigation properties keep no fields of their own. They read and write through the
 * RelationshipManager inherited from EntityObject, looked up by relationship and role names that
 * must agree with the model.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_saida_produto")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_saida_produto : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_saida_produto object.
        /// </summary>
        /// <param name="codi_saida">Initial value of the codi_saida property.</param>
        /// <param name="valo_total_saida">Initial value of the valo_total_saida property.</param>
        /// <param name="valo_custo_saida">Initial value of the valo_custo_saida property.</param>
        /// <param name="esto_balcao_deposito">Initial value of the esto_balcao_deposito property.</param>
        /// <param name="codi_nfe">Initial value of the codi_nfe property.</param>
        public static ralritor_saida_produto Createsupra_saida_produto(global::System.Int32 codi_saida, global::System.Decimal valo_total_saida, global::System.Decimal valo_custo_saida, global::System.String esto_balcao_deposito, global::System.Int32 codi_nfe)
        {
            // Only the members the model marks non-nullable are taken as arguments, and each goes
            // through its own setter, so validation and change notification run just as for any
            // later assignment. For example, Createsupra_saida_produto(10, 150.00m, 90.00m, "B",
            // 3) yields an entity with key 10, total 150.00, cost 90.00, that string and codi_nfe
            // 3. tipo_saida, data_saida and the other nullable members stay null. A null
            // esto_balcao_deposito makes SetValidValue throw a ConstraintException, and the object
            // is never returned.
            ralritor_saida_produto ralritor_saida_produto = new ralritor_saida_produto();
            // A new object already holds key 0, so passing 0 here skips the key setter's body
            // because of its inequality check: the key stays 0 and no change is reported.
            ralritor_saida_produto.codi_saida = codi_saida;
            ralritor_saida_produto.valo_total_saida = valo_total_saida;
            ralritor_saida_produto.valo_custo_saida = valo_custo_saida;
            ralritor_saida_produto.esto_balcao_deposito = esto_balcao_deposito;
            ralritor_saida_produto.codi_nfe = codi_nfe;
            // The object is returned without being attached to any context and without related
            // entities.
            return ralritor_saida_produto;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_saida
        {
            get
            {
                return _codi_saida;
            }
            set
            {
                // Only a real change of key value goes through. Assigning the current key again
                // raises no notifications, unlike the other setters in this class, which report
                // every assignment, even one that repeats the stored value.
                if (_codi_saida != value)
                {
                    // The partial hook runs before anything is reported and sees the incoming
                    // value. If no other part of this partial class gives it a body, the call does
                    // nothing.
                    Oncodi_saidaChanging(value);
                    // Reported before the field is written, so the change tracker can see the old
                    // value before it is overwritten.
                    ReportPropertyChanging("codi_saida");
                    // For a value type, SetValidValue returns the value as passed. The call keeps
                    // every scalar setter in the same shape.
                    _codi_saida = StructuralObject.SetValidValue(value, "codi_saida");
                    // Raised after the write, this lets the context record codi_saida as changed
                    // and raises PropertyChanged for listeners bound to the entity.
                    ReportPropertyChanged("codi_saida");
                    Oncodi_saidaChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key, which stays 0 until the setter stores another value.
        /// </summary>
        private global::System.Int32 _codi_saida;
        partial void Oncodi_saidaChanging(global::System.Int32 value);
        partial void Oncodi_saidaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_saida
        {
            get
            {
                return _tipo_saida;
            }
            set
            {
                // There is no equality check here, so assigning the same string twice still fires
                // both hooks and both notifications.
                Ontipo_saidaChanging(value);
                ReportPropertyChanging("tipo_saida");
                // The true argument marks the member nullable, so null is stored. With false,
                // SetValidValue would reject null.
                _tipo_saida = StructuralObject.SetValidValue(value, true, "tipo_saida");
                ReportPropertyChanged("tipo_saida");
                Ontipo_saidaChanged();
            }
        }
        private global::System.String _tipo_saida;
        partial void Ontipo_saidaChanging(global::System.String value);
        partial void Ontipo_saidaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_saida
        {
            get
            {
                return _data_saida;
            }
            set
            {
                Ondata_saidaChanging(value);
                ReportPropertyChanging("data_saida");
                // Null clears the date. Any DateTime is stored as given, with no range or ordering
                // check in this class.
                _data_saida = StructuralObject.SetValidValue(value, "data_saida");
                ReportPropertyChanged("data_saida");
                Ondata_saidaChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_saida;
        partial void Ondata_saidaChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_saidaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_documento_saida
        {
            get
            {
                return _nume_documento_saida;
            }
            set
            {
                Onnume_documento_saidaChanging(value);
                ReportPropertyChanging("nume_documento_saida");
                _nume_documento_saida = StructuralObject.SetValidValue(value, true, "nume_documento_saida");
                ReportPropertyChanged("nume_documento_saida");
                Onnume_documento_saidaChanged();
            }
        }
        private global::System.String _nume_documento_saida;
        partial void Onnume_documento_saidaChanging(global::System.String value);
        partial void Onnume_documento_saidaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                Oncodi_relacionamentoChanging(value);
                ReportPropertyChanging("codi_relacionamento");
                // This is set independently of the geral_relacionamento reference further down.
                // Nothing in this class copies the scalar into the reference or the reference into
                // the scalar.
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
                Oncodi_relacionamentoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_saida_produto
        {
            get
            {
                return _obse_saida_produto;
            }
            set
            {
                Onobse_saida_produtoChanging(value);
                ReportPropertyChanging("obse_saida_produto");
                _obse_saida_produto = StructuralObject.SetValidValue(value, true, "obse_saida_produto");
                ReportPropertyChanged("obse_saida_produto");
                Onobse_saida_produtoChanged();
            }
        }
        private global::System.String _obse_saida_produto;
        partial void Onobse_saida_produtoChanging(global::System.String value);
        partial void Onobse_saida_produtoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                // Int16, so only values from -32768 to 32767 can be assigned at all. Null means no
                // value.
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total_saida
        {
            get
            {
                return _valo_total_saida;
            }
            set
            {
                Onvalo_total_saidaChanging(value);
                ReportPropertyChanging("valo_total_saida");
                // Any decimal is accepted, including zero and negative amounts. Nothing in this
                // class ties valo_total_saida to valo_custo_saida or to the totals of the items in
                // the collection below.
                _valo_total_saida = StructuralObject.SetValidValue(value, "valo_total_saida");
                ReportPropertyChanged("valo_total_saida");
                Onvalo_total_saidaChanged();
            }
        }
        private global::System.Decimal _valo_total_saida;
        partial void Onvalo_total_saidaChanging(global::System.Decimal value);
        partial void Onvalo_total_saidaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_custo_saida
        {
            get
            {
                return _valo_custo_saida;
            }
            set
            {
                Onvalo_custo_saidaChanging(value);
                ReportPropertyChanging("valo_custo_saida");
                // Decimal keeps exact decimal digits, so a cost such as 90.10m stays 90.10 with no
                // binary rounding.
                _valo_custo_saida = StructuralObject.SetValidValue(value, "valo_custo_saida");
                ReportPropertyChanged("valo_custo_saida");
                Onvalo_custo_saidaChanged();
            }
        }
        private global::System.Decimal _valo_custo_saida;
        partial void Onvalo_custo_saidaChanging(global::System.Decimal value);
        partial void Onvalo_custo_saidaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String esto_balcao_deposito
        {
            get
            {
                return _esto_balcao_deposito;
            }
            set
            {
                Onesto_balcao_depositoChanging(value);
                ReportPropertyChanging("esto_balcao_deposito");
                // Passing false makes null fail: SetValidValue throws a ConstraintException.
                // Because the Changing hook and ReportPropertyChanging have already run by then,
                // listeners were told about a change that is never stored, and the field keeps its
                // old value.
                _esto_balcao_deposito = StructuralObject.SetValidValue(value, false, "esto_balcao_deposito");
                ReportPropertyChanged("esto_balcao_deposito");
                Onesto_balcao_depositoChanged();
            }
        }
        private global::System.String _esto_balcao_deposito;
        partial void Onesto_balcao_depositoChanging(global::System.String value);
        partial void Onesto_balcao_depositoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_nfe
        {
            get
            {
                return _codi_nfe;
            }
            set
            {
                Oncodi_nfeChanging(value);
                ReportPropertyChanging("codi_nfe");
                // A required Int32 that is not part of the key. It has no inequality guard and
                // reads 0 on an object whose codi_nfe was never set.
                _codi_nfe = StructuralObject.SetValidValue(value, "codi_nfe");
                ReportPropertyChanged("codi_nfe");
                Oncodi_nfeChanged();
            }
        }
        private global::System.Int32 _codi_nfe;
        partial void Oncodi_nfeChanging(global::System.Int32 value);
        partial void Oncodi_nfeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> nume_nfe
        {
            get
            {
                return _nume_nfe;
            }
            set
            {
                Onnume_nfeChanging(value);
                ReportPropertyChanging("nume_nfe");
                // Nullable Int32 stored next to codi_nfe. Null is allowed and kept as is.
                _nume_nfe = StructuralObject.SetValidValue(value, "nume_nfe");
                ReportPropertyChanged("nume_nfe");
                Onnume_nfeChanged();
            }
        }
        private Nullable<global::System.Int32> _nume_nfe;
        partial void Onnume_nfeChanging(Nullable<global::System.Int32> value);
        partial void Onnume_nfeChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_saida_produtosupra_saida_produto_item", "ralritor_saida_produto_item")]
        public EntityCollection<ralritor_saida_produto_item> ralritor_saida_produto_item
        {
            get
            {
                // The collection is obtained from the RelationshipManager on each call rather than
                // held in a field. Adding an item here and setting that item's
                // ralritor_saida_produto reference are two views of the same association, and the
                // manager keeps both ends in step.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_saida_produto_item>("RalritorModelo.ralritor_saida_produtosupra_saida_produto_item", "ralritor_saida_produto_item");
            }
            set
            {
                // Null is skipped, so this setter can neither detach nor replace the collection
                // with nothing. A non-null collection is handed to InitializeRelatedCollection
                // under the same relationship and role names the getter uses.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_saida_produto_item>("RalritorModelo.ralritor_saida_produtosupra_saida_produto_item", "ralritor_saida_produto_item", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_saida_produtogeral_relacionamento", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento
        {
            get
            {
                // Returns the entity the reference currently holds, or null when it holds none.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.ralritor_saida_produtogeral_relacionamento", "geral_relacionamento").Value;
            }
            // Assigning through Value updates the association inside the RelationshipManager.
            // Assigning null removes the link to geral_relacionamento.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.ralritor_saida_produtogeral_relacionamento", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                // Exposes the EntityReference itself, so callers can use members such as Load,
                // IsLoaded and EntityKey. Browsable(false) hides it from designer grids, while
                // DataMember still includes it in data-contract serialization.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.ralritor_saida_produtogeral_relacionamento", "geral_relacionamento");
            }
            set
            {
                // Skips null and leaves the current reference object in place. Only a non-null
                // value reaches InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("RalritorModelo.ralritor_saida_produtogeral_relacionamento", "geral_relacionamento", value);
                }
            }
        }

        #endregion

    }
}
