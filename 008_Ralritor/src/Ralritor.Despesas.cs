using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

[assembly: EdmRelationshipAttribute("RalritorModelo", "ralritor_venda_itemsupra_venda_item_despesa", "ralritor_venda_item", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Ralritor.ralritor_venda_item), "ralritor_venda_item_despesa", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Ralritor.ralritor_venda_item_despesa), true)]
[assembly: EdmRelationshipAttribute("RalritorModelo", "ralritor_venda_itemsupra_devolucao_item", "ralritor_venda_item", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Ralritor.ralritor_venda_item), "ralritor_devolucao_item", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Ralritor.ralritor_devolucao_item), true)]
[assembly: EdmRelationshipAttribute("RalritorModelo", "ralritor_produtosupra_devolucao_item", "ralritor_produto", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Ralritor.ralritor_produto), "ralritor_devolucao_item", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Ralritor.ralritor_devolucao_item), true)]
[assembly: EdmRelationshipAttribute("RalritorModelo", "ralritor_devolucao_itemsupra_devolucao_item_despesa", "ralritor_devolucao_item", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Ralritor.ralritor_devolucao_item), "ralritor_devolucao_item_despesa", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Ralritor.ralritor_devolucao_item_despesa), true)]

namespace Ralritor
{
    /// <summary>
    /// An expense that a sale item may carry (register of expenses).
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_despesa")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_despesa : EntityObject
    {
        public static ralritor_despesa Createralritor_despesa(int codi_despesa)
        {
            ralritor_despesa ralritor_despesa = new ralritor_despesa();
            ralritor_despesa.codi_despesa = codi_despesa;
            return ralritor_despesa;
        }

        #region Primitive Properties

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_despesa
        {
            get
            {
                return _codi_despesa;
            }
            set
            {
                this.ReportPropertyChanging("codi_despesa");
                _codi_despesa = StructuralObject.SetValidValue(value, "codi_despesa");
                this.ReportPropertyChanged("codi_despesa");
            }
        }
        private int _codi_despesa;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_entidade_responsavel_despesa
        {
            get
            {
                return _codi_entidade_responsavel_despesa;
            }
            set
            {
                this.ReportPropertyChanging("codi_entidade_responsavel_despesa");
                _codi_entidade_responsavel_despesa = StructuralObject.SetValidValue(value, "codi_entidade_responsavel_despesa");
                this.ReportPropertyChanged("codi_entidade_responsavel_despesa");
            }
        }
        private Nullable<int> _codi_entidade_responsavel_despesa;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_despesa_composta
        {
            get
            {
                return _codi_despesa_composta;
            }
            set
            {
                this.ReportPropertyChanging("codi_despesa_composta");
                _codi_despesa_composta = StructuralObject.SetValidValue(value, "codi_despesa_composta");
                this.ReportPropertyChanged("codi_despesa_composta");
            }
        }
        private Nullable<int> _codi_despesa_composta;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string desc_despesa
        {
            get
            {
                return _desc_despesa;
            }
            set
            {
                this.ReportPropertyChanging("desc_despesa");
                _desc_despesa = StructuralObject.SetValidValue(value, true, "desc_despesa");
                this.ReportPropertyChanged("desc_despesa");
            }
        }
        private string _desc_despesa;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string tipo_valor_despesa
        {
            get
            {
                return _tipo_valor_despesa;
            }
            set
            {
                this.ReportPropertyChanging("tipo_valor_despesa");
                _tipo_valor_despesa = StructuralObject.SetValidValue(value, true, "tipo_valor_despesa");
                this.ReportPropertyChanged("tipo_valor_despesa");
            }
        }
        private string _tipo_valor_despesa;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> perc_despesa
        {
            get
            {
                return _perc_despesa;
            }
            set
            {
                this.ReportPropertyChanging("perc_despesa");
                _perc_despesa = StructuralObject.SetValidValue(value, "perc_despesa");
                this.ReportPropertyChanged("perc_despesa");
            }
        }
        private Nullable<decimal> _perc_despesa;

        #endregion

        #region Navigation Properties

        #endregion
    }

