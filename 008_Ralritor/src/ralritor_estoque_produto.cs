/*
 * Defines an Entity Framework entity for stock figures of a product: nullable quantity, value,
 * date, product, company and grid-combination codes, plus a non-nullable average cost and deposit
 * quantity. Each scalar setter wraps SetValidValue in the change-reporting pair so the context
 * tracks edits, and only the key setter skips unchanged values. One navigation property reaches
 * the related combination through the relationship manager. A static factory fills only the key
 * and the two non-nullable decimals.
 */
namespace Ralritor
{
    using System;
    using System.Runtime.Serialization;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;

    /// <summary>
    /// Per-company stock of a product, optionally per size/colour combination; mapped to
    /// "ralritor_estoque_produto" in RalritorModelo.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_estoque_produto")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class ralritor_estoque_produto : EntityObject
    {
        /// <summary>
        /// A nullable int product code that the factory leaves null.
        /// </summary>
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
        /// A nullable DateTime, null until assigned; the factory does not take a date.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_estoque
        {
            get
            {
                return _data_estoque;
            }
            set
            {
                ReportPropertyChanging("data_estoque");
                _data_estoque = StructuralObject.SetValidValue(value, "data_estoque");
                ReportPropertyChanged("data_estoque");
            }
        }
        private Nullable<global::System.DateTime> _data_estoque;
    
        /// <summary>
        /// Quantity and value are nullable decimals, unlike qtde_estoque_deposito and
        /// valo_custo_medio below, so code that sums them must handle null. For example, 5m + null
        /// yields null under C# lifted arithmetic.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> qtde_estoque
        {
            get
            {
                return _qtde_estoque;
            }
            set
            {
                ReportPropertyChanging("qtde_estoque");
                _qtde_estoque = StructuralObject.SetValidValue(value, "qtde_estoque");
                ReportPropertyChanged("qtde_estoque");
            }
        }
        private Nullable<decimal> _qtde_estoque;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_estoque
        {
            get
            {
                return _valo_estoque;
            }
            set
            {
                ReportPropertyChanging("valo_estoque");
                _valo_estoque = StructuralObject.SetValidValue(value, "valo_estoque");
                ReportPropertyChanged("valo_estoque");
            }
        }
        private Nullable<decimal> _valo_estoque;
    
        /// <summary>
        /// The EntityKeyProperty attribute, not the declaration order, makes this the key. The !=
        /// guard keeps a re-assignment of the same id out of change reporting.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_estoque_produto
        {
            get
            {
                return _codi_estoque_produto;
            }
            set
            {
                if (_codi_estoque_produto != value)
                {
                    ReportPropertyChanging("codi_estoque_produto");
                    _codi_estoque_produto = StructuralObject.SetValidValue(value, "codi_estoque_produto");
                    ReportPropertyChanged("codi_estoque_produto");
                }
            }
        }
        private int _codi_estoque_produto;
    
        /// <summary>
        /// A nullable combination code held alongside the navigation property below. No code in
        /// this class copies a value between them.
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
    
        /// <summary>
        /// A non-nullable decimal defaulting to 0m. The setter stores whatever it receives and does
        /// not recompute it from the quantities.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_custo_medio
        {
            get
            {
                return _valo_custo_medio;
            }
            set
            {
                ReportPropertyChanging("valo_custo_medio");
                _valo_custo_medio = StructuralObject.SetValidValue(value, "valo_custo_medio");
                ReportPropertyChanged("valo_custo_medio");
            }
        }
        private decimal _valo_custo_medio;
    
        /// <summary>
        /// Also non-nullable, so it reads 0m rather than null when never set, unlike qtde_estoque.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal qtde_estoque_deposito
        {
            get
            {
                return _qtde_estoque_deposito;
            }
            set
            {
                ReportPropertyChanging("qtde_estoque_deposito");
                _qtde_estoque_deposito = StructuralObject.SetValidValue(value, "qtde_estoque_deposito");
                ReportPropertyChanged("qtde_estoque_deposito");
            }
        }
        private decimal _qtde_estoque_deposito;

        #region Navigation Properties

        /// <summary>
        /// Combinação de grade do estoque (codi_combinacao_grade), nula quando o produto não tem grade
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_combinacao_gradesupra_estoque_produto", "ralritor_combinacao_grade")]
        public ralritor_combinacao_grade ralritor_combinacao_grade
        {
            get
            {
                // Value is null when no combination is related or it has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_combinacao_gradesupra_estoque_produto", "ralritor_combinacao_grade").Value;
            }
            // Assigning sets the relationship, or clears it when given null, using the same
            // relationship and role names as the getter.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_combinacao_grade>("RalritorModelo.ralritor_combinacao_gradesupra_estoque_produto", "ralritor_combinacao_grade").Value = value;
            }
        }

        #endregion

        public static ralritor_estoque_produto Createsupra_estoque_produto(int codi_estoque_produto, decimal valo_custo_medio, decimal qtde_estoque_deposito)
        {
            // Creates a bare instance whose nullable properties are all null and which has no
            // related combination attached.
            ralritor_estoque_produto ralritor_estoque_produto = new ralritor_estoque_produto();
            ralritor_estoque_produto.codi_estoque_produto = codi_estoque_produto;
            ralritor_estoque_produto.valo_custo_medio = valo_custo_medio;
            ralritor_estoque_produto.qtde_estoque_deposito = qtde_estoque_deposito;
            return ralritor_estoque_produto;
        }
    }
}
