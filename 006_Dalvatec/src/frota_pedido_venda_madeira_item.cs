using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_pedido_venda_madeira_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_pedido_venda_madeira_item : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new frota_pedido_venda_madeira_item object.
        /// </summary>
        /// <param name="codi_pedido_venda_madeira_item">Initial value of the codi_pedido_venda_madeira_item property.</param>
        public static frota_pedido_venda_madeira_item Createfrota_pedido_venda_madeira_item(global::System.Int16 codi_pedido_venda_madeira_item)
        {
            frota_pedido_venda_madeira_item frota_pedido_venda_madeira_item = new frota_pedido_venda_madeira_item();
            frota_pedido_venda_madeira_item.codi_pedido_venda_madeira_item = codi_pedido_venda_madeira_item;
            return frota_pedido_venda_madeira_item;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_pedido_venda_madeira_item
        {
            get
            {
                return _codi_pedido_venda_madeira_item;
            }
            set
            {
                if (_codi_pedido_venda_madeira_item != value)
                {
                    Oncodi_pedido_venda_madeira_itemChanging(value);
                    ReportPropertyChanging("codi_pedido_venda_madeira_item");
                    _codi_pedido_venda_madeira_item = StructuralObject.SetValidValue(value, "codi_pedido_venda_madeira_item");
                    ReportPropertyChanged("codi_pedido_venda_madeira_item");
                    Oncodi_pedido_venda_madeira_itemChanged();
                }
            }
        }
        private global::System.Int16 _codi_pedido_venda_madeira_item;
        partial void Oncodi_pedido_venda_madeira_itemChanging(global::System.Int16 value);
        partial void Oncodi_pedido_venda_madeira_itemChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_pedido_venda_madeira
        {
            get
            {
                return _codi_pedido_venda_madeira;
            }
            set
            {
                Oncodi_pedido_venda_madeiraChanging(value);
                ReportPropertyChanging("codi_pedido_venda_madeira");
                _codi_pedido_venda_madeira = StructuralObject.SetValidValue(value, "codi_pedido_venda_madeira");
                ReportPropertyChanged("codi_pedido_venda_madeira");
                Oncodi_pedido_venda_madeiraChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_pedido_venda_madeira;
        partial void Oncodi_pedido_venda_madeiraChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_pedido_venda_madeiraChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_unidade_medida
        {
            get
            {
                return _codi_unidade_medida;
            }
            set
            {
                Oncodi_unidade_medidaChanging(value);
                ReportPropertyChanging("codi_unidade_medida");
                _codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
                ReportPropertyChanged("codi_unidade_medida");
                Oncodi_unidade_medidaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_unidade_medida;
        partial void Oncodi_unidade_medidaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_unidade_medidaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_produto
        {
            get
            {
                return _desc_produto;
            }
            set
            {
                Ondesc_produtoChanging(value);
                ReportPropertyChanging("desc_produto");
                _desc_produto = StructuralObject.SetValidValue(value, true, "desc_produto");
                ReportPropertyChanged("desc_produto");
                Ondesc_produtoChanged();
            }
        }
        private global::System.String _desc_produto;
        partial void Ondesc_produtoChanging(global::System.String value);
        partial void Ondesc_produtoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_produto
        {
            get
            {
                return _qtde_produto;
            }
            set
            {
                Onqtde_produtoChanging(value);
                ReportPropertyChanging("qtde_produto");
                _qtde_produto = StructuralObject.SetValidValue(value, "qtde_produto");
                ReportPropertyChanged("qtde_produto");
                Onqtde_produtoChanged();
            }
        }
        private Nullable<global::System.Decimal> _qtde_produto;
        partial void Onqtde_produtoChanging(Nullable<global::System.Decimal> value);
        partial void Onqtde_produtoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                Onvalo_unitarioChanging(value);
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
                Onvalo_unitarioChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_unitario;
        partial void Onvalo_unitarioChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_unitarioChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_total_liquido
        {
            get
            {
                return _valo_total_liquido;
            }
            set
            {
                Onvalo_total_liquidoChanging(value);
                ReportPropertyChanging("valo_total_liquido");
                _valo_total_liquido = StructuralObject.SetValidValue(value, "valo_total_liquido");
                ReportPropertyChanged("valo_total_liquido");
                Onvalo_total_liquidoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_total_liquido;
        partial void Onvalo_total_liquidoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_total_liquidoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                Onvalo_descontoChanging(value);
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
                Onvalo_descontoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_desconto;
        partial void Onvalo_descontoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_descontoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_desconto
        {
            get
            {
                return _perc_desconto;
            }
            set
            {
                Onperc_descontoChanging(value);
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
                Onperc_descontoChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto;
        partial void Onperc_descontoChanging(Nullable<global::System.Decimal> value);
        partial void Onperc_descontoChanged();

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "frota_pedido_venda_madeirafrota_pedido_venda_madeira_item", "frota_pedido_venda_madeira")]
        public frota_pedido_venda_madeira frota_pedido_venda_madeira
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_pedido_venda_madeira>("DalvatecModelo.frota_pedido_venda_madeirafrota_pedido_venda_madeira_item", "frota_pedido_venda_madeira").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_pedido_venda_madeira>("DalvatecModelo.frota_pedido_venda_madeirafrota_pedido_venda_madeira_item", "frota_pedido_venda_madeira").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<frota_pedido_venda_madeira> frota_pedido_venda_madeiraReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_pedido_venda_madeira>("DalvatecModelo.frota_pedido_venda_madeirafrota_pedido_venda_madeira_item", "frota_pedido_venda_madeira");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_pedido_venda_madeira>("DalvatecModelo.frota_pedido_venda_madeirafrota_pedido_venda_madeira_item", "frota_pedido_venda_madeira", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "frota_pedido_venda_madeira_itemgeral_unidade_medida", "geral_unidade_medida")]
        public geral_unidade_medida geral_unidade_medida
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("DalvatecModelo.frota_pedido_venda_madeira_itemgeral_unidade_medida", "geral_unidade_medida").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("DalvatecModelo.frota_pedido_venda_madeira_itemgeral_unidade_medida", "geral_unidade_medida").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_unidade_medida> geral_unidade_medidaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("DalvatecModelo.frota_pedido_venda_madeira_itemgeral_unidade_medida", "geral_unidade_medida");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_unidade_medida>("DalvatecModelo.frota_pedido_venda_madeira_itemgeral_unidade_medida", "geral_unidade_medida", value);
                }
            }
        }

        #endregion

    }
}
