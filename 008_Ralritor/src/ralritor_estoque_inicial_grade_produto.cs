/*
 * Defines an Entity Framework entity holding an opening stock quantity under its own integer key,
 * with nullable company, product and grid-combination codes and two navigation properties for the
 * related product and combination. Scalar setters call SetValidValue between
 * ReportPropertyChanging and ReportPropertyChanged so the context records each change, and the key
 * setter also skips unchanged values. The navigation properties hold no fields of their own: each
 * reads and writes through the RelationshipManager using the relationship name and target role
 * written in its attribute and calls, so those strings must match the model exactly.
 */
namespace Ralritor
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;
    using System.Xml.Serialization;

    /// <summary>
    /// Opening stock of one product for one size/colour combination within a company; mapped to
    /// "ralritor_estoque_inicial_grade_produto" in RalritorModelo.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_estoque_inicial_grade_produto")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class ralritor_estoque_inicial_grade_produto : EntityObject
    {
        /// <summary>
        /// This is the key property. The != guard lets the same id be assigned again without change
        /// reporting, and that reporting refuses key edits on a tracked entity.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_estoque_inicial_grade_produto
        {
            get
            {
                return _codi_estoque_inicial_grade_produto;
            }
            set
            {
                if (_codi_estoque_inicial_grade_produto != value)
                {
                    ReportPropertyChanging("codi_estoque_inicial_grade_produto");
                    _codi_estoque_inicial_grade_produto = StructuralObject.SetValidValue(value, "codi_estoque_inicial_grade_produto");
                    ReportPropertyChanged("codi_estoque_inicial_grade_produto");
                }
            }
        }
        private int _codi_estoque_inicial_grade_produto;
    
        /// <summary>
        /// A nullable company code that the factory leaves null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<short> _codi_empresa;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
            }
        }
        private Nullable<int> _codi_produto;
    
        /// <summary>
        /// A nullable short code held alongside the ralritor_combinacao_grade navigation property
        /// below. No code in this class copies a value between the two.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_combinacao_grade
        {
            get
            {
                return _codi_combinacao_grade;
            }
            set
            {
                ReportPropertyChanging("codi_combinacao_grade");
                _codi_combinacao_grade = StructuralObject.SetValidValue(value, "codi_combinacao_grade");
                ReportPropertyChanged("codi_combinacao_grade");
            }
        }
        private Nullable<short> _codi_combinacao_grade;
    
        /// <summary>
        /// A non-nullable decimal defaulting to 0m, and the only value besides the key that the
        /// factory requires.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal qtde_estoque_inicial
        {
            get
            {
                return _qtde_estoque_inicial;
            }
            set
            {
                ReportPropertyChanging("qtde_estoque_inicial");
                _qtde_estoque_inicial = StructuralObject.SetValidValue(value, "qtde_estoque_inicial");
                ReportPropertyChanged("qtde_estoque_inicial");
            }
        }
        private decimal _qtde_estoque_inicial;

        /// <summary>
        /// Only the key and the quantity are set. The company, product and combination codes stay
        /// null and no related entity is attached, so both navigation properties read null until
        /// they are assigned or loaded.
        /// </summary>
        public static ralritor_estoque_inicial_grade_produto Createsupra_estoque_inicial_grade_produto(int codi_estoque_inicial_grade_produto, decimal qtde_estoque_inicial)
        {
            ralritor_estoque_inicial_grade_produto ralritor_estoque_inicial_grade_produto = new ralritor_estoque_inicial_grade_produto();
            ralritor_estoque_inicial_grade_produto.codi_estoque_inicial_grade_produto = codi_estoque_inicial_grade_produto;
            ralritor_estoque_inicial_grade_produto.qtde_estoque_inicial = qtde_estoque_inicial;
            return ralritor_estoque_inicial_grade_produto;
        }

        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the XML and SOAP serializers from walking into the related
        /// entity. DataMember, together with the class's IsReference=true, lets data-contract
        /// serialization include it while keeping shared references.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_combinacao_gradesupra_estoque_inicial_grade_produto", "ralritor_combinacao_grade")]
        public ralritor_combinacao_grade ralritor_combinacao_grade
        {
            get
            {
                // Reads through the relationship manager rather than a field. Value is null when
                // nothing is related or the related row has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_combinacao_gradesupra_estoque_inicial_grade_produto", "ralritor_combinacao_grade").Value;
            }
            // Assigning an entity replaces the related one on the reference, and assigning null
            // clears the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_combinacao_gradesupra_estoque_inicial_grade_produto", "ralritor_combinacao_grade").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, which offers Load and IsLoaded. Browsable(false)
        /// hides it from designers and property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_combinacao_grade> ralritor_combinacao_gradeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_combinacao_gradesupra_estoque_inicial_grade_produto", "ralritor_combinacao_grade");
            }
            set
            {
                // A null assignment is ignored, so the current reference stays in place. A
                // non-null reference is bound to this entity through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_combinacao_gradesupra_estoque_inicial_grade_produto", "ralritor_combinacao_grade", value);
                }
            }
        }
    
        /// <summary>
        /// Same pattern as the combination property, using the product relationship and role names
        /// given here.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_produtosupra_estoque_inicial_grade_produto", "ralritor_produto")]
        public ralritor_produto ralritor_produto
        {
            get
            {
                // Null until a product is related or loaded. The codi_produto scalar above is
                // separate, and this getter does not read it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_estoque_inicial_grade_produto", "ralritor_produto").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_estoque_inicial_grade_produto", "ralritor_produto").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_produto> ralritor_produtoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_estoque_inicial_grade_produto", "ralritor_produto");
            }
            set
            {
                // As with the combination reference, null is skipped and only a non-null reference
                // is initialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_estoque_inicial_grade_produto", "ralritor_produto", value);
                }
            }
        }

        #endregion
    }
}
