using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// Entity for a payment method. It is the principal end of the
    /// cash_meio_pagamentocash_meio_pagamento_item association, which is reached through the
    /// cash_meio_pagamento_item collection.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_meio_pagamento")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class cash_meio_pagamento : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new cash_meio_pagamento object.
        /// </summary>
        /// <param name="codi_meio_pagamento">Initial value of the codi_meio_pagamento property.</param>
        /// <param name="nume_modalidade">Initial value of the nume_modalidade property.</param>        
        public static cash_meio_pagamento Createcash_meio_pagamento(global::System.Int16 codi_meio_pagamento, global::System.Int16 nume_modalidade)
        {
            // The factory sets the key and the required nume_modalidade. codi_empresa is left
            // null.
            cash_meio_pagamento cash_meio_pagamento = new cash_meio_pagamento();
            cash_meio_pagamento.codi_meio_pagamento = codi_meio_pagamento;
            cash_meio_pagamento.nume_modalidade = nume_modalidade;
            return cash_meio_pagamento;
        }
        private global::System.Int16 _codi_meio_pagamento;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_meio_pagamento
        {
            get
            {
                return this._codi_meio_pagamento;
            }
            set
            {
                // Changing the key of a tracked entity is refused by Entity Framework, so the key
                // should only be set before the object is attached or added.
                if (this._codi_meio_pagamento != value)
                {
                    this.ReportPropertyChanging("codi_meio_pagamento");
                    this._codi_meio_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_meio_pagamento");
                    this.ReportPropertyChanged("codi_meio_pagamento");
                }
            }
        }
        /// <summary>
        /// codi_empresa is nullable, so a payment method may exist without a company. No
        /// relationship to a company entity is declared on this type.
        /// </summary>
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return this._codi_empresa;
            }
            set
            {
                this.ReportPropertyChanging("codi_empresa");
                this._codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
            }
        }
        private global::System.Int16 _nume_modalidade;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 nume_modalidade
        {
            get
            {
                return this._nume_modalidade;
            }
            set
            {
                this.ReportPropertyChanging("nume_modalidade");
                this._nume_modalidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_modalidade");
                this.ReportPropertyChanged("nume_modalidade");
            }
        }
        /// <summary>
        /// The collection is resolved through the RelationshipManager on each get. It is not held
        /// in a field.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_meio_pagamentocash_meio_pagamento_item", "cash_meio_pagamento_item")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<cash_meio_pagamento_item> cash_meio_pagamento_item
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<cash_meio_pagamento_item>("DalvatecModelo.cash_meio_pagamentocash_meio_pagamento_item", "cash_meio_pagamento_item");
            }
            set
            {
                // A null assignment is ignored, which leaves the existing collection in place.
                // InitializeRelatedCollection is meant for a detached object, such as one being
                // deserialized.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<cash_meio_pagamento_item>("DalvatecModelo.cash_meio_pagamentocash_meio_pagamento_item", "cash_meio_pagamento_item", value);
                }
            }
        }
    }
}
