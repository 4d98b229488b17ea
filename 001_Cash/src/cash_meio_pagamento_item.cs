/*
 * Defines cash_meio_pagamento_item, an entity that links a cash_meio_pagamento with a
 * cash_instituicao_financeira and a cash_banco_caixa. Each link appears twice: as a nullable Int16
 * code column and as a navigation pair made of an object property and its EntityReference. Both
 * members of each pair call GetRelatedReference with the same association and role names, so they
 * work on one shared reference. The link to cash_meio_pagamento uses the same association as that
 * entity's item collection, so the two sides are views of one relationship.
 */
namespace Cash
{
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_meio_pagamento_item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class cash_meio_pagamento_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new cash_meio_pagamento_item object.
        /// </summary>
        /// <param name="codi_meio_pagamento_item">Initial value of the codi_meio_pagamento_item property.</param>
        public static cash_meio_pagamento_item Createcash_meio_pagamento_item(global::System.Int16 codi_meio_pagamento_item)
        {
            // Only the key is required, so all three code columns start null and no related entity
            // is set.
            cash_meio_pagamento_item cash_meio_pagamento_item = new cash_meio_pagamento_item();
            cash_meio_pagamento_item.codi_meio_pagamento_item = codi_meio_pagamento_item;
            return cash_meio_pagamento_item;
        }
        private global::System.Int16 _codi_meio_pagamento_item;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_meio_pagamento_item
        {
            get
            {
                return this._codi_meio_pagamento_item;
            }
            set
            {
                // Same key guard as the other entities: reassigning the current key raises no
                // notification.
                if (this._codi_meio_pagamento_item != value)
                {
                    this.ReportPropertyChanging("codi_meio_pagamento_item");
                    this._codi_meio_pagamento_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_meio_pagamento_item");
                    this.ReportPropertyChanged("codi_meio_pagamento_item");
                }
            }
        }
        /// <summary>
        /// The three code columns are nullable, so at the scalar level an item can exist with none
        /// of the codes filled in.
        /// </summary>
        private global::System.Nullable<global::System.Int16> _codi_meio_pagamento;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_meio_pagamento
        {
            get
            {
                return this._codi_meio_pagamento;
            }
            set
            {
                this.ReportPropertyChanging("codi_meio_pagamento");
                this._codi_meio_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_meio_pagamento");
                this.ReportPropertyChanged("codi_meio_pagamento");
            }
        }
        /// <summary>
        /// The setter assigns only this column; it does not touch the cash_instituicao_financeira
        /// navigation property below.
        /// </summary>
        private global::System.Nullable<global::System.Int16> _codi_instituicao_financeira;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_instituicao_financeira
        {
            get
            {
                return this._codi_instituicao_financeira;
            }
            set
            {
                this.ReportPropertyChanging("codi_instituicao_financeira");
                this._codi_instituicao_financeira = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_instituicao_financeira");
                this.ReportPropertyChanged("codi_instituicao_financeira");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_banco_caixa;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_banco_caixa
        {
            get
            {
                return this._codi_banco_caixa;
            }
            set
            {
                this.ReportPropertyChanging("codi_banco_caixa");
                this._codi_banco_caixa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco_caixa");
                this.ReportPropertyChanged("codi_banco_caixa");
            }
        }
        /// <summary>
        /// Object view of the link to cash_instituicao_financeira; the role name is the target
        /// type's name.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_instituicao_financeiracash_meio_pagamento_item", "cash_instituicao_financeira")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public cash_instituicao_financeira cash_instituicao_financeira
        {
            get
            {
                // Returns the reference's Value, which is null both when no entity is related and
                // when the related one has not been loaded. Use
                // cash_instituicao_financeiraReference to tell these cases apart, for example
                // through IsLoaded or Load.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_instituicao_financeira>("CashModelo.cash_instituicao_financeiracash_meio_pagamento_item", "cash_instituicao_financeira").Value;
            }
            // Writing an entity replaces the current relationship and writing null removes it,
            // both through the shared EntityReference.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_instituicao_financeira>("CashModelo.cash_instituicao_financeiracash_meio_pagamento_item", "cash_instituicao_financeira").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides this handle from property grids and designers; it exposes the
        /// relationship itself, for loading and inspection, rather than a column of the row.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<cash_instituicao_financeira> cash_instituicao_financeiraReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_instituicao_financeira>("CashModelo.cash_instituicao_financeiracash_meio_pagamento_item", "cash_instituicao_financeira");
            }
            set
            {
                // Null is ignored; a non-null reference goes to InitializeRelatedReference and
                // becomes this entity's end of the relationship.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<cash_instituicao_financeira>("CashModelo.cash_instituicao_financeiracash_meio_pagamento_item", "cash_instituicao_financeira", value);
                }
            }
        }
        /// <summary>
        /// The item's side of the association that cash_meio_pagamento exposes as a collection; the
        /// order of the attributes here has no effect.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_meio_pagamentocash_meio_pagamento_item", "cash_meio_pagamento")]
        public cash_meio_pagamento cash_meio_pagamento
        {
            get
            {
                // Null when the item has no parent payment entity or when that entity has not been
                // loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_meio_pagamento>("CashModelo.cash_meio_pagamentocash_meio_pagamento_item", "cash_meio_pagamento").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_meio_pagamento>("CashModelo.cash_meio_pagamentocash_meio_pagamento_item", "cash_meio_pagamento").Value = value;
            }
        }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<cash_meio_pagamento> cash_meio_pagamentoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_meio_pagamento>("CashModelo.cash_meio_pagamentocash_meio_pagamento_item", "cash_meio_pagamento");
            }
            set
            {
                // As with the other Reference setters, null is ignored and only a non-null
                // reference is initialized.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<cash_meio_pagamento>("CashModelo.cash_meio_pagamentocash_meio_pagamento_item", "cash_meio_pagamento", value);
                }
            }
        }
        /// <summary>
        /// Link to cash_banco_caixa through its own association; only the association and role
        /// names differ from the two links above.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_meio_pagamento_itemcash_banco_caixa", "cash_banco_caixa")]
        public cash_banco_caixa cash_banco_caixa
        {
            get
            {
                // Reads the same reference that cash_banco_caixaReference returns, so Value here
                // and that reference's loaded state always describe the same relationship.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_banco_caixa>("CashModelo.cash_meio_pagamento_itemcash_banco_caixa", "cash_banco_caixa").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_banco_caixa>("CashModelo.cash_meio_pagamento_itemcash_banco_caixa", "cash_banco_caixa").Value = value;
            }
        }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<cash_banco_caixa> cash_banco_caixaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cash_banco_caixa>("CashModelo.cash_meio_pagamento_itemcash_banco_caixa", "cash_banco_caixa");
            }
            set
            {
                // Null is ignored; a non-null reference is passed to InitializeRelatedReference to
                // become this item's end of the link.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<cash_banco_caixa>("CashModelo.cash_meio_pagamento_itemcash_banco_caixa", "cash_banco_caixa", value);
                }
            }
        }
    }
}
