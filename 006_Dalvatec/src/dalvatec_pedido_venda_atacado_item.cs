using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// Nenhuma documentação de metadados disponível.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_pedido_venda_atacado_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class dalvatec_pedido_venda_atacado_item : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto dalvatec_pedido_venda_atacado_item.
        /// </summary>
        /// <param name="codi_pedido_venda_atacado_item">Valor inicial da propriedade codi_pedido_venda_atacado_item.</param>
        public static dalvatec_pedido_venda_atacado_item Createdalvatec_pedido_venda_atacado_item(global::System.Int16 codi_pedido_venda_atacado_item)
        {
            dalvatec_pedido_venda_atacado_item dalvatec_pedido_venda_atacado_item = new dalvatec_pedido_venda_atacado_item();
            dalvatec_pedido_venda_atacado_item.codi_pedido_venda_atacado_item = codi_pedido_venda_atacado_item;
            return dalvatec_pedido_venda_atacado_item;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_pedido_venda_atacado_item
        {
            get
            {
                return _codi_pedido_venda_atacado_item;
            }
            set
            {
                if (_codi_pedido_venda_atacado_item != value)
                {
                    Oncodi_pedido_venda_atacado_itemChanging(value);
                    ReportPropertyChanging("codi_pedido_venda_atacado_item");
                    _codi_pedido_venda_atacado_item = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_pedido_venda_atacado_item");
                    Oncodi_pedido_venda_atacado_itemChanged();
                }
            }
        }
        private global::System.Int16 _codi_pedido_venda_atacado_item;
        partial void Oncodi_pedido_venda_atacado_itemChanging(global::System.Int16 value);
        partial void Oncodi_pedido_venda_atacado_itemChanged();
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_pedido_venda_atacado
        {
            get
            {
                return _codi_pedido_venda_atacado;
            }
            set
            {
                Oncodi_pedido_venda_atacadoChanging(value);
                ReportPropertyChanging("codi_pedido_venda_atacado");
                _codi_pedido_venda_atacado = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("codi_pedido_venda_atacado");
                Oncodi_pedido_venda_atacadoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_pedido_venda_atacado;
        partial void Oncodi_pedido_venda_atacadoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_pedido_venda_atacadoChanged();
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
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
                _codi_unidade_medida = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("codi_unidade_medida");
                Oncodi_unidade_medidaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_unidade_medida;
        partial void Oncodi_unidade_medidaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_unidade_medidaChanged();
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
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
                _desc_produto = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("desc_produto");
                Ondesc_produtoChanged();
            }
        }
        private global::System.String _desc_produto;
        partial void Ondesc_produtoChanging(global::System.String value);
        partial void Ondesc_produtoChanged();
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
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
                _qtde_produto = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("qtde_produto");
                Onqtde_produtoChanged();
            }
        }
        private Nullable<global::System.Decimal> _qtde_produto;
        partial void Onqtde_produtoChanging(Nullable<global::System.Decimal> value);
        partial void Onqtde_produtoChanged();
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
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
                _valo_unitario = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("valo_unitario");
                Onvalo_unitarioChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_unitario;
        partial void Onvalo_unitarioChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_unitarioChanged();
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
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
                _valo_total_liquido = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("valo_total_liquido");
                Onvalo_total_liquidoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_total_liquido;
        partial void Onvalo_total_liquidoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_total_liquidoChanged();
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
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
                _valo_desconto = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("valo_desconto");
                Onvalo_descontoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_desconto;
        partial void Onvalo_descontoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_descontoChanged();
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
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
                _perc_desconto = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("perc_desconto");
                Onperc_descontoChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto;
        partial void Onperc_descontoChanging(Nullable<global::System.Decimal> value);
        partial void Onperc_descontoChanged();

        #endregion
    
        #region Propriedades de Navegação
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_pedido_venda_atacadosawer_pedido_venda_atacado_item", "dalvatec_pedido_venda_atacado")]
        public dalvatec_pedido_venda_atacado dalvatec_pedido_venda_atacado
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_pedido_venda_atacado>("DalvatecModelo.dalvatec_pedido_venda_atacadosawer_pedido_venda_atacado_item", "dalvatec_pedido_venda_atacado").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_pedido_venda_atacado>("DalvatecModelo.dalvatec_pedido_venda_atacadosawer_pedido_venda_atacado_item", "dalvatec_pedido_venda_atacado").Value = value;
            }
        }
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_pedido_venda_atacado> dalvatec_pedido_venda_atacadoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_pedido_venda_atacado>("DalvatecModelo.dalvatec_pedido_venda_atacadosawer_pedido_venda_atacado_item", "dalvatec_pedido_venda_atacado");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_pedido_venda_atacado>("DalvatecModelo.dalvatec_pedido_venda_atacadosawer_pedido_venda_atacado_item", "dalvatec_pedido_venda_atacado", value);
                }
            }
        }
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_pedido_venda_atacado_itemgeral_unidade_medida", "geral_unidade_medida")]
        public geral_unidade_medida geral_unidade_medida
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("DalvatecModelo.dalvatec_pedido_venda_atacado_itemgeral_unidade_medida", "geral_unidade_medida").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("DalvatecModelo.dalvatec_pedido_venda_atacado_itemgeral_unidade_medida", "geral_unidade_medida").Value = value;
            }
        }
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_unidade_medida> geral_unidade_medidaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("DalvatecModelo.dalvatec_pedido_venda_atacado_itemgeral_unidade_medida", "geral_unidade_medida");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_unidade_medida>("DalvatecModelo.dalvatec_pedido_venda_atacado_itemgeral_unidade_medida", "geral_unidade_medida", value);
                }
            }
        }

        #endregion
    }
}
