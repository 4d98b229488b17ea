/*
 * Maps one row of the geral_unidade_medida entity in the GourmetModelo model to an Entity
 * Framework EntityObject with a 16-bit key, two optional text members and a collection of related
 * ralritor_produto entities. Each scalar setter runs the same sequence: a partial Changing hook, a
 * change notice to the tracker, a check through StructuralObject.SetValidValue, a Changed notice
 * and a partial Changed hook. The navigation property keeps no field of its own. It reads and
 * writes the related products through the RelationshipManager, so they live in the context's
 * relationship state.
 */
namespace Gourmet
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadoc available for this Type
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="GourmetModelo", Name="geral_unidade_medida")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class geral_unidade_medida : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new geral_unidade_medida object.
        /// </summary>
        /// <param name="codi_unidade_medida">Initial value of the codi_unidade_medida property.</param>
        public static geral_unidade_medida Creategeral_unidade_medida(global::System.Int16 codi_unidade_medida)
        {
            // Builds an entity with only its key assigned. unid_medida and desc_unidade_medida
            // stay null, and the product collection is fetched from the relationship manager only
            // when it is first read.
            geral_unidade_medida geral_unidade_medida = new geral_unidade_medida();
            geral_unidade_medida.codi_unidade_medida = codi_unidade_medida;
            return geral_unidade_medida;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_unidade_medida
        {
            get
            {
                return _codi_unidade_medida;
            }
            set
            {
                // Assigning the key its current value does nothing and reports no change. Entity
                // Framework rejects a real change to a key property on a tracked entity, so this
                // check keeps same-value writes harmless.
                if (_codi_unidade_medida != value)
                {
                    Oncodi_unidade_medidaChanging(value);
                    ReportPropertyChanging("codi_unidade_medida");
                    // For a value type, SetValidValue returns the value unchanged. An Int16 key
                    // ranges from -32768 to 32767.
                    _codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
                    ReportPropertyChanged("codi_unidade_medida");
                    Oncodi_unidade_medidaChanged();
                }
            }
        }
        private global::System.Int16 _codi_unidade_medida;
        /// <summary>
        /// These are optional hooks that another part of this partial class may implement. If no
        /// part supplies a body, the calls in the setter do nothing.
        /// </summary>
        partial void Oncodi_unidade_medidaChanging(global::System.Int16 value);
        partial void Oncodi_unidade_medidaChanged();
        
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String unid_medida
        {
            get
            {
                return _unid_medida;
            }
            set
            {
                // Unlike the key setter, this one has no equality check, so writing the same text
                // again still raises both notifications.
                Onunid_medidaChanging(value);
                ReportPropertyChanging("unid_medida");
                // The true argument marks the member as nullable, so null is stored as given
                // instead of raising a ConstraintException.
                _unid_medida = StructuralObject.SetValidValue(value, true, "unid_medida");
                ReportPropertyChanged("unid_medida");
                Onunid_medidaChanged();
            }
        }
        private global::System.String _unid_medida;
        partial void Onunid_medidaChanging(global::System.String value);
        partial void Onunid_medidaChanged();
        
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_unidade_medida
        {
            get
            {
                return _desc_unidade_medida;
            }
            set
            {
                Ondesc_unidade_medidaChanging(value);
                ReportPropertyChanging("desc_unidade_medida");
                _desc_unidade_medida = StructuralObject.SetValidValue(value, true, "desc_unidade_medida");
                ReportPropertyChanged("desc_unidade_medida");
                Ondesc_unidade_medidaChanged();
            }
        }
        private global::System.String _desc_unidade_medida;
        partial void Ondesc_unidade_medidaChanging(global::System.String value);
        partial void Ondesc_unidade_medidaChanged();

        #endregion

    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GourmetModelo", "ralritor_produtogeral_unidade_medida", "ralritor_produto")]
        public EntityCollection<ralritor_produto> ralritor_produto
        {
            get
            {
                // The collection belongs to the relationship manager. It is found by the
                // association name with its GourmetModelo prefix plus the ralritor_produto role,
                // and both strings must match the attribute on this property.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_produto>("GourmetModelo.ralritor_produtogeral_unidade_medida", "ralritor_produto");
            }
            set
            {
                // Assigning null is ignored, so setting the property to null cannot detach or
                // clear the existing collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_produto>("GourmetModelo.ralritor_produtogeral_unidade_medida", "ralritor_produto", value);
                }
            }
        }

        #endregion
    }
}
