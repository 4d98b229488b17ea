#pragma warning disable 1591

using System;

namespace Frota
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_entrada_defensivo_fertilizante_item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class frota_entrada_defensivo_fertilizante_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public static frota_entrada_defensivo_fertilizante_item Createfrota_entrada_defensivo_fertilizante_item(global::System.Int32 codi_entrada_defensivo_fertilizante_item)
        {
            frota_entrada_defensivo_fertilizante_item frota_entrada_defensivo_fertilizante_item = new frota_entrada_defensivo_fertilizante_item();
            frota_entrada_defensivo_fertilizante_item.codi_entrada_defensivo_fertilizante_item = codi_entrada_defensivo_fertilizante_item;
            return frota_entrada_defensivo_fertilizante_item;
        }
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_entrada_defensivo_fertilizante_item
        {
            get
            {
                return _codi_entrada_defensivo_fertilizante_item;
            }
            set
            {
                if (_codi_entrada_defensivo_fertilizante_item != value)
                {
                    Oncodi_entrada_defensivo_fertilizante_itemChanging(value);
                    ReportPropertyChanging("codi_entrada_defensivo_fertilizante_item");
                    _codi_entrada_defensivo_fertilizante_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_entrada_defensivo_fertilizante_item");
                    ReportPropertyChanged("codi_entrada_defensivo_fertilizante_item");
                    Oncodi_entrada_defensivo_fertilizante_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_entrada_defensivo_fertilizante_item;
        partial void Oncodi_entrada_defensivo_fertilizante_itemChanging(global::System.Int32 value);
        partial void Oncodi_entrada_defensivo_fertilizante_itemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_entrada_defensivo_fertilizante
        {
            get
            {
                return _codi_entrada_defensivo_fertilizante;
            }
            set
            {
                Oncodi_entrada_defensivo_fertilizanteChanging(value);
                ReportPropertyChanging("codi_entrada_defensivo_fertilizante");
                _codi_entrada_defensivo_fertilizante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_entrada_defensivo_fertilizante");
                ReportPropertyChanged("codi_entrada_defensivo_fertilizante");
                Oncodi_entrada_defensivo_fertilizanteChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_entrada_defensivo_fertilizante;
        partial void Oncodi_entrada_defensivo_fertilizanteChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_entrada_defensivo_fertilizanteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_defensivo_fertilizante
        {
            get
            {
                return _codi_defensivo_fertilizante;
            }
            set
            {
                Oncodi_defensivo_fertilizanteChanging(value);
                ReportPropertyChanging("codi_defensivo_fertilizante");
                _codi_defensivo_fertilizante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_defensivo_fertilizante");
                ReportPropertyChanged("codi_defensivo_fertilizante");
                Oncodi_defensivo_fertilizanteChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_defensivo_fertilizante;
        partial void Oncodi_defensivo_fertilizanteChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_defensivo_fertilizanteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_entrada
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
        private Nullable<global::System.Decimal> _qtde_entrada;
        partial void Onqtde_entradaChanging(Nullable<global::System.Decimal> value);
        partial void Onqtde_entradaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _valo_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_unitario");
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_total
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
        private Nullable<global::System.Decimal> _valo_total;
        partial void Onvalo_totalChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_totalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_pedido_compra_defensivo_fertilizante_item
        {
            get
            {
                return _codi_pedido_compra_defensivo_fertilizante_item;
            }
            set
            {
                Oncodi_pedido_compra_defensivo_fertilizante_itemChanging(value);
                ReportPropertyChanging("codi_pedido_compra_defensivo_fertilizante_item");
                _codi_pedido_compra_defensivo_fertilizante_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_pedido_compra_defensivo_fertilizante_item");
                ReportPropertyChanged("codi_pedido_compra_defensivo_fertilizante_item");
                Oncodi_pedido_compra_defensivo_fertilizante_itemChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_pedido_compra_defensivo_fertilizante_item;
        partial void Oncodi_pedido_compra_defensivo_fertilizante_itemChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_pedido_compra_defensivo_fertilizante_itemChanged();
        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_entrada_defensivo_fertilizantefrota_entrada_defensivo_fertilizante_item", "frota_entrada_defensivo_fertilizante")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public frota_entrada_defensivo_fertilizante frota_entrada_defensivo_fertilizante
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_entrada_defensivo_fertilizante>("FrotaModelo.frota_entrada_defensivo_fertilizantefrota_entrada_defensivo_fertilizante_item", "frota_entrada_defensivo_fertilizante").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_entrada_defensivo_fertilizante>("FrotaModelo.frota_entrada_defensivo_fertilizantefrota_entrada_defensivo_fertilizante_item", "frota_entrada_defensivo_fertilizante").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<frota_entrada_defensivo_fertilizante> frota_entrada_defensivo_fertilizanteReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_entrada_defensivo_fertilizante>("FrotaModelo.frota_entrada_defensivo_fertilizantefrota_entrada_defensivo_fertilizante_item", "frota_entrada_defensivo_fertilizante");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_entrada_defensivo_fertilizante>("FrotaModelo.frota_entrada_defensivo_fertilizantefrota_entrada_defensivo_fertilizante_item", "frota_entrada_defensivo_fertilizante", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_defensivo_fertilizantefrota_entrada_defensivo_fertilizante_item", "frota_defensivo_fertilizante")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public frota_defensivo_fertilizante frota_defensivo_fertilizante
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_defensivo_fertilizante>("FrotaModelo.frota_defensivo_fertilizantefrota_entrada_defensivo_fertilizante_item", "frota_defensivo_fertilizante").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_defensivo_fertilizante>("FrotaModelo.frota_defensivo_fertilizantefrota_entrada_defensivo_fertilizante_item", "frota_defensivo_fertilizante").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<frota_defensivo_fertilizante> frota_defensivo_fertilizanteReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_defensivo_fertilizante>("FrotaModelo.frota_defensivo_fertilizantefrota_entrada_defensivo_fertilizante_item", "frota_defensivo_fertilizante");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_defensivo_fertilizante>("FrotaModelo.frota_defensivo_fertilizantefrota_entrada_defensivo_fertilizante_item", "frota_defensivo_fertilizante", value);
                }
            }
        }

        #endregion
    }
}
