/*
 * Represents one ralritor_comissao_produto_item row as an Entity Framework EntityObject. It has an
 * Int32 key, two nullable Int32 codes and two nullable Decimal rates. Each setter writes through
 * StructuralObject.SetValidValue between ReportPropertyChanging and ReportPropertyChanged, so the
 * owning context records the edit. Only the key setter skips notifications for an unchanged value.
 * The factory returns a detached instance carrying just the key.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Entity mapped to ralritor_comissao_produto_item. It holds per-product rates linked to a
    /// ralritor_comissao_produto through the nullable codi_comissao_produto. No relationship is
    /// declared here, so orphan items are not prevented at this layer.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_comissao_produto_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_comissao_produto_item : EntityObject
    {
        /// <summary>
        /// Int32 entity key, and no two tracked items in a context can share it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_comissao_produto_item
        {
            get
            {
                return _codi_comissao_produto_item;
            }
            set
            {
                // A repeated value is ignored. A new value on a tracked item is refused by
                // ReportPropertyChanging, so set the key before attaching.
                if (_codi_comissao_produto_item != value)
                {
                    ReportPropertyChanging("codi_comissao_produto_item");
                    _codi_comissao_produto_item = StructuralObject.SetValidValue(value, "codi_comissao_produto_item");
                    ReportPropertyChanged("codi_comissao_produto_item");
                }
            }
        }
        private global::System.Int32 _codi_comissao_produto_item;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_comissao_produto
        {
            get
            {
                return _codi_comissao_produto;
            }
            set
            {
                ReportPropertyChanging("codi_comissao_produto");
                // Setting this number does not load or attach any ralritor_comissao_produto, and
                // null leaves the item without a parent code.
                _codi_comissao_produto = StructuralObject.SetValidValue(value, "codi_comissao_produto");
                ReportPropertyChanged("codi_comissao_produto");
            }
        }
        private Nullable<global::System.Int32> _codi_comissao_produto;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                ReportPropertyChanging("codi_produto");
                // Int32 like the parent code, so product codes above 32767 fit.
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
            }
        }
        private Nullable<global::System.Int32> _codi_produto;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_comissao_venda_propria
        {
            get
            {
                return _perc_comissao_venda_propria;
            }
            set
            {
                ReportPropertyChanging("perc_comissao_venda_propria");
                // Stored exactly as given. A null rate stays null rather than becoming 0.
                _perc_comissao_venda_propria = StructuralObject.SetValidValue(value, "perc_comissao_venda_propria");
                ReportPropertyChanged("perc_comissao_venda_propria");
            }
        }
        private Nullable<global::System.Decimal> _perc_comissao_venda_propria;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_comissao_venda_outro
        {
            get
            {
                return _perc_comissao_venda_outro;
            }
            set
            {
                ReportPropertyChanging("perc_comissao_venda_outro");
                // Same handling as the other rate, and the two are set independently.
                _perc_comissao_venda_outro = StructuralObject.SetValidValue(value, "perc_comissao_venda_outro");
                ReportPropertyChanged("perc_comissao_venda_outro");
            }
        }
        private Nullable<global::System.Decimal> _perc_comissao_venda_outro;

        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_comissao_produto_item object.
        /// </summary>
        /// <param name="codi_comissao_produto_item">Initial value of the codi_comissao_produto_item property.</param>
        public static ralritor_comissao_produto_item Createsupra_comissao_produto_item(global::System.Int32 codi_comissao_produto_item)
        {
            // Creates an untracked object that must be added to a context before it can be saved.
            ralritor_comissao_produto_item ralritor_comissao_produto_item = new ralritor_comissao_produto_item();
            // Goes through the guarded key setter. Createsupra_comissao_produto_item(12) gives key
            // 12, with the parent code, product code and both rates null.
            ralritor_comissao_produto_item.codi_comissao_produto_item = codi_comissao_produto_item;
            return ralritor_comissao_produto_item;
        }

        #endregion

    }
}
