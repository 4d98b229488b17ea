/*
 * Defines an Entity Framework object for one composition item row: an integer key, an optional
 * product code, a required decimal quantity and an optional item product code. Each scalar setter
 * runs the same sequence of a partial Changing hook, ReportPropertyChanging, assignment through
 * StructuralObject.SetValidValue, ReportPropertyChanged and a partial Changed hook, so change
 * tracking and any extension code see every write. The related ralritor_produto is not stored in a
 * field. It is reached through the RelationshipManager under the relationship name
 * ralritor_produtosupra_produto_composicao_item.
 */
namespace Ralritor
{
    
    #region Entidades
    
    /// <summary>
    /// Não há documentação disponível do artefato.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_produto_composicao_item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_produto_composicao_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Criar um novo objeto ralritor_produto_composicao_item.
        /// </summary>
        /// <param name="codi_produto_composicao_item">Valor inicial da propriedade codi_produto_composicao_item.</param>
        /// <param name="qtde_produto">Valor inicial da propriedade qtde_produto.</param>
        public static ralritor_produto_composicao_item Createsupra_produto_composicao_item(int codi_produto_composicao_item, decimal qtde_produto)
        {
            // The factory sets only the key and qtde_produto, the two non-nullable scalars.
            // codi_produto and codi_produto_item stay null until set, so
            // Createsupra_produto_composicao_item(5, 2.5m) yields key 5, quantity 2.5 and both
            // codes null.
            ralritor_produto_composicao_item ralritor_produto_composicao_item = new ralritor_produto_composicao_item();
            ralritor_produto_composicao_item.codi_produto_composicao_item = codi_produto_composicao_item;
            ralritor_produto_composicao_item.qtde_produto = qtde_produto;
            return ralritor_produto_composicao_item;
        }
        #region Propriedades primitivas
    
        /// <summary>
        /// Não há documentação disponível do artefato.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_produto_composicao_item
        {
            get
            {
                return this._codi_produto_composicao_item;
            }
            set
            {
                // Only the key setter compares before writing. Assigning the current value raises
                // no hooks and no change notification. Once the object is tracked by a context,
                // Entity Framework rejects a real key change during ReportPropertyChanging.
                if (this._codi_produto_composicao_item != value)
                {
                    // The Changing hook runs before ReportPropertyChanging and the Changed hook
                    // after ReportPropertyChanged. An extension that throws in the Changing hook
                    // therefore stops the write before the context is told anything.
                    this.codi_produto_composicao_itemChanging(value);
                    this.ReportPropertyChanging("codi_produto_composicao_item");
                    this._codi_produto_composicao_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("codi_produto_composicao_item");
                    this.codi_produto_composicao_itemChanged();
                }
            }
        }
        private int _codi_produto_composicao_item;
        partial void codi_produto_composicao_itemChanging(int value);
        partial void codi_produto_composicao_itemChanged();
    
        /// <summary>
        /// Não há documentação disponível do artefato.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> codi_produto
        {
            get
            {
                return this._codi_produto;
            }
            set
            {
                // Unlike the key, this setter has no equality check. Assigning the same value
                // still reports a change to the context.
                this.codi_produtoChanging(value);
                this.ReportPropertyChanging("codi_produto");
                this._codi_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("codi_produto");
                this.codi_produtoChanged();
            }
        }
        private global::System.Nullable<int> _codi_produto;
        partial void codi_produtoChanging(global::System.Nullable<int> value);
        partial void codi_produtoChanged();
    
        /// <summary>
        /// Não há documentação disponível do artefato.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal qtde_produto
        {
            get
            {
                return this._qtde_produto;
            }
            set
            {
                // A decimal default of 0 is a valid stored quantity. Nothing here rejects zero or
                // negative values.
                this.qtde_produtoChanging(value);
                this.ReportPropertyChanging("qtde_produto");
                this._qtde_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("qtde_produto");
                this.qtde_produtoChanged();
            }
        }
        private decimal _qtde_produto;
        partial void qtde_produtoChanging(decimal value);
        partial void qtde_produtoChanged();
    
        /// <summary>
        /// Não há documentação disponível do artefato.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> codi_produto_item
        {
            get
            {
                return this._codi_produto_item;
            }
            set
            {
                // This setter follows the same unconditional notify sequence as codi_produto. Null
                // is accepted because the property is nullable in the model.
                this.codi_produto_itemChanging(value);
                this.ReportPropertyChanging("codi_produto_item");
                this._codi_produto_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("codi_produto_item");
                this.codi_produto_itemChanged();
            }
        }
        private global::System.Nullable<int> _codi_produto_item;
        partial void codi_produto_itemChanging(global::System.Nullable<int> value);
        partial void codi_produto_itemChanged();

        #endregion
        #region Propriedades de navegação
    
        /// <summary>
        /// Não há documentação disponível do artefato.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_produtosupra_produto_composicao_item", "ralritor_produto")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Ralritor.ralritor_produto ralritor_produto
        {
            get
            {
                // Value is whatever the reference currently holds. It is null when the related
                // product has not been loaded or attached, even if codi_produto has a value.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Ralritor.ralritor_produto>("RalritorModelo.ralritor_produtosupra_produto_composicao_item", "ralritor_produto").Value;
            }
            // Assigning through Value lets the RelationshipManager update the relationship between
            // the two tracked objects. This property is excluded from XML and SOAP serialization
            // but is still a data contract member.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Ralritor.ralritor_produto>("RalritorModelo.ralritor_produtosupra_produto_composicao_item", "ralritor_produto").Value = value;
            }
        }
    
        /// <summary>
        /// Não há documentação disponível do artefato.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Ralritor.ralritor_produto> ralritor_produtoReference
        {
            get
            {
                // Returns the EntityReference itself. Callers can use it to load or inspect the
                // related product without reading Value.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Ralritor.ralritor_produto>("RalritorModelo.ralritor_produtosupra_produto_composicao_item", "ralritor_produto");
            }
            set
            {
                // A null assignment is silently ignored, so the existing reference is kept. A
                // non-null reference is handed to InitializeRelatedReference, which is mainly used
                // when a serializer rebuilds the object.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Ralritor.ralritor_produto>("RalritorModelo.ralritor_produtosupra_produto_composicao_item", "ralritor_produto", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
