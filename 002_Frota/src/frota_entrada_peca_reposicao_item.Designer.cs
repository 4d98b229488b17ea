namespace Frota
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadoc XML available for the model element of type unknown.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_entrada_peca_reposicao_item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class frota_entrada_peca_reposicao_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_entrada_peca_reposicao_item object.
        /// </summary>
        /// <param name="codi_entrada_peca_reposicao_item">Initial value of the codi_entrada_peca_reposicao_item property.</param>
        public static frota_entrada_peca_reposicao_item Createfrota_entrada_peca_reposicao_item(int codi_entrada_peca_reposicao_item)
        {
            frota_entrada_peca_reposicao_item frota_entrada_peca_reposicao_item = new frota_entrada_peca_reposicao_item();
            frota_entrada_peca_reposicao_item.codi_entrada_peca_reposicao_item = codi_entrada_peca_reposicao_item;
            return frota_entrada_peca_reposicao_item;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_entrada_peca_reposicao_item
        {
            get
            {
                return _codi_entrada_peca_reposicao_item;
            }
            set
            {
                if (_codi_entrada_peca_reposicao_item != value)
                {
                    Oncodi_entrada_peca_reposicao_itemChanging(value);
                    ReportPropertyChanging("codi_entrada_peca_reposicao_item");
                    _codi_entrada_peca_reposicao_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_entrada_peca_reposicao_item");
                    ReportPropertyChanged("codi_entrada_peca_reposicao_item");
                    Oncodi_entrada_peca_reposicao_itemChanged();
                }
            }
        }
        private int _codi_entrada_peca_reposicao_item;
        partial void Oncodi_entrada_peca_reposicao_itemChanging(int value);
        partial void Oncodi_entrada_peca_reposicao_itemChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> codi_entrada_peca_reposicao
        {
            get
            {
                return _codi_entrada_peca_reposicao;
            }
            set
            {
                Oncodi_entrada_peca_reposicaoChanging(value);
                ReportPropertyChanging("codi_entrada_peca_reposicao");
                _codi_entrada_peca_reposicao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_entrada_peca_reposicao");
                ReportPropertyChanged("codi_entrada_peca_reposicao");
                Oncodi_entrada_peca_reposicaoChanged();
            }
        }
        private Nullable<int> _codi_entrada_peca_reposicao;
        partial void Oncodi_entrada_peca_reposicaoChanging(Nullable<int> value);
        partial void Oncodi_entrada_peca_reposicaoChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> codi_peca_reposicao
        {
            get
            {
                return _codi_peca_reposicao;
            }
            set
            {
                Oncodi_peca_reposicaoChanging(value);
                ReportPropertyChanging("codi_peca_reposicao");
                _codi_peca_reposicao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_peca_reposicao");
                ReportPropertyChanged("codi_peca_reposicao");
                Oncodi_peca_reposicaoChanged();
            }
        }
        private Nullable<int> _codi_peca_reposicao;
        partial void Oncodi_peca_reposicaoChanging(Nullable<int> value);
        partial void Oncodi_peca_reposicaoChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<decimal> qtde_entrada
        {
            get
            {
                return _qtde_entrada;
            }
            set
            {
                Onqtde_entradaChanging(value);
                ReportPropertyChanging("qtde_entrada");
                _qtde_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_entrada");
                ReportPropertyChanged("qtde_entrada");
                Onqtde_entradaChanged();
            }
        }
        private Nullable<decimal> _qtde_entrada;
        partial void Onqtde_entradaChanging(Nullable<decimal> value);
        partial void Onqtde_entradaChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<decimal> valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                Onvalo_unitarioChanging(value);
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
                Onvalo_unitarioChanged();
            }
        }
        private Nullable<decimal> _valo_unitario;
        partial void Onvalo_unitarioChanging(Nullable<decimal> value);
        partial void Onvalo_unitarioChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<decimal> valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                Onvalo_totalChanging(value);
                ReportPropertyChanging("valo_total");
                _valo_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
                Onvalo_totalChanged();
            }
        }
        private Nullable<decimal> _valo_total;
        partial void Onvalo_totalChanging(Nullable<decimal> value);
        partial void Onvalo_totalChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> codi_pedido_compra_almoxarifado_item
        {
            get
            {
                return _codi_pedido_compra_almoxarifado_item;
            }
            set
            {
                Oncodi_pedido_compra_almoxarifado_itemChanging(value);
                ReportPropertyChanging("codi_pedido_compra_almoxarifado_item");
                _codi_pedido_compra_almoxarifado_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_pedido_compra_almoxarifado_item");
                ReportPropertyChanged("codi_pedido_compra_almoxarifado_item");
                Oncodi_pedido_compra_almoxarifado_itemChanged();
            }
        }
        private Nullable<int> _codi_pedido_compra_almoxarifado_item;
        partial void Oncodi_pedido_compra_almoxarifado_itemChanging(Nullable<int> value);
        partial void Oncodi_pedido_compra_almoxarifado_itemChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_entrada_peca_reposicao_itemfrota_peca_reposicao", "frota_peca_reposicao")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public frota_peca_reposicao frota_peca_reposicao
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_peca_reposicao>("FrotaModelo.frota_entrada_peca_reposicao_itemfrota_peca_reposicao", "frota_peca_reposicao").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_peca_reposicao>("FrotaModelo.frota_entrada_peca_reposicao_itemfrota_peca_reposicao", "frota_peca_reposicao").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public EntityReference<frota_peca_reposicao> frota_peca_reposicaoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_peca_reposicao>("FrotaModelo.frota_entrada_peca_reposicao_itemfrota_peca_reposicao", "frota_peca_reposicao");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_peca_reposicao>("FrotaModelo.frota_entrada_peca_reposicao_itemfrota_peca_reposicao", "frota_peca_reposicao", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_entrada_peca_reposicaofrota_entrada_peca_reposicao_item", "frota_entrada_peca_reposicao")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public frota_entrada_peca_reposicao frota_entrada_peca_reposicao
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_entrada_peca_reposicao>("FrotaModelo.frota_entrada_peca_reposicaofrota_entrada_peca_reposicao_item", "frota_entrada_peca_reposicao").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_entrada_peca_reposicao>("FrotaModelo.frota_entrada_peca_reposicaofrota_entrada_peca_reposicao_item", "frota_entrada_peca_reposicao").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public EntityReference<frota_entrada_peca_reposicao> frota_entrada_peca_reposicaoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_entrada_peca_reposicao>("FrotaModelo.frota_entrada_peca_reposicaofrota_entrada_peca_reposicao_item", "frota_entrada_peca_reposicao");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_entrada_peca_reposicao>("FrotaModelo.frota_entrada_peca_reposicaofrota_entrada_peca_reposicao_item", "frota_entrada_peca_reposicao", value);
                }
            }
        }

        #endregion
    }
}