    /// <summary>
    /// An expense charged on a sale item.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_venda_item_despesa")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_venda_item_despesa : EntityObject
    {
        public static ralritor_venda_item_despesa Createralritor_venda_item_despesa(int codi_venda_item_despesa)
        {
            ralritor_venda_item_despesa ralritor_venda_item_despesa = new ralritor_venda_item_despesa();
            ralritor_venda_item_despesa.codi_venda_item_despesa = codi_venda_item_despesa;
            return ralritor_venda_item_despesa;
        }

        #region Primitive Properties

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_venda_item_despesa
        {
            get
            {
                return _codi_venda_item_despesa;
            }
            set
            {
                this.ReportPropertyChanging("codi_venda_item_despesa");
                _codi_venda_item_despesa = StructuralObject.SetValidValue(value, "codi_venda_item_despesa");
                this.ReportPropertyChanged("codi_venda_item_despesa");
            }
        }
        private int _codi_venda_item_despesa;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_venda_item
        {
            get
            {
                return _codi_venda_item;
            }
            set
            {
                this.ReportPropertyChanging("codi_venda_item");
                _codi_venda_item = StructuralObject.SetValidValue(value, "codi_venda_item");
                this.ReportPropertyChanged("codi_venda_item");
            }
        }
        private Nullable<int> _codi_venda_item;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_despesa
        {
            get
            {
                return _codi_despesa;
            }
            set
            {
                this.ReportPropertyChanging("codi_despesa");
                _codi_despesa = StructuralObject.SetValidValue(value, "codi_despesa");
                this.ReportPropertyChanged("codi_despesa");
            }
        }
        private int _codi_despesa;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_despesa
        {
            get
            {
                return _valo_despesa;
            }
            set
            {
                this.ReportPropertyChanging("valo_despesa");
                _valo_despesa = StructuralObject.SetValidValue(value, "valo_despesa");
                this.ReportPropertyChanged("valo_despesa");
            }
        }
        private decimal _valo_despesa;

        #endregion

        #region Navigation Properties

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_venda_itemsupra_venda_item_despesa", "ralritor_venda_item")]
        public ralritor_venda_item ralritor_venda_item
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda_item>("RalritorModelo.ralritor_venda_itemsupra_venda_item_despesa", "ralritor_venda_item").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda_item>("RalritorModelo.ralritor_venda_itemsupra_venda_item_despesa", "ralritor_venda_item").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_venda_item> ralritor_venda_itemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda_item>("RalritorModelo.ralritor_venda_itemsupra_venda_item_despesa", "ralritor_venda_item");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_venda_item>("RalritorModelo.ralritor_venda_itemsupra_venda_item_despesa", "ralritor_venda_item", value);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// A return of a sale item (its value, and the part of it given back as credit).
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_devolucao_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_devolucao_item : EntityObject
    {
        public static ralritor_devolucao_item Createralritor_devolucao_item(int codi_devolucao_item)
        {
            ralritor_devolucao_item ralritor_devolucao_item = new ralritor_devolucao_item();
            ralritor_devolucao_item.codi_devolucao_item = codi_devolucao_item;
            return ralritor_devolucao_item;
        }

        #region Primitive Properties

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_devolucao_item
        {
            get
            {
                return _codi_devolucao_item;
            }
            set
            {
                this.ReportPropertyChanging("codi_devolucao_item");
                _codi_devolucao_item = StructuralObject.SetValidValue(value, "codi_devolucao_item");
                this.ReportPropertyChanged("codi_devolucao_item");
            }
        }
        private int _codi_devolucao_item;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_venda_item
        {
            get
            {
                return _codi_venda_item;
            }
            set
            {
                this.ReportPropertyChanging("codi_venda_item");
                _codi_venda_item = StructuralObject.SetValidValue(value, "codi_venda_item");
                this.ReportPropertyChanged("codi_venda_item");
            }
        }
        private Nullable<int> _codi_venda_item;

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
                this.ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                this.ReportPropertyChanged("codi_produto");
            }
        }
        private Nullable<int> _codi_produto;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> data_devolucao
        {
            get
            {
                return _data_devolucao;
            }
            set
            {
                this.ReportPropertyChanging("data_devolucao");
                _data_devolucao = StructuralObject.SetValidValue(value, "data_devolucao");
                this.ReportPropertyChanged("data_devolucao");
            }
        }
        private Nullable<DateTime> _data_devolucao;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal qtde_devolucao_produto
        {
            get
            {
                return _qtde_devolucao_produto;
            }
            set
            {
                this.ReportPropertyChanging("qtde_devolucao_produto");
                _qtde_devolucao_produto = StructuralObject.SetValidValue(value, "qtde_devolucao_produto");
                this.ReportPropertyChanged("qtde_devolucao_produto");
            }
        }
        private decimal _qtde_devolucao_produto;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                this.ReportPropertyChanging("valo_total");
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                this.ReportPropertyChanged("valo_total");
            }
        }
        private decimal _valo_total;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_complementar_credito
        {
            get
            {
                return _valo_complementar_credito;
            }
            set
            {
                this.ReportPropertyChanging("valo_complementar_credito");
                _valo_complementar_credito = StructuralObject.SetValidValue(value, "valo_complementar_credito");
                this.ReportPropertyChanged("valo_complementar_credito");
            }
        }
        private Nullable<decimal> _valo_complementar_credito;

        #endregion

        #region Navigation Properties

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_venda_itemsupra_devolucao_item", "ralritor_venda_item")]
        public ralritor_venda_item ralritor_venda_item
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda_item>("RalritorModelo.ralritor_venda_itemsupra_devolucao_item", "ralritor_venda_item").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda_item>("RalritorModelo.ralritor_venda_itemsupra_devolucao_item", "ralritor_venda_item").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_venda_item> ralritor_venda_itemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda_item>("RalritorModelo.ralritor_venda_itemsupra_devolucao_item", "ralritor_venda_item");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_venda_item>("RalritorModelo.ralritor_venda_itemsupra_devolucao_item", "ralritor_venda_item", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_produtosupra_devolucao_item", "ralritor_produto")]
        public ralritor_produto ralritor_produto
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_devolucao_item", "ralritor_produto").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_devolucao_item", "ralritor_produto").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_produto> ralritor_produtoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_devolucao_item", "ralritor_produto");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_devolucao_item", "ralritor_produto", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_devolucao_itemsupra_devolucao_item_despesa", "ralritor_devolucao_item_despesa")]
        public EntityCollection<ralritor_devolucao_item_despesa> ralritor_devolucao_item_despesa
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_devolucao_item_despesa>("RalritorModelo.ralritor_devolucao_itemsupra_devolucao_item_despesa", "ralritor_devolucao_item_despesa");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_devolucao_item_despesa>("RalritorModelo.ralritor_devolucao_itemsupra_devolucao_item_despesa", "ralritor_devolucao_item_despesa", value);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// An expense of a sale item carried over to its return.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_devolucao_item_despesa")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_devolucao_item_despesa : EntityObject
    {
        public static ralritor_devolucao_item_despesa Createralritor_devolucao_item_despesa(int codi_devolucao_item_despesa)
        {
            ralritor_devolucao_item_despesa ralritor_devolucao_item_despesa = new ralritor_devolucao_item_despesa();
            ralritor_devolucao_item_despesa.codi_devolucao_item_despesa = codi_devolucao_item_despesa;
            return ralritor_devolucao_item_despesa;
        }

        #region Primitive Properties

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_devolucao_item_despesa
        {
            get
            {
                return _codi_devolucao_item_despesa;
            }
            set
            {
                this.ReportPropertyChanging("codi_devolucao_item_despesa");
                _codi_devolucao_item_despesa = StructuralObject.SetValidValue(value, "codi_devolucao_item_despesa");
                this.ReportPropertyChanged("codi_devolucao_item_despesa");
            }
        }
        private int _codi_devolucao_item_despesa;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_devolucao_item
        {
            get
            {
                return _codi_devolucao_item;
            }
            set
            {
                this.ReportPropertyChanging("codi_devolucao_item");
                _codi_devolucao_item = StructuralObject.SetValidValue(value, "codi_devolucao_item");
                this.ReportPropertyChanged("codi_devolucao_item");
            }
        }
        private Nullable<int> _codi_devolucao_item;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_despesa
        {
            get
            {
                return _codi_despesa;
            }
            set
            {
                this.ReportPropertyChanging("codi_despesa");
                _codi_despesa = StructuralObject.SetValidValue(value, "codi_despesa");
                this.ReportPropertyChanged("codi_despesa");
            }
        }
        private int _codi_despesa;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_entidade_responsavel_despesa
        {
            get
            {
                return _codi_entidade_responsavel_despesa;
            }
            set
            {
                this.ReportPropertyChanging("codi_entidade_responsavel_despesa");
                _codi_entidade_responsavel_despesa = StructuralObject.SetValidValue(value, "codi_entidade_responsavel_despesa");
                this.ReportPropertyChanged("codi_entidade_responsavel_despesa");
            }
        }
        private Nullable<int> _codi_entidade_responsavel_despesa;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_despesa_composta
        {
            get
            {
                return _codi_despesa_composta;
            }
            set
            {
                this.ReportPropertyChanging("codi_despesa_composta");
                _codi_despesa_composta = StructuralObject.SetValidValue(value, "codi_despesa_composta");
                this.ReportPropertyChanged("codi_despesa_composta");
            }
        }
        private Nullable<int> _codi_despesa_composta;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string desc_despesa
        {
            get
            {
                return _desc_despesa;
            }
            set
            {
                this.ReportPropertyChanging("desc_despesa");
                _desc_despesa = StructuralObject.SetValidValue(value, true, "desc_despesa");
                this.ReportPropertyChanged("desc_despesa");
            }
        }
        private string _desc_despesa;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string tipo_valor_despesa
        {
            get
            {
                return _tipo_valor_despesa;
            }
            set
            {
                this.ReportPropertyChanging("tipo_valor_despesa");
                _tipo_valor_despesa = StructuralObject.SetValidValue(value, true, "tipo_valor_despesa");
                this.ReportPropertyChanged("tipo_valor_despesa");
            }
        }
        private string _tipo_valor_despesa;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> perc_despesa
        {
            get
            {
                return _perc_despesa;
            }
            set
            {
                this.ReportPropertyChanging("perc_despesa");
                _perc_despesa = StructuralObject.SetValidValue(value, "perc_despesa");
                this.ReportPropertyChanged("perc_despesa");
            }
        }
        private Nullable<decimal> _perc_despesa;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_despesa
        {
            get
            {
                return _valo_despesa;
            }
            set
            {
                this.ReportPropertyChanging("valo_despesa");
                _valo_despesa = StructuralObject.SetValidValue(value, "valo_despesa");
                this.ReportPropertyChanged("valo_despesa");
            }
        }
        private decimal _valo_despesa;

        #endregion

        #region Navigation Properties

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_devolucao_itemsupra_devolucao_item_despesa", "ralritor_devolucao_item")]
        public ralritor_devolucao_item ralritor_devolucao_item
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_devolucao_item>("RalritorModelo.ralritor_devolucao_itemsupra_devolucao_item_despesa", "ralritor_devolucao_item").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_devolucao_item>("RalritorModelo.ralritor_devolucao_itemsupra_devolucao_item_despesa", "ralritor_devolucao_item").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_devolucao_item> ralritor_devolucao_itemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_devolucao_item>("RalritorModelo.ralritor_devolucao_itemsupra_devolucao_item_despesa", "ralritor_devolucao_item");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_devolucao_item>("RalritorModelo.ralritor_devolucao_itemsupra_devolucao_item_despesa", "ralritor_devolucao_item", value);
                }
            }
        }

        #endregion
    }

    public partial class RalritorEntidades
    {
        public ObjectSet<ralritor_despesa> ralritor_despesa
        {
            get { return _ralritor_despesa ?? (_ralritor_despesa = CreateObjectSet<ralritor_despesa>("ralritor_despesa")); }
        }
        private ObjectSet<ralritor_despesa> _ralritor_despesa;

        public ObjectSet<ralritor_venda_item_despesa> ralritor_venda_item_despesa
        {
            get { return _ralritor_venda_item_despesa ?? (_ralritor_venda_item_despesa = CreateObjectSet<ralritor_venda_item_despesa>("ralritor_venda_item_despesa")); }
        }
        private ObjectSet<ralritor_venda_item_despesa> _ralritor_venda_item_despesa;

        public ObjectSet<ralritor_devolucao_item> ralritor_devolucao_item
        {
            get { return _ralritor_devolucao_item ?? (_ralritor_devolucao_item = CreateObjectSet<ralritor_devolucao_item>("ralritor_devolucao_item")); }
        }
        private ObjectSet<ralritor_devolucao_item> _ralritor_devolucao_item;

        public ObjectSet<ralritor_devolucao_item_despesa> ralritor_devolucao_item_despesa
        {
            get { return _ralritor_devolucao_item_despesa ?? (_ralritor_devolucao_item_despesa = CreateObjectSet<ralritor_devolucao_item_despesa>("ralritor_devolucao_item_despesa")); }
        }
        private ObjectSet<ralritor_devolucao_item_despesa> _ralritor_devolucao_item_despesa;
    }
}
